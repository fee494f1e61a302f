/*
 * Holds the per-run state for printing invoices: ADODB recordsets for the invoice tables, one row
 * object per related table, helper structures, counters and output settings. The constructor keeps
 * the shared ArgumentsDAO and ClassesDAO, builds the country-parameter helper and creates the
 * special-character and annex-line lists. Initialize then replaces every helper, table row and
 * recordset with a fresh instance. After Initialize, RensStruImprFacturesForDecimalisation uses
 * the entity code in strFiltrePrcp01 and the value of iTypeTraitement to fill strDecimalisation
 * with the currency name and decimal counts. RechActivationHorodatageFactures sets
 * bHorodatageActive from a stored boolean parameter.
 */
using ADODB;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.ConstantsTypes.Enums;
using CalneLia.Libraries;
using System;
using System.Collections.Generic;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.ImprModeleFactAndMP100;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.Compta;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    public class StruImprFactures
    {
        #region Attributes
        /// <summary>
        /// The nine recordsets are public and shared with the code that fills and reads them.
        /// Initialize swaps each one for a new, unopened ADODB.Recordset.
        /// </summary>
        public ADODB.Recordset rcdFacADO;
        public ADODB.Recordset rcdLfaADO;
        public ADODB.Recordset rcdFaeADO;
        public ADODB.Recordset rcdLfiADO;
        public ADODB.Recordset rcdFavADO;
        public ADODB.Recordset rcdFaiADO;
        public ADODB.Recordset rcdFidADO;
        public ADODB.Recordset rcdFliADO;
        public ADODB.Recordset rcdTimADO;
        #endregion Attributes

        #region Constructors
        public StruImprFactures(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // The helper is built once per instance and is not recreated by Initialize. Its
            // currency properties therefore hold the result of its last lookup.
            ParamPaysEntiteImprFact = new ParamPaysEntiteImprFact(myArgumentsDAO, myClassesDAO);

            strTabCaractSpecial = new List<BillingDAO.ConstantsTypes.StruCaractSpecial>();
            strOneLineAnnexeFact = new List<StruOneLineAnnexeFact>();
            strOneLineAnnexeFact01 = new List<StruOneLineAnnexeFact>();
            strOneLineAnnexeFact02 = new List<StruOneLineAnnexeFact>();

            // Both flags start false so the first call to RensStruImprFacturesForDecimalisation
            // does its lookup. Initialize resets only the first of them.
            IsRensStruImprFacturesForDecimalisation = false;
            IsRcdLfaADOOpened = false;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Every StruArg and StruRcdDest that this class creates receives these two objects.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        public ParamPaysEntiteImprFact ParamPaysEntiteImprFact { get; set; }
        #endregion Properties

        #region IsProperties
        public bool IsRensStruImprFacturesForDecimalisation { get; set; }

        public bool IsRcdLfaADOOpened { get; set; }
        #endregion IsProperties

        #region Fields
        /// <summary>
        /// Each list is paired with a separate count field. Nothing in this class keeps a count
        /// equal to its list's Count. Initialize neither clears the lists nor resets the counts, so
        /// both carry over from one Initialize call to the next.
        /// </summary>
        public List<StruCaractSpecial> strTabCaractSpecial;
        public int lNbreCaractSpeciauxXml;
        public List<StruOneLineAnnexeFact> strOneLineAnnexeFact;
        public int lNbreLineAnnexeFact;
        public List<StruOneLineAnnexeFact> strOneLineAnnexeFact01;
        public int lNbreLineAnnexeFact01;
        public List<StruOneLineAnnexeFact> strOneLineAnnexeFact02;
        public int lNbreLineAnnexeFact02;
        public int lNbreEcheances;
        public int lTypeImprEcheances;
        public DateTime? vDateEcheanceFacture;
        public int? vlNoEnregFacImprFrm;
        public string vszCodeModeReglementImprFrm;

        /// <summary>
        /// Initialize sets up these two destinations with the keys "tim" and "tir".
        /// </summary>
        public StruRcdDest strRcdDestTim;
        public StruRcdDest strRcdDestTir;

        /// <summary>
        /// This value is compared against EnumMode values cast to int. It chooses whether the
        /// country lookup runs in invoice-list mode.
        /// </summary>
        public int iTypeTraitement;
        public string szDecimalSeparatorForFact;
        public string szBuffer;
        /// <summary>
        /// This is null after construction. Initialize sets it to 100.
        /// </summary>
        public int? vlLenghtMaxCharLibelleLfa;
        public bool bHorodatageActive;

        public StruArg strArg;
        public StruImprPS strImprPS;
        public StruComptaFact strComptaFact;
        public StruUnEltMoyPai100 strUnEltMoyPai100;
        public StruUnEltLignePrelev2 strUnEltLignePrelev2;
        public StruAdresseFacture strAdresseFacture;
        public StruDatasCalcFacture strDatasCalcFacture;
        public StruImprFactParRuptureSql strImprFactParRuptureSql;
        public StruCiviliteDossier strCiviliteDossier;
        public StruDecimalisation strDecimalisation;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruFactureXml strFactureXml;
        public StruFacGenerPDF strFacGenerPDF;
        public StruImprFactElectro strImprFactElectro;

        public bool bFileXmlLoad;
        public bool bFactureVerrouilleeOrDeverouillee;

        /// <summary>
        /// Several fields share a type, for example three TableFactures and two TableDossierMail.
        /// Each holds its own row. The Entite, First, Vente, Acompte and ForMod suffixes keep them
        /// apart. Initialize recreates all of them.
        /// </summary>
        public TableAdresses strAdr;
        public TableFactures strFac;
        public TableFactureLibelle strFab;
        public TableFactureEcheancier strFae;
        public TableFactureTVA strFav;
        public TableFactureAnnexe strFaa;
        public TableGroupes strGrpFac;
        public TableGroupeAutre strGraFac;
        public TableGroupeLibelle strGrlFac;
        public TableClotureGroupe strClo;
        public TableFactureLibelle strFal;
        public TableFactures strFacVente;
        public TableFactures strFacAcompte;
        public TableLigFactAcompte strLfc;
        public TableDossiers strDos;
        public TableDossierSuppl strDop;
        public TableDossierAutre strDod;
        public TableDossierTer strDot;
        public TableDossierQuatre strDoq;
        public TableDossierLibelle strDol;
        public TablePays strPay;
        public TableCommentaireFacture strCof;
        public TableTempImportMP100 strTim;
        public TableMissions strFirstMis;
        public TableMissionAutre strFirstMia;
        public TableMissionLibelle strFirstMil;
        public TableMissionCode strFirstMic;
        public TableMissionMillesime strFirstMim;
        public TableDossierLibelle strDolEntite;
        public TableDossiers strDosEntite;
        public TableDossierAutre strDodEntite;
        public TableDossierTer strDotEntite;
        public TableDossierQuatre strDoqEntite;
        public TableExercices strExeEntite;
        public TableLignesFactures strLfa;
        public TableCategorieFamille strCaf;
        public TableMissions strMis;
        public TableMissionAutre strMia;
        public TableMissionCode strMic;
        public TableMissionMillesime strMim;
        public TableLigneFactureImpr strLfi;
        public TableLigneFactureImpr strLfiForMod;
        public TableFactureImpr strFai;
        public TableFactureImprDevise strFid;
        public TableFactureLibelleImpr strFli;
        public TableDossierMail strDmaEntite;
        public TableDossierMail strDmaDossier;
        public TableDeviseMonnaie strDmo;

        /// <summary>
        /// Initialize does not reset the PDF path and name fields, the mail fields or the document
        /// flags below. The exception is bChoisirFacturesMailWithForm.
        /// </summary>
        public string szPathPdf;
        public string szNamePdf;
        public string szPathFileNamePdf;
        public string szChaineSubstituee;
        public string szAdresseMail;

        public bool bChoisirFacturesMailWithForm;
        public bool bFactureDocumentPrincipal;
        public bool bFactureDocumentEcheancier;
        public bool bFactureDocumentAnnexe;
        #endregion Fields

        #region Methods
        public void Initialize()
        {
            // All helper structures are constructed first and their Initialize methods are called
            // afterwards. Only strArg, strRcdDestTim and strRcdDestTir need the shared DAO
            // objects.
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strImprPS = new StruImprPS();
            strComptaFact = new StruComptaFact();
            strUnEltMoyPai100 = new StruUnEltMoyPai100();
            strUnEltLignePrelev2 = new StruUnEltLignePrelev2();
            strAdresseFacture = new StruAdresseFacture();
            strDatasCalcFacture = new StruDatasCalcFacture();
            strImprFactParRuptureSql = new StruImprFactParRuptureSql();
            strCiviliteDossier = new StruCiviliteDossier();
            strDecimalisation = new StruDecimalisation();
            strRcdDestTim = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strRcdDestTir = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strFactureXml = new StruFactureXml();
            strFacGenerPDF = new StruFacGenerPDF();
            strImprFactElectro = new StruImprFactElectro();

            strAdr = new TableAdresses();
            strDos = new TableDossiers();
            strFac = new TableFactures();
            strFab = new TableFactureLibelle();
            strFae = new TableFactureEcheancier();
            strFav = new TableFactureTVA();
            strFaa = new TableFactureAnnexe();
            strGrpFac = new TableGroupes();
            strGraFac = new TableGroupeAutre();
            strGrlFac = new TableGroupeLibelle();
            strClo = new TableClotureGroupe();
            strFal = new TableFactureLibelle();
            strFacVente = new TableFactures();
            strFacAcompte = new TableFactures();
            strLfc = new TableLigFactAcompte();
            strDop = new TableDossierSuppl();
            strDod = new TableDossierAutre();
            strDot = new TableDossierTer();
            strDoq = new TableDossierQuatre();
            strDol = new TableDossierLibelle();
            strPay = new TablePays();
            strCof = new TableCommentaireFacture();
            strTim = new TableTempImportMP100();
            strFirstMis = new TableMissions();
            strFirstMia = new TableMissionAutre();
            strFirstMil = new TableMissionLibelle();
            strFirstMic = new TableMissionCode();
            strFirstMim = new TableMissionMillesime();
            strDolEntite = new TableDossierLibelle();
            strDosEntite = new TableDossiers();
            strDodEntite = new TableDossierAutre();
            strDotEntite = new TableDossierTer();
            strDoqEntite = new TableDossierQuatre();
            strExeEntite = new TableExercices();
            strLfa = new TableLignesFactures();
            strCaf = new TableCategorieFamille();
            strMis = new TableMissions();
            strMia = new TableMissionAutre();
            strMic = new TableMissionCode();
            strMim = new TableMissionMillesime();
            strLfi = new TableLigneFactureImpr();
            strLfiForMod = new TableLigneFactureImpr();
            strFai = new TableFactureImpr();
            strFid = new TableFactureImprDevise();
            strFli = new TableFactureLibelleImpr();
            strDmaEntite = new TableDossierMail();
            strDmaDossier = new TableDossierMail();
            strDmo = new TableDeviseMonnaie();

            // The helpers' own Initialize calls come only after every object above has been
            // constructed.
            strArg.Initialize();
            strImprPS.Initialize();
            strComptaFact.Initialize();
            strUnEltMoyPai100.Initialize();
            strUnEltLignePrelev2.Initialize();
            strAdresseFacture.Initialize();
            strDatasCalcFacture.Initialize();
            strImprFactParRuptureSql.Initialize();
            strCiviliteDossier.Initialize();
            strDecimalisation.Initialize();
            // strDecimalisation was just rebuilt. Clearing the flag makes the next
            // RensStruImprFacturesForDecimalisation call fill it again instead of leaving it at
            // its defaults.
            IsRensStruImprFacturesForDecimalisation = false;
            strRcdDestTim.Initialize("tim");
            strRcdDestTir.Initialize("tir");
            strFiltrePrcp01.Initialize();
            strFactureXml.Initialize();
            strFacGenerPDF.Initialize();
            strImprFactElectro.Initialize();

            this.rcdFacADO = new ADODB.Recordset();
            this.rcdLfaADO = new ADODB.Recordset();
            this.rcdFaeADO = new ADODB.Recordset();
            this.rcdLfiADO = new ADODB.Recordset();
            this.rcdFavADO = new ADODB.Recordset();
            this.rcdFaiADO = new ADODB.Recordset();
            this.rcdFidADO = new ADODB.Recordset();
            this.rcdFliADO = new ADODB.Recordset();
            this.rcdTimADO = new ADODB.Recordset();

            // Only these few scalar fields are reset here. iTypeTraitement, szBuffer, the decimal
            // separator and the other scalars keep their earlier values.
            this.vszCodeModeReglementImprFrm = null;
            this.bFactureVerrouilleeOrDeverouillee = false;

            this.bChoisirFacturesMailWithForm = false;

            // The default maximum length for an invoice line label is 100 characters.
            vlLenghtMaxCharLibelleLfa = 100;

            // The freshly created strExeEntite also goes through
            // RazStructTables.RazStruTableExercices, so it starts from that method's cleared
            // state.
            RazStructTables myRazStructTables = new RazStructTables();
            myRazStructTables.RazStruTableExercices(strExeEntite);
        }


        /// <summary>
        /// //On recherche si l'horodatage est activé dans les factures en PDF = HorodatageFichierPdfFactureActivation
        /// </summary>
        public void RechActivationHorodatageFactures(bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            // The result comes from ParametreGI03's boolean lookup for the
            // HorodatageFichierPdfFactureActivation code, called with EnumCloseDatabase.Yes. The
            // two method arguments are not passed on.
            bHorodatageActive = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(
                Enums.EnumJalterioCodeParametre.HorodatageFichierPdfFactureActivation,
                EnumCloseDatabase.Yes);
        }


        /// <summary>
        /// Maps the current processing mode to the flag that GetCodePaysEntiteForImprFact expects.
        /// </summary>
        public EnumImprFact GetTypeTraitementForSetParamPaysEntiteImprFact()
        {
            EnumImprFact myEnumImprFact;

            // Eight invoice-list modes give Yes; the MP100 and MS Word variants are among them.
            // For example, iTypeTraitement equal to (int)EnumMode.cListeFactMP100 returns Yes. Any
            // value outside these eight returns No.
            if (iTypeTraitement == (int)EnumMode.cListeFact ||
                 iTypeTraitement == (int)EnumMode.cListeFactAvecEntity ||
                 iTypeTraitement == (int)EnumMode.cListeFactEntityDossier ||
                 iTypeTraitement == (int)EnumMode.cListeFactMP100 ||
                 iTypeTraitement == (int)EnumMode.cListeFactAvecEntityMP100 ||
                 iTypeTraitement == (int)EnumMode.cListeFactMP100EnMSWord ||
                 iTypeTraitement == (int)EnumMode.cListeFactAvecEntityMP100EnMSWord ||
                 iTypeTraitement == (int)EnumMode.cListeFactEntityDossierMP100EnMSWord)
            {
                myEnumImprFact = EnumImprFact.Yes;

            }
            else
            {
                myEnumImprFact = EnumImprFact.No;
            }

            return myEnumImprFact;
        }


        /// <summary>
        /// Loads the entity's currency name and its decimal counts for amounts and for unit prices
        /// only once per call to Initialize. Later calls do nothing, even if iTypeTraitement or the
        /// entity filter has changed since.
        /// </summary>
        public void RensStruImprFacturesForDecimalisation(bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            // Before the first Initialize, the constructor's false flag still lets this run. It
            // then works on whatever strArg and strFiltrePrcp01 hold at that moment.
            if (!IsRensStruImprFacturesForDecimalisation)
            {
                // The mode is read at the time of this call, so iTypeTraitement must already be
                // set.
                EnumImprFact myEnumImprFact = GetTypeTraitementForSetParamPaysEntiteImprFact();

                //On récupère le code pays de l'entité
                ParamPaysEntiteImprFact.GetCodePaysEntiteForImprFact(ref strArg, strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm,
                    myEnumImprFact,
                    bOpenDataBaseArg, bCloseDataBaseArg);
                // Three values are copied out of the helper: the ISO currency label, the decimal
                // count for amounts and the decimal count for unit prices.
                strDecimalisation.szLibelleMonnaiePluriel = ParamPaysEntiteImprFact.LibelleMonnaieISO;
                strDecimalisation.lNbreDecimalesForMonnaie = ParamPaysEntiteImprFact.NbreDecimalesForMonnaie;
                strDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire = ParamPaysEntiteImprFact.NbreDecimalesForMonnaiePrixUnitaire;

                // The flag is set only after the lookup and the copies have finished. If
                // GetCodePaysEntiteForImprFact throws, the flag stays false and the next call
                // tries again.
                IsRensStruImprFacturesForDecimalisation = true;
            }
        }
        #endregion Methods
    }
}
