/*
 * Drives a screen where the user picks a dossier and a year, browses missions in a tree, and works
 * through attribute tabs and grid tabs. The constructor creates the helper objects from the shared
 * ArgumentsDAO and ClassesDAO pair, builds the controls, and only then attaches every event
 * handler. TransfererDatasToStruMissionBudgetFrm collects the form's controls, combo values and
 * cached structures into a new StruMissionBudget, and can read the dossier record from SQL Server.
 * TransfererDatasToStruRecondPriberelFrm builds on that result and on the selected tree node. Tab
 * pages are shown and hidden by adding and removing them, with ClsTabControl.bSupprime recording
 * whether each page is currently detached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalneLia.BillingCore.ConstantsTypes;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
	public partial class FrmPriberelDossier01 : Form
	{
        /// <summary>
        /// Built in the constructor from the same ArgumentsDAO and ClassesDAO as the other helpers,
        /// so it works on the same arguments and library instances as the rest of the form.
        /// </summary>
        private ClsForDataCombo clsForDataComboDossier = null;

        /// <summary>
        /// These three structures are assigned unchanged into every StruMissionBudget that
        /// TransfererDatasToStruMissionBudgetFrm builds. Whatever they hold when that method runs
        /// is what the budget structure receives.
        /// </summary>
        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;
        private BillingDAO.ConstantsTypes.StruDroitsCollPriberel gStrDroitsCollPriberel;
        private BillingDAO.ConstantsTypes.StruCiviliteDossier gStrCiviliteDossier;

        public string gszCodeDossierPriberelFrm;

        private bool gbTestZonesRgltFrm;
        private bool gbTestTypeGestionPriberelFrm;
        private bool gbAnneeSvtePcdtePriberelFrm;
        private bool gbLoadTreeViewFrm;
        private bool gbLeaveDtgGridActDetFrm;
        private bool gbLeaveDtgGridPriberelGlobFrm;
        private bool gbLoadDataGridActDetFrm;
        private bool gbLoadDataGridPriberelGlobFrm;
        private bool gbRowValidatingDataGridActDetFrm;
        private bool gbRowValidatingDataGridPriberelGlobFrm;

        /// <summary>
        /// The three grids go to StruMissionBudget under different names: the global grid becomes
        /// grdDataGridPriberelGlob, the activities grid becomes grdDataGridPriberelDet, and the
        /// mission list becomes grdDataGridLstMiss.
        /// </summary>
        private CustomDataGridView dtgGridBudgetGlobalPriberel;
        private CustomDataGridView dtgGridActivitesPriberel;
        private CustomDataGridView dtgGridLstMission;

        /// <summary>
        /// Passed through unchanged, nulls included, into the matching VpdForActivitesPriberelAdd
        /// members at the end of TransfererDatasToStruMissionBudgetFrm. That method assigns them
        /// after Initialize, so they survive the reset.
        /// </summary>
        private int? gvlNoEnregPrdVpdForAddActivitesPriberelFrm;
        private string gvszCodeCollaboVpdForAddActivitesPriberelFrm;
        private int? gvlNoEnregMbuVpdForAddActivitesPriberelFrm;

        private IContainer components;
        internal SplitContainer SplitContainerTreeView;
        internal TreeView trvMissions;
        internal SplitContainer SplitContainerAttribGrid;
        internal TabControl TabControlAttributs;
        internal TabPage TabPageMission;
        internal TabControl TabControlGrids;
        internal TabPage TabPageGridActDet;
        internal TabPage TabPageGridPriberelGlob;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem FichierToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem mnuTraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuPeriodicitePriberelToolStripMenuItem;
        internal ToolStripMenuItem mnuModifPriberelAndMissionsToolStripMenuItem;
        internal ToolStripMenuItem mnuAffecterReporterCloturerLesActivitesToolStripMenuItem;
        internal Panel PanelTreeViewAndDbComboDoss;
        internal Panel panelChoixDossier;
        internal Button cmdOuvrirAbsences;
        internal Button cmdAlertesCollabo;
        internal Button cmdAideDbcDossier;
        internal Button cmdAnneeSvt;
        internal Button cmdAnneePcdt;
        internal Button cmdPlanifierTachesCollabo;
        internal Label Label1;
        internal ComboBox dbcAnnee;
        internal ComboBox dbcDossier;
        internal Label Label19;
        internal TabPage TabPageDossier;
        internal Button cmdEtatsBudgets;
        internal ToolStripMenuItem mnuModelesPriberelToolStripMenuItem1;
        internal ToolStripMenuItem mnuAlertesToolStripMenuItem;
        internal CheckBox chkPriseEnComptePeriodeConges;
        internal Button cmdAideTxtHeuresTotalesBudget;
        internal MaskedTextBox txtHeuresTotalesBudget;
        public Label lblTxtHeuresTotalesBudget;
        internal Label Label6;
        internal ComboBox dbcTypeBudgetMission;
        internal TextBox txtCodeMillesime;
        internal Label Label8;
        internal TextBox txtLibelleCodeMission;
        internal Label Label7;
        internal TextBox txtGroupeFacturation;
        internal Label Label3;
        internal TextBox txtNomDossierMission;
        internal Label Label4;
        internal TextBox txtEntiteFacturation;
        internal Label Label5;
        internal Label lblDateFinBudget;
        internal MaskedTextBox txtDateFinBudget;
        internal Label lblDateDebutBudget;
        internal MaskedTextBox txtDateDebutBudget;
        internal Label Label12;
        internal MaskedTextBox txtDateFinMission;
        internal Label Label11;
        internal MaskedTextBox txtDateDebutMission;
        internal Button cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth;
        public TextBox txtCodePostalDossier;
        public Label Label17;
        public TextBox txtAdresse3Dossier;
        public Label Label16;
        public TextBox txtAdresse1Dossier;
        public Label Label15;
        public TextBox txtTelephoneDossier;
        public Label Label14;
        public TextBox txtVilleDossier;
        public Label Label13;
        public TextBox txtAdresse2Dossier;
        public Label Label10;
        public TextBox txtRaisonSocialeDossier;
        public Label Label18;
        public TextBox txtNomDossierDossier;
        public Label Label9;
        public TextBox txtGroupeDossierDossier;
        public Label Label22;
        public TextBox txtEmailDossier;
        public Label Label21;
        public TextBox txtFaxDossier;
        public Label Label20;
        internal GroupBox grpAdresseDossier;
        public TextBox txtRespDossierDossier;
        public Label Label24;
        public TextBox txtExpComptSignDossier;
        public Label Label23;
        internal CheckBox chkDossierArchiveDossier;
        internal Panel panelButtonDatasActDet;
        internal Button cmdDelOneLineActDet;
        internal Button cmdAjoutOneLineActDet;
        internal Panel panelDataGridActDet;
        internal Panel panelButtonDatasPriberelGlobal;
        internal Button cmdDelOneLinePriberelGlobalPriberel;
        internal Button cmdAjoutOneLinePriberelGlobalPriberel;
        internal Panel panelDataGridPriberelGlobal;
        internal Button cmdPlanChargeCollabo;
        internal TabPage TabPageGridLstMission;
        internal Panel panelGridListeMissions;
        internal CheckBox chkMisVerrouillePriberel;
        internal CheckBox chkMisClotureePriberel;
        internal CheckBox chkMisVerrouilleeFacturation;
        internal CheckBox chkMisClotureeFacturation;
        internal CheckBox chkMisTransferee;
        internal Button cmdRazActDet;
        internal Button cmdRazPriberelGlobalPriberel;
        internal Button cmdGraphiqueDossier;
        internal Button cmdPlanningMultiColl;
        internal ToolStripMenuItem mnuPlanningsMulticollaborateursToolStripMenuItem;
        internal ToolStripMenuItem ParamètresToolStripMenuItem;
        internal ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal Button cmdPeriodicitePriberel;
        internal Button cmdModifPriberelAndMissions;
        internal Button cmdAffectCollabActDet;
        internal Button cmdAffectCollabPriberelGlob;
        internal Button cmdEtatsPlannings;
        internal ToolStripMenuItem mnuImprimerToolStripMenuItem;
        internal ToolStripMenuItem mnuPlanDeChargeCollaborateurToolStripMenuItem1;
        internal ToolStripMenuItem mnuEtatsBudgetsDesTempsToolStripMenuItem1;
        internal ToolStripMenuItem mnuGraphiquesBudgetsTempsToolStripMenuItem1;
        internal ToolStripMenuItem mnuEtatsPlanningsCollabToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator1;
        internal Button cmdReafficherListeActDet;
        internal Button cmdReafficherListePriberelGlobalPriberel;
        internal Button cmdAideChkBudgetRecondDecalerOneYear;
        internal CheckBox chkBudgetRecondDecalerOneYear;

        /// <summary>
        /// Set once in the constructor. The helper objects created there receive the same two
        /// instances, so every helper and this form share a single argument set and a single
        /// library set.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ContextMenuStrip01 ContextMenuStrip01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Each wrapper pairs a tab page with a bSupprime flag. The show and hide helpers below
        /// rely on that flag to avoid adding a page twice or removing a page that is absent, so any
        /// other code that adds or removes these pages must also keep the flag up to date.
        /// </summary>
        private ClsTabControl clsTabAttributsMission = new ClsTabControl();
        private ClsTabControl clsTabAttributsDossier = new ClsTabControl();

        private ClsTabControl clsTabGridActDet = new ClsTabControl();
        private ClsTabControl clsTabGridPriberelGlob = new ClsTabControl();
        private ClsTabControl clsTabGridLstMission = new ClsTabControl();

        /// <summary>
        /// Handed by reference to each StruMissionBudget together with trvMissions, so menus
        /// attached there are these same instances.
        /// </summary>
        private ContextMenuStrip contextMenuMission = new ContextMenuStrip();
        private ContextMenuStrip contextMenuDossier = new ContextMenuStrip();

        /// <summary>
        /// The control fields have no initializers and are created inside InitializeComponent.
        /// Every event subscription below therefore has to stay after that call, because
        /// subscribing on a still-null control would throw a NullReferenceException.
        /// </summary>
        public FrmPriberelDossier01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ContextMenuStrip01 = new ContextMenuStrip01(myArgumentsDAO, myClassesDAO);
            // Unlike the two lines above, this helper reads the properties just assigned rather
            // than the parameters. Both hold the same references because the properties were set
            // first.
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);

            clsForDataComboDossier = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;

            // Form-level events are attached here in the constructor, so they are in place before
            // the form is shown and Load fires.
            FormClosed += FrmPriberelDossier01_FormClosed;
            Load += FrmPriberelDossier01_Load;

            mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;

            // NodeMouseClick keeps trvMissions.Tag up to date on every click, and AfterSelect
            // reacts to a change of selection.
            trvMissions.NodeMouseClick += trvMissions_NodeMouseClick;
            trvMissions.AfterSelect += trvMissions_AfterSelect;
            dbcDossier.SelectedValueChanged += dbcDossier_SelectedValueChanged;
            dbcAnnee.SelectedValueChanged += dbcAnnee_SelectedValueChanged;

            cmdAideTxtHeuresTotalesBudget.Click += cmdAideTxtHeuresTotalesBudget_Click;
            cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Click += cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth_Click;
            cmdAideChkBudgetRecondDecalerOneYear.Click += cmdAideChkBudgetRecondDecalerOneYear_Click;

            cmdEtatsBudgets.Click += cmdEtatsBudgets_Click;
            cmdEtatsBudgets.MouseHover += cmdEtatsBudgets_MouseHover;
            cmdEtatsPlannings.Click += cmdEtatsPlannings_Click;
            cmdEtatsPlannings.MouseHover += cmdEtatsPlannings_MouseHover;
            cmdAnneePcdt.Click += cmdAnneePcdt_Click;
            cmdAnneePcdt.MouseHover += cmdAnneePcdt_MouseHover;
            cmdAnneeSvt.Click += cmdAnneeSvt_Click;
            cmdAnneeSvt.MouseHover += cmdAnneeSvt_MouseHover;
            cmdAideDbcDossier.Click += cmdAideDbcDossier_Click;
            cmdPlanningMultiColl.Click += cmdPlanningMultiColl_Click;
            cmdPlanningMultiColl.MouseHover += cmdPlanningMultiColl_MouseHover;
            cmdPlanifierTachesCollabo.Click += cmdPlanifierTachesCollabo_Click;
            cmdPlanifierTachesCollabo.MouseHover += cmdPlanifierTachesCollabo_MouseHover;
            cmdGraphiqueDossier.Click += cmdGraphiqueDossier_Click;
            cmdGraphiqueDossier.MouseHover += cmdGraphiqueDossier_MouseHover;
            cmdPlanChargeCollabo.Click += cmdPlanChargeCollabo_Click;
            cmdPlanChargeCollabo.MouseHover += cmdPlanChargeCollabo_MouseHover;
            cmdOuvrirAbsences.Click += cmdOuvrirAbsences_Click;
            cmdOuvrirAbsences.MouseHover += cmdOuvrirAbsences_MouseHover;

            cmdModifPriberelAndMissions.Click += cmdModifPriberelAndMissions_Click;
            cmdModifPriberelAndMissions.MouseHover += cmdModifPriberelAndMissions_MouseHover;
            cmdAlertesCollabo.Click += cmdAlertesCollabo_Click;
            cmdAlertesCollabo.MouseHover += cmdAlertesCollabo_MouseHover;
            cmdPeriodicitePriberel.Click += cmdPeriodicitePriberel_Click;
            cmdPeriodicitePriberel.MouseHover += cmdPeriodicitePriberel_MouseHover;

            mnuModelesPriberelToolStripMenuItem1.Click += mnuModelesPriberelToolStripMenuItem1_Click;
            mnuPeriodicitePriberelToolStripMenuItem.Click += mnuPeriodicitePriberelToolStripMenuItem_Click;
            mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Click += mnuAffecterReporterCloturerLesActivitesToolStripMenuItem_Click;
            mnuEtatsPlanningsCollabToolStripMenuItem.Click += mnuEtatsPlanningsCollabToolStripMenuItem_Click;
            mnuEtatsBudgetsDesTempsToolStripMenuItem1.Click += mnuEtatsBudgetsDesTempsToolStripMenuItem1_Click;
            mnuGraphiquesBudgetsTempsToolStripMenuItem1.Click += mnuGraphiquesBudgetsTempsToolStripMenuItem1_Click;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            mnuModifPriberelAndMissionsToolStripMenuItem.Click += mnuModifPriberelAndMissionsToolStripMenuItem_Click;
            mnuPlanDeChargeCollaborateurToolStripMenuItem1.Click += mnuPlanDeChargeCollaborateurToolStripMenuItem1_Click;
            mnuAlertesToolStripMenuItem.Click += mnuAlertesToolStripMenuItem_Click;
            mnuPlanningsMulticollaborateursToolStripMenuItem.Click += mnuPlanningsMulticollaborateursToolStripMenuItem_Click;

            // Budget fields use Validated rather than TextChanged or CheckedChanged, so their
            // handlers run only once focus leaves the control and validation has passed, not on
            // every keystroke.
            txtDateDebutBudget.Validated += txtDateDebutBudget_Validated;
            txtDateFinBudget.Validated += txtDateFinBudget_Validated;
            txtHeuresTotalesBudget.Validated += txtHeuresTotalesBudget_Validated;
            chkPriseEnComptePeriodeConges.Validated += chkPriseEnComptePeriodeConges_Validated;
            chkBudgetRecondDecalerOneYear.Validated += chkBudgetRecondDecalerOneYear_Validated;
            dbcTypeBudgetMission.SelectedValueChanged += dbcTypeBudgetMission_SelectedValueChanged;

            cmdReafficherListeActDet.Click += cmdReafficherListeActDet_Click;
            cmdAjoutOneLineActDet.Click += cmdAjoutOneLineActDet_Click;
            cmdAjoutOneLineActDet.MouseHover += cmdAjoutOneLineActDet_MouseHover;
            cmdDelOneLineActDet.Click += cmdDelOneLineActDet_Click;
            cmdDelOneLineActDet.MouseHover += cmdDelOneLineActDet_MouseHover;
            cmdAffectCollabActDet.Click += cmdAffectCollabActDet_Click;
            cmdAffectCollabActDet.MouseHover += cmdAffectCollabActDet_MouseHover;
            cmdRazActDet.MouseHover += cmdRazActDet_MouseHover;
            cmdRazActDet.Click += cmdRazActDet_Click;

            cmdReafficherListePriberelGlobalPriberel.Click += cmdReafficherListePriberelGlobalPriberel_Click;
            cmdAjoutOneLinePriberelGlobalPriberel.Click += cmdAjoutOneLinePriberelGlobalPriberel_Click;
            cmdAjoutOneLinePriberelGlobalPriberel.MouseHover += cmdAjoutOneLinePriberelGlobalPriberel_MouseHover;
            cmdDelOneLinePriberelGlobalPriberel.Click += cmdDelOneLinePriberelGlobalPriberel_Click;
            cmdDelOneLinePriberelGlobalPriberel.MouseHover += cmdDelOneLinePriberelGlobalPriberel_MouseHover;
            cmdAffectCollabPriberelGlob.Click += cmdAffectCollabPriberelGlob_Click;
            cmdAffectCollabPriberelGlob.MouseHover += cmdAffectCollabPriberelGlob_MouseHover;
            cmdRazPriberelGlobalPriberel.MouseHover += cmdRazPriberelGlobalPriberel_MouseHover;
            cmdRazPriberelGlobalPriberel.Click += cmdRazPriberelGlobalPriberel_Click;
        }

        /// <summary>
        /// Opens the grid colour dialog for the current user, whose id is passed as the
        /// collaborator code.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmChoiceColorsGrid01 frmChoiceColorsGrid01 = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO);
            frmChoiceColorsGrid01.gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            // ShowDialog blocks until the dialog closes. The flag tested next is read only after
            // the user has finished, and the tree is reloaded only when the dialog reports
            // validation. Cancelling leaves the tree as it was.
            frmChoiceColorsGrid01.ShowDialog();

            if (frmChoiceColorsGrid01.gbValiderFrm) LoadTreeViewAfterSelectionCollOrMonthFrm();
        }

        /// <summary>
        /// Builds a StruRecondPriberel from the same data as a mission budget. It reads the
        /// selected tree node first, then builds the budget with a SQL lookup of the dossier, then
        /// copies the year, the dossier code and the check box states across. The ref parameter is
        /// replaced by a new instance, so the value the caller passed in is not used.
        /// </summary>
        private void TransfererDatasToStruRecondPriberelFrm(ref StruRecondPriberel strRecondPriberelArg, bool bForLoadTreeviewArg)
        {
            StruMissionBudget strMissionBudgetLoc = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            StruGestionMissDossPriberel strGestionMissDossPriberelLoc = strRenvStruMissionBudgetNodeSelected();

            // Passing true makes the callee open the database and fill
            // strTablesMission.strDosDossier from the dossier combo. The dossier code copied
            // further down comes from that record. The callee also assigns a new instance through
            // the ref parameter.
            TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetLoc, true);
            strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();
            // strArg is assigned before RensStruFiltrePrcp01 receives it, so the filter is built
            // from the same argument set as the mission budget. Swapping these two lines would
            // pass the value Initialize left behind.
            strRecondPriberelArg.strArg = strMissionBudgetLoc.strArg;
            strRecondPriberelArg.RensStruFiltrePrcp01(strRecondPriberelArg.strArg);
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            // Mission record numbers are taken from the selected node only when the structure is
            // not being built for a tree load. The old-mission number and the budget mission
            // number both receive that one value.
            if (!bForLoadTreeviewArg)
            {
                strRecondPriberelArg.vlNoEnregMisOld = strGestionMissDossPriberelLoc.strTablesMission.strMis.vlMisNoEnreg;
                strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier = strGestionMissDossPriberelLoc.strTablesMission.strMis.vlMisNoEnreg;
            }

            strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier = strMissionBudgetLoc.vlYearPriberel;
            strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier = strMissionBudgetLoc.strTablesMission.strDosDossier.vszDosCodeDossier;
            strRecondPriberelArg.viGrpEnregMissOnModWhatDatas = 1;
            strRecondPriberelArg.bTraitementLettMiss = false;

            // The check boxes are read directly here rather than copied from strMissionBudgetLoc.
            // The recond-shift flag is read both here and inside
            // TransfererDatasToStruMissionBudgetFrm, so the two structures match as long as the
            // box does not change in between.
            strRecondPriberelArg.bPriseEnComptePeriodeCongesForPriberel = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPriseEnComptePeriodeConges, false));
            strRecondPriberelArg.bBudgetRecondDecalerOneYear = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkBudgetRecondDecalerOneYear, false));
        }

        /// <summary>
        /// Always starts from a new, initialized StruMissionBudget assigned through the ref
        /// parameter, so nothing from the caller's object carries over. With bRechDatasOnSqlArg
        /// false no database access happens and the dossier record inside strTablesMission is left
        /// as Initialize set it.
        /// </summary>
        private void TransfererDatasToStruMissionBudgetFrm(ref StruMissionBudget strMissionBudgetArg, bool bRechDatasOnSqlArg)
        {
            strMissionBudgetArg = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
            strMissionBudgetArg.Initialize();

            strMissionBudgetArg.strArg = ArgumentsDAO.strArg;
            strMissionBudgetArg.strFiltrePrcp01 = gStrFiltrePrcp01;

            // Runs only after strArg and strFiltrePrcp01 are in place. Moving it above them would
            // run it against the freshly initialized values.
            strMissionBudgetArg.SetCodePaysAndDecimalesForMonnaie();

            strMissionBudgetArg.strDroitsCollPriberel = gStrDroitsCollPriberel;
            strMissionBudgetArg.strCiviliteDossier = gStrCiviliteDossier;

            // Controls are reference types, so the structure works directly on this form's tree,
            // menus, text boxes and grids rather than on copies. Changes it makes appear on
            // screen.
            strMissionBudgetArg.trvTreeView = trvMissions;
            strMissionBudgetArg.contextMenuDossier = contextMenuDossier;
            strMissionBudgetArg.contextMenuMission = contextMenuMission;

            strMissionBudgetArg.strTestDateDebFinMissBudget.txtDateDebut = txtDateDebutBudget;
            strMissionBudgetArg.strTestDateDebFinMissBudget.txtDateFin = txtDateFinBudget;

            strMissionBudgetArg.txtHeuresTotalesBudget = txtHeuresTotalesBudget;

            strMissionBudgetArg.grdDataGridPriberelGlob = dtgGridBudgetGlobalPriberel;
            strMissionBudgetArg.grdDataGridPriberelDet = dtgGridActivitesPriberel;
            strMissionBudgetArg.grdDataGridLstMiss = dtgGridLstMission;

            // The dossier code comes from the combo's selected value. The year comes from the year
            // combo's displayed text, converted to an integer.
            strMissionBudgetArg.szCodeDossierPriberel = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossier);
            strMissionBudgetArg.vlYearPriberel = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcAnnee), true, false);
            // Both budget dates are parsed from the masked text boxes' raw Text, so what is typed
            // in the mask is what gets converted.
            strMissionBudgetArg.strTestDateDebFinMissBudget.vDateDebutForm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutBudget.Text, true));

            strMissionBudgetArg.strTestDateDebFinMissBudget.vDateFinForm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinBudget.Text, true));
            // The combo exposes only a label, so the budget management mode code is looked up from
            // that label text.
            strMissionBudgetArg.szNewCodeModeGestionBudget = ClassesDAO.Missions06.szRenvCodeModeGestionBudgetWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcTypeBudgetMission));
            // The total budget hours text is converted to a number of minutes for the
            // distribution, so a value typed as hours and minutes is stored in minutes.
            strMissionBudgetArg.vlNombreMinutesTotalesBudgetRepartition = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtHeuresTotalesBudget.Text, true), false, true);

            strMissionBudgetArg.bBudgetRecondDecalerOneYear = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkBudgetRecondDecalerOneYear, false));

            // The dossier code must be placed in strDosDossier before
            // bRechEnregTableDossiersWithCode is given that structure to search with. The
            // connection is opened just before the lookup and closed right after it.
            if (bRechDatasOnSqlArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
                strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier = strMissionBudgetArg.szCodeDossierPriberel;
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strDosDossier);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }

            // These three values are assigned last and after Initialize, so the reset at the start
            // of the method cannot clear them.
            strMissionBudgetArg.vlNoEnregPrdVpdForActivitesPriberelAdd = gvlNoEnregPrdVpdForAddActivitesPriberelFrm;
            strMissionBudgetArg.vszCodeCollaboVpdForActivitesPriberelAdd = gvszCodeCollaboVpdForAddActivitesPriberelFrm;
            strMissionBudgetArg.vlNoEnregMbuVpdForActivitesPriberelAdd = gvlNoEnregMbuVpdForAddActivitesPriberelFrm;
        }

        /// <summary>
        /// Adds the page only when its wrapper says it is detached, so repeated calls never insert
        /// a duplicate. TabPages.Add appends at the end, so tab order follows call order: after
        /// HideAllOngletsAttributsFrm, showing the mission page and then the dossier page puts the
        /// mission page first.
        /// </summary>
        private void AfficherTabPageAttributsFrm(ref ClsTabControl clsTabControlArg)
        {
            if (clsTabControlArg.bSupprime)
            {
                TabControlAttributs.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }

            // Runs even when the page was already present, undoing the Visible = false that the
            // hide helper sets.
            TabControlAttributs.Visible = true;
        }

        /// <summary>
        /// Same pattern as the attribute version, applied to TabControlGrids and its three grid
        /// pages. Pages come back in the order this method is called for them.
        /// </summary>
        private void AfficherTabPageGridFrm(ref ClsTabControl clsTabControlArg)
        {
            if (clsTabControlArg.bSupprime)
            {
                TabControlGrids.TabPages.Add(clsTabControlArg.tabPage);
                clsTabControlArg.bSupprime = false;
            }

            TabControlGrids.Visible = true;
        }

        /// <summary>
        /// Hides the whole control first, then detaches the dossier and mission pages that are
        /// still attached. The flag is set alongside each removal, so the next show call knows to
        /// add the page back.
        /// </summary>
        private void HideAllOngletsAttributsFrm()
        {
            TabControlAttributs.Visible = false;

            if (!clsTabAttributsDossier.bSupprime)
            {
                clsTabAttributsDossier.bSupprime = true;
                TabControlAttributs.TabPages.Remove(clsTabAttributsDossier.tabPage);
            }

            if (!clsTabAttributsMission.bSupprime)
            {
                clsTabAttributsMission.bSupprime = true;
                TabControlAttributs.TabPages.Remove(clsTabAttributsMission.tabPage);
            }
        }

        /// <summary>
        /// Detaches each of the three grid pages that is still attached and marks it as removed. A
        /// page that is already detached is skipped, so calling this twice is harmless.
        /// </summary>
        private void HideAllOngletsGridFrm()
        {
            TabControlGrids.Visible = false;

            if (!clsTabGridActDet.bSupprime)
            {
                clsTabGridActDet.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabGridActDet.tabPage);
            }

            if (!clsTabGridPriberelGlob.bSupprime)
            {
                clsTabGridPriberelGlob.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabGridPriberelGlob.tabPage);
            }

            if (!clsTabGridLstMission.bSupprime)
            {
                clsTabGridLstMission.bSupprime = true;
                TabControlGrids.TabPages.Remove(clsTabGridLstMission.tabPage);
            }
        }

        private void trvMissions_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The tree's Tag holds the clicked node only after a right-click. Any click with
            // another button clears it, so code reading the Tag sees a node only until the next
            // non-right click.
            if (e.Button == MouseButtons.Right) trvMissions.Tag = e.Node; else trvMissions.Tag = null;
        }

        /// <summary>
        /// Every tree node is expected to carry a StruGestionMissDossPriberel in its Tag. A node whose
        /// Tag is null yields null here, and any other Tag type throws on the cast.
        /// </summary>
        private StruGestionMissDossPriberel strRenvStruMissionBudgetNodeSelected()
        {
            TreeNode trvNodeLoc;

            // When no node is selected, the freshly constructed structure is returned, so callers
            // get a non-null value in that case.
            StruGestionMissDossPriberel strGestionMissDossPriberelLoc = new StruGestionMissDossPriberel(ArgumentsDAO, ClassesDAO);
            trvNodeLoc = trvMissions.SelectedNode;

            // Only the node itself is checked. The cast then runs on whatever the node's Tag
            // holds.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(trvNodeLoc))
                strGestionMissDossPriberelLoc = (StruGestionMissDossPriberel)trvNodeLoc.Tag;

            return strGestionMissDossPriberelLoc;
        }
    }
}
