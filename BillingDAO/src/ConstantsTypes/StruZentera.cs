/*
 * Holds the settings and working values for an import of time data: default mission, entity and
 * activity values from a form, five fee and mileage code descriptors, database and Excel paths,
 * exclusion list and cleanup options, search values, values extracted from one Excel row, an OleDb
 * connection and a combo helper. The constructor only stores the two DAO context objects.
 * Initialize creates the five descriptors, the connection and the helper, and sets one flag to
 * true. All other fields keep their defaults until a caller sets them.
 */
using System;
using System.Data.OleDb;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Variables, tableaux... pour l'importation de la base de temps de Zentera  
    /// </summary>
    public class StruZentera
    {
        public string szCodeMissionParDefautFrm;
        public string szLibelleMissionParDefautFrm;
        public string szMillesimeParDefautFrm;
        public string szCodeEntiteParDefautFrm;
        public string szGroupeFacturationParDefautFrm;
        public string szCodeActiviteProduitParDefautFrm;
        public string szLibelleActiviteProduitParDefautFrm;
        public string szLibelleLigneTpsParDefautFrm;
        public int iChoixTypeImportExcel;
        public StruZenteraCodeFMKM strZenteraCodeFMKMPeageFM;
        public StruZenteraCodeFMKM strZenteraCodeFMKMFraisKM;
        public StruZenteraCodeFMKM strZenteraCodeFMKMRestaurantFM;
        public StruZenteraCodeFMKM strZenteraCodeFMKMTransportFM;
        public StruZenteraCodeFMKM strZenteraCodeFMKMFraisDeplAutresFM;
        public string szPathBaseNameQuadratusMdbFrm;
        public string szPathFileNameExcelFrm;
        public string szNameFeuilleExcelFrm;
        public string szLstCodeActivitesExclureZenteraFrm;
        public DateTime? vDateDebutRecupDatasFrm;
        /// <summary>
        /// Nullable, so null means no minimum vintage is applied.
        /// </summary>
        public int? vlMillesimeSupOuEgalFrm;
        public bool bSupprimerMissionsWithoutTempsFrm;
        public bool bSupprimerDossiersWithoutMissionsFrm;
        public bool bRecupLibelleAssocieFMKMFrm;
        public bool bAddLettreAOnMisWithParentheseFrm;
        // Variables Globales pour les recherches
        public int? lCodeMillesimeRech;
        public string szCodeMissionRech;
        public string szCodeMillesimeRech;
        public string szLibelleMissionRech;
        public string szCodeProduitRech;
        public string szTypeProduitRech;
        // Variables pour extraction d'Excel
        public string szCodeProduitZentera;
        public string szLibelleTempsZentera;
        /// <summary>
        /// Nullable amounts, so a value that was never read stays distinct from zero.
        /// </summary>
        public double? vlfNombreZentera;
        public double? vlfMontantTTCFM;
        public double? vlfMontantTVAFM;
        public double? vlfPrixVenteFD;
        public double? vlfPrixRevientFD;

        // Structures
        public int lNoLigneExcel;
        public bool bNewVersionBaseSql;
        public string szCodeAppliForPrt;
        public string szCollaboDateHeureXML;
        public string szCodeCollaboCurrent;
        public bool bLectureXlsForTco;
        /// <summary>
        /// Initialize creates the connection without a connection string, so a caller must set one
        /// and open it before use.
        /// </summary>
        public OleDbConnection ObjetConnection;
        public ClsForDataComboXls clsForDataComboXls;
       
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Only stores the context objects; the descriptors, connection and helper stay null until
        /// Initialize.
        /// </summary>
        public StruZentera(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Initialisation de la structure de saisie des Feuilles de temps par code mission
        /// </summary>
        public void Initialize()
        {
            // Five separate instances, one per fee or mileage category, so filling one does not
            // change the others.
            this.strZenteraCodeFMKMPeageFM = new StruZenteraCodeFMKM();
            this.strZenteraCodeFMKMFraisKM = new StruZenteraCodeFMKM();
            this.strZenteraCodeFMKMRestaurantFM = new StruZenteraCodeFMKM();
            this.strZenteraCodeFMKMTransportFM = new StruZenteraCodeFMKM();
            this.strZenteraCodeFMKMFraisDeplAutresFM = new StruZenteraCodeFMKM();
            this.ObjetConnection = new OleDbConnection();
            // The helper receives the same context objects as this structure.
            this.clsForDataComboXls = new ClsForDataComboXls(ArgumentsDAO, ClassesDAO);
            // The only option Initialize turns on; the other boolean options stay false.
            this.bAddLettreAOnMisWithParentheseFrm = true;
        }
    }
}
