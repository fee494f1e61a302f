// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>A group of company folders of the site.</summary>
    public class GroupeDeDossiers : CalneLia.Kernel.Database.Sos.ObjectEs
    {
        public CoalaCollection Dossiers { get; set; } = new CoalaCollection();
        public void InitialiserDossiers() { }
    }
}
