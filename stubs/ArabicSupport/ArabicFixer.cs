// Stand-in for the ArabicSupport plugin (ArabicFixer.Fix): Unity's text draws code points one by one, left to
// right, so Arabic letters are turned into their joined presentation forms (Unicode block U+FE70-U+FEFF:
// isolated, final, initial or medial by their neighbours; lam-alef as a ligature) and put in display order.
// Text with no Arabic letter comes back unchanged.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        // Letters U+0621-U+063A and U+0641-U+064A with their count of forms, in the order of their forms at U+FE80:
        // 1 = never joins (hamza), 2 = joins the letter before only (isolated, final), 4 = joins both sides.
        const string Letters = "\u0621\u0622\u0623\u0624\u0625\u0626\u0627\u0628\u0629\u062A\u062B\u062C\u062D\u062E\u062F\u0630\u0631\u0632\u0633\u0634\u0635\u0636\u0637\u0638\u0639\u063A\u0641\u0642\u0643\u0644\u0645\u0646\u0647\u0648\u0649\u064A";
        static readonly int[] FormCounts = { 1, 2, 2, 2, 2, 4, 2, 4, 2, 4, 4, 4, 4, 4, 2, 2, 2, 2, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 2, 2, 4 };
        // Alefs that make a ligature after lam, in the order of the ligatures at U+FEF5 (two forms each).
        const string LamAlefs = "\u0622\u0623\u0625\u0627";
        static readonly Dictionary<char, (int first, int forms)> Shapes = BuildShapes();

        static Dictionary<char, (int, int)> BuildShapes()
        {
            var shapes = new Dictionary<char, (int, int)>();
            for (int i = 0, code = 0xFE80; i < Letters.Length; code += FormCounts[i++]) shapes[Letters[i]] = (code, FormCounts[i]);
            return shapes;
        }

        // Harakat and other marks sit on a letter and do not break the joining.
        static bool IsMark(char c) => c >= '\u064B' && c <= '\u065F' || c == '\u0670';

        public static string Fix(string text)
        {
            if (string.IsNullOrEmpty(text) || !text.Any(Shapes.ContainsKey)) return text;
            // Each item: its first presentation form (or the character itself) and its count of forms (0: not a letter).
            var items = new List<(int first, int forms)>();
            for (int i = 0; i < text.Length; i++)
            {
                int alef = text[i] == '\u0644' && i + 1 < text.Length ? LamAlefs.IndexOf(text[i + 1]) : -1;
                if (alef >= 0) { items.Add((0xFEF5 + 2 * alef, 2)); i++; }
                else items.Add(Shapes.TryGetValue(text[i], out var shape) ? shape : (text[i], 0));
            }
            var shaped = new char[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                var (first, forms) = items[i];
                int form = 0;
                if (forms >= 2)
                {
                    bool joinsBefore = Neighbour(items, i, -1) == 4;
                    bool joinsAfter = forms == 4 && Neighbour(items, i, +1) >= 2;
                    form = joinsBefore ? (joinsAfter ? 3 : 1) : (joinsAfter ? 2 : 0);
                }
                shaped[i] = (char)(first + form);
            }
            return ToDisplayOrder(shaped);
        }

        // The count of forms of the nearest item before (-1) or after (+1), skipping marks; 0 if there is none.
        static int Neighbour(List<(int first, int forms)> items, int i, int step)
        {
            for (i += step; i >= 0 && i < items.Count; i += step)
                if (!(items[i].forms == 0 && IsMark((char)items[i].first))) return items[i].forms;
            return 0;
        }

        // Right-to-left into left-to-right: the whole line is reversed, but runs of digits and Latin letters keep their order.
        static string ToDisplayOrder(char[] shaped)
        {
            System.Array.Reverse(shaped);
            var result = new StringBuilder(shaped.Length);
            for (int i = 0; i < shaped.Length;)
            {
                int end = i;
                while (end < shaped.Length && (char.IsDigit(shaped[end]) || char.IsLetter(shaped[end]) && shaped[end] < '\u0590')) end++;
                if (end == i) result.Append(shaped[i++]);
                else { for (int j = end - 1; j >= i; j--) result.Append(shaped[j]); i = end; }
            }
            return result.ToString();
        }
    }
}
