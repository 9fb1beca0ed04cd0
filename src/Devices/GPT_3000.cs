/*
 * Describes the GPT-3000 as a GTS-220 / 230N variant with its own name and picture. It inherits
 * the block-based read and write logic and the write instructions from that class. Only the read
 * instructions are replaced, listing the keys to press on the instrument before choosing OK on the
 * computer.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValdeLio.Properties;

namespace ValdeLio.Devices;

public class GPT_3000 : GTS_220_230N
{
	public override string Model { get; set; } = "GPT-3000";

	public override Bitmap Image { get; set; } = Resources.GPT_3000N;

	public GPT_3000(DeviceItemCtx ctx)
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
		displayedText.AppendLine("   2 KERE [ F4 ]   ");
		displayedText.AppendLine("   [ F1 : DATA AKTARMA ]");
		displayedText.AppendLine("   [ F1 : GTS FORMAT ]");
		displayedText.AppendLine("   [ F1 : DATA GONDER ]");
		displayedText.AppendLine("   DOSYAYI SEÇ ");
		displayedText.AppendLine("  Bilgisayardan Tamam'ı seç ");
		displayedText.AppendLine("  Cihazdan [ F3 ] EVET");
		Context.Form.InvokeIfRequired(delegate
		{
			MessageBox.Show(Context.Form, displayedText.ToString());
		});
	}
}
