// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>A name for an exclusive section (MutexHelper.LockExt): its value's text.</summary>
    public class Exclusive<T>
    {
        public Exclusive(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public override string ToString()
        {
            return "Exclusive:" + Value;
        }
    }
}
