/*
 * Shows and edits one staff member's calendar for a month or a whole calendar year, in a WinForms
 * grid. The two TransfDatas methods copy the control values into fresh StruPlannCollPriberel and
 * StruGridGenerForm structures. The action and grid handlers call them, then hand those structures
 * to ClassesDAO routines that load the grid, save edits, apply week templates, or assign, renew
 * and delete calendars. AfficherCalendrierCollaboFrm is the reload path, and it also captures the
 * Cal and Cao record numbers that later actions reuse, so those actions work on what was last
 * displayed. Two flags gate the handlers: gbTestZonesRgltFrm keeps combo and checkbox changes from
 * redisplaying during Load, and gbEvtValidatedActivateFrm keeps programmatic grid fills from being
 * taken as edits. Load must create the grid before the first display, which it triggers by filling
 * the month combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Staff calendar window. Pick a staff member and a month, or a whole year. Edit daily lines
    /// and apply week templates, set monthly administrative time, and assign, renew or delete
    /// calendars for one person or many.
    /// </summary>
    public class FrmPriberelCalend01 : Form
    {


        /// <summary>
        /// The two injected objects are stored first because the three helpers built next take them
        /// as constructor arguments, and every structure and child window created later is handed
        /// the same pair.
        /// </summary>
        public FrmPriberelCalend01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // Receives the generic grid events forwarded by the small handlers in the data-grid
            // tools region.
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            // Holds the data behind dbcCollaborateur. Load fills and binds it once.
            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            Icon = EnumResources.copieTableSqlSvr;
            // These six action buttons are 19 by 19 pixels and have no caption in the designer.
            // The image set here and the balloon tooltip shown on hover are all that identify
            // them.
            cmdEffacerLesCalendriers.Image = EnumResources.EffacerCalendars;
            cmdEffacerLeCalendrier.Image = EnumResources.EffacerCalendar;
            cmdReconduireUnCalendrier.Image = EnumResources.ReconduireOneCalendar;
            cmdAffecterDesCalendriers.Image = EnumResources.AffecterCalendars;
            cmdReconduireDesCalendriers.Image = EnumResources.ReconduireCalendars;
            cmdAffecterUnCalendrier.Image = EnumResources.AffecterOneCalendar;

            // The grid itself is created in Load, not here, because it needs
            // gbDroitsLectureSeuleFrm, which the caller sets after construction.
            Load += FrmPriberelCalend01_Load;

            // Leaving the administrative-time box saves the value at once. There is no separate
            // save button for it.
            txtTempsAdministratifMensuelCol.Validating += txtTempsAdministratifMensuel_Validating;
            // All three of these handlers redisplay the calendar, and each does nothing until Load
            // sets gbTestZonesRgltFrm.
            dbcCollaborateur.SelectedValueChanged += dbcCollaborateur_SelectedValueChanged;
            dbcMoisPlanning.SelectedValueChanged += dbcMoisPlanning_SelectedValueChanged;
            chkAfficherAllDaysInYearColl.CheckStateChanged += chkAfficherAllDaysInYear_CheckStateChanged;

            // The year and month arrows only pass the month combo to BudgetsActivites00 routines.
            // No redisplay is called from their handlers, so any refresh comes from the combo's
            // own SelectedValueChanged.
            cmdYearPcdt.Click += cmdYearPcdt_Click;
            cmdYearPcdt.MouseHover += cmdYearPcdt_MouseHover;
            cmdYearSvt.Click += cmdYearSvt_Click;
            cmdYearSvt.MouseHover += cmdYearSvt_MouseHover;
            cmdMoisPcdt.Click += cmdMoisPcdt_Click;
            cmdMoisPcdt.MouseHover += cmdMoisPcdt_MouseHover;
            cmdMoisSvt.Click += cmdMoisSvt_Click;
            cmdMoisSvt.MouseHover += cmdMoisSvt_MouseHover;
            cmdAideDbcCollaborateur.Click += cmdAideDbcCollaborateur_Click;
            // Each action has a button and a menu item that both lead to the same private method.
            // The read-only check inside that method therefore covers both entry points.
            cmdEffacerLeCalendrier.MouseHover += cmdEffacerLeCalendrier_MouseHover;
            cmdEffacerLeCalendrier.Click += cmdEffacerLeCalendrier_Click;
            cmdReconduireUnCalendrier.MouseHover += cmdReconduireUnCalendrier_MouseHover;
            cmdReconduireUnCalendrier.Click += cmdReconduireUnCalendrier_Click;
            cmdEffacerLesCalendriers.MouseHover += cmdEffacerLesCalendriers_MouseHover;
            cmdEffacerLesCalendriers.Click += cmdEffacerLesCalendriers_Click;
            cmdAffecterDesCalendriers.MouseHover += cmdAffecterDesCalendriers_MouseHover;
            cmdAffecterDesCalendriers.Click += cmdAffecterDesCalendriers_Click;
            cmdReconduireDesCalendriers.MouseHover += cmdReconduireDesCalendriers_MouseHover;
            cmdReconduireDesCalendriers.Click += cmdReconduireDesCalendriers_Click;
            cmdAffecterUnCalendrier.MouseHover += cmdAffecterUnCalendrier_MouseHover;
            cmdAffecterUnCalendrier.Click += cmdAffecterUnCalendrier_Click;
            mnuAffectLesCalendriersToolStripMenuItem.Click += mnuAffectLesCalendriersToolStripMenuItem_Click;
            mnuAffecterOneCalendrierToolStripMenuItem.Click += mnuAffecterOneCalendrierToolStripMenuItem_Click;
            mnuReconduireLesCalendriersToolStripMenuItem.Click += mnuReconduireLesCalendriersToolStripMenuItem_Click;
            mnuReconduireLeCalendrierToolStripMenuItem.Click += mnuReconduireLeCalendrierToolStripMenuItem_Click;
            mnuEffacerLesCalendriersToolStripMenuItem.Click += mnuEffacerLesCalendriersToolStripMenuItem_Click;
            mnuEffacerLeCalendrierToolStripMenuItem.Click += mnuEffacerLeCalendrierToolStripMenuItem_Click;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            cmdAideTxtTempsAdministratifMensuelCol.Click += cmdAideTxtTempsAdministratifMensuel_Click;
            // The two Paramètres menu items open the calendar type and week template screens as
            // modal dialogs.
            mnuCalendriersTypeToolStripMenuItem.Click += mnuCalendriersTypeToolStripMenuItem_Click;
            mnuSemainesTypeToolStripMenuItem.Click += mnuSemainesTypeToolStripMenuItem_Click;
        }

        #region Ressources

    /// <summary>
    /// Shared context that is passed on to every structure and child window this form creates.
    /// </summary>
    private ArgumentsDAO ArgumentsDAO
    {
        get;
        set;
    }

    /// <summary>
    /// Holds the library, database and calendar routine objects that this form calls through, such
    /// as Library, CopyLibrary, GestionBudgets07 and Calendriers03.
    /// </summary>
    private ClassesDAO ClassesDAO
    {
        get;
        set;
    }

    /// <summary>
    /// Built in the constructor from the same two arguments as the other helpers.
    /// </summary>
    private RenvQrySelectCtrl01 RenvQrySelectCtrl01
    {
        get;
        set;
    }

    /// <summary>
    /// Target of the forwarded generic grid events. Its handlers receive the same sender and event
    /// arguments as the originals.
    /// </summary>
    private DataGridView01 DataGridView01
    {
        get;
        set;
    }

    #endregion

        #region "Variables frm"

        /// <summary>
        /// Data source for the staff combo. It is loaded from a connection opened only for that
        /// purpose during Load.
        /// </summary>
        private ClsForDataCombo clsForDataComboCollabo;
        
        /// <summary>
        /// Set by the caller before ShowDialog. It is copied into the grid structure on every
        /// transfer.
        /// </summary>
        public string gszTypeTraitement;
        /// <summary>
        /// Set by the caller before Load. It is read once, when the grid is created.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;
        /// <summary>
        /// Created by AddDataGridFrm during Load and placed inside panelGrid012. It stays null
        /// before Load, so any TransfDatasToStruGridGenerFrm call before then copies a null grid.
        /// </summary>
        private CustomDataGridView dtgGrid;
        /// <summary>
        /// Month to preselect. It is passed to LoadDbcComboMoisPlanningForPriberel during Load.
        /// </summary>
        public DateTime? gvMoisSelectionneFrm;
        /// <summary>
        /// Staff code to preselect. Null or empty selects the current user.
        /// </summary>
        public string gvszCodeCollaboFrm;

        /// <summary>
        /// True only outside programmatic grid loads. The CellValidated handler does nothing while
        /// it is false.
        /// </summary>
        private bool gbEvtValidatedActivateFrm;
        /// <summary>
        /// False while Load fills the combos. Selection and checkbox handlers redisplay the
        /// calendar only when it is true.
        /// </summary>
        private bool gbTestZonesRgltFrm;

        /// <summary>
        /// Record numbers of the displayed calendar. They are updated by
        /// AfficherCalendrierCollaboFrm.
        /// </summary>
        private int? gvlCaoNoEnregFrm;
        /// <summary>
        /// Cal counterpart of gvlCaoNoEnregFrm. Both start as null and are only filled by a
        /// display.
        /// </summary>
        private int? gvlCalNoEnregFrm;

        /// <summary>
        /// Set to true after any accepted change through the grid. It is never reset here, so the
        /// caller can read it after the window closes.
        /// </summary>
        public bool gbCalendrierModifie;




        #endregion


        #region Tansfert struct

        /// <summary>
        /// The ref argument is replaced by a new instance. Anything the caller set or initialised
        /// on it beforehand is discarded. dtgGrid is null until Load has run AddDataGridFrm.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Initialize runs right after construction, so the fields assigned below start from
            // the structure's defaults.
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

            // The live grid reference is attached, so the GestionBudgets07 routines given this
            // structure read and write the form's actual rows, not a copy.
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
        }

        /// <summary>
        /// Builds a fresh StruPlannCollPriberel from the controls. The ref argument is replaced, so
        /// earlier state on it is lost. In month mode the range is the selected month. With the
        /// year box ticked it is the whole calendar year of that month. If the month combo gives no
        /// date, both bounds are null and the renewal fields keep their Initialize values.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            // The application code is read from strArg, so the strArg assignment on the line above
            // must come first.
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            // The checkbox state becomes a plain bool. When it is true, the range computed below
            // spans the whole calendar year.
            strPlannCollPriberelArg.strPlannCalendColl.bAfficherCalendCollOnYearFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAfficherAllDaysInYearColl));
            // The staff code comes from the combo's SelectedValue, not from its displayed name.
            strPlannCollPriberelArg.strPlannCalendColl.vszCodeCollaboCld = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateur);
            // The month start is parsed from the month combo's text, not its value. It can come
            // back null, which the branches below handle.
            strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm))
            {
                if (!strPlannCollPriberelArg.strPlannCalendColl.bAfficherCalendCollOnYearFrm)
                {
                    // Month mode, for example: a combo month of March 2024 gives 1 Mar 2024 to 31
                    // Mar 2024.
                    strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthFrm = strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm;
                    strPlannCollPriberelArg.strPlannCalendColl.vDateFinMonthFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthFrm);
                }
                else
                {
                    // Year mode, for example: a combo month of March 2024 gives 1 Jan 2024 to 31
                    // Dec 2024.
                    strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthFrm = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm);
                    strPlannCollPriberelArg.strPlannCalendColl.vDateFinMonthFrm = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm);
                }
            }
            else
            {
                // With no parsable month, the display range is cleared, not left at the previous
                // one.
                strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthFrm = null;
                strPlannCollPriberelArg.strPlannCalendColl.vDateFinMonthFrm = null;
            }

            // The Cal and Cao record numbers are the ones captured by the last
            // AfficherCalendrierCollaboFrm. Actions act on the calendar last displayed, not on a
            // fresh lookup.
            strPlannCollPriberelArg.strPlannCalendColl.vlNoEnregCal = gvlCalNoEnregFrm;
            strPlannCollPriberelArg.strPlannCalendColl.vlNoEnregCao = gvlCaoNoEnregFrm;
            // The HHMM text is turned into minutes. After saving or reloading, the box is
            // rewritten from the minute value, so the text shown is the normalised form.
            strPlannCollPriberelArg.strPlannCalendColl.vlPtdNombreMinutesTempsAdministratif = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtTempsAdministratifMensuelCol.Text, true), false, true);

            // The renewal block takes the staff code and the displayed record numbers as the
            // identity of the old calendar.
            strPlannCollPriberelArg.strRecondCldOneColl.vszCodeCollaboCld = strPlannCollPriberelArg.strPlannCalendColl.vszCodeCollaboCld;
            strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCalOld = strPlannCollPriberelArg.strPlannCalendColl.vlNoEnregCal;
            strPlannCollPriberelArg.strRecondCldOneColl.vlNoEnregCaoOld = strPlannCollPriberelArg.strPlannCalendColl.vlNoEnregCao;
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm))
            {
                // The old month is the combo month itself, not the range start, so it stays the
                // same in month and year mode.
                strPlannCollPriberelArg.strRecondCldOneColl.vDateDebutMonthOld = strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm;
                strPlannCollPriberelArg.strRecondCldOneColl.vlOldYear = ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm);
                // Renewal always targets the year after the combo month's year. For example, 2024
                // gives vlNewYear 2025 and a new range of 1 Jan 2025 to 31 Dec 2025.
                strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear = (int?)(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPlannCalendColl.vDateDebutMonthOfDbComboFrm) + 1L);
                // lNullZero is applied even though vlNewYear was just set, so the cast never sees
                // null on this path.
                strPlannCollPriberelArg.strRecondCldOneColl.vDateDebutNew = DateAndTime.DateSerial((int)(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear)), 1, 1);
                strPlannCollPriberelArg.strRecondCldOneColl.vDateFinNew = DateAndTime.DateSerial((int)(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneColl.vlNewYear)), 12, 31);
            }
        }

        #endregion


        #region Calendrier collabo formulaire

        /// <summary>
        /// Reloads the grid, the calendar name and the administrative time for the selected staff
        /// member and period. It also stores the record numbers later actions depend on.
        /// </summary>
        private void AfficherCalendrierCollaboFrm()
        {
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            // The grid is reloaded below. The flag stays false until the end of this method so
            // that CellValidated and CellValueChanged ignore the cell writes made while the grid
            // is filled. Otherwise each filled cell could be handled as a user edit and saved.
            gbEvtValidatedActivateFrm = false;
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            // Fills dtgGrid for the range chosen in TransfDatasToStruPlannCollPriberel. The grid
            // reaches the routine through strGridGenerForm.grdDataGrid.
            ClassesDAO.GestionBudgets07.ChargerTableauGeneriqueForGridCalendCollPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);

            // The checkbox caption follows the year of the selected month, so the year-mode label
            // matches the range TransfDatasToStruPlannCollPriberel will use.
            chkAfficherAllDaysInYearColl.Text = "Afficher tous les jours de l'année " + ClassesDAO.Library.szRenvoieAnneeAAAA(strPlannCollPriberel.strPlannCalendColl.vDateDebutMonthOfDbComboFrm);
            // Looks up the calendar name, the administrative minutes and the record numbers. The
            // next lines read these back out of strPlannCollPriberel.
            ClassesDAO.Calendriers03.RechNomCalendrierAndTempsAdministratifForOneCollabo(ref strPlannCollPriberel);

            // These numbers are what TransfDatasToStruPlannCollPriberel passes to later saves, renewals
            // and deletions. They must be refreshed with every display.
            gvlCaoNoEnregFrm = strPlannCollPriberel.strPlannCalendColl.vlNoEnregCao;
            gvlCalNoEnregFrm = strPlannCollPriberel.strPlannCalendColl.vlNoEnregCal;
            // Minutes are shown as hours and minutes, and null minutes show as zero through
            // lNullZero. Writing Text here does not raise Validating, so reloading does not save.
            txtTempsAdministratifMensuelCol.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strPlannCalendColl.vlPtdNombreMinutesTempsAdministratif), true);
            // The calendar name box is read-only in the designer, so this line is the only thing
            // that changes it.
            txtNameCalendrierType.Text = strPlannCollPriberel.strPlannCalendColl.vszLibelleCal;

            // Set back to true unconditionally. A reload therefore always ends with edit handling
            // enabled.
            gbEvtValidatedActivateFrm = true;
        }

        private void txtTempsAdministratifMensuel_Validating(object sender, CancelEventArgs e)
        {
            // With read-only rights the box can still be typed in, but nothing is saved and the
            // text stays as typed.
            if (gbDroitsLectureSeuleFrm)
                return;
            // Saves the administrative time as soon as the box is left. The text is then rewritten
            // from the saved minute value. e.Cancel is never set, so focus always leaves the box.
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            // The structure carries the minutes parsed from the box and the last displayed record
            // numbers. The minute value it holds after the save is what the box shows next.
            ClassesDAO.Calendriers03.EnregAfterModifyTempsAdministratifOneCollabo(ref strPlannCollPriberel);

            txtTempsAdministratifMensuelCol.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strPlannCalendColl.vlPtdNombreMinutesTempsAdministratif), true);
        }

        private void dtgGridCalendCollPriberel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            // Column 5 is the button column handled by ClickOnButtonAbsences. RowIndex -1 is the
            // header row. The grid is reloaded only when the called routine reports a change or
            // deletion.
            if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
                // The routine needs the clicked row, which TransfDatasToStruGridGenerFrm does not
                // set, so the index is added by hand.
                strGridGenerForm.lIndiceLigne = e.RowIndex;

                ClassesDAO.GestionBudgets07.ClickOnButtonAbsencesInGridForGenerCalendCollPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);

                // bActiviteModifOrSupprForTac is set by the called routine. When it is false, the
                // grid and gbCalendrierModifie are left as they are.
                if (strPlannCollPriberel.bActiviteModifOrSupprForTac)
                {
                    // The reload comes before gbCalendrierModifie is set, and it rebuilds every
                    // row, not only the clicked one.
                    AfficherCalendrierCollaboFrm();
                    gbCalendrierModifie = true;
                }
            }
        }

        /// <summary>
        /// Runs for both CellValidated and CellValueChanged. The sender is the CustomDataGridView
        /// created in AddDataGridFrm.
        /// </summary>
        private void dtgGridCalendCollPriberel_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            var strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            if (gbEvtValidatedActivateFrm)
            {
                // The grid's placeholder new row holds no calendar line and is skipped.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
                // Reads row e.RowIndex into strOneLinePlannCalendColl. That line holds the current
                // values and the stored old values that the check and the revert below compare and
                // restore.
                ClassesDAO.GestionBudgets07.TransfertOneLineOnStruOneLinePlannCalendCollDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);
                // Only a changed value in column 2 goes through the check-and-save path. Edits in
                // other columns are read into the structure but not acted on here.
                if (ClassesDAO.GestionBudgets07.bLigneModifieeForPlannCalendCollDataGrid(ref strPlannCollPriberel.strOneLinePlannCalendColl) && e.ColumnIndex == 2)
                {
                    // A false return takes the refusal branch and nothing further is written. A
                    // true return leads on to recomputing hours and making the new values the old
                    // ones.
                    if (!ClassesDAO.GestionBudgets07.bModifCurrentLineForGenerCalendCollPriberelPossibleFait(ref strPlannCollPriberel))
                    {
                        // When the change is refused, the stored old values are copied back onto
                        // the line and written to the grid row. This undoes the user's edit on
                        // screen.
                        ClassesDAO.GestionBudgets07.RemettreOldValuesOnStruOneLinePlannCalendColl(ref strPlannCollPriberel.strOneLinePlannCalendColl);
                        ClassesDAO.GestionBudgets07.TransfertStruOneLinePlannCalendCollOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);
                        return;
                    }

                    gbCalendrierModifie = true;
                    // Worked hours are recomputed from the accepted line, then the line is written
                    // back to the grid row.
                    ClassesDAO.GestionBudgets07.SetNewHoursTravailleesForCalendCollPriberel(ref strPlannCollPriberel);
                    // After an accepted change, the new values become the old ones. A later
                    // refused edit on this line then reverts to this accepted state, not to the
                    // value first loaded.
                    ClassesDAO.GestionBudgets07.RemettreOldValuesWithNewValuesOnStruOneLinePlannCalendColl(ref strPlannCollPriberel.strOneLinePlannCalendColl);
                    ClassesDAO.GestionBudgets07.TransfertStruOneLinePlannCalendCollOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);
                }
            }
        }

        private void dtgGridCalendCollPriberel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // CellFormatting is raised whenever a cell's display value is needed, so this handler
            // only copies a string and does no database work.
            var m_dataGridView = (CustomDataGridView)sender;
            // Column 5's header tooltip is copied onto each of its cells, so hovering any button
            // cell shows it.
            if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                m_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = m_dataGridView.Columns[e.ColumnIndex].ToolTipText;
            }
        }

        /// <summary>
        /// Shared by right-click and double-click on any data row. The line-modification check runs
        /// before the column test, so a refusal reverts the line whichever column was clicked. Only
        /// column 4 opens the week-template chooser.
        /// </summary>
        private void appelFenetresChoixCalendCollPriberelFrm(int lRowIndexArg, int iColumnIndexArg)
        {
            // Read-only users get no check, no revert and no template dialog.
            if (gbDroitsLectureSeuleFrm)
                return;
            var strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            // The clicked row is loaded into the structure before the check, so the check and any
            // revert act on that row.
            ClassesDAO.GestionBudgets07.TransfertOneLineOnStruOneLinePlannCalendCollDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, lRowIndexArg);
            if (!ClassesDAO.GestionBudgets07.bModifCurrentLineForGenerCalendCollPriberelPossibleFait(ref strPlannCollPriberel))
            {
                // Same revert as in CellValidated: the old values go back onto the line and then
                // onto the grid row.
                ClassesDAO.GestionBudgets07.RemettreOldValuesOnStruOneLinePlannCalendColl(ref strPlannCollPriberel.strOneLinePlannCalendColl);
                ClassesDAO.GestionBudgets07.TransfertStruOneLinePlannCalendCollOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, lRowIndexArg);
                return;
            }

            if (iColumnIndexArg == 4)
            {
                FrmChoixSemaineType01 frmChoixSemTypeProcmt;
                TablePlageTempsSemType strTablePlageTempsSem;

                string szQrySql;
                bool bIsChgmtSemType = false;

                // The chooser and the template record are created only for column 4, after the
                // line check has passed.
                frmChoixSemTypeProcmt = new FrmChoixSemaineType01(ArgumentsDAO, ClassesDAO);
                strTablePlageTempsSem = new TablePlageTempsSemType();

                // Recherche des bornes de la semaine où l'on appliquera le modèle de semaine type
                ClassesDAO.Calendriers03.RechDateDebFinForAppliquerSemaineTypeCalendColl(ref strPlannCollPriberel);

                // The text prepared by the bounds lookup is handed to the chooser for display.
                frmChoixSemTypeProcmt.gvszInfoSemaineTypeFrm = strPlannCollPriberel.strPlannCalendColl.szMessForPtt;
                // ShowDialog blocks until the chooser closes. Its result is read from
                // gvlNoEnregPttResFrm.
                frmChoixSemTypeProcmt.ShowDialog();
                // A record number of 0 or null means the chooser was closed without a choice, and
                // nothing is written.
                if (ClassesDAO.CopyLibrary.lNullZero(frmChoixSemTypeProcmt.gvlNoEnregPttResFrm) > 0)
                {
                    // The database is opened before the template lookup. It is closed after the if
                    // block whether or not the record was found.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberel.strArg, 3, EnumBaseOpened.BaseGI);
                    // Only the record number is set before the lookup. The code and label copied
                    // onto the row further down are not set anywhere else in this method.
                    strTablePlageTempsSem.vlPttNoEnreg = frmChoixSemTypeProcmt.gvlNoEnregPttResFrm;
                    if (ClassesDAO.RechEnregTables.bRechEnregTablePlageTempsSemTypeWithNoEnreg(strPlannCollPriberel.strArg, strTablePlageTempsSem))
                    {
                        // The statement is built as text: the procedure name, then the user id,
                        // the staff code, the template record number, the row's Cao record number,
                        // and the start and end dates. Each value is formatted by a Library
                        // helper.
                        szQrySql = "EXECUTE procGIAffecterOnOneWeekPttToPtcAndPtn ";
                        szQrySql += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberel.strArg.GetUserIdCoalaFrm());
                        szQrySql += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberel.strPlannCalendColl.vszCodeCollaboCld);
                        szQrySql += ClassesDAO.Library.szRenvNbreSQLInteger(strTablePlageTempsSem.vlPttNoEnreg);
                        // The Cao record number comes from the clicked row's line, not from the
                        // calendar-level gvlCaoNoEnregFrm.
                        szQrySql += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strOneLinePlannCalendColl.vlNoEnregCao);
                        // The bounds are widened to whole weeks: from the start of the week
                        // holding the first date to the end of the week holding the last date.
                        szQrySql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRechDateDebSemaine(strPlannCollPriberel.strPlannCalendColl.vDateDebutForPttFrm));
                        szQrySql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRechDateFinSemaine(strPlannCollPriberel.strPlannCalendColl.vDateFinForPttFrm), false);
                        // Runs on strArg.strTbaSql, the same object that CloseBaseSqlServerADO
                        // receives after the if block.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strPlannCollPriberel.strArg.strTbaSql);

                        // The row's template code and label are set here and written back to the
                        // grid, so the new template shows before the grid is rebuilt.
                        strPlannCollPriberel.strOneLinePlannCalendColl.vszCodeModeleSemaine = strTablePlageTempsSem.vszPttCode;
                        strPlannCollPriberel.strOneLinePlannCalendColl.vszLibelleModeleSemaine = strTablePlageTempsSem.vszPttLibelle;

                        ClassesDAO.GestionBudgets07.TransfertStruOneLinePlannCalendCollOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, lRowIndexArg);
                        // Set only on this path, so a failed lookup skips the rebuild below.
                        bIsChgmtSemType = true;
                    }

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberel.strArg.strTbaSql);

                    // The rebuild runs only if the template record was found and the procedure was
                    // sent.
                    if (bIsChgmtSemType)
                    {
                        // Save the flag and clear it while the grid is rebuilt after a
                        // week-template change, then put back whatever it was. Forcing it to true
                        // instead would re-enable edit handling if a caller had it off.
                        bool bEvtValidatedActivateTmp = gbEvtValidatedActivateFrm;
                        gbEvtValidatedActivateFrm = false;
                        // Rebuilds the grid after the template has been applied to the week's
                        // days.
                        ClassesDAO.GestionBudgets07.AfterModificationSemaineTypeForGridCalendCollPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);
                        gbEvtValidatedActivateFrm = bEvtValidatedActivateTmp;
                    }
                }
            }
        }

        private void dtgViewCalendCollPriberel_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header double-clicks, where RowIndex is -1, are ignored. Any data column is passed
            // on, and the called method decides by column.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixCalendCollPriberelFrm(e.RowIndex, e.ColumnIndex);
            }
        }

        private void dtgViewCalendCollPriberel_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on data rows are passed on. A left click does nothing in this
            // handler.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixCalendCollPriberelFrm(e.RowIndex, e.ColumnIndex);
            }
        }

        #endregion


        #region Grille formulaire Planning collabo
        /// <summary>
        /// Must run before the first TransfDatasToStruGridGenerFrm, because that method copies
        /// dtgGrid into the structure.
        /// </summary>
        private void AddDataGridFrm()
        {
            // A new grid is made on each call. Load calls this once.
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            // Read-only rights lock the whole grid. Double-click and right-click still reach
            // appelFenetresChoixCalendCollPriberelFrm, which then returns at once.
            if (gbDroitsLectureSeuleFrm)
            {
                // ReadOnly is set before any handler is attached and before the grid is filled.
                dtgGrid.ReadOnly = true;
            }

            // Adding dtgGrid to panelGrid012 just after takes it out of the form's Controls,
            // because a WinForms control has only one parent. The grid ends up inside the panel.
            Controls.Add(dtgGrid);
            panelGrid012.Controls.Add(dtgGrid);
            // With Dock set to Fill, the panel's layout sets the grid's position and size. The
            // Location and Size below apply only if Dock is changed.
            dtgGrid.Dock = DockStyle.Fill;

            // With Dock set to Fill, this 2,2 position only takes effect if docking is turned off.
            var loc = new Point();
            loc.X = 2;
            loc.Y = 2;
            dtgGrid.Location = loc;


            // Margin of 3 on each side. It matters only to a parent layout that honours margins.
            var padd = new Padding();
            padd.Bottom = 3;
            padd.Left = 3;
            padd.Right = 3;
            padd.Top = 3;
            dtgGrid.Margin = padd;


            // A 700 by 550 size is kept only if Dock is later set to None.
            var siz = new Size();
            siz.Width = 700;
            siz.Height = 550;
            dtgGrid.Size = siz;

            // Handlers named dtgDataGridView_ and dtgGrid_ forward to DataGridView01. The others
            // are specific to this calendar grid.
            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;
            // Second CellFormatting handler. Handlers run in subscription order, so the generic
            // formatting above runs first and the column-5 tooltip is set after it.
            dtgGrid.CellFormatting += dtgGridCalendCollPriberel_CellFormatting;
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            // CellClick covers the button column. Row and column checks are done inside the
            // handler.
            dtgGrid.CellClick += dtgGridCalendCollPriberel_CellClick;
            dtgGrid.CellValidated += dtgGridCalendCollPriberel_CellValidated;
            // CellValueChanged uses the same handler as CellValidated, so a committed value is
            // handled twice. The handler's gbEvtValidatedActivateFrm guard and the column-2 test
            // are what keep programmatic writes from being taken as edits.
            dtgGrid.CellValueChanged += dtgGridCalendCollPriberel_CellValidated;
            // Right click and double click lead to the same method,
            // appelFenetresChoixCalendCollPriberelFrm.
            dtgGrid.CellMouseClick += dtgViewCalendCollPriberel_CellMouseClick;
            dtgGrid.CellMouseDoubleClick += dtgViewCalendCollPriberel_CellMouseDoubleClick;
        }


        private void FrmPriberelCalend01_Load(object sender, EventArgs e)
        {
            var strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            string szQrySql;
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            // Off during Load so that setting the staff combo's SelectedValue below does not
            // display a calendar before the month combo is filled.
            gbTestZonesRgltFrm = false;
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            // strArg and the application code are set by hand here because this structure does not
            // go through TransfDatasToStruPlannCollPriberel.
            strPlannCollPriberel.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberel.vszCodeApplicationForTba = strPlannCollPriberel.strArg.GetCodeApplicationTbaFrm();
            szQrySql = ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberel, false);
            // Grid creation comes after the caller has set gbDroitsLectureSeuleFrm and before
            // TransfDatasToStruGridGenerFrm reads dtgGrid.
            AddDataGridFrm();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            strGridGenerForm.szTypeTraitement = gszTypeTraitement;

            // This connection is used only to fill the staff combo. It is closed once the
            // selection is set.
            SqlConnection conForFrm = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref conForFrm, 3);
            // The rows are loaded under the table name Collaborateurs. The combo shows
            // colNomCodeCollabo0001 and uses colCodeCollabo as its value.
            clsForDataComboCollabo.LoadDatas(conForFrm, szQrySql, "Collaborateurs");
            clsForDataComboCollabo.ConnectDbComboToDatas(dbcCollaborateur, "colNomCodeCollabo0001", "colCodeCollabo");

            // With no staff code from the caller, the combo opens on the current user's id.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(gvszCodeCollaboFrm)) == 0)
            {
                // The user id is matched against the colCodeCollabo values, so it has to be in the
                // same form as a staff code to select anything.
                dbcCollaborateur.SelectedValue = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            }
            else
            {
                dbcCollaborateur.SelectedValue = gvszCodeCollaboFrm;
            }

            // Closed right after the selection is set. Later database work in this form goes
            // through other ClassesDAO routines.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(conForFrm);

            // The flags must be true before the month combo is loaded on the next lines. The first
            // calendar display comes from that combo's SelectedValueChanged, not from an explicit
            // call.
            gbTestZonesRgltFrm = true;
            // The edit flag is enabled here as well, although the display triggered next sets and
            // clears it itself.
            gbEvtValidatedActivateFrm = true;

            // gvMoisSelectionneFrm is the month to preselect. If filling the combo raises
            // SelectedValueChanged, the calendar is already on screen when Load returns.
            ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning, gvMoisSelectionneFrm, null, null, null, 15);
        }

        private void dbcCollaborateur_SelectedValueChanged(object sender, EventArgs e)
        {
            // A staff change reloads the grid and the record numbers, so later actions target the
            // newly chosen person.
            if (gbTestZonesRgltFrm)
                AfficherCalendrierCollaboFrm();
        }

        private void dbcMoisPlanning_SelectedValueChanged(object sender, EventArgs e)
        {
            // A month change reloads for the new month. In year mode it reloads the year of that
            // month.
            if (gbTestZonesRgltFrm)
                AfficherCalendrierCollaboFrm();
        }

        private void chkAfficherAllDaysInYear_CheckStateChanged(object eventSender, EventArgs eventArgs)
        {
            // Ticking or clearing the box switches between the month range and the whole year of
            // the selected month.
            if (gbTestZonesRgltFrm)
                AfficherCalendrierCollaboFrm();
        }

        private void cmdYearPcdt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.YearPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdYearPcdt_MouseHover(object sender, EventArgs e)
        {
            // The arrow tooltips come from BudgetsActivites03, while the action-button tooltips
            // are built in this form below.
            ClassesDAO.BudgetsActivites03.infoBulleButtonYearPrecedentCollaboPriberel(sender, e);
        }

        private void cmdYearSvt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.YearSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdYearSvt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonYearSuivantCollaboPriberel(sender, e);
        }

        private void cmdMoisPcdt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdMoisPcdt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisPrecedentCollaboPriberel(sender, e);
        }

        private void cmdMoisSvt_Click(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        private void cmdMoisSvt_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisSuivantCollaboPriberel(sender, e);
        }

        private void cmdAideDbcCollaborateur_Click(object sender, EventArgs e)
        {
            // The help for the staff combo lives in BudgetsActivites03, alongside the arrow
            // tooltips.
            ClassesDAO.BudgetsActivites03.AideForDbcCollaborateurInPriberelPlannings(false, false);
        }

        private void cmdEffacerLeCalendrier_MouseHover(object sender, EventArgs e)
        {
            // A new balloon ToolTip is made on each hover and attached to the hovered button.
            // AutomaticDelay 150 sets the related delays: InitialDelay 150 ms, AutoPopDelay 1500
            // ms and ReshowDelay 30 ms.
            var toolTip2 = new ToolTip();
            toolTip2.IsBalloon = true;
            toolTip2.ToolTipTitle = "Effacer le calendrier";
            toolTip2.AutomaticDelay = 150;
            // The sender is cast to Control, so the handler works with whichever control raised
            // MouseHover.
            toolTip2.SetToolTip((Control)sender, "Supprime le calendrier du collaborateur courant");
        }

        private void cmdReconduireUnCalendrier_MouseHover(object sender, EventArgs e)
        {
            var toolTip3 = new ToolTip();
            toolTip3.IsBalloon = true;
            toolTip3.ToolTipTitle = "Reconduction du calendrier";
            toolTip3.AutomaticDelay = 150;
            toolTip3.SetToolTip((Control)sender, "Reconduit le calendrier du collaborateur courant");
        }

        private void cmdEffacerLesCalendriers_MouseHover(object sender, EventArgs e)
        {
            // Same balloon pattern as the single-calendar tooltip above. Only the title and the
            // text differ.
            var toolTip3 = new ToolTip();
            toolTip3.IsBalloon = true;
            toolTip3.ToolTipTitle = "Effacer des calendriers";
            toolTip3.AutomaticDelay = 150;
            toolTip3.SetToolTip((Control)sender, "Supprime des calendriers à des collaborateurs");
        }

        private void cmdAffecterDesCalendriers_MouseHover(object sender, EventArgs e)
        {
            var toolTip4 = new ToolTip();
            toolTip4.IsBalloon = true;
            toolTip4.ToolTipTitle = "Affectation de calendriers";
            toolTip4.AutomaticDelay = 150;
            toolTip4.SetToolTip((Control)sender, "Affecte des calendriers à des collaborateurs");
        }

        private void cmdReconduireDesCalendriers_MouseHover(object sender, EventArgs e)
        {
            var toolTip5 = new ToolTip();
            toolTip5.IsBalloon = true;
            toolTip5.ToolTipTitle = "Reconduction de calendriers";
            toolTip5.AutomaticDelay = 150;
            toolTip5.SetToolTip((Control)sender, "Reconduit les calendriers des collaborateurs");
        }

        private void cmdAffecterUnCalendrier_MouseHover(object sender, EventArgs e)
        {
            var toolTip6 = new ToolTip();
            toolTip6.IsBalloon = true;
            toolTip6.ToolTipTitle = "Affectation d'un calendrier";
            toolTip6.AutomaticDelay = 150;
            toolTip6.SetToolTip((Control)sender, "Affecte un calendrier au collaborateur courant");
        }

        /// <summary>
        /// Opens the bulk assignment dialog for the selected year.
        /// </summary>
        private void AffecterDesCalendriers()
        {
            if (gbDroitsLectureSeuleFrm)
                return;
            var frmVerrDeverrMissToolsProcmt = new FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            // Only vlOldYear is read from the structure built here.
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            // The treatment code chooses which bulk operation FrmVerrDeverrMiss01 runs. The year
            // passed is the selected month's year. The current view is not reloaded after this
            // dialog.
            frmVerrDeverrMissToolsProcmt.gszTypeTraitement = "AFFECTER_CALEND_COLL01";
            // With no month in the combo, the year keeps the value set by Initialize, and the
            // dialog receives that.
            frmVerrDeverrMissToolsProcmt.gvlYearSelectionOldFrm = strPlannCollPriberel.strRecondCldOneColl.vlOldYear;
            frmVerrDeverrMissToolsProcmt.ShowDialog();
        }

        /// <summary>
        /// Assigns a calendar picked in a chooser to the selected staff member, for the year of the
        /// selected month.
        /// </summary>
        private void AffecterUnCalendrier()
        {
            if (gbDroitsLectureSeuleFrm)
                return;
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            var frmChoixCalendrierPriberel = new FrmChoixCalendrierPriberel01(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            // The chooser gets the selected month's year, the same vlOldYear the bulk dialogs
            // receive.
            frmChoixCalendrierPriberel.gvlYearSelectionFrm = strPlannCollPriberel.strRecondCldOneColl.vlOldYear;
            frmChoixCalendrierPriberel.ShowDialog();
            // A number above 0 means a calendar was picked. It is passed as vlNoEnregCalOld, the
            // field AffecterCalendrierPriberelOneCollabo receives, and the view is then reloaded.
            if (ClassesDAO.CopyLibrary.lNullZero(frmChoixCalendrierPriberel.gvlNoEnregCalFrm) > 0)
            {
                // The picked calendar overwrites vlNoEnregCalOld, which until now held the
                // displayed calendar's number.
                strPlannCollPriberel.strRecondCldOneColl.vlNoEnregCalOld = frmChoixCalendrierPriberel.gvlNoEnregCalFrm;
                ClassesDAO.Calendriers03.AffecterCalendrierPriberelOneCollabo(ref strPlannCollPriberel);
                AfficherCalendrierCollaboFrm();
            }
        }

        /// <summary>
        /// Same pattern as AffecterDesCalendriers, but with the renewal treatment code.
        /// </summary>
        private void ReconduireDesCalendriers()
        {
            if (gbDroitsLectureSeuleFrm)
                return;
            var frmVerrDeverrMissToolsProcmt = new FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            frmVerrDeverrMissToolsProcmt.gszTypeTraitement = "RECONDUIRE_CALEND_COLL01";
            frmVerrDeverrMissToolsProcmt.gvlYearSelectionOldFrm = strPlannCollPriberel.strRecondCldOneColl.vlOldYear;
            // No reload follows, so the current grid may not show the result of the bulk renewal.
            frmVerrDeverrMissToolsProcmt.ShowDialog();
        }

        /// <summary>
        /// Renews the displayed calendar into the next year, then reloads the view.
        /// </summary>
        private void ReconduireUnCalendrier()
        {
            if (gbDroitsLectureSeuleFrm)
                return;
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            // The routine receives the old identity (staff code, record numbers, combo month) and
            // the next-year range built in TransfDatasToStruPlannCollPriberel.
            ClassesDAO.Calendriers03.ReconduireCalendrierPriberelOneCollabo(ref strPlannCollPriberel);
            // The reload still shows the combo month, so the renewed year appears only after
            // moving to that year.
            AfficherCalendrierCollaboFrm();
        }

        /// <summary>
        /// Same pattern as the other bulk dialogs, with the deletion treatment code and no reload
        /// afterwards.
        /// </summary>
        private void EffacerLesCalendriers()
        {
            if (gbDroitsLectureSeuleFrm)
                return;
            var frmVerrDeverrMissToolsProcmt = new FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            frmVerrDeverrMissToolsProcmt.gszTypeTraitement = "SUPPRIMER_CALEND_COLL01";
            frmVerrDeverrMissToolsProcmt.gvlYearSelectionOldFrm = strPlannCollPriberel.strRecondCldOneColl.vlOldYear;
            frmVerrDeverrMissToolsProcmt.ShowDialog();
        }

        /// <summary>
        /// Deletes the displayed calendar for the current staff member, then reloads the view.
        /// </summary>
        private void EffacerLeCalendrier()
        {
            if (gbDroitsLectureSeuleFrm)
                return;
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            // Deletion uses the record numbers captured by the last display, so it removes the
            // calendar last shown.
            ClassesDAO.Calendriers03.EffacerCalendrierPriberelOneCollabo(ref strPlannCollPriberel);
            // The reload then shows whatever the lookup finds for the same staff member and month
            // after the deletion.
            AfficherCalendrierCollaboFrm();
        }

        /// <summary>
        /// The menu items and buttons below call the same private methods, so behaviour and
        /// read-only checks are the same from either entry point.
        /// </summary>
        private void mnuAffectLesCalendriersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AffecterDesCalendriers();
        }

        private void mnuAffecterOneCalendrierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AffecterUnCalendrier();
        }

        private void mnuReconduireLesCalendriersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReconduireDesCalendriers();
        }

        private void mnuReconduireLeCalendrierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReconduireUnCalendrier();
        }

        private void mnuEffacerLesCalendriersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EffacerLesCalendriers();
        }

        private void mnuEffacerLeCalendrierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EffacerLeCalendrier();
        }

        private void cmdAffecterDesCalendriers_Click(object sender, EventArgs e)
        {
            AffecterDesCalendriers();
        }

        private void cmdAffecterUnCalendrier_Click(object sender, EventArgs e)
        {
            AffecterUnCalendrier();
        }

        private void cmdReconduireDesCalendriers_Click(object sender, EventArgs e)
        {
            ReconduireDesCalendriers();
        }

        private void cmdReconduireUnCalendrier_Click(object sender, EventArgs e)
        {
            ReconduireUnCalendrier();
        }

        private void cmdEffacerLesCalendriers_Click(object sender, EventArgs e)
        {
            EffacerLesCalendriers();
        }

        private void cmdEffacerLeCalendrier_Click(object sender, EventArgs e)
        {
            EffacerLeCalendrier();
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, Close hides it and returns control to the caller,
            // which can then read gbCalendrierModifie.
            Close();
        }

        private void cmdAideTxtTempsAdministratifMensuel_Click(object sender, EventArgs e)
        {
            // Help for the administrative-time box, also from BudgetsActivites03.
            ClassesDAO.BudgetsActivites03.AideForTxtTempsAdministratifMensuel(false);
        }


        #endregion


        #region Calendriers type

        private void mnuCalendriersTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The calendar type screen opens modally, and this view is not reloaded when it
            // closes.
            var frmPriberelCalend = new FrmPriberelCalend02(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            // The calendar type screen receives the last day of the selected month, not the first.
            frmPriberelCalend.gvMoisSelectionneFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberel.strPlannCalendColl.vDateDebutMonthOfDbComboFrm);
            frmPriberelCalend.gszTypeTraitement = "CALENDRIERS_TYPE_PRIBEREL";
            frmPriberelCalend.ShowDialog();
        }

        #endregion

        #region Semaines type

        private void mnuSemainesTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The week template screen is given only its treatment code before it opens.
            var frmPriberelCalend = new FrmPriberelCalend03(ArgumentsDAO, ClassesDAO);
            var strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            frmPriberelCalend.gszTypeTraitement = "SEMAINES_TYPE_PRIBEREL";
            frmPriberelCalend.ShowDialog();
            // Reloaded after the week template screen, because the templates used by the displayed
            // calendar may have changed there.
            AfficherCalendrierCollaboFrm();
        }

        #endregion

        #region "Bouts de code"

        #region "Fonctions outils datagrid"

        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Each forwarder passes the original sender, so DataGridView01 acts on dtgGrid
            // directly.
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
        #endregion

        #endregion


        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true. base.Dispose then
            // disposes the child controls, including dtgGrid inside panelGrid012.
            if (disposing && components is object)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Dispose checks this container for null before using it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Fill-docked area that receives dtgGrid in AddDataGridFrm.
        /// </summary>
        internal System.Windows.Forms.Panel panelGrid012;
        internal Button cmdYearPcdt;
        internal Button cmdYearSvt;
        internal Button cmdAideTxtTempsAdministratifMensuelCol;
        /// <summary>
        /// Top-docked panel holding all the selection and action controls, below the menu strip.
        /// </summary>
        internal System.Windows.Forms.Panel panelChoixCollabo;
        internal System.Windows.Forms.Button cmdEffacerLesCalendriers;
        /// <summary>
        /// The designer caption is a placeholder. Each display replaces it with the selected year.
        /// </summary>
        internal System.Windows.Forms.CheckBox chkAfficherAllDaysInYearColl;
        public System.Windows.Forms.Label Label5;
        /// <summary>
        /// Read-only box. Only AfficherCalendrierCollaboFrm writes to it.
        /// </summary>
        public System.Windows.Forms.TextBox txtNameCalendrierType;
        public System.Windows.Forms.Label lblTempsAdministratifMensuelCol;
        /// <summary>
        /// Shown as hours and minutes. The value is saved when focus leaves the box.
        /// </summary>
        public System.Windows.Forms.TextBox txtTempsAdministratifMensuelCol;
        internal System.Windows.Forms.Button cmdEffacerLeCalendrier;
        internal System.Windows.Forms.Button cmdReconduireUnCalendrier;
        internal System.Windows.Forms.Button cmdAffecterDesCalendriers;
        internal System.Windows.Forms.Button cmdReconduireDesCalendriers;
        internal System.Windows.Forms.Button cmdAideDbcCollaborateur;
        internal System.Windows.Forms.Button cmdMoisSvt;
        internal System.Windows.Forms.Button cmdMoisPcdt;
        internal System.Windows.Forms.Button cmdAffecterUnCalendrier;
        internal System.Windows.Forms.Label Label1;
        /// <summary>
        /// DropDownList style, so only listed months can be chosen and the Text that
        /// TransfDatasToStruPlannCollPriberel parses is always an item's text.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcMoisPlanning;
        /// <summary>
        /// Left at the default editable style. The staff code is read from SelectedValue, not from
        /// typed text.
        /// </summary>
        internal System.Windows.Forms.ComboBox dbcCollaborateur;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.ToolStripMenuItem mnuSemainesTypeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuCalendriersTypeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuEffacerLesCalendriersToolStripMenuItem;
        /// <summary>
        /// Top-level menu with the Fichier, Traitements and Paramètres entries.
        /// </summary>
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAffectLesCalendriersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAffecterOneCalendrierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuReconduireLesCalendriersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuReconduireLeCalendrierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuEffacerLeCalendrierToolStripMenuItem;

        /// <summary>
        /// Designer layout: the Fill grid panel is added to the form first and the menu strip last,
        /// so in WinForms docking the two Top items take their space before the Fill panel takes
        /// the rest.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            panelGrid012 = new System.Windows.Forms.Panel();
            cmdYearPcdt = new Button();
            cmdYearSvt = new Button();
            cmdAideTxtTempsAdministratifMensuelCol = new Button();
            panelChoixCollabo = new System.Windows.Forms.Panel();
            cmdEffacerLesCalendriers = new System.Windows.Forms.Button();
            chkAfficherAllDaysInYearColl = new System.Windows.Forms.CheckBox();
            Label5 = new System.Windows.Forms.Label();
            txtNameCalendrierType = new System.Windows.Forms.TextBox();
            lblTempsAdministratifMensuelCol = new System.Windows.Forms.Label();
            txtTempsAdministratifMensuelCol = new System.Windows.Forms.TextBox();
            cmdEffacerLeCalendrier = new System.Windows.Forms.Button();
            cmdReconduireUnCalendrier = new System.Windows.Forms.Button();
            cmdAffecterDesCalendriers = new System.Windows.Forms.Button();
            cmdReconduireDesCalendriers = new System.Windows.Forms.Button();
            cmdAideDbcCollaborateur = new Button();
            cmdMoisSvt = new Button();
            cmdMoisPcdt = new Button();
            cmdAffecterUnCalendrier = new System.Windows.Forms.Button();
            Label1 = new System.Windows.Forms.Label();
            dbcMoisPlanning = new System.Windows.Forms.ComboBox();
            dbcCollaborateur = new System.Windows.Forms.ComboBox();
            Label19 = new System.Windows.Forms.Label();
            mnuSemainesTypeToolStripMenuItem = new ToolStripMenuItem();
            mnuCalendriersTypeToolStripMenuItem = new ToolStripMenuItem();
            ParamètresToolStripMenuItem = new ToolStripMenuItem();
            mnuEffacerLesCalendriersToolStripMenuItem = new ToolStripMenuItem();
            MenuStrip1 = new MenuStrip();
            FichierToolStripMenuItem = new ToolStripMenuItem();
            mnuFermerToolStripMenuItem = new ToolStripMenuItem();
            TraitementsToolStripMenuItem = new ToolStripMenuItem();
            mnuAffectLesCalendriersToolStripMenuItem = new ToolStripMenuItem();
            mnuAffecterOneCalendrierToolStripMenuItem = new ToolStripMenuItem();
            mnuReconduireLesCalendriersToolStripMenuItem = new ToolStripMenuItem();
            mnuReconduireLeCalendrierToolStripMenuItem = new ToolStripMenuItem();
            mnuEffacerLeCalendrierToolStripMenuItem = new ToolStripMenuItem();
            panelChoixCollabo.SuspendLayout();
            MenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panelGrid012
            // 
            panelGrid012.Dock = System.Windows.Forms.DockStyle.Fill;
            panelGrid012.Location = new System.Drawing.Point(0, 91);
            panelGrid012.Name = "panelGrid012";
            panelGrid012.Size = new System.Drawing.Size(942, 411);
            panelGrid012.TabIndex = 14;
            // 
            // cmdYearPcdt
            // 
            cmdYearPcdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmdYearPcdt.Location = new System.Drawing.Point(599, 3);
            cmdYearPcdt.Name = "cmdYearPcdt";
            cmdYearPcdt.Size = new System.Drawing.Size(35, 27);
            cmdYearPcdt.TabIndex = 168;
            cmdYearPcdt.Text = "<<";
            cmdYearPcdt.UseVisualStyleBackColor = true;
            // 
            // cmdYearSvt
            // 
            cmdYearSvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmdYearSvt.Location = new System.Drawing.Point(889, 3);
            cmdYearSvt.Name = "cmdYearSvt";
            cmdYearSvt.Size = new System.Drawing.Size(35, 27);
            cmdYearSvt.TabIndex = 167;
            cmdYearSvt.Text = ">>";
            cmdYearSvt.UseVisualStyleBackColor = true;
            // 
            // cmdAideTxtTempsAdministratifMensuelCol
            // 
            cmdAideTxtTempsAdministratifMensuelCol.Location = new System.Drawing.Point(246, 38);
            cmdAideTxtTempsAdministratifMensuelCol.Name = "cmdAideTxtTempsAdministratifMensuelCol";
            cmdAideTxtTempsAdministratifMensuelCol.Size = new System.Drawing.Size(24, 19);
            cmdAideTxtTempsAdministratifMensuelCol.TabIndex = 166;
            cmdAideTxtTempsAdministratifMensuelCol.Text = "?";
            cmdAideTxtTempsAdministratifMensuelCol.UseVisualStyleBackColor = true;
            // 
            // panelChoixCollabo
            // 
            panelChoixCollabo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelChoixCollabo.Controls.Add(cmdYearPcdt);
            panelChoixCollabo.Controls.Add(cmdYearSvt);
            panelChoixCollabo.Controls.Add(cmdAideTxtTempsAdministratifMensuelCol);
            panelChoixCollabo.Controls.Add(cmdEffacerLesCalendriers);
            panelChoixCollabo.Controls.Add(chkAfficherAllDaysInYearColl);
            panelChoixCollabo.Controls.Add(Label5);
            panelChoixCollabo.Controls.Add(txtNameCalendrierType);
            panelChoixCollabo.Controls.Add(lblTempsAdministratifMensuelCol);
            panelChoixCollabo.Controls.Add(txtTempsAdministratifMensuelCol);
            panelChoixCollabo.Controls.Add(cmdEffacerLeCalendrier);
            panelChoixCollabo.Controls.Add(cmdReconduireUnCalendrier);
            panelChoixCollabo.Controls.Add(cmdAffecterDesCalendriers);
            panelChoixCollabo.Controls.Add(cmdReconduireDesCalendriers);
            panelChoixCollabo.Controls.Add(cmdAideDbcCollaborateur);
            panelChoixCollabo.Controls.Add(cmdMoisSvt);
            panelChoixCollabo.Controls.Add(cmdMoisPcdt);
            panelChoixCollabo.Controls.Add(cmdAffecterUnCalendrier);
            panelChoixCollabo.Controls.Add(Label1);
            panelChoixCollabo.Controls.Add(dbcMoisPlanning);
            panelChoixCollabo.Controls.Add(dbcCollaborateur);
            panelChoixCollabo.Controls.Add(Label19);
            panelChoixCollabo.Dock = System.Windows.Forms.DockStyle.Top;
            panelChoixCollabo.Location = new System.Drawing.Point(0, 24);
            panelChoixCollabo.Name = "panelChoixCollabo";
            panelChoixCollabo.Size = new System.Drawing.Size(942, 67);
            panelChoixCollabo.TabIndex = 13;
            // 
            // cmdEffacerLesCalendriers
            // 
            cmdEffacerLesCalendriers.Location = new System.Drawing.Point(452, 8);
            cmdEffacerLesCalendriers.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdEffacerLesCalendriers.Name = "cmdEffacerLesCalendriers";
            cmdEffacerLesCalendriers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdEffacerLesCalendriers.Size = new System.Drawing.Size(19, 19);
            cmdEffacerLesCalendriers.TabIndex = 165;
            cmdEffacerLesCalendriers.UseVisualStyleBackColor = true;
            // 
            // chkAfficherAllDaysInYearColl
            // 
            chkAfficherAllDaysInYearColl.AutoSize = true;
            chkAfficherAllDaysInYearColl.Location = new System.Drawing.Point(618, 38);
            chkAfficherAllDaysInYearColl.Name = "chkAfficherAllDaysInYearColl";
            chkAfficherAllDaysInYearColl.Size = new System.Drawing.Size(209, 17);
            chkAfficherAllDaysInYearColl.TabIndex = 12;
            chkAfficherAllDaysInYearColl.Text = "Afficher tous les jours de l'année XXXX";
            chkAfficherAllDaysInYearColl.UseVisualStyleBackColor = true;
            // 
            // Label5
            // 
            Label5.BackColor = System.Drawing.SystemColors.Control;
            Label5.Cursor = System.Windows.Forms.Cursors.Default;
            Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            Label5.Location = new System.Drawing.Point(293, 39);
            Label5.Name = "Label5";
            Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label5.Size = new System.Drawing.Size(100, 20);
            Label5.TabIndex = 164;
            Label5.Text = "Calendrier type";
            // 
            // txtNameCalendrierType
            // 
            txtNameCalendrierType.AcceptsReturn = true;
            txtNameCalendrierType.BackColor = System.Drawing.SystemColors.Window;
            txtNameCalendrierType.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNameCalendrierType.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNameCalendrierType.Location = new System.Drawing.Point(396, 36);
            txtNameCalendrierType.MaxLength = 0;
            txtNameCalendrierType.Name = "txtNameCalendrierType";
            txtNameCalendrierType.ReadOnly = true;
            txtNameCalendrierType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNameCalendrierType.Size = new System.Drawing.Size(202, 20);
            txtNameCalendrierType.TabIndex = 11;
            // 
            // lblTempsAdministratifMensuelCol
            // 
            lblTempsAdministratifMensuelCol.BackColor = System.Drawing.SystemColors.Control;
            lblTempsAdministratifMensuelCol.Cursor = System.Windows.Forms.Cursors.Default;
            lblTempsAdministratifMensuelCol.ForeColor = System.Drawing.SystemColors.ControlText;
            lblTempsAdministratifMensuelCol.Location = new System.Drawing.Point(10, 39);
            lblTempsAdministratifMensuelCol.Name = "lblTempsAdministratifMensuelCol";
            lblTempsAdministratifMensuelCol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblTempsAdministratifMensuelCol.Size = new System.Drawing.Size(169, 20);
            lblTempsAdministratifMensuelCol.TabIndex = 162;
            lblTempsAdministratifMensuelCol.Text = "Temps administratif mensuel";
            // 
            // txtTempsAdministratifMensuelCol
            // 
            txtTempsAdministratifMensuelCol.AcceptsReturn = true;
            txtTempsAdministratifMensuelCol.BackColor = System.Drawing.SystemColors.Window;
            txtTempsAdministratifMensuelCol.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtTempsAdministratifMensuelCol.ForeColor = System.Drawing.SystemColors.WindowText;
            txtTempsAdministratifMensuelCol.Location = new System.Drawing.Point(179, 38);
            txtTempsAdministratifMensuelCol.MaxLength = 0;
            txtTempsAdministratifMensuelCol.Name = "txtTempsAdministratifMensuelCol";
            txtTempsAdministratifMensuelCol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtTempsAdministratifMensuelCol.Size = new System.Drawing.Size(61, 20);
            txtTempsAdministratifMensuelCol.TabIndex = 10;
            // 
            // cmdEffacerLeCalendrier
            // 
            cmdEffacerLeCalendrier.Location = new System.Drawing.Point(428, 8);
            cmdEffacerLeCalendrier.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdEffacerLeCalendrier.Name = "cmdEffacerLeCalendrier";
            cmdEffacerLeCalendrier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdEffacerLeCalendrier.Size = new System.Drawing.Size(19, 19);
            cmdEffacerLeCalendrier.TabIndex = 6;
            cmdEffacerLeCalendrier.UseVisualStyleBackColor = true;
            // 
            // cmdReconduireUnCalendrier
            // 
            cmdReconduireUnCalendrier.Location = new System.Drawing.Point(383, 8);
            cmdReconduireUnCalendrier.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdReconduireUnCalendrier.Name = "cmdReconduireUnCalendrier";
            cmdReconduireUnCalendrier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdReconduireUnCalendrier.Size = new System.Drawing.Size(19, 19);
            cmdReconduireUnCalendrier.TabIndex = 5;
            cmdReconduireUnCalendrier.UseVisualStyleBackColor = true;
            // 
            // cmdAffecterDesCalendriers
            // 
            cmdAffecterDesCalendriers.Location = new System.Drawing.Point(361, 8);
            cmdAffecterDesCalendriers.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdAffecterDesCalendriers.Name = "cmdAffecterDesCalendriers";
            cmdAffecterDesCalendriers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdAffecterDesCalendriers.Size = new System.Drawing.Size(19, 19);
            cmdAffecterDesCalendriers.TabIndex = 3;
            cmdAffecterDesCalendriers.UseVisualStyleBackColor = true;
            // 
            // cmdReconduireDesCalendriers
            // 
            cmdReconduireDesCalendriers.Location = new System.Drawing.Point(405, 8);
            cmdReconduireDesCalendriers.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdReconduireDesCalendriers.Name = "cmdReconduireDesCalendriers";
            cmdReconduireDesCalendriers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdReconduireDesCalendriers.Size = new System.Drawing.Size(19, 19);
            cmdReconduireDesCalendriers.TabIndex = 4;
            cmdReconduireDesCalendriers.UseVisualStyleBackColor = true;
            // 
            // cmdAideDbcCollaborateur
            // 
            cmdAideDbcCollaborateur.Location = new System.Drawing.Point(312, 8);
            cmdAideDbcCollaborateur.Name = "cmdAideDbcCollaborateur";
            cmdAideDbcCollaborateur.Size = new System.Drawing.Size(24, 19);
            cmdAideDbcCollaborateur.TabIndex = 1;
            cmdAideDbcCollaborateur.Text = "?";
            cmdAideDbcCollaborateur.UseVisualStyleBackColor = true;
            // 
            // cmdMoisSvt
            // 
            cmdMoisSvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmdMoisSvt.Location = new System.Drawing.Point(852, 3);
            cmdMoisSvt.Name = "cmdMoisSvt";
            cmdMoisSvt.Size = new System.Drawing.Size(33, 27);
            cmdMoisSvt.TabIndex = 9;
            cmdMoisSvt.Text = ">";
            cmdMoisSvt.UseVisualStyleBackColor = true;
            // 
            // cmdMoisPcdt
            // 
            cmdMoisPcdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmdMoisPcdt.Location = new System.Drawing.Point(637, 3);
            cmdMoisPcdt.Name = "cmdMoisPcdt";
            cmdMoisPcdt.Size = new System.Drawing.Size(33, 27);
            cmdMoisPcdt.TabIndex = 7;
            cmdMoisPcdt.Text = "<";
            cmdMoisPcdt.UseVisualStyleBackColor = true;
            // 
            // cmdAffecterUnCalendrier
            // 
            cmdAffecterUnCalendrier.Location = new System.Drawing.Point(339, 8);
            cmdAffecterUnCalendrier.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdAffecterUnCalendrier.Name = "cmdAffecterUnCalendrier";
            cmdAffecterUnCalendrier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdAffecterUnCalendrier.Size = new System.Drawing.Size(19, 19);
            cmdAffecterUnCalendrier.TabIndex = 2;
            cmdAffecterUnCalendrier.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(488, 11);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(93, 13);
            Label1.TabIndex = 7;
            Label1.Text = "Mois du calendrier";
            // 
            // dbcMoisPlanning
            // 
            dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            dbcMoisPlanning.FormattingEnabled = true;
            dbcMoisPlanning.Location = new System.Drawing.Point(676, 8);
            dbcMoisPlanning.Name = "dbcMoisPlanning";
            dbcMoisPlanning.Size = new System.Drawing.Size(170, 21);
            dbcMoisPlanning.TabIndex = 8;
            // 
            // dbcCollaborateur
            // 
            dbcCollaborateur.FormattingEnabled = true;
            dbcCollaborateur.Location = new System.Drawing.Point(108, 8);
            dbcCollaborateur.Name = "dbcCollaborateur";
            dbcCollaborateur.Size = new System.Drawing.Size(199, 21);
            dbcCollaborateur.TabIndex = 0;
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Location = new System.Drawing.Point(10, 11);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(69, 13);
            Label19.TabIndex = 5;
            Label19.Text = "Collaborateur";
            // 
            // mnuSemainesTypeToolStripMenuItem
            // 
            mnuSemainesTypeToolStripMenuItem.Name = "mnuSemainesTypeToolStripMenuItem";
            mnuSemainesTypeToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            mnuSemainesTypeToolStripMenuItem.Text = "Semaines type";
            // 
            // mnuCalendriersTypeToolStripMenuItem
            // 
            mnuCalendriersTypeToolStripMenuItem.Name = "mnuCalendriersTypeToolStripMenuItem";
            mnuCalendriersTypeToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            mnuCalendriersTypeToolStripMenuItem.Text = "Calendriers type";
            // 
            // ParamètresToolStripMenuItem
            // 
            ParamètresToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuCalendriersTypeToolStripMenuItem, mnuSemainesTypeToolStripMenuItem });
            ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            ParamètresToolStripMenuItem.Text = "Paramètres";
            // 
            // mnuEffacerLesCalendriersToolStripMenuItem
            // 
            mnuEffacerLesCalendriersToolStripMenuItem.Name = "mnuEffacerLesCalendriersToolStripMenuItem";
            mnuEffacerLesCalendriersToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            mnuEffacerLesCalendriersToolStripMenuItem.Text = "Effacer les calendriers";
            // 
            // MenuStrip1
            // 
            MenuStrip1.Items.AddRange(new ToolStripItem[] { FichierToolStripMenuItem, TraitementsToolStripMenuItem, ParamètresToolStripMenuItem });
            MenuStrip1.Location = new System.Drawing.Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new System.Drawing.Size(942, 24);
            MenuStrip1.TabIndex = 12;
            MenuStrip1.Text = "MenuStrip1";
            // 
            // FichierToolStripMenuItem
            // 
            FichierToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuFermerToolStripMenuItem });
            FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            FichierToolStripMenuItem.Text = "Fichier";
            // 
            // mnuFermerToolStripMenuItem
            // 
            mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            mnuFermerToolStripMenuItem.Text = "Fermer";
            // 
            // TraitementsToolStripMenuItem
            // 
            TraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuAffectLesCalendriersToolStripMenuItem, mnuAffecterOneCalendrierToolStripMenuItem, mnuReconduireLesCalendriersToolStripMenuItem, mnuReconduireLeCalendrierToolStripMenuItem, mnuEffacerLeCalendrierToolStripMenuItem, mnuEffacerLesCalendriersToolStripMenuItem });
            TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuAffectLesCalendriersToolStripMenuItem
            // 
            mnuAffectLesCalendriersToolStripMenuItem.Name = "mnuAffectLesCalendriersToolStripMenuItem";
            mnuAffectLesCalendriersToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            mnuAffectLesCalendriersToolStripMenuItem.Text = "Affecter des calendriers";
            // 
            // mnuAffecterOneCalendrierToolStripMenuItem
            // 
            mnuAffecterOneCalendrierToolStripMenuItem.Name = "mnuAffecterOneCalendrierToolStripMenuItem";
            mnuAffecterOneCalendrierToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            mnuAffecterOneCalendrierToolStripMenuItem.Text = "Affecter un calendrier";
            // 
            // mnuReconduireLesCalendriersToolStripMenuItem
            // 
            mnuReconduireLesCalendriersToolStripMenuItem.Name = "mnuReconduireLesCalendriersToolStripMenuItem";
            mnuReconduireLesCalendriersToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            mnuReconduireLesCalendriersToolStripMenuItem.Text = "Reconduire les calendriers";
            // 
            // mnuReconduireLeCalendrierToolStripMenuItem
            // 
            mnuReconduireLeCalendrierToolStripMenuItem.Name = "mnuReconduireLeCalendrierToolStripMenuItem";
            mnuReconduireLeCalendrierToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            mnuReconduireLeCalendrierToolStripMenuItem.Text = "Reconduire le calendrier";
            // 
            // mnuEffacerLeCalendrierToolStripMenuItem
            // 
            mnuEffacerLeCalendrierToolStripMenuItem.Name = "mnuEffacerLeCalendrierToolStripMenuItem";
            mnuEffacerLeCalendrierToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            mnuEffacerLeCalendrierToolStripMenuItem.Text = "Effacer le calendrier";
            // 
            // FrmPriberelCalend01
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(942, 502);
            Controls.Add(panelGrid012);
            Controls.Add(panelChoixCollabo);
            Controls.Add(MenuStrip1);
            Name = "FrmPriberelCalend01";
            Text = "FrmPriberelCalend01";
            panelChoixCollabo.ResumeLayout(false);
            panelChoixCollabo.PerformLayout();
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
