// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The site's folder groups.</summary>
    public class GroupesDeDossiers : CalneLia.Kernel.Core.CoalaType.CoalaCollection, IEnumerable<CalneLia.Kernel.Model.Dossier.GroupeDeDossiers>
    {
        IEnumerator<CalneLia.Kernel.Model.Dossier.GroupeDeDossiers> IEnumerable<CalneLia.Kernel.Model.Dossier.GroupeDeDossiers>.GetEnumerator()
        {
            return this.OfType<CalneLia.Kernel.Model.Dossier.GroupeDeDossiers>().GetEnumerator();
        }
    }
}
