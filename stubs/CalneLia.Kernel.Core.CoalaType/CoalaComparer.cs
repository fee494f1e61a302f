// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections;

namespace CalneLia.Kernel.Core.CoalaType
{
    public class CoalaComparer : IComparer
    {
        private readonly Func<object, object, int> compare;
        public CoalaComparer(Func<object, object, int> compare) { this.compare = compare; }
        public int Compare(object x, object y) { return compare(x, y); }
    }
}
