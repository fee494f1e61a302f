/*
 * Shows one collaborator's alerts for a chosen planning month in a grid that is built at load
 * time, and lets the user act on its rows. On Load the form creates the grid, fills the
 * collaborator combo from a SQL query, preselects a collaborator and then fills the month combo.
 * Every display goes through AfficherAlertesCollaboFrm, which rebuilds two state structures from
 * the current controls through the two TransfDatas methods and hands them to ClassesDAO helpers
 * that fill the grid and counter label. Two private flags gate events: gbTestZonesRgltFrm keeps
 * the selection handlers from refreshing during Load, and gbEvtValidatedActivateFrm keeps cell
 * validation off while the grid is being loaded or reloaded. The public gbAlerteModifiee is raised
 * whenever an alert is changed here and is never reset in this class.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelAlertes01 : Form
    {
        /// <summary>
        /// Builds the helpers from the two shared argument objects before InitializeComponent, then
        /// wires the handlers afterwards, because the designer controls are null until
        /// InitializeComponent has created them.
        /// </summary>
        public FrmPriberelAlertes01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(this.ArgumentsDAO, this.ClassesDAO);
            // Collaborator combo helper; it is loaded and bound once, in
            // FrmPriberelAlertes01_Load.
            this.clsForDataComboCollabo = new ClsForDataCombo(this.ArgumentsDAO, this.ClassesDAO);


            // Cet appel est requis par le concepteur.
            InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;
            // Ajouter une initialisation quelconque après l'appel InitializeComponent()
            this.Load += FrmPriberelAlertes01_Load;
            // The collaborator combo, month combo and checkbox handlers all reload the alerts with
            // a recalculation, and each does nothing while gbTestZonesRgltFrm is false.
            this.dbcCollaborateur.SelectedValueChanged += dbcCollaborateur_SelectedValueChanged;
            this.dbcMoisPlanning.SelectedValueChanged += dbcMoisPlanning_SelectedValueChanged;
            this.chkAfficherAlertesPasseesEnSaisieTemps.CheckStateChanged += chkAfficherAlertesPasseesEnSaisieTemps_CheckStateChanged;
            this.cmdMoisPcdt.Click += cmdMoisPcdt_Click;
            this.cmdMoisPcdt.MouseHover += cmdMoisPcdt_MouseHover;
            this.cmdMoisSvt.Click += cmdMoisSvt_Click;
            this.cmdMoisSvt.MouseHover += cmdMoisSvt_MouseHover;
            this.cmdAideDbcCollaborateur.Click += cmdAideDbcCollaborateur_Click;
        }

        /// <summary>
        /// Replaces whatever instance the caller passed with a new, initialized structure bound to
        /// dtgGrid and lblCompteur01, so dtgGrid must already have been created by AddDataGridFrm
        /// when this runs.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            {
                strGridGenerFormArg = new BillingDAO.ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
                strGridGenerFormArg.Initialize();
                strGridGenerFormArg.strArg = this.ArgumentsDAO.strArg;
                strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
                strGridGenerFormArg.grdDataGrid = dtgGrid;  // mandatory
                strGridGenerFormArg.lblCompteur = lblCompteur01; // mandatory
                // gszTypeTraitement is public and never assigned in this class, so it stays null
                // unless the caller sets it before the form loads.
                strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
            }
        }

        /// <summary>
        /// Snapshots the current filter controls into a new structure: the checkbox state, the
        /// collaborator combo's selected value and the month combo's text converted to the first
        /// day of that month.
        /// </summary>
        private void TransfDatasToStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            strPlannCollPriberelArg = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);
            strPlannCollPriberelArg.Initialize();
            strPlannCollPriberelArg.strArg = this.ArgumentsDAO.strArg;
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
            // vbRenvCheckBoxEnBool receives false as its second argument, and bNullBoolean wraps
            // the result before it is stored.
            strPlannCollPriberelArg.strPlannAlertes.bAfficherAlertesPasseesEnSaisieTempsFrm = this.ClassesDAO.Library.bNullBoolean(this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherAlertesPasseesEnSaisieTemps, false));
            // Uses the combo's selected value (colCodeCollabo, bound in Load), not the displayed
            // text.
            strPlannCollPriberelArg.strPlannAlertes.vszCodeCollaboPar = this.ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCollaborateur);
            // The month is read from the combo's displayed text, so the text produced by the month
            // loader must be in the form this conversion expects.
            strPlannCollPriberelArg.strPlannAlertes.vDateDebutMonthFrm = this.ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(this.ClassesDAO.Library.szRenvContenuDbComboWithText(this.dbcMoisPlanning));
            // Attention : la date de fin doit être précisée pour le contrôle des tâches de collaborateur
            if (!this.ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAlertes.vDateDebutMonthFrm))
            {
                // The end date is derived from the start date only when the start date is not
                // null.
                strPlannCollPriberelArg.strPlannAlertes.vDateFinMonthFrm = this.ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannAlertes.vDateDebutMonthFrm);
            }
            else
            {
                // When the start date tests as null the end date is also set to null, so the two
                // dates are either both set or both null.
                strPlannCollPriberelArg.strPlannAlertes.vDateFinMonthFrm = null;
            }
        }

        /// <summary>
        /// Reloads the grid for the current filters; bRecalcIfPriberelGlobalArg is true from the
        /// combo and checkbox handlers and false after a grid action in CellClick.
        /// </summary>
        private void AfficherAlertesCollaboFrm(bool bRecalcIfPriberelGlobalArg)
        {
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            StruEtatBudget strFiltrePrcp = new StruEtatBudget(this.ArgumentsDAO, this.ClassesDAO);
            // Turned off for the whole reload so that CellValidated and CellValueChanged, raised
            // while rows are rewritten, are ignored by dtgGridAlertesPriberel_CellValidated; it is
            // turned back on at the end.
            this.gbEvtValidatedActivateFrm = false;

            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            // The objects that reach the helpers are the ones built inside the two TransfDatas
            // methods, since both assign new instances through ref.
            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            strFiltrePrcp.Initialize();

            // Fills the main filter from the argument block held in strPlannCollPriberel, passing
            // true and false as its two flags.
            strFiltrePrcp.RensStruFiltrePrcp01(ref strPlannCollPriberel.strArg, true, false);

            if (bRecalcIfPriberelGlobalArg)
            {
                // Attention : on doit lancer le recalcul car on a pu saisir des temps
                // et il faut recalculer le budget global

                this.ClassesDAO.BudgetsActivites04.LancerRemplirTableTbaWithBuaAndTagWithStruPlannCollPriberel(ref strPlannCollPriberel, ref strFiltrePrcp, "ANP", false, true);
            }

            // Fills dtgGrid and lblCompteur01 through the references that
            // TransfDatasToStruGridGenerFrm stored in strGridGenerForm.
            this.ClassesDAO.GestionBudgets05.ChargerGridForGenerAlertesPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);

            // vDateDebutWithPar and vDateFinWithPar are not assigned in this class; the title uses
            // whatever values the structure holds after the calls above.
            this.Text = "Alertes du " + this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberel.strPlannAlertes.vDateDebutWithPar)
                + " au " + this.ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberel.strPlannAlertes.vDateFinWithPar);

            this.gbEvtValidatedActivateFrm = true;

        }

        /// <summary>
        /// Handles the three button columns; clicks on the header row (RowIndex -1) and on any
        /// other column do nothing.
        /// </summary>
        private void dtgGridAlertesPriberel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerForm.Initialize();
            strPlannCollPriberel.Initialize();
            // Nothing further happens for a header click.
            if (e.RowIndex >= 0)
            {
                switch (e.ColumnIndex)
                {
                    case GenerEnums.gcIndGridColAnpSaisieTps:
                        {
                            // Attention : il faut un tempo si on tient du SQL, et pas seulement via le grid après saisie des tps
                            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                            // Both structures are rebuilt from the current controls so the helper
                            // sees the filters that are currently selected.
                            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
                            // The row index is set after TransfDatasToStruGridGenerFrm, because
                            // that method replaces the structure and an index set earlier would be
                            // lost.
                            strGridGenerForm.lIndiceLigne = e.RowIndex;
                            this.ClassesDAO.GestionBudgets05.ClickOnButtonSaisieTempsInGridForGenerAlertesPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);
                            if (strPlannCollPriberel.bActiviteModifOrSupprForTac == true)
                            {
                                // The reload passes false, so no budget recalculation is run after
                                // a grid action; the alert is then flagged as modified.
                                this.AfficherAlertesCollaboFrm(false);
                                this.gbAlerteModifiee = true;
                            }
                            break;
                        }
                    case GenerEnums.gcIndGridColAnpCommentaire:
                        {
                            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
                            strGridGenerForm.lIndiceLigne = e.RowIndex;
                            // Same sequence as the time entry column: rebuild, set the row, call
                            // the helper, and reload and flag only if it reports a modified or
                            // deleted activity.
                            this.ClassesDAO.GestionBudgets05.ClickOnButtonCommentaireInGridForGenerAlertesPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);
                            if (strPlannCollPriberel.bActiviteModifOrSupprForTac == true)
                            {
                                this.AfficherAlertesCollaboFrm(false);
                                this.gbAlerteModifiee = true;
                            }
                            break;
                        }
                    case GenerEnums.gcIndGridColAnpInformation:
                        {
                            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                            TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
                            strGridGenerForm.lIndiceLigne = e.RowIndex;
                            // Delegates to the helper only; the grid is not reloaded and
                            // gbAlerteModifiee is not touched.
                            this.ClassesDAO.GestionBudgets05.ClickOnButtonInformationInGridForGenerAlertesPriberelForForm(ref strGridGenerForm, ref strPlannCollPriberel);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Subscribed to both CellValidated and CellValueChanged, so it runs for either event; it
        /// does nothing until Load has finished and while AfficherAlertesCollaboFrm is reloading
        /// the grid.
        /// </summary>
        private void dtgGridAlertesPriberel_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);
            strPlannCollPriberel.Initialize();
            strGridGenerForm.Initialize();
            if (this.gbEvtValidatedActivateFrm == true)
            {
                // The cast requires the sender to be a CustomDataGridView; AddDataGridFrm only
                // attaches this handler to such a grid.
                CustomDataGridView argsender = (CustomDataGridView)sender;
                // The uncommitted new row carries no alert, so it is skipped.
                if (argsender.Rows[e.RowIndex].IsNewRow == true)
                {
                    return;
                }
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                TransfDatasToStruPlannCollPriberel(ref strPlannCollPriberel);
                // Copies the edited grid row into strOneLinePlannAlertes so it can be compared
                // with its old values.
                this.ClassesDAO.GestionBudgets05.TransfertOneLineOnStruOneLinePlannAlertesDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);
                // Only an actual change made in the date column is acted on; edits in other
                // columns fall through without effect.
                if (this.ClassesDAO.GestionBudgets05.bLigneModifieeForPlannAlertesDataGrid(ref strPlannCollPriberel.strOneLinePlannAlertes) && e.ColumnIndex == GenerEnums.gcIndGridColAnpDateDeCeSaisieTemp)
                {
                    // When the change is refused, the old values are put back in the structure and
                    // written back to the row, which undoes the user's edit in the grid.
                    if (this.ClassesDAO.GestionBudgets05.bModifCurrentLineForGenerAlertesPriberelPossibleFait(ref strPlannCollPriberel) == false)
                    {
                        this.ClassesDAO.GestionBudgets05.RemettreOldValuesOnStruOneLinePlannAlertes(ref strPlannCollPriberel.strOneLinePlannAlertes);
                        this.ClassesDAO.GestionBudgets05.TransfertStruOneLinePlannAlertesOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);
                    }
                    else
                    {
                        // When the change is accepted, the alert is flagged as modified and the
                        // collaborator task is marked as done before the row's old values are
                        // aligned with the new ones.
                        this.gbAlerteModifiee = true;
                        this.ClassesDAO.BudgetsActivites03.SetTacheCollaborateurEnActiviteFaiteForAlertePriberel(ref strPlannCollPriberel);
                        // On remet les anciennes valeurs pour le lancement en mode "ReLancerRequery" car on n'a pas validé encore
                        // la saisie du formulaire
                        this.ClassesDAO.GestionBudgets05.RemettreOldValuesWithNewValuesOnStruOneLinePlannAlertes(ref strPlannCollPriberel.strOneLinePlannAlertes);
                        // Writes the aligned values back to the same grid row.
                        this.ClassesDAO.GestionBudgets05.TransfertStruOneLinePlannAlertesOnOneLineDataGrid(ref strGridGenerForm, ref strPlannCollPriberel, e.RowIndex);
                        // Attention : ne pas enregistrer tous les liens, car ils sont plus nombreux que dans le formulaire de planning collaborateur

                    }
                }
            }
        }

        /// <summary>
        /// Gives each data cell in the four action columns the tooltip of its column; header rows
        /// are skipped.
        /// </summary>
        private void dtgGridAlertesPriberel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // This runs after the generic DataGridView01 formatting handler, which is subscribed
            // first in AddDataGridFrm.
            CustomDataGridView argsender = (CustomDataGridView)sender;
            if (e.RowIndex < 0)
            {
                return;
            }
            switch (e.ColumnIndex)
            {
                case GenerEnums.gcIndGridColAnpCommentaire:
                    {
                        argsender.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = argsender.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }
                case GenerEnums.gcIndGridColAnpDateDeCeSaisieTemp:
                    {
                        argsender.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = argsender.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }
                case GenerEnums.gcIndGridColAnpSaisieTps:
                    {
                        argsender.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = argsender.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }
                case GenerEnums.gcIndGridColAnpInformation:
                    {
                        argsender.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = argsender.Columns[e.ColumnIndex].ToolTipText;
                        break;
                    }
            }
        }

        /// <summary>
        /// Creates the grid at run time, places it in panelGridAlertes01 and attaches the standard
        /// and alert-specific handlers.
        /// </summary>
        private void AddDataGridFrm()
        {
            this.dtgGrid = new CustomDataGridView(this.ArgumentsDAO, this.ClassesDAO);
            // gbDroitsLectureSeuleFrm is read only here, so it has to be set before the form
            // loads.
            if (this.gbDroitsLectureSeuleFrm == true)
            {
                this.dtgGrid.ReadOnly = true; // en mode saisie de temps, on rend impossible la modif, car mouse des fois sur la case à coché
            }
            this.Controls.Add(this.dtgGrid);
            // A control has a single parent, so adding the grid to the panel moves it out of the
            // form's own Controls collection.
            this.panelGridAlertes01.Controls.Add(this.dtgGrid);
            // With Dock set to Fill, the panel controls the grid's bounds and the Location and
            // Size set next do not apply while it stays docked.
            this.dtgGrid.Dock = DockStyle.Fill;
            this.dtgGrid.Location = new Point(2, 2);
            this.dtgGrid.Margin = new Padding(3, 3, 3, 3);
            this.dtgGrid.Size = new Size(700, 550);
            this.dtgGrid.PreviewKeyDown += this.dtgDataGridView_PreviewKeyDown;
            this.dtgGrid.CellLeave += this.dtgDataGridView_CellLeave;
            this.dtgGrid.CellFormatting += this.dtgDataGridView_CellFormatting;
            this.dtgGrid.CellParsing += this.dtgDataGridView_CellParsing;
            this.dtgGrid.CellFormatting += this.dtgGridAlertesPriberel_CellFormatting;
            this.dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
            this.dtgGrid.CellClick += this.dtgGridAlertesPriberel_CellClick;
            this.dtgGrid.CellValidated += this.dtgGridAlertesPriberel_CellValidated;
            // CellValueChanged goes to the same handler as CellValidated, so the date check can
            // run as soon as the cell's value changes.
            this.dtgGrid.CellValueChanged += this.dtgGridAlertesPriberel_CellValidated;

        }



        /// <summary>
        /// Runs with gbTestZonesRgltFrm false so that binding and preselecting the collaborator
        /// combo do not trigger a display before the month combo is filled.
        /// </summary>
        private void FrmPriberelAlertes01_Load(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);
            this.gbTestZonesRgltFrm = false;
            strGridGenerForm.Initialize();
            strPlannCollPriberel.Initialize();
            strPlannCollPriberel.strArg = this.ArgumentsDAO.strArg;
            strPlannCollPriberel.vszCodeApplicationForTba = strPlannCollPriberel.strArg.GetCodeApplicationTbaFrm();
            // The collaborator query is built from a structure that holds only the argument block
            // and application code, before any filter control is read.
            string szqryCollaborateurAlertes = this.ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberel, false);
            // The grid must exist before TransfDatasToStruGridGenerFrm, which stores a reference
            // to it.
            this.AddDataGridFrm();
            this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            strGridGenerForm.szTypeTraitement = this.gszTypeTraitement;
            this.lblCompteur01.Text = "";
            SqlConnection mySqlConnection = null;
            // The connection is opened only to load the collaborator list and is closed again once
            // the preselection has been made.
            this.ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref mySqlConnection, (int)EnumTypeConnectionSql.TrustedConnectionOrUserId);
            this.clsForDataComboCollabo.LoadDatas(mySqlConnection, szqryCollaborateurAlertes, "Collaborateurs");
            // Pour le choix des collaborateurs venant des alertes, on met "colNomCodeCollabo0001" en liste affichee
            this.clsForDataComboCollabo.ConnectDbComboToDatas(dbcCollaborateur, "colNomCodeCollabo0001", "colCodeCollabo");
            // Attention : on utilise la variable publique des priberel alertes car on n'a pas le même utilisateur en cours que le syst
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(this.gvszCodeCollaboFrm)) == 0)
            {
                // When gvszCodeCollaboFrm is null or empty, the id returned by GetUserIdCoalaFrm
                // is preselected instead.
                this.dbcCollaborateur.SelectedValue = this.ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            }
            else
            {
                this.dbcCollaborateur.SelectedValue = this.gvszCodeCollaboFrm;
            }
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(mySqlConnection);
            // Both flags are raised before the month combo is filled, so the selection change it
            // causes can display the alerts.
            this.gbTestZonesRgltFrm = true;
            this.gbEvtValidatedActivateFrm = true;
            // gvMoisSelectionneFrm is passed as the month to preselect, and a null value is passed
            // through as it is.
            this.ClassesDAO.BudgetsActivites00.LoadDbcComboMoisPlanningForPriberel(ref this.dbcMoisPlanning, this.gvMoisSelectionneFrm, null, null, null, 15);
            // Attention : l'appel au AfficherAlertesCollaboFrm se fera sur la gestion de l'evenement de SelectedValueChanged
            // de la dbc Mois Planning
        }

        /// <summary>
        /// Changing the collaborator reloads the alerts with a budget recalculation, but only after
        /// Load has finished.
        /// </summary>
        private void dbcCollaborateur_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.gbTestZonesRgltFrm == true)
            {
                this.AfficherAlertesCollaboFrm(true);
            }
        }

        private void dbcMoisPlanning_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.gbTestZonesRgltFrm == true)
            {
                this.AfficherAlertesCollaboFrm(true);
            }
        }

        /// <summary>
        /// Toggling the checkbox changes bAfficherAlertesPasseesEnSaisieTempsFrm in the next
        /// snapshot, so the grid is reloaded with a recalculation.
        /// </summary>
        private void chkAfficherAlertesPasseesEnSaisieTemps_CheckStateChanged(object eventSender, EventArgs eventArgs)
        {
            if (this.gbTestZonesRgltFrm == true)
            {
                this.AfficherAlertesCollaboFrm(true);
            }
        }

        private void cmdMoisPcdt_Click(object sender, EventArgs e)
        {
            // Any selection change the helper makes in the month combo raises
            // SelectedValueChanged, which is what reloads the grid.
            this.ClassesDAO.BudgetsActivites00.MoisPcdtDbcComboMoisPlanningForPriberel(ref this.dbcMoisPlanning);
        }

        private void cmdMoisPcdt_MouseHover(object sender, EventArgs e)
        {
            // The hover tooltip comes from a shared helper that receives the hovered button as
            // sender.
            this.ClassesDAO.BudgetsActivites03.infoBulleButtonMoisPrecedentCollaboPriberel(sender, e);
        }

        private void cmdMoisSvt_Click(object sender, EventArgs e)
        {
            this.ClassesDAO.BudgetsActivites00.MoisSvtDbcComboMoisPlanningForPriberel(ref this.dbcMoisPlanning);
        }

        private void cmdMoisSvt_MouseHover(object sender, EventArgs e)
        {
            this.ClassesDAO.BudgetsActivites03.infoBulleButtonMoisSuivantCollaboPriberel(sender, e);
        }

        private void cmdAideDbcCollaborateur_Click(object sender, EventArgs e)
        {
            this.ClassesDAO.BudgetsActivites03.AideForDbcCollaborateurInPriberelPlannings(false, false);
        }

        /// <summary>
        /// Filled with the collaborator query results in Load and bound to dbcCollaborateur with
        /// colNomCodeCollabo0001 shown and colCodeCollabo as the value.
        /// </summary>
        private ClsForDataCombo clsForDataComboCollabo;

        public string gszTypeTraitement;
        // *** Procédures standard de gestion de la grille ***
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The standard grid handlers below only forward to the shared DataGridView01 helper,
            // passing sender and arguments through unchanged.
            this.DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            this.DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            this.DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }

        /// <summary>
        /// Set by the caller before Load; when true the grid is created read-only.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;

        /// <summary>
        /// Null until AddDataGridFrm runs in Load.
        /// </summary>
        private CustomDataGridView dtgGrid;

        /// <summary>
        /// Month to preselect in the month combo; a null value is passed to the month loader as it
        /// is.
        /// </summary>
        public DateTime? gvMoisSelectionneFrm;
        /// <summary>
        /// Collaborator code to preselect; when it is null or empty, Load falls back to the current
        /// user's id.
        /// </summary>
        public string gvszCodeCollaboFrm;

        /// <summary>
        /// False until the end of Load and during each reload; dtgGridAlertesPriberel_CellValidated
        /// does nothing while it is false.
        /// </summary>
        private bool gbEvtValidatedActivateFrm;
        /// <summary>
        /// False until Load has bound and preselected the collaborator combo; the selection and
        /// checkbox handlers ignore events while it is false.
        /// </summary>
        private bool gbTestZonesRgltFrm;
        /// <summary>
        /// Raised after a time entry or comment action that reports a modified or deleted activity,
        /// or after an accepted date change; never cleared in this class.
        /// </summary>
        public bool gbAlerteModifiee;

        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private DataGridView01 DataGridView01 { get; set; }
    }
}
