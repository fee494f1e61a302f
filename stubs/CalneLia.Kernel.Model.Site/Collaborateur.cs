// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>A collaborator of the site (the signed-in user).</summary>
    public class Collaborateur : CalneLia.Kernel.Model.Common.ObjetGOO, CalneLia.Core.Model.Site.ICollaborator
    {
        private readonly string motDePasse;

        /// <summary>Whether this is the system account: none of the site's collaborators is.</summary>
        public bool EstSysteme() { return false; }

        /// <summary>The firm the collaborator works in.</summary>
        public CalneLia.Kernel.Model.Dossier.EntiteDeFacturation _Cabinet { get; } = new CalneLia.Kernel.Model.Dossier.EntiteDeFacturation();

        public Collaborateur(string nom, string motDePasse)
        {
            Nom = nom;
            this.motDePasse = motDePasse;
        }

        public string MotDePasse() { return motDePasse; }
        public int DroitAdministration() { return 0; }
        public int DroitFacturation() { return 0; }
        public bool DroitCreationDossier() { return false; }
        public bool EstAdministrateurCabinet() { return false; }
        public int GetEstDeconnecte() { return 0; }

        /// <summary>
        /// Whether the collaborator holds the right of that name (on the company, when given): the
        /// rights are the site setting Droits.NAME (comma-separated right names, "*" for all).
        /// </summary>
        public bool ADroit_(string right, string companyCode = null)
        {
            var rights = (CalneLia.Kernel.Core.Common.SiteSettings.Get("Droits." + Nom) ?? "").Split(',').Select(r => r.Trim()).ToList();
            return rights.Contains("*") || rights.Contains(right);
        }

        /// <summary>The company groups the collaborator may reach: the site's groups.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection GroupesAccessibles_(params object[] args)
        {
            return new CalneLia.Kernel.Core.CoalaType.CoalaCollection(SiteCoala.siteCoalaClass._LeSite().GroupesDossiers);
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic _ProfilUtilisateur(params object[] args)
        {
            return null;
        }

        /// <summary>The collaborator's e-invoicing right: 1 with the right "ComptabiliteAutoFactureElectronique" (setting Droits.NAME), else 0.</summary>
        public long GetDroitComptabiliteAutoFactureElectronique()
        {
            return ADroit_("ComptabiliteAutoFactureElectronique") ? 1L : 0L;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Touch(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Commit(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic DossiersSansChargement(params object[] args)
        {
            return null;
        }

        /// <summary>The companies the collaborator has used: none is recorded here.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection DossiersUtilises { get; } = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();
    }
}
