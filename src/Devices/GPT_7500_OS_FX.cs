/*
 * Lists the GPT-7500 / OS / FX with its name and picture; both capability flags are plain
 * auto-properties that start false.
 */
using System.Drawing;
using ValdeLio.Properties;

namespace ValdeLio.Devices;

public class GPT_7500_OS_FX : DeviceItemBase
{
	public override bool CanReadFromDevice { get; set; }

	public override bool CanWriteToDevice { get; set; }

	public override string Model { get; set; } = "GPT-7500 / OS / FX";

	public override Bitmap Image { get; set; } = Resources.GPT_7500;

	public GPT_7500_OS_FX(DeviceItemCtx ctx)
		: base(ctx)
	{
	}
}
