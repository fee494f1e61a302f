// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>The framework's string functions (positions count from 1, 0 when absent).</summary>
    public static class CoalaString
    {
        /// <summary>A financial year folder name: 8 digits, a valid date yyyyMMdd.</summary>
        public static bool EstNomExerciceValide(string name)
        {
            return name != null && name.Length == 8 && DateTime.TryParseExact(name, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out _);
        }


        /// <summary>
        /// A logical path (first segment a logical drive name) as a physical path: the drive is
        /// replaced by its folder when the pairs (logical name, folder) know it.
        /// </summary>
        public static string NomLogiqueToNomPhysique_(string logicalPath, IEnumerable<KeyValuePair<string, string>> physicalNames)
        {
            if (logicalPath == null || physicalNames == null) return logicalPath;
            foreach (var pair in physicalNames)
            {
                if (logicalPath.StartsWith(pair.Key, StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Value + logicalPath.Substring(pair.Key.Length);
                }
            }
            return logicalPath;
        }

        public static CalneLia.Kernel.Core.IO.CoalaReadStream ReadStreamOn(string text)
        {
            return new CalneLia.Kernel.Core.IO.CoalaReadStream(text);
        }


        /// <summary>The text without its trailing blanks.</summary>
        public static string SansSeparateursEnFin(string text)
        {
            return text?.TrimEnd();
        }


        /// <summary>The position (from 1) of the character, 0 when absent.</summary>
        public static int IndexOf(string text, char c)
        {
            return (text?.IndexOf(c) ?? -1) + 1;
        }
    }
}
