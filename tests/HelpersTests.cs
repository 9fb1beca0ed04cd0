using System.IO;
using System.Linq;
using Xunit;

namespace ValdeLio.Tests
{
    public class HelpersTests
    {
        public class Point
        {
            public string Name { get; set; }
        }

        [Fact]
        public void SplitPadsTheLastChunkAfterOneUnderscore()
        {
            // "de" becomes "de_", while "d_", already ending in an underscore, only gets a space.
            Assert.Equal(new[] { "abc", "de_" }, "abcde".Split(3).ToArray());
            Assert.Equal(new[] { "abc", "d_ " }, "abcd_".Split(3).ToArray());
        }

        [Fact]
        public void FixedLengthStringKeepsTheSignInFront()
        {
            // The dot is dropped and zeros go between the sign and the digits: "-1.5" becomes
            // "-00015". Longer input keeps its first six characters.
            Assert.Equal("-00015", "-1.5".FixedLengthString(6));
            Assert.Equal("+00002", "+2".FixedLengthString(6));
            Assert.Equal("000125", "12.5".FixedLengthString(6));
            Assert.Equal("123456", "1234567".FixedLengthString(6));
        }

        [Fact]
        public void BlocksCarryTheirNumberAndBcc()
        {
            Assert.Equal("\u0002AB003\u0003", "AB".ToDataBlockStructureWithBccValue());
            Assert.Equal("\u0002AB1050\u0003", "AB".ToDataBlockStructureWithBccValue(1));
            // Each block loses STX, ETX, the line break and its last four characters before the
            // ETX.
            Assert.Equal("abcdef", Helpers.RemoveDataBlockStructure("\u0002abc1234\u0003\r\n\u0002def5678\u0003\r\n"));
        }

        [Fact]
        public void XmlReadsWithAndWithoutNamespace()
        {
            string plain = Path.GetTempFileName(), spaced = Path.GetTempFileName();
            File.WriteAllText(plain, "<Point><Name>P1</Name></Point>");
            // The same type reads with or without a default namespace on the root.
            File.WriteAllText(spaced, "<Point xmlns=\"urn:x\"><Name>P2</Name></Point>");
            Assert.Equal("P1", plain.DeserializeFromXmlFile<Point>().Name);
            Assert.Equal("P2", spaced.DeserializeFromXmlFile<Point>().Name);
        }

        [Fact]
        public void GenerateFileNameAppendsBeforeTheExtension()
        {
            Assert.Equal(Path.Combine("d", "a_2.txt"), Helpers.GenerateFileName(Path.Combine("d", "a.txt"), "_2"));
        }
    }
}
