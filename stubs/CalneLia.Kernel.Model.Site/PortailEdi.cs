// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Site
{
    public class PortailEdi
    {
        /// <summary>The class object: makes the instances.</summary>
        public static readonly CalneLia.Kernel.Core.CoalaType.CoalaClassOf<PortailEdi> portailEdiClass = new CalneLia.Kernel.Core.CoalaType.CoalaClassOf<PortailEdi>();
    }
}
