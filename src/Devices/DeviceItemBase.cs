using System.Drawing;
using System.Linq;
using System.Text;

namespace ValdeLio.Devices;

/// <summary>
/// A total station model. Both transfers are offered unless a model overrides the flags; the
/// messages and the write do nothing unless a model overrides them.
/// </summary>
public abstract class DeviceItemBase
{
	public DeviceItemCtx Context { get; }

	public abstract string Model { get; set; }

	public abstract Bitmap Image { get; set; }

	public virtual bool CanReadFromDevice { get; set; } = true;

	public virtual bool CanWriteToDevice { get; set; } = true;

	protected DeviceItemBase(DeviceItemCtx ctx)
	{
		Context = ctx;
	}

	public virtual void ReadShowMessage()
	{
	}

	public virtual void WriteShowMessage()
	{
	}

	public virtual void WriteToDevice(string path)
	{
	}

	public virtual string ProcessReadFromDeviceData(string data)
	{
		return data;
	}

	/// <summary>
	/// Receives blocks (STX … ETX, one a line) until the end-of-transmission character has come, and
	/// answers ACK for every block end when the protocol is ACK / NAK.
	/// </summary>
	public virtual string ReadAllData()
	{
		StringBuilder sb = new StringBuilder();
		string data = string.Empty;
		while (!data.Contains("\u0004"))
		{
			Context.Form.CancellationTokenSource?.Token.ThrowIfCancellationRequested();
			data = Context.Form.Port.ReadExisting();
			Context.Form.InvokeIfRequired(delegate
			{
				sb.Append(data);
				Context.Form.Log(data);
			});
			if (Context.Form.CurrentProtocol == "ACK / NAK")
			{
				for (int i = data.Count(c => c == '\u0003'); i > 0; i--)
				{
					Context.Form.Port.CustomWriteLine("\u0006");
				}
			}
		}
		return sb.ToString();
	}
}
