// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site's billing entities.</summary>
    public class EntitesDeFacturation : CalneLia.Kernel.Core.CoalaType.CoalaCollection, IEnumerable<EntiteDeFacturation>
    {
        IEnumerator<EntiteDeFacturation> IEnumerable<EntiteDeFacturation>.GetEnumerator()
        {
            return this.OfType<EntiteDeFacturation>().GetEnumerator();
        }
    }
}
