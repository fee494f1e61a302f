// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Globalization;

namespace CalneLia.Kernel.Core.CoalaType
{
    public static class CoalaDouble
    {
        public static double Parse(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }
        public static bool Equal(double a, double b) { return Math.Abs(a - b) < 1e-9 || a.Equals(b); }
    }
}
