// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Model.Site
{
    /// <summary>The collaborator signed in to the site.</summary>
    public class CollaborateurConnecte : Collaborateur
    {
        public CollaborateurConnecte(string nom, string motDePasse) : base(nom, motDePasse) { }

        public void DossiersAvecChargementIntelligent() { }
    }
}
