// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>The framework's dictionary: a missing key reads as null.</summary>
    public class CoalaDictionary : Dictionary<string, object>
    {
        public new object this[string key]
        {
            get { object value; return TryGetValue(key, out value) ? value : null; }
            set { base[key] = value; }
        }

        public object At_(string key)
        {
            return this[key];
        }

        public void At_put_(string key, object value)
        {
            this[key] = value;
        }
    }
}
