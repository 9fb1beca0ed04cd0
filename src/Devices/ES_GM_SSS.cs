/*
 * Moves point data between the program and an ES / GM instrument in SSS format over the form's
 * serial port. ReadAllData gathers incoming text until an end-of-transmission character arrives.
 * WriteToDevice turns each line of a point file into a four-field record and ends with a lone
 * end-of-transmission line. The two message methods show the key sequence the operator enters on
 * the instrument before each transfer. GTS-700 / 600 reuses this transfer logic.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ValdeLio.Properties;

namespace ValdeLio.Devices;

public class ES_GM_SSS : DeviceItemBase
{
	public override string Model { get; set; } = "ES / GM *.SSS";

	public override Bitmap Image { get; set; } = Resources.ES_60;

	public ES_GM_SSS(DeviceItemCtx ctx)
		: base(ctx)
	{
	}

	/// <summary>
	/// Reads the port until a chunk containing the end-of-transmission character arrives. That chunk
	/// is appended up to the character, so the result is whatever came before it.
	/// </summary>
	public override string ReadAllData()
	{
		StringBuilder sb = new StringBuilder();
		while (true)
		{
			// Apart from the end character, the token check is the only way out of this loop, so a
			// device that never sends the character keeps the read waiting until the form cancels.
			Context.Form.CancellationTokenSource?.Token.ThrowIfCancellationRequested();
			string data = Context.Form.Port.ReadExisting();
			int end = data.IndexOf('\u0004');
			if (end >= 0)
			{
				data = data.Substring(0, end);
			}
			// The chunk is appended and logged before the loop decides whether to stop. Any text
			// after the end character in the same chunk is dropped.
			Context.Form.InvokeIfRequired(delegate
			{
				sb.Append(data);
				Context.Form.Log(data);
			});
			if (end >= 0)
			{
				break;
			}
		}
		return sb.ToString();
	}

	public override void WriteToDevice(string path)
	{
		string[] allLines = File.ReadAllLines(path);
		// The separator depends on Model, so a subclass that overrides it, such as GTS-700 / 600,
		// sends tab-separated records instead of comma-separated ones.
		bool isCommaSeparated = Model == "ES / GM *.SSS";
		char[] separator = new[] { ' ', '\t', ',' };
		foreach (string lineInfo in allLines)
		{
			// Lines with fewer than three fields are skipped, and a line without Z is sent with 0, as
			// the GTS writer does.
			string[] parts = lineInfo.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 3)
			{
				continue;
			}
			// Fields past the fourth are dropped. For example, "P1 100.5 200.25" becomes
			// "P1,100.5,200.25,0" on this model.
			string z = parts.Length > 3 ? parts[3] : "0";
			string data = isCommaSeparated ? (parts[0] + "," + parts[1] + "," + parts[2] + "," + z) : (parts[0] + "\t" + parts[1] + "\t" + parts[2] + "\t" + z);
			Context.Form.Port.CustomWriteLine(data);
		}
		// The end-of-transmission character goes out as its own line after all records, even when
		// every line was skipped.
		Context.Form.Port.CustomWriteLine("\u0004");
	}

	public override void ReadShowMessage()
	{
		StringBuilder displayedText = new StringBuilder();
		displayedText.AppendLine(" AŞAĞIDAKİ SEÇENEKLERİ CİHAZINIZDAN SEÇİN!");
		displayedText.AppendLine();
		displayedText.AppendLine("   [ MENU ]");
		displayedText.AppendLine("   [ F4 ] SAYFA 2");
		displayedText.AppendLine("   [ F1 : HAFIZA KONTROL ]");
		displayedText.AppendLine("   [ F4 ] 2 KERE");
		displayedText.AppendLine("   [ F1 : DATA AKTARMA ]");
		displayedText.AppendLine("   [ F2 RS-232C (KABLO İLE AKTARIM) ]");
		displayedText.AppendLine("   [ F4 KABUL ]");
		displayedText.AppendLine("   [ F2 SSS FORMAT ]");
		displayedText.AppendLine("   [ F1 DATA GÖNDER ]");
		displayedText.AppendLine("         Ham Data için       [ F1 ÖLÇME DATA ]");
		displayedText.AppendLine("         Koordinat Data için [ F2 KOORD.DATA ]");
		displayedText.AppendLine("    AKTARILACAK DOSYAYI SEÇİN");
		displayedText.AppendLine("    [ F4 ]  KABUL");
		displayedText.AppendLine(" Bilgisayardan Tamam'ı Seç");
		displayedText.AppendLine("    [ F3 ] EVET");
		// Only the message box goes through InvokeIfRequired; the text is built on the calling
		// thread.
		Context.Form.InvokeIfRequired(delegate
		{
			MessageBox.Show(Context.Form, displayedText.ToString());
		});
	}

	public override void WriteShowMessage()
	{
		StringBuilder displayedText = new StringBuilder();
		displayedText.AppendLine(" AŞAĞIDAKİ SEÇENEKLERİ CİHAZINIZDAN SEÇİN!");
		displayedText.AppendLine();
		displayedText.AppendLine("   [ MENÜ ]");
		displayedText.AppendLine("   [ F4 ]  SAYFA 2");
		displayedText.AppendLine("   [ F1: HAFIZA KONTROL ]");
		displayedText.AppendLine("   [ 2 KERE F4L ]");
		displayedText.AppendLine("   [ F1: DATA AKTARMA ]");
		displayedText.AppendLine("   [ F2: RS-232C (KABLO İLE AKTARIM) ]");
		displayedText.AppendLine("   [ F4: KABUL  ]");
		displayedText.AppendLine("   [ F2: SSS FORMAT  ]");
		displayedText.AppendLine("   [ F2: DATA YUKLE  ]");
		displayedText.AppendLine("    İŞ ADI GİRİN");
		displayedText.AppendLine("   [ F4 ] KABUL");
		displayedText.AppendLine("   [ F3 ] EVET");
		displayedText.AppendLine(" Bilgisayardan Tamam'ı Seç");
		Context.Form.InvokeIfRequired(delegate
		{
			MessageBox.Show(Context.Form, displayedText.ToString());
		});
	}
}
