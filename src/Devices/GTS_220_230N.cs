/*
 * Reads and writes data for the GTS-220 / 230N and the models derived from it. Received text has
 * its block structure removed and is cut down to one line per regex match. A file to send is tried
 * as XYZ, description or plain point records, in that order, and becomes one underscore-joined
 * string. That string is cut into pieces sent as numbered blocks, ending with an
 * end-of-transmission block. For most data, header blocks go first through SendData, which waits
 * for an ACK when the form's protocol is ACK / NAK.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ValdeLio.Properties;

namespace ValdeLio.Devices;

public class GTS_220_230N : DeviceItemBase
{
	public override string Model { get; set; } = "GTS-220 / 230N";

	public override Bitmap Image { get; set; } = Resources._230N;

	public GTS_220_230N(DeviceItemCtx ctx)
		: base(ctx)
	{
	}

	public override string ProcessReadFromDeviceData(string data)
	{
		// The combined read patterns are tried first. Only when none of them matches is the text
		// read as description records, each written as group 1, a tab, then group 2. If neither
		// finds a match, the result is empty.
		data = Helpers.RemoveDataBlockStructure(data);
		StringBuilder processedData = new StringBuilder();
		Regex regex = new Regex(RegExPatterns.Instance.GetReadPatterns());
		MatchCollection matches = regex.Matches(data);
		if (matches.Count > 0)
		{
			foreach (Match item in matches)
			{
				Context.Form.CancellationTokenSource?.Token.ThrowIfCancellationRequested();
				string resultPattern = item.Groups["re"].Value;
				processedData.AppendLine(resultPattern.Trim());
			}
		}
		else
		{
			regex = new Regex(RegExPatterns.Instance.Pattern_Aciklama);
			matches = regex.Matches(data);
			foreach (Match match in matches)
			{
				Context.Form.CancellationTokenSource?.Token.ThrowIfCancellationRequested();
				string result = match.Groups[1].Value + "\t" + match.Groups[2].Value;
				processedData.AppendLine(result.Trim());
			}
		}
		return processedData.ToString();
	}

	public override void WriteToDevice(string path)
	{
		string dataWithoutBlockStructure = ParseHamData(path);
		string[] lines = dataWithoutBlockStructure.Split(128).ToArray();
		// Description data from TryParseAciklama starts with "_:" and is sent without the two
		// header blocks. Other data gets both header blocks first, each sent through SendData.
		if (!dataWithoutBlockStructure.StartsWith("_:"))
		{
			SendData("F00F000".ToDataBlockStructure());
			SendData("TOPCON    +00001.000000100000-000017S".ToDataBlockStructureWithBccValue());
		}
		for (int i = 0; i < lines.Length; i++)
		{
			Context.Form.CancellationTokenSource?.Token.ThrowIfCancellationRequested();
			// Block numbers run 0 to 9 and repeat, so the twelfth piece (i = 11) carries 1. These
			// blocks go straight to CustomWriteLine and never wait for an ACK.
			string dataToSend = lines[i].ToDataBlockStructureWithBccValue(i % 10);
			Context.Form.InvokeIfRequired(delegate
			{
				Context.Form.Port.CustomWriteLine(dataToSend);
				Context.Form.Log(dataToSend);
			});
		}
		Context.Form.Port.CustomWriteLine("\u0004".ToDataBlockStructure());
	}

	/// <summary>
	/// The read text is replaced in each derived model shown, but the write text below is inherited
	/// by them.
	/// </summary>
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
		displayedText.AppendLine("   DOSYAYI SEÇ");
		displayedText.AppendLine("  Bilgisayardan Tamam'ı seç");
		displayedText.AppendLine("  Cihazdan [ F3 ] EVET");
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
		displayedText.AppendLine("   [ MENU ]");
		displayedText.AppendLine("   [ F3 : HAFIZA KONTROL ]");
		displayedText.AppendLine("   2 KERE [ F4 ]");
		displayedText.AppendLine("   [ F1 : DATA AKTARMA ]");
		displayedText.AppendLine("   [ F2 : DATA YUKLE ]");
		displayedText.AppendLine("   [ F1 : KOORD DATA ]");
		displayedText.AppendLine("  Dosya Adı Girin...");
		displayedText.AppendLine("   [ F4 ]  KABUL");
		displayedText.AppendLine("   [ F3 ] EVT");
		displayedText.AppendLine(" Bilgisayardan Tamam'ı Seç");
		Context.Form.InvokeIfRequired(delegate
		{
			MessageBox.Show(Context.Form, displayedText.ToString());
		});
	}

	public string ParseHamData(string path)
	{
		// The parsers are tried in order and the first that succeeds wins. TryParseNcn always
		// reports success, giving an empty result when no line qualifies.
		if (TryParseXyz(path, out var result) || TryParseAciklama(path, out result) || TryParseNcn(path, out result))
		{
			return result;
		}
		return null;
	}

	private bool TryParseXyz(string path, out string result)
	{
		StringBuilder sb = new StringBuilder();
		string data = Helpers.RemoveDataBlockStructure(File.ReadAllText(path));
		Regex regex = new Regex(RegExPatterns.Instance.Pattern_XYZ);
		MatchCollection matches = regex.Matches(data);
		if (matches.Count > 0)
		{
			// The result is an underscore followed by the "re" group of every XYZ match, with
			// nothing between them.
			sb.Append("_");
			foreach (Match item in matches)
			{
				Context.Form.CancellationTokenSource?.Token.ThrowIfCancellationRequested();
				string resultPattern = item.Groups["re"].Value;
				sb.Append(resultPattern);
			}
			result = sb.ToString();
			return true;
		}
		result = string.Empty;
		return false;
	}

	private bool TryParseAciklama(string path, out string result)
	{
		StringBuilder sb = new StringBuilder();
		string data = Helpers.RemoveDataBlockStructure(File.ReadAllText(path));
		Regex regex = new Regex(RegExPatterns.Instance.Pattern_Aciklama);
		MatchCollection matches = regex.Matches(data);
		if (matches.Count > 0)
		{
			// Each match adds ":", group 1 and group 2 fixed to 10 by FixedLength, then "_". One
			// match therefore gives "_:" + group 1 + group 2 + "_".
			sb.Append("_");
			foreach (Match item in matches)
			{
				Context.Form.CancellationTokenSource?.Token.ThrowIfCancellationRequested();
				sb.Append(":" + item.Groups[1].Value + item.Groups[2].Value.FixedLength(10) + "_");
			}
			result = sb.ToString();
			return true;
		}
		bool descriptionCodeExists = false;
		// In this fallback, raw file lines, with any block structure left in place, are matched
		// one at a time against Pattern_HamAciklama. The leading underscore is inserted only if at
		// least one line matched.
		string[] lines = File.ReadAllLines(path);
		Regex regexHamDescriptionCode = new Regex(RegExPatterns.Instance.Pattern_HamAciklama);
		foreach (string line in lines)
		{
			Match descriptionCodeMatch = regexHamDescriptionCode.Match(line);
			if (descriptionCodeMatch.Success)
			{
				sb.Append(":" + descriptionCodeMatch.Groups[1].Value + descriptionCodeMatch.Groups[2].Value.FixedLength(10) + "_");
				if (!descriptionCodeExists)
				{
					descriptionCodeExists = true;
				}
			}
		}
		if (descriptionCodeExists)
		{
			sb.Insert(0, "_");
			result = sb.ToString();
			return true;
		}
		result = string.Empty;
		return false;
	}

	private bool TryParseNcn(string path, out string result)
	{
		StringBuilder sb = new StringBuilder();
		string[] allLines = File.ReadAllLines(path);
		foreach (string lineInfo in allLines)
		{
			Context.Form.CancellationTokenSource?.Token.ThrowIfCancellationRequested();
			char[] separator = new[] { ' ', '\t', ',', '_' };
			string[] parts = lineInfo.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			// Lines with fewer than three fields, or whose Y and X are not numbers (a header), are
			// skipped silently. Numbers are read and written with a dot, whatever the machine's culture.
			if (parts.Length > 2 && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double y) && double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double x))
			{
				sb.Append("_+" + parts[0].FixedLength(10) + "_ x" + x.ToString("F3", CultureInfo.InvariantCulture).FixedLengthString(12) + "_ y" + y.ToString("F3", CultureInfo.InvariantCulture).FixedLengthString(12) + "_ z" + (parts.Length > 3 ? Convert.ToDouble(parts[3], CultureInfo.InvariantCulture).ToString("F3", CultureInfo.InvariantCulture).FixedLengthString(12) : "0".FixedLengthString(12)));
			}
		}
		result = sb.ToString();
		return true;
	}

	private void SendData(string value)
	{
		// Each pass writes the value and reads whatever reply is already waiting. Outside ACK /
		// NAK one write is enough. Otherwise the write repeats until a reply holds the ACK
		// character. When the sixth pass has no ACK, the form's token source, if any, is
		// cancelled, so the check at the top of the next pass throws.
		int sendCounter = 0;
		while (true)
		{
			Context.Form.CancellationTokenSource?.Token.ThrowIfCancellationRequested();
			Context.Form.Port.CustomWriteLine(value);
			string data = Context.Form.Port.ReadExisting();
			if (Context.Form.CurrentProtocol != "ACK / NAK")
			{
				break;
			}
			if (!string.IsNullOrEmpty(data) && data.Contains("\u0006"))
			{
				break;
			}
			if (sendCounter == 5)
			{
				Context.Form.CancellationTokenSource?.Cancel();
			}
			sendCounter++;
		}
	}
}
