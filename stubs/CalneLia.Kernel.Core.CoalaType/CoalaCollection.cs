// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>The framework's ordered collection.</summary>
    public class CoalaCollection : System.Collections.ArrayList
    {
        public CoalaCollection()
        {
        }

        public CoalaCollection(System.Collections.ICollection items) : base(items)
        {
        }


        /// <summary>A collection holding the given objects.</summary>
        public static CoalaCollection Array(params object[] items)
        {
            var collection = new CoalaCollection();
            collection.AddRange(items);
            return collection;
        }

        /// <summary>The item at a position counted from 1.</summary>
        public object At_(int position)
        {
            return this[position - 1];
        }
    }
}
