/*
 * Strips STX/ETX framing from received text and builds file paths beside an existing path.
 */
using System.IO;
using System.Text.RegularExpressions;

namespace ValdeLio
{

    public static class Helpers
    {
        public static string RemoveDataBlockStructure(string data)
        {
            // Keeps what lies between STX and the four digits before ETX, then drops all line
            // breaks.
            data = Regex.Replace(data, @"\x02(.*)\d{4}\x03", "$1");
            data = data.Replace("\r", string.Empty).Replace("\n", string.Empty);
            return data;
        }

        public static string GenerateFilePath(string path, string fileName)
        {
            return Path.Combine(Path.GetDirectoryName(path), fileName);
        }

        public static string GenerateFileName(string filePath, string append)
        {
            // E.g. "C:\a\b.txt" with "_x" gives "C:\a\b_x.txt".
            return Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileNameWithoutExtension(filePath) + append + Path.GetExtension(filePath));
        }
    }

}
