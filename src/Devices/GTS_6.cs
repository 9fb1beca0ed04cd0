/*
 * Describes the GTS-6 as a GTS-220 / 230N variant, reusing that class's block-based transfers and
 * write instructions. Its read instructions are shorter and go through the instrument's computer
 * communication and send data menus before the operator chooses OK on the computer.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValdeLio.Properties;

namespace ValdeLio.Devices;

public class GTS_6 : GTS_220_230N
{
	public override string Model { get; set; } = "GTS-6";

	public override Bitmap Image { get; set; } = Resources.GTS_710;

	public GTS_6(DeviceItemCtx ctx)
		: base(ctx)
	{
	}

	public override void ReadShowMessage()
	{
		StringBuilder displayedText = new StringBuilder();
		displayedText.AppendLine(" AŞAĞIDAKİ SEÇENEKLERİ CİHAZINIZDAN SEÇİN!");
		displayedText.AppendLine();
		displayedText.AppendLine("   [ MENU ]");
		displayedText.AppendLine("   2 KERE [ F4 ]");
		displayedText.AppendLine("   [ F1 : COMPUTER COM ]");
		displayedText.AppendLine("   [ F1 : SEND DATA ]");
		displayedText.AppendLine("   [ F4 : START ]");
		displayedText.AppendLine(" Bilgisayardan Tamam'ı Seç");
		Context.Form.InvokeIfRequired(delegate
		{
			MessageBox.Show(Context.Form, displayedText.ToString());
		});
	}
}
