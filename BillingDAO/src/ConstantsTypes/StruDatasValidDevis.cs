/*
 * Defines the working state of the devis and mission validation forms, plus three smaller helper
 * types. StruDatasValidDevis groups the argument block, the main filter, several devis and rule
 * sub-structures, the form's grids and tree nodes, feature flags, a "trg" record destination and
 * an ADODB Recordset. Callers construct it with the two DAO objects and call Initialize to build
 * and initialize every sub-object. They may then call RensStruFiltrePrcp01, which swaps in a
 * caller's StruArg and a filter filled by the library. The other types hold rule amount input,
 * devis PM totals and SEPA pre-print options, each with its own Initialize.
 */
using System.Windows.Forms;
using ADODB;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.ConstantsTypes
{
    public class StruDatasValidDevis
    {
        public StruArg strArg;
        public StruFiltrePrcp01 strFiltrePrcp01;

        public StruGestionDevis strGestionDevis;
        public StruDevisOneMission strDevisOneMission;
        public StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDet;
        public StruModifLigPriberelDet strModifLigPriberelDet;
        public StruOneLineReglePlanFact strOneLineReglePlanFact;
        public StruPropagRegles strPropagRegles;
        public StruAffDevisVpd strAffDevisVpd;
        
        public TreeView trvTreeView; // Treeview utilisé dans frmDevisLMPM01
        
        public CustomDataGridView grdDataGridQualitatDevisLM;
        public CustomDataGridView grdDataGridRemisesGlobalesDevisLM;
        public CustomDataGridView grdDataGridPrestationDevisMission;
        public CustomDataGridView grdDataGridDimTravDevisLM;
        public CustomDataGridView grdDataGridDevisLMRegles;
        public CustomDataGridView grdDataGridActPRIBERELMission;
        
        public CustomDataGridView grdDataGridReglesMission;
        
        public TreeNode nodeEntite;
        public TreeNode nodeDossierDevis;
        public TreeNode nodeMission;
        
        public bool bDroitsLectureSeule;
        
        public ClsDatasExeCpt01 clsDatasExeCpt01; // Pour exercice compatble API

        public bool bFactActPrevActivation;
        public bool bReglesACRABULIActivation;
        public bool bColumnCodeSectAnaVisible;

        public bool bCreerPriberelOnCreationMission;
        public bool bCreerMajMission;
        public bool bUpdateOnDmm;
        public int lNbreEnregFromDmt;
        public int lNbreEnregFromDlm;
        public int lNoEnregLigne;
        public StruRcdDest strRcdDestTrg;
        
        public string szCodeApplicationTrgForSaisie;
        public string szCodeApplicationTrgForCreer;
        public Recordset rcdDlmDmt;
        
        public TableCollaborateurs strColRspMiss; // for Collaborateur responsable de la mission
        public TableCollaborateurs strColCollMiss; // for Collaborateur de la mission

        public string szCodeGroupeFacturationDbc;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        
        public StruDatasValidDevis(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        // ****************************************************************************************
        // fonction RensStruFiltrePrcp01()
        // But : renseigner le type StruFiltrePrcp01
        // ****************************************************************************************
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            // Replaces the StruArg built by Initialize with the caller's one. Call this after
            // Initialize, which would otherwise overwrite both strArg and strFiltrePrcp01 with new
            // objects.
            this.strArg = strArgArg;
            AppliFiltrePrcp01 objFiltreAppli = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The shared filter in ArgumentsDAO is passed by ref, so the library may reassign it,
            // and it has to stay a field rather than a property for this call to compile. This
            // object keeps the filter the library returns.
            this.strFiltrePrcp01 = objFiltreAppli.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }
        
        // ****************************************************************************************
        // fonction Initialize()
        // But : initialiser les membres
        // ****************************************************************************************
        public void Initialize()
        {
            // Each call creates new instances, so anything held by the previous sub-objects is
            // dropped.
            clsDatasExeCpt01 = new ClsDatasExeCpt01();
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            
            // All sub-structures are created first and then initialized in a second pass below.
            strGestionDevis = new StruGestionDevis();
            strDevisOneMission = new StruDevisOneMission();
            strOneLineModifLigPriberelDet = new StruOneLineModifLigPriberelDet();
            strModifLigPriberelDet = new StruModifLigPriberelDet();
            strOneLineReglePlanFact = new StruOneLineReglePlanFact();
            strPropagRegles = new StruPropagRegles();
            strAffDevisVpd = new StruAffDevisVpd();
            
            strRcdDestTrg = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            // The record destination gets its "trg" key right after creation, before strArg is
            // initialized.
            strRcdDestTrg.Initialize("trg");
            
            strArg.Initialize();
            strFiltrePrcp01.Initialize();
            strGestionDevis.Initialize();
            strDevisOneMission.Initialize();
            strOneLineModifLigPriberelDet.Initialize();
            strModifLigPriberelDet.Initialize();
            strOneLineReglePlanFact.Initialize();
            strPropagRegles.Initialize();
            strAffDevisVpd.Initialize();
            
            // Application codes paired with the trg destination, one for entry and one for
            // creation.
            szCodeApplicationTrgForSaisie = "SAISIE_TRG";
            szCodeApplicationTrgForCreer = "CREER_PLAN_FACT_DEVIS";
            
            // Only these values are reset here. The activation flags, bDroitsLectureSeule,
            // lNoEnregLigne, the grids, the tree nodes and szCodeGroupeFacturationDbc keep their
            // earlier values on a repeated call, or false, 0 and null after construction.
            bUpdateOnDmm = false;
            lNbreEnregFromDmt = 0;
            lNbreEnregFromDlm = 0;
            // A newly constructed ADODB Recordset is not open; it has to be opened before any rows
            // can be read.
            rcdDlmDmt = new Recordset();
            // The two collaborator records are separate instances, so filling the mission's
            // responsible collaborator does not change the mission's collaborator.
            strColRspMiss = new TableCollaborateurs();
            strColCollMiss = new TableCollaborateurs();
            bColumnCodeSectAnaVisible = false;
        }
    }
    
    // for calculModifRegleFromMrm
    public class StruMtPcentRegleMisLfa
    {
        public StruArg strArg;
        public bool bModeleMission;
        
        public string szCatRegleLine;
        public bool bChkPourcentageLine;
        public double? vlfMontantEurosOrPourcentageLine;
        public int lNoZoneChkPourcentage;
        public int lNoZoneMontantEuros;
        public int lNoZoneCategorie;
        public int lNoZoneInError;
        
        // pour identification l'ougine de la rgle
        public string szQryWhereRechReglesIdent;
        public string szAliasRechReglesIdent;
        public string szTableNameRechReglesIdent;
        public string szFieldNameNoEnregCaf;
        
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        
        public StruMtPcentRegleMisLfa(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }
        
        /// <summary>
        /// Only builds strArg from the stored DAO objects; the rule line values and zone numbers
        /// keep their defaults or whatever a caller set.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
        }
    }

    // Tous les types booléens initialisés  false, faut reprendre que ceux ayant des valeurs true (Ils le sont dans la récupération des données)
    // For Devis PM, gestion de la détermination du code produit de la mission
    public class StruDatasForDevisPM
    {
        public bool bTypeProduitForNamAssembleeGenerale;
        public bool bTypeProduitForNamSaisieTVA;
        public bool bTypeProduitForNamLiasseFiscale;
        
        /// <summary>
        /// The nullable totals stay null until the data load fills them; Initialize does not touch
        /// them.
        /// </summary>
        public double? vlfNbreTotalVenteClient;
        public double? vlfNbreTotalVenteCabinet;
        
        public double? vlfNbreTotalAchatClient;
        public double? vlfNbreTotalAchatCabinet;
        
        public double? vlfNbreTotalFraisGenerauxClient;
        public double? vlfNbreTotalFraisGenerauxCabinet;
        
        public double? vlfNbreTotalBanqueClient;
        public double? vlfNbreTotalBanqueCabinet;
        
        public double? vlfNbreTotalCaisseClient;
        public double? vlfNbreTotalCaisseCabinet;
        
        public double? vlfNbreTotalBulletinSalaire;
        
        // Initialize()
        public void Initialize()
        {
            // Only the three product type flags are reset, matching the rule that only flags that
            // come back true are set during retrieval.
            this.bTypeProduitForNamAssembleeGenerale = false;
            this.bTypeProduitForNamSaisieTVA = false;
            this.bTypeProduitForNamLiasseFiscale = false;
        }
    }
    
    /// <summary>
    /// Holds the choices and control references of a SEPA pre-print options form: the model choice
    /// and files, the radio buttons and group boxes, the form and its button panel, and the dossier
    /// codes.
    /// </summary>
    public class StruDatasForPreImprSepa
    {
        public int lChoixModeleFrm;
        public int lTraitementOnModeleFrm;
        public string szNomModeleClientDbcFrm;
        public string szFileNameModeleLocalTxtFrm;
        public string szPathFileNameModeleLocal;
        public string szFileNameDocumentDotGlobalPreImprSepa;
        public string szFileNameDocumentDotLocalPreImprSepa;
        public bool bEstModeleGlobal;
        public int lChoixModeleTraitement;
        
        // Controles des fenêtre d'options
        public ComboBox dbcModelesImpressionClient;
        public RadioButton optBanqueDossierVirtPaye;
        public RadioButton optBanqueDossierGesCab;

        public RadioButton optImprModeleBanqueDossier;
        public RadioButton optImprModeleModeleClient;
        public RadioButton optImprModeleDossierBanque;
        public RadioButton optImprLettMissImprimee;

        public GroupBox grpChoixModeleImpression;
        public GroupBox grpTraitementModeleLocal;

        // Les form
        public Form formImprPreImprSepa;
        public Panel panelButtons;
        
        public bool bFromFrmPrelvtSEPA03;
        public int lRetirerCtrlFrm;
        public string vszCodeDossierDossier;
        public string vszCodeDossierEntite;
        
        public string szCodeApplicationForEditionDevisPresentation;

        public bool bImprimerOneDossier;
        
        // Initialize()
        public void Initialize()
        {
            // Resets only part of the state. lTraitementOnModeleFrm, the file names and path,
            // bEstModeleGlobal, lChoixModeleTraitement, the two optBanqueDossier buttons,
            // optImprModeleBanqueDossier, the dossier codes and bImprimerOneDossier keep their
            // values.
            this.lChoixModeleFrm = 0;
            this.szNomModeleClientDbcFrm = "";
            this.lRetirerCtrlFrm = 52;
            
            // Setting these to null only drops the references to the form's controls; it neither
            // closes nor disposes them.
            this.dbcModelesImpressionClient = null;
            this.optImprModeleDossierBanque = null;
            this.optImprModeleModeleClient = null;
            this.optImprLettMissImprimee = null;
            this.grpChoixModeleImpression = null;
            this.grpTraitementModeleLocal = null;
            this.formImprPreImprSepa = null;
            this.panelButtons = null;
            this.bFromFrmPrelvtSEPA03 = false;
        }
    }
}
