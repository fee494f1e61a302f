/*
 * Holds the working state for an invoice import driven from a form: default entity, mission,
 * vintage and category values, file paths, row buffers for invoice, mission and temporary invoice
 * tables, record counters, and destination recordset descriptors. The constructor only stores the
 * two shared DAO context objects, so every buffer, helper and descriptor stays null until
 * Initialize runs. Initialize builds all of them in one pass, then gives each of the nine
 * StruRcdDest objects its own short code. All fields are public and read or written directly by
 * import code, and nothing here enforces an order beyond calling Initialize first.
 */
using System;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using ADODB;

namespace BillingDAO.ConstantsTypes
{
    /// <summary>
    /// Variables, tableaux... pour exportation des données pour les factures dans fichier Xml
    /// </summary>
    public class StruImpFactXls
    {
        // Variables globales pour importation d'un fichier XLS
        public string szCodeEntiteParDefautFrm;
        public string szGroupeFacturationParDefautFrm;
        public string szCodeMissionParDefautFrm;
        public string szLibelleMissionParDefautFrm;
        public string szMillesimeParDefautFrm;
        public string szCodeCategorieParDefautFrm;
        public bool bDatasDateEchModRegNumPieceNonObligatoiresFrm;
        /// <summary>
        /// Initialize sets both enum choices to EnumNonDefini, so code reading them can tell "not
        /// chosen yet" from a real choice.
        /// </summary>
        public EnumRepriseANFacture enumRepriseANFactureFrm;
        public EnumManuelleFacture enumManuelleFactureFrm;
        public int iChoixTypeImportExcel;
        public string szPathFileNameXmlFrm;
        public string szPathFileNameExcelFrm;
        public string szNameFeuilleExcelFrm;
        /// <summary>
        /// Nullable, so it stays null until a start date is supplied.
        /// </summary>
        public DateTime? vDateDebutRecupDatasFrm;

        public TableFactures strFac;
        public TableFactureLibelle strFab;
        public TableFactureLibelleImpr strFli;
        public TableFactureImpr strFai;
        public TableLignesFactures strLfa;
        public TableCommentaireFacture strCof;
        public TableDossiers strDosDossier;
        /// <summary>
        /// These "First" buffers are separate instances from strLfa and the other working buffers,
        /// so filling one never overwrites the other.
        /// </summary>
        public TableLignesFactures strLfaFirst;
        public TableMissions strMisFirst;
        public TableMissionAutre strMiaFirst;
        public TableMissionLibelle strMilFirst;
        public TableMissionCode strMicFirst;
        public TableMissionMillesime strMimFirst;
        public TableTempFacture strTfa;
        public TableTempLigFacLibelle strTfi;
        public TableTempLigneFacture strTfl;
        public TableTempFactureEcheancier strTfe;
        public TableTempFactureTVA strTfv;
        public TableTempFactureMail strTfz;
        public TableTempLigneFactureImpr strTfr;
        public TableTempFactureAnnexe strTfn;
        public TableTempFactureImpr strTfp;
        // Structures
        public int lNoLigneExcel;
        public string szCodeAppliForImport;
        public int lNoEnregTfaTfiTfl;
        public int lNoEnregTfv;
        public int lNoEnregTfz;
        public int lNoEnregTfn;
        public int lNoEnregTfr;
        public int lNoEnregTfe;
        public int lNoEnregTfl;
        public ClsForDataCombo clsForDataComboXls;
        public StruRcdDest strRcdDestTfa;
        public StruRcdDest strRcdDestTfi;
        public StruRcdDest strRcdDestTfl;
        public StruRcdDest strRcdDestTfe;
        public StruRcdDest strRcdDestTfv;
        public StruRcdDest strRcdDestTfz;
        public StruRcdDest strRcdDestTfr;
        public StruRcdDest strRcdDestTfn;
        public StruRcdDest strRcdDestTfp;
        // pour factures avec verrou variable
        public Recordset rcdFacOrig;
        public Recordset rcdLfaOrig;
        public bool bExisteFactures;
        //
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Only stores the context objects; every reference field stays null until Initialize is
        /// called.
        /// </summary>
        public StruImpFactXls(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        /// <summary>
        /// Initialisation de la structure d'importation des factures
        /// </summary>
        public void Initialize()
        {
            // The combo helper receives the same context objects as this structure.
            clsForDataComboXls = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            enumRepriseANFactureFrm = EnumRepriseANFacture.EnumNonDefini;
            enumManuelleFactureFrm = EnumManuelleFacture.EnumNonDefini;
            // All nine destination descriptors share this instance's ArgumentsDAO and ClassesDAO.
            strRcdDestTfa = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTfi = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTfl = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTfe = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTfv = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTfz = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTfr = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTfn = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTfp = new StruRcdDest(ArgumentsDAO, ClassesDAO);

            strFac = new TableFactures();
            strFab = new TableFactureLibelle();
            strFli = new TableFactureLibelleImpr();
            strFai = new TableFactureImpr();
            strLfa = new TableLignesFactures();
            strCof = new TableCommentaireFacture();
            strDosDossier = new TableDossiers();
            strLfaFirst = new TableLignesFactures();
            strMisFirst = new TableMissions();
            strMiaFirst = new TableMissionAutre();
            strMilFirst = new TableMissionLibelle();
            strMicFirst = new TableMissionCode();
            strMimFirst = new TableMissionMillesime();
            strTfa = new TableTempFacture();
            strTfi = new TableTempLigFacLibelle();
            strTfl = new TableTempLigneFacture();
            strTfe = new TableTempFactureEcheancier();
            strTfv = new TableTempFactureTVA();
            strTfz = new TableTempFactureMail();
            strTfr = new TableTempLigneFactureImpr();
            strTfn = new TableTempFactureAnnexe();
            strTfp = new TableTempFactureImpr();

            // Each descriptor is initialised only after all nine exist, and each gets a different
            // code, so no two destinations are set up the same way.
            strRcdDestTfa.Initialize("tfa");
            strRcdDestTfi.Initialize("tfi");
            strRcdDestTfl.Initialize("tfl");
            strRcdDestTfe.Initialize("tfe");
            strRcdDestTfv.Initialize("tfv");
            strRcdDestTfz.Initialize("tfz");
            strRcdDestTfr.Initialize("tfr");
            strRcdDestTfn.Initialize("tfn");
            strRcdDestTfp.Initialize("tfp");
            // Calling Initialize a second time replaces these recordsets and all the buffers
            // above, dropping whatever they held.
            rcdFacOrig = new Recordset();
            rcdLfaOrig = new Recordset();
            this.bExisteFactures = false;
        }
    }
}
