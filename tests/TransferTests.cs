using System;
using System.IO;
using System.Linq;
using ValdeLio.Devices;
using Xunit;

namespace ValdeLio.Tests
{
    public class TransferTests
    {
        private static string PointFile(int count)
        {
            string path = Path.GetTempFileName();
            // For example, "P3 1003.5 2003.25 3".
            File.WriteAllLines(path, Enumerable.Range(1, count).Select(i => $"P{i} {1000 + i}.5 {2000 + i}.25 {i}"));
            return path;
        }

        [Fact]
        public void GtsSendWithAckNakGivesHeadersNumberedBlocksAndEnd()
        {
            using (var cable = new Cable("ACK / NAK"))
            {
                var device = cable.Form.Device<GTS_220_230N>();
                string path = PointFile(25);
                cable.Instrument("receive");
                device.WriteToDevice(path);
                cable.Finish();

                string[] blocks = File.ReadAllText(cable.File).Split('\n');
                string[] data = device.ParseHamData(path).Split(128).ToArray();
                // Each point encodes to 57 characters, so 25 points make 1425. Cut into
                // 128-character blocks, that gives 12, the last one padded.
                Assert.Equal(12, data.Length);
                // Two header blocks come before the data.
                Assert.Equal("\u0002F00F000\u0003", blocks[0]);
                Assert.Equal("\u0002TOPCON    +00001.000000100000-000017S068\u0003", blocks[1]);
                // Block numbers run 0 to 9 and then start over, so the eleventh and twelfth data
                // blocks carry 0 and 1.
                Assert.Equal(data.Select((text, i) => text.ToDataBlockStructureWithBccValue(i % 10)), blocks.Skip(2).Take(data.Length));
                // The closing block is STX then EOT, with no ETX.
                Assert.Equal("\u0002\u0004", blocks.Last());
            }
        }

        [Fact]
        public void GtsSendEndsAsCancelledWhenTheInstrumentAnswersNak()
        {
            using (var cable = new Cable("ACK / NAK"))
            {
                cable.Instrument("receive", "nak");
                Assert.ThrowsAny<OperationCanceledException>(() => cable.Form.Device<GTS_6>().WriteToDevice(PointFile(1)));
                // Under NAK the first header block goes out six times in all before the model
                // throws OperationCanceledException.
                Assert.Equal(6, File.ReadAllText(cable.File).Split('\n').Count(block => block.StartsWith("\u0002F00F000")));
            }
        }

        [Fact]
        public void GtsReadAnswersAckForEachBlockAndDecodes()
        {
            using (var cable = new Cable("ACK / NAK"))
            {
                var device = cable.Form.Device<GPT_3000>();
                // Three blocks, the last holding only EOT, make three ETX and so three ACKs; the
                // instrument prints one line per ACK.
                File.WriteAllText(cable.File, "_+P1        _ x00000001000_ y0000000".ToDataBlockStructureWithBccValue(0) + "\r\n"
                    + "2000_ z00000000300_".ToDataBlockStructureWithBccValue(1) + "\r\n" + "\u0004".ToDataBlockStructure());
                cable.Instrument("send");
                string text = device.ProcessReadFromDeviceData(device.ReadAllData());

                Assert.Equal("+P1        _ x00000001000_ y00000002000_ z00000000300_" + Environment.NewLine, text);
                Assert.Equal("ACK\nACK\nACK\n", cable.Finish());
            }
        }

        [Fact]
        public void SssSendJoinsFourFieldsByModel()
        {
            string path = Path.GetTempFileName();
            // Tab, space and comma all separate fields. The fifth field is dropped, a missing Z
            // becomes 0 and the empty line is skipped.
            File.WriteAllText(path, "P1 100 200 300 kod\nP2\t1,2\t3\nP3 4 5\n\n");
            // With "YOK" nothing is acknowledged, and the file ends with EOT.
            using (var cable = new Cable("YOK"))
            {
                cable.Instrument("receive");
                cable.Form.Device<ES_GM_SSS>().WriteToDevice(path);
                cable.Finish();
                Assert.Equal("P1,100,200,300\nP2,1,2,3\nP3,4,5,0\n\u0004", File.ReadAllText(cable.File));
            }
            using (var cable = new Cable("YOK"))
            {
                cable.Instrument("receive");
                cable.Form.Device<GTS_700_600>().WriteToDevice(path);
                cable.Finish();
                Assert.Equal("P1\t100\t200\t300\nP2\t1\t2\t3\nP3\t4\t5\t0\n\u0004", File.ReadAllText(cable.File));
            }
        }

        [Fact]
        public void SssReadGivesTheTextBeforeTheEnd()
        {
            using (var cable = new Cable("YOK"))
            {
                var device = cable.Form.Device<ES_GM_SSS>();
                // EOT and whatever follows it are not in the result.
                File.WriteAllText(cable.File, "P1,1,2,3\nP2,4,5,6\u0004\n");
                cable.Instrument("send");
                Assert.Equal("P1,1,2,3\nP2,4,5,6", device.ProcessReadFromDeviceData(device.ReadAllData()));
            }
        }
    }
}
