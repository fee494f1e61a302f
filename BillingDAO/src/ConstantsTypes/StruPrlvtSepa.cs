/*
 * Holds the working state for one Prlvt Sepa run: date bounds, grids, entity and dossier table
 * rows, Psa/Pse/Psl rows and recordsets, XML writer, counters and RUM flags, which callers read
 * and write directly through public fields. The constructor only keeps the ArgumentsDAO and
 * ClassesDAO objects, and Initialize then builds every nested structure from them and resets the
 * counters and dates. RensStruFiltrePrcp01 must come after Initialize, because Initialize replaces
 * both strArg and strFiltrePrcp01 with fresh objects and would discard what it filled in. The
 * grids, labels and XML writer are never created here, so the caller must assign them before use.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruPrlvtSepa
    {
        #region Declaration de variables

        /// <summary>
        /// Replaced by a fresh StruArg in Initialize, then by the caller's StruArg in
        /// RensStruFiltrePrcp01; vszCodeApplicationErrFact is read from whichever one is held at
        /// that point.
        /// </summary>
        public StruArg strArg;
        public CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01;
        /// <summary>
        /// Not created by Initialize, so it stays null until the caller assigns a writer.
        /// </summary>
        public System.Xml.XmlTextWriter txtWriterXml;
        public DateTime? vDateDebutPrlvtFromDbComboMonth;
        public DateTime? vDateFinPrlvtFromDbComboMonth;
        public DateTime? vDateDebutPrlvtSelEcheance;
        public DateTime? vDateFinPrlvtSelEcheance;
        public int? vlYearPrlvt;
        /// <summary>
        /// These four grids and the two labels below are supplied by the caller; nothing in this
        /// class creates them.
        /// </summary>
        public CustomDataGridView grdDataGridEcheances;
        public CustomDataGridView grdGridFilesPrlvt;
        public CustomDataGridView grdDataGridCorr;
        public CustomDataGridView grdGridFilesPrlvtEnCours;
        public string szCodeEntitePrlvt;
        public string szCodeGroupeFacturationPrlvt;
        public string szCodeDossierPrlvt;
        public string szCodeInformationsBancairesEntite;
        public bool bNewTimeBudget;
        public bool bColumnMontantNonModifiableInGridEcheancePrlvtSepa;
        public string vszCodeApplicationErrFact;
        public string vszCodeApplicationForTim;

        public int lIndiceLigne;
        public int lNoEnregLigne;
        public int lNoZoneInError;
        public int lNbreForRUM;
        public bool bOneDossierForRUM;
        public bool bIbanIdentiqueGesCabVirtPaye;
        public bool bRumAffectee;
        public int lNoColCorrMandatSepa;
        public int lNoLineCorrMandatSepa;
        public bool bDatasMandatsSepaModified;
        public bool bNeedNewRumCalcAutom;
        public bool bSetRumGesCabToVirmtPaye;
        public bool bSetRumVirmtPayeToGesCab;
        public bool bEcraseRumGesCabWithVirmtPaye;
        public bool bEcraseRumVirmtPayeWithGesCab;
        public string szCodeInformationsBancairesForSepaForRUM;
        public string szCodeDossierForRUM;
        public string szNewRumSepaForRUM;
        public int lNbreRUMAffectesForRUM;
        public int lNbreDatesSignatureRUMAffectesForRUM;
        public DateTime? vDateForAffectSignatureSepa;
        public DateTime? vDateHeureForXml;

        public int lNoVirementPrelevement;
        public int lNoFilePrelevement;

        public string vszFileNamePrlvtToGenere;
        public string vszFileNamePrlvtToGenereWithoutExtension;
        public string vszPathFileNamePrlvtToGenere;
        public bool bFileProduit;
        /// <summary>
        /// The control sums and transaction counts for Psa and Pse are not reset by Initialize;
        /// they start at zero only on a new instance, so a reused instance keeps earlier totals
        /// unless the caller clears them.
        /// </summary>
        public double  lfCtrlSumForPsa;
        public double  lfCtrlSumForPse;
        public int lNbOfTxsForPsa;
        public int lNbOfTxsForPse;

        public int lNoEnregTcp;
        public String szFieldInTcp;
        public int lNoEnregTim;

        public string szLibelleTypeSequenceToGenere;
        public int lNoFirstLineOneTypeSequenceToGenere;
        public int lNbreOneTypeSequenceToGenere;
        public double? vlfMontantEcheanceOneTypeSequenceToGenere;
        public DateTime? vDateEcheanceOneTypeSequenceToGenere;

        public int? vlNoEnregPsaFromDbc;
        public int? vlNoEnregPsaFromPrlvtGenere;
        /// <summary>
        /// Set to -1 by Initialize, which is not a valid row index, so after Initialize it differs
        /// from the null a newly built instance has.
        /// </summary>
        public int? vlIndexRowEnterGridLstFiles;
        public bool bEnregExistsInPsa;
        public bool bEnregExistsInPse;  
     
        public bool bEnregExistsInPsl;

        public TableDossiers strDosEntite;
        public TableDossierAutre strDodEntite;
        public TableDossierQuatre strDoqEntite;

        public TableDossiers strDosDossier;
        public TableDossierAutre strDodDossier;
        public TableDossierQuatre strDoqDossier;

        public TablePrlvtSepaSupraEntete strPsa;
        public TablePrlvtSepaEntete strPse;
        public TablePrlvtSepaLigne strPsl;
        public TableDossierCompteClient strDcc;
        public TableTempImportMP100 strTim;
        public TableTempRIB strTir;
        public StruUnEltLignePrelev2 strUnEltLignePrelev2;
        public StruOneLinePrlvtSepa strOneLinePrlvtSepa;
        public StruOneLinePrlvtSepaFiles strOneLinePrlvtSepaFiles;
        public StruDatasEnteteFilePrlvtSepa strDatasEnteteFilePrlvtSepa;
        public StruDatasEnteteHistoSepa strDatasEnteteHistoSepa;
        public StruDatasEnteteEcheanceSepa strDatasEnteteEcheanceSepa;
        public StruFileSepa strFileSepaExistant;
        public StruRcdDest strRcdDestTcp;
        public StruRcdDest strRcdDestTim;
        public StruRcdDest strRcdDestTir;

        /// <summary>
        /// Initialize creates these as new empty recordsets; they are not opened here.
        /// </summary>
        public ADODB.Recordset rcdTim;
        public ADODB.Recordset rcdPsl;
        public ADODB.Recordset rcdPse;
        public Label lblNombreLinesInGrid;
        public Label lblMontantTotalEcheanceInGrid;

        #endregion

        #region Accesseurs

        /// <summary>
        /// Les arguments passés en paramètre de la DAO
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Les class de la DAO
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        #endregion

        /// <summary>
        /// Only stores the two DAO objects; every nested structure stays null until Initialize
        /// runs.
        /// </summary>
        public StruPrlvtSepa( ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        #region Rens structures generales

        /// <summary>
        /// Fills strFiltrePrcp01 from the ODBC-backed filter library and derives the error
        /// application code from the StruArg passed in.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;
            // A new AppliFiltrePrcp01 is built on each call from
            // ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR; nothing of it is kept after the call.
            CalneLia.BillingCore.Database.AppliFiltrePrcp01 myAppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The shared ArgumentsDAO.strFiltrePrcp01 is passed by ref, so the library can change
            // it as well as return the value kept here.
            strFiltrePrcp01 = myAppliFiltrePrcp01.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
            // Has to follow the assignment to strArg, so the code comes from the caller's StruArg
            // and not from the one built by Initialize.
            vszCodeApplicationErrFact = strArg.GetCodeApplicationErrFactFrm();
        }
        #endregion

        /// <summary>
        /// Rebuilds every nested object, so calling it again throws away earlier rows, recordsets
        /// and any filter loaded by RensStruFiltrePrcp01.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strDosEntite = new TableDossiers();
            strDodEntite = new TableDossierAutre();
            strDoqEntite = new TableDossierQuatre();
            strDosDossier = new TableDossiers();
            strDodDossier = new TableDossierAutre();
            strDoqDossier = new TableDossierQuatre();
            strPsa = new TablePrlvtSepaSupraEntete();
            strPse = new TablePrlvtSepaEntete();
            strPsl = new TablePrlvtSepaLigne();
            strDcc = new TableDossierCompteClient();
            strTim = new TableTempImportMP100();
            strTir = new TableTempRIB();
            strUnEltLignePrelev2 = new StruUnEltLignePrelev2();
            strOneLinePrlvtSepa = new StruOneLinePrlvtSepa();
            strOneLinePrlvtSepaFiles = new StruOneLinePrlvtSepaFiles();
            strDatasEnteteFilePrlvtSepa = new StruDatasEnteteFilePrlvtSepa();
            strDatasEnteteHistoSepa = new StruDatasEnteteHistoSepa();
            strDatasEnteteEcheanceSepa = new StruDatasEnteteEcheanceSepa();
            strFileSepaExistant = new StruFileSepa();
            strRcdDestTcp = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTim = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTir = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            rcdTim = new ADODB.Recordset();
            rcdPsl = new ADODB.Recordset();
            rcdPse = new ADODB.Recordset();

            // The nested Initialize calls come after all constructions, so a nested structure is
            // never initialized before it exists.
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strUnEltLignePrelev2.Initialize();
            strOneLinePrlvtSepa.Initialize();
            strOneLinePrlvtSepaFiles.Initialize();
            strDatasEnteteFilePrlvtSepa.Initialize();
            strDatasEnteteHistoSepa.Initialize();
            strDatasEnteteEcheanceSepa.Initialize();
            strFileSepaExistant.Initialize();
            // Each StruRcdDest gets the short code that matches its own field name: Tcp gets
            // "tcp", Tim gets "tim", Tir gets "tir".
            strRcdDestTcp.Initialize("tcp");
            strRcdDestTim.Initialize("tim");
            strRcdDestTir.Initialize("tir");

            // Counters and dates are reset after the nested objects; the remaining scalar fields,
            // such as the RUM flags and sums, keep their current values.
            vlIndexRowEnterGridLstFiles = -1;
            lNoVirementPrelevement = 0;
            lNoFilePrelevement = 0;
            lNoEnregTcp = 0;
            // The default field name begins with the same "tcp" code given to strRcdDestTcp above.
            szFieldInTcp = "tcpNoEnregPrd";
            vDateHeureForXml = null;
            vDateDebutPrlvtFromDbComboMonth = null;
            vDateFinPrlvtFromDbComboMonth = null;
            vDateDebutPrlvtSelEcheance = null;
            vDateFinPrlvtSelEcheance = null;
            vlYearPrlvt = null;
        }
    }
}
