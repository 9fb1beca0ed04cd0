/*
 * Describes the GTS-700 / 600 as a variant of the ES / GM SSS device, reusing its read loop and
 * line-by-line writer. Because Model is not "ES / GM *.SSS", WriteToDevice sends tab-separated
 * records for this model. Both instruction messages are replaced with short three-step menu paths:
 * one for sending from the instrument and one for receiving coordinates.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValdeLio.Properties;

namespace ValdeLio.Devices;

public class GTS_700_600 : ES_GM_SSS
{
	public override string Model { get; set; } = "GTS-700 / 600";

	public override Bitmap Image { get; set; } = Resources.GTS_710;

	public GTS_700_600(DeviceItemCtx ctx)
		: base(ctx)
	{
	}

	public override void ReadShowMessage()
	{
		StringBuilder displayedText = new StringBuilder();
		displayedText.AppendLine(" AŞAĞIDAKİ SEÇENEKLERİ CİHAZINIZDAN SEÇİN!");
		displayedText.AppendLine("   [ AKTAR ]");
		displayedText.AppendLine("   [ GONDER ]");
		displayedText.AppendLine("   [ BILGISAYAR ]");
		Context.Form.InvokeIfRequired(delegate
		{
			MessageBox.Show(Context.Form, displayedText.ToString());
		});
	}

	public override void WriteShowMessage()
	{
		StringBuilder displayedText = new StringBuilder();
		displayedText.AppendLine(" AŞAĞIDAKİ SEÇENEKLERİ CİHAZINIZDAN SEÇİN!");
		displayedText.AppendLine("   [ AKTAR ]");
		displayedText.AppendLine("   [ AL ]");
		displayedText.AppendLine("   [ KOORDİNAT ]");
		Context.Form.InvokeIfRequired(delegate
		{
			MessageBox.Show(Context.Form, displayedText.ToString());
		});
	}
}
