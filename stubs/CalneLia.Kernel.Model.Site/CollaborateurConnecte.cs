// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The collaborator signed in to the site.</summary>
    public class CollaborateurConnecte : Collaborateur
    {
        public void DossiersAvecChargementIntelligent() { }
    }
}
