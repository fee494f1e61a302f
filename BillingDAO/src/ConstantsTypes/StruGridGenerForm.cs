/*
 * Holds the working state of a grid form: filter and argument structures, one-line and
 * per-operation buffers, a decimalisation setting, one StruRcdDest tagged "tfz", references to the
 * grid, a counter label and many context menus, and option flags. The constructor only stores the
 * two DAO dependencies. Initialize builds and initializes every sub-structure and sets the error
 * application code. SetCodePaysAndDecimalesForMonnaie lets the library fill strDecimalisation, and
 * RensStruFiltrePrcp01 swaps in a caller's StruArg and a freshly computed filter. Call Initialize
 * before either of them, since they rely on fields it sets.
 */
using System.Windows.Forms;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.ConstantsTypes
{
    public class StruGridGenerForm
    {
        /// <summary>
        /// Every sub-structure from here to strDroitsCollPriberel is null until Initialize builds
        /// it; those that need the DAO dependencies receive them in their constructor.
        /// </summary>
        public StruArg strArg;                                              //strArg
        public StruGestClass strGestClass;
        public StruFiltrePrcp01 strFiltrePrcp01;
        public StruOneLineGrid01 strOneLineGrid01;
        public StruOneRelRelGrid01 strOneRelRelGrid01;
        public StruOneLineFacturerAnp strOneLineFacturerAnp;
        public StruModifPriberelGrid01 strModifPriberelGrid01;
        public StruAddMissionGrid01 strAddMissionGrid01;
        public StruAffRecondCldPriberelColl strAffRecondCldPriberelColl;
        public StruAffRecondCldPriberelCld strAffRecondCldPriberelCld;
        public StruMajDatasModelesDevis strMajDatasModelesDevis;
        public StruFacturerAnp strFacturerAnp;
        public StruGrdPlanChargeColl strGrdPlanChargeColl;
        public StruImprMandatSepa strImprMandatSepa;
        public StruGrdProLfa strGrdProLfa;
        public StruOneLineProLfa strOneLineProLfa;
        public StruDroitsCollPriberel strDroitsCollPriberel;

        /// <summary>
        /// Never set here; Initialize leaves it as it was.
        /// </summary>
        public string szTypeTraitement;                                     //szTypeTraitementSauver
        public CustomDataGridView grdDataGrid;
        /// <summary>
        /// None of the context menus, the grid or the counter label is assigned in this class; they
        /// stay null until the caller provides the form's controls.
        /// </summary>
        public ContextMenuStrip contextMenuForChkBoxVerrouiller;
        public ContextMenuStrip contextMenuForChkBoxArchiver;
        public ContextMenuStrip contextMenuForChkBoxProduitRegrpt;
        public ContextMenuStrip contextMenuForChkBoxRenommerCodeProduit;
        public ContextMenuStrip contextMenuForChkBoxMajModeleDevis;
        public ContextMenuStrip contextMenuForChkBoxAttribFacturModele;
        public ContextMenuStrip contextMenuChkBoxFacturer;
        public ContextMenuStrip contextMenuChkBoxNePasFacturer;
        public ContextMenuStrip contextMenuChkBoxDejaFacture; 
        public ContextMenuStrip contextMenuChkBoxNonRevalorisable;
        public ContextMenuStrip contextMenuForChkBoxAffecterCalendrierPriberel;
        public ContextMenuStrip contextMenuForChkBoxAffecterRspMission;
        public ContextMenuStrip contextMenuForChkBoxAffecterTypeBudgMiss;
        public ContextMenuStrip contextMenuForChkBoxAffecterInfoBancairesMiss;
        public ContextMenuStrip contextMenuForChkBoxAffecterModPlanFact;
        public ContextMenuStrip contextMenuForChkBoxAttributsFacturationModele;
        public ContextMenuStrip contextMenuForChkBoxAttributsRefFactActPrevModele;
        public ContextMenuStrip contextMenuForChkBoxRefFactActPrevLettreMission;
        public ContextMenuStrip contextMenuForChkBoxRefFactActPrevBudget;
        public ContextMenuStrip contextMenuForChkBoxRefFactActPrevMission;
        public ContextMenuStrip contextMenuForChkBoxRefFactActPrevDevisLM;
        public ContextMenuStrip contextMenuForRensRefFactActDateActivation;
        public ContextMenuStrip contextMenuForChkBoxDeverrouMission;
        public ContextMenuStrip contextMenuChkBoxGridDeverrouiller;
        public ContextMenuStrip contextMenuChkAvecAttributsModeleBudget;
        public ContextMenuStrip contextMenuChkImportModeleBudget;
        public ContextMenuStrip contextMenuChkRecondPriberelSelonAnnee;
        public ContextMenuStrip contextMenuChkModifDatesBudget;
        public ContextMenuStrip contextMenuChkBoxPlanCharge;
        public ContextMenuStrip contextMenuChkBoxGraphique;
        public string szLibelleCompteurSauve;                                   //szLibelleCompteurSauve                                      
        public Label lblCompteur;

        /// <summary>
        /// Initialize clears bColumnTypeVisibleInGrid, bAnnexerLettreMission, bVerrouillerArchiver
        /// and bComptabiliserFDCptAux; every other flag here keeps its current value.
        /// </summary>
        public bool bColumnTypeVisibleInGrid;                               //bColumnTypeVisibleInGridSauvegarder
        public bool bMasquerNoLettMiss;
        public bool bRenommerCodeProduit;
        public bool bSupprimerProduit;
        public bool bSupprimerFamille;
        public bool bAnnexerLettreMission;
        public bool bRenseignerDonneesPourDevisPM;
        public bool bVerrouillerArchiver;
        public bool bComptabiliserFDCptAux;
        public bool bMultiLineSelectionProduit;
        public bool bScrollBarreHorizontale;
        public bool bNiveauSuperieurArbre;

        //STR
        public string szCodeFamilleFrm;                                     //frm.szCodeFamille              
        public string szCodeCategorieFrm;                                   //frm.szCodeCategorie              
        public string szCodeEntiteFrm;                                      //frm.szCodeEntite              
        public string szCodeGroupeFrm;                                      //frm.szCodeGroupe              
        
        //INT
        public int lNoColumn;
        /// <summary>
        /// Nullable row number, so null (no row) stays distinct from row 0.
        /// </summary>
        public int? vlNoEnregLigne;                                         //vlLigne
        public int lNoColCocherDecocher;
        public int lIndiceLigne;
        public int lNoZoneInError;
        
        //STRING
        public string szActionCocherDecocher;
        public string szCodeAppliForErreur;                                 //szCodeAppli
        public string szFinMessErr;

        //BOOL
        public bool bOkSupprimerProduit;
        public bool bOkSupprimerFamille;
        public bool bOkRenommerProduit;

        /// <summary>
        /// Built and tagged "tfz" in Initialize before the other sub-structures are initialized.
        /// </summary>
        public StruRcdDest strRcdDestTfz;
        /// <summary>
        /// Created and initialized by Initialize, then handed to the library by reference in
        /// SetCodePaysAndDecimalesForMonnaie.
        /// </summary>
        public StruDecimalisation strDecimalisation;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruGridGenerForm(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Passes strDecimalisation by reference to Library.SetCodePaysAndDecimalesForMonnaieDec,
        /// so the library can fill or replace the field itself; call it after Initialize so the
        /// field holds an initialized value.
        /// </summary>
        public void SetCodePaysAndDecimalesForMonnaie()
        {
            ClassesDAO.Library.SetCodePaysAndDecimalesForMonnaieDec(ref strDecimalisation);
        }
        /// <summary>
        /// Rebuilds every sub-structure and discards what they held, then resets four flags and the
        /// error application code.
        /// </summary>
        public void Initialize()
        {
            strArg = new StruArg(ArgumentsDAO, ClassesDAO);
            strGestClass = new StruGestClass(ArgumentsDAO, ClassesDAO);
            strFiltrePrcp01 = new StruFiltrePrcp01();
            strOneLineGrid01 = new StruOneLineGrid01();
            strOneRelRelGrid01 = new StruOneRelRelGrid01();
            strOneLineFacturerAnp = new StruOneLineFacturerAnp();
            strModifPriberelGrid01 = new StruModifPriberelGrid01();
            strAddMissionGrid01 = new StruAddMissionGrid01(ArgumentsDAO, ClassesDAO);
            strAffRecondCldPriberelColl = new StruAffRecondCldPriberelColl();
            strAffRecondCldPriberelCld = new StruAffRecondCldPriberelCld();
            strMajDatasModelesDevis = new StruMajDatasModelesDevis(ArgumentsDAO, ClassesDAO);
            strFacturerAnp = new StruFacturerAnp(ArgumentsDAO, ClassesDAO);
            strGrdPlanChargeColl = new StruGrdPlanChargeColl(ArgumentsDAO, ClassesDAO);
            strImprMandatSepa = new StruImprMandatSepa(ArgumentsDAO, ClassesDAO);
            strGrdProLfa = new StruGrdProLfa();
            strOneLineProLfa = new StruOneLineProLfa();
            strDroitsCollPriberel = new StruDroitsCollPriberel();
            strDecimalisation = new StruDecimalisation();
            strRcdDestTfz = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            // Unlike the other sub-structures, this one is initialized right after construction,
            // before the batch of Initialize calls below.
            strRcdDestTfz.Initialize("tfz");
            
            // Second pass over the objects built above; strRcdDestTfz is not repeated here because
            // it was already initialized.
            strArg.Initialize();
            strGestClass.Initialize();
            strFiltrePrcp01.Initialize();
            strOneLineGrid01.Initialize();
            strOneRelRelGrid01.Initialize();
            strOneLineFacturerAnp.Initialize();
            strModifPriberelGrid01.Initialize();
            strAddMissionGrid01.Initialize();
            strAffRecondCldPriberelColl.Initialize();
            strAffRecondCldPriberelCld.Initialize();
            strMajDatasModelesDevis.Initialize();
            strFacturerAnp.Initialize();
            strGrdPlanChargeColl.Initialize();
            strImprMandatSepa.Initialize();
            strGrdProLfa.Initialize();
            strOneLineProLfa.Initialize();
            strDroitsCollPriberel.Initialize();
            strDecimalisation.Initialize();

            // Only these four flags are reset; the rights and selection flags such as
            // bRenommerCodeProduit or bOkSupprimerProduit are not touched.
            bColumnTypeVisibleInGrid = false;
            bAnnexerLettreMission = false;
            bVerrouillerArchiver = false;
            bComptabiliserFDCptAux = false;
            // Fixed code set on every Initialize, so any change a caller makes to it is lost on
            // the next call.
            szCodeAppliForErreur = "IMP_PLAN_FACT";
        }
        /// <summary>
        /// Replaces this instance's strArg with the caller's value, then replaces strFiltrePrcp01
        /// with the structure returned by the library; the filter held before is discarded. The
        /// library reads and may update ArgumentsDAO.strFiltrePrcp01, not the filter held here.
        /// </summary>
        public void RensStruFiltrePrcp01(StruArg strArgArg)
        {
            strArg = strArgArg;
            // The library object is built from the ODBC copy-file data carried by ArgumentsDAO, so
            // ArgumentsDAO must already hold that data.
            var strFiltrePrcp01Api = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // Passed by ref, so the library can also change the shared filter on ArgumentsDAO, not
            // only return a new one.
            strFiltrePrcp01 = strFiltrePrcp01Api.RensStruFiltrePrcp01Library(ref ArgumentsDAO.strFiltrePrcp01);
        }
        
    }
}
