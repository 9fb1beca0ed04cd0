using System.Drawing;

namespace ValdeLio.Properties
{
    /// <summary>
    /// The models' pictures, embedded from Resources/. The art is missing: each one is a blank
    /// placeholder image until it is put in its file.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap ES_60 => Load("ES_60");

        internal static Bitmap GPT_3000N => Load("GPT_3000N");

        internal static Bitmap GPT_7500 => Load("GPT_7500");

        internal static Bitmap _105N => Load("105N");

        internal static Bitmap _230N => Load("230N");

        internal static Bitmap GTS_710 => Load("GTS_710");

        internal static Bitmap TKS => Load("TKS");

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream(name + ".png"));
        }
    }
}
