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
        /// <summary>The administration level: 2 (administrator) with the right "Administration" (setting Droits.NAME), else 0.</summary>
        public int DroitAdministration() { return ADroit_("Administration") ? 2 : 0; }
        /// <summary>The billing level: 1 with the right "Facturation", else 0.</summary>
        public int DroitFacturation() { return ADroit_("Facturation") ? 1 : 0; }
        /// <summary>Whether the collaborator may create companies: the right "CreationDossier".</summary>
        public bool DroitCreationDossier() { return ADroit_("CreationDossier"); }
        /// <summary>Whether the collaborator administers the firm: the right "AdministrateurCabinet".</summary>
        public bool EstAdministrateurCabinet() { return ADroit_("AdministrateurCabinet"); }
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

        private readonly CalneLia.Kernel.Model.Common.ObjetLangageGOO profil = new CalneLia.Kernel.Model.Common.ObjetLangageGOO();

        /// <summary>The collaborator's user profile (its rights as values): the stand-in profile holds none.</summary>
        // dynamic: the caller compares the profile's GetValueLongFor_date_ with a long, and the stand-in's ObjetLangageGOO gives that value as object.
        public dynamic _ProfilUtilisateur()
        {
            return profil;
        }

        /// <summary>The collaborator's e-invoicing right: 1 with the right "ComptabiliteAutoFactureElectronique" (setting Droits.NAME), else 0.</summary>
        public long GetDroitComptabiliteAutoFactureElectronique()
        {
            return ADroit_("ComptabiliteAutoFactureElectronique") ? 1L : 0L;
        }

        /// <summary>Marks the collaborator changed, to be saved.</summary>
        public void Touch()
        {
            SetTouch_(true);
        }

        /// <summary>Saves the collaborator: the stand-in writes no site database, it clears the changed mark.</summary>
        public void Commit()
        {
            SetTouch_(false);
        }

        /// <summary>The companies the collaborator can open, as name/code pairs: the site's companies.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection DossiersSansChargement()
        {
            return new CalneLia.Kernel.Core.CoalaType.CoalaCollection(SiteCoala.siteCoalaClass._LeSite().DossiersSansChargement()
                .Select(d => new CalneLia.Kernel.Core.CoalaType.CoalaAssociation(d.NomDossier(), d.Code)).ToList());
        }

        /// <summary>The companies the collaborator has used: none is recorded here.</summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection DossiersUtilises { get; } = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();
    }
}
