// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>A key/value pair of the framework.</summary>
    public class CoalaAssociation
    {
        public CoalaAssociation(object key, object value)
        {
            Key = key;
            Value = value;
        }

        public dynamic Key { get; set; }
        public dynamic Value { get; set; }
    }
}
