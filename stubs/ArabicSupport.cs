// Stands in for the ArabicSupport plugin's ArabicFixer, which readies Arabic text for a
// left-to-right text renderer. A small working replacement written from the callers in src/:
// letters get their contextual presentation forms (U+FE70-U+FEFF, found at start-up from the
// base letters through Unicode compatibility normalization), and each line is reversed with
// runs of Latin letters and digits kept in their order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        const char Lam = '\u0644', Tatweel = '\u0640';

        // Base letter -> its presentation forms in block order: isolated, final, initial, medial.
        // Four forms: joins on both sides; two: joins only the letter before it; one: joins none.
        static readonly Dictionary<char, List<char>> forms = new Dictionary<char, List<char>>();
        // Alef (or alef with madda/hamza) -> isolated lam-alef ligature; the final form follows it.
        static readonly Dictionary<char, char> lamAlef = new Dictionary<char, char>();

        static ArabicFixer()
        {
            for (char c = '\uFE70'; c < '\uFEFF'; c++)
            {
                string d = c.ToString().Normalize(NormalizationForm.FormKC);
                if (d.Length == 1 && d[0] != c)
                {
                    if (!forms.TryGetValue(d[0], out List<char> list))
                        forms[d[0]] = list = new List<char>();
                    list.Add(c);
                }
                else if (d.Length == 2 && d[0] == Lam && !lamAlef.ContainsKey(d[1]))
                    lamAlef[d[1]] = c;
            }
        }

        public static string Fix(string text)
        {
            if (string.IsNullOrEmpty(text) || !text.Any(forms.ContainsKey))
                return text;
            return string.Join("\n", Array.ConvertAll(text.Split('\n'), line => Reverse(Shape(line))));
        }

        static int Joining(char c) => c == Tatweel ? 4 : forms.TryGetValue(c, out List<char> l) ? l.Count : 0;

        static bool IsMark(char c) => (c >= '\u064B' && c <= '\u065F') || c == '\u0670';

        static bool IsLtr(char c) => char.IsDigit(c) || (char.IsLetter(c) && c < '\u0590');

        // The nearest letter before (step -1) or after (step 1) index i, skipping vowel marks.
        static char Neighbour(string s, int i, int step)
        {
            do i += step; while (i >= 0 && i < s.Length && IsMark(s[i]));
            return i >= 0 && i < s.Length ? s[i] : '\0';
        }

        static string Shape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                if (!forms.TryGetValue(s[i], out List<char> list))
                {
                    sb.Append(s[i]);
                    continue;
                }
                bool before = list.Count > 1 && Joining(Neighbour(s, i, -1)) == 4;
                if (s[i] == Lam && i + 1 < s.Length && lamAlef.TryGetValue(s[i + 1], out char ligature))
                {
                    sb.Append((char)(ligature + (before ? 1 : 0)));
                    i++;
                    continue;
                }
                bool after = list.Count == 4 && Joining(Neighbour(s, i, 1)) > 1;
                sb.Append(list[before ? (after ? 3 : 1) : (after ? 2 : 0)]);
            }
            return sb.ToString();
        }

        // Reverses the line, puts each vowel mark back after its letter, and puts back in order
        // each run that starts and ends with a Latin letter or digit and holds no Arabic letter.
        static string Reverse(string s)
        {
            char[] a = s.ToCharArray();
            Array.Reverse(a);
            for (int i = 0; i < a.Length; i++)
            {
                int end = i;
                if (IsMark(a[i]))
                    while (end + 1 < a.Length && IsMark(a[end])) end++;
                else if (IsLtr(a[i]))
                    for (int j = i; j < a.Length && (IsLtr(a[j]) || !char.IsLetter(a[j])); j++)
                        if (IsLtr(a[j]))
                            end = j;
                Array.Reverse(a, i, end - i + 1);
                i = end;
            }
            return new string(a);
        }
    }
}
