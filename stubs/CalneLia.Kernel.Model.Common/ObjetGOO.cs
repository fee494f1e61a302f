// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>Root of the framework's model objects.</summary>
    public class ObjetGOO
    {
        public virtual string Nom { get; set; }
        public virtual CalneLia.Kernel.Core.CoalaType.CoalaClass ThisClass
        {
            get { return null; }
        }
    }
}
