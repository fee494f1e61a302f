// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site's billing entities.</summary>
    public class EntitesDeFacturation : CalneLia.Kernel.Core.CoalaType.CoalaCollection, IEnumerable<CalneLia.Kernel.Model.Dossier.EntiteDeFacturation>
    {
        IEnumerator<CalneLia.Kernel.Model.Dossier.EntiteDeFacturation> IEnumerable<CalneLia.Kernel.Model.Dossier.EntiteDeFacturation>.GetEnumerator()
        {
            return this.OfType<CalneLia.Kernel.Model.Dossier.EntiteDeFacturation>().GetEnumerator();
        }
    }
}
