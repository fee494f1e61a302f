/*
 * Holds in-memory records for working on one devis mission, one billing plan rule line, rule
 * propagation, and the devis selection of frmDevisLMPM01. StruDevisOneMission and StruPropagRegles
 * hold table record objects, and their Initialize replaces these with new instances.
 * StruOneLineReglePlanFact keeps a new and an old copy of each rule value, plus previous values
 * used for date propagation, and its Initialize clears them all. StruAffDevisVpd only carries
 * selection keys and flags, and its empty Initialize leaves them unchanged.
 */
using System;

using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    // for one mission
    public class StruDevisOneMission
    {
        /// <summary>
        /// The dossier set and the entite set use the same five table types, but Initialize gives
        /// each set its own instances, so filling one set does not change the other.
        /// </summary>
        public TableDossiers strDosDossier;
        public TableDossierSuppl strDopDossier;
        public TableDossierAutre strDodDossier;
        public TableDossierTer strDotDossier;
        public TableDossierQuatre strDoqDossier;
        public TableDossiers strDosEntite;
        public TableDossierSuppl strDopEntite;
        public TableDossierAutre strDodEntite;
        public TableDossierTer strDotEntite;
        public TableDossierQuatre strDoqEntite;
        public TableExercices strExe;
        public TableGroupes strGrp; // groupe donneur d'ordre
        public TableGroupeAutre strGra;

        /// <summary>
        /// Every record object is replaced by a new instance, so repeated calls drop whatever was
        /// loaded before.
        /// </summary>
        public void Initialize()
        {
            strDosDossier = new TableDossiers();
            strDopDossier = new TableDossierSuppl();
            strDodDossier = new TableDossierAutre();
            strDotDossier = new TableDossierTer();
            strDoqDossier = new TableDossierQuatre();

            strDosEntite = new TableDossiers();
            strDopEntite = new TableDossierSuppl();
            strDodEntite = new TableDossierAutre();
            strDotEntite = new TableDossierTer();
            strDoqEntite = new TableDossierQuatre();

            strExe = new TableExercices();
            strGrp = new TableGroupes();
            strGra = new TableGroupeAutre();
        }
    }

    // pour le détail d'une ligne de règle du plan de facturation
    public class StruOneLineReglePlanFact
    {
        // PLAN FAC REG (NEW)
        public string vszCodeCategorieNew;
        public string vszCodeCommentaireNew;
        public string vszLibelleRegleNew;
        public DateTime? vDateRegleNew;
        public bool bChkPourcentageNew;
        public double? vlfMontantNew; // Euros or pourcentage
        public string vszCodeCompteNew;
        public string vszCodeSectionAnalytiqueNew;
        public string vszLibelleSectionAnalytiqueNew;
        public string vszCodeStatistiqueNew;
        public int? vlNumeroOrdreNew;
        public int? vlRegroupementNew;
        public int? vlRangNew;
        public bool bChkNonRecondNew;
        /// <summary>
        /// The record number and the GUID exist only on the new side; the old group has no
        /// counterpart for them.
        /// </summary>
        public int? vlNoEnregReg;
        public string vszGuidReg;

        // PLAN FAC REG (OLD)
        public string vszCodeCategorieOld;
        /// <summary>
        /// The Old fields mirror the New ones field for field, except for the record number and the
        /// GUID.
        /// </summary>
        public string vszCodeCommentaireOld;
        public string vszLibelleRegleOld;
        public DateTime? vDateRegleOld;
        public bool bChkPourcentageOld;
        public double? vlfMontantOld; // Euros or pourcentage
        public string vszCodeCompteOld;
        public string vszCodeSectionAnalytiqueOld;
        public string vszLibelleSectionAnalytiqueOld;
        public string vszCodeStatistiqueOld;
        public int? vlNumeroOrdreOld;
        public int? vlRegroupementOld;
        public int? vlRangOld;
        public bool bChkNonRecondOld;

        // Pour PropagationDate
        public string vszCodeComptePcdt;
        public string vszCodeCategoriePcdt;
        public string vszCodeSectionAnalytiquePcdt;
        public string vszLibelleSectionAnalytiquePcdt;
        
        // Initialize()
        public void Initialize()
        {
            // Sets every field of all three groups to null or false, including the record number
            // and the GUID, so one instance can be reused for the next line.
            vszCodeCategorieNew = null;
            vszCodeCommentaireNew = null;
            vszLibelleRegleNew = null;
            vDateRegleNew = null;
            bChkPourcentageNew = false;
            vlfMontantNew = null;
            vszCodeCompteNew = null;
            vszCodeSectionAnalytiqueNew = null;
            vszLibelleSectionAnalytiqueNew = null;
            vszCodeStatistiqueNew = null;
            vlNumeroOrdreNew = null;
            vlRegroupementNew = null;
            vlRangNew = null;
            bChkNonRecondNew = false;
            vlNoEnregReg = null;
            vszGuidReg = null;

            vszCodeCategorieOld = null;
            vszCodeCommentaireOld = null;
            vszLibelleRegleOld = null;
            vDateRegleOld = null;
            bChkPourcentageOld = false;
            vlfMontantOld = null;
            vszCodeCompteOld = null;
            vszCodeSectionAnalytiqueOld = null;
            vszLibelleSectionAnalytiqueOld = null;
            vszCodeStatistiqueOld = null;
            vlNumeroOrdreOld = null;
            vlRegroupementOld = null;
            vlRangOld = null;
            bChkNonRecondOld = false;

            vszCodeComptePcdt = null;
            vszCodeCategoriePcdt = null;
            vszCodeSectionAnalytiquePcdt = null;
            vszLibelleSectionAnalytiquePcdt = null;
        }
    }

    // Structure for PropagRegles
    public class StruPropagRegles
    {
        // Datas from UserForm frmOptionPropagationRegles
        public int lOptionChoisie;
        public bool bMettreNumeroLibelleRegle;
        public bool bPrendreEnCompteLibelleRegle;
        public string szListeSqlCatPcdt;
        public DateTime? vDateFin;
        public bool bChoixMois;
        
        // Table regles
        public TableTempRegles strTrg;
        /// <summary>
        /// Each rule table type appears three times: the working record, an Orig copy and an Add
        /// copy. Initialize makes these nine independent instances.
        /// </summary>
        public TableTempRegles strTrgOrig;
        public TableTempRegles strTrgAdd;
        public TableModelesRegles strMod;
        public TableModelesRegles strModOrig;
        public TableModelesRegles strModAdd;
        public TableRegles strReg;
        public TableRegles strRegOrig;
        public TableRegles strRegAdd;

        // For [ModeleReglesGlobales]
        public int? vlRegNoEnregCafPcdt;
        
        // Datas ADD Module
        public DateTime? vMoisRegleForAdd;
        /// <summary>
        /// The month counters, quarter counter and end dates used when adding rules are not reset
        /// by Initialize and carry over between calls.
        /// </summary>
        public string szLibDepartForAdd;
        public int lCpteurMoisForAdd;
        public int lCpteurNumeroTrim;
        public DateTime? vDateFin12Mois;
        public DateTime? vDateFin18Mois;
        public DateTime? vDateFin24Mois;
        public DateTime? vDateFinMission;
        public int? vlMoisFin;
        public int? vlMoisRegleForAdd;
        
        // Datas ADD Option Changed
        public bool bPropagationOk;
        /// <summary>
        /// Initialize clears bPropagationOk, but it does not reset the four month numbers or the
        /// option values above.
        /// </summary>
        public int lNoMois1;
        public int lNoMois2;
        public int lNoMois3;
        public int lNoMois4;
        
        // Initialize()
        public void Initialize()
        {
            strTrg = new TableTempRegles();
            strTrgOrig = new TableTempRegles();
            strTrgAdd = new TableTempRegles();
            strMod = new TableModelesRegles();
            strModOrig = new TableModelesRegles();
            strModAdd = new TableModelesRegles();
            strReg = new TableRegles();
            strRegOrig = new TableRegles();
            strRegAdd = new TableRegles();
            // vlRegNoEnregCafPcdt is the only nullable value that Initialize clears.
            vlRegNoEnregCafPcdt = null;
            bPropagationOk = false;
        }
    }

    // Select de frmDevisLMPM01
    public class StruAffDevisVpd
    {
        /// <summary>
        /// These keys and the status stay null until a caller sets them, because this type's
        /// Initialize does nothing.
        /// </summary>
        public int? vlNoEnregDosEntite;
        public int? vlNoEnregDosDossier;
        public int? vlNoEnregMim;
        public int? viStatutDevisPM;
        
        // Datas from Générations des devis à la volée + Création Missions
        public bool bAfficherAllDatasDevisPM;
        /// <summary>
        /// Like the keys above, these group counts and the display flag are never reset by this
        /// type's empty Initialize.
        /// </summary>
        public int? viGrpDevisInvalidesPM;
        public int? viGrpDevisExpiresPM;
        
        // Initialize()
        public void Initialize()
        {
        }
    }
}
