/*
 * Shows and edits one collaborator's planned activities for the month chosen in a combo, or for
 * that month's whole calendar year. Each action rebuilds a StruPlannCollPriberel from the
 * collaborator combo, the month combo's text and the year checkbox through
 * TransfDatasToStruPlannCollPriberelFrm, which also reads the collaborator's lock record from the
 * database. AfficherPlanningCollaboFrm passes that struct with a StruGridGenerForm bound to
 * dtgGrid to the budget classes, which refill the grid. Button-column clicks go through
 * dtgGridPlanning_CellClick, and date, hours and done edits go through
 * dtgViewForAffectTpsPriberel02_CellValidated. Two private flags keep these handlers quiet during
 * Load and while the grid is refilled. gbActiviteModifiee reports changes back to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Planning window for one collaborator, covering the combo month or, with the checkbox, the
    /// whole calendar year. Grid edits are passed cell by cell to the budget classes. The caller
    /// sets rights and preselection through the public fields before showing it.
    /// </summary>
    public class FrmPriberelPlanning05 : Form
    {
        /// <summary>
        /// Created in the constructor and used only in Load, where it runs the collaborator query
        /// and binds the result to dbcCollaborateur.
        /// </summary>
        private ClsForDataCombo clsForDataComboCollabo;
        /// <summary>
        /// Not created by the designer code. AddDataGridFrm creates it during Load, so it is null
        /// until then. Every StruGridGenerForm built by TransfDatasToStruGridGenerFrm points at it.
        /// </summary>
        private CustomDataGridView dtgGrid;
        /// <summary>
        /// Read only once, when the grid is created during Load, so it must be set before the form
        /// is shown.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;
        /// <summary>
        /// Month to preselect, handed to the month combo loader during Load.
        /// </summary>
        public DateTime? gvMoisSelectionneFrm;
        /// <summary>
        /// Collaborator to preselect. Null or empty falls back to the logged-in user's id.
        /// </summary>
        public string gvszCodeCollaboFrm;
        /// <summary>
        /// Set to true after time entries, deletions, carry-forwards and hours edits. This form
        /// never sets it back to false, so the caller can read it after the window closes.
        /// </summary>
        public bool gbActiviteModifiee;
        /// <summary>
        /// Gates the collaborator, month and year-checkbox handlers. It stays false until Load has
        /// bound the collaborator combo.
        /// </summary>
        private bool gbTestZonesRgltFrm;
        /// <summary>
        /// Gates the cell edit handler. It is false until Load finishes and also while the grid is
        /// being refilled.
        /// </summary>
        private bool gbEvtValidatedActivateFrm;
        /// <summary>
        /// Holds the default value until LoadCollaboAndDroitUtilisateurFrm runs in Load. After that
        /// each parameter build copies it, and Load reads it to enable menus and buttons.
        /// </summary>
        private StruDroitsCollPriberel gStrDroitsCollPriberel;
        /// <summary>
        /// Designer container, disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Empty in the designer code. The grid created in AddDataGridFrm is added here and docked
        /// to fill it.
        /// </summary>
        internal Panel panelGrid015;
        /// <summary>
        /// Top selection bar holding the collaborator and month combos, the month arrows, the year
        /// checkbox and the small shortcut buttons.
        /// </summary>
        internal Panel panelChoixCollabo;
        /// <summary>
        /// Next-month arrow. Its click only moves dbcMoisPlanning, and that combo's handler does
        /// the refresh.
        /// </summary>
        internal Button cmdMoisSvt;
        /// <summary>
        /// Previous-month arrow. It works the same way as cmdMoisSvt, in the other direction.
        /// </summary>
        internal Button cmdMoisPcdt;
        /// <summary>
        /// Its current text is quoted inside the message that bExistsCollabAndDateSelectFrm shows
        /// when no month is chosen.
        /// </summary>
        internal Label lblDbcMoisPlanning;
        /// <summary>
        /// Month combo. The month start is parsed from its displayed text, not from its value. It
        /// is filled during Load, after refreshes are allowed.
        /// </summary>
        internal ComboBox dbcMoisPlanning;
        /// <summary>
        /// Collaborator combo bound in Load. Its selected value is the collaborator code used by
        /// every parameter build.
        /// </summary>
        internal ComboBox dbcCollaborateur;
        internal Label Label19;
        /// <summary>
        /// When checked, the range is widened from the combo month to its calendar year.
        /// AfficherPlanningCollaboFrm rewrites its label with the year after each refresh.
        /// </summary>
        internal CheckBox chkAfficherAllMonthsCurrentYear;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem FichierToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem mnuTraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuImprimerToolStripMenuItem;
        /// <summary>
        /// Runs the carry-forward over the grid lines and refreshes with budget recalculation when
        /// the call reports success.
        /// </summary>
        internal ToolStripMenuItem mnuReporterLesActivitesDuMoisCourantToolStripMenuItem;
        internal Panel panelGridDbcCollabo;
        internal ToolStripMenuItem mnuImprimerLePlanningToolStripMenuItem;
        /// <summary>
        /// Hidden in Load for users with neither administrator nor manager rights.
        /// </summary>
        internal ToolStripMenuItem mnuImprCollabAvecPlanningGlobalToolStripMenuItem;
        internal ToolStripMenuItem mnuImprActivitesRestantAPlanifierToolStripMenuItem;
        /// <summary>
        /// Hidden in Load under the same rights rule as the global variant. Both print handlers
        /// call the same launcher with a different boolean.
        /// </summary>
        internal ToolStripMenuItem mnuImprCollabAvecPlanningDetailleToolStripMenuItem;
        internal Button cmdAlertesCollabo;
        internal ToolStripMenuItem mnuOuvrirLesAlertesToolStripMenuItem;
        internal ToolStripMenuItem mnuImprAbsencesToolStripMenuItem;
        internal Button cmdOuvrirAbsences;
        internal ToolStripMenuItem mnuOuvrirLesAbsencesToolStripMenuItem;
        internal Button cmdAideDbcCollaborateur;
        internal ToolStripMenuItem ParamètresToolStripMenuItem;
        internal ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        /// <summary>
        /// Enabled only when the user has the right to see load plans.
        /// </summary>
        internal Button cmdPlanChargeCollabo;
        /// <summary>
        /// Disabled in Load for users with neither administrator nor manager rights.
        /// </summary>
        internal Button cmdEtatsBudgets;
        /// <summary>
        /// Disabled in Load under the same rights rule as cmdEtatsBudgets.
        /// </summary>
        internal Button cmdCalendPlanning;
        internal ToolStripSeparator ToolStripSeparator1;
        internal ToolStripMenuItem mnuPlanDeChargeCollaborateurToolStripMenuItem;
        internal ToolStripMenuItem mnuEtatsPlanningCollabToolStripMenuItem;
        internal ToolStripMenuItem mnuEtatsBudgetsDesTempsToolStripMenuItem;
        internal ToolStripMenuItem mnuCalendrierPlanningToolStripMenuItem;
        internal Button cmdEtatsPlannings;
        internal ToolStripSeparator ToolStripSeparator2;

        /// <summary>
        /// Shared arguments. Its strArg gives the logged-in user id, the application code and the
        /// database settings that each parameter struct copies.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Entry point to the library and budget classes that do the database work, the grid
        /// filling and the report launches for this form.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Holds the generic grid handlers that the grid's key, leave, formatting, parsing and
        /// dirty-state events are forwarded to.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Stores both arguments and builds the helpers from them. The designer layout comes next,
        /// then the icon, and then every event handler is attached in code.
        /// </summary>
        public FrmPriberelPlanning05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both are stored first, because each helper built on the next lines receives them.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            // The helper objects are created before InitializeComponent. The icon is set after it
            // so that it replaces the one the designer code loads from resources.
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            // The Load handler is wired here with the other handlers, not in the designer code.
            base.Load += new EventHandler(FrmPriberelPlanning05_Load);
            mnuChoixDesCouleursToolStripMenuItem.Click += new EventHandler(mnuChoixDesCouleursToolStripMenuItem_Click);
            // The three selection handlers below refresh only when gbTestZonesRgltFrm is true.
            // This keeps Load's own combo assignments from refreshing too early.
            dbcCollaborateur.SelectedValueChanged += new EventHandler(dbcCollaborateur_SelectedValueChanged);
            dbcMoisPlanning.SelectedValueChanged += new EventHandler(dbcMoisPlanning_SelectedValueChanged);
            chkAfficherAllMonthsCurrentYear.CheckStateChanged += new EventHandler(chkAfficherAllMonthsCurrentYear_CheckStateChanged);
            // Each shortcut button has a Click handler and a MouseHover handler. The hover
            // handlers hand the tooltip text to BudgetsActivites03.
            cmdMoisPcdt.Click += new EventHandler(cmdMoisPcdt_Click);
            cmdMoisPcdt.MouseHover += new EventHandler(cmdMoisPcdt_MouseHover);
            cmdMoisSvt.Click += new EventHandler(cmdMoisSvt_Click);
            cmdMoisSvt.MouseHover += new EventHandler(cmdMoisSvt_MouseHover);
            cmdAlertesCollabo.Click += new EventHandler(cmdAlertesCollabo_Click);
            cmdAlertesCollabo.MouseHover += new EventHandler(cmdAlertesCollabo_MouseHover);
            cmdOuvrirAbsences.Click += new EventHandler(cmdOuvrirAbsences_Click);
            cmdOuvrirAbsences.MouseHover += new EventHandler(cmdOuvrirAbsences_MouseHover);
            cmdCalendPlanning.Click += new EventHandler(cmdCalendPlanning_Click);
            cmdCalendPlanning.MouseHover += new EventHandler(cmdCalendPlanning_MouseHover);
            cmdPlanChargeCollabo.Click += new EventHandler(cmdPlanChargeCollabo_Click);
            cmdPlanChargeCollabo.MouseHover += new EventHandler(cmdPlanChargeCollabo_MouseHover);
            cmdEtatsBudgets.Click += new EventHandler(cmdEtatsBudgets_Click);
            cmdEtatsBudgets.MouseHover += new EventHandler(cmdEtatsBudgets_MouseHover);
            cmdEtatsPlannings.Click += new EventHandler(cmdEtatsPlannings_Click);
            cmdEtatsPlannings.MouseHover += new EventHandler(cmdEtatsPlannings_MouseHover);
            // Several menu items share handlers with the shortcut buttons. Alerts, absences, load
            // plan, planning reports, budget reports and calendar each go through one Ouvrir...
            // method.
            mnuFermerToolStripMenuItem.Click += new EventHandler(mnuFermerToolStripMenuItem_Click);
            mnuReporterLesActivitesDuMoisCourantToolStripMenuItem.Click += new EventHandler(mnuReporterLesActivitesDuMoisCourantToolStripMenuItem_Click);
            mnuImprimerLePlanningToolStripMenuItem.Click += new EventHandler(mnuImprimerLePlanningToolStripMenuItem_Click);
            mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Click += new EventHandler(mnuImprCollabAvecPlanningGlobalToolStripMenuItem_Click);
            mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Click += new EventHandler(mnuImprCollabAvecPlanningDetailleToolStripMenuItem_Click);
            mnuImprActivitesRestantAPlanifierToolStripMenuItem.Click += new EventHandler(mnuImprActivitesRestantAPlanifierToolStripMenuItemClick);
            mnuOuvrirLesAlertesToolStripMenuItem.Click += new EventHandler(mnuOuvrirLesAlertesToolStripMenuItem_Click);
            mnuImprAbsencesToolStripMenuItem.Click += new EventHandler(mnuImprAbsencesToolStripMenuItem_Click);
            mnuOuvrirLesAbsencesToolStripMenuItem.Click += new EventHandler(mnuOuvrirLesAbsencesToolStripMenuItem_Click);
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Click += new EventHandler(mnuPlanDeChargeCollaborateurToolStripMenuItem_Click);
            mnuEtatsPlanningCollabToolStripMenuItem.Click += new EventHandler(mnuEtatsPlanningCollabToolStripMenuItem_Click);
            mnuEtatsBudgetsDesTempsToolStripMenuItem.Click += new EventHandler(mnuEtatsBudgetsDesTempsToolStripMenuItem_Click);
            mnuCalendrierPlanningToolStripMenuItem.Click += new EventHandler(mnuCalendrierPlanningToolStripMenuItem_Click);
            // The grid's own events are not wired here, because the grid does not exist yet.
            // AddDataGridFrm wires them when Load creates it.
            cmdAideDbcCollaborateur.Click += new EventHandler(cmdAideDbcCollaborateur_Click);
        }

        /// <summary>
        /// Opens the grid colour settings and, when they are validated, redraws the planning with
        /// budget recalculation.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The colour dialog is opened for the logged-in user, not the selected collaborator.
            FrmChoiceColorsGrid01 frmChoiceColorsGrid = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO)
            {
                gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm()
            };
            // Modal. The check below runs only after the dialog has closed.
            frmChoiceColorsGrid.ShowDialog();
            // The grid is redrawn only when the user validates the dialog.
            if (frmChoiceColorsGrid.gbValiderFrm)
            {
                AfficherPlanningCollaboFrm(true);
            }
        }

        /// <summary>
        /// Builds grid parameters bound to this form's grid, with the country code and money
        /// decimals taken from the current arguments.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // The incoming value is replaced rather than updated, so any initialisation the caller
            // did on its own instance is discarded.
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            // Set last so the budget classes write into this form's grid. Before Load has run,
            // dtgGrid is still null here.
            strGridGenerFormArg.grdDataGrid = dtgGrid;
        }

        /// <summary>
        /// Rebuilds the planning parameters from the current combo and checkbox state. Nothing is
        /// cached between calls, so the struct always matches what the screen shows at that moment.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberelFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Both table objects start empty. RechOrAddInCollaborateurVerrou fills them, and the
            // collaborator table then travels on in strPlannMultiColl.
            TableCollaborateurVerrou tableCollaborateurVerrou = new TableCollaborateurVerrou();
            TableCollaborateurs tableCollaborateurs = new TableCollaborateurs();
            // Like the grid builder, this replaces whatever the caller passed in, so the
            // Initialize calls made by callers are superseded here.
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            strPlannCollPriberelArg.strDroitsCollPriberel = gStrDroitsCollPriberel;
            // The collaborator code comes from the combo's selected value. An empty result is what
            // bExistsCollabAndDateSelectFrm treats as no collaborator.
            strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateur);
            // The month start is parsed from the combo's text, not its value.
            // vDateDebutMonthOfDbCombo keeps that month even when the range is widened to the year
            // below, and it is what the absences and alerts windows receive.
            strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));
            strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthOfDbCombo = strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter))
            {
                strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter);
                // Only an explicit true widens the range; a null from the checkbox helper counts
                // as unchecked. Example: with March selected the range is 1–31 March, and when
                // checked it becomes 1 January to 31 December of the same year.
                if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAfficherAllMonthsCurrentYear, false) == true)
                {
                    strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter);
                    strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter);
                }
            }
            else
            {
                // With no month chosen the end date is null, and bExistsCollabAndDateSelectFrm
                // then reports the missing month.
                strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter = null;
            }
            // Always true for this form, so the built struct always asks for the date column.
            strPlannCollPriberelArg.strPlannForAffecter.bAffColonneDateForAffecter = true;
            // Each call opens the database, reads or creates the collaborator's lock record for
            // the range end, and closes it again. This method runs on every grid click, validation
            // and refresh.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, default(EnumAffDialogException), default(EnumEndPrgException));
            // The lock lookup is keyed by this collaborator code. With no collaborator selected it
            // is still called, with an empty or null code.
            tableCollaborateurs.vszColCodeCollabo = strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter;
            // Receives the range end. For a year display that is 31 December, not the end of the
            // combo month.
            ClassesDAO.BudgetsActivites01.RechOrAddInCollaborateurVerrou(ref strPlannCollPriberelArg.strArg, ref tableCollaborateurVerrou, ref tableCollaborateurs, ref strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            // This is the collaborator record that TransfDatasToStruGestionPlannMultiColl later
            // copies into the load-plan request.
            strPlannCollPriberelArg.strPlannMultiColl.strCol = tableCollaborateurs;
            // The lock record's integer flag chooses global or detailed planning, and it drives
            // the window title set after each refresh.
            strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tableCollaborateurVerrou.viCvrAffichePlanningMissionBudgetGlobal);
            // The Bua fields mirror the collaborator and range, and they are what the selection
            // check and several reports read.
            strPlannCollPriberelArg.szCodeCollaboBua = strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter;
            strPlannCollPriberelArg.vDateDebutBua = strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter;
            strPlannCollPriberelArg.vDateFinBua = strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter;
        }

        /// <summary>
        /// Needs strPlannMultiColl.strCol to have been filled by
        /// TransfDatasToStruPlannCollPriberelFrm first. The only caller in this form runs that
        /// build on the line just before.
        /// </summary>
        private void TransfDatasToStruGestionPlannMultiColl(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {
            // Marks the load-plan request as being for a single collaborator, the one just loaded
            // into strCol.
            strGestionPlannMultiCollArg.bEstCollab = true;
            strGestionPlannMultiCollArg.strCol = strPlannCollPriberelArg.strPlannMultiColl.strCol;
        }

        /// <summary>
        /// Loads the user's rights into gStrDroitsCollPriberel. Load reads them to enable menus, and
        /// every later parameter build copies them.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // A throwaway struct. Only the rights that come back in strPlannCollPriberelArg are
            // kept.
            StruGestCollOnLoadForm strGestCollOnLoadFormArg = new StruGestCollOnLoadForm();
            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strPlannCollPriberelArg.strArg, ref strPlannCollPriberelArg.strDroitsCollPriberel, ref strGestCollOnLoadFormArg, true);
            // Kept in the field because each later parameter build copies the rights from there,
            // not from the database.
            gStrDroitsCollPriberel = strPlannCollPriberelArg.strDroitsCollPriberel;
        }

        /// <summary>
        /// Handles clicks on the grid's action buttons. Each handled column rebuilds both parameter
        /// structs, gives the clicked row through lIndiceLigne, and calls the matching
        /// GestionBudgets03 method. When it reports a change, the grid is refreshed without
        /// recalculation. Time entry, deletion and carry-forward also raise gbActiviteModifiee.
        /// </summary>
        private void dtgGridPlanning_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Fresh structs for each click. The Transf... calls below replace them again for the
            // columns that are handled.
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strGridGenerFormArg.Initialize();
            // Header clicks arrive with RowIndex -1 and are ignored. The cases are the grid's
            // button columns for time entry, comment, delete and carry-forward, as the called
            // methods name them; any other column does nothing.
            if (e.RowIndex >= 0)
            {
                switch (e.ColumnIndex)
                {
                    default:
                        return;
                    case 11:
                        TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                        // The row index tells the called method which grid line the button belongs
                        // to. It must be set after TransfDatasToStruGridGenerFrm, because that
                        // call replaces the struct.
                        strGridGenerFormArg.lIndiceLigne = e.RowIndex;
                        ClassesDAO.GestionBudgets03.ClickOnButtonSaisieTempsInGridForAffectTpsPriberel02ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                        // bActiviteModifOrSupprForTac is the called method's report of whether it
                        // changed or deleted anything. When it is false, the grid is left
                        // untouched.
                        if (!strPlannCollPriberelArg.bActiviteModifOrSupprForTac)
                        {
                            return;
                        }
                        // After a time entry, the grid is refreshed without budget recalculation
                        // and the form is flagged as modified for the caller.
                        AfficherPlanningCollaboFrm(false);
                        gbActiviteModifiee = true;
                        return;
                    case 12:
                        TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                        strGridGenerFormArg.lIndiceLigne = e.RowIndex;
                        ClassesDAO.GestionBudgets03.ClickOnButtonCommentaireInGridForAffectTpsPriberel02ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                        // A comment change refreshes the grid but does not mark the activity as
                        // modified.
                        if (strPlannCollPriberelArg.bActiviteModifOrSupprForTac)
                        {
                            AfficherPlanningCollaboFrm(false);
                            return;
                        }
                        return;
                    case 13:
                        TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
                        TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                        strGridGenerFormArg.lIndiceLigne = e.RowIndex;
                        // A delete refreshes the grid, so the row indexes of the lines below the
                        // deleted one may change.
                        ClassesDAO.GestionBudgets03.ClickOnButtonSupprimerInGridForAffectTpsPriberel02ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                        if (!strPlannCollPriberelArg.bActiviteModifOrSupprForTac)
                        {
                            return;
                        }
                        // Set before the refresh here and after it for time entry. Either order
                        // gives the same result, because the flag is only a field.
                        gbActiviteModifiee = true;
                        AfficherPlanningCollaboFrm(false);
                        return;
                    case 14:
                        // The carry-forward column falls through to the code after the switch.
                        break;
                }
                // Reached only for column 14. Every other column has returned inside the switch.
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                strGridGenerFormArg.lIndiceLigne = e.RowIndex;
                ClassesDAO.GestionBudgets03.ClickOnButtonReportInGridForAffectTpsPriberel02ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                if (strPlannCollPriberelArg.bActiviteModifOrSupprForTac)
                {
                    gbActiviteModifiee = true;
                    AfficherPlanningCollaboFrm(false);
                }
            }
        }

        /// <summary>
        /// Handles an edit to an existing grid line in column 0 (date), column 5 (hours) or column
        /// 10 (done). Edits in other columns, or edits that leave the line unchanged, do nothing.
        /// Each case first asks GestionBudgets03 whether the change is allowed. A refusal restores
        /// the old values in the line and the row. An acceptance stores the change through
        /// BudgetsActivites03, then copies the new values over the old ones and writes the line
        /// back to the row.
        /// </summary>
        private void dtgViewForAffectTpsPriberel02_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruOneLinePlannCollPriberel02 strOneLinePlannCollPriberel = new StruOneLinePlannCollPriberel02();
            strPlannCollPriberelArg.Initialize();
            strGridGenerFormArg.Initialize();
            // The flag check comes after the structs are built, so during Load or a refill this
            // handler allocates them and then leaves.
            if (!gbEvtValidatedActivateFrm)
            {
                return;
            }
            // The grid's new-row placeholder has no planned activity behind it.
            if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
            {
                return;
            }
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
            // Copies the edited row into a line struct that carries both the old and the new
            // values. The test below compares them.
            ClassesDAO.GestionBudgets03.TransfertOneLineOnStruPlannCollPriberel02DataGrid(ref strGridGenerFormArg, ref strOneLinePlannCollPriberel, e.RowIndex);
            // When old and new values match, nothing is sent to the database. This is also how the
            // second of the two paired events ends.
            if (!ClassesDAO.GestionBudgets03.bLigneModifieeForAffectTpsPriberel02DataGrid(ref strOneLinePlannCollPriberel))
            {
                return;
            }
            switch (e.ColumnIndex)
            {
                // Date column. A refused change puts the old values back into both the line and
                // the grid row. An accepted date must also pass the zone test before it is stored.
                case 0:
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                    if (!ClassesDAO.GestionBudgets03.bModifCurrentLineForAffectTpsPriberel02PossibleDateHeure(ref strPlannCollPriberelArg))
                    {
                        ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strOneLinePlannCollPriberel);
                        ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerFormArg, ref strOneLinePlannCollPriberel, e.RowIndex);
                        return;
                    }
                    // The zone test reads the line from the parameter struct, so the line must be
                    // attached before it runs.
                    strPlannCollPriberelArg.strOneLinePlannCollPriberel02 = strOneLinePlannCollPriberel;
                    // When the zone test returns false, this method neither stores the date nor
                    // restores the old values.
                    if (ClassesDAO.GestionBudgets03.bTesterZoneGrdLstAffTpsPriberel02Date(ref strGridGenerFormArg, ref strPlannCollPriberelArg, e.RowIndex))
                    {
                        ClassesDAO.BudgetsActivites03.SetTacheCollaborateurGlobalDateForPlanning(ref strPlannCollPriberelArg);
                        ClassesDAO.GestionBudgets03.RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02);
                        ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerFormArg, ref strOneLinePlannCollPriberel, e.RowIndex);
                    }
                    break;
                // Hours column. It is the only validated edit that marks the form as modified.
                case 5:
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                    if (!ClassesDAO.GestionBudgets03.bModifCurrentLineForAffectTpsPriberel02PossibleDateHeure(ref strPlannCollPriberelArg))
                    {
                        ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strOneLinePlannCollPriberel);
                        ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerFormArg, ref strOneLinePlannCollPriberel, e.RowIndex);
                        return;
                    }
                    // Unlike the date case, there is no zone test. An accepted hours change is
                    // stored at once.
                    strPlannCollPriberelArg.strOneLinePlannCollPriberel02 = strOneLinePlannCollPriberel;
                    ClassesDAO.BudgetsActivites03.SetTacheCollaborateurGlobalHeuresAffecteesForPlanning(ref strPlannCollPriberelArg);
                    ClassesDAO.GestionBudgets03.RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02);
                    ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerFormArg, ref strOneLinePlannCollPriberel, e.RowIndex);
                    gbActiviteModifiee = true;
                    break;
                // Done column. It is checked with its own rule rather than the date/hours one.
                case 10:
                    // An accepted done change is stored but does not raise gbActiviteModifiee.
                    TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                    if (!ClassesDAO.GestionBudgets03.bModifCurrentLineForAffectTpsPriberel02PossibleFait(ref strPlannCollPriberelArg))
                    {
                        ClassesDAO.GestionBudgets03.RemettreOldValuesOnStruOneLinePlannCollPriberel02(ref strOneLinePlannCollPriberel);
                        ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerFormArg, ref strOneLinePlannCollPriberel, e.RowIndex);
                    }
                    else
                    {
                        strPlannCollPriberelArg.strOneLinePlannCollPriberel02 = strOneLinePlannCollPriberel;
                        ClassesDAO.BudgetsActivites03.SetTacheCollaborateurEnActiviteFaiteForPlanning(ref strPlannCollPriberelArg);
                        ClassesDAO.GestionBudgets03.RemettreOldValuesWithNewValuesOnStruOneLinePlannCollPriberel02(ref strPlannCollPriberelArg.strOneLinePlannCollPriberel02);
                        ClassesDAO.GestionBudgets03.TransfertStruOneLinePlannCollPriberel02OnOneLineDataGrid(ref strGridGenerFormArg, ref strOneLinePlannCollPriberel, e.RowIndex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the planning grid in code, applies the read-only right, places it in panelGrid015
        /// and attaches its event handlers. Load calls it once, before anything can refresh the
        /// grid.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // This is the only place the read-only field is read, so changing it after Load has no
            // effect on the grid.
            if (gbDroitsLectureSeuleFrm)
            {
                dtgGrid.ReadOnly = true;
            }
            Controls.Add(dtgGrid);
            // Adding the grid to the panel takes it out of the form's Controls, because a control
            // has only one parent, so the panel is where it ends up. With Dock set to Fill, the
            // Location and Size below are overridden by the panel's layout.
            panelGrid015.Controls.Add(dtgGrid);
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new Padding(3, 3, 3, 3);
            dtgGrid.Size = new Size(700, 550);
            // These four handlers and the dirty-state handler only forward to the shared
            // DataGridView01 helpers.
            dtgGrid.PreviewKeyDown += new PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGrid.CellLeave += new DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGrid.CellParsing += new DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);
            // Second CellFormatting handler. Handlers run in subscription order, so this
            // planning-specific formatting runs after the shared one and has the last word on the
            // cell.
            dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgAffTpsPlannCollaboPriberel_CellFormatting);
            dtgGrid.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            // Click handling and edit handling are separate. Button columns go through CellClick,
            // and typed values go through the validated handler below.
            dtgGrid.CellClick += new DataGridViewCellEventHandler(dtgGridPlanning_CellClick);
            dtgGrid.CellValidated += new DataGridViewCellEventHandler(dtgViewForAffectTpsPriberel02_CellValidated);
            // CellValueChanged runs the same handler as CellValidated, so one edit is handled as
            // soon as the value changes and again on validation. Each accepted branch copies the
            // new values over the old ones, so the later call finds the line unchanged and returns
            // early.
            dtgGrid.CellValueChanged += new DataGridViewCellEventHandler(dtgViewForAffectTpsPriberel02_CellValidated);
        }

        /// <summary>
        /// Builds the collaborator query, creates the grid, loads the rights, binds and preselects
        /// the collaborator, and then fills the month combo, whose selection gives the first
        /// display. Last, it applies the rights to the menus and buttons. The flags are switched on
        /// between these steps, so the grid is refreshed only once both combos hold a value.
        /// </summary>
        private void FrmPriberelPlanning05_Load(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            // Keeps the collaborator, month and year-checkbox handlers from refreshing while the
            // combos are being loaded.
            gbTestZonesRgltFrm = false;
            // The query depends on the parameter struct prepared just above it, not on the rights
            // loaded later.
            string szQryArg = ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberelArg, false);
            // The grid must exist before the month combo fill below triggers the first refresh,
            // which writes into it.
            AddDataGridFrm();
            // Rights are loaded before any refresh, because every parameter build copies
            // gStrDroitsCollPriberel.
            LoadCollaboAndDroitUtilisateurFrm(ref strPlannCollPriberelArg);
            SqlConnection objSqlConnection = null;
            // This connection is separate from the ADO open and close done in each parameter
            // build. It is used only for the collaborator list and closed once the selection is
            // set.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objSqlConnection, 3);
            clsForDataComboCollabo.LoadDatas(objSqlConnection, szQryArg, "Collaborateurs");
            // The combo shows colNomCodeCollabo0001 and uses colCodeCollabo as its value. That
            // value is the code read back on every parameter build.
            clsForDataComboCollabo.ConnectDbComboToDatas(dbcCollaborateur, "colNomCodeCollabo0001", "colCodeCollabo", null);
            // A null and an empty collaborator code both select the logged-in user.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(gvszCodeCollaboFrm)) == 0)
            {
                // When the logged-in user's code is not in the bound list, the combo ends up with
                // no valid selection. bExistsCollabAndDateSelectFrm then reports the missing
                // collaborator.
                dbcCollaborateur.SelectedValue = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            }
            else
            {
                dbcCollaborateur.SelectedValue = gvszCodeCollaboFrm;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objSqlConnection);
            // Turned on only after the collaborator combo is bound and given its value, so the
            // SelectedValue assignments above do not refresh the grid before a month exists. It is
            // on before the month combo is filled, so a selection change raised while filling it
            // gives the first display.
            gbTestZonesRgltFrm = true;
            // Grid edits are handled from here on. AfficherPlanningCollaboFrm turns this flag off
            // and on again around each refill.
            gbEvtValidatedActivateFrm = true;
            // The refresh flag is already on here, so filling this combo produces the first
            // display.
            ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning, gvMoisSelectionneFrm, null, null, null, 15);
            // These texts match the designer texts. They are set again at run time after the
            // rights are loaded.
            mnuTraitementsToolStripMenuItem.Text = "Traitements";
            mnuImprimerToolStripMenuItem.Text = "Imprimer";
            mnuEtatsPlanningCollabToolStripMenuItem.Text = "Etats planning collaborateur";
            // Seeing load plans needs its own right. The budget, calendar and collaborator-list
            // prints need administrator or manager rights. Planning prints, absences and alerts
            // stay available to every user.
            cmdPlanChargeCollabo.Enabled = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Visible = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;
            // Users who are administrators or managers keep every item shown in the designer. The
            // rule only hides and disables items.
            if (!gStrDroitsCollPriberel.bDroitAdmPriberel && !gStrDroitsCollPriberel.bDroitManager)
            {
                mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Visible = false;
                mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Visible = false;
                mnuEtatsBudgetsDesTempsToolStripMenuItem.Visible = false;
                mnuCalendrierPlanningToolStripMenuItem.Visible = false;
                mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Visible = false;
                mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Visible = false;
                cmdEtatsBudgets.Enabled = false;
                cmdCalendPlanning.Enabled = false;
            }
        }

        /// <summary>
        /// Refills the grid for the current selection. Selection changes, colour changes and
        /// carry-forward pass true to recalculate global budgets, while in-grid edits and alert
        /// changes pass false.
        /// </summary>
        private void AfficherPlanningCollaboFrm(bool bRecalcIfPriberelGlobalArg)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruEtatBudget strEtatBudgetArg = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            // Cleared while the grid is refilled, so values the refresh writes into cells are not
            // handled as user edits by the CellValidated/CellValueChanged handler. It is set back
            // only at the end of this method.
            gbEvtValidatedActivateFrm = false;
            strPlannCollPriberelArg.Initialize();
            strGridGenerFormArg.Initialize();
            strEtatBudgetArg.Initialize();
            // The parameters are built before the grid struct, and both are built before the
            // refill, so the grid shows the selection made at this moment.
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
            ClassesDAO.GestionBudgets03.ReaffCalcTableauActivitesPlanifiees(ref strGridGenerFormArg, ref strPlannCollPriberelArg, bRecalcIfPriberelGlobalArg);
            // The label is split over two lines. For a range that starts in January of year Y, it
            // becomes the two lines followed by a space and Y.
            string szLibelleChk = "Afficher tous les\r\nmois de l'année";
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter))
            {
                // Appends the year of the range start, so the checkbox label follows the selected
                // month. It is left as it was when no month is chosen.
                chkAfficherAllMonthsCurrentYear.Text = szLibelleChk + Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter));
            }
            // The window title changes with the collaborator's global or detailed setting, so
            // switching collaborator can switch the title.
            this.Text = strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter ? "Planning global du collaborateur" : "Planning détaillé du collaborateur";
            // Set back only when the refill returns normally. If the refill throws, grid edits
            // stay ignored until the next successful refresh.
            gbEvtValidatedActivateFrm = true;
        }

        /// <summary>
        /// A collaborator change reloads that collaborator's lock record and refreshes with budget
        /// recalculation.
        /// </summary>
        private void dbcCollaborateur_SelectedValueChanged(object sender, EventArgs e)
        {
            if (gbTestZonesRgltFrm)
            {
                AfficherPlanningCollaboFrm(true);
            }
        }

        /// <summary>
        /// Also raised by the month arrows, because they move this combo.
        /// </summary>
        private void dbcMoisPlanning_SelectedValueChanged(object sender, EventArgs e)
        {
            if (gbTestZonesRgltFrm)
            {
                AfficherPlanningCollaboFrm(true);
            }
        }

        /// <summary>
        /// Switches between the month range and the year range and refreshes with recalculation.
        /// </summary>
        private void chkAfficherAllMonthsCurrentYear_CheckStateChanged(object eventSender, EventArgs eventArgs)
        {
            if (gbTestZonesRgltFrm)
            {
                AfficherPlanningCollaboFrm(true);
            }
        }

        /// <summary>
        /// Only moves the month combo; the refresh comes from that combo's SelectedValueChanged
        /// handler.
        /// </summary>
        private void cmdMoisPcdt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdMoisPcdt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisPrecedentCollaboPriberel(sender, e);
        }

        /// <summary>
        /// Only moves the month combo forward. The refresh comes from
        /// dbcMoisPlanning_SelectedValueChanged.
        /// </summary>
        private void cmdMoisSvt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdMoisSvt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisSuivantCollaboPriberel(sender, e);
        }

        /// <summary>
        /// Returns true only when a collaborator and both range dates are set. Otherwise it shows a
        /// message when bDialogBoxArg is true and returns false. It fills strPlannCollPriberelArg
        /// itself, so callers always get the current selection.
        /// </summary>
        private bool bExistsCollabAndDateSelectFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            // A missing collaborator and a missing month both leave this false. Only the check for
            // both dates returns true.
            bool bExiste = false;
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            // szNullVide turns a null code into the empty string compared here, so null and empty
            // both count as no collaborator.
            if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.szCodeCollaboBua) == "")
            {
                bExiste = false;
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, "Sélectionner un collaborateur.", "Logiciel de gestion");
            }
            else
            {
                // Both dates are null only when the month combo text gave no month, because
                // TransfDatasToStruPlannCollPriberelFrm then leaves the start empty and sets the
                // end to null.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua) && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateFinBua))
                {
                    return true;
                }
                // The message quotes the label's text, so renaming the label changes the message.
                string szMess = "Sélectionner un mois dans " + ClassesDAO.Library.szEntourerChaineWithApostrophes(lblDbcMoisPlanning.Text) + ".";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szMess, "Logiciel de gestion");
            }
            return bExiste;
        }

        /// <summary>
        /// Opens the budget reports window modally for the year held in the parameter struct,
        /// without a dossier filter.
        /// </summary>
        private void OuvrirEtatsBudgetsFrm()
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            FrmPriberelEtats01 frmPriberelEtats = new FrmPriberelEtats01(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            // Only the year is given, with no dossier code, and no selection check is made before
            // opening.
            frmPriberelEtats.gszCodeDossierPriberelFrm = null;
            frmPriberelEtats.gvlYearCurrentVpdFrm = strPlannCollPriberelArg.vlYearBua;
            frmPriberelEtats.ShowDialog();
        }

        /// <summary>
        /// Launches the collaborator planning report for the year and collaborator in the parameter
        /// struct, only after the selection check has passed with a message.
        /// </summary>
        private void OuvrirEtatsPlanningCollaborateurFrm()
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            // The check rebuilds the struct itself, so the build just above is redone before the
            // report is launched.
            if (bExistsCollabAndDateSelectFrm(ref strPlannCollPriberelArg, true))
            {
                ClassesDAO.EtatPriberel03.LancerOpenEtatsAccessForPriberelOnReportViewerWithStruArg(ref strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.vlYearBua, strPlannCollPriberelArg.szCodeCollaboBua);
            }
        }

        /// <summary>
        /// Opens the load plan for the selected collaborator only. The request is marked as a
        /// single-collaborator one and carries the collaborator record read with the lock.
        /// </summary>
        private void OuvrirPlanDeChargeCollaboFrm()
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionPlannMultiColl strGestionPlannMultiCollArg = new StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);
            if (bExistsCollabAndDateSelectFrm(ref strPlannCollPriberelArg, true))
            {
                // Rebuilds the struct that the check has just filled. This also means a second
                // database open and close for the lock record.
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
                TransfDatasToStruGestionPlannMultiColl(ref strPlannCollPriberelArg, ref strGestionPlannMultiCollArg);
                ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruPlannCollPriberel(ref strPlannCollPriberelArg, ref strGestionPlannMultiCollArg, false);
            }
        }

        /// <summary>
        /// Opens the absences window modally for the selected collaborator and combo month. Nothing
        /// is refreshed afterwards.
        /// </summary>
        private void OuvrirAbsencesCollaboFrm()
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            // Without a collaborator or a combo month nothing opens and no message is shown. The
            // window receives the end of the combo month even when the whole year is displayed.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter)) > 0 && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthOfDbCombo))
            {
                FrmPriberelAbsences01 frmPriberelAbsences = new FrmPriberelAbsences01(ArgumentsDAO, ClassesDAO)
                {
                    gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthOfDbCombo),
                    gvszCodeCollaboFrm = strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter,
                    gszTypeTraitement = "ABSENCES_PRIBEREL_PLANNINGS"
                };
                frmPriberelAbsences.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the calendars and plannings view with the struct that the selection check has just
        /// filled.
        /// </summary>
        private void OuvrirCalendrierPlanningCollaboFrm()
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            if (bExistsCollabAndDateSelectFrm(ref strPlannCollPriberelArg, true))
            {
                ClassesDAO.BudgetsActivites03.LancerOuvrirCalendriersEtPlanningsPriberelWithStruPlannCollPriberel(ref strPlannCollPriberelArg);
            }
        }

        /// <summary>
        /// Opens the alerts window modally for the selected collaborator and combo month, with the
        /// same silent guard as the absences window.
        /// </summary>
        private void OuvrirAlertesCollaboFrm()
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter)) > 0 && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthOfDbCombo))
            {
                FrmPriberelAlertes01 frmPriberelAlertes = new FrmPriberelAlertes01(ArgumentsDAO, ClassesDAO)
                {
                    gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthOfDbCombo),
                    gvszCodeCollaboFrm = strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter,
                    gszTypeTraitement = "ALERTES_PRIBEREL_PLANNINGS"
                };
                frmPriberelAlertes.ShowDialog();
                // Refreshes without recalculation, and only when an alert changed.
                if (frmPriberelAlertes.gbAlerteModifiee)
                {
                    AfficherPlanningCollaboFrm(false);
                }
            }
        }

        /// <summary>
        /// The toolbar button and the alerts menu item share OuvrirAlertesCollaboFrm, so both
        /// refresh the grid the same way.
        /// </summary>
        private void cmdAlertesCollabo_Click(object sender, EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }

        private void cmdAlertesCollabo_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAlertesCollaboPriberel(sender, e);
        }

        private void cmdOuvrirAbsences_Click(object sender, EventArgs e)
        {
            OuvrirAbsencesCollaboFrm();
        }

        private void cmdOuvrirAbsences_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAbsencesCollaboPriberel(sender, e);
        }

        /// <summary>
        /// Calls the same method as the calendar menu item. For users without administrator or
        /// manager rights, both are disabled or hidden in Load.
        /// </summary>
        private void cmdCalendPlanning_Click(object sender, EventArgs e)
        {
            OuvrirCalendrierPlanningCollaboFrm();
        }

        private void cmdCalendPlanning_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleCalendrierPlanning(sender, e);
        }

        private void cmdPlanChargeCollabo_Click(object sender, EventArgs e)
        {
            OuvrirPlanDeChargeCollaboFrm();
        }

        private void cmdPlanChargeCollabo_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonPlanChargeCollabo(sender, e);
        }

        /// <summary>
        /// No selection check. The budget reports window opens even when no collaborator or month
        /// is chosen.
        /// </summary>
        private void cmdEtatsBudgets_Click(object sender, EventArgs e)
        {
            OuvrirEtatsBudgetsFrm();
        }

        private void cmdEtatsPlannings_Click(object sender, EventArgs e)
        {
            OuvrirEtatsPlanningCollaborateurFrm();
        }

        private void cmdEtatsPlannings_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonEtatsPlanningsCollabor(sender, e);
        }

        private void cmdEtatsBudgets_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonEtatsBudgets(sender, e);
        }

        /// <summary>
        /// Closing does not reset gbActiviteModifiee, so the caller can read it once the window has
        /// closed.
        /// </summary>
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends the current selection and the grid to the carry-forward treatment. Unlike the
        /// carry-forward grid button, this menu item does not raise gbActiviteModifiee.
        /// </summary>
        private void mnuReporterLesActivitesDuMoisCourantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGridGenerForm strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strGridGenerFormArg.Initialize();
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormArg);
            // The grid is refreshed, with recalculation, only when the carry-forward call returns
            // true.
            if (ClassesDAO.GestionBudgets03.bTraiterLignesInGridForReporterTempsPriberel05ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg))
            {
                AfficherPlanningCollaboFrm(true);
            }
        }

        /// <summary>
        /// Prints the planning for the current selection. No selection check is made here, so the
        /// print launcher receives whatever the combos hold.
        /// </summary>
        private void mnuImprimerLePlanningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            ClassesDAO.BudgetsActivites04.LancerImprimerPlanningMoisSemaineTempsPriberel05ForForm(ref strPlannCollPriberelArg);
        }

        private void mnuImprCollabAvecPlanningGlobalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            // Passing true prints the global planning list; the detailed handler passes false.
            ClassesDAO.BudgetsActivites02.LancerImprimerCollabosAvecPlanningGlobal(ref strPlannCollPriberelArg, true);
        }

        private void mnuImprCollabAvecPlanningDetailleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            ClassesDAO.BudgetsActivites02.LancerImprimerCollabosAvecPlanningGlobal(ref strPlannCollPriberelArg, false);
        }

        private void mnuImprActivitesRestantAPlanifierToolStripMenuItemClick(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            // The column name and the three boolean flags are passed unchanged to the report
            // launcher for activities still to plan.
            ClassesDAO.BudgetsActivites04.LancerEditerEtatsForActRestPlanTempsPriberel01ForForm(ref strPlannCollPriberelArg, "TAC_TAG", false, true, true);
        }

        private void mnuOuvrirLesAlertesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }

        private void mnuImprAbsencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);
            // Uses the same column name as the activities report, for the collaborator and range
            // in the struct.
            ClassesDAO.BudgetsActivites04.LancerEditerAbsencesCollaboPriberelPlanning(ref strPlannCollPriberelArg, "TAC_TAG");
        }

        private void mnuOuvrirLesAbsencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirAbsencesCollaboFrm();
        }

        private void mnuPlanDeChargeCollaborateurToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirPlanDeChargeCollaboFrm();
        }

        private void mnuEtatsPlanningCollabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirEtatsPlanningCollaborateurFrm();
        }

        private void mnuEtatsBudgetsDesTempsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirEtatsBudgetsFrm();
        }

        private void mnuCalendrierPlanningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirCalendrierPlanningCollaboFrm();
        }

        /// <summary>
        /// Help for the collaborator combo. The two boolean arguments are passed as they stand.
        /// </summary>
        private void cmdAideDbcCollaborateur_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.AideForDbcCollaborateurInPriberelPlannings(false, true);
        }

        /// <summary>
        /// This handler and the four below do no work of their own. They forward the grid events to
        /// the shared helpers, so changes to that behaviour belong in DataGridView01.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }

        /// <summary>
        /// Runs after dtgDataGridView_CellFormatting, because it was subscribed second in
        /// AddDataGridFrm.
        /// </summary>
        private void dtgAffTpsPlannCollaboPriberel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ClassesDAO.GestionBudgets03.dtgAffTpsPlannCollaboPriberel_CellFormatting(sender, e);
        }

        /// <summary>
        /// Disposes the designer container when disposing is true and the container exists. The
        /// base Form then releases the child controls, which include the grid placed in
        /// panelGrid015 during Load.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking is laid out in reverse add order. The menu strip is added last, so it takes the
        /// top before the fill panel. Inside that panel the top selection bar is added after the
        /// grid panel, so it docks first and the grid panel fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPriberelPlanning05));
            panelGrid015 = new Panel();
            panelChoixCollabo = new Panel();
            cmdEtatsPlannings = new Button();
            cmdCalendPlanning = new Button();
            cmdPlanChargeCollabo = new Button();
            cmdEtatsBudgets = new Button();
            cmdAideDbcCollaborateur = new Button();
            cmdOuvrirAbsences = new Button();
            cmdAlertesCollabo = new Button();
            chkAfficherAllMonthsCurrentYear = new CheckBox();
            cmdMoisSvt = new Button();
            cmdMoisPcdt = new Button();
            lblDbcMoisPlanning = new Label();
            dbcMoisPlanning = new ComboBox();
            dbcCollaborateur = new ComboBox();
            Label19 = new Label();
            MenuStrip1 = new MenuStrip();
            FichierToolStripMenuItem = new ToolStripMenuItem();
            mnuFermerToolStripMenuItem = new ToolStripMenuItem();
            mnuTraitementsToolStripMenuItem = new ToolStripMenuItem();
            mnuImprimerToolStripMenuItem = new ToolStripMenuItem();
            mnuImprimerLePlanningToolStripMenuItem = new ToolStripMenuItem();
            mnuImprActivitesRestantAPlanifierToolStripMenuItem = new ToolStripMenuItem();
            mnuImprAbsencesToolStripMenuItem = new ToolStripMenuItem();
            mnuImprCollabAvecPlanningDetailleToolStripMenuItem = new ToolStripMenuItem();
            mnuImprCollabAvecPlanningGlobalToolStripMenuItem = new ToolStripMenuItem();
            ToolStripSeparator1 = new ToolStripSeparator();
            mnuPlanDeChargeCollaborateurToolStripMenuItem = new ToolStripMenuItem();
            mnuEtatsPlanningCollabToolStripMenuItem = new ToolStripMenuItem();
            mnuEtatsBudgetsDesTempsToolStripMenuItem = new ToolStripMenuItem();
            mnuReporterLesActivitesDuMoisCourantToolStripMenuItem = new ToolStripMenuItem();
            mnuOuvrirLesAlertesToolStripMenuItem = new ToolStripMenuItem();
            mnuCalendrierPlanningToolStripMenuItem = new ToolStripMenuItem();
            mnuOuvrirLesAbsencesToolStripMenuItem = new ToolStripMenuItem();
            ParamètresToolStripMenuItem = new ToolStripMenuItem();
            mnuChoixDesCouleursToolStripMenuItem = new ToolStripMenuItem();
            panelGridDbcCollabo = new Panel();
            ToolStripSeparator2 = new ToolStripSeparator();
            panelChoixCollabo.SuspendLayout();
            MenuStrip1.SuspendLayout();
            panelGridDbcCollabo.SuspendLayout();
            SuspendLayout();
            panelGrid015.Dock = DockStyle.Fill;
            panelGrid015.Location = new Point(0, 36);
            panelGrid015.Name = "panelGrid015";
            panelGrid015.Size = new Size(922, 430);
            panelGrid015.TabIndex = 1;
            panelChoixCollabo.Controls.Add(cmdEtatsPlannings);
            panelChoixCollabo.Controls.Add(cmdCalendPlanning);
            panelChoixCollabo.Controls.Add(cmdPlanChargeCollabo);
            panelChoixCollabo.Controls.Add(cmdEtatsBudgets);
            panelChoixCollabo.Controls.Add(cmdAideDbcCollaborateur);
            panelChoixCollabo.Controls.Add(cmdOuvrirAbsences);
            panelChoixCollabo.Controls.Add(cmdAlertesCollabo);
            panelChoixCollabo.Controls.Add(chkAfficherAllMonthsCurrentYear);
            panelChoixCollabo.Controls.Add(cmdMoisSvt);
            panelChoixCollabo.Controls.Add(cmdMoisPcdt);
            panelChoixCollabo.Controls.Add(lblDbcMoisPlanning);
            panelChoixCollabo.Controls.Add(dbcMoisPlanning);
            panelChoixCollabo.Controls.Add(dbcCollaborateur);
            panelChoixCollabo.Controls.Add(Label19);
            panelChoixCollabo.Dock = DockStyle.Top;
            panelChoixCollabo.Location = new Point(0, 0);
            panelChoixCollabo.Name = "panelChoixCollabo";
            panelChoixCollabo.Size = new Size(922, 36);
            panelChoixCollabo.TabIndex = 0;
            cmdEtatsPlannings.Image = EnumResources.RectangleTiretsFull;
            cmdEtatsPlannings.Location = new Point(376, 8);
            cmdEtatsPlannings.Margin = new Padding(0, 0, 3, 3);
            cmdEtatsPlannings.Name = "cmdEtatsPlannings";
            cmdEtatsPlannings.RightToLeft = RightToLeft.No;
            cmdEtatsPlannings.Size = new Size(19, 19);
            cmdEtatsPlannings.TabIndex = 5;
            cmdEtatsPlannings.UseVisualStyleBackColor = true;
            cmdCalendPlanning.Image = EnumResources.tableau;
            cmdCalendPlanning.Location = new Point(313, 8);
            cmdCalendPlanning.Margin = new Padding(0, 0, 3, 3);
            cmdCalendPlanning.Name = "cmdCalendPlanning";
            cmdCalendPlanning.RightToLeft = RightToLeft.No;
            cmdCalendPlanning.Size = new Size(19, 19);
            cmdCalendPlanning.TabIndex = 3;
            cmdCalendPlanning.UseVisualStyleBackColor = true;
            cmdPlanChargeCollabo.Image = EnumResources.Collabo;
            cmdPlanChargeCollabo.Location = new Point(397, 8);
            cmdPlanChargeCollabo.Margin = new Padding(0, 0, 3, 3);
            cmdPlanChargeCollabo.Name = "cmdPlanChargeCollabo";
            cmdPlanChargeCollabo.RightToLeft = RightToLeft.No;
            cmdPlanChargeCollabo.Size = new Size(19, 19);
            cmdPlanChargeCollabo.TabIndex = 6;
            cmdPlanChargeCollabo.UseVisualStyleBackColor = true;
            cmdEtatsBudgets.Image = EnumResources.RectangleTirets;
            cmdEtatsBudgets.Location = new Point(355, 8);
            cmdEtatsBudgets.Margin = new Padding(0, 0, 3, 3);
            cmdEtatsBudgets.Name = "cmdEtatsBudgets";
            cmdEtatsBudgets.RightToLeft = RightToLeft.No;
            cmdEtatsBudgets.Size = new Size(19, 19);
            cmdEtatsBudgets.TabIndex = 4;
            cmdEtatsBudgets.UseVisualStyleBackColor = true;
            cmdAideDbcCollaborateur.Location = new Point(418, 8);
            cmdAideDbcCollaborateur.Name = "cmdAideDbcCollaborateur";
            cmdAideDbcCollaborateur.Size = new Size(24, 19);
            cmdAideDbcCollaborateur.TabIndex = 7;
            cmdAideDbcCollaborateur.Text = "?";
            cmdAideDbcCollaborateur.UseVisualStyleBackColor = true;
            cmdOuvrirAbsences.Image = EnumResources.Absences;
            cmdOuvrirAbsences.Location = new Point(293, 8);
            cmdOuvrirAbsences.Margin = new Padding(0, 0, 3, 3);
            cmdOuvrirAbsences.Name = "cmdOuvrirAbsences";
            cmdOuvrirAbsences.RightToLeft = RightToLeft.No;
            cmdOuvrirAbsences.Size = new Size(19, 19);
            cmdOuvrirAbsences.TabIndex = 2;
            cmdOuvrirAbsences.UseVisualStyleBackColor = true;
            cmdAlertesCollabo.Image = EnumResources.alert;
            cmdAlertesCollabo.Location = new Point(334, 8);
            cmdAlertesCollabo.Margin = new Padding(0, 0, 3, 3);
            cmdAlertesCollabo.Name = "cmdAlertesCollabo";
            cmdAlertesCollabo.RightToLeft = RightToLeft.No;
            cmdAlertesCollabo.Size = new Size(19, 19);
            cmdAlertesCollabo.TabIndex = 156;
            cmdAlertesCollabo.UseVisualStyleBackColor = true;
            chkAfficherAllMonthsCurrentYear.AutoSize = true;
            chkAfficherAllMonthsCurrentYear.Location = new Point(798, 5);
            chkAfficherAllMonthsCurrentYear.Name = "chkAfficherAllMonthsCurrentYear";
            chkAfficherAllMonthsCurrentYear.Size = new Size(97, 17);
            chkAfficherAllMonthsCurrentYear.TabIndex = 12;
            chkAfficherAllMonthsCurrentYear.Text = "Afficher tous....";
            chkAfficherAllMonthsCurrentYear.UseVisualStyleBackColor = true;
            cmdMoisSvt.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            cmdMoisSvt.Location = new Point(757, 3);
            cmdMoisSvt.Name = "cmdMoisSvt";
            cmdMoisSvt.Size = new Size(35, 27);
            cmdMoisSvt.TabIndex = 11;
            cmdMoisSvt.Text = ">";
            cmdMoisSvt.UseVisualStyleBackColor = true;
            cmdMoisPcdt.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            cmdMoisPcdt.Location = new Point(551, 3);
            cmdMoisPcdt.Name = "cmdMoisPcdt";
            cmdMoisPcdt.Size = new Size(35, 27);
            cmdMoisPcdt.TabIndex = 9;
            cmdMoisPcdt.Text = "<";
            cmdMoisPcdt.UseVisualStyleBackColor = true;
            lblDbcMoisPlanning.AutoSize = true;
            lblDbcMoisPlanning.Location = new Point(455, 11);
            lblDbcMoisPlanning.Name = "lblDbcMoisPlanning";
            lblDbcMoisPlanning.Size = new Size(87, 13);
            lblDbcMoisPlanning.TabIndex = 8;
            lblDbcMoisPlanning.Text = "Mois du planning";
            dbcMoisPlanning.DropDownStyle = ComboBoxStyle.DropDownList;
            dbcMoisPlanning.FormattingEnabled = true;
            dbcMoisPlanning.Location = new Point(590, 8);
            dbcMoisPlanning.Name = "dbcMoisPlanning";
            dbcMoisPlanning.Size = new Size(160, 21);
            dbcMoisPlanning.TabIndex = 10;
            dbcCollaborateur.FormattingEnabled = true;
            dbcCollaborateur.Location = new Point(95, 8);
            dbcCollaborateur.Name = "dbcCollaborateur";
            dbcCollaborateur.Size = new Size(190, 21);
            dbcCollaborateur.TabIndex = 1;
            Label19.AutoSize = true;
            Label19.Location = new Point(10, 11);
            Label19.Name = "Label19";
            Label19.Size = new Size(69, 13);
            Label19.TabIndex = 0;
            Label19.Text = "Collaborateur";
            MenuStrip1.Items.AddRange(new ToolStripItem[] { FichierToolStripMenuItem, mnuTraitementsToolStripMenuItem, ParamètresToolStripMenuItem });
            MenuStrip1.Location = new Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new Size(922, 24);
            MenuStrip1.TabIndex = 0;
            MenuStrip1.Text = "MenuStrip1";
            FichierToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuFermerToolStripMenuItem });
            FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            FichierToolStripMenuItem.Size = new Size(54, 20);
            FichierToolStripMenuItem.Text = "Fichier";
            mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            mnuFermerToolStripMenuItem.Size = new Size(111, 22);
            mnuFermerToolStripMenuItem.Text = "Fermer";
            mnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuImprimerToolStripMenuItem, mnuReporterLesActivitesDuMoisCourantToolStripMenuItem, ToolStripSeparator2, mnuOuvrirLesAlertesToolStripMenuItem, mnuCalendrierPlanningToolStripMenuItem, mnuOuvrirLesAbsencesToolStripMenuItem });
            mnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
            mnuTraitementsToolStripMenuItem.Size = new Size(82, 20);
            mnuTraitementsToolStripMenuItem.Text = "Traitements";
            mnuImprimerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuImprimerLePlanningToolStripMenuItem, mnuImprActivitesRestantAPlanifierToolStripMenuItem, mnuImprAbsencesToolStripMenuItem, mnuImprCollabAvecPlanningDetailleToolStripMenuItem, mnuImprCollabAvecPlanningGlobalToolStripMenuItem, ToolStripSeparator1, mnuPlanDeChargeCollaborateurToolStripMenuItem, mnuEtatsPlanningCollabToolStripMenuItem, mnuEtatsBudgetsDesTempsToolStripMenuItem });
            mnuImprimerToolStripMenuItem.Name = "mnuImprimerToolStripMenuItem";
            mnuImprimerToolStripMenuItem.Size = new Size(201, 22);
            mnuImprimerToolStripMenuItem.Text = "Imprimer";
            mnuImprimerLePlanningToolStripMenuItem.Name = "mnuImprimerLePlanningToolStripMenuItem";
            mnuImprimerLePlanningToolStripMenuItem.Size = new Size(269, 22);
            mnuImprimerLePlanningToolStripMenuItem.Text = "Le planning";
            mnuImprActivitesRestantAPlanifierToolStripMenuItem.Name = "mnuImprActivitesRestantAPlanifierToolStripMenuItem";
            mnuImprActivitesRestantAPlanifierToolStripMenuItem.Size = new Size(269, 22);
            mnuImprActivitesRestantAPlanifierToolStripMenuItem.Text = "Les activités restant à planifier";
            mnuImprAbsencesToolStripMenuItem.Name = "mnuImprAbsencesToolStripMenuItem";
            mnuImprAbsencesToolStripMenuItem.Size = new Size(269, 22);
            mnuImprAbsencesToolStripMenuItem.Text = "Les absences";
            mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Name = "mnuImprCollabAvecPlanningDetailleToolStripMenuItem";
            mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Size = new Size(269, 22);
            mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Text = "Collaborateurs avec planning détaillé";
            mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Name = "mnuImprCollabAvecPlanningGlobalToolStripMenuItem";
            mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Size = new Size(269, 22);
            mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Text = "Collaborateurs avec planning global";
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            ToolStripSeparator1.Size = new Size(266, 6);
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Name = "mnuPlanDeChargeCollaborateurToolStripMenuItem";
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Size = new Size(269, 22);
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Text = "Plan de charge collaborateur";
            mnuEtatsPlanningCollabToolStripMenuItem.Name = "mnuEtatsPlanningCollabToolStripMenuItem";
            mnuEtatsPlanningCollabToolStripMenuItem.Size = new Size(269, 22);
            mnuEtatsPlanningCollabToolStripMenuItem.Text = "Etats planning collaborateur";
            mnuEtatsBudgetsDesTempsToolStripMenuItem.Name = "mnuEtatsBudgetsDesTempsToolStripMenuItem";
            mnuEtatsBudgetsDesTempsToolStripMenuItem.Size = new Size(269, 22);
            mnuEtatsBudgetsDesTempsToolStripMenuItem.Text = "Etats budgets des temps";
            mnuReporterLesActivitesDuMoisCourantToolStripMenuItem.Name = "mnuReporterLesActivitesDuMoisCourantToolStripMenuItem";
            mnuReporterLesActivitesDuMoisCourantToolStripMenuItem.Size = new Size(201, 22);
            mnuReporterLesActivitesDuMoisCourantToolStripMenuItem.Text = "Reporter les activités";
            mnuOuvrirLesAlertesToolStripMenuItem.Name = "mnuOuvrirLesAlertesToolStripMenuItem";
            mnuOuvrirLesAlertesToolStripMenuItem.Size = new Size(201, 22);
            mnuOuvrirLesAlertesToolStripMenuItem.Text = "Ouvrir les alertes";
            mnuCalendrierPlanningToolStripMenuItem.Name = "mnuCalendrierPlanningToolStripMenuItem";
            mnuCalendrierPlanningToolStripMenuItem.Size = new Size(201, 22);
            mnuCalendrierPlanningToolStripMenuItem.Text = "Calendriers et plannings";
            mnuOuvrirLesAbsencesToolStripMenuItem.Name = "mnuOuvrirLesAbsencesToolStripMenuItem";
            mnuOuvrirLesAbsencesToolStripMenuItem.Size = new Size(201, 22);
            mnuOuvrirLesAbsencesToolStripMenuItem.Text = "Ouvrir les absences";
            ParamètresToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuChoixDesCouleursToolStripMenuItem });
            ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            ParamètresToolStripMenuItem.Size = new Size(78, 20);
            ParamètresToolStripMenuItem.Text = "Paramètres";
            mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            mnuChoixDesCouleursToolStripMenuItem.Size = new Size(173, 22);
            mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            panelGridDbcCollabo.Controls.Add(panelGrid015);
            panelGridDbcCollabo.Controls.Add(panelChoixCollabo);
            panelGridDbcCollabo.Dock = DockStyle.Fill;
            panelGridDbcCollabo.Location = new Point(0, 24);
            panelGridDbcCollabo.Name = "panelGridDbcCollabo";
            panelGridDbcCollabo.Size = new Size(922, 466);
            panelGridDbcCollabo.TabIndex = 11;
            ToolStripSeparator2.Name = "ToolStripSeparator2";
            ToolStripSeparator2.Size = new Size(198, 6);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(922, 490);
            Controls.Add(panelGridDbcCollabo);
            Controls.Add(MenuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmPriberelPlanning05";
            Text = "Planning détaillé du collaborateur";
            WindowState = FormWindowState.Maximized;
            panelChoixCollabo.ResumeLayout(false);
            panelChoixCollabo.PerformLayout();
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            panelGridDbcCollabo.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
