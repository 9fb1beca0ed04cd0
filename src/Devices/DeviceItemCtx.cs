namespace ValdeLio.Devices;

/// <summary>
/// What every model shares with the program: the main window, whose port, protocol, token and log
/// the transfers use.
/// </summary>
public class DeviceItemCtx
{
	public MainForm Form { get; set; }
}
