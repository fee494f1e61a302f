/*
 * Builds and wires the product-code management form, and keeps one user preference: whether the
 * activity tree is shown expanded. The constructor stores the two shared arguments, creates the
 * helper objects and combo helpers, runs the designer initialisation, and then subscribes every
 * control event it handles. The expand checkbox is saved in the dictionary table (TableDicoVal)
 * under a key made from the form name and the current user id. RensCtrlChkExpandTreeview reads
 * that record, and chkExpandTreeview_CheckStateChanged writes it back and reloads the tree. Both
 * bracket their database work between OuvrirBaseSqlServerADO and CloseBaseSqlServerADO on a
 * StruGestProdLoadForm filled by TransfererDatasToStruGestProdLoadFrm.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Properties;
using BillingDAO.Tables;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        /// <summary>
        /// One ClsTabControl per tab or grid area of the form. They are created by field
        /// initialisers, so they already exist when the constructor body and InitializeComponent
        /// run.
        /// </summary>
        private ClsTabControl clsTabFamilleTP = new ClsTabControl();
        private ClsTabControl clsTabTarifDegrVolu = new ClsTabControl();
        private ClsTabControl clsTabFamilleFD = new ClsTabControl();
        private ClsTabControl clsTabActivite01 = new ClsTabControl();
        private ClsTabControl clsTabActivite02 = new ClsTabControl();
        private ClsTabControl clsTabActivite03 = new ClsTabControl();
        private ClsTabControl clsTabActivite04 = new ClsTabControl();
        private ClsTabControl clsTabActivite05 = new ClsTabControl();
        private ClsTabControl clsTabFD02 = new ClsTabControl();
        private ClsTabControl clsTabPackNam02 = new ClsTabControl();
        private ClsTabControl clsTabQualitat02 = new ClsTabControl();
        private ClsTabControl clsTabRemise02 = new ClsTabControl();
        private ClsTabControl clsTabBULI02 = new ClsTabControl();
        private ClsTabControl clsTabDatasHistoHdd01 = new ClsTabControl();
        private ClsTabControl clsTabDistanceKM = new ClsTabControl();

        /// <summary>
        /// Context menus for the tree levels and the different node kinds, also created at field
        /// initialisation, before any handler can reference them.
        /// </summary>
        private ContextMenuStrip contextMenuTPNiv01Frm = new ContextMenuStrip();
        private ContextMenuStrip contextMenuTPNivFamFrm = new ContextMenuStrip();
        private ContextMenuStrip contextMenuFDNiv01Frm = new ContextMenuStrip();
        private ContextMenuStrip contextMenuFDNivFamFrm = new ContextMenuStrip();
        private ContextMenuStrip contextMenuPackNamNiv01Frm = new ContextMenuStrip();
        private ContextMenuStrip contextMenuQualitatifNamNiv01Frm = new ContextMenuStrip();
        private ContextMenuStrip contextMenuCoeffQualitatNamNiv01Frm = new ContextMenuStrip();
        private ContextMenuStrip contextMenuEcritureNamNiv01Frm = new ContextMenuStrip();
        private ContextMenuStrip contextMenuFactureNamNiv01Frm = new ContextMenuStrip();
        private ContextMenuStrip contextMenuRemiseNiv01Frm = new ContextMenuStrip();

        /// <summary>
        /// The order of steps matters here: the two arguments are stored first, the helpers are
        /// built, then InitializeComponent creates the controls, and only after that are the event
        /// handlers attached.
        /// </summary>
        public FrmGestionCodeProduits01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) : base()
        {
            // These properties must be assigned before the lines below, because AppliFiltrePrcp01
            // and the ClsForDataCombo helpers read the properties rather than the constructor
            // parameters.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Each helper receives the same ArgumentsDAO and ClassesDAO pair, so they all share
            // one context with the form.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ContextMenuStrip01 = new ContextMenuStrip01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            // Unlike the other helpers, this one receives only one member of ArgumentsDAO. If the
            // property assignment above were moved after this line, it would be read before being
            // set.
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            TreeView01 = new TreeView01(myArgumentsDAO, myClassesDAO);
            Forms01 = new Forms01(myArgumentsDAO, myClassesDAO);

            // One ClsForDataCombo instance per data-bound combo. Each combo keeps its own helper,
            // so the helpers do not share state between lists.
            clsForDataComboCptAuxFD = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboSectAnaFD = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboFamillePrd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionCodePrdTP = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionCodePrdPACK = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionCodePrdBULI = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionCodePrdRemise = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboQualitatPrdTP = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboQualitatPrdBULI = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPteNoEnregPrdRegrpt = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPteNoEnregPrdRegrptBULI = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPteNoEnregPrdQualification = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPteNoEnregMbu = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPteNoEnregCol = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPteNoEnregPrdModeValorisation = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPteNoEnregPrdValorProdRegrptTP = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPteNoEnregPrdValorProdRegrptBULI = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboPteNoEnregPrdTypeFactureNam = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboPteNoEnregPrdTypeEcritureNam = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            //This call is required by the designer.
            InitializeComponent();

            // Set after InitializeComponent, so this icon replaces any icon assigned by the
            // designer code.
            Icon = EnumResources.copieTableSqlSvr;

            // Handlers are attached only after InitializeComponent, because the designer-created
            // controls are null before it runs, and subscribing earlier would throw a
            // NullReferenceException.
            FormClosing += new FormClosingEventHandler(FrmGestionCodeProduits01_FormClosing);
            FormClosed += new FormClosedEventHandler(FrmGestionCodeProduits01_FormClosed);
            Load += new EventHandler(FrmGestionCodeProduits01_Load);
            // The handler for this checkbox does nothing while gLoadUnLoadFrm is true. That lets
            // code set the checkbox state without saving it back or reloading the tree.
            chkExpandTreeview.CheckStateChanged += new EventHandler(chkExpandTreeview_CheckStateChanged);

            cmdCalculerValorisationPackNam.Click += new EventHandler(cmdCalculerValorisationPackNam_Click);

            chkFamFDAvecCompteAuxiliaire.CheckedChanged += new EventHandler(chkFamFDAvecCompteAuxiliaire_CheckedChanged);

            txtNomFamilleFD.Validating += new CancelEventHandler(txtNomFamilleFD_Validating);
            txtNomFamilleTP.Validating += new CancelEventHandler(txtNomFamilleTP_Validating);

            // Both colour text boxes react to a mouse press rather than to typing.
            txtCouleurFamilleTP.MouseDown += new MouseEventHandler(txtCouleurFamilleTP_MouseDown);
            txtPrdCouleurProduit.MouseDown += new MouseEventHandler(txtPrdCouleurProduit_MouseDown);

            optTypeActiviteInterne.CheckedChanged += new EventHandler(optTypeActiviteInterne_CheckedChanged);
            cmdRenommerCodeProduit.Click += new EventHandler(cmdRenommerCodeProduit_Click);

            cmdRenommerCodeProduit.MouseHover += new EventHandler(cmdRenommerCodeProduit_MouseHover);

            // The tree raises AfterSelect when the selection changes and NodeMouseClick on any
            // mouse click on a node. The second fires even when the clicked node is already
            // selected.
            trvActivites.AfterSelect += new TreeViewEventHandler(trvActivites_AfterSelect);

            trvActivites.NodeMouseClick += new TreeNodeMouseClickEventHandler(trvActivites_NodeMouseClick);

            // The volume-tariff and tiered-tariff command groups each pair a MouseHover handler
            // with a Click handler for add, delete and save.
            cmdAjouterTarifTarifVolu.MouseHover += new EventHandler(cmdAjouterTarifTarifVolu_MouseHover);
            cmdAjouterTarifTarifVolu.Click += new EventHandler(cmdAjouterTarifTarifVolu_Click);
            cmdSupprimerTarifTarifVolu.MouseHover += new EventHandler(cmdSupprimerTarifTarifVolu_MouseHover);
            cmdSupprimerTarifTarifVolu.Click += new EventHandler(cmdSupprimerTarifTarifVolu_Click);
            cmdSauverTarifTarifVolu.MouseHover += new EventHandler(cmdSauverTarifTarifVolu_MouseHover);
            cmdSauverTarifTarifVolu.Click += new EventHandler(cmdSauverTarifTarifVolu_Click);

            cmdAjouterTarifTarifDegr.MouseHover += new EventHandler(cmdAjouterTarifTarifDegr_MouseHover);
            cmdAjouterTarifTarifDegr.Click += new EventHandler(cmdAjouterTarifTarifDegr_Click);
            cmdSupprimerTarifTarifDegr.MouseHover += new EventHandler(cmdSupprimerTarifTarifDegr_MouseHover);
            cmdSupprimerTarifTarifDegr.Click += new EventHandler(cmdSupprimerTarifTarifDegr_Click);
            cmdSauverTarifTarifDegr.MouseHover += new EventHandler(cmdSauverTarifTarifDegr_MouseHover);
            cmdSauverTarifTarifDegr.Click += new EventHandler(cmdSauverTarifTarifDegr_Click);

            // Period grids (volume tariff, tiered tariff, and the two activity scopes) follow the
            // same add, delete and save pattern, each with hover and click handlers.
            cmdAjoutPeriodeTarifVolu.MouseHover += new EventHandler(cmdAjoutPeriodeTarifVolu_MouseHover);
            cmdAjoutPeriodeTarifVolu.Click += new EventHandler(cmdAjoutPeriodeTarifVolu_Click);
            cmdSupprPeriodeTarifVolu.MouseHover += new EventHandler(cmdSupprPeriodeTarifVolu_MouseHover);
            cmdSupprPeriodeTarifVolu.Click += new EventHandler(cmdSupprPeriodeTarifVolu_Click);
            cmdSauverPeriodeTarifVolu.MouseHover += new EventHandler(cmdSauverPeriodeTarifVolu_MouseHover);
            cmdSauverPeriodeTarifVolu.Click += new EventHandler(cmdSauverPeriodeTarifVolu_Click);

            cmdAjoutPeriodeTarifDegr.MouseHover += new EventHandler(cmdAjoutPeriodeTarifDegr_MouseHover);
            cmdAjoutPeriodeTarifDegr.Click += new EventHandler(cmdAjoutPeriodeTarifDegr_Click);
            cmdSupprPeriodeTarifDegr.MouseHover += new EventHandler(cmdSupprPeriodeTarifDegr_MouseHover);
            cmdSupprPeriodeTarifDegr.Click += new EventHandler(cmdSupprPeriodeTarifDegr_Click);
            cmdSauverPeriodeTarifDegr.MouseHover += new EventHandler(cmdSauverPeriodeTarifDegr_MouseHover);
            cmdSauverPeriodeTarifDegr.Click += new EventHandler(cmdSauverPeriodeTarifDegr_Click);

            cmdAjoutPeriodeActiviteAllEntAllDos.MouseHover += new EventHandler(cmdAjoutPeriodeActiviteAllEntAllDos_MouseHover);
            cmdAjoutPeriodeActiviteAllEntAllDos.Click += new EventHandler(cmdAjoutPeriodeActiviteAllEntAllDos_Click);
            cmdAjoutPeriodeActiviteEntDos.MouseHover += new EventHandler(cmdAjoutPeriodeActiviteEntDos_MouseHover);
            cmdAjoutPeriodeActiviteEntDos.Click += new EventHandler(cmdAjoutPeriodeActiviteEntDos_Click);
            cmdSauverPeriodeActiviteAllEntAllDos.MouseHover += new EventHandler(cmdSauverPeriodeActiviteAllEntAllDos_MouseHover);
            cmdSauverPeriodeActiviteAllEntAllDos.Click += new EventHandler(cmdSauverPeriodeActiviteAllEntAllDos_Click);
            cmdSauverPeriodeActiviteEntDos.MouseHover += new EventHandler(cmdSauverPeriodeActiviteEntDos_MouseHover);
            cmdSauverPeriodeActiviteEntDos.Click += new EventHandler(cmdSauverPeriodeActiviteEntDos_Click);
            cmdSupprPeriodeActiviteAllEntAllDos.MouseHover += new EventHandler(cmdSupprPeriodeActiviteAllEntAllDos_MouseHover);
            cmdSupprPeriodeActiviteAllEntAllDos.Click += new EventHandler(cmdSupprPeriodeActiviteAllEntAllDos_Click);
            cmdSupprPeriodeActiviteEntDos.MouseHover += new EventHandler(cmdSupprPeriodeActiviteEntDos_MouseHover);
            cmdSupprPeriodeActiviteEntDos.Click += new EventHandler(cmdSupprPeriodeActiviteEntDos_Click);

            // Pack, grouped-service and qualitative-activity grids also use the add, delete and
            // save trio.
            cmdSupprActivitePack.MouseHover += new EventHandler(cmdSupprActivitePack_MouseHover);
            cmdSupprActivitePack.Click += new EventHandler(cmdSupprActivitePack_Click);
            cmdAjoutActivitePack.MouseHover += new EventHandler(cmdAjoutActivitePack_MouseHover);
            cmdAjoutActivitePack.Click += new EventHandler(cmdAjoutActivitePack_Click);
            cmdSauverActivitePack.MouseHover += new EventHandler(cmdSauverActivitePack_MouseHover);
            cmdSauverActivitePack.Click += new EventHandler(cmdSauverActivitePack_Click);

            cmdSupprPrestationsProdRegrpt.MouseHover += new EventHandler(cmdSupprPrestationsProdRegrpt_MouseHover);
            cmdSupprPrestationsProdRegrpt.Click += new EventHandler(cmdSupprPrestationsProdRegrpt_Click);
            cmdAjoutPrestationsProdRegrpt.MouseHover += new EventHandler(cmdAjoutPrestationsProdRegrpt_MouseHover);
            cmdAjoutPrestationsProdRegrpt.Click += new EventHandler(cmdAjoutPrestationsProdRegrpt_Click);
            cmdSauverPrestationsProdRegrpt.MouseHover += new EventHandler(cmdSauverPrestationsProdRegrpt_MouseHover);
            cmdSauverPrestationsProdRegrpt.Click += new EventHandler(cmdSauverPrestationsProdRegrpt_Click);

            cmdSupprActiviteQualitat.MouseHover += new EventHandler(cmdSupprActiviteQualitat_MouseHover);
            cmdSupprActiviteQualitat.Click += new EventHandler(cmdSupprActiviteQualitat_Click);
            cmdAjoutActiviteQualitat.MouseHover += new EventHandler(cmdAjoutActiviteQualitat_MouseHover);
            cmdAjoutActiviteQualitat.Click += new EventHandler(cmdAjoutActiviteQualitat_Click);
            cmdSauverActiviteQualitat.MouseHover += new EventHandler(cmdSauverActiviteQualitat_MouseHover);
            cmdSauverActiviteQualitat.Click += new EventHandler(cmdSauverActiviteQualitat_Click);

            // The accounting-category grid has save, check-all and uncheck-all commands instead of
            // add and delete.
            cmdSauverProduitCategComptable.MouseHover += new EventHandler(cmdSauverProduitCategComptable_MouseHover);
            cmdSauverProduitCategComptable.Click += new EventHandler(cmdSauverProduitCategComptable_Click);
            cmdCheckProduitCategComptable.MouseHover += new EventHandler(cmdCheckProduitCategComptable_MouseHover);
            cmdCheckProduitCategComptable.Click += new EventHandler(cmdCheckProduitCategComptable_Click);
            cmdUncheckProduitCategComptable.MouseHover += new EventHandler(cmdUncheckProduitCategComptable_MouseHover);
            cmdUncheckProduitCategComptable.Click += new EventHandler(cmdUncheckProduitCategComptable_Click);

            // The Raz buttons each have their own hover and click handlers, one per grid.
            cmdRazPeriodeTarifVolu.MouseHover += new EventHandler(cmdRazPeriodeTarifVolu_MouseHover);
            cmdRazPeriodeTarifVolu.Click += new EventHandler(cmdRazPeriodeTarifVolu_Click);

            cmdRazPeriodeTarifDegr.MouseHover += new EventHandler(cmdRazPeriodeTarifDegr_MouseHover);
            cmdRazPeriodeTarifDegr.Click += new EventHandler(cmdRazPeriodeTarifDegr_Click);

            cmdRazPeriodeActiviteEntDos.MouseHover += new EventHandler(cmdRazPeriodeActiviteEntDos_MouseHover);
            cmdRazPeriodeActiviteEntDos.Click += new EventHandler(cmdRazPeriodeActiviteEntDos_Click);

            cmdRazPeriodeActiviteAllEntAllDos.MouseHover += new EventHandler(cmdRazPeriodeActiviteAllEntAllDos_MouseHover);
            cmdRazPeriodeActiviteAllEntAllDos.Click += new EventHandler(cmdRazPeriodeActiviteAllEntAllDos_Click);

            cmdRazGridDistKmSiteDoss.MouseHover += new EventHandler(cmdRazGridDistKmSiteDoss_MouseHover);
            cmdRazGridDistKmSiteDoss.Click += new EventHandler(cmdRazGridDistKmSiteDoss_Click);

            cmdRazPeriodeHistoDos.MouseHover += new EventHandler(cmdRazPeriodeHistoDos_MouseHover);
            cmdRazPeriodeHistoDos.Click += new EventHandler(cmdRazPeriodeHistoDos_Click);

            cmdRazActivitePack.MouseHover += new EventHandler(cmdRazActivitePack_MouseHover);
            cmdRazActivitePack.Click += new EventHandler(cmdRazActivitePack_Click);

            cmdRazActiviteQualitat.MouseHover += new EventHandler(cmdRazActiviteQualitat_MouseHover);
            cmdRazActiviteQualitat.Click += new EventHandler(cmdRazActiviteQualitat_Click);

            cmdRazPrestationsProdRegrpt.MouseHover += new EventHandler(cmdRazPrestationsProdRegrpt_MouseHover);
            cmdRazPrestationsProdRegrpt.Click += new EventHandler(cmdRazPrestationsProdRegrpt_Click);

            // The history-period buttons subscribe to Click only, with no MouseHover handler,
            // unlike the other period commands above.
            cmdSauverPeriodeHistoDos.Click += new EventHandler(cmdSauverPeriodeHistoDos_Click);
            cmdSupprPeriodeHistoDos.Click += new EventHandler(cmdSupprPeriodeHistoDos_Click);
            cmdAjoutPeriodeHistoDos.Click += new EventHandler(cmdAjoutPeriodeHistoDos_Click);

            // The cmdAide buttons are wired on Click only.
            cmdAideChkPtePrestationLieeLogicielComptabiliteTP.Click += new EventHandler(cmdAideChkPtePrestationLieeLogicielComptabiliteTP_Click);
            cmdAideChkPtePrestationLieeLogicielComptabiliteBULI.Click += new EventHandler(cmdAideChkPtePrestationLieeLogicielComptabiliteBULI_Click);
            cmdAideDbcPteNoEnregPrdRegrptTP.Click += new EventHandler(cmdAideDbcPteNoEnregPrdRegrptTP_Click);
            cmdAideDbcPteNoEnregPrdRegrptBULI.Click += new EventHandler(cmdAideDbcPteNoEnregPrdRegrptBULI_Click);
            cmdAideChkPteTypeSaisieTVA.Click += new EventHandler(cmdAideChkPteTypeSaisieTVA_Click);
            cmdAideChkPteTypeLiasseFiscale.Click += new EventHandler(cmdAideChkPteTypeLiasseFiscale_Click);
            cmdAideChkPtePrestationAjoutableDansPrestationsMissionDevis.Click += new EventHandler(cmdAideChkPtePrestationAjoutableDansPrestationsMissionDevis_Click);

            cmdAideGrpPteNoEnregPrdTypeEcritureNam.Click += new EventHandler(cmdAideGrpPteNoEnregPrdTypeEcritureNam_Click);

            cmdAideChkPteAffectationToAllModelesDevis.Click += new EventHandler(cmdAideChkPteAffectationToAllModelesDevis_Click);
            cmdAideGrpDestinationPrestationDevis.Click += new EventHandler(cmdAideGrpDestinationPrestationDevis_Click);
            cmdAideChkPteAjoutAutomPrestationOnModeleDevis.Click += new EventHandler(cmdAideChkPteAjoutAutomPrestationOnModeleDevis_Click);

            cmdAideChkPteTypeAssembleeGeneraleTP.Click += new EventHandler(cmdAideChkPteTypeAssembleeGeneraleTP_Click);
            cmdAideGrpModeValorisationProduitRegrptTP.Click += new EventHandler(cmdAideGrpModeValorisationProduitRegrptTP_Click);
            cmdAideGrpModeValorisationProduitRegrptBULI.Click += new EventHandler(cmdAideGrpModeValorisationProduitRegrptBULI_Click);
            cmdAideTxtPteQuantiteForfaitActiviteLettreMission.Click += new EventHandler(cmdAideTxtPteQuantiteForfaitActiviteLettreMission_Click);
            cmdAideTxtPteNombreStandardLettreMission.Click += new EventHandler(cmdAideTxtPteNombreStandardLettreMission_Click);
            cmdAideDbcPrdMissionTP.Click += new EventHandler(cmdAideDbcPrdMissionTP_Click);
            cmdAideDbcPrdMissionPACK.Click += new EventHandler(cmdAideDbcPrdMissionPACK_Click);
            cmdAideDbcPrdMissionBULI.Click += new EventHandler(cmdAideDbcPrdMissionBULI_Click);
            cmdAideDbcPrdMissionRemise.Click += new EventHandler(cmdAideDbcPrdMissionRemise_Click);
            cmdAideDbcCritereQualitatifTP.Click += new EventHandler(cmdAideDbcCritereQualitatifTP_Click);
            cmdAideDbcCritereQualitatifBULI.Click += new EventHandler(cmdAideDbcCritereQualitatifBULI_Click);
            cmdAideCalculerValorisationPackNam.Click += new EventHandler(cmdAideCalculerValorisationPackNam_Click);

            cmdAideChkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis.Click += new EventHandler(cmdAideChkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis_Click);

            // Main-menu items: colour choice, close, redisplay, add family, and delete or rename
            // products at the TP and FD levels.
            mnuChoixDesCouleursToolStripMenuItem.Click += new EventHandler(mnuChoixDesCouleursToolStripMenuItem_Click);
            mnuFermerToolStripMenuItem.Click += new EventHandler(mnuFermerToolStripMenuItem_Click);
            mnuReafficherDonneesToolStripMenuItem.Click += new EventHandler(mnuReafficherDonneesToolStripMenuItem_Click);
            mnuAddFamilleTPToolStripMenuItem.Click += new EventHandler(mnuAddFamilleTPToolStripMenuItem_Click);
            mnuAddFamilleFDToolStripMenuItem.Click += new EventHandler(mnuAddFamilleFDToolStripMenuItem_Click);
            mnuSupprimerProduitsTPToolStripMenuItem.Click += new EventHandler(mnuSupprimerProduitsTPToolStripMenuItem_Click);
            mnuSupprimerProduitsFDToolStripMenuItem.Click += new EventHandler(mnuSupprimerProduitsFDToolStripMenuItem_Click);
            mnuRenommerProduitsTPToolStripMenuItem.Click += new EventHandler(mnuRenommerProduitsTPToolStripMenuItem_Click);
            mnuRenommerProduitsFDToolStripMenuItem.Click += new EventHandler(mnuRenommerProduitsFDToolStripMenuItem_Click);

            // The Reafficher buttons are wired on Click only, one per grid.
            cmdReafficherTarifTarifVolu.Click += new EventHandler(cmdReafficherTarifTarifVolu_Click);
            cmdReafficherTarifTarifDegr.Click += new EventHandler(cmdReafficherTarifTarifDegr_Click);

            cmdReafficherPeriodeTarifDegr.Click += new EventHandler(cmdReafficherPeriodeTarifDegr_Click);
            cmdReafficherPeriodeTarifVolu.Click += new EventHandler(cmdReafficherPeriodeTarifVolu_Click);
            cmdReafficherPeriodeActiviteEntDos.Click += new EventHandler(cmdReafficherPeriodeActiviteEntDos_Click);
            cmdReafficherPeriodeActiviteAllEntAllDos.Click += new EventHandler(cmdReafficherPeriodeActiviteAllEntAllDos_Click);
            cmdReafficherPeriodeHistoDos.Click += new EventHandler(cmdReafficherPeriodeHistoDos_Click);

            cmdReafficherActivitePack.Click += new EventHandler(cmdReafficherActivitePack_Click);
            cmdReafficherActiviteQualitat.Click += new EventHandler(cmdReafficherActiviteQualitat_Click);
            cmdReafficherProduitCategComptable.Click += new EventHandler(cmdReafficherProduitCategComptable_Click);
            cmdReafficherPrestationsProdRegrpt.Click += new EventHandler(cmdReafficherPrestationsProdRegrpt_Click);
            cmdReafficherGridDistKmSiteDoss.Click += new EventHandler(cmdReafficherGridDistKmSiteDoss_Click);
            // The distance-in-km grid's add and delete line commands have Click handlers only.
            cmdSupprLineDistKmSiteDoss.Click += new EventHandler(cmdSupprLineDistKmSiteDoss_Click);
            cmdAjoutLineDistKmSiteDoss.Click += new EventHandler(cmdAjoutLineDistKmSiteDoss_Click);

            // Validating can cancel focus leaving this box through its CancelEventArgs.
            txtDistanceKilomAllEntAllColl.Validating += new CancelEventHandler(txtDistanceKilomAllEntAllColl_Validating);
        }

        /// <summary>
        /// Restores the saved expand checkbox state for the current user. The key is the form Name,
        /// a hyphen, and the user id passed through szNullVide. For example, a Name of
        /// "FrmGestionCodeProduits01" and user id "42" give the key "FrmGestionCodeProduits01-42",
        /// with the variable name "chkExpandTreeview".
        /// </summary>
        private void RensCtrlChkExpandTreeview()
        {
            TableDicoVal pTblDcv = new TableDicoVal();
            StruGestProdLoadForm argStrGestProdloadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

            // The structure is filled before use because its strArg carries what the open, lookup
            // and close calls below need.
            TransfererDatasToStruGestProdLoadFrm(ref argStrGestProdloadForm);

            // Opens against EnumBaseOpened.BaseGI, passing the enum defaults for both
            // exception-handling options.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(argStrGestProdloadForm.strArg, 3, EnumBaseOpened.BaseGI,
                default(EnumAffDialogException), default(EnumEndPrgException));

            // Must build exactly the same key and variable as chkExpandTreeview_CheckStateChanged,
            // otherwise the value written there would never be found here.
            pTblDcv.vszDcvClef = Name + "-" + ClassesDAO.CopyLibrary.szNullVide(argStrGestProdloadForm.strArg.GetUserIdCoalaFrm());
            pTblDcv.vszDcvVariable = chkExpandTreeview.Name;
            // The boolean returned by the lookup is not used. The next lines read
            // pTblDcv.viDcvValeurSmallInt in every case.
            ClassesDAO.RechEnregTables.bRechEnregTableDicoVal(argStrGestProdloadForm.strArg, pTblDcv);

            // Closed before the checkbox is touched. Changing CheckState can raise
            // chkExpandTreeview_CheckStateChanged, which opens its own connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(argStrGestProdloadForm.strArg.strTbaSql);

            // The stored small integer is turned into a boolean by bRenvBooleanWithInteger, then
            // passed through bChkNullFalse to obtain a CheckState. If the new state differs from
            // the current one, CheckStateChanged fires.
            chkExpandTreeview.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(pTblDcv.viDcvValeurSmallInt));
        }

        /// <summary>
        /// Saves the new checkbox state for the current user, then rebuilds the tree.
        /// </summary>
        private void chkExpandTreeview_CheckStateChanged(object eventSender, EventArgs eventArgs)
        {
            // While gLoadUnLoadFrm is true, nothing is saved or reloaded. This keeps programmatic
            // changes, such as the one in RensCtrlChkExpandTreeview, from writing the value
            // straight back.
            if (!gLoadUnLoadFrm)
            {
                TableDicoVal pTblDcv = new TableDicoVal();
                StruGestProdLoadForm vStrGestProdloadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

                TransfererDatasToStruGestProdLoadFrm(ref vStrGestProdloadForm);

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(vStrGestProdloadForm.strArg, 3, EnumBaseOpened.BaseGI,
                    default(EnumAffDialogException), default(EnumEndPrgException));

                // Same key and variable as in RensCtrlChkExpandTreeview, so the saved value and
                // the restored value match.
                pTblDcv.vszDcvClef = Name + "-" + ClassesDAO.CopyLibrary.szNullVide(vStrGestProdloadForm.strArg.GetUserIdCoalaFrm());
                pTblDcv.vszDcvVariable = chkExpandTreeview.Name;
                // The type number 103 is stored with the record. The reader in
                // RensCtrlChkExpandTreeview does not set or check it.
                pTblDcv.vlDcvTypeVariableNumero = 103;
                // The checkbox is read as a boolean, with false passed as the second argument,
                // then converted to an integer for the small-int column.
                pTblDcv.viDcvValeurSmallInt = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkExpandTreeview, false));
                // Both the argument structure and the record are passed by ref to
                // ReecritAjoutEnreg01.UpdateAddEnregInTableDicoVal.
                ReecritAjoutEnreg01.UpdateAddEnregInTableDicoVal(ref vStrGestProdloadForm.strArg, ref pTblDcv);

                // Closed before the tree reload, so the reload does not run while this connection
                // is still open.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(vStrGestProdloadForm.strArg.strTbaSql);

                // Called a second time, so the structure handed to the tree loader is rebuilt
                // after the save rather than reused from before it.
                TransfererDatasToStruGestProdLoadFrm(ref vStrGestProdloadForm);

                LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref vStrGestProdloadForm, false);
            }
        }

        /// <summary>
        /// Returns true when the user has either the billing-administrator right or the manager
        /// right, and false only when neither flag is set.
        /// </summary>
        private bool bDroitManagerOrAdmFacturationFrm()
        {
            if (gbDroitAdministrateurFacturation || gbDroitManager)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// Returns the product data stored in the Tag of the selected tree node. When no node is
        /// selected, it returns a freshly constructed StruGestionProduit instead.
        /// </summary>
        private StruGestionProduit strRenvStruGestionProduitNodeSelected()
        {
            TreeNode vTrvActivitesNode;
            StruGestionProduit vStrRenvOneProduitTvw = new StruGestionProduit(ArgumentsDAO, ClassesDAO);

            vTrvActivitesNode = trvActivites.SelectedNode;
            // bTesteIsNull guards the case where the tree has no selection, in which case
            // SelectedNode is null.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vTrvActivitesNode))
            {
                // The cast is not checked first, so a Tag holding any other type throws
                // InvalidCastException here.
                vStrRenvOneProduitTvw = (StruGestionProduit)vTrvActivitesNode.Tag;
            }

            return vStrRenvOneProduitTvw;

        }


    }
}
