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
        /// <summary>A logical path "DISK:rest" with its disk replaced by the physical folder the disks table gives.</summary>
        public static string NomLogiqueToNomPhysique_(string logical, System.Collections.Hashtable disks)
        {
            int colon = logical.IndexOf(':');
            if (colon > 1 && disks != null && disks.ContainsKey(logical.Substring(0, colon)))
                return System.IO.Path.Combine((string)disks[logical.Substring(0, colon)], logical.Substring(colon + 1).TrimStart('\\', '/'));
            return logical;
        }
    }
}
