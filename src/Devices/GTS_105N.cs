/*
 * Describes the GTS-105N as a GTS-220 / 230N variant, so all transfer logic and the write
 * instructions come from that class. This class supplies only its model name, its picture and its
 * own read instructions, which walk the operator through the memory and data transfer menus to
 * send in GTS format.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValdeLio.Properties;

namespace ValdeLio.Devices;

public class GTS_105N : GTS_220_230N
{
	public override string Model { get; set; } = "GTS-105N";

	public override Bitmap Image { get; set; } = Resources._105N;

	public GTS_105N(DeviceItemCtx ctx)
		: base(ctx)
	{
	}

	public override void ReadShowMessage()
	{
		StringBuilder displayedText = new StringBuilder();
		displayedText.AppendLine(" AŞAĞIDAKİ SEÇENEKLERİ CİHAZINIZDAN SEÇİN!");
		displayedText.AppendLine();
		displayedText.AppendLine("   [ MENU ]");
		displayedText.AppendLine("   [ F3 : HAFIZA KONTROL ]");
		displayedText.AppendLine("   2 KERE [ F4 ]");
		displayedText.AppendLine("   [ F1 : DATA AKTARMA ]");
		displayedText.AppendLine("   [ F1 : GTS FORMAT ]");
		displayedText.AppendLine("   [ F1 : DATA GONDER ]");
		displayedText.AppendLine("   DOSYAYI SEÇ ");
		displayedText.AppendLine("  Bilgisayardan Tamam'ı seç");
		displayedText.AppendLine("  Cihazdan [ F3 ] EVET");
		Context.Form.InvokeIfRequired(delegate
		{
			MessageBox.Show(Context.Form, displayedText.ToString());
		});
	}
}
