// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Globalization;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Core.CoalaType
{
    public static class CoalaString
    {
        public static CoalaReadStream ReadStreamOn(this string s) { return new CoalaReadStream(s); }
        public static string AsUppercase(this string s) { return s == null ? null : s.ToUpperInvariant(); }
        /// <summary>A date "dd/MM/yyyy" (or ISO) as a kernel day number (see CoalaDateTime); 0 when it is no date.</summary>
        public static int AsDateGOO(this string s)
        {
            DateTime d;
            if (DateTime.TryParseExact(s, new[] { "dd/MM/yyyy", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return CoalaDateTime.FromDayMonthYear(d.Day, d.Month, d.Year);
            return 0;
        }
        /// <summary>A revision folder name under its period: 8 digits, a valid date DDMMYYYY.</summary>
        public static bool EstNomExerciceValide(string name)
        {
            return name != null && name.Length == 8 && DateTime.TryParseExact(name, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
        }

        /// <summary>The text without its trailing blanks.</summary>
        public static string SansSeparateursEnFin(string text) { return text?.TrimEnd(); }

        /// <summary>The position (from 1) of the character, 0 when absent.</summary>
        public static int IndexOf(string text, char c) { return (text?.IndexOf(c) ?? -1) + 1; }

        /// <summary>
        /// A logical path (first segment a logical drive name) as a physical path: the drive is
        /// replaced by its folder when the pairs (logical name, folder) know it.
        /// </summary>
        public static string NomLogiqueToNomPhysique_(string logicalPath, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, string>> physicalNames)
        {
            if (logicalPath == null || physicalNames == null) return logicalPath;
            foreach (var pair in physicalNames)
            {
                if (logicalPath.StartsWith(pair.Key, StringComparison.OrdinalIgnoreCase)) return pair.Value + logicalPath.Substring(pair.Key.Length);
            }
            return logicalPath;
        }

        /// <summary>A logical path "DISK:rest" with its disk replaced by the physical folder the disks table gives.</summary>
        public static string NomLogiqueToNomPhysique_(string logical, System.Collections.Hashtable disks)
        {
            int colon = logical.IndexOf(':');
            if (colon > 1 && disks != null && disks.ContainsKey(logical.Substring(0, colon)))
                return System.IO.Path.Combine((string)disks[logical.Substring(0, colon)], logical.Substring(colon + 1).TrimStart('\\', '/'));
            return logical;
        }

        /// <summary>The beginning of the path: the path without its last count parts ("C:\\g\\c\\dossier", 1 gives "C:\\g\\c").</summary>
        public static string DebutCheminEnTirant_(string path, int count)
        {
            if (path == null) return null;
            var end = path.TrimEnd('\\', '/').Length;
            for (var i = 0; i < count && end > 0; i++)
            {
                var separator = path.LastIndexOfAny(new[] { '\\', '/' }, end - 1);
                end = separator < 0 ? 0 : separator;
            }
            return path.Substring(0, end);
        }

        /// <summary>The parts of a path, in order (empty parts left out).</summary>
        public static CoalaCollection SepareTokens(string path)
        {
            return new CoalaCollection((path ?? string.Empty).Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// The parts of a physical path, its first parts replaced by the logical disk they are the
        /// folder of ("DISK:"), as the tree of the disks' folders (nested dictionaries, a leaf giving
        /// the disk) knows them; the parts as they are when no disk holds the path.
        /// </summary>
        public static CoalaCollection SepareTokensAndConvert_(string path, System.Collections.Hashtable tree)
        {
            var tokens = SepareTokens(path);
            var node = tree;
            for (var i = 0; node != null && i < tokens.Count; i++)
            {
                object next = null;
                foreach (System.Collections.DictionaryEntry entry in node)
                {
                    if (string.Equals(entry.Key as string, (string)tokens[i], StringComparison.OrdinalIgnoreCase)) { next = entry.Value; break; }
                }
                if (next is System.Collections.Hashtable) { node = (System.Collections.Hashtable)next; continue; }
                if (next != null)
                {
                    var converted = new CoalaCollection { next + ":" };
                    for (var j = i + 1; j < tokens.Count; j++) converted.Add(tokens[j]);
                    return converted;
                }
                break;
            }
            return tokens;
        }

        /// <summary>The characters from position "from" to position "to", both counted from 1 and included.</summary>
        public static string CopyFromTo(string text, int from, int to)
        {
            if (text == null || from > to || from > text.Length) return string.Empty;
            return text.Substring(from - 1, Math.Min(to, text.Length) - from + 1);
        }

        /// <summary>Whether the text matches the pattern, where * stands for any text and ? for any character (case ignored, and the path separators \\ and / alike).</summary>
        public static bool Match(string pattern, string text)
        {
            if (pattern == null || text == null) return false;
            var regex = new System.Text.StringBuilder("^");
            foreach (var c in pattern)
                regex.Append(c == '*' ? ".*" : c == '?' ? "." : c == '\\' || c == '/' ? "[\\\\/]" : System.Text.RegularExpressions.Regex.Escape(c.ToString()));
            regex.Append('$');
            return System.Text.RegularExpressions.Regex.IsMatch(text, regex.ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>A physical path as a logical one "DISK:\\rest" (parts separated by backslashes): the folder is replaced by its disk when the table (folder to disk) knows it.</summary>
        public static string NomPhysiqueToNomLogique_(string physical, System.Collections.Hashtable logicals)
        {
            if (physical == null || logicals == null) return physical;
            foreach (System.Collections.DictionaryEntry disk in logicals)
            {
                var folder = ((string)disk.Key).TrimEnd('\\', '/');
                if (folder.Length > 0 && physical.StartsWith(folder, StringComparison.OrdinalIgnoreCase) && (physical.Length == folder.Length || physical[folder.Length] == '\\' || physical[folder.Length] == '/'))
                    return disk.Value + ":" + physical.Substring(folder.Length).Replace('/', '\\');
            }
            return physical;
        }
    }
}
