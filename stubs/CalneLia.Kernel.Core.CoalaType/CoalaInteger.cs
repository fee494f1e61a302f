// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Globalization;

namespace CalneLia.Kernel.Core.CoalaType
{
    public static class CoalaInteger
    {
        public static int Parse(string s) { return int.Parse(s, CultureInfo.InvariantCulture); }
    }
}
