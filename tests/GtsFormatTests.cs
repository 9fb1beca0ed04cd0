using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ValdeLio.Devices;
using Xunit;

namespace ValdeLio.Tests
{
    public class GtsFormatTests
    {
        /// <summary>
        /// The model comes from a window's list so that it carries that window's context.
        /// </summary>
        private readonly GTS_220_230N device = new MainForm().Device<GTS_220_230N>();

        private string Parse(string fileText)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, fileText);
            return device.ParseHamData(path);
        }

        private static string Lines(params string[] lines)
        {
            return string.Concat(lines.Select(line => line + Environment.NewLine));
        }

        [Fact]
        public void ReadDecodesRecordsAcrossBlocksOrElseDescriptions()
        {
            // One record is split across blocks 0 and 1 ("y0000000" + "2000"). Decoding joins the
            // blocks first, giving y00000002000.
            string records = "_+P1        _ x00000001000_ y0000000".ToDataBlockStructureWithBccValue(0) + "\r\n"
                + "2000_ z00000000300_+P2        _ x00000000005_ y00000000006_ z-0000000007_".ToDataBlockStructureWithBccValue(1) + "\r\n";
            Assert.Equal(Lines("+P1        _ x00000001000_ y00000002000_ z00000000300_", "+P2        _ x00000000005_ y00000000006_ z-0000000007_"),
                device.ProcessReadFromDeviceData(records));

            string descriptions = "_:001Duvar     _:002Kapi      _".ToDataBlockStructureWithBccValue(0);
            // Description entries decode to number, tab and name, with the padding dropped.
            Assert.Equal(Lines("001\tDuvar", "002\tKapi"), device.ProcessReadFromDeviceData(descriptions));
        }

        [Fact]
        public void SendParsesXyzThenDescriptionsThenPointLines()
        {
            Assert.Equal("_+P1        _ x00000001000_ y00000002000_ z00000000300_",
                Parse("_+P1        _ x00000001000_ y00000002000_ z00000000300_"));

            Assert.Equal("_:001Duvar     _:002Kapi      _", Parse("_:001Duvar     _:002Kapi      _"));
            // Tab-separated lines encode to the same entries: a three-digit number and the name
            // padded to ten characters.
            Assert.Equal("_:001Duvar     _:002Kapi      _", Parse("001\tDuvar\n002\tKapi\n"));

            // A header line is skipped, and the decimal dot holds under a culture that writes a comma.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
            try
            {
                // Values become thousandths in twelve digits, so 200.25 gives x000000200250. The
                // second column goes to y and the third to x. Commas and underscores also
                // separate, and the two-field line is dropped.
                Assert.Equal("_+P1        _ x000000200250_ y000000100500_ z000000003000_+P2        _ x000000006000_ y000000005000_ z000000000000",
                    Parse("Nokta Y X Z\nP1 100.5 200.25 3\nP2,5_6\nX 1\n"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
