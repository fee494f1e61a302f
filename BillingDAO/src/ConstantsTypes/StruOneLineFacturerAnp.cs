/*
 * Holds one grid line as two sets of values, New and Old, plus Pcdt values for four members.
 * Nullable types let a missing date, number or amount differ from 0 or a default date. Initialize
 * sets every member back to null or false. Those are the same values a new instance already holds,
 * so the call matters only when one instance is reused for another line.
 */
using System;

namespace BillingDAO.ConstantsTypes
{
    public class StruOneLineFacturerAnp
    {
        #region Members GridPrestationsNonFacturees (New)
        /// <summary>
        /// Most members in this region have an Old counterpart of the same type below.
        /// vszColNomRspDossier, vszColNomRspMission, vlNoEnregPro, vlProNoEnregProTP,
        /// vlNoEnregDosEntite and vszCodeCategorie appear only once.
        /// </summary>
        public DateTime? vDateNew;
        public string vszLibelleDossierNew;
        public string vszCodeGroupeNew;
        public string vszLibelleMissionNew;
        public string vszCodeMillesimeNew;
        /// <summary>
        /// Hours, the FOAC count, the unit price and the sale price are all nullable doubles. A 0
        /// is therefore a real value, distinct from none.
        /// </summary>
        public double? vlfNombreHeuresNew;
        public double? vlfNombreFOACNew;
        public double? vlfMontantPrixUnitaireNew;
        public double? vlfMontantPrixVenteNew;
        public string vszLibelleActiviteNonPrevueNew;
        public string vszLibelleLigneDeTempsNew;
        /// <summary>
        /// These are three independent booleans, and this class does not tie them to one another.
        /// </summary>
        public bool bChkFacturerNew;
        public bool bChkNePasFacturerNew;
        public bool bChkDejaFactureNew;
        public DateTime? vDateFacturationUlterieureNew;
        public string vszCommentaireFacturationNew;
        public string vszNomCollaborateurNew;
        public string vszColNomRspDossier;
        public string vszColNomRspMission;
        /// <summary>
        /// Two nullable record numbers that have no Old or Pcdt counterpart.
        /// </summary>
        public int? vlNoEnregPro;
        public int? vlProNoEnregProTP;
        public bool bChkProNonRevalorisableNew;
        public int? vlNoEnregMisNew;
        public int? vlNoEnregDosEntite;
        public string vszCodeCategorie;
        public string vszCodeCollaborateurNew;
        public string vszCodeActiviteNew;
        #endregion

        #region Members GridPrestationsNonFacturees (Old)
        /// <summary>
        /// This region also holds vlNoEnregPrdNew and bForfaitActiviteNew beside their Old values.
        /// It also holds four Pcdt members, which add a third value for the activity label, the Prd
        /// record number and the collaborator code and name.
        /// </summary>
        public DateTime? vDateOld;
        public string vszLibelleDossierOld;
        public string vszCodeGroupeOld;
        public string vszLibelleMissionOld;
        public string vszCodeMillesimeOld;
        public double? vlfNombreHeuresOld;
        public double? vlfNombreFOACOld;
        public double? vlfMontantPrixUnitaireOld;
        public double? vlfMontantPrixVenteOld;
        public string vszLibelleActiviteNonPrevueOld;
        public string vszLibelleLigneDeTempsOld;
        public bool bChkFacturerOld;
        public bool bChkNePasFacturerOld;
        public bool bChkDejaFactureOld;
        public DateTime? vDateFacturationUlterieureOld;
        public string vszCommentaireFacturationOld;
        public string vszNomCollaborateurOld;
        public bool bChkProNonRevalorisableOld;
        public int? vlNoEnregMisOld;
        public string vszCodeCollaborateurOld;
        public string vszCodeActiviteOld;
        public int? vlNoEnregPrdOld;
        public int? vlNoEnregPrdNew;
        public bool bForfaitActiviteOld;
        public bool bForfaitActiviteNew;
        public string vszLibelleActiviteNonPrevuePcdt;
        public int? vlNoEnregPrdPcdt;
        public string vszCodeCollaborateurPcdt;
        public string vszNomCollaborateurPcdt;
        #endregion

        public void Initialize()
        {
            // For GridPrestationsNonFacturees (New)
            vDateNew = null;
            // Strings and nullable values go back to null rather than to empty or 0, so a later
            // null check still sees them as unset.
            vszLibelleDossierNew = null;
            vszCodeGroupeNew = null;
            vszLibelleMissionNew = null;
            vszCodeMillesimeNew = null;
            vlfNombreHeuresNew = null;
            vlfNombreFOACNew = null;
            vlfMontantPrixUnitaireNew = null;
            vlfMontantPrixVenteNew = null;
            vszLibelleActiviteNonPrevueNew = null;
            vszLibelleLigneDeTempsNew = null;
            bChkFacturerNew = false;
            bChkNePasFacturerNew = false;
            bChkDejaFactureNew = false;
            vDateFacturationUlterieureNew = null;
            vszCommentaireFacturationNew = null;
            vszNomCollaborateurNew = null;
            vszColNomRspDossier = null;
            vszColNomRspMission = null;
            vlNoEnregPro = null;
            vlProNoEnregProTP = null;
            bChkProNonRevalorisableNew = false;
            vlNoEnregMisNew = null;
            vlNoEnregDosEntite = null;
            vszCodeCategorie = null;
            vszCodeCollaborateurNew = null;
            vszCodeActiviteNew = null;

            // For GridPrestationsNonFacturees (Old)
            vDateOld = null;
            vszLibelleDossierOld = null;
            vszCodeGroupeOld = null;
            vszLibelleMissionOld = null;
            vszCodeMillesimeOld = null;
            vlfNombreHeuresOld = null;
            vlfNombreFOACOld = null;
            vlfMontantPrixUnitaireOld = null;
            vlfMontantPrixVenteOld = null;
            vszLibelleActiviteNonPrevueOld = null;
            vszLibelleLigneDeTempsOld = null;
            // Booleans cannot be null, so false is their cleared state.
            bChkFacturerOld = false;
            bChkNePasFacturerOld = false;
            bChkDejaFactureOld = false;
            vDateFacturationUlterieureOld = null;
            vszCommentaireFacturationOld = null;
            vszNomCollaborateurOld = null;
            bChkProNonRevalorisableOld = false;
            vlNoEnregMisOld = null;
            vszCodeCollaborateurOld = null;
            vszCodeActiviteOld = null;
            vlNoEnregPrdOld = null;
            vlNoEnregPrdNew = null;
            bForfaitActiviteOld = false;
            bForfaitActiviteNew = false;
            vszLibelleActiviteNonPrevuePcdt = null;
            vlNoEnregPrdPcdt = null;
            vszCodeCollaborateurPcdt = null;
            vszNomCollaborateurPcdt = null;
        }
    }
}
