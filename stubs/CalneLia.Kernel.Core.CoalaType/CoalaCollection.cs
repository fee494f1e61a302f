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
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public CoalaCollection(params object[] args)
        {
        }

        public CoalaCollection()
        {
        }
    }
}
