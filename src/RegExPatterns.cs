/*
 * Holds regular expressions for parsing text records and joins the record patterns into one
 * alternation. The constructor lists them in ReadPatterns, and GetReadPatterns wraps each in
 * parentheses and joins them with '|'. Shared group names such as re, name, bcc and tanim let a
 * caller read the same fields whichever alternative matched. Pattern_Aciklama and
 * Pattern_HamAciklama stay outside that list.
 */
using System.Collections.Generic;
using System.Text;

namespace ValdeLio
{
    public class RegExPatterns
    {
        public static RegExPatterns Instance { get; set; } = new RegExPatterns();

        /// <summary>
        /// Public and mutable; GetReadPatterns rebuilds its string from this list on every call, so
        /// edits show up there.
        /// </summary>
        public List<string> ReadPatterns;

        /// <summary>
        /// E.g. ":012ABCDEFGHIJ_" captures "012" and "ABCDEFGHIJ".
        /// </summary>
        public readonly string Pattern_Aciklama = @":(\d{3})(.{10})_";
        /// <summary>
        /// Greedy, so the second group takes up to ten characters after the tab.
        /// </summary>
        public readonly string Pattern_HamAciklama = @"(\d{3})\t(.{1,10})";
        /// <summary>
        /// id captures the apostrophe, name runs lazily to the first "_(", tanim to the next '_',
        /// and the record ends at the first '_' after the closing parenthesis, with rfy holding the
        /// text between.
        /// </summary>
        public readonly string Pattern_SabitNokta = @"(?<re>(?<id>')(?<name>.*?)_\((?<tanim>.*?)_.*?\)(?<rfy>.*?))_";
        /// <summary>
        /// A ten-character name, then x, y and z as signed integers each ending in '_'; id captures
        /// the literal 'x', and here the optional '+' falls inside re.
        /// </summary>
        public readonly string Pattern_XYZ = @"(?<re>\+?(?<name>.{10})_ (?<id>x)(?<x>[\+\-]?\d+)_ y(?<y>[\+\-]?\d+)_ z(?<z>[\+\-]?\d+)_?)";
        /// <summary>
        /// Record patterns share one layout: '+', a name ending in "_ ", a marker, value fields of
        /// signs, digits, '*' and '.', some ending in a unit letter from [mfi], [dgm] or [hvs], a
        /// three-character bcc, then tanim. The '+' sits outside re, so re omits it.
        /// </summary>
        public readonly string Pattern_3FH = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(\?)([\+\-]?[\d\*\.]+[mfi])([\d\*\.]{7})([\+\-]?[\d\*\.]+[dgm])([\+\-]?[\d\*\.]+)(.{3})([\+\-]?[\d\*\.]{2})([\+\-]?[\d\*\.]{2})(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        public readonly string Pattern_52H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(R)([\+\-]?[\d\*\.]+[mfi])([\d\*\.]+)([\+\-]?[\d\*\.]+[dgm])([\+\-]?[\d\*\.]+)(.{3})([\+\-]?[\d\*\.]{2})([\+\-]?[\d\*\.]{2})(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        public readonly string Pattern_3CH = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(<)([\d\*\.]+)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+[dgm])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+_))";
        public readonly string Pattern_55H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(U)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+[mfi])([\+\-]?[\d\*\.]+[dgm])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        public readonly string Pattern_5BH_2FH = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(\[\/)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+[mfi])([\+\-]?[\d\*\.]+[dgm])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        /// <summary>
        /// The lookbehind refuses a 'W' right after '['; "[W" records are matched by
        /// Pattern_5BH_57H.
        /// </summary>
        public readonly string Pattern_57H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )((?<!\[)W)([\+\-]?[\d\*\.]+[mfi])([\d\*\.]+)([\+\-]?[\d\*\.]+[dgm])([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)(.{3})([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\.\d]+))";
        public readonly string Pattern_5BH_57H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(\[W)([\+\-]?[\d\*\.]+[mfi])([\d\*\.]+)([\+\-]?[\d\*\.]+[dgm])([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)(.{3})([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        public readonly string Pattern_50H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(P)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+[dgm])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\.\d]+))";
        public readonly string Pattern_44H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(D)([\+\-]?[\d\*\.]+[mfi])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\.\d]+))";
        public readonly string Pattern_41H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(A)([\+\-]?[\d\*\.]+[mfi])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\.\d]+))";
        public readonly string Pattern_45H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(E)([\+\-]?[\d\*\.]+[mfi])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\.\d]+))";
        public readonly string Pattern_28H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(\()([\+\-]?[\d\*\.]+[mfi])([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+[dgm])([\+\-]?[\d\*\.]+)(.{3})([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)(.{2})(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\.\d]+))";
        public readonly string Pattern_2AH = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(\*)([\+\-]?[\d\*\.]+[mfi])([\d\*\.]+)([\+\-]?[\d\*\.]+[dgm])([\+\-]?[\d\*\.]+)(.{3})([\+\-]?[\d\*\.]{4})([\+\-]?[\d\*\.]{3})(.{2})(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        public readonly string Pattern_27H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(’)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+[dgm])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        /// <summary>
        /// As in Pattern_57H, the lookbehind refuses a '/' right after '['; "[/" records belong to
        /// Pattern_5BH_2FH.
        /// </summary>
        public readonly string Pattern_2FH = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )((?<!\[)\/)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+[mfi])([\+\-]?[\d\*\.]+[dgm])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        public readonly string Pattern_4FH = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(O)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+[dgm])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        public readonly string Pattern_4AH = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(J)([\+\-]?[\d\*\.]+[dgm])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        public readonly string Pattern_4BH = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(K)([\+\-]?[\d\*\.]+[mfi])([hvs])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        public readonly string Pattern_49H = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(I)([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+)([mfi])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";
        public readonly string Pattern_4CH = @"\+(?<re>(?<name>[\w\x21-\x40]+_ )(L)([\+\-]?[\d\*\.]+[dgm])([\+\-]?[\d\*\.]+)([\+\-]?[\d\*\.]+[mfi])([\+\-]?[\d\*\.]+[mfi])([\+\-]?[\d\*\.]+[mfi])([hvs])(?<bcc>[\d\*\.]{3})(?<tanim>_.*?\*.*?_,[\d\*\.]+))";

        public RegExPatterns()
        {
            // Order matters: at each position the combined regex tries these alternatives top to
            // bottom and keeps the first that succeeds, so moving an entry can change which
            // pattern claims a record.
            ReadPatterns = new List<string>
            {
                Pattern_3FH,
                Pattern_52H,
                Pattern_3CH,
                Pattern_55H,
                Pattern_5BH_2FH,
                Pattern_57H,
                Pattern_5BH_57H,
                Pattern_50H,
                Pattern_44H,
                Pattern_41H,
                Pattern_45H,
                Pattern_28H,
                Pattern_2AH,
                Pattern_27H,
                Pattern_2FH,
                Pattern_4FH,
                Pattern_4AH,
                Pattern_4BH,
                Pattern_49H,
                Pattern_4CH,
                Pattern_SabitNokta, 
                Pattern_XYZ
            };
        }

        public string GetReadPatterns()
        {
            return GetPatterns(ReadPatterns);
        }

        /// <summary>
        /// Parentheses keep each pattern's own '|' inside its alternative, e.g. ["a","b"] gives
        /// "(a)|(b)". An empty list gives an empty pattern, which matches at every position.
        /// </summary>
        private string GetPatterns(IReadOnlyList<string> patterns)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < patterns.Count; i++)
            {
                sb.Append("(" + patterns[i] + ")");

                if (i != patterns.Count - 1)
                    sb.Append("|");
            }

            return sb.ToString();
        }
    }
}
