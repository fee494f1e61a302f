/*
 * Drives a maximized window where a collaborator and a planning month are picked and a grid of
 * that collaborator's activities for the month is rebuilt from them. Most actions start by reading
 * both combos into a fresh StruPlannCollPriberel through TransfDatasToStruPlannCollPriberelFrm,
 * which turns the month text into a first day, a last day and a year and loads the collaborator's
 * record from the database; grid actions also wrap dtgGrid in a StruGridGenerForm. The flag
 * gbTestZonesRgltFrm keeps combo events from rebuilding the grid until Load has bound the
 * collaborator combo, and rights read during Load decide which menus and buttons are shown or
 * enabled. Dialogs and batch treatments that report a change call
 * LoadGridAfterSelectionCollOrMonthFrm again so the grid matches the stored data.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelPlanning01
    {
        #region Déclanchement de l'application

        /// <summary>
        /// The helpers and the collaborator combo loader are created before InitializeComponent,
        /// and every event is wired only after it, because the handlers use controls that exist
        /// only once the designer code has run.
        /// </summary>
        public FrmPriberelPlanning01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            // RenvQrySelectCtrl01 and DataGridView01 share the same arguments and library objects
            // as the form; DataGridView01 later receives the grid's dirty-state events.
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);

            // This loader is reused in Load to fill dbcCollaborateur and bind its display and
            // value columns.
            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            InitializeComponent();

            // Assigned after InitializeComponent, so it replaces the icon that the designer code
            // read from the resources.
            this.Icon = EnumResources.copieTableSqlSvr;

            // Load is wired here rather than in the designer file; it runs once, after the public
            // fields below have been set by the caller.
            this.Load += FrmPriberelPlanning01_Load;
            this.mnuChoixDesCouleursToolStripMenuItem.Click += (sender, e) => mnuChoixDesCouleursToolStripMenuItem_Click(sender, e);
            this.dbcCollaborateur.SelectedValueChanged += (sender, e) => dbcCollaborateur_SelectedValueChanged(sender, e);
            this.dbcMoisPlanning.SelectedValueChanged += (sender, e) => dbcMoisPlanning_SelectedValueChanged(sender, e);
            this.cmdMoisPcdt.Click += (sender, e) => cmdMoisPcdt_Click(sender, e);
            this.cmdMoisPcdt.MouseHover += (sender, e) => cmdMoisPcdt_MouseHover(sender, e);
            this.cmdMoisSvt.Click += (sender, e) => cmdMoisSvt_Click(sender, e);
            this.cmdMoisSvt.MouseHover += (sender, e) => cmdMoisSvt_MouseHover(sender, e);
            this.cmdPlanningCollabo.Click += (sender, e) => cmdPlanningCollabo_Click(sender, e);
            this.cmdPlanningCollabo.MouseHover += (sender, e) => cmdPlanningCollabo_MouseHover(sender, e);
            this.cmdOuvrirAbsences.Click += (sender, e) => cmdOuvrirAbsences_Click(sender, e);
            this.cmdOuvrirAbsences.MouseHover += (sender, e) => cmdOuvrirAbsences_MouseHover(sender, e);
            this.cmdAlertesCollabo.Click += (sender, e) => cmdAlertesCollabo_Click(sender, e);
            this.cmdAlertesCollabo.MouseHover += (sender, e) => cmdAlertesCollabo_MouseHover(sender, e);
            this.cmdCalendPlanning.Click += (sender, e) => cmdCalendPlanning_Click(sender, e);
            this.cmdCalendPlanning.MouseHover += (sender, e) => cmdCalendPlanning_MouseHover(sender, e);
            this.cmdPlanChargeCollabo.Click += (sender, e) => cmdPlanChargeCollabo_Click(sender, e);
            this.cmdPlanChargeCollabo.MouseHover += (sender, e) => cmdPlanChargeCollabo_MouseHover(sender, e);
            this.cmdEtatsBudgets.Click += (sender, e) => cmdEtatsBudgets_Click(sender, e);
            this.cmdEtatsBudgets.MouseHover += (sender, e) => cmdEtatsBudgets_MouseHover(sender, e);
            this.cmdEtatsPlannings.Click += (sender, e) => cmdEtatsPlannings_Click(sender, e);
            this.cmdEtatsPlannings.MouseHover += (sender, e) => cmdEtatsPlannings_MouseHover(sender, e);
            this.mnuFermerToolStripMenuItem.Click += (sender, e) => mnuFermerToolStripMenuItem_Click(sender, e);
            this.mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem.Click += (sender, e) => mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem_Click(sender, e);
            this.mnuReporterLesActivitesDuMoisCourantToolStripMenuItem.Click += (sender, e) => mnuReporterLesActivitesDuMoisCourantToolStripMenuItem_Click(sender, e);
            this.mnuDecloturerLesActivitesToolStripMenuItem.Click += (sender, e) => mnuDecloturerLesActivitesToolStripMenuItem_Click(sender, e);
            this.mnuImprimerLePlanningToolStripMenuItem.Click += (sender, e) => mnuImprimerLePlanningToolStripMenuItem_Click(sender, e);
            this.mnuImprLesActiviteRestantaPlanifierToolStripMenuItem.Click += (sender, e) => mnuImprLesActiviteRestantaPlanifierToolStripMenuItem_Click(sender, e);
            this.mnuImprLesActivitesReporteesToolStripMenuItem.Click += (sender, e) => mnuImprLesActivitesReporteesToolStripMenuItem_Click(sender, e);
            this.mnuOuvrirPlanningToolStripMenuItem.Click += (sender, e) => mnuOuvrirPlanningToolStripMenuItem_Click(sender, e);
            this.cmdAideDbcCollaborateur.Click += (sender, e) => cmdAideDbcCollaborateur_Click(sender, e);
            this.mnuImprCollabAvecPlanningGlobalToolStripMenuItem.Click += (sender, e) => mnuImprCollabAvecPlanningGlobalToolStripMenuItem_Click(sender, e);
            this.mnuImprCollabAvecPlanningDetailleToolStripMenuItem.Click += (sender, e) => mnuImprCollabAvecPlanningDetailleToolStripMenuItem_Click(sender, e);
            this.mnuOuvrirLesAlertesToolStripMenuItem.Click += (sender, e) => mnuOuvrirLesAlertesToolStripMenuItem_Click(sender, e);
            this.mnuImprAbsencesToolStripMenuItem.Click += (sender, e) => mnuImprAbsencesToolStripMenuItem_Click(sender, e);
            this.mnuOuvrirLesAbsencesToolStripMenuItem.Click += (sender, e) => mnuOuvrirLesAbsencesToolStripMenuItem_Click(sender, e);
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem.Click += (sender, e) => mnuPlanDeChargeCollaborateurToolStripMenuItem_Click(sender, e);
            this.mnuEtatsPlanningCollabToolStripMenuItem.Click += (sender, e) => mnuEtatsPlanningCollabToolStripMenuItem_Click(sender, e);
            this.mnuCalendrierPlanningToolStripMenuItem.Click += (sender, e) => mnuCalendrierPlanningToolStripMenuItem_Click(sender, e);
            this.mnuEtatsBudgetsDesTempsToolStripMenuItem.Click += (sender, e) => mnuEtatsBudgetsDesTempsToolStripMenuItem_Click(sender, e);
        }

        #endregion

        #region Déclarations

        /// <summary>
        /// Read only in AddDataGridFrm during Load, so it must be set before the form is shown to
        /// make the grid read-only.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;
        /// <summary>
        /// Optional collaborator code to preselect; when it is empty Load selects the current
        /// user's id instead.
        /// </summary>
        public string gszCodeCollaboVpdFrm;
        /// <summary>
        /// Optional month handed to the month combo loader in Load.
        /// </summary>
        public DateTime? gvMoisSelectionneFrm;
        /// <summary>
        /// Owns the collaborator data bound to dbcCollaborateur.
        /// </summary>
        private ClsForDataCombo clsForDataComboCollabo;
        /// <summary>
        /// Gate for LoadGridAfterSelectionCollOrMonthFrm: false until the collaborator combo has
        /// been filled and given its first selection in Load, so those binding events do not
        /// rebuild the grid.
        /// </summary>
        private bool gbTestZonesRgltFrm;
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Created in AddDataGridFrm, not in the designer code; it is null before Load, so nothing
        /// that reads it may run earlier.
        /// </summary>
        private CustomDataGridView dtgGrid;
        /// <summary>
        /// Filled by LoadCollaboAndDroitUtilisateurFrm and read at the end of Load to hide or
        /// disable items.
        /// </summary>
        private StruDroitsCollPriberel gStrDroitsCollPriberel;

        #endregion

        #region Click sur la barre des mnu

        /// <summary>
        /// Opens the colour dialog for the current user and rebuilds the grid with the
        /// recalculation flag only when the dialog reports a validation.
        /// </summary>
        private void mnuChoixDesCouleursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the logged-in user's id, not the collaborator selected in
            // dbcCollaborateur.
            FrmChoiceColorsGrid01 frm = new FrmChoiceColorsGrid01(ArgumentsDAO, ClassesDAO)
            {
                gszCodeCollaboFrm = ArgumentsDAO.strArg.GetUserIdCoalaFrm()
            };
            frm.ShowDialog();
            if (frm.gbValiderFrm)
            {
                // Recharger le grid après le choix des couleurs. 
                LoadGridAfterSelectionCollOrMonthFrm(true);
            }
        }

        #endregion

        #region Procédures auxiliaires

        /// <summary>
        /// Replaces the caller's variable with a new, initialized StruGridGenerForm, so anything
        /// set on it before the call is not kept; the result carries the shared arguments, the
        /// currency settings and the current dtgGrid.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            // dtgGrid is null until AddDataGridFrm has run, so this method gives a usable result
            // only after that point in Load.
            strGridGenerFormArg.grdDataGrid = this.dtgGrid;
        }

        /// <summary>
        /// Rebuilds the caller's planning struct from scratch from the current state of both
        /// combos, opening and closing a database connection on each call, so repeated calls in one
        /// action each cost a round trip.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberelFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            TableCollaborateurVerrou tblCollabVerrou = new TableCollaborateurVerrou();
            TableCollaborateurs tblCollab = new TableCollaborateurs();

            // Because the parameter is by ref and gets a new instance here, values or Initialize
            // calls made by the caller beforehand are discarded.
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();

            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();

            // Premier jour du mois et dernier jour du mois. 
            strPlannCollPriberelArg.vDateDebutBua = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));
            // When the month text cannot be turned into a date, the end date and the year stay
            // null; bExistsCollabAndDateSelectFrm relies on this to reject the selection. For
            // example, a combo with no month selected gives a null start, then a null end and
            // year.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua) == false)
            {
                strPlannCollPriberelArg.vDateFinBua = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.vDateDebutBua);
                strPlannCollPriberelArg.vlYearBua = ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.vDateDebutBua);
            }
            else
            {
                strPlannCollPriberelArg.vDateFinBua = null;
                strPlannCollPriberelArg.vlYearBua = null;
            }

            // Collaborateur 
            strPlannCollPriberelArg.szCodeCollaboBua = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateur);
            // The connection opened here is closed right after the collaborator lookup, before the
            // struct is filled further.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg,
                3,
                EnumBaseOpened.BaseGI, 0, 0);

            // The lookup uses this code; when no collaborator is selected, it receives whatever
            // szRenvContenuDbComboWithSelectedValue returned for the empty combo.
            tblCollab.vszColCodeCollabo = strPlannCollPriberelArg.szCodeCollaboBua;
            // The end date is passed by ref, so this call can change
            // strPlannCollPriberelArg.vDateFinBua.
            ClassesDAO.BudgetsActivites01.RechOrAddInCollaborateurVerrou(ref strPlannCollPriberelArg.strArg, ref tblCollabVerrou, ref tblCollab, ref strPlannCollPriberelArg.vDateFinBua);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            // Kept so TransfDatasToStruGestionPlannMultiColl can reuse the record without reading
            // the database again.
            strPlannCollPriberelArg.strPlannMultiColl.strCol = tblCollab;

            // The lock record stores an integer, which bRenvBooleanWithInteger turns into the flag
            // for showing the collaborator's global planning.
            strPlannCollPriberelArg.bAfficheCollaboPlanningGlobalBua = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tblCollabVerrou.viCvrAffichePlanningMissionBudgetGlobal);
        }

        /// <summary>
        /// This marks the multi-collaborator struct as a single collaborator and reuses the
        /// collaborator record loaded by TransfDatasToStruPlannCollPriberelFrm. That method must
        /// therefore run first.
        /// </summary>
        private void TransfDatasToStruGestionPlannMultiColl(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {
            strGestionPlannMultiCollArg.bEstCollab = true;
            strGestionPlannMultiCollArg.strCol = strPlannCollPriberelArg.strPlannMultiColl.strCol;
        }

        /// <summary>
        /// The rights loaded here are copied into gStrDroitsCollPriberel, which Load later uses to hide
        /// or disable menus and buttons.
        /// </summary>
        private void LoadCollaboAndDroitUtilisateurFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // A local struct receives the collaborator data the helper loads; only the rights
            // placed in strPlannCollPriberelArg are kept after this method returns.
            StruGestCollOnLoadForm strGestCollOnLoadFormLoc = new StruGestCollOnLoadForm();

            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strPlannCollPriberelArg.strArg, ref strPlannCollPriberelArg.strDroitsCollPriberel,
               ref strGestCollOnLoadFormLoc, true);
            gStrDroitsCollPriberel = strPlannCollPriberelArg.strDroitsCollPriberel;
        }

        /// <summary>
        /// Row index -1 is the header row, so only data cells of column index 10 get their column's
        /// tooltip copied onto them.
        /// </summary>
        private void dtgAffTpsPriberel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 10)
            {
                dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
            }
        }

        /// <summary>
        /// Reacts only to clicks on column index 10 of a data row; header clicks and other columns
        /// do nothing.
        /// </summary>
        private void dtgGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // These instances are replaced by the two TransfDatas calls below, which create their
            // own.
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            if (e.RowIndex >= 0 && e.ColumnIndex == 10)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

                // Tells the helper which row was clicked; it must be set after
                // TransfDatasToStruGridGenerFrm, which would otherwise reset it.
                strGridGenerForm.lIndiceLigne = e.RowIndex;
                ClassesDAO.GestionBudgets02.ClickOnButtonInGridForAffecterTempsPriberel01ForForm(ref strGridGenerForm, ref strPlannCollPriberel);
                // The grid is rebuilt without the recalculation flag, and only when the helper
                // marks the activity as modified.
                if (strPlannCollPriberel.bActiviteModifieeForBua)
                {
                    LoadGridAfterSelectionCollOrMonthFrm(false);
                }
            }
        }

        /// <summary>
        /// Builds the grid in code, applies the read-only right, parents it to panelGrid012 and
        /// wires its formatting, dirty-state and click handlers.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            if (gbDroitsLectureSeuleFrm)
            {
                dtgGrid.ReadOnly = true;
            }
            // A control has a single parent, so the next line moves the grid from the form into
            // panelGrid012, where it fills the panel.
            this.Controls.Add(dtgGrid);
            this.panelGrid012.Controls.Add(dtgGrid);

            this.dtgGrid.Dock = DockStyle.Fill;  // DockStyle.Fill
            this.dtgGrid.Location = new System.Drawing.Point(2, 2);
            this.dtgGrid.Margin = new System.Windows.Forms.Padding(3);
            this.dtgGrid.Size = new System.Drawing.Size(700, 550);

            // These three handlers are the only grid events wired here; the other dtgDataGridView
            // handlers at the end of the class are not attached by this method.
            this.dtgGrid.CellFormatting += dtgAffTpsPriberel_CellFormatting;
            this.dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            this.dtgGrid.CellClick += dtgGrid_CellClick;
        }

        #endregion

        #region Ouverture de l'appli

        /// <summary>
        /// The order matters: rights first, then the collaborator query that depends on them, then
        /// the grid, then the collaborator combo with the reload gate closed, and last the month
        /// combo with the gate open.
        /// </summary>
        private void FrmPriberelPlanning01_Load(object sender, EventArgs e)
        {
            string szQryControle;
            // A local struct is used only to load rights and build the collaborator query; it is
            // not the one the grid later uses.
            StruPlannCollPriberel strPlannCollPriberelLoc = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelLoc.Initialize();

            strPlannCollPriberelLoc.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberelLoc.vszCodeApplicationForTba = strPlannCollPriberelLoc.strArg.GetCodeApplicationTbaFrm();

            LoadCollaboAndDroitUtilisateurFrm(ref strPlannCollPriberelLoc);

            // Closing the gate stops the SelectedValueChanged events raised while binding and
            // preselecting the collaborator from rebuilding the grid.
            gbTestZonesRgltFrm = false;

            // Chargement de la combo collaborateur 
            szQryControle = ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberelLoc, false);

            // The grid must exist before the month combo is filled, because that step opens the
            // gate's first reload, which reads dtgGrid.
            AddDataGridFrm();

            System.Data.SqlClient.SqlConnection connTbaSql = null;

            // The connection is opened with the same value 3 used elsewhere in this class and is
            // closed once the combo has been bound and given a selection.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref connTbaSql, 3);
            clsForDataComboCollabo.LoadDatas(((connTbaSql)), szQryControle, "Collaborateurs");
            clsForDataComboCollabo.ConnectDbComboToDatas(dbcCollaborateur, "colNomCodeCollabo0001", "colCodeCollabo");
            // With no code passed in by the caller, the current user is preselected; a code that
            // is not in the loaded list leaves the combo with no match.
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeCollaboVpdFrm) == "")
            {
                dbcCollaborateur.SelectedValue = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            }
            else
            {
                dbcCollaborateur.SelectedValue = gszCodeCollaboVpdFrm;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection((connTbaSql));

            // From here on, selection changes rebuild the grid, so filling the month combo on the
            // next step triggers the first grid load.
            gbTestZonesRgltFrm = true;

            // Chargement de la combo mois de planning
            ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning, gvMoisSelectionneFrm, null, null, null, 15);

            // Traduction des mnu
            mnuTraitementsToolStripMenuItem.Text = "Traitements";
            mnuImprimerToolStripMenuItem.Text = "Imprimer";
            mnuEtatsPlanningCollabToolStripMenuItem.Text = "Etats planning collaborateur";
            // The plan de charge button and its menu item follow the same right; the button is
            // disabled while the menu item is hidden.
            cmdPlanChargeCollabo.Enabled = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;
            mnuPlanDeChargeCollaborateurToolStripMenuItem.Visible = gStrDroitsCollPriberel.bDroitVoirLesPlansDeCharges;
            // Users who are neither administrator nor manager lose the collaborator print items,
            // the time-budget reports and the calendar entries; both buttons for those are
            // disabled.
            if (gStrDroitsCollPriberel.bDroitAdmPriberel == false && gStrDroitsCollPriberel.bDroitManager == false)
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
        /// Shared rebuild path for combo changes, dialog results and treatments; the argument is
        /// passed through as the recalculation flag, true for selection and colour changes and
        /// false after edits.
        /// </summary>
        private void LoadGridAfterSelectionCollOrMonthFrm(bool bRecalcIfPriberelGlobalArg)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            // Does nothing while the gate is closed, which covers every event raised before and
            // during the first part of Load.
            if (gbTestZonesRgltFrm)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                // The grid and planning structs built just above carry dtgGrid, the month bounds
                // and the collaborator into the recalculation helper.
                ClassesDAO.GestionBudgets02.ReaffCalcTableauActivitesAPlanifier(ref strGridGenerForm, ref strPlannCollPriberel, bRecalcIfPriberelGlobalArg);
            }
        }

        #endregion

        #region Autres évènements sur dbcombo

        /// <summary>
        /// Each new collaborator rebuilds the grid with the recalculation flag.
        /// </summary>
        private void dbcCollaborateur_SelectedValueChanged(object sender, EventArgs e)
        {
            LoadGridAfterSelectionCollOrMonthFrm(true);
        }

        /// <summary>
        /// Also reached when the month buttons or the loader in Load change the selection.
        /// </summary>
        private void dbcMoisPlanning_SelectedValueChanged(object sender, EventArgs e)
        {
            LoadGridAfterSelectionCollOrMonthFrm(true);
        }

        /// <summary>
        /// The helper works on dbcMoisPlanning by ref; any selection change it makes reaches the
        /// grid through dbcMoisPlanning_SelectedValueChanged.
        /// </summary>
        private void cmdMoisPcdt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        /// <summary>
        /// Tooltip text for the button comes from the library helper, shown on hover.
        /// </summary>
        private void cmdMoisPcdt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisPrecedentCollaboPriberel(sender, e);
        }

        /// <summary>
        /// Same path as the previous-month button, in the other direction.
        /// </summary>
        private void cmdMoisSvt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdMoisSvt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisSuivantCollaboPriberel(sender, e);
        }

        #endregion

        #region Ouvrir planning collabo

        /// <summary>
        /// Opens the planning dialog for the selected collaborator and month, and rebuilds the grid
        /// without recalculation if the dialog reports a modified activity.
        /// </summary>
        private void OuvrirPlanningCollaboFrm()
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            // Validation also refills strPlannCollPriberel, so the dialog below receives the
            // values read by that second call.
            if (bExistsCollabAndDateSelectFrm(ref strPlannCollPriberel) == true)
            {
                // The dialog gets the month as its last day, vDateFinBua, not its first day.
                FrmPriberelPlanning05 frm = new FrmPriberelPlanning05(ArgumentsDAO, ClassesDAO)
                {
                    gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua,
                    gvszCodeCollaboFrm = strPlannCollPriberel.szCodeCollaboBua
                };
                frm.ShowDialog();
                if (frm.gbActiviteModifiee)
                {
                    LoadGridAfterSelectionCollOrMonthFrm(false);
                }
            }
        }

        private void cmdPlanningCollabo_Click(object sender, EventArgs e)
        {
            OuvrirPlanningCollaboFrm();
        }

        private void cmdPlanningCollabo_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonPlanningCollaboPriberel(sender, e);
        }

        /// <summary>
        /// Refills the struct from the combos itself, so callers get a filled struct even without a
        /// prior call, then returns true only when a collaborator code is present and both month
        /// bounds are non-null. When bDialogBoxArg is false the message goes through DialogMess
        /// with that flag.
        /// </summary>
        private bool bExistsCollabAndDateSelectFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg = true)
        {
            bool bRetour = false;

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberelArg);

            // The collaborator is checked before the month, so with neither selected only the
            // collaborator message appears.
            if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.szCodeCollaboBua) == "")
            {
                bRetour = false;
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, "Sélectionner un collaborateur.", "Sage Gestion Cabinet Experts");
            }
            else
            {
                // Both bounds are tested even though the end date is null whenever the start date
                // is; the lookup between the two can also change the end date.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua) == false &&
                    ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateFinBua) == false)
                {
                    bRetour = true;
                }
                else
                {
                    bRetour = false;
                    // The message names the month field by the label's current text, wrapped in
                    // apostrophes.
                    string szMessDialog = "Sélectionner un mois dans " + ClassesDAO.Library.szEntourerChaineWithApostrophes(lblDbcMoisPlanning.Text) + ".";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szMessDialog, "Sage Gestion Cabinet Experts");
                }
            }

            return bRetour;
        }

        #endregion

        #region Ouvrir la fenêtre de paramétrage des imprimés.

        /// <summary>
        /// Opens the report settings dialog with no dossier and the selected year; no validation
        /// runs first, so the year is null when no month is selected.
        /// </summary>
        private void OuvrirEtatsBudgetsFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            FrmPriberelEtats01 frm = new FrmPriberelEtats01(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            frm.gszCodeDossierPriberelFrm = null;
            frm.gvlYearCurrentVpdFrm = strPlannCollPriberel.vlYearBua;
            frm.ShowDialog();
        }

        /// <summary>
        /// Reports for one collaborator and year are opened only after validation succeeds.
        /// </summary>
        private void OuvrirEtatsPlanningCollaborateurFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            if (bExistsCollabAndDateSelectFrm(ref strPlannCollPriberel) == true)
            {
                ClassesDAO.EtatPriberel03.LancerOpenEtatsAccessForPriberelOnReportViewerWithStruArg(ref strPlannCollPriberel.strArg, strPlannCollPriberel.vlYearBua, strPlannCollPriberel.szCodeCollaboBua);
            }
        }

        /// <summary>
        /// Validation fills the struct once, the next line fills it again, and the
        /// multi-collaborator struct is built last because it copies the collaborator record loaded
        /// by that fill.
        /// </summary>
        private void OuvrirPlanDeChargeCollaboFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionPlannMultiColl strGestionPlannMultiColl = new StruGestionPlannMultiColl(ArgumentsDAO, ClassesDAO);

            if (bExistsCollabAndDateSelectFrm(ref strPlannCollPriberel) == true)
            {
                TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
                TransfDatasToStruGestionPlannMultiColl(ref strPlannCollPriberel, ref strGestionPlannMultiColl);
                ClassesDAO.EtatPlanChargeColl01.LancerOpenFormForPlanChargesCollaboWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strGestionPlannMultiColl, false);
            }
        }

        /// <summary>
        /// Relies entirely on bExistsCollabAndDateSelectFrm to fill the struct before handing it to
        /// the calendar helper.
        /// </summary>
        private void OuvrirCalendrierPlanningCollaboFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            if (bExistsCollabAndDateSelectFrm(ref strPlannCollPriberel) == true)
            {
                ClassesDAO.BudgetsActivites03.LancerOuvrirCalendriersEtPlanningsPriberelWithStruPlannCollPriberel(ref strPlannCollPriberel);
            }
        }

        /// <summary>
        /// Opens the alerts dialog for the selected collaborator and month end, tagged with its
        /// treatment type, and rebuilds the grid when an alert was changed.
        /// </summary>
        private void OuvrirAlertesCollaboFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            if (bExistsCollabAndDateSelectFrm(ref strPlannCollPriberel) == true)
            {
                FrmPriberelAlertes01 frm = new FrmPriberelAlertes01(ArgumentsDAO, ClassesDAO)
                {
                    gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua,
                    gvszCodeCollaboFrm = strPlannCollPriberel.szCodeCollaboBua,
                    gszTypeTraitement = "ALERTES_PRIBEREL_PLANNINGS"
                };
                frm.ShowDialog();
                // Rebuilt without the recalculation flag, like the other post-edit reloads.
                if (frm.gbAlerteModifiee)
                {
                    LoadGridAfterSelectionCollOrMonthFrm(false);
                }
            }
        }

        /// <summary>
        /// Same pattern as the alerts dialog with its own treatment type, but the grid is not
        /// rebuilt afterwards.
        /// </summary>
        private void OuvrirAbsencesCollaboFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            if (bExistsCollabAndDateSelectFrm(ref strPlannCollPriberel) == true)
            {
                FrmPriberelAbsences01 frm = new FrmPriberelAbsences01(ArgumentsDAO, ClassesDAO)
                {
                    gvMoisSelectionneFrm = strPlannCollPriberel.vDateFinBua,
                    gvszCodeCollaboFrm = strPlannCollPriberel.szCodeCollaboBua,
                    gszTypeTraitement = "ABSENCES_PRIBEREL_PLANNINGS"
                };
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Button and menu item both route to OuvrirAbsencesCollaboFrm, so the two stay in step.
        /// </summary>
        private void cmdOuvrirAbsences_Click(object sender, EventArgs e)
        {
            OuvrirAbsencesCollaboFrm();
        }

        private void cmdOuvrirAbsences_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAbsencesCollaboPriberel(sender, e);
        }

        private void cmdAlertesCollabo_Click(object sender, EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }

        private void cmdAlertesCollabo_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonAlertesCollaboPriberel(sender, e);
        }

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

        #endregion

        #region Traitements

        /// <summary>
        /// Closes the form; Dispose in the designer part releases its components.
        /// </summary>
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The three treatment items share one helper and differ only in the integer passed: 1
        /// here, 2 for reporting and 3 for re-opening; the grid is rebuilt only when the helper
        /// returns true.
        /// </summary>
        private void mnuCloturerLesActivitesDuMoisCourantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            // The helper receives the grid struct, so it can work on the rows currently shown in
            // dtgGrid.
            if (ClassesDAO.GestionBudgets02.bTraiterLignesInGridForAffecterTempsPriberel01ForForm(ref strGridGenerForm, ref strPlannCollPriberel, 1) == true)
            {
                LoadGridAfterSelectionCollOrMonthFrm(false);
            }
        }

        private void mnuReporterLesActivitesDuMoisCourantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            // Value 2 selects the reporting treatment in the shared helper.
            if (ClassesDAO.GestionBudgets02.bTraiterLignesInGridForAffecterTempsPriberel01ForForm(ref strGridGenerForm, ref strPlannCollPriberel, 2) == true)
            {
                LoadGridAfterSelectionCollOrMonthFrm(false);
            }
        }

        private void mnuDecloturerLesActivitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            // Value 3 selects the re-opening treatment in the shared helper.
            if (ClassesDAO.GestionBudgets02.bTraiterLignesInGridForAffecterTempsPriberel01ForForm(ref strGridGenerForm, ref strPlannCollPriberel, 3) == true)
            {
                LoadGridAfterSelectionCollOrMonthFrm(false);
            }
        }

        /// <summary>
        /// Print items fill the planning struct but skip bExistsCollabAndDateSelectFrm, so they run
        /// even with an empty selection and pass null bounds on.
        /// </summary>
        private void mnuImprimerLePlanningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            ClassesDAO.BudgetsActivites04.LancerImprimerPlanningMoisSemaineTempsPriberel05ForForm(ref strPlannCollPriberel);
        }

        private void mnuImprLesActiviteRestantaPlanifierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            // Passes the same "BUA" string as the absences print below, together with three true
            // flags.
            ClassesDAO.BudgetsActivites04.LancerEditerEtatsForActRestPlanTempsPriberel01ForForm(ref strPlannCollPriberel, "BUA", true, true, true);
        }

        private void mnuImprLesActivitesReporteesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            ClassesDAO.BudgetsActivites04.EditerActReportOnCollForAffecterTempsPriberel01ForForm(ref strPlannCollPriberel);
        }

        private void mnuOuvrirPlanningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirPlanningCollaboFrm();
        }

        private void cmdAideDbcCollaborateur_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.AideForDbcCollaborateurInPriberelPlannings(true, true);
        }

        /// <summary>
        /// The global and detailed print items call the same method; only the last argument
        /// differs, true here and false in the next handler.
        /// </summary>
        private void mnuImprCollabAvecPlanningGlobalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            ClassesDAO.BudgetsActivites02.LancerImprimerCollabosAvecPlanningGlobal(ref strPlannCollPriberel, true);
        }

        private void mnuImprCollabAvecPlanningDetailleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            ClassesDAO.BudgetsActivites02.LancerImprimerCollabosAvecPlanningGlobal(ref strPlannCollPriberel, false);
        }

        private void mnuOuvrirLesAlertesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirAlertesCollaboFrm();
        }

        private void mnuImprAbsencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberelFrm(ref strPlannCollPriberel);
            ClassesDAO.BudgetsActivites04.LancerEditerAbsencesCollaboPriberelPlanning(ref strPlannCollPriberel, "BUA");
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

        private void mnuCalendrierPlanningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirCalendrierPlanningCollaboFrm();
        }

        private void mnuEtatsBudgetsDesTempsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OuvrirEtatsBudgetsFrm();
        }

        /// <summary>
        /// Wired in AddDataGridFrm; the whole handling of the dirty cell is left to DataGridView01.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        /// <summary>
        /// Like the handlers below, this only forwards the event to the matching method of
        /// DataGridView01.
        /// </summary>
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

        #endregion
    }
}
