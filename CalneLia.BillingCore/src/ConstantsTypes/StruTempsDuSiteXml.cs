/*
 * Holds selection and display filters as public fields: two date ranges, entity, group, dossier
 * and mission codes, vintage bounds, and many boolean switches. The dates are nullable, so an
 * unset bound stays null rather than holding DateTime.MinValue. Initialize leaves every field at
 * its default. Clone makes a member-wise copy; all fields are strings, nullable dates or bools, so
 * changing the copy never alters the original.
 */
using System;

namespace CalneLia.BillingCore.ConstantsTypes
{
    public class StruTempsDuSiteXml
    {
        /// <summary>
        /// Selection and display each have their own pair of bounds, and every bound is null until
        /// it is set.
        /// </summary>
        public DateTime? vDateDebutSelection;
        public DateTime? vDateFinSelection;
        public DateTime? vDateDebutAffichage;
        public DateTime? vDateFinAffichage;
        public string vszCodeEntiteCourante;
        public string vszCodeGroupeDeFacturation;
        public string vszCodeRspDossier;
        public string vszCodeRspMission;
        public string vszCodeDossier;
        public string vszCodeMission;
        /// <summary>
        /// The vintage bounds are held as strings, not numbers, and both start null.
        /// </summary>
        public string vszMillesimeDebut;
        public string vszMillesimeFin;
        public DateTime? vDateClotureDP;
        public bool bTriCodeDossier;
        public bool bAvecDossierCabinet;
        public bool bToutesEntites;
        public bool bAvecDetail;
        public bool bRuptureCollaborateur;
        public bool bRuptureActivite;
        public bool bRuptureMois;
        public bool bSautDePageEntreDossier;
        public bool bUniquementLignesNonFacturables;
        public bool bUniquementLignesNonFacturees;
        public bool bExclureFD;
        public bool bAvecLesCollaborateursArchives;
        public bool bAvecLesDossiersArchives;
        public bool bRegrouperGroupeFacturation;
        public bool bAfficherPrix;
        public bool bMillesimeVerrouilleUniquement;
        public bool bMillesimeNonVerrouilleUniquement;
        public bool bSansForfaitParActivite;
        public bool bExclureFraisMission;
        public bool bAfficherPxVenteAuLieuDePxRevient;
        public bool bAfficherOnlyHeuresFacturables;

        public void Initialize()
        {
        }

        public StruTempsDuSiteXml Clone()
        {
            return (StruTempsDuSiteXml)this.MemberwiseClone();
        }
    }
}
