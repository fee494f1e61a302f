/*
 * Lets the user edit week types: a combo lists the week types read from the database, and a grid
 * plus an administrative-time box show the selected one. Load builds the grid, binds the combo and
 * calls AfficherCalendrierCollaboFrm. That method runs again whenever the selection changes or a
 * back-end operation reports a change. Every back-end call gets fresh structures filled by the two
 * TransfDatasTo methods from the current combo value, textbox text and grid. Two flags mute the
 * combo and grid handlers while controls are refilled, and gbCalendrierModifie records for the
 * caller that something was changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using static BillingDAO.Libraries.DataGridView01;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelCalend03
        : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared context handed to every helper and structure built here; its strArg is copied
        /// into each structure before a back-end call.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        // -----------------------
        private ClsForDataCombo clsForDataComboCollabo;

        /// <summary>
        /// Public and read during Load, so the caller must set it before the form is shown; it is
        /// copied into every grid structure as szTypeTraitement.
        /// </summary>
        public string gszTypeTraitement;
        /// <summary>
        /// Only read in AddDataGridFrm during Load to make the grid read-only, so changing it after
        /// Load has no effect on the grid.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;

        /// <summary>
        /// Built at Load by AddDataGridFrm rather than by the designer, and null until then;
        /// TransfDatasToStruGridGenerFrm puts this reference into each grid structure.
        /// </summary>
        private CustomDataGridView dtgGrid;
        /// <summary>
        /// While false, dtgGridCalendSemPriberel_CellValidated ignores events.
        /// AfficherCalendrierCollaboFrm clears it while it refills the grid, so loaded values are
        /// not taken for user edits.
        /// </summary>
        private bool gbEvtValidatedActivateFrm;
        /// <summary>
        /// While false, a change of the combo selection does not redisplay the grid; it is cleared
        /// while the combo is being rebound from the database.
        /// </summary>
        private bool gbTestZonesRgltFrm;
        /// <summary>
        /// Set true after any successful change made through this form and never reset here, so the
        /// caller can read it once the form closes.
        /// </summary>
        public bool gbCalendrierModifie;

        #region Initialisation

        /// <summary>
        /// Helpers are created before InitializeComponent, but handlers are attached after it
        /// because the controls only exist once it has run; the grid itself is created later, in
        /// the Load handler.
        /// </summary>
        public FrmPriberelCalend03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO):
            base()
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(this.ArgumentsDAO, this.ClassesDAO);

            // -----------------------
            this.clsForDataComboCollabo = new LibrariesBdd.ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);

            // cet appel est requis par le Concepteur Windows Form.
            this.InitializeComponent();

            // Ajouter tous les appels d'initialisation requis après l'appel à InitializeComponent().
            this.Icon = EnumResources.copieTableSqlSvr;

            // The four small buttons have no text in the designer, so these images are all they
            // show; their meaning comes from the balloon tooltips attached on hover.
            this.cmdAffecterTpsAdm.Image = EnumResources.AffecterTpsAdmOneCalendar;
            this.cmdAffecterHeuresSemaine.Image = EnumResources.AffecterHeuresOneSemaine;
            this.cmdEffacerLaSemaine.Image = EnumResources.EffacerCalendar;
            this.cmdNouvelleSemaine.Image = EnumResources.AffecterOneCalendar;
            // -----------------------
            this.Load += this.FrmPriberelCalend02_Load;
            // -----------------------
            this.txtTempsAdministratifMensuelSem.Validating += this.txtTempsAdministratifMensuelSem_Validating;
            // -----------------------
            this.dbcSemaineType.SelectedValueChanged += this.dbcSemaineType_SelectedValueChanged;
            // -----------------------
            this.cmdAideTxtTempsAdministratifMensuelSem.Click += this.cmdAideTxtTempsAdministratifMensuelSem_Click;

            // Each button and its matching menu item call the same private method, so both entry
            // points behave the same way.
            this.cmdAffecterTpsAdm.MouseHover += cmdAffecterTpsAdm_MouseHover;
            this.cmdAffecterTpsAdm.Click += this.cmdAffecterTpsAdm_Click;

            this.cmdAffecterHeuresSemaine.MouseHover += this.cmdAffecterHeuresSemaine_MouseHover;
            this.cmdAffecterHeuresSemaine.Click += this.cmdAffecterHeuresSemaine_Click;

            this.cmdEffacerLaSemaine.MouseHover += this.cmdEffacerLaSemaine_MouseHover;
            this.cmdEffacerLaSemaine.Click += this.cmdEffacerLaSemaine_Click;

            this.cmdNouvelleSemaine.MouseHover += this.cmdNouvelleSemaine_MouseHover;
            this.cmdNouvelleSemaine.Click += this.cmdNouvelleSemaine_Click;
            // -----------------------
            this.mnuNouvelleSemaineToolStripMenuItem.Click += this.mnuNouvelleSemaineToolStripMenuItem_Click;
            this.mnuSupprimerSemaineToolStripMenuItem.Click += this.mnuSupprimerSemaineToolStripMenuItem_Click;

            this.mnuAffecterHeuresCalendriersToolStripMenuItem.Click += this.mnuAffecterHeuresCalendriersToolStripMenuItem_Click;
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem.Click += this.mnuAffecterLesTempsAdministratifsToolStripMenuItem_Click;

            this.mnuFermerToolStripMenuItem.Click += this.mnuFermerToolStripMenuItem_Click;
            // Renaming has no button and is reachable only from the Traitements menu.
            this.mnuModifNomSemaineToolStripMenuItem.Click += this.mnuModifNomSemaineToolStripMenuItem_Click;
        }

        /// <summary>
        /// Replaces the caller's instance with a new one, so anything set on it before the call is
        /// lost. dtgGrid must already exist, which is why Load calls AddDataGridFrm first.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerFormArg.Initialize();

            strGridGenerFormArg.strArg = this.ArgumentsDAO.strArg;
            // Called after strArg is copied, since the currency settings are set on the structure
            // that already carries the arguments.
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid= dtgGrid;
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
        }

        /// <summary>
        /// Builds the request for every back-end call from the form's current state: the selected
        /// combo value becomes the week record number, and the textbox text is turned into a number
        /// of minutes. Like the grid version, it discards the instance the caller passed.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            strPlannCollPriberelArg = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);
            strPlannCollPriberelArg.Initialize();

            strPlannCollPriberelArg.strArg = this.ArgumentsDAO.strArg;
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            // SelectedValue is the pttNoEnreg column bound in RequeryCtrlsAfterAddCalendSemFrm,
            // converted to an integer here.
            strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcSemaineType), true, true);
            // The textbox holds an hours-and-minutes string, and the back end works on a count of
            // minutes.
            strPlannCollPriberelArg.strPlannCalendSem.vlPttNombreMinutesTempsAdministratif = this.ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtTempsAdministratifMensuelSem.Text, true), false, true);
        }

        /// <summary>
        /// Reloads the grid and the administrative-time box for the week currently selected in the
        /// combo. Callers include Load, the combo handler, cell clicks and each operation that
        /// rebinds the combo.
        /// </summary>
        private void AfficherCalendrierCollaboFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);

            // Cleared first so that the CellValidated and CellValueChanged events raised while the
            // grid is refilled do not run the edit logic.
            gbEvtValidatedActivateFrm = false;
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            // Both structures are filled from the current combo and textbox before loading, so the
            // grid always shows the selected week.
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            this.ClassesDAO.GestionBudgets11.ChargerTableauGeneriqueForGridCalendSemPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);
            this.ClassesDAO.Calendriers02.RechTempsAdministratifForOneSemaineType(ref strPlannCollPriberel);
            // Setting Text here does not raise Validating, which fires only when focus leaves the
            // box, so a redisplay never writes the value back.
            this.txtTempsAdministratifMensuelSem.Text = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strPlannCalendSem.vlPttNombreMinutesTempsAdministratif), true, null);
            // Re-enabled only after both the grid and the textbox are filled.
            gbEvtValidatedActivateFrm = true;
        }

        /// <summary>
        /// Saves the administrative time whenever focus leaves the textbox, for the week selected
        /// in the combo. e.Cancel is never set, so focus always moves on.
        /// </summary>
        private void txtTempsAdministratifMensuelSem_Validating(object sender, CancelEventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            this.ClassesDAO.Calendriers02.EnregAfterModifyTempsAdministratifOneWeek(ref strPlannCollPriberel);
            // Rewrites the box from the minutes the save left in the structure, so the user sees
            // the value in the same format as after a reload.
            this.txtTempsAdministratifMensuelSem.Text = this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strPlannCalendSem.vlPttNombreMinutesTempsAdministratif), true, null);

        }
        #endregion
        #region Fonctions sur evenements dtgGridCalendSemPriberel

        /// <summary>
        /// Only a click on a data cell in column 3 reaches the back end; the structures are
        /// initialized for every click but are used only in that case.
        /// </summary>
        private void dtgGridCalendSemPriberel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            // RowIndex is -1 for the header row, so clicks on the header are ignored; column 3 is
            // also the column whose tooltip is copied in dtgGridCalendSemPriberel_CellFormatting.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == 3))
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

                // Tells the back end which grid row was clicked.
                strGridGenerForm.lIndiceLigne = e.RowIndex;

                this.ClassesDAO.GestionBudgets11.ClickOnButtonAbsencesInGridForGenerCalendSemPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);

                // The grid is reloaded, and the form marked as modified, only when the back end
                // reports that an entry was changed or removed.
                if ((strPlannCollPriberel.bActiviteModifOrSupprForTac == true))
                {
                    this.AfficherCalendrierCollaboFrm();
                    this.gbCalendrierModifie = true;
                }
            }
        }
        // -----------------------

        private void dtgGridCalendSemPriberel_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Attached to both CellValidated and CellValueChanged in AddDataGridFrm, so it also
            // runs while a value is still being edited. Only a change in column 1 of an existing
            // row is acted on.
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            // Muted while AfficherCalendrierCollaboFrm refills the grid.
            if (gbEvtValidatedActivateFrm == true)
            {
                // The grid's empty new-row placeholder has no data behind it, so it is skipped.
                if ((((CustomDataGridView)sender).Rows[(int)e.RowIndex].IsNewRow == true))
                {
                    return;
                }

                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

                // Copies the grid row into strOneLinePlannCalendSem so its new values can be
                // compared with the old ones.
                this.ClassesDAO.GestionBudgets11.TransfertOneLineOnStruOneLinePlannCalendSemDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);

                // heures
                if ((this.ClassesDAO.GestionBudgets11.bLigneModifieeForPlannCalendSemDataGrid(ref strPlannCollPriberel.strOneLinePlannCalendSem) == true) &&
                    (e.ColumnIndex == 1))
                {
                    // When the back end refuses the change, the old values are restored both in
                    // the structure and in the grid row, and nothing is marked as modified.
                    if ((this.ClassesDAO.GestionBudgets11.bModifCurrentLineForGenerCalendSemPriberelPossibleFait(ref strPlannCollPriberel) == false))
                    {
                        this.ClassesDAO.GestionBudgets11.RemettreOldValuesOnStruOneLinePlannCalendSem(ref strPlannCollPriberel.strOneLinePlannCalendSem);

                        this.ClassesDAO.GestionBudgets11.TransfertStruOneLinePlannCalendSemOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);
                        return;
                    }

                    this.gbCalendrierModifie = true;

                    // Order matters: the new hours are applied first, then the old values are
                    // overwritten with the new ones, and only then is the row written back to the
                    // grid.
                    this.ClassesDAO.GestionBudgets11.SetNewHoursTravailleesForCalendSemPriberel(ref strPlannCollPriberel);

                    // After this step the line no longer counts as modified until the user edits
                    // it again.
                    this.ClassesDAO.GestionBudgets11.RemettreOldValuesWithNewValuesOnStruOneLinePlannCalendSem(ref strPlannCollPriberel.strOneLinePlannCalendSem);

                    this.ClassesDAO.GestionBudgets11.TransfertStruOneLinePlannCalendSemOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);
                }
            }
        }


        #endregion

        #region Fonctions GridEvents
        /// <summary>
        /// Copies the column's tooltip onto each data cell of column 3, so hovering over a cell
        /// shows the same text as the column header.
        /// </summary>
        private void dtgGridCalendSemPriberel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            CustomDataGridView dtgCellFormat = (CustomDataGridView)sender;

            if ((e.RowIndex >= 0) && (e.ColumnIndex == 3))
            {
                dtgCellFormat.Rows[(int)e.RowIndex].Cells[(int)e.ColumnIndex].ToolTipText = dtgCellFormat.Columns[(int)e.ColumnIndex].ToolTipText;
            }
        }
        #endregion

        #region Fonctions diverses

        /// <summary>
        /// Builds the grid in code and docks it inside panelGrid012. Both generic DataGridView01
        /// handlers and this form's handlers are attached.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid =new CustomDataGridView(this.ArgumentsDAO, this.ClassesDAO);


            if (this.gbDroitsLectureSeuleFrm == true)
            {
                dtgGrid.ReadOnly = true;
            }

            // A WinForms control has only one parent, so adding the grid to panelGrid012 on the
            // next line moves it out of the form's Controls.
            this.Controls.Add(dtgGrid);
            this.panelGrid012.Controls.Add(dtgGrid);

            // With Dock set to Fill, the Location and Size below have no effect once the panel
            // lays out.
            dtgGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            dtgGrid.Location = new System.Drawing.Point(2, 2);
            dtgGrid.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            dtgGrid.Size = new System.Drawing.Size(700, 550);

            dtgGrid.PreviewKeyDown += this.dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += this.dtgDataGridView_CellLeave;

            // Two CellFormatting handlers are attached; they run in the order they are attached,
            // generic formatting first and the column 3 tooltip second.
            dtgGrid.CellFormatting += this.dtgDataGridView_CellFormatting;
            dtgGrid.CellParsing += this.dtgDataGridView_CellParsing;
            dtgGrid.CellFormatting += dtgGridCalendSemPriberel_CellFormatting;

            dtgGrid.CurrentCellDirtyStateChanged += this.dtgGrid_CurrentCellDirtyStateChanged;
            dtgGrid.CellClick += dtgGridCalendSemPriberel_CellClick;
            dtgGrid.CellValidated += dtgGridCalendSemPriberel_CellValidated;
            // The same handler serves both events; see dtgGridCalendSemPriberel_CellValidated.
            dtgGrid.CellValueChanged += dtgGridCalendSemPriberel_CellValidated;
        }

        /// <summary>
        /// Reloads the week-type combo from the database. Binding changes the selection, so callers
        /// clear gbTestZonesRgltFrm first to keep SelectedValueChanged from redisplaying halfway
        /// through.
        /// </summary>
        private void RequeryCtrlsAfterAddCalendSemFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            System.Data.SqlClient.SqlConnection cnnLocalArg = null;

            // Opens a connection used only for this reload; the connection is closed once the
            // combo is bound.
            this.ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnnLocalArg, 3);
            this.clsForDataComboCollabo.LoadDatas(cnnLocalArg, this.RenvQrySelectCtrl01.szQryCtrlSemaineTypeCalendrier(false), "PlageTempsSemType");

            // The combo shows the week name column and uses the record number as SelectedValue,
            // which TransfDatasToStruPlannCollPriberel reads back as the current week.
            this.clsForDataComboCollabo.ConnectDbComboToDatas(this.dbcSemaineType, "pttNomCodeSemaineType0001", "pttNoEnreg", null);

            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnnLocalArg);
        }

        #endregion


        #region Fonctions sur évènements FrmPriberelCalend01

        /// <summary>
        ///évènement appelé lors du chargement fu Form 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPriberelCalend02_Load(object sender, EventArgs e)
        {
            // Fills the grid and combo in the order the handlers need: the grid must exist before
            // the structures reference it, and the combo must be bound before the first display
            // reads its value.
            StruGridGenerForm strGridGenerFormLocal = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberelLocal = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);

            // Keeps SelectedValueChanged raised by the first combo binding from calling
            // AfficherCalendrierCollaboFrm before the grid is ready.
            gbTestZonesRgltFrm = false;
            strPlannCollPriberelLocal.Initialize();
            strGridGenerFormLocal.Initialize();

            strPlannCollPriberelLocal.strArg = this.ArgumentsDAO.strArg;
            strPlannCollPriberelLocal.vszCodeApplicationForTba = strPlannCollPriberelLocal.strArg.GetCodeApplicationTbaFrm();

            AddDataGridFrm();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLocal);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            strGridGenerFormLocal.szTypeTraitement = gszTypeTraitement;

            // -----------------------
            this.RequeryCtrlsAfterAddCalendSemFrm(ref strPlannCollPriberelLocal);

            // -----------------------

            gbTestZonesRgltFrm = true;
            // Displays the week the combo ended up on after binding; the next line re-enables the
            // grid handlers, which AfficherCalendrierCollaboFrm has already done.
            this.AfficherCalendrierCollaboFrm();
            gbEvtValidatedActivateFrm = true;
        }


        #endregion

        #region Fonctions évènements controles

        /// <summary>
        ///évènement appelé lors de modification d'items du combo dbcSemaineType
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dbcSemaineType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Skipped while the combo is being rebound, so a rebind causes at most the explicit
            // redisplay done by its caller.
            if (gbTestZonesRgltFrm)
            {
                this.AfficherCalendrierCollaboFrm();
            }
        }
        // -----------------------

        private void cmdAideTxtTempsAdministratifMensuelSem_Click(System.Object sender, System.EventArgs e)
        {
            // Shows help for the administrative-time box; the button only forwards to the back
            // end.
            this.ClassesDAO.BudgetsActivites03.AideForTxtTempsAdministratifMensuel(true);
        }
        #endregion
        #region Info-bulles

        /// <summary>
        /// Each hover builds a new balloon ToolTip and attaches it to the sender; the three other
        /// button handlers below do the same with their own title and text.
        /// </summary>
        private void cmdAffecterTpsAdm_MouseHover(object sender, EventArgs e)
        {
            ToolTip cmpTooltip = new ToolTip();

            cmpTooltip.IsBalloon = true;
            cmpTooltip.ToolTipTitle = "Affectation du temps administratif aux calendriers type";
            cmpTooltip.AutomaticDelay = 150; // temporisation avant affichage

            cmpTooltip.SetToolTip((Control)sender, "Affecter le temps administratif de la semaine type aux calendriers type");
        }

        private void cmdAffecterHeuresSemaine_MouseHover(object sender, EventArgs e)
        {
            ToolTip cmpTooltip = new ToolTip();

            cmpTooltip.IsBalloon = true;
            cmpTooltip.ToolTipTitle = "Affectation des heures aux calendriers type";
            cmpTooltip.AutomaticDelay = 150; // temporisation avant affichage

            cmpTooltip.SetToolTip((Control)sender, "Affecter les heures de la semaine type aux calendriers type et collaborateurs");
        }

        private void cmdEffacerLaSemaine_MouseHover(object sender, EventArgs e)
        {
            ToolTip cmpTooltip = new ToolTip();

            cmpTooltip.IsBalloon = true;
            cmpTooltip.ToolTipTitle = "Suppression de la semaine type";
            cmpTooltip.AutomaticDelay = 150; // temporisation avant affichage

            cmpTooltip.SetToolTip((Control)sender, "Supprimer la semaine type courante");
        }

        private void cmdNouvelleSemaine_MouseHover(object sender, EventArgs e)
        {
            ToolTip cmpTooltip = new ToolTip();

            cmpTooltip.IsBalloon = true;
            cmpTooltip.ToolTipTitle = "Créer une semaine type";
            cmpTooltip.AutomaticDelay = 150; // temporisation avant affichage

            cmpTooltip.SetToolTip((Control)sender, "Crée une nouvelle semaine type");
        }
        #endregion
        #region Procedures et fonctions .Affectation de valeurs

        /// <summary>
        /// Rebinds the combo after a week type is added, removed or renamed, then selects
        /// vlNoEnregPttArg when it is not null or zero, and redisplays. With null the combo keeps
        /// whatever selection the binding gives.
        /// </summary>
        private void ReaffDbcSemaineTypeAndGridFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, int? vlNoEnregPttArg)
        {
            gbTestZonesRgltFrm = false;

            // -----------------------
            this.RequeryCtrlsAfterAddCalendSemFrm(ref strPlannCollPriberelArg);

            // -----------------------
            gbTestZonesRgltFrm = true;

            // Null and zero both mean there is no record to select, as lNullZero maps the value
            // before the comparison.
            if (this.ClassesDAO.CopyLibrary.lNullZero(vlNoEnregPttArg) != 0)
            {
                // Set after the flag is restored, so this can also raise SelectedValueChanged and
                // redisplay before the explicit call below.
                this.dbcSemaineType.SelectedValue = vlNoEnregPttArg;
            }

            this.AfficherCalendrierCollaboFrm();
        }

        /// <summary>
        /// Hands the selected week and the typed administrative time to the back end; the grid is
        /// not reloaded, and only a true result marks the form as modified.
        /// </summary>
        private void AffecterTpsAdm()
        {
            StruPlannCollPriberel strPlannCollPriberelLocal = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            if (this.ClassesDAO.Calendriers02.bAffecterTpsAdmSemaineTypePriberel(ref strPlannCollPriberelLocal) == true)
            {
                this.gbCalendrierModifie = true;
            }
        }

        /// <summary>
        /// Same pattern as AffecterTpsAdm, for the week's hours; the grid is not reloaded
        /// afterwards.
        /// </summary>
        private void AffecterHeuresSemaine()
        {
            StruPlannCollPriberel strPlannCollPriberelLocal = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            if (this.ClassesDAO.Calendriers02.bAffecterHeuresSemaineSemaineTypePriberel(ref strPlannCollPriberelLocal) == true)
            {
                this.gbCalendrierModifie = true;
            }
        }

        /// <summary>
        /// Deletes the selected week type. On success the combo is rebound with no record to
        /// select, since the deleted record no longer exists.
        /// </summary>
        private void EffacerLaSemaine()
        {
            StruPlannCollPriberel strPlannCollPriberelLocal = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            if (this.ClassesDAO.Calendriers02.bEffacerLaSemaineSemaineTypePriberel(ref strPlannCollPriberelLocal) == true)
            {
                this.gbCalendrierModifie = true;
                this.ReaffDbcSemaineTypeAndGridFrm(ref strPlannCollPriberelLocal, null);
            }
        }

        /// <summary>
        /// Adds a week type. On success the combo is rebound and set to the record number the add
        /// call leaves in strPlannCalendSem.vlNoEnregPtt.
        /// </summary>
        private void NouvelleSemaine()
        {
            StruPlannCollPriberel strPlannCollPriberelLocal = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            if (this.ClassesDAO.Calendriers02.bAddOneSemaineTypePriberelFrmPriberelCalend03(ref strPlannCollPriberelLocal) == true)
            {
                this.gbCalendrierModifie = true;
                this.ReaffDbcSemaineTypeAndGridFrm(ref strPlannCollPriberelLocal, strPlannCollPriberelLocal.strPlannCalendSem.vlNoEnregPtt);
            }
        }
        #endregion



        #region Procedures et fonctions évènements des objets graphiques
        // -----------------------
        private void cmdAffecterTpsAdm_Click(System.Object sender, System.EventArgs e)
        {
            // Button and menu handlers only forward to the shared operations above, so any change
            // belongs in those methods.
            this.AffecterTpsAdm();
        }

        private void cmdAffecterHeuresSemaine_Click(object sender, EventArgs e)
        {
            this.AffecterHeuresSemaine();
        }

        private void cmdEffacerLaSemaine_Click(object sender, EventArgs e)
        {
            this.EffacerLaSemaine();
        }

        private void cmdNouvelleSemaine_Click(object sender, EventArgs e)
        {
            this.NouvelleSemaine();
        }

        private void mnuNouvelleSemaineToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            this.NouvelleSemaine();
        }

        private void mnuSupprimerSemaineToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            this.EffacerLaSemaine();
        }

        private void mnuAffecterHeuresCalendriersToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            this.AffecterHeuresSemaine();
        }

        private void mnuAffecterLesTempsAdministratifsToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            this.AffecterTpsAdm();
        }

        private void mnuFermerToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Closing goes through the standard Form close path; gbCalendrierModifie stays
            // readable by the caller afterwards.
            this.Close();
        }
        #endregion

        #region Renames + RaisedEvents

        /// <summary>
        /// Renames the selected week type. On success the combo is rebound, because it shows the
        /// name, and reselects the record number held in the structure after the call.
        /// </summary>
        private void mnuModifNomSemaineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StruPlannCollPriberel strPlannCollPriberelLocal = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberelLocal);

            if (ClassesDAO.Calendriers02.bChangerNomSemaineSemaineTypePriberel(ref strPlannCollPriberelLocal) == true)
            {
                gbCalendrierModifie = true;
                ReaffDbcSemaineTypeAndGridFrm(ref strPlannCollPriberelLocal, strPlannCollPriberelLocal.strPlannCalendSem.vlNoEnregPtt);
            }
        }

        /// <summary>
        /// These handlers only forward to the DataGridView01 helper, which holds the generic grid
        /// behavior; the logic specific to this form is in the dtgGridCalendSemPriberel handlers.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            #region ADD to DataGridView01
            this.DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
            #endregion
        }

        private void dtgDataGridView_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            #region ADD to DataGridView01
            this.DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
            #endregion
        }

        private void dtgDataGridView_CellLeave(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            #region ADD to DataGridView01
            this.DataGridView01.dtgDataGridView_CellLeave(sender, e);
            #endregion
        }

        private void dtgDataGridView_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
        {
            #region ADD to DataGridView01
            this.DataGridView01.dtgDataGridView_CellFormatting(sender, e);
            #endregion
        }

        private void dtgDataGridView_CellParsing(Object sender, DataGridViewCellParsingEventArgs e)
        {
            #region ADD to DataGridView01
            this.DataGridView01.dtgDataGridView_CellParsing(sender, e);
            #endregion
        }

        #endregion
    }
}
