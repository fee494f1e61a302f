/*
 * Shows and edits one calendar of the chosen month, or of its whole year, in a grid that is built
 * at run time. The calendar combo, the month combo and the "whole year" check box feed
 * TransfDatasToStruPlannCollPriberel, which packs the on-screen choices into a
 * StruPlannCollPriberel. Each action (display, add, reset, compose, renew, delete, apply admin
 * time, cell edits) hands that struct to a ClassesDAO helper and then redisplays through
 * AfficherCalendrierTypeFrm. Two flags shared by the handlers keep this safe: gbTestZonesRgltFrm
 * blocks redisplay while combos are being rebound, and gbEvtValidatedActivateFrm blocks cell saves
 * while the grid is being refilled.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelCalend02 : System.Windows.Forms.Form
    {


        // ******************************* Déclarations Variables ************************************
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Shared helper bundle; every database read, write and formatting step of this form goes
        /// through it.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Loads the calendar list for one year and binds it to dbcCalendrier; see
        /// RequeryCtrlsAfterAddCalendCldFrm.
        /// </summary>
        private ClsForDataCombo clsForDataComboCollabo;
        /// <summary>
        /// Supplies the SQL text that selects the calendars of a given year for the combo.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Set by the caller before the form is shown, then copied into every grid struct by
        /// TransfDatasToStruGridGenerFrm.
        /// </summary>
        public string gszTypeTraitement;
        /// <summary>
        /// Read once, in AddDataGridFrm when the form loads, so setting it later has no effect on
        /// the grid.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;

        /// <summary>
        /// Null until FrmPriberelCalend02_Load calls AddDataGridFrm, so no grid struct can be
        /// filled before Load.
        /// </summary>
        CustomDataGridView dtgGrid;
        /// <summary>
        /// Receives the generic grid events forwarded at the bottom of this class (key handling,
        /// cell leave, formatting, parsing, dirty state).
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Month the month combo starts on when the form loads, and the year to fall back on when
        /// the combo gives no year in RequeryCtrlsAfterAddCalendCldFrm.
        /// </summary>
        public DateTime? gvMoisSelectionneFrm;

        /// <summary>
        /// When false, dtgGridCalendCldPriberel_CellValidated saves nothing; it is cleared while
        /// the grid is being refilled.
        /// </summary>
        private bool gbEvtValidatedActivateFrm;
        /// <summary>
        /// When false, the combo and check box handlers skip the redisplay. It stays false during
        /// Load until the calendar combo is bound, and it is cleared around every rebind in
        /// ReaffDbcCalendriersAndGridFrm.
        /// </summary>
        private bool gbTestZonesRgltFrm;

        /// <summary>
        /// Set to true after any successful change and never reset here, so the caller can read it
        /// once the form closes to learn whether calendars changed.
        /// </summary>
        public bool gbCalendrierModifie;



        //******************************* Fonctions Standards **********************************************  

        public FrmPriberelCalend02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The helpers are built before InitializeComponent, and the grid only later in Load;
            // the constructor just stores dependencies, sets images and wires events.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // Must run before the image and event lines below, because until it runs every
            // designer control field is null.
            InitializeComponent();

            //  ' Iconography
            this.Icon = EnumResources.copieTableSqlSvr;

            // The small command buttons have no text in the designer, so these images are their
            // only visible label.
            this.cmdAffecterTpsAdmToCollOneCalendar.Image = (System.Drawing.Image)EnumResources.AffecterTpsAdmOneCalendar;
            this.cmdComposerOneCalendar.Image = (System.Drawing.Image)EnumResources.ComposerCalendrier;
            this.cmdEffacerLesCalendriers.Image = (System.Drawing.Image)EnumResources.EffacerCalendars;
            this.cmdEffacerLeCalendrier.Image = (System.Drawing.Image)EnumResources.EffacerCalendar;
            this.cmdReconduireUnCalendrier.Image = (System.Drawing.Image)EnumResources.ReconduireOneCalendar;
            this.cmdReinitialiserOneCalendar.Image = (System.Drawing.Image)EnumResources.ReinialiserCalendar;
            this.cmdReconduireDesCalendriers.Image = (System.Drawing.Image)EnumResources.ReconduireCalendars;
            this.cmdNouveauCalendrierCld.Image = (System.Drawing.Image)EnumResources.AffecterOneCalendar;


            // ' ------- Les évènements généraux
            this.Load += new System.EventHandler(FrmPriberelCalend02_Load);
            // Validating only fires when focus leaves the box, so setting Text from code (as
            // AfficherCalendrierTypeFrm does) never triggers a save.
            this.txtTempsAdministratifMensuelCld.Validating += new System.ComponentModel.CancelEventHandler(txtTempsAdministratifMensuelCld_Validating);

            // '  Les évènements des combos
            this.dbcCalendrier.SelectedValueChanged += new System.EventHandler(dbcCalendrier_SelectedValueChanged);
            this.dbcMoisPlanning.SelectedValueChanged += new System.EventHandler(dbcMoisPlanning_SelectedValueChanged);
            this.chkAfficherAllDaysInYearCld.CheckStateChanged += new System.EventHandler(chkAfficherAllDaysInYearCld_CheckStateChanged);

            // '  Les évènements des barres de menu
            this.cmdYearPcdt.Click += new System.EventHandler(cmdYearPcdt_Click);
            this.cmdYearPcdt.MouseHover += new System.EventHandler(cmdYearPcdt_MouseHover);

            this.cmdYearSvt.Click += new System.EventHandler(cmdYearSvt_Click);
            this.cmdYearSvt.MouseHover += new System.EventHandler(cmdYearSvt_MouseHover);

            this.cmdMoisPcdt.Click += new System.EventHandler(cmdMoisPcdt_Click);
            this.cmdMoisPcdt.MouseHover += new System.EventHandler(cmdMoisPcdt_MouseHover);

            this.cmdMoisSvt.Click += new System.EventHandler(cmdMoisSvt_Click);
            this.cmdMoisSvt.MouseHover += new System.EventHandler(cmdMoisSvt_MouseHover);

            this.cmdNouveauCalendrierCld.MouseHover += new System.EventHandler(cmdNouveauCalendrierCld_MouseHover);
            this.cmdNouveauCalendrierCld.Click += new System.EventHandler(cmdNouveauCalendrierCld_Click);

            this.cmdReinitialiserOneCalendar.MouseHover += new System.EventHandler(cmdReinitialiserOneCalendar_MouseHover);
            this.cmdReinitialiserOneCalendar.Click += new System.EventHandler(cmdReinitialiserOneCalendar_Click);

            this.cmdComposerOneCalendar.MouseHover += new System.EventHandler(cmdComposerOneCalendar_MouseHover);
            this.cmdComposerOneCalendar.Click += new System.EventHandler(cmdComposerOneCalendar_Click);

            this.cmdReconduireUnCalendrier.MouseHover += new System.EventHandler(cmdReconduireUnCalendrier_MouseHover);
            this.cmdReconduireUnCalendrier.Click += new System.EventHandler(cmdReconduireUnCalendrier_Click);

            this.cmdReconduireDesCalendriers.MouseHover += new System.EventHandler(cmdReconduireDesCalendriers_MouseHover);
            this.cmdReconduireDesCalendriers.Click += new System.EventHandler(cmdReconduireDesCalendriers_Click);

            this.cmdEffacerLeCalendrier.MouseHover += new System.EventHandler(cmdEffacerLeCalendrier_MouseHover);
            this.cmdEffacerLeCalendrier.Click += new System.EventHandler(cmdEffacerLeCalendrier_Click);

            this.cmdEffacerLesCalendriers.MouseHover += new System.EventHandler(cmdEffacerLesCalendriers_MouseHover);
            this.cmdEffacerLesCalendriers.Click += new System.EventHandler(cmdEffacerLesCalendriers_Click);

            this.cmdAffecterTpsAdmToCollOneCalendar.MouseHover += new System.EventHandler(cmdAffecterTpsAdmToCollOneCalendar_MouseHover);
            this.cmdAffecterTpsAdmToCollOneCalendar.Click += new System.EventHandler(cmdAffecterTpsAdmToCollOneCalendar_Click);

            // '  Les évènements du menu      
            this.mnuNouveauCalendrierToolStripMenuItem.Click += new System.EventHandler(mnuNouveauCalendrierToolStripMenuItem_Click);
            this.mnuReinitialiserOneCalendrierToolStripMenuItem.Click += new System.EventHandler(mnuReinitialiserOneCalendrierToolStripMenuItem_Click);
            this.mnuComposerCalendrierToolStripMenuItem1.Click += new System.EventHandler(mnuComposerCalendrierToolStripMenuItem1_Click);

            this.mnuReconduireLesCalendriersToolStripMenuItem.Click += new System.EventHandler(mnuReconduireLesCalendriersToolStripMenuItem_Click);
            this.mnuReconduireLeCalendrierToolStripMenuItem.Click += new System.EventHandler(mnuReconduireLeCalendrierToolStripMenuItem_Click);
            this.mnuEffacerLeCalendrierToolStripMenuItem.Click += new System.EventHandler(mnuEffacerLeCalendrierToolStripMenuItem_Click);
            this.mnuEffacerLesCalendriersToolStripMenuItem.Click += new System.EventHandler(mnuEffacerLesCalendriersToolStripMenuItem_Click);
            this.cmdAideTxtTempsAdministratifMensuelCld.Click += new System.EventHandler(cmdAideTxtTempsAdministratifMensuelCld_Click);
            this.mnuAffecterLesTempsAdministratifsToolStripMenuItem.Click += new System.EventHandler(mnuAffecterLesTempsAdministratifsToolStripMenuItem_Click);

            this.mnuSemainesTypeToolStripMenuItem.Click += new System.EventHandler(mnuSemainesTypeToolStripMenuItem_Click);
            this.mnuFermerToolStripMenuItem.Click += new System.EventHandler(mnuFermerToolStripMenuItem_Click);

        }



        // ******************************* Fonctions générales *************************************************
        //  &str
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // The struct passed in is replaced by a fresh instance, so whatever the caller put
            // into it beforehand is discarded. The grid reference comes from dtgGrid, so this must
            // run after AddDataGridFrm.
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
        }



        /// <summary>
        /// Builds a new struct from the current state of the controls; like the grid version, it
        /// replaces the instance it is given. Callers rebuild it on every action rather than keep
        /// one, so the struct always reflects what is on screen at that moment.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;

            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();

            strPlannCollPriberelArg.strPlannCalendCld.bAfficherCalendCldOnYearFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAfficherAllDaysInYearCld));

            // The calendar combo's SelectedValue is its record number, the value member bound in
            // RequeryCtrlsAfterAddCalendCldFrm; it is converted to an integer here.
            strPlannCollPriberelArg.strPlannCalendCld.vlNoEnregCal = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCalendrier), true, true);
            //  ' Date début date fin
            strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcMoisPlanning));
            // A month is always read from the combo text; the check box then decides whether the
            // working range is that month, from its first day to the month-end helper's result, or
            // the bounds given by the civil-year helpers for that month's date.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm))
            {
                if (!strPlannCollPriberelArg.strPlannCalendCld.bAfficherCalendCldOnYearFrm)
                {
                    strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthFrm = strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm;
                    strPlannCollPriberelArg.strPlannCalendCld.vDateFinMonthFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthFrm);
                }
                else
                {
                    strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthFrm = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm);
                    strPlannCollPriberelArg.strPlannCalendCld.vDateFinMonthFrm = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm);
                }
            }
            else
            {
                // With no month chosen, both range ends are null, and the renewal fields below
                // keep their values from Initialize.
                strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthFrm = null;
                strPlannCollPriberelArg.strPlannCalendCld.vDateFinMonthFrm = null;
            }

            //  ' Temps administratif
            strPlannCollPriberelArg.strPlannCalendCld.vlPtmNombreMinutesTempsAdministratif = ClassesDAO.Library.vlRenvMinutesWithStringNonFormateeHHMM(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtTempsAdministratifMensuelCld.Text, true), false, true);
            //  ' Reconduire calendrier
            strPlannCollPriberelArg.strRecondCldOneCld.vlNoEnregCal = strPlannCollPriberelArg.strPlannCalendCld.vlNoEnregCal;
            // The renewal targets the year after the chosen month's year. For example, if the year
            // read from the chosen month is 2024, vlNewYear is 2025 and the new range runs from
            // DateSerial(2025, 1, 1) to DateSerial(2025, 12, 31), that is 1 January to 31 December
            // 2025.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm))
            {
                strPlannCollPriberelArg.strRecondCldOneCld.vDateDebutMonthOld = strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm;
                strPlannCollPriberelArg.strRecondCldOneCld.vlOldYear = ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm);
                strPlannCollPriberelArg.strRecondCldOneCld.vlNewYear = ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPlannCalendCld.vDateDebutMonthOfDbComboFrm) + 1;
                strPlannCollPriberelArg.strRecondCldOneCld.vDateDebutNew = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlNewYear), 1, 1);
                strPlannCollPriberelArg.strRecondCldOneCld.vDateFinNew = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strRecondCldOneCld.vlNewYear), 12, 31);
            }

        }



        //  &evt

        private void AfficherCalendrierTypeFrm()
        {
            // Full redisplay used after every action: it reloads the grid rows, relabels the check
            // box with the year, and reloads the calendar's monthly admin time.
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            // Cleared while the grid is refilled, so the cell events raised by reloading rows do
            // not reach the save logic in dtgGridCalendCldPriberel_CellValidated. It is set back to
            // true only at the end, so an exception in between leaves saving off until the next
            // full display.
            gbEvtValidatedActivateFrm = false;

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            //  ' transfert des datas contenus dans le form dans variables structure
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            // Both structs are rebuilt from the controls here, so the display always follows the
            // combos as they are at this moment.
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            //  ' lecture des enregistrements à afficher
            ClassesDAO.GestionBudgets08.ChargerTableauGeneriqueForGridCalendCldPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);

            // The check box label carries the year of the selected month, so it is rewritten each
            // time the month changes.
            chkAfficherAllDaysInYearCld.Text = "Afficher tous les jours de l'année " + ClassesDAO.Library.szRenvoieAnneeAAAA(strPlannCollPriberel.strPlannCalendCld.vDateDebutMonthOfDbComboFrm);

            //  ' Valeur temps administratif
            ClassesDAO.Calendriers01.RechTempsAdministratifForOneCalendrierType(ref strPlannCollPriberel);
            // A missing admin time becomes 0 through lNullZero before it is formatted, so the box
            // never stays blank after a display.
            txtTempsAdministratifMensuelCld.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strPlannCalendCld.vlPtmNombreMinutesTempsAdministratif));

            gbEvtValidatedActivateFrm = true;

        }



        //  ******************************** Les évènements sur les zones contenant les temps administratifs ************************************

        private void txtTempsAdministratifMensuelCld_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Saves the admin time each time focus leaves the box, whether or not the text
            // changed. Cancel is never set, so focus always moves on. The box is then rewritten
            // from the stored minutes, which shows the entered value in its normalised form.
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            ClassesDAO.Calendriers01.EnregAfterModifyTempsAdministratifOneCalendar(ref strPlannCollPriberel);
            //  ' re-affichage des temps admins
            txtTempsAdministratifMensuelCld.Text = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strPlannCalendCld.vlPtmNombreMinutesTempsAdministratif));
        }



        //  ******************************** Les évènements sur le datagrid des disponibilités des collaborateurs ************************************



        //   &evt
        private void dtgGridCalendCldPriberel_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Column 5 holds the absences button of each row; clicks on the header row (index -1)
            // and on other columns do nothing.
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();

            strGridGenerForm.Initialize();

            //  ' Bouton absences
            if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

                strGridGenerForm.lIndiceLigne = e.RowIndex;

                ClassesDAO.GestionBudgets08.ClickOnButtonAbsencesInGridForGenerCalendCldPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);

                // Only a change reported by the absences routine triggers a full reload and marks
                // the calendars as modified.
                if (strPlannCollPriberel.bActiviteModifOrSupprForTac)
                {
                    AfficherCalendrierTypeFrm();
                    gbCalendrierModifie = true;
                }
            }

        }



        /// <summary>
        /// Wired to both CellValidated and CellValueChanged in AddDataGridFrm, so it can run more
        /// than once for one edit. It reads the row into the struct and acts only when the row
        /// differs from its stored old values and the edit is in column 2.
        /// </summary>
        private void dtgGridCalendCldPriberel_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            // Nothing is saved while a reload is in progress (see AfficherCalendrierTypeFrm and
            // the week-template branch of appelFenetresChoixCalendCldPriberelFrm).
            if (gbEvtValidatedActivateFrm)
            {
                // The grid's blank new row has no data behind it, so it is skipped before any
                // struct is filled.
                if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }

                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

                //  ' transfert des ligne de datagrid dans struStruCtrlPlanTac
                ClassesDAO.GestionBudgets08.TransfertOneLineOnStruOneLinePlannCalendCldDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);

                // Edits in other columns are read but never saved or reverted by this handler.
                if (ClassesDAO.GestionBudgets08.bLigneModifieeForPlannCalendCldDataGrid(ref strPlannCollPriberel.strOneLinePlannCalendCld) && e.ColumnIndex == 2)
                {
                    // ' vérification que modif on save pas de pb
                    if (!(ClassesDAO.GestionBudgets08.bModifCurrentLineForGenerCalendCldPriberelPossibleFait(ref strPlannCollPriberel)))
                    {
                        // A refused change puts the old values back in the struct and then into
                        // the grid row, so the screen matches what is stored.
                        ClassesDAO.GestionBudgets08.RemettreOldValuesOnStruOneLinePlannCalendCld(ref strPlannCollPriberel.strOneLinePlannCalendCld);
                        ClassesDAO.GestionBudgets08.TransfertStruOneLinePlannCalendCldOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);
                    }
                    else
                    {
                        gbCalendrierModifie = true;
                        // Order matters: the worked hours are saved first, then the struct's old
                        // values are refreshed, then the row is rewritten. Rewriting the row
                        // raises CellValueChanged again, and that second pass should then find
                        // nothing left to save.
                        ClassesDAO.GestionBudgets08.SetNewHoursTravailleesForCalendCldPriberel(ref strPlannCollPriberel);
                        ClassesDAO.GestionBudgets08.RemettreOldValuesWithNewValuesOnStruOneLinePlannCalendCld(ref strPlannCollPriberel.strOneLinePlannCalendCld);
                        ClassesDAO.GestionBudgets08.TransfertStruOneLinePlannCalendCldOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);
                    }
                }
            }
        }



        /// <summary>
        /// Gives every cell of column 5 the tooltip of its column header, so the hint shows on each
        /// row's button and not only on the header.
        /// </summary>
        private void dtgGridCalendCldPriberel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            CustomDataGridView gridObj = (CustomDataGridView)sender;

            // ' Dispo annuels
            if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                gridObj.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = gridObj.Columns[e.ColumnIndex].ToolTipText;
            }
        }



        // appelFenetresChoixCalendCldPriberelFrm
        private void appelFenetresChoixCalendCldPriberelFrm(int lRowIndexArg, int iColumnIndexArg)
        {
            // Shared by right-click and double-click on a row. For any column it first checks
            // whether the row's current values can be kept and reverts them if not. Only column 4
            // then goes on to let the user apply a week template to the calendar.
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberel.Initialize();

            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            //   'transfert des ligne de datagrid dans struStruCtrlPlanTac
            ClassesDAO.GestionBudgets08.TransfertOneLineOnStruOneLinePlannCalendCldDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, lRowIndexArg);

            //  ' Pour ligne cours modifiable devient validé
            if (!(ClassesDAO.GestionBudgets08.bModifCurrentLineForGenerCalendCldPriberelPossibleFait(ref strPlannCollPriberel)))
            {
                ClassesDAO.GestionBudgets08.RemettreOldValuesOnStruOneLinePlannCalendCld(ref strPlannCollPriberel.strOneLinePlannCalendCld);
                ClassesDAO.GestionBudgets08.TransfertStruOneLinePlannCalendCldOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, lRowIndexArg);
            }
            else
            {
                //  ' Sem Type
                if (iColumnIndexArg == 4)
                {
                    // The chooser dialog is modal; its result is the template record number, read
                    // back through gvlNoEnregPttResFrm.
                    FrmChoixSemaineType01 frmChoixSemaineType01 = new FrmChoixSemaineType01(ArgumentsDAO, ClassesDAO);
                    TablePlageTempsSemType tblPlageTempsSemType = new TablePlageTempsSemType();
                    string szSql;
                    bool bSemTypeOneMonthApplied = false;

                    ClassesDAO.Calendriers01.RechDateDebFinForAppliquerSemaineTypeCalendCld(ref strPlannCollPriberel);
                    frmChoixSemaineType01.gvszInfoSemaineTypeFrm = strPlannCollPriberel.strPlannCalendCld.szMessForPtt;
                    frmChoixSemaineType01.ShowDialog();

                    // A result of 0 or null means no template was chosen: no connection is opened
                    // and nothing changes.
                    if (ClassesDAO.CopyLibrary.lNullZero(frmChoixSemaineType01.gvlNoEnregPttResFrm) > 0)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberel.strArg, 3, EnumBaseOpened.BaseGI, default(EnumAffDialogException), default(EnumEndPrgException));

                        // ' appel de la procédure stockée  
                        tblPlageTempsSemType.vlPttNoEnreg = frmChoixSemaineType01.gvlNoEnregPttResFrm;

                        // The stored procedure runs only if the chosen template record is found;
                        // the connection opened above is closed in both cases.
                        if (ClassesDAO.RechEnregTables.bRechEnregTablePlageTempsSemTypeWithNoEnreg(strPlannCollPriberel.strArg, tblPlageTempsSemType))
                        {
                            szSql = "EXECUTE procGIAffecterOnOneWeekPttToPtaAndPca ";
                            szSql += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberel.strArg.GetUserIdCoalaFrm(), true);
                            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(tblPlageTempsSemType.vlPttNoEnreg, true);
                            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strPlannCalendCld.vlNoEnregCal, true);
                            // The range passed to the procedure is widened to whole weeks: the
                            // start is moved to the start of its week and the end to the end of
                            // its week.
                            szSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRechDateDebSemaine(strPlannCollPriberel.strPlannCalendCld.vDateDebutForPttFrm), true);
                            szSql += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(ClassesDAO.Library.vRechDateFinSemaine(strPlannCollPriberel.strPlannCalendCld.vDateFinForPttFrm), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strPlannCollPriberel.strArg.strTbaSql, default(EnumAffDialogException), default(EnumEndPrgException), EnumQUOTED_IDENTIFIER.No);

                            bSemTypeOneMonthApplied = true;
                        }
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberel.strArg.strTbaSql);

                        if (bSemTypeOneMonthApplied)
                        {
                            // Saves are switched off while the grid is refreshed, then the flag is
                            // restored to its previous value instead of forced to true, so a
                            // caller that had saving switched off keeps it off. This branch does
                            // not set gbCalendrierModifie.
                            bool bEvtValidatedActivateFrmTemp = gbEvtValidatedActivateFrm;
                            gbEvtValidatedActivateFrm = false;
                            ClassesDAO.GestionBudgets08.AfterModificationSemaineTypeForGridCalendCldPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);
                            gbEvtValidatedActivateFrm = bEvtValidatedActivateFrmTemp;

                        }
                    }

                }
            }
        }



        /// <summary>
        /// Rows only; a double-click on the column header row (index -1) is ignored.
        /// </summary>
        private void dtgViewCalendCldPriberel_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixCalendCldPriberelFrm(e.RowIndex, e.ColumnIndex);
            }
        }



        /// <summary>
        /// Right-click does the same as double-click; left-clicks are left to CellClick.
        /// </summary>
        private void dtgViewCalendCldPriberel_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if ((e.RowIndex >= 0 && e.Button == MouseButtons.Right))
            {
                appelFenetresChoixCalendCldPriberelFrm(e.RowIndex, e.ColumnIndex);
            }
        }



        //******************************* Fonctions afférentes au form ****************************\

        private void AddDataGridFrm()
        {
            // The grid is created here rather than in the designer. The read-only rule is applied
            // before any handler is attached.
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            if (gbDroitsLectureSeuleFrm == true)
            {
                dtgGrid.ReadOnly = true;
            }

            // Adding the grid to panelGrid012 just below moves it out of the form's collection,
            // since a control has only one parent; the panel is its final parent.
            Controls.Add(dtgGrid);

            this.panelGrid012.Controls.Add(this.dtgGrid);

            // With Dock set to Fill, the panel's size decides the grid's size; the Location and
            // Size set next are overridden by the docking.
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new Padding(3);
            dtgGrid.Size = new Size(700, 550);

            //***********************************
            //  'The following three handlers reformat the value in an 
            //  'edit control to the full normalized format.
            //**********************************
            //Evénements Testés
            this.dtgGrid.PreviewKeyDown += new PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            this.dtgGrid.CellLeave += new DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            this.dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            this.dtgGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);

            //' formattage des cellules
            this.dtgGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtgGridCalendCldPriberel_CellFormatting);

            //**********************************
            // Force la validation des combos boxes
            //**********************************
            this.dtgGrid.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);

            //**********************************
            // Pour sortir avec les bons champs
            //**********************************
            //  ' validation
            this.dtgGrid.CellClick += new DataGridViewCellEventHandler(dtgGridCalendCldPriberel_CellClick);
            // The same save handler is attached to both events; see
            // dtgGridCalendCldPriberel_CellValidated.
            this.dtgGrid.CellValidated += new DataGridViewCellEventHandler(dtgGridCalendCldPriberel_CellValidated);
            this.dtgGrid.CellValueChanged += new DataGridViewCellEventHandler(dtgGridCalendCldPriberel_CellValidated);
            //  ' choix
            this.dtgGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dtgViewCalendCldPriberel_CellMouseClick);
            this.dtgGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dtgViewCalendCldPriberel_CellMouseDoubleClick);
        }



        //******************************* Fonctions UTILES ********************************************

        //  ' ajouts d'un nouveau calendrier :  requery des combos concernés dans le cas d'ajout
        private void RequeryCtrlsAfterAddCalendCldFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Rebinds the calendar combo to the calendars of one year using a dedicated
            // SqlConnection that is opened and closed inside this call. Binding raises the combo's
            // SelectedValueChanged, which redraws the grid unless gbTestZonesRgltFrm is false.
            int? vlAnneeRequery;

            SqlConnection dbSqlSrvExpl = null;

            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref dbSqlSrvExpl, 3);

            //   ' on refait le datasource
            vlAnneeRequery = strPlannCollPriberelArg.strRecondCldOneCld.vlOldYear;
            if (ClassesDAO.CopyLibrary.lNullZero(vlAnneeRequery) == 0 && !ClassesDAO.CopyLibrary.bTesteIsNull(gvMoisSelectionneFrm))
            {
                vlAnneeRequery = ClassesDAO.CopyLibrary.lAnneeDate(gvMoisSelectionneFrm);
            }

            clsForDataComboCollabo.LoadDatas(dbSqlSrvExpl, RenvQrySelectCtrl01.szQryCtrlCalendrierForPriberel(vlAnneeRequery, true, false), "Calendrier");
            // Display member is the calendar name/code column; value member is the record number
            // read back in TransfDatasToStruPlannCollPriberel.
            clsForDataComboCollabo.ConnectDbComboToDatas(dbcCalendrier, "calNomCodeCalendrier0001", "calNoEnreg");

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(dbSqlSrvExpl);
        }




        //******************************* Evénements Form et contrôles ********************

        //  &evt
        private void FrmPriberelCalend02_Load(object sender, System.EventArgs e)
        {
            // Set-up order matters. The grid must exist before the structs are filled, and the
            // calendar combo is bound while gbTestZonesRgltFrm is still false, so that binding
            // does not redraw the grid before the month combo is loaded.
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            // Keeps the combo handlers quiet until the calendar list is loaded.
            gbTestZonesRgltFrm = false;
            //' les données passées par la structure argument
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            strPlannCollPriberel.strArg = ArgumentsDAO.strArg;

            strPlannCollPriberel.vszCodeApplicationForTba = strPlannCollPriberel.strArg.GetCodeApplicationTbaFrm();

            // ' création du datagrid
            AddDataGridFrm();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            strGridGenerForm.szTypeTraitement = gszTypeTraitement;

            // ' initialisation des contrôles

            // ' bidouillage incompréhensible pour que les requery des ctrl de saisie fonctionnent !!!!
            RequeryCtrlsAfterAddCalendCldFrm(ref strPlannCollPriberel);

            // Both flags go true before the month combo is loaded. If loading it changes the
            // selection, dbcMoisPlanning_SelectedValueChanged runs and performs the first grid
            // display.
            gbTestZonesRgltFrm = true;
            gbEvtValidatedActivateFrm = true;

            // ' combo moisplanning
            ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning, gvMoisSelectionneFrm, null, null, null, 15);
        }



        // &evt
        private void dbcCalendrier_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Redraws for the newly chosen calendar, except during rebinds, when
            // gbTestZonesRgltFrm is false.
            if (gbTestZonesRgltFrm)
            {
                AfficherCalendrierTypeFrm();
            }

        }


        //  &evt
        private void dbcMoisPlanning_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // A new month can belong to another year, so after redrawing, the calendar list is
            // reloaded for that year and the calendar that was selected is chosen again if its
            // number is not 0.
            if (gbTestZonesRgltFrm)
            {
                AfficherCalendrierTypeFrm();
                StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
                // The guard flag is still true here, so the rebinding and the reselection below
                // can each raise dbcCalendrier_SelectedValueChanged and redraw the grid again.
                RequeryCtrlsAfterAddCalendCldFrm(ref strPlannCollPriberel);

                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strPlannCalendCld.vlNoEnregCal) != 0)
                {
                    dbcCalendrier.SelectedValue = strPlannCollPriberel.strPlannCalendCld.vlNoEnregCal;
                }
            }
        }



        //  ' les évènements sur le check box d'affichage d'un calendrier sur le mois ou l'année
        //  &evt
        private void chkAfficherAllDaysInYearCld_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Switching between month and year view only changes the date range built in
            // TransfDatasToStruPlannCollPriberel, so a redisplay is all that is needed.
            if (gbTestZonesRgltFrm)
            {
                AfficherCalendrierTypeFrm();
            }

        }



        //  '******************************* Les évènements sur la barre des boutons des collaborateurs


        //  ' année précédente
        //  &evt
        private void cmdYearPcdt_Click(System.Object sender, System.EventArgs e)
        {
            // Moves the month combo; if the selection changes, its SelectedValueChanged handler
            // redraws the grid and reloads the calendar list. The three buttons below work the
            // same way.
            ClassesDAO.BudgetsActivites00.YearPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }
        //  &evt
        private void cmdYearPcdt_MouseHover(System.Object sender, System.EventArgs e)
        {
            // Hover help for the year and month buttons comes from shared helpers, while the
            // command buttons below build their balloon tooltips here.
            ClassesDAO.BudgetsActivites03.infoBulleButtonYearPrecedentCollaboPriberel(sender, e);
        }


        //  ' année suivante
        //  &evt
        private void cmdYearSvt_Click(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.YearSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }
        //   &evt
        private void cmdYearSvt_MouseHover(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonYearSuivantCollaboPriberel(sender, e);
        }



        //  ' mois précédent
        //  &evt
        private void cmdMoisPcdt_Click(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        //  &evt
        private void cmdMoisPcdt_MouseHover(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisPrecedentCollaboPriberel(sender, e);
        }


        //  ' mois suivant
        //  &evt
        private void cmdMoisSvt_Click(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites00.MoisSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
        }

        //  &evt
        private void cmdMoisSvt_MouseHover(System.Object sender, System.EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMoisSuivantCollaboPriberel(sender, e);
        }
        //***********************  ' mises à jour

        //  ' infobulles
        //  &evt
        private void cmdNouveauCalendrierCld_MouseHover(object sender, EventArgs e)
        {
            // A new ToolTip is created on each hover. AutomaticDelay 150 also sets the other
            // delays: the tooltip appears after 150 ms, stays for 1500 ms, and reappears after 30
            // ms when moving between controls. The blocks below differ only in title and text.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.AutomaticDelay = 150;

            toolTip1.ToolTipTitle = "Créer un calendrier type";
            toolTip1.SetToolTip((Control)sender, "Crée un nouveau calendrier type à partir d'une semaine type");
        }
        //  &evt
        private void cmdReinitialiserOneCalendar_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.AutomaticDelay = 150;

            toolTip1.ToolTipTitle = "Réinitialiser un calendrier";
            toolTip1.SetToolTip((Control)sender, "Réinitialise le calendrier : efface les jours de l'année courante, et les temps administratifs");
        }
        //  &evt
        private void cmdComposerOneCalendar_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.AutomaticDelay = 150;

            toolTip1.ToolTipTitle = "Composer un calendrier";
            toolTip1.SetToolTip((Control)sender, "Compose le calendrier à partir d'une semaine type");
        }
        //  &evt
        private void cmdReconduireUnCalendrier_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.AutomaticDelay = 150;

            toolTip1.ToolTipTitle = "Reconduire un calendrier";
            toolTip1.SetToolTip((Control)sender, "Reconduit le calendrier sur l'année suivante");
        }
        //  &evt
        private void cmdReconduireDesCalendriers_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.AutomaticDelay = 150;

            toolTip1.ToolTipTitle = "Reconduction des calendriers";
            toolTip1.SetToolTip((Control)sender, "Reconduit les calendriers");
        }
        //  &evt
        private void cmdEffacerLeCalendrier_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.AutomaticDelay = 150;

            toolTip1.ToolTipTitle = "Effacer le calendrier";
            toolTip1.SetToolTip((Control)sender, "Effacer le calendrier courant sur l'année courante");
        }
        //  &evt
        private void cmdEffacerLesCalendriers_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.AutomaticDelay = 150;

            toolTip1.ToolTipTitle = "Effacer des calendriers";
            toolTip1.SetToolTip((Control)sender, "Effacer des calendriers sur l'année courante");
        }
        //  &evt
        private void cmdAffecterTpsAdmToCollOneCalendar_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.IsBalloon = true;
            toolTip1.AutomaticDelay = 150;

            toolTip1.ToolTipTitle = "Affectation des temps administratifs aux collaborateurs";
            toolTip1.SetToolTip((Control)sender, "Affecter les temps administratifs du calendrier courant aux collaborateurs");
        }


        //  '**********************  ' Gestion des fonctionnalités 
        //  &evt
        private void ReaffDbcCalendriersAndGridFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, int? vlNoEnregCalArg)
        {
            // Rebinds the calendar list with redisplay switched off, then selects the given
            // calendar when its number is not 0, which triggers a redisplay. It then redisplays
            // again unconditionally, so a null or 0 number still refreshes the grid on whatever
            // the rebinding left selected.
            gbTestZonesRgltFrm = false;
            RequeryCtrlsAfterAddCalendCldFrm(ref strPlannCollPriberelArg);
            gbTestZonesRgltFrm = true;
            if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregCalArg) != 0)
            {
                dbcCalendrier.SelectedValue = vlNoEnregCalArg;
            }
            AfficherCalendrierTypeFrm();
        }

        /// <summary>
        /// On success, the list is reloaded and the new calendar, whose number the add routine puts
        /// in vlNoEnregCalNewAdded, becomes the selected one.
        /// </summary>
        private void NouveauCalendrierFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            if (ClassesDAO.Calendriers01.bAddOneCalendarCldPriberelFrmPriberelCalend02(ref strPlannCollPriberel))
            {
                gbCalendrierModifie = true;
                ReaffDbcCalendriersAndGridFrm(ref strPlannCollPriberel, strPlannCollPriberel.strRecondCldOneCld.vlNoEnregCalNewAdded);
            }
        }



        /// <summary>
        /// Opens the batch renewal dialog for the year of the selected month. Nothing is
        /// redisplayed and gbCalendrierModifie is not set afterwards.
        /// </summary>
        private void ReconduireDesCalendriers()
        {
            FrmVerrDeverrMiss01 fFrmVerrDeverrMiss01 = new FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            fFrmVerrDeverrMiss01.gszTypeTraitement = "RECONDUIRE_CALEND_CLD01";
            fFrmVerrDeverrMiss01.gvlYearSelectionOldFrm = strPlannCollPriberel.strRecondCldOneCld.vlOldYear;
            fFrmVerrDeverrMiss01.ShowDialog();
        }



        /// <summary>
        /// Renews only the selected calendar into the next year; the target years and dates were
        /// prepared in TransfDatasToStruPlannCollPriberel.
        /// </summary>
        private void ReconduireUnCalendrier()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            if (ClassesDAO.Calendriers01.bReconduireOneCalendarPriberel(ref strPlannCollPriberel, true, true))
            {
                gbCalendrierModifie = true;
                AfficherCalendrierTypeFrm();
            }
        }



        /// <summary>
        /// Reset, compose and renew share one pattern: on success the calendars are marked modified
        /// and the grid is redrawn; on failure nothing changes on screen.
        /// </summary>
        private void ReinitialiserCalendrierFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            if (ClassesDAO.Calendriers01.bReinitialiserOneCalendarPriberel(ref strPlannCollPriberel, true, true))
            {
                gbCalendrierModifie = true;
                AfficherCalendrierTypeFrm();
            }
        }



        private void ComposerCalendrierFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            if (ClassesDAO.Calendriers01.bComposerOneCalendarPriberel(ref strPlannCollPriberel, true, true))
            {
                gbCalendrierModifie = true;
                AfficherCalendrierTypeFrm();
            }
        }



        /// <summary>
        /// The struct must be filled first because the dialog needs the selected year. The list and
        /// grid are rebuilt whatever the dialog did, since calendars may have disappeared.
        /// </summary>
        private void EffacerDesCalendriers()
        {
            FrmVerrDeverrMiss01 fFrmVerrDeverrMiss01 = new FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);   // ' Important

            fFrmVerrDeverrMiss01.gszTypeTraitement = "SUPPRIMER_CALEND_CLD01";
            fFrmVerrDeverrMiss01.gvlYearSelectionOldFrm = strPlannCollPriberel.strRecondCldOneCld.vlOldYear;
            fFrmVerrDeverrMiss01.ShowDialog();
            ReaffDbcCalendriersAndGridFrm(ref strPlannCollPriberel, null);
        }



        /// <summary>
        /// After a delete, the list is rebuilt with no calendar forced, because the deleted one can
        /// no longer be selected.
        /// </summary>
        private void EffacerUnCalendrier()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            if (ClassesDAO.Calendriers01.bEffacerOneCalendarPriberel(ref strPlannCollPriberel, true, true))
            {
                gbCalendrierModifie = true;
                ReaffDbcCalendriersAndGridFrm(ref strPlannCollPriberel, null);
            }
        }



        /// <summary>
        /// Applies the selected calendar's admin time to collaborators' calendars. The grid is not
        /// redrawn and gbCalendrierModifie is not set.
        /// </summary>
        private void AffecterLesTempsAdministratifsFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            ClassesDAO.Calendriers01.AffecterLesTempsAdministratifsAuxCalendriersCollabo(ref strPlannCollPriberel, true, true);
        }



        //  &evt
        private void cmdNouveauCalendrierCld_Click(System.Object sender, System.EventArgs e)
        {
            // Each command button and its menu item call the same routine, so a change to one
            // action must be made in that routine and not in a handler.
            NouveauCalendrierFrm();
        }
        //  &evt
        private void cmdReinitialiserOneCalendar_Click(System.Object sender, System.EventArgs e)
        {
            ReinitialiserCalendrierFrm();
        }
        //  &evt
        private void cmdComposerOneCalendar_Click(System.Object sender, System.EventArgs e)
        {
            ComposerCalendrierFrm();
        }
        //  &evt
        private void cmdReconduireUnCalendrier_Click(System.Object sender, System.EventArgs e)
        {
            ReconduireUnCalendrier();
        }
        //  &evt
        private void cmdReconduireDesCalendriers_Click(System.Object sender, System.EventArgs e)
        {
            ReconduireDesCalendriers();
        }
        //  &evt
        private void cmdEffacerLeCalendrier_Click(System.Object sender, System.EventArgs e)
        {
            EffacerUnCalendrier();
        }
        //     &evt
        private void cmdEffacerLesCalendriers_Click(System.Object sender, System.EventArgs e)
        {
            EffacerDesCalendriers();
        }
        //  &evt
        private void cmdAffecterTpsAdmToCollOneCalendar_Click(System.Object sender, System.EventArgs e)
        {
            AffecterLesTempsAdministratifsFrm();
        }



        // '****** Gestion du menu
        //  &evt
        private void mnuNouveauCalendrierToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            NouveauCalendrierFrm();
        }
        //   &evt
        private void mnuReinitialiserOneCalendrierToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ReinitialiserCalendrierFrm();
        }


        //  &evt
        private void mnuComposerCalendrierToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
            ComposerCalendrierFrm();
        }

        //  &evt
        private void mnuReconduireLesCalendriersToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ReconduireDesCalendriers();
        }

        //  &evt
        private void mnuReconduireLeCalendrierToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ReconduireUnCalendrier();
        }

        //  &evt
        private void mnuEffacerLeCalendrierToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            EffacerUnCalendrier();
        }

        //  &evt
        private void mnuEffacerLesCalendriersToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            EffacerDesCalendriers();
        }
        private void cmdAideTxtTempsAdministratifMensuelCld_Click(System.Object sender, System.EventArgs e)
        {
            // Shows the help text for the monthly admin time box.
            ClassesDAO.BudgetsActivites03.AideForTxtTempsAdministratifMensuel(false);
        }

        //  &evt
        private void mnuAffecterLesTempsAdministratifsToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            AffecterLesTempsAdministratifsFrm();
        }

        //  &evt
        private void mnuSemainesTypeToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // The week templates are edited in a separate modal dialog; the grid is redrawn when
            // it closes, whatever was done in it.
            FrmPriberelCalend03 fFrmPriberelCalend03 = new FrmPriberelCalend03(ArgumentsDAO, ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);

            fFrmPriberelCalend03.gszTypeTraitement = "SEMAINES_TYPE_PRIBEREL";
            fFrmPriberelCalend03.ShowDialog();
            AfficherCalendrierTypeFrm();
        }

        //  &evt
        private void mnuFermerToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }


        //  ****************************Pour le datagrid****************************

        private void dtgGrid_CurrentCellDirtyStateChanged(Object sender, EventArgs e)
        {
            // The handlers from here down forward generic grid behaviour to DataGridView01, which
            // was created in the constructor.
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        /// <summary>
        /// Forwards key presses before the grid handles them.
        /// </summary>
        private void dtgDataGridView_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        /// <summary>
        /// Forwards the cell-leave event so the shared code can act on the cell being left.
        /// </summary>
        private void dtgDataGridView_CellLeave(Object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        /// <summary>
        /// The generic formatter; it runs before dtgGridCalendCldPriberel_CellFormatting because it
        /// was subscribed first.
        /// </summary>
        private void dtgDataGridView_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        /// <summary>
        /// Forwards parsing of edited cell text back into cell values.
        /// </summary>
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }

    }
}
