// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Common;
namespace CalneLia.Kernel.Model.Dossier
{
    public class GroupeDeDossiers : ObjetGOO
    {
        public CoalaCollection Dossiers { get; } = new CoalaCollection();
        public void InitialiserDossiers() { }
        /// <summary>Builds the group's companies again (from its folder when asked): the stand-in group keeps its list.</summary>
        public void InitialiserDossiers(bool fromFolder) { }
        /// <summary>Forgets the group's cached company list: the stand-in keeps none.</summary>
        public void ResetFichierCache() { }
        /// <summary>Marks the group changed, to be saved.</summary>
        public void Touch() { SetTouch_(true); }
        public string GetNom() { return Nom; }

        /// <summary>Creates the company of that code in the group (its permanent file gets its sGuid), and gives it.</summary>
        public Dossier AjouterDossierDeNom_(string code)
        {
            var permanent = new DossierPermanent();
            permanent.Valeurs["sGuid"] = System.Guid.NewGuid().ToString();
            var dossier = new Dossier { DossierPermanent = permanent, Groupe = this };
            dossier.Valeurs["code"] = code;
            dossier.Valeurs["nom"] = code;
            Dossiers.Add(dossier);
            return dossier;
        }
    }
}
