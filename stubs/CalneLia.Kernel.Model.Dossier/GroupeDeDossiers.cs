// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.IO;
using System.Linq;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;
namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>
    /// A group of the site's companies (its folder: the site's "dossiers" folder). The site keeps its
    /// groups in its setting GroupesDossiers, one entry a group: "CODE:Name:COMPANY1,COMPANY2".
    /// </summary>
    public class GroupeDeDossiers : ObjetGOO
    {
        public CoalaCollection Dossiers { get; } = new CoalaCollection();

        /// <summary>The group of that entry of the setting GroupesDossiers, with those of its companies whose folder stands.</summary>
        internal static GroupeDeDossiers Charger(string entry)
        {
            var parts = entry.Split(':');
            var groupe = new GroupeDeDossiers { Code = parts[0].Trim(), Repertoire = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "dossiers") };
            groupe.Nom = parts.Length > 1 && parts[1].Trim().Length > 0 ? parts[1].Trim() : groupe.Code;
            foreach (var code in (parts.Length > 2 ? parts[2] : "").Split(',').Select(c => c.Trim()).Where(c => c.Length > 0))
                if (Directory.Exists(Path.Combine(groupe.Repertoire, code))) groupe.Dossiers.Add(Dossier.Charger<Dossier>(code, Path.Combine(groupe.Repertoire, code), groupe));
            return groupe;
        }

        /// <summary>The group as an entry of the setting GroupesDossiers.</summary>
        internal string Entree()
        {
            return (Code ?? Nom) + ":" + Nom + ":" + string.Join(",", Dossiers.Cast<Dossier>().Select(d => d.Code));
        }

        public void InitialiserDossiers() { InitialiserDossiers(true); }

        /// <summary>
        /// Builds the group's companies again from their folders: a company whose folder is gone leaves the group; a
        /// company folder (one holding its "dossier" file) of the group's folder that no group of the site holds (a
        /// company restored) joins it, and the site's groups are written at once.
        /// </summary>
        public void InitialiserDossiers(bool fromFolder)
        {
            foreach (var dossier in Dossiers.Cast<Dossier>().Where(d => d.Repertoire != null && !Directory.Exists(d.Repertoire)).ToList())
                Dossiers.Remove(dossier);
            if (Repertoire == null || !Directory.Exists(Repertoire)) return;
            var site = CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite();
            foreach (var folder in Directory.GetDirectories(Repertoire).Where(f => File.Exists(Path.Combine(f, "dossier"))))
                if (!site.GroupesDossiers.Cast<GroupeDeDossiers>().Any(g => g.Dossiers.Cast<Dossier>().Any(d => string.Equals(d.Code, Path.GetFileName(folder), System.StringComparison.OrdinalIgnoreCase))))
                {
                    Dossiers.Add(Dossier.Charger<Dossier>(Path.GetFileName(folder), folder, this));
                    Touch();
                    site.EnregistrerGroupes();
                }
        }
        /// <summary>Forgets the group's cached company list: the stand-in keeps none.</summary>
        public void ResetFichierCache() { }
        /// <summary>Marks the group changed, to be saved.</summary>
        public void Touch() { SetTouch_(true); }
        public string GetNom() { return Nom; }

        /// <summary>
        /// Creates the company of that code in the group (its folder "dossiers\CODE" of the site, its
        /// permanent file with a new sGuid, which is also its establishment id), and gives it; the
        /// company and the group are written at the next commit.
        /// </summary>
        public Dossier AjouterDossierDeNom_(string code)
        {
            var dossier = new Dossier { Groupe = this, Repertoire = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "dossiers", code) };
            dossier.Valeurs["code"] = code;
            dossier.Valeurs["nom"] = code;
            dossier.Valeurs["idEtablissement"] = dossier.DossierPermanent.Valeurs["sGuid"];
            dossier.SetTouch_(true);
            Dossiers.Add(dossier);
            Touch();
            return dossier;
        }
    }
}
