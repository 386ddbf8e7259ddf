// Shared by the TMDbLib and TVDBSharp stand-ins: finds their catalogue (the XML files and images under
// stubs/data, copied beside the program as StubData, or the folder MYDUNEVIDEO_STUBDATA names), reads its
// attributes, and matches search words (case and accents ignored).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Stubs
{
    internal static class Catalogue
    {
        public static string Root
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("MYDUNEVIDEO_STUBDATA");
                if (!string.IsNullOrEmpty(env)) return env;
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StubData");
            }
        }

        public static XElement Load(string file) => XDocument.Load(Path.Combine(Root, file)).Root;

        /// <summary>file:/// URI of a path relative to the catalogue folder ("tmdb/images/").</summary>
        public static Uri FileUri(string rel)
        {
            string root = Path.GetFullPath(Root);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString())) root += Path.DirectorySeparatorChar;
            return new Uri(new Uri(root), rel);
        }

        public static string A(XElement e, string name) => (string)e.Attribute(name);
        public static int I(XElement e, string name) => (int?)e.Attribute(name) ?? 0;
        public static int? NI(XElement e, string name) => (int?)e.Attribute(name);
        public static long? NL(XElement e, string name) => (long?)e.Attribute(name);
        public static double D(XElement e, string name) => (double?)e.Attribute(name) ?? 0;
        public static double? ND(XElement e, string name) => (double?)e.Attribute(name);
        public static bool B(XElement e, string name) => (bool?)e.Attribute(name) ?? false;
        public static DateTime? Date(XElement e, string name) => (DateTime?)e.Attribute(name);
        public static List<string> L(XElement e, string name, char sep = '|') =>
            (A(e, name) ?? "").Split(new[] { sep }, StringSplitOptions.RemoveEmptyEntries).ToList();

        /// <summary>Same language: "FR", "fr" and "fr-FR" all name French.</summary>
        public static bool SameLang(string a, string b)
        {
            if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b)) return false;
            return string.Compare(a.Length > 2 ? a.Substring(0, 2) : a, b.Length > 2 ? b.Substring(0, 2) : b, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>The child element of this language ("Text Lang=..."), or null.</summary>
        public static XElement Text(XElement e, string lang) => e.Elements("Text").FirstOrDefault(t => SameLang(A(t, "Lang"), lang));

        /// <summary>Lower case words without accents: "L'Été, 2077" gives l, ete, 2077.</summary>
        public static string[] Words(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in (s ?? "").Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark) continue;
                sb.Append(char.IsLetterOrDigit(c) ? char.ToLowerInvariant(c) : ' ');
            }
            return sb.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// -1 when no name holds every query word, else the fewest words a matching name has beyond
        /// the query (0 for an exact title), so the closest names sort first.
        /// </summary>
        public static int Match(string[] query, IEnumerable<string> names)
        {
            int best = -1;
            if (query.Length == 0) return best;
            foreach (string name in names)
            {
                string[] w = Words(name);
                if (query.All(q => w.Contains(q)))
                {
                    int extra = Math.Max(w.Length - query.Distinct().Count(), 0);
                    if (best == -1 || extra < best) best = extra;
                }
            }
            return best;
        }
    }
}
