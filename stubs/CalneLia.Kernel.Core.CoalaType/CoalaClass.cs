// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>The class object of a framework class: makes its instances.</summary>
    public class CoalaClass
    {
        public virtual object NewInstance()
        {
            return null;
        }
    }
}
