/*
 * Extension helpers for a Windows Forms serial-port program: running actions on the UI thread,
 * writing lines with a pause, cutting text into fixed-width fields, framing text between STX and
 * ETX with an XOR check value, and loading XML into typed objects. DeserializeFromXmlFile reads
 * through IgnoreNamespaceXmlTextReader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ValdeLio
{
    public static class Extensions
    {
        /// <summary>
        /// Invoke blocks the caller until the action has run on the control's thread; on that
        /// thread the action runs inline.
        /// </summary>
        public static void InvokeIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(new MethodInvoker(action));
            }
            else
            {
                action();
            }
        }

        public static void CustomWriteLine(this SerialPort port, string text)
        {
            try
            {
                port.WriteLine(text);

                // Each write is followed by a 200 ms pause, and a write timeout reaches callers as
                // TaskCanceledException.
                Thread.Sleep(200);
            }
            catch (TimeoutException)
            {
                throw new TaskCanceledException();
            }
        }

        /// <summary>
        /// A short last chunk gets a trailing '_' unless it has one, then is space-padded, e.g.
        /// "abcd" with size 3 gives "abc" and "d_ ". Empty text yields nothing.
        /// </summary>
        public static IEnumerable<string> Split(this string text, int size)
        {
            for (int i = 0; i < text.Length; i += size)
            {
                if (text.Length - i >= size)
                {
                    yield return text.Substring(i, size);
                }
                else
                {
                    var str = text.Substring(i, text.Length - i);
                    if (!str.EndsWith("_"))
                        str += "_";

                    yield return str.PadRight(size);
                }
            }
        }

        public static string FixedLength(this string text, int length)
        {
            if(text.Length <= length)
                return text.PadRight(length);

            return text.Substring(0, length);
        }

        /// <summary>
        /// Dots are stripped before truncating, and a leading sign stays ahead of the zeros, e.g.
        /// "-12.5" with length 6 gives "-00125".
        /// </summary>
        public static string FixedLengthString(this string text, int length = 12)
        {
            text = text.Replace(".", string.Empty);

            if (text.Length > length)
                return text.Substring(0, length);

            if (text.Length > 0)
            {
                var ch = text[0];

                if (ch == '+' || ch == '-')
                {
                    return string.Format("{0}{1}", ch, text.Remove(0, 1).PadLeft(length - 1, '0'));
                }
            }

            return text.PadLeft(length, '0');
        }

        /// <summary>
        /// A null blockNo adds nothing. Every character code is XORed and written as at least three
        /// digits, e.g. "AB" gives 65^66=3, so STX "AB003" ETX.
        /// </summary>
        public static string ToDataBlockStructureWithBccValue(this string text, int? blockNo = null)
        {
            text = string.Format("{0}{1}", text, blockNo);

            var bccValue = string.Format("{0:000}", text.Aggregate(0, (current, c) => current ^ Convert.ToInt16(c)));

            return (text + bccValue).ToDataBlockStructure();
        }

        public static string ToDataBlockStructure(this string text)
        {
            return string.Format("{0}{1}{2}", "\x02", text, "\x03");
        }

        public static T DeserializeFromXmlFile<T>(this string filename) where T : new()
        {
            var contentOfFile = File.ReadAllText(filename);

            var serializer = new XmlSerializer(typeof(T));
            var stringReader = new StringReader(contentOfFile);
            // A null XmlResolver leaves external references in the file unresolved.
            return (T)serializer.Deserialize(new IgnoreNamespaceXmlTextReader(stringReader) { XmlResolver = null });
        }
    }
}
