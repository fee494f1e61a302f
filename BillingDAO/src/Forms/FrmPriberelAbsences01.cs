/*
 * Shows one collaborator's absences for the month, or the calendar year, around the day picked in
 * the calendar, inside a grid that is created at load time. Load runs first: it builds the
 * collaborator query, adds the grid, positions the calendar, fills and selects the combo over its
 * own SQL connection, and only then opens the gbTestZonesRgltFrm gate. After that, every change of
 * collaborator, date or year checkbox goes through AfficherAbsencesCollaboFrm. That method
 * rebuilds the planning and grid structures from the controls, has the loader fill the grid, and
 * updates the captions. The one-day button checks that a calendar range exists for the day before
 * opening the detail dialog. It refreshes the grid only when that dialog reports changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ProduitsCategorie;
using BillingDAO.Tables;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelAbsences01 : Form

    {
        #region DECLARATION DATA

        /// <summary>
        /// Collaborator list, loaded once in Load and bound to dbcCollaborateur with
        /// colNomCodeCollabo0001 shown and colCodeCollabo as the selected value.
        /// </summary>
        private ClsForDataCombo clsForDataComboCollabo;
        


        /// <summary>
        /// Created in AddDataGridFrm during Load and handed to the loader through
        /// StruGridGenerForm.grdDataGrid on each refresh.
        /// </summary>
        private CustomDataGridView dtgGrid;
        /// <summary>
        /// Set by the caller before the form loads; only its month and year are compared with
        /// today's to decide whether the calendar is moved.
        /// </summary>
        public DateTime? gvMoisSelectionneFrm;
        /// <summary>
        /// Collaborator to preselect; when null or empty, Load selects the current user's code
        /// instead.
        /// </summary>
        public string gvszCodeCollaboFrm;
        /// <summary>
        /// Cleared at the start of AfficherAbsencesCollaboFrm and set back at its end, so it is
        /// false only while a refresh is running.
        /// </summary>
        bool gbEvtValidatedActivateFrm;
        /// <summary>
        /// Gate for the three change handlers: false until Load has filled and selected the combo.
        /// Setting SelectedValue during Load therefore does not trigger a refresh, and Load then
        /// runs exactly one refresh itself.
        /// </summary>
        bool gbTestZonesRgltFrm;
        /// <summary>
        /// Copied into StruGridGenerForm.szTypeTraitement on every refresh.
        /// </summary>
        public string gszTypeTraitement;
        /// <summary>
        /// Read only in AddDataGridFrm, so it must be set before the form loads to make the grid
        /// read-only.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;
        /// <summary>
        /// Raised around the menu and button actions and lowered when they end and when the form
        /// closes.
        /// </summary>
        public bool gbLancerCmdFrm;
        public bool gbAlerteModifiee;

        #endregion

        #region CONSTRUCTEUR

        /// <summary>
        /// The helper objects are built before InitializeComponent, and handlers are attached after
        /// it, because the controls exist only once InitializeComponent has run.
        /// </summary>
        public FrmPriberelAbsences01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollabo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);


            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            FormClosed += FrmPriberelAbsences01_FormClosed;
            this.Load += FrmPriberelAbsences01_Load;
            dbcCollaborateur.SelectedValueChanged += dbcCollaborateur_SelectedValueChanged;
            monthCalendarActivite.DateChanged += monthCalendarActivite_DateChanged;
            chkAfficherAbsencesAnnee.CheckStateChanged += chkAfficherAbsencesAnnee_CheckStateChanged;
            mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            mnuImprimerLesAbsencesToolStripMenuItem.Click += mnuImprimerLesAbsencesToolStripMenuItem_Click;
            cmdAbsenceOneDay.Click += cmdAbsenceOneDay_Click;
            cmdAbsenceOneDay.MouseHover += cmdAbsenceOneDay_MouseHover;
            cmdAideAbsenceOneDay.Click += cmdAideAbsenceOneDay_Click;
            cmdAideDbcCollaborateur.Click += cmdAideDbcCollaborateur_Click;
            

        }
        #endregion

        #region OUTILS

        /// <summary>
        /// Replaces whatever struct the caller passed with a fresh, initialized one. It then points
        /// it at this form's grid and counter label so the loader writes into them.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {

            
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;

        }

        /// <summary>
        /// Replaces the caller's struct with a fresh one filled from the current state of the
        /// checkbox, the combo and the calendar. It also computes the period to display.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            TableCollaborateurVerrou tblTableCollaborateurVerrou = new TableCollaborateurVerrou();
            TableCollaborateurs tblTableCollaborateurs = new TableCollaborateurs();
            strPlannCollPriberelArg = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            strPlannCollPriberelArg.Initialize();


            strPlannCollPriberelArg.strArg = ArgumentsDAO.strArg;
            // Reads the application code from strArg, so the assignment just above must come
            // first.
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();

            strPlannCollPriberelArg.strPlannAbsences.bAfficherAbsencesAnneeFrm =
                ClassesDAO.Library.bNullBoolean(
                    ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAfficherAbsencesAnnee, false));

            // The combo's selected value, which is the collaborator code bound from
            // colCodeCollabo.
            strPlannCollPriberelArg.strPlannAbsences.vszCodeCollaboAbs =
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateur);

            // SelectionStart is the first selected day; the calendar is only ever set to a single
            // day here.
            strPlannCollPriberelArg.strPlannAbsences.vJourForAbsenceFrm = monthCalendarActivite.SelectionStart;

            // Year mode widens the period to the whole calendar year of the selected day.
            // Otherwise, a day in March gives the first and last day of March.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAbsences.vJourForAbsenceFrm))
            {
                if (strPlannCollPriberelArg.strPlannAbsences.bAfficherAbsencesAnneeFrm)
                {
                    strPlannCollPriberelArg.strPlannAbsences.vDateDebutMonthFrm =
                        ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strPlannAbsences
                            .vJourForAbsenceFrm);
                    strPlannCollPriberelArg.strPlannAbsences.vDateFinMonthFrm =
                        ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strPlannAbsences
                            .vJourForAbsenceFrm);
                }
                else
                {
                    strPlannCollPriberelArg.strPlannAbsences.vDateDebutMonthFrm =
                        ClassesDAO.CopyLibrary.vRechDateDebMois(strPlannCollPriberelArg.strPlannAbsences.vJourForAbsenceFrm);
                    strPlannCollPriberelArg.strPlannAbsences.vDateFinMonthFrm =
                        ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannAbsences.vJourForAbsenceFrm);
                }
            }
            else
            {
                // Without a day, both bounds are left null.
                strPlannCollPriberelArg.strPlannAbsences.vDateDebutMonthFrm = null;
                strPlannCollPriberelArg.strPlannAbsences.vDateFinMonthFrm = null;
            }
        }

        /// <summary>
        /// Refresh path shared by Load, the change handlers and the one-day button. It rebuilds
        /// both structs from the controls, has GestionBudgets06 fill the grid, then updates the
        /// captions.
        /// </summary>
        private void AfficherAbsencesCollaboFrm()
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);

            gbEvtValidatedActivateFrm = false;
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            // Both structs go by reference; the period shown in the title is read from
            // strPlannCollPriberel after this call.
            ClassesDAO.GestionBudgets06.ChargerTableauGeneriqueForPriberelAbsencesForForm(ref strGridGenerForm,
                ref strPlannCollPriberel);
            // Title becomes the base caption followed by " du " start " au " end, with both dates
            // formatted by szRenvoieDatePourExportCoala.
            this.Text = "Calendrier : saisie des absences" + " du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(
                            strPlannCollPriberel.strPlannAbsences.vDateDebutMonthFrm) + " au " +
                        ClassesDAO.Library.szRenvoieDatePourExportCoala(
                            strPlannCollPriberel.strPlannAbsences.vDateFinMonthFrm);

            string CstAbsAnnee = "Afficher les absences de l'année";

            // The checkbox label gets the year of the selected day appended, so the year it refers
            // to stays visible. Changing Text does not change the check state, so this does not
            // re-enter the handler.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberel.strPlannAbsences.vJourForAbsenceFrm))
            {
                chkAfficherAbsencesAnnee.Text = CstAbsAnnee + " " +
                                                System.Convert.ToString(
                                                    ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberel.strPlannAbsences
                                                        .vJourForAbsenceFrm));
            }
            else
            {
                chkAfficherAbsencesAnnee.Text = CstAbsAnnee;
            }

            gbEvtValidatedActivateFrm = true;
        }

        /// <summary>
        /// Moves the calendar only when the requested month differs from today's month or year.
        /// Otherwise the calendar keeps its default day. Start and end are set to the same day so
        /// SelectionStart is that day.
        /// </summary>
        private void RensDateOnMonthCalendarOnLoadFrm()
        {
            if ((ClassesDAO.CopyLibrary.lMoisDate(gvMoisSelectionneFrm) !=
                 ClassesDAO.CopyLibrary.lMoisDate(ClassesDAO.CopyLibrary.vDateJour())) ||
                (ClassesDAO.CopyLibrary.lAnneeDate(gvMoisSelectionneFrm) !=
                 ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour())))
            {
                monthCalendarActivite.SelectionStart = gvMoisSelectionneFrm.Value;
                monthCalendarActivite.SelectionEnd = gvMoisSelectionneFrm.Value;
            }
        }
        #endregion

        #region CHARGE DATAGRID
        /// <summary>
        /// Creates the grid and places it in panelGridAbsences. Adding it to the panel after the
        /// form moves it there, since a control has one parent. With Dock set to Fill, the location
        /// and size set here are overridden by the panel's layout.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            if (gbDroitsLectureSeuleFrm)
            {
                dtgGrid.ReadOnly = true;
            }

            this.Controls.Add(dtgGrid);
            panelGridAbsences.Controls.Add(dtgGrid);
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new Padding(3, 3, 3, 3);
            dtgGrid.Size = new Size(700, 550);

            // Only this grid event is wired to this form's handlers.
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
        }

        #endregion
        #region LES EVENEMENTS DU FORM
        /// <summary>
        /// Drops the action flag when the form closes.
        /// </summary>
        private void FrmPriberelAbsences01_FormClosed(object sender, FormClosedEventArgs e)
        {
            gbLancerCmdFrm = false;
        }

        private void FrmPriberelAbsences01_Load(object sender, EventArgs e)
        {
            string szSqlSplGlogal;

            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            gbTestZonesRgltFrm = false;
            gbLancerCmdFrm = false;


            strPlannCollPriberel.Initialize();

            strPlannCollPriberel.strArg = ArgumentsDAO.strArg;
            strPlannCollPriberel.vszCodeApplicationForTba = strPlannCollPriberel.strArg.GetCodeApplicationTbaFrm();

            // The collaborator query is built from a planning struct that carries only the
            // arguments and the application code.
            szSqlSplGlogal = ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberel, false);

            // The grid must exist before the first refresh at the end of Load, and the calendar is
            // positioned before the gate opens, so neither triggers a refresh.
            AddDataGridFrm();
            RensDateOnMonthCalendarOnLoadFrm();
            lblCompteur01.Text = "";

            System.Data.SqlClient.SqlConnection conSqlSvrCnx01 = null;
            // This connection is used only to load the combo data and is closed once the selection
            // is made.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref conSqlSvrCnx01, 3);
            
            clsForDataComboCollabo.LoadDatas(conSqlSvrCnx01, szSqlSplGlogal, "Collaborateurs");

            clsForDataComboCollabo.ConnectDbComboToDatas(dbcCollaborateur,
                "colNomCodeCollabo0001", "colCodeCollabo", null);

            // A null or empty requested code has length zero after szNullVide, so the current
            // user's code is selected instead.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(gvszCodeCollaboFrm)) == 0)
            {
                dbcCollaborateur.SelectedValue =
                    ArgumentsDAO.strArg.GetUserIdCoalaFrm(); // code collaborateur
            }
            else
            {
                dbcCollaborateur.SelectedValue = gvszCodeCollaboFrm;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(conSqlSvrCnx01);
            // The gate opens only now, followed by one explicit refresh for the initial selection.
            gbTestZonesRgltFrm = true;
            gbEvtValidatedActivateFrm = true;
            AfficherAbsencesCollaboFrm();
        }
        #endregion
        #region SELECTED CHANGES
        /// <summary>
        /// Refreshes only once Load has finished; earlier value changes during binding are ignored.
        /// </summary>
        private void dbcCollaborateur_SelectedValueChanged(object sender, EventArgs e)
        {
            if (gbTestZonesRgltFrm)
            {
                AfficherAbsencesCollaboFrm();
            }
        }

        /// <summary>
        /// Each date pick refreshes the grid for the month or year of the newly selected day.
        /// </summary>
        private void monthCalendarActivite_DateChanged(object sender, DateRangeEventArgs e)
        {
            if (gbTestZonesRgltFrm)
            {
                AfficherAbsencesCollaboFrm();
            }
        }
        #endregion

        #region LES CHANGEMENTS DE CASES
        /// <summary>
        /// Toggling switches the period between the month and the calendar year of the selected
        /// day.
        /// </summary>
        private void chkAfficherAbsencesAnnee_CheckStateChanged(object eventSender, System.EventArgs eventArgs)
        {
            if (gbTestZonesRgltFrm)
            {
                AfficherAbsencesCollaboFrm();
            }
        }
        #endregion
        #region MENU FICHIER

        //FICHIER/FERMER
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
        #region MENU TRAITEMENTS

        //TRAITEMENTS/IMPRIMER LES ABSENCES
        private void mnuImprimerLesAbsencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The struct is filled from the controls just as for a refresh. It is passed to the
            // absence report with "PTC_PTN" as the data origin.
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            gbLancerCmdFrm = true;

            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            ClassesDAO.BudgetsActivites04.LancerEditerAbsencesCollaboPriberelPlanning(ref strPlannCollPriberel, "PTC_PTN");

            gbLancerCmdFrm = false;
        }
        #endregion
        #region ABSENCE JOURNEE - BOUTONS
        //SAISIE ABSENCE UN JOUR/CLIC BOUTON
        private void cmdAbsenceOneDay_Click(object sender, EventArgs e)
        {
            // Opens the detail dialog for the selected day and collaborator, but only when a
            // calendar range record exists for them.
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            ClsFrmPriberelAbsences02 clsFrmPriberelAbsences02 = new ClsFrmPriberelAbsences02(ArgumentsDAO, ClassesDAO);

            gbLancerCmdFrm = true;

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);


            // Opens the GI base just for the range lookup; it is closed again before any dialog is
            // shown.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberel.strArg, 3,
                EnumBaseOpened.BaseGI, 0, 0);


            bool bHeureTrouve = true;


            // The lookup keys are the selected day and the collaborator code, copied from the
            // absence part of the struct.
            strPlannCollPriberel.strPtc.vPtcDateCalendrier = strPlannCollPriberel.strPlannAbsences.vJourForAbsenceFrm;
            strPlannCollPriberel.strCol.vszColCodeCollabo = strPlannCollPriberel.strPlannAbsences.vszCodeCollaboAbs;
            if (!ClassesDAO.RechEnregTables.bRechEnregTablePlageTpsCalendCollWithCodeCollaboAndDate(
                    strPlannCollPriberel.strArg,
                    strPlannCollPriberel.strPtc, strPlannCollPriberel.strCol))
            {
                // With no range for that day the user gets a message, and the detail dialog is
                // skipped.
                string szMsg =
                    "Vous ne pouvez affecter un motif d'absence sur le jour sélectionné :" + Constants.vbCrLf;
                szMsg = szMsg + "le calendrier n'a pas été défini.";
                
                ClassesDAO.CopyLibrary.DialogMess(true, szMsg, "Sage Gestion Cabinet Experts");
                bHeureTrouve = false;
            }
            

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberel.strArg.strTbaSql);

            if (bHeureTrouve)
            {
                // Passes the day, the collaborator, the range record number from strPtc and the
                // "PTC_PTN" origin to the detail dialog.
                clsFrmPriberelAbsences02.gvJourSelectionneVpdFrm = strPlannCollPriberel.strPlannAbsences.vJourForAbsenceFrm;
                clsFrmPriberelAbsences02.gvszCodeCollaboVpdFrm = strPlannCollPriberel.strPlannAbsences.vszCodeCollaboAbs;
                clsFrmPriberelAbsences02.gvlNoEnregPtcVpdFrm = strPlannCollPriberel.strPtc.vlPtcNoEnreg;
                clsFrmPriberelAbsences02.gvszOrigDataVpdFrm = "PTC_PTN";
                
                clsFrmPriberelAbsences02.ShowDialog();

                // The grid is reloaded only if the dialog reports that data changed.
                if (clsFrmPriberelAbsences02.gbDatasModifiedResFrm)
                {
                    AfficherAbsencesCollaboFrm();
                }
            }

            gbLancerCmdFrm = false;
        }
        /// <summary>
        /// The tooltip text is supplied by BudgetsActivites03.
        /// </summary>
        private void cmdAbsenceOneDay_MouseHover(object sender, EventArgs e)
        {
            ClassesDAO.BudgetsActivites03.infoBulleButtonMotifAbsenceOneDayCollaboPriberel(sender, e);
        }


        /// <summary>
        /// The help text uses the one-day button's current caption, so it matches whatever label
        /// the button shows.
        /// </summary>
        private void cmdAideAbsenceOneDay_Click(object sender, EventArgs e)
        {
            gbLancerCmdFrm = true;
            string szMsgAide = "Gestion des absences sur une journée" + Constants.vbCrLf + Constants.vbCrLf;
            szMsgAide = szMsgAide + ("Cliquer sur le bouton '" + cmdAbsenceOneDay.Text + "' pour ajouter, modifier ou supprimer") +
                        Constants.vbCrLf;
            szMsgAide = szMsgAide + "les motifs d'absence du jour sélectionné.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
            gbLancerCmdFrm = false;
        }


        /// <summary>
        /// Help content for the collaborator combo comes from BudgetsActivites03.
        /// </summary>
        private void cmdAideDbcCollaborateur_Click(object sender, EventArgs e)
        {
            gbLancerCmdFrm = true;
            ClassesDAO.BudgetsActivites03.AideForDbcCollaborateurInPriberelPlannings(false, false);
            gbLancerCmdFrm = false;
        }

        #endregion

        #region EVENEMENTS DU DATA GRID

        /// <summary>
        /// Grid cell edits are handled by DataGridView01; this form only forwards the event.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        /// <summary>
        /// Forwards to the method of the same name on DataGridView01; the handlers below do the
        /// same for their events.
        /// </summary>
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender,e);
        }

        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender,e);
        }
        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender,e);
        }
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender,e);
        }

        #endregion
    }
}
