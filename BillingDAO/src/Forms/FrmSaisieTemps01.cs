/*
 * Drives a time-entry form: the constructor stores the shared ArgumentsDAO and ClassesDAO, builds
 * helper objects from them and attaches every control handler. Before work is handed on,
 * TransfDatasToStruPlannCollPriberelFrm rebuilds a fresh StruPlannCollPriberel from the current
 * control values and option flags, and SetToStruPlannCollPriberelTypeGridFrm picks which of the
 * two grids that structure points at. A right-click in the month/week tree stores the clicked node
 * in the tree's Tag. The context menu built by InitialiseContextMenuStrip reads that node back and
 * sends each item to a print or Excel export routine chosen by the item's Name.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using LanvaFen.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.BillingCore.ConstantsTypes;
using static BillingDAO.Libraries.ArgumentsDAO;
using static BillingDAO.Libraries.ClassesDAO;
using static BillingDAO.EnumResources;

namespace BillingDAO.Forms
{
    public partial class FrmSaisieTemps01 : Form
    {
        /// <summary>
        /// The control fields are declared without initializers, so they stay null until
        /// InitializeComponent runs. Every handler subscription must therefore come after that
        /// call, while the data objects and helpers are set up before it.
        /// </summary>
        public FrmSaisieTemps01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The properties must be set before the helpers below are built, because
            // DataGridView01 and both combo helpers read them rather than the constructor
            // arguments.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            // Each combo gets its own ClsForDataCombo instance, one for the collaborator list and
            // one for the comment list, so state kept by one helper never touches the other.
            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCommentaire = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            // The form-level key handler is attached here, apart from the tree, combo and button
            // handlers that follow.
            KeyDown += FrmSaisieTemps01_KeyDown;
            // NodeMouseClick is the only place that fills trvMoisSemaines.Tag, which the week
            // context menu later reads. AfterSelect is attached as a separate handler.
            Load += FrmSaisieTemps01_Load; trvMoisSemaines.NodeMouseClick += trvMoisSemaines_NodeMouseClick; trvMoisSemaines.AfterSelect += trvMoisSemaines_AfterSelect;
            // A change of month or of collaborator is each handled on its own. The values are read
            // again from these combos whenever TransfDatasToStruPlannCollPriberelFrm rebuilds the
            // planning structure.
            dbcMoisPlanning.SelectedValueChanged += dbcMoisPlanning_SelectedValueChanged;
            dbcCollaborateur.SelectedValueChanged += dbcCollaborateur_SelectedValueChanged;
            // One handler serves the whole-year checkbox. Its state is read again in
            // TransfDatasToStruPlannCollPriberelFrm each time the structure is rebuilt.
            chkAfficherAllDaysInYearColl.CheckStateChanged += chkAfficherAllDaysInYear_CheckStateChanged;
            // The year and month navigation buttons each get a click handler and a hover handler.
            cmdYearPcdt.Click += cmdYearPcdt_Click; cmdYearPcdt.MouseHover += cmdYearPcdt_MouseHover; cmdYearSvt.Click += cmdYearSvt_Click; cmdYearSvt.MouseHover += cmdYearSvt_MouseHover;
            cmdMoisPcdt.Click += cmdMoisPcdt_Click; cmdMoisPcdt.MouseHover += cmdMoisPcdt_MouseHover;
            cmdMoisSvt.Click += cmdMoisSvt_Click; cmdMoisSvt.MouseHover += cmdMoisSvt_MouseHover;
            // Menu items and their matching toolbar buttons, such as absences and alerts, are
            // wired to separate handlers, one per control.
            mnuSaisieFraisDeboursAllTimeToolStripMenuItem.Click += mnuSaisieFraisDeboursAllTimeToolStripMenuItem_Click;
            mnuChoixDesCouleursToolStripMenuItem.Click += mnuChoixDesCouleursToolStripMenuItem_Click;
            mnuOuvrirPlanningPriberelOneCollabToolStripMenuItem.Click += mnuOuvrirPlanningPriberelOneCollabToolStripMenuItem_Click;
            cmdPlanningCollabo.Click += cmdPlanningCollabo_Click; cmdPlanningCollabo.MouseHover += cmdPlanningCollabo_MouseHover;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem.Click += mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem_Click;
            mnuOuvrirAbsencesCollaborateurToolStripMenuItem.Click += mnuOuvrirAbsencesCollaborateurToolStripMenuItem_Click;
            cmdOuvrirAbsences.Click += cmdOuvrirAbsences_Click; cmdOuvrirAbsences.MouseHover += cmdOuvrirAbsences_MouseHover;
            cmdAlertesCollabo.Click += cmdAlertesCollabo_Click; cmdAlertesCollabo.MouseHover += cmdAlertesCollabo_MouseHover;
            mnuOuvrirLesAlertesToolStripMenuItem.Click += mnuOuvrirLesAlertesToolStripMenuItem_Click;
            mnuExportExcelFraisDeboursToolStripMenuItem.Click += mnuExportExcelFraisDeboursToolStripMenuItem_Click;
            mnuExportExcelTempsToolStripMenuItem.Click += mnuExportExcelTempsToolStripMenuItem_Click;
            mnuExportExcelFraisMissionToolStripMenuItem.Click += mnuExportExcelFraisMissionToolStripMenuItem_Click;
            mnuImprFraisMissionToolStripMenuItem.Click += mnuImprFraisMissionToolStripMenuItem_Click;
            mnuImprSaisieFraisDeboursToolStripMenuItem.Click += mnuImprSaisieFraisDeboursToolStripMenuItem_Click;
            mnuImprSaisieTempsRuptJourToolStripMenuItem.Click += mnuImprSaisieTempsRuptJourToolStripMenuItem_Click;
            mnuImprSaisieTempsRuptDossierToolStripMenuItem.Click += mnuImprSaisieTempsRuptDossierToolStripMenuItem_Click;
            cmdAideDbcCollaborateur.Click += cmdAideDbcCollaborateur_Click;
            //  - FD
            cmdAddOneLineSaisieFD.Click += cmdAddOneLineSaisieFD_Click; cmdAddOneLineSaisieFD.MouseHover += cmdAddOneLIneSaisieFD_MouseHover;
            cmdDelOneLineSaisieFD.Click += cmdDelOneLineSaisieFD_Click; cmdDelOneLineSaisieFD.MouseHover += cmdDelOneLineSaisieFD_MouseHover;
            cmdReafficherSaisieFD.Click += cmdReafficherSaisieFD_Click; cmdReafficherSaisieFD.MouseHover += cmdReafficherSaisieFD_MouseHover;
            cmdExportExcelSaisieFD.Click += cmdExportExcelSaisieFD_Click; cmdExportExcelSaisieFD.MouseHover += cmdExportExcelSaisieFD_MouseHover;
            cmdImprimerSaisieFD.Click += cmdImprimerSaisieFD_Click; cmdImprimerSaisieFD.MouseHover += cmdImprimerSaisieFD_MouseHover;

            // The kilometre button and the comment combo sit on the expense tabs and are wired
            // with the expense-entry controls rather than with the time-entry ones.
            cmdRensVpdTxtNombreKM.MouseHover += cmdRensVpdTxtNombreKM_MouseHover;
            cmdRensVpdTxtNombreKM.Click += cmdRensVpdTxtNombreKM_Click;
            dbcCommentaire.SelectedValueChanged += dbcCommentaire_SelectedValueChanged;
            //  - Temps
            cmdAddOneLineSaisieTemps.Click += cmdAddOneLineSaisieTemps_Click; cmdAddOneLineSaisieTemps.MouseHover += cmdAddOneLIneSaisieTemps_MouseHover;
            cmdDelOneLineSaisieTemps.Click += cmdDelOneLineSaisieTemps_Click; cmdDelOneLineSaisieTemps.MouseHover += cmdDelOneLineSaisieTemps_MouseHover;
            cmdReafficherSaisieTemps.Click += cmdReafficherSaisieTemps_Click; cmdReafficherSaisieTemps.MouseHover += cmdReafficherSaisieTemps_MouseHover;
            cmdVoirCompteClient.Click += cmdVoirCompteClient_Click;
            cmdExportExcelSaisieTemps.Click += cmdExportExcelSaisieTemps_Click; cmdExportExcelSaisieTemps.MouseHover += cmdExportExcelSaisieTemps_MouseHover;
            cmdImprimerSaisieTemps.Click += cmdImprimerSaisieTemps_Click; cmdImprimerSaisieTemps.MouseHover += cmdImprimerSaisieTemps_MouseHover;
        }
        /// <summary>
        /// These data objects are fixed at construction and used by every helper and by each
        /// StruPlannCollPriberel built by this form.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        private ClsForDataCombo clsForDataComboCollabo;
        private ClsForDataCombo clsForDataComboCommentaire;
        /// <summary>
        /// One ClsTabControl per tab page: mission expenses, expenses and disbursements, and
        /// billing comment.
        /// </summary>
        private ClsTabControl clsTabFraisMission = new ClsTabControl();
        private ClsTabControl clsTabFraisDebours = new ClsTabControl();
        private ClsTabControl clsTabCommentaireFacturation = new ClsTabControl();
        /// <summary>
        /// These are the two grids a StruPlannCollPriberel can point at: dtgGridTP for time lines
        /// and dtgGridFD for the expenses and disbursements tab.
        /// </summary>
        private CustomDataGridView dtgGridTP;
        private CustomDataGridView dtgGridFD;
        /// <summary>
        /// These public fields can be read and set from outside the form. Nothing in this code
        /// reads them.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;
        public string gszCodeCollaboVpdFrm;
        public DateTime? gvMoisSelectionneFrm;
        private bool gbTestZonesRgltFrm;
        private bool gbLoadTreeViewFrm;
        private StruDroitsCollPriberel gStrDroitsCollPriberel;
        private StruFiltrePrcp01 gStrFiltrePrcp01;
        private bool gbLoadDbComboCommentFacturationFrm;
        private bool gbDbComboCommentFactuSelectedValueChangedFrm;
        private bool gbTxtCommentaireFacturationValidatingFrm;
        private bool gbLeaveDtgGridSaisieTempsFrm;
        private bool gbLoadDtgGridSaisieTempsFrm;
        private bool gbRowValidatingDtgGridSaisieTempsFrm;
        private bool gbRowEnterDtgGridSaisieTempsFrm;
        private bool gbCellValidatedDtgGridSaisieTempsFrm;
        private bool gbCellValidatingDtgGridSaisieTempsFrm;
        private bool gbLeaveDtgGridSaisieFDFrm;
        private bool gbLoadDtgGridSaisieFDFrm;
        private bool gbRowValidatingDtgGridSaisieFDFrm;
        private bool gbRowEnterDtgGridSaisieFDFrm;
        private bool gbAddNewAfterRowEnterDtgGridSaisieFDFrm;
        private bool gbCellValidatedDtgGridSaisieFDFrm;
        private bool gbCellValidatingDtgGridSaisieFDFrm;
        /// <summary>
        /// These option flags are copied by value into strSaisieTemps each time
        /// TransfDatasToStruPlannCollPriberelFrm runs. A later change reaches the callee only once
        /// the structure has been rebuilt.
        /// </summary>
        private bool gbSaisieAssisteeSaisieTempsFrm;
        private bool gbSaisieColonneCodeActiviteSaisieTempsFrm;
        private bool gbSaisieColonneCodeActiviteFraisDeboursFrm;
        private bool gbSaisieLibelleLibreSaisieFDFrm;
        private bool gbTesterSaisieColonneActiviteNonPrevueSaisieTempsFrm;
        private bool gbSaisieForfaitActiviteFrm;
        private bool gbFactActPrevActivationFrm;
        private bool gbStockageJustificatifFMInBddSqlFrm;
        private bool gbReglesACRABULIActivationFrm;
        /// <summary>
        /// The month-locked flag is passed on the same way, as bMoisTempsVerrouilleFrm.
        /// </summary>
        private bool gbMoisTempsVerrouilleFrm;
        //
        private int? gvlNoEnregProKM;
        /// <summary>
        /// The fields come in pairs, a nullable record number and a GUID string, one pair for each
        /// expense kind: kilometres, restaurant, toll, transport, other travel costs and comment.
        /// </summary>
        private string gvszProGuidKm;
        private int? gvlNoEnregProRestaurant;
        private string gvszProGuidRestaurant;
        private int? gvlNoEnregProPeage;
        private string gvszProGuidPeage;
        private int? gvlNoEnregProTransport;
        private string gvszProGuidTransport;
        private int? gvlNoEnregProFraisDepAutres;
        private string gvszProGuidFraisDepAutres;
        private int? gvlNoEnregProCommentaire;
        private string gvszProGuidCommentaire;
        //
        private IContainer components;
        internal Panel panelGridAndDbCombo;
        internal Panel panelGrid012;
        internal Panel panelChoixCollabo;
        internal Button cmdOuvrirAbsences;
        internal Button cmdAlertesCollabo;
        internal Button cmdAideDbcCollaborateur;
        internal Button cmdMoisSvt;
        internal Button cmdMoisPcdt;
        internal Button cmdPlanningCollabo;
        internal Label Label1;
        internal ComboBox dbcMoisPlanning;
        internal ComboBox dbcCollaborateur;
        internal Label Label19;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem FichierToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem TraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuImprimerToolStripMenuItem;
        internal ToolStripMenuItem mnuImprFraisMissionToolStripMenuItem;
        internal ToolStripMenuItem mnuImprSaisieFraisDeboursToolStripMenuItem;
        internal ToolStripMenuItem mnuImprSaisieTempsToolStripMenuItem;
        internal ToolStripMenuItem ParamètresToolStripMenuItem;
        internal ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal ToolStripMenuItem mnuOuvrirPlanningPriberelOneCollabToolStripMenuItem;
        internal ToolStripMenuItem mnuSaisieFraisDeboursAllTimeToolStripMenuItem;
        internal ToolStripMenuItem mnuOuvrirAbsencesCollaborateurToolStripMenuItem;
        internal ToolStripMenuItem mnuOuvrirLesAlertesToolStripMenuItem;
        internal Panel panelDataGridSaisieTemps;
        internal Panel panelButtonDatasSaisieTemps;
        internal Button cmdReafficherSaisieTemps;
        internal Button cmdDelOneLineSaisieTemps;
        internal Button cmdAddOneLineSaisieTemps;
        internal Button cmdExportExcelSaisieTemps;
        internal Panel panelButtonsAndGridTP;
        internal SplitContainer splitContainerPrincipal;
        internal SplitContainer splitContainerMoisSemFMKMFD;
        internal TreeView trvMoisSemaines;
        internal TabControl tabControlFMKMFD;
        internal TabPage tabPageFMKM;
        internal TabPage tabPageFD;
        internal TabPage tabPageCommentaireFacturation;
        internal Panel panelDataGridSaisieFD;
        internal Panel panelButtonDatasSaisieFD;
        internal Button cmdExportExcelSaisieFD;
        internal Button cmdReafficherSaisieFD;
        internal Button cmdDelOneLineSaisieFD;
        internal Button cmdAddOneLineSaisieFD;
        internal TextBox txtCommentaireFacturation;
        public Label Label2;
        public TextBox txtLieu;
        public Label Label16;
        public Label Label6;
        public Label Label5;
        public Label Label4;
        public Label Label3;
        public Label Label8;
        internal TextBox txtFMCommentaire;
        public Label Label7;
        public Label Label12;
        public Label Label13;
        public Label Label14;
        public Label Label15;
        public Label Label11;
        public Label Label10;
        public Label Label9;
        internal Panel panelForFMKMFD;
        internal CheckBox chkAfficherAllDaysInYearColl;
        internal TextBox txtFMAutresTVA;
        internal TextBox txtFMAutresTTC;
        internal TextBox txtFMRestaurantTVA;
        internal TextBox txtFMRestaurantTTC;
        internal TextBox txtFMParkingPeageTVA;
        internal TextBox txtFMParkingPeageTTC;
        internal TextBox txtFMTransportTVA;
        internal TextBox txtFMTransportTTC;
        internal TextBox txtNombreKM;
        internal Panel panelForDbComboCommentaireFactu;
        internal Panel panelForTxtCommentaireFactu;
        internal Label Label17;
        internal ComboBox dbcCommentaire;
        internal Label Label20;
        internal Button cmdImprimerSaisieTemps;
        internal Button cmdImprimerSaisieFD;
        internal ToolStripMenuItem mnuExportExcelToolStripMenuItem;
        internal ToolStripMenuItem mnuExportExcelFraisMissionToolStripMenuItem;
        internal ToolStripMenuItem mnuExportExcelFraisDeboursToolStripMenuItem;
        internal ToolStripMenuItem mnuExportExcelTempsToolStripMenuItem;
        internal Panel panelSubButtonsAndGridTP;
        internal Panel panelCompteur01;
        internal Label lblCompteur01;
        internal Label lblTotalHeuresTP;
        internal ToolStripMenuItem mnuTraiterLignesTpsActivitesNonPrevuesToolStripMenuItem;
        internal Button cmdYearSvt;
        internal Button cmdYearPcdt;
        internal ToolStripMenuItem mnuImprSaisieTempsRuptDossierToolStripMenuItem;
        internal ToolStripMenuItem mnuImprSaisieTempsRuptJourToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator1;
        internal ToolStripSeparator ToolStripSeparator2;
        public Button cmdRensVpdTxtNombreKM;
        internal Button cmdVoirCompteClient;
        /// <summary>
        /// Points strSaisieTemps at the grid that matches the requested kind. Temps selects
        /// dtgGridTP and FraisDeboursOnglet selects dtgGridFD. Aucun, and any value with no case
        /// such as FraisDeboursComplet, leaves grdDataGridTP as it was, which on a freshly built
        /// structure is whatever Initialize set. The enum itself is always recorded, so the callee
        /// can still tell which kind was asked for even when no grid was assigned.
        /// </summary>
        private void SetToStruPlannCollPriberelTypeGridFrm(ref StruPlannCollPriberel strPlannCollPriberelArg,
                                                      EnumGridSaisieTemps enumGridSaisieTempsArg)
        {
            switch (enumGridSaisieTempsArg)
            {
                case EnumGridSaisieTemps.Temps:
                    strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP = dtgGridTP;
                    break;
                case EnumGridSaisieTemps.FraisDeboursOnglet:
                    strPlannCollPriberelArg.strSaisieTemps.grdDataGridTP = dtgGridFD;
                    break;
                case EnumGridSaisieTemps.Aucun:
                    break;
            }
            strPlannCollPriberelArg.strSaisieTemps.enumGridSaisieTemps = enumGridSaisieTempsArg;
        }

        private void TransfDatasToStruPlannCollPriberelFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, EnumGridSaisieTemps enumGridSaisieTempsArg)
        {
            // The ref argument is always replaced with a fresh StruPlannCollPriberel, so nothing the
            // caller set on it beforehand survives; every field the callee needs must be filled
            // below.
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            // Initialize runs right after construction and before any field is assigned, so the
            // values set below override its defaults.
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            // This must follow the strArg assignment on the previous line, because the application
            // code is read from the strArg just copied in.
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            // The whole-year checkbox is turned into a plain bool here. It decides below whether
            // the period covers one month or the full calendar year.
            strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAfficherAllDaysInYearColl, false));
            //
            strPlannCollPriberelArg.vDateDebutBua = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(
                ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));
            //
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua))
            {
                // The month end and the year are derived only when the month combo's text gave a
                // start date. For example, a March selection yields the first and last day of
                // March, and the year is taken from that start date.
                strPlannCollPriberelArg.vDateFinBua = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.vDateDebutBua);
                strPlannCollPriberelArg.vlYearBua = ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.vDateDebutBua);
            }
            else
            {
                // When the combo text gives no date, both the end date and the year are cleared,
                // so the structure carries no period at all.
                strPlannCollPriberelArg.vDateFinBua = null;
                strPlannCollPriberelArg.vlYearBua = null;
            }
            //
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua) &&
                strPlannCollPriberelArg.strSaisieTemps.bAfficherCalendCollOnYearFrm)
            {
                // In whole-year mode the period is widened to the calendar year of the selected
                // month. A June selection in year Y becomes 1 January Y through 31 December Y.
                // vlYearBua stays correct because the year does not change.
                strPlannCollPriberelArg.vDateDebutBua =
                    Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.vDateDebutBua), 1, 1);
                // The year is read from the start date that has just been rewritten. That start
                // date lies in the same year, so the range always ends in the year it began.
                strPlannCollPriberelArg.vDateFinBua =
                    Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.vDateDebutBua), 12, 31);
            }
            //
            strPlannCollPriberelArg.szCodeCollaboBua = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(
            dbcCollaborateur);
            //
            SetToStruPlannCollPriberelTypeGridFrm(ref strPlannCollPriberelArg, enumGridSaisieTempsArg);
            // The collaborator code above comes from the combo's SelectedValue, while the month is
            // parsed from the displayed text. The tree view and the total-hours label are passed
            // as control references, so the callee can refill and update them directly.
            strPlannCollPriberelArg.strSaisieTemps.trvTreeView = trvMoisSemaines;
            strPlannCollPriberelArg.strSaisieTemps.lblTotalHeuresTP = lblTotalHeuresTP;

            // These entry-mode flags are copied from the form's fields as they stand now, so the
            // order in which they are set elsewhere does not matter as long as it happens before
            // this call.
            strPlannCollPriberelArg.strSaisieTemps.bSaisieColonneCodeActiviteSaisieTemps = gbSaisieColonneCodeActiviteSaisieTempsFrm;
            strPlannCollPriberelArg.strSaisieTemps.bSaisieColonneCodeActiviteFraisDebours = gbSaisieColonneCodeActiviteFraisDeboursFrm;
            strPlannCollPriberelArg.strSaisieTemps.bSaisieLibelleLibreSaisieFD = gbSaisieLibelleLibreSaisieFDFrm;
            strPlannCollPriberelArg.strSaisieTemps.bTesterSaisieColonneActiviteNonPrevueSaisieTemps = gbTesterSaisieColonneActiviteNonPrevueSaisieTempsFrm;

            strPlannCollPriberelArg.strSaisieTemps.bSaisieAssisteeSaisieTemps = gbSaisieAssisteeSaisieTempsFrm;
            strPlannCollPriberelArg.strSaisieTemps.bSaisieForfaitActivite = gbSaisieForfaitActiviteFrm;
            strPlannCollPriberelArg.strSaisieTemps.bFactActPrevActivation = gbFactActPrevActivationFrm;
            strPlannCollPriberelArg.strSaisieTemps.bStockageJustificatifFMInBddSql = gbStockageJustificatifFMInBddSqlFrm;
            strPlannCollPriberelArg.strSaisieTemps.bReglesACRABULIActivation = gbReglesACRABULIActivationFrm;
            // The billing comment and the place text are passed through vszRenvoieVariantChaine
            // rather than used as raw Text.
            strPlannCollPriberelArg.strSaisieTemps.vszCommentaireFacturationFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireFacturation.Text, true);
            strPlannCollPriberelArg.strSaisieTemps.vszLieuSaisieTempsFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLieu.Text, true);
            strPlannCollPriberelArg.strSaisieTemps.bMoisTempsVerrouilleFrm = gbMoisTempsVerrouilleFrm;
            // The week context menu is handed on with the structure, so the callee can attach it
            // to the tree.
            strPlannCollPriberelArg.strSaisieTemps.contextMenuCollabSemaine = contextMenuCollabSemaineFrm;
        }

        /// <summary>
        /// A right-click stores the clicked node in the tree's Tag, and any other button clears it.
        /// The context menu handler therefore acts only on the node most recently right-clicked,
        /// and does nothing after a left-click.
        /// </summary>
        private void trvMoisSemaines_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                trvMoisSemaines.Tag = e.Node;
            }
            else
            {
                trvMoisSemaines.Tag = null;
            }
        }
        /// <summary>
        /// The menu is created empty with the form. It has items only after
        /// InitialiseContextMenuStrip has run.
        /// </summary>
        private ContextMenuStrip contextMenuCollabSemaineFrm = new ContextMenuStrip();
        /// <summary>
        /// Each actionable item of the week context menu calls this shared handler. It works only
        /// when a node was right-clicked, and it picks the print or export routine from the Name of
        /// the clicked item.
        /// </summary>
        private void contextMenuCollabSemaineFrm_Click(object sender, EventArgs e)
        {
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(trvMoisSemaines.Tag))
            {
                StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                // This is a direct cast, so a node whose Tag holds another type throws
                // InvalidCastException instead of being skipped.
                StruGestionSaisieTemps strGestionSaisieTemps = (StruGestionSaisieTemps)((TreeNode)trvMoisSemaines.Tag).Tag;
                // Sélectionner la semaine visée par la sélection par le clic droit
                strRenvStruGestionSaisieTempsNodeSelected();
                // When this date guard trips, the user sees a message asking for a collaborator or
                // week, and nothing is printed or exported.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strGestionSaisieTemps.vDateFin, strGestionSaisieTemps.vDateFin) != 0 ||
                    ClassesDAO.CopyLibrary.iCompDateNull(strGestionSaisieTemps.vDateDebut, strGestionSaisieTemps.vDateDebut) != 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner le collaborateur ou la semaine.", "Sage Gestion Cabinet Experts");
                    return;
                }
                // The structure is built with Aucun, so no grid is assigned to it. Every branch
                // below passes its own grid kind to the routine it calls.
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel, EnumGridSaisieTemps.Aucun);
                // The cast assumes the sender is a ToolStripMenuItem. Each case string must match
                // a Name set in InitialiseContextMenuStrip, and an unknown name falls through
                // without doing anything.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case "imprimerFraisMission":
                        ImprimerExportExcelFraisMissionFrm("E", false); break;
                    case "imprimerSaisieTempsRuptDossier":
                        // Both time-entry items call the same routine with the Temps grid kind.
                        // They differ only in grouping: by file here, by day in the next case.
                        ImprimerExportVersExcelSaisieTempsFrm("E", EnumGridSaisieTemps.Temps, EnumImprSaisieTemps.RuptureDossier, false);
                        break;
                    case "imprimerSaisieTempsRuptJour":
                        ImprimerExportVersExcelSaisieTempsFrm("E", EnumGridSaisieTemps.Temps, EnumImprSaisieTemps.RuptureJour, false);
                        break;
                    case "imprimerFraisDebours":
                        // Expenses and disbursements use the FraisDeboursComplet grid kind and are
                        // always grouped by file.
                        ImprimerExportVersExcelSaisieTempsFrm("E", EnumGridSaisieTemps.FraisDeboursComplet, EnumImprSaisieTemps.RuptureDossier, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the week context menu. It has three top-level entries, with the time-entry entry
        /// opening a submenu of two grouping choices, and each leaf entry is routed to
        /// contextMenuCollabSemaineFrm_Click.
        /// </summary>
        private void InitialiseContextMenuStrip()
        {
            // The items are cleared first, so calling this again rebuilds the menu instead of
            // adding duplicate entries.
            this.contextMenuCollabSemaineFrm.Items.Clear();
            ToolStripMenuItem imprimerFraisMission = new ToolStripMenuItem();
            imprimerFraisMission.Name = "imprimerFraisMission";
            imprimerFraisMission.Text = "Imprimer les frais de mission";
            this.contextMenuCollabSemaineFrm.Items.Add(imprimerFraisMission);
            imprimerFraisMission.Click += new EventHandler(contextMenuCollabSemaineFrm_Click);
            //
            ToolStripMenuItem ImprimerSaisieTemps = new ToolStripMenuItem();
            ImprimerSaisieTemps.Name = "imprimerSaisieTemps";
            ImprimerSaisieTemps.Text = "Imprimer la saisie des temps";
            this.contextMenuCollabSemaineFrm.Items.Add(ImprimerSaisieTemps);
            ToolStripMenuItem imprimerRuptJour = new ToolStripMenuItem();
            imprimerRuptJour.Name = "imprimerSaisieTempsRuptJour";
            imprimerRuptJour.Text = "Rupture par jour";
            ImprimerSaisieTemps.DropDownItems.Add(imprimerRuptJour);
            imprimerRuptJour.Click += new EventHandler(contextMenuCollabSemaineFrm_Click);
            // The variable is reused for the second child. The first child has already been added
            // and subscribed, so reassigning the variable leaves it in place.
            imprimerRuptJour = new ToolStripMenuItem();
            imprimerRuptJour.Name = "imprimerSaisieTempsRuptDossier";
            imprimerRuptJour.Text = "Rupture par dossier";
            ImprimerSaisieTemps.DropDownItems.Add(imprimerRuptJour);
            imprimerRuptJour.Click += new EventHandler(contextMenuCollabSemaineFrm_Click);
            //
            ToolStripMenuItem imprimerFraisDebours = new ToolStripMenuItem();
            // The Name must stay equal to the "imprimerFraisDebours" case in
            // contextMenuCollabSemaineFrm_Click, or clicks on this entry will do nothing.
            imprimerFraisDebours.Name = "imprimerFraisDebours";
            imprimerFraisDebours.Text = "Imprimer les frais et débours";
            this.contextMenuCollabSemaineFrm.Items.Add(imprimerFraisDebours);
            imprimerFraisDebours.Click += new EventHandler(contextMenuCollabSemaineFrm_Click);
        }
    }
}
