// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>A group of company folders of the site.</summary>
    public class GroupeDeDossiers : CalneLia.Kernel.Database.Sos.ObjectEs
    {
        public CoalaCollection Dossiers { get; set; } = new CoalaCollection();
        public void InitialiserDossiers() { }

        /// <summary>Creates the company of that code in the group (its permanent file gets its sGuid), and gives it.</summary>
        public CalneLia.Kernel.Model.Dossier.Dossier AjouterDossierDeNom_(string code)
        {
            var permanent = new CalneLia.Kernel.Model.Dossier.DossierPermanent();
            permanent.Valeurs["sGuid"] = System.Guid.NewGuid().ToString();
            var dossier = new CalneLia.Kernel.Model.Dossier.Dossier { Code = code, Nom = code, DossierPermanent = permanent };
            Dossiers.Add(dossier);
            return dossier;
        }
    }
}
