/*
 * Drives the statements-and-reminders screen. On load it fills the entity, billing group, file
 * manager, signing expert and fiscal-year combos from the database, then applies the stored
 * DicoVal values to its controls. Each action button copies every on-screen option into a
 * StruRelevesRelancesXml and hands it to ClassesDAO.RelevesRelances01 to prepare, print or mail.
 * After preparation, the resulting list is shown in a CustomDataGridView on the third tab. There,
 * per row, column 12 edits and column 13 ticks are saved and column 14 opens a detail form, all
 * through ClassesDAO.RelevesRelances02. The gbLoadFrm flag keeps the fiscal-year combo from
 * refreshing the last-update label while Load is still binding controls, and control values are
 * written back when the form closes.
 */
using System;
using System.Data.SqlClient;
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;
using System.Resources;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
#pragma warning disable CS0108 // Library hides inherited member
    public partial class FrmRelevesRelances01 : System.Windows.Forms.Form
    {

        #region "fields"

        // Pour obtenir les instructions du
        // programme principal: Main().
        // (Un seul objet pour tous les appels de FrmxXxx())
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Shared holder of the library and business objects (Library, CopyLibrary, LibraryBdd,
        /// RelevesRelances01, RelevesRelances02 and others); every database, formatting and report
        /// call in this form goes through it.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Supplies the SQL text for each combo query run in Load and in
        /// RequeryCtrlDateExerciceFrm.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Receives the generic grid events that the small dtgDataGridView_ and
        /// dtgGrid_CurrentCellDirtyStateChanged forwarders at the end of the class pass on
        /// unchanged.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Applies the stored control values in Load and saves them again in
        /// FrmRelevesRelances01_FormClosed, so both calls must keep using the same form name and
        /// empty suffix.
        /// </summary>
        private LibEnregCtrlInFrm01 LibEnregCtrlInFrm01 { get; set; }

        // Pour la gestion des CheckBoxes : + ContextMenuStrip
        private ContextMenuStrip contextMenuChkBoxGridDeverrouillerFrm = new ContextMenuStrip();
        /// <summary>
        /// This menu serves the "check all / uncheck all" actions, and the one above serves the
        /// "selected lines" actions. Both are built once with the form, filled by the two
        /// Initialise methods in Load, and handed to every grid structure by
        /// TransfDatasToStruGridGenerFrm.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxDeverrouillerFrm = new ContextMenuStrip();

        #endregion

        #region "Constructors"

        /// <summary>
        /// The helper objects are built before InitializeComponent, and every event is attached
        /// after it, because the designer fields are null until InitializeComponent has created the
        /// controls.
        /// </summary>
        public FrmRelevesRelances01(ArgumentsDAO myArgumentsDAO,
                                    ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            LibEnregCtrlInFrm01 = new LibEnregCtrlInFrm01(myArgumentsDAO, myClassesDAO);
            // One ClsForDataCombo per combo, so each keeps its own loaded table and binding; Load
            // and RequeryCtrlDateExerciceFrm fill them later with an open connection.
            clsForDataComboEnt = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrp = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboRspDos = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboExpSignDos = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDatesExercice = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            //
            InitializeComponent();
            //
            Icon = EnumResources.copieTableSqlSvr;
            //
            Load += new EventHandler(FrmRelevesRelances01_Load);
            // Pairs with Load: values applied to the controls at load are saved back here when the
            // window closes, whichever way it is closed.
            FormClosed += new FormClosedEventHandler(this.FrmRelevesRelances01_FormClosed);
            //
            cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise.Click += new EventHandler(this.cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise_Click);
            // Every '?' button only shows a fixed help text through AppelFenetreAideContextuelle;
            // none of them changes any control or data.
            cmdAideChkPrendreComptesAvecEcrituresLettrees.Click += new EventHandler(this.cmdAideChkPrendreComptesAvecEcrituresLettrees_Click);
            cmdAideChkMajDateDerniereRelance.Click += new EventHandler(this.cmdAideChkMajDateDerniereRelance_Click);
            cmdAideChkExclureClientsSansFactureDansGroupe.Click += new EventHandler(this.cmdAideChkExclureClientsSansFactureDansGroupe_Click);
            cmdAideChkPriseEnCompteSeulsClientsSansNoPiece.Click += new EventHandler(this.cmdAideChkPriseEnCompteSeulsClientsSansNoPiece_Click);
            cmdAideChkRegrpSansNoPiece.Click += new EventHandler(this.cmdAideChkRegrpSansNoPiece_Click);
            cmdAideChkSansPrendreEnCompteDelaiReglement.Click += new EventHandler(this.cmdAideChkSansPrendreEnCompteDelaiReglement_Click);
            cmdAideChkUnCompteClientPlusieursDossiers.Click += new EventHandler(this.cmdAideChkUnCompteClientPlusieursDossiers_Click);
            //
            cmdAideTxtDateEdition.Click += new EventHandler(this.cmdAideTxtDateEdition_Click);
            cmdAideTxtDateFactureMaximum.Click += new EventHandler(this.cmdAideTxtDateFactureMaximum_Click);
            cmdAideTxtDateLigneComptableMaximum.Click += new EventHandler(this.cmdAideTxtDateLigneComptableMaximum_Click);
            cmdAideTxtDateLimiteEcheance.Click += new EventHandler(this.cmdAideTxtDateLimiteEcheance_Click);
            //
            cmdAideEditionCiviliteClient.Click += new EventHandler(this.cmdAideEditionCiviliteClient_Click);
            cmdAideEditionCiviliteRspCabinet.Click += new EventHandler(this.cmdAideEditionCiviliteRspCabinet_Click);
            cmdAideEditionNomResponsableCabinet.Click += new EventHandler(this.cmdAideEditionNomResponsableCabinet_Click);
            //
            chkExclureClientsSansFactureDansGroupe.Click += new EventHandler(this.chkExclureClientsSansFactureDansGroupe_Click);
            chkPriseEnCompteSeulsClientsSansNoPiece.Click += new EventHandler(this.chkPriseEnCompteSeulsClientsSansNoPiece_Click);
            chkRegrpSansNoPiece.Click += new EventHandler(this.chkRegrpSansNoPiece_Click);
            //
            optCiviliteClientSansTitre.Click += new EventHandler(this.optCiviliteClientSansTitre_Click);
            optCiviliteClientTitreSaisiDPClient.Click += new EventHandler(this.optCiviliteClientTitreSaisiDPClient_Click);
            optCiviliteClientTitreSaisiCiDessous.Click += new EventHandler(this.optCiviliteClientTitreSaisiCiDessous_Click);
            //
            optCiviliteRspCabSansTitre.Click += new EventHandler(this.optCiviliteRspCabSansTitre_Click);
            optCiviliteRspCabTitreSaisiCiDessous.Click += new EventHandler(this.optCiviliteRspCabTitreSaisiCiDessous_Click);
            optCiviliteRspCabTitreSaisiDPClient.Click += new EventHandler(this.optCiviliteRspCabTitreSaisiDPClient_Click);
            //
            optNomRspCabExpSignFromDP.Click += new EventHandler(this.optNomRspCabExpSignFromDP_Click);
            optNomRspCabSansNom.Click += new EventHandler(this.optNomRspCabSansNom_Click);
            optNomRspCabNomSaisiCiDessous.Click += new EventHandler(this.optNomRspCabNomSaisiCiDessous_Click);
            optNomRspCabNomSaisiDPClient.Click += new EventHandler(this.optNomRspCabNomSaisiDPClient_Click);
            // Only the synthesis option is wired; its handler reads
            // optListeRelevesRelancesSynthese.Checked to decide whether to clear the last-reminder
            // update box.
            optListeRelevesRelancesSynthese.Click += new EventHandler(this.optListeRelevesRelances_Click);
            //
            cmdQuitter.Click += new EventHandler(this.cmdQuitter_Click);
            // Preparer fills the work table and then shows the list; Editer prints or exports; the
            // mail button opens a separate dialog with the same collected options.
            cmdPreparer.Click += new EventHandler(this.cmdPreparer_Click);
            cmdEnvoiParMail.Click += new EventHandler(this.cmdEnvoiParMail_Click);
            cmdEditer.Click += new EventHandler(this.cmdEditer_Click);
            //
            dbcDatesExerciceEntite.SelectedValueChanged += new EventHandler(this.dbcDatesExerciceEntite_SelectedValueChanged);
        }

        #endregion

        #region "fields for frm"

        /// <summary>
        /// Data sources for the five combos, created in the constructor and loaded in Load (dates
        /// also in RequeryCtrlDateExerciceFrm).
        /// </summary>
        private ClsForDataCombo clsForDataComboEnt;
        private ClsForDataCombo clsForDataComboGrp;
        private ClsForDataCombo clsForDataComboRspDos;
        private ClsForDataCombo clsForDataComboExpSignDos;
        private ClsForDataCombo clsForDataComboDatesExercice;

        /// <summary>
        /// Created only in AddDataGridFrm during Load; any handler that uses it before then would
        /// see null.
        /// </summary>
        private CustomDataGridView dtgGrid;

        /// <summary>
        /// False from the start of Load until its last step; while false,
        /// dbcDatesExerciceEntite_SelectedValueChanged does not query the database.
        /// </summary>
        private bool gbLoadFrm;

        #endregion

        #region "Fonctions pour DataGridView"

        // Créer le tableau de la frm.
        private void AddDataGridFrm()
        {
            // Builds the list grid on the third tab. The grid must exist before
            // TransfDatasToStruGridGenerFrm runs, since the structure stores a reference to
            // dtgGrid that CreeColonnesTableauListeRelevesRelances then uses to create the
            // columns.
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // Left editable because column 12 is edited in place (saved in CellValidated) and
            // column 13 holds the row tick box.
            dtgGrid.ReadOnly = false;
            
            // A WinForms control has a single parent, so the next Add moves the grid from the form
            // into panelListeRelevesRelances, where Dock Fill sizes it.
            this.Controls.Add(dtgGrid);
            this.panelListeRelevesRelances.Controls.Add(dtgGrid);

            dtgGrid.Dock = DockStyle.Fill;

            dtgGrid.ShowCellToolTips = true;

            // Each handler is attached before the columns exist, so it applies to the grid from
            // its first row.
            dtgGrid.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgGrid.PreviewKeyDown += new PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGrid.CellLeave += new DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            // Two CellFormatting handlers are attached: the generic one forwarded to
            // DataGridView01 runs first, then dtgGridRelRel_CellFormatting, in subscription order.
            dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGrid.CellValidated += new DataGridViewCellEventHandler(dtgGrid_CellValidated);
            dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgGridRelRel_CellFormatting);
            dtgGrid.CellParsing += new DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);
            dtgGrid.CellClick += new DataGridViewCellEventHandler(dtgGrid_CellClick);

            // The structure is filled after the grid and menus exist, so grdDataGrid and both
            // context menus are real references when the columns are created.
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            ClassesDAO.RelevesRelances02.CreeColonnesTableauListeRelevesRelances(ref strGridGenerForm);
        }

        /// <summary>
        /// Copies each column's header tooltip onto every data cell of that column for columns 3,
        /// 5, 7, 8, 9, 13 and 14. Columns 4, 6, 10, 11 and 12 are listed but left unchanged, and
        /// other indices fall through the switch.
        /// </summary>
        void dtgGridRelRel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row index -1 is the header row, which has no data cells to give a tooltip.
            if (e.RowIndex < 0)
                return;

            switch (e.ColumnIndex)
            {
                case 3:
                    dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 4:
                    break;
                case 5:
                    dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 6:
                    break;
                case 7:
                    dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 9:
                    dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 10:
                    break;
                case 11:
                    break;
                case 12:
                    break;
                // Case order does not matter in a switch; column 8 is treated like 3, 5, 7 and 9.
                case 8:
                    dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 13:
                    dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 14:
                    dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
                    break;

            }
        }

        /// <summary>
        /// Saves one row after a cell of column 12 has been validated, that is, once the edited
        /// value is committed to the cell.
        /// </summary>
        void dtgGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // TransfDatasToStruGridGenerFrm calls Initialize itself, so the structure is reset and
            // refilled whenever it runs.
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            var dataGridView = (CustomDataGridView)sender;

            // Only column 12 is saved from here; ticks in column 13 are saved on click in
            // dtgGrid_CellClick instead.
            if (e.ColumnIndex == 12)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                strGridGenerForm.vlNoEnregLigne = e.RowIndex;
                // Saves the row given by vlNoEnregLigne with flag set (true, false, false, true);
                // the check-column save in CellClick passes all four flags as true.
                ClassesDAO.RelevesRelances02.EnregistrerOneLineDataGridListeRelevesRelances(ref strGridGenerForm, true, false, false, true);
            }
        }

        /// <summary>
        /// Acts on clicks in data rows only, for the check column 13 and the detail column 14;
        /// other columns are handled by the grid's own editing.
        /// </summary>
        void dtgGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();

            // Clicks on the header row give RowIndex -1 and are ignored here, so header clicks
            // never save or open anything.
            if (e.RowIndex >= 0)
            {
                switch (e.ColumnIndex)
                {

                    // Column 13 matches lNoColCocherDecocher set in TransfDatasToStruGridGenerFrm;
                    // the clicked row is saved at once with every flag true.
                    case 13:
                        // Enregistrer la modification.
                        TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                        strGridGenerForm.vlNoEnregLigne = e.RowIndex;
                        ClassesDAO.RelevesRelances02.EnregistrerOneLineDataGridListeRelevesRelances(ref strGridGenerForm, true, true, true, true);
                        break;

                    // Opens the detail form for the clicked row, passing it the key values read
                    // from the row's cells.
                    case 14:

                        // Lancer la FrmRelevesRelances02.
                        FrmRelevesRelances02 frmRelevesRelances02 = 
                            new FrmRelevesRelances02(ArgumentsDAO, ClassesDAO);

                        // Column 0 gives the account number, column 1 the file name and column 16
                        // the file code; these indices must follow the column layout made by
                        // CreeColonnesTableauListeRelevesRelances.
                        frmRelevesRelances02.gszNoCompteForDetail =
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgGrid[0, e.RowIndex].Value, false);

                        frmRelevesRelances02.gszNomDossierForDetail =
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgGrid[1, e.RowIndex].Value, false);

                        frmRelevesRelances02.gszCodeDossierForDetail =
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgGrid[16, e.RowIndex].Value, false);
                        string szNoEnregTrr =
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(dtgGrid[15, e.RowIndex].Value, false);
                        // Column 15 text is converted to an integer with
                        // vlRenvoieVariantIntegerWithString and then passed through lNullZero
                        // before it becomes glNoEnregTrr.
                        frmRelevesRelances02.glNoEnregTrr =
                            ClassesDAO.CopyLibrary.lNullZero(
                                ClassesDAO.Library.vlRenvoieVariantIntegerWithString(szNoEnregTrr, true));

                        // ShowDialog blocks until the detail form closes, so its results can be
                        // read on the next line.
                        frmRelevesRelances02.ShowDialog();
                        // Only when the detail form was validated is column 9 overwritten. It
                        // receives the selected-lines amount, formatted with the currency's number
                        // of decimals from lRenvNbreDecimalesForMonnaie.
                        if (frmRelevesRelances02.gbValider)
                        {
                            dtgGrid[9, e.RowIndex].Value =
                                ClassesDAO.CopyLibrary.szNullVide(
                                ClassesDAO.Library.vszFixWithDouble(frmRelevesRelances02.gvlfMontantLignesSelectionnees, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Handles both "Tout cocher" and "Tout décocher". The clicked item's Name ("cocher" or
        /// "decocher") becomes szActionCocherDecocher, so the item names form the contract with the
        /// downstream routines.
        /// </summary>
        void contextMenuChkBoxDeverrouillerMiss_Click(object sender, EventArgs e)
        {
            // Update de tous les groupes du tableau.
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            strGridGenerForm.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

            // The grid ticks are changed first and only then are all lines saved, so the save
            // reads the new tick states.
            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerForm);
            ClassesDAO.RelevesRelances02.EnregistrerAllLinesDataGridListeRelevesRelances(ref strGridGenerForm);

        }
        /// <summary>
        /// Fills the check-all menu. Items.Clear first means that a second call rebuilds the two
        /// items instead of adding duplicates.
        /// </summary>
        private void InitialiseContextMenuStripChkBoxDeverrouillerFrm()
        {
            // + ouvrir menu.
            // The menu items may be initialized in the designer in the same way
            // that they are created at runtime in this example.

            contextMenuChkBoxDeverrouillerFrm.Items.Clear();

            ToolStripMenuItem menuItem;

            // Create a new ToolStripMenuItem and add it to the
            // ContextMenuStrip.
            menuItem = new ToolStripMenuItem();
            // This Name is passed as the action key; renaming it changes what the handler asks the
            // downstream routines to do.
            menuItem.Name = "cocher";
            menuItem.Text = "Tout cocher";
            contextMenuChkBoxDeverrouillerFrm.Items.Add(menuItem);
            menuItem.Click += new EventHandler(contextMenuChkBoxDeverrouillerMiss_Click);

            // Create another new ToolStripMenuItem and add it to the
            // ContextMenuStrip.
            menuItem = new ToolStripMenuItem();
            menuItem.Name = "decocher";
            menuItem.Text = "Tout décocher";
            contextMenuChkBoxDeverrouillerFrm.Items.Add(menuItem);
            menuItem.Click += new EventHandler(contextMenuChkBoxDeverrouillerMiss_Click);
        }
        /// <summary>
        /// Fills the menu that acts on the selected grid lines only; it is built the same way and
        /// uses the same "cocher"/"decocher" names as action keys.
        /// </summary>
        private void InitialiseContextMenuStripGridDeverrouillerFrm()
        {
            // + ouvrir menu.
            // The menu items may be initialized in the designer in the same way
            // that they are created at runtime in this example.

            contextMenuChkBoxGridDeverrouillerFrm.Items.Clear();

            ToolStripMenuItem menuItem;

            // Create a new ToolStripMenuItem and add it to the
            // ContextMenuStrip.
            menuItem = new ToolStripMenuItem();
            // Action key read by contextMenuGridDeverrouillerFrm_Click through the item Name, not
            // through its displayed Text.
            menuItem.Name = "cocher";
            menuItem.Text = "Cocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(menuItem);
            menuItem.Click += new EventHandler(contextMenuGridDeverrouillerFrm_Click);

            // Create another new ToolStripMenuItem and add it to the
            // ContextMenuStrip.
            menuItem = new ToolStripMenuItem();
            menuItem.Name = "decocher";
            menuItem.Text = "Décocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(menuItem);
            menuItem.Click += new EventHandler(contextMenuGridDeverrouillerFrm_Click);
        }
        /// <summary>
        /// Resets the structure, then gives it the run arguments, the currency decimals, the grid,
        /// both context menus and the check-column index. Every grid operation in this form goes
        /// through it, so a new setting shared by these calls belongs here.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Callers often call Initialize before this as well; this inner call makes sure
            // earlier values never leak into the structure.
            strGridGenerFormArg.Initialize();

            // Transfert de classesDAO.strArg dans la structure.
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;

            // Transfert des nbre décimales du code du pays
            // nbre décimales par défaut de DP cabinet.
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = contextMenuChkBoxGridDeverrouillerFrm;
            strGridGenerFormArg.contextMenuForChkBoxDeverrouMission = contextMenuChkBoxDeverrouillerFrm;

            // Must stay equal to the column that dtgGrid_CellClick treats as the tick column (case
            // 13) and that the menus tick or untick.
            strGridGenerFormArg.lNoColCocherDecocher = 13;
        }
        /// <summary>
        /// Applies the menu action to the selected lines only, through
        /// CocherDecocherTableauGeneriqueMultiLinesForRelevesRelances.
        /// </summary>
        void contextMenuGridDeverrouillerFrm_Click(object sender, EventArgs e)
        {
            // Update sur les colonnes cochées du tableau.
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            strGridGenerForm.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;

            ClassesDAO.RelevesRelances02.CocherDecocherTableauGeneriqueMultiLinesForRelevesRelances(ref strGridGenerForm);
        }
        /// <summary>
        /// Reloads the grid rows from the prepared data and then brings the list tab to the front.
        /// </summary>
        private void AfficherTableauListeRelevesRelances()
        {
            // + générer le Datagridview à partir de la Table "TmpRel".
            // + Supprimer la table "RefTmpRel".

            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerForm.Initialize();
            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);

            // The application code comes from RelevesRelances01, from the same strArg, so the
            // loaded rows match the ones preparation wrote.
            ClassesDAO.RelevesRelances02.ChargerTableauGeneriqueListeRelevesRelances(ref strGridGenerForm,
                ClassesDAO.RelevesRelances01 .szRenvCodeApplicationForStruRelevesRelancesAndForm(ArgumentsDAO.strArg));

            // si-non on ne voit pas le tableau qui se met à jour.
            TabControl01.SelectTab(tabPageListeRelevesRelances);
        }

        #endregion

        #region "RequeryCtrlDateExerciceFrm"
        /// <summary>
        /// Refills the fiscal-year combo for the entity currently selected. It uses the connection
        /// passed in, which the caller opens and closes.
        /// </summary>
        private void RequeryCtrlDateExerciceFrm(SqlConnection sqlConnection)
        {
            // Reads the selected entity code; Load therefore selects the entity before calling
            // this method.
            string szEntCode = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntite);

            this.clsForDataComboDatesExercice.LoadDatas(sqlConnection
                , RenvQrySelectCtrl01.szQryCtrlDatesFinExerciceOneDossier(szEntCode)
                , "Exercices");
            // exeDateFin is both the shown text and the value; RensStruRelevesRelancesXmlFrm and
            // RensDerniereMiseAJourDatasExerciceFrm later parse this value back into a date.
            this.clsForDataComboDatesExercice.ConnectDbComboToDatas(dbcDatesExerciceEntite, "exeDateFin", "exeDateFin", null);
        }

        #endregion

        #region "Form_Load()"
        /// <summary>
        /// The order of steps matters. The combos are loaded before stored values are applied, the
        /// entity before its fiscal years, the menus before the grid, and gbLoadFrm is set last.
        /// </summary>
        private void FrmRelevesRelances01_Load(object sender, System.EventArgs e)
        {
            // This structure gives the initial entity filter and serves as a scratch target when
            // the form's options are read for the civility default.
            StruRelevesRelances strRelevesRelances01 = new StruRelevesRelances(ArgumentsDAO, ClassesDAO);

            // Keeps the fiscal-year combo's SelectedValueChanged from querying while the combos
            // are bound below.
            gbLoadFrm = false;

            strRelevesRelances01.Initialize();

            // Fills the main filter from strArg, which supplies the entity preselected just below.
            strRelevesRelances01.RensStruFiltrePrcp01(ArgumentsDAO.strArg);


            SqlConnection sqlConnection = null;

            // A single connection serves the four combo loads below; it is closed once they are
            // all done.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlConnection, 3);


            this.clsForDataComboEnt.LoadDatas(sqlConnection
                , this.RenvQrySelectCtrl01.szQryCtrlEntites(false, EnumChoixDossierWithMission.Autre)
                , "Dossiers");
            // The entity combo shows dosNomCodeDossier001 and uses dosCodeDossier as its value;
            // the filter code is matched against that value.
            this.clsForDataComboEnt.ConnectDbComboToDatas(dbcCodeEntite, "dosNomCodeDossier001", "dosCodeDossier", null);

            // Renseigner les combos.
            if (ClassesDAO.CopyLibrary.szNullVide(strRelevesRelances01.strFiltrePrcp01.strFiltreDatasEntete .vszCodeEntite1Frm) != "")
                this.dbcCodeEntite.SelectedValue = strRelevesRelances01.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;

            // Called after the entity preselection, so the fiscal years listed belong to that
            // entity.
            RequeryCtrlDateExerciceFrm(sqlConnection);

            this.clsForDataComboGrp.LoadDatas(sqlConnection
                , this.RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false)
                , "Groupes");
            this.clsForDataComboGrp.ConnectDbComboToDatas(dbcGroupeFacturation, "grpLibCodeGroupe0001", "grpCodeGroupe", null);

            this.clsForDataComboRspDos.LoadDatas(sqlConnection
                , this.RenvQrySelectCtrl01.szQryCtrlResponsableDossier(false)
                , "Dossiers");
            this.clsForDataComboRspDos.ConnectDbComboToDatas(dbcDosResponsableDossier, "colNomCodeCollabo0001", "dosResponsableDossier", null);

            this.clsForDataComboExpSignDos.LoadDatas(sqlConnection
                , this.RenvQrySelectCtrl01.szQryCtrlExpertComptableSignataire(false)
                , "DossierSuppl");
            this.clsForDataComboExpSignDos.ConnectDbComboToDatas(dbcDosExpertComptable, "colNomCodeCollabo0001", "colCodeCollabo", null);

            // The connection is closed before any later step opens its own access to the database.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlConnection);

            // ouvrir menu +
            InitialiseContextMenuStripChkBoxDeverrouillerFrm();
            // Both menus are filled before AddDataGridFrm, which passes them to the grid
            // structure.
            InitialiseContextMenuStripGridDeverrouillerFrm();

            //type Contenu de la DataGridView.
            AddDataGridFrm();

            // Appliquer les valeurs du DicoVal. Le code ci-dessous est ici car les DbCombo sont valorisés auparavant.
            dbcCodeEntite.Tag = "ControlNonEnregistreInDicoVal";
            // Stored values are applied only now, because a combo can take a saved SelectedValue
            // only once its data is bound. The entity combo's Tag is set just before this call.
            LibEnregCtrlInFrm01.LancerAppliquerDicoValOnControlsOnForm(ArgumentsDAO.strArg, this, this.Name, "");

            // Renseigner les zones de civilité et les noms.
            RensStruRelevesRelancesXmlFrm(ref strRelevesRelances01.strRelevesRelancesXml);
            // The structure's client title was just copied from txtTitreCiviliteClient. When that
            // text, after the stored values were applied, is empty, the default greeting is
            // written in.
            if (ClassesDAO.CopyLibrary.szNullVide(strRelevesRelances01.strRelevesRelancesXml.vszTitreCiviliteClientSaisiFormulaire) == "")
                txtTitreCiviliteClient.Text = "Madame, Monsieur,";

            // Renseigner les zone des champs "Dernier Import" et "Date prise en compte import".
            RensDerniereMiseAJourDatasExerciceFrm();

            // Initialiser texbox
            optCiviliteClientTitreSaisiCiDessousClick();
            // Stored values set Checked without raising Click, so the three text-box helpers are
            // run by hand. Each one only enables its text box when its "typed below" option is
            // checked.
            optCiviliteRspCabTitreSaisiCiDessousClick();
            optNomRspCabNomSaisiCiDessousClick();

            // --> Sert pour RensDerniereMiseAJourDatasExerciceFrm
            gbLoadFrm = true;

        }

        #endregion

        #region "Fonctions pour procedures evenementielles"

        /// <summary>
        /// Help for the sales-journal variant of the unlettered-entries option, which applies when
        /// a billing group is chosen.
        /// </summary>
        private void cmdAideChkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise_Click(object sender, EventArgs e)
        {

            string szMessage = "Cas où le groupe de facturation est précisé\r\n\r\n";

            szMessage += "Si cette case est cochée, seuls les comptes clients ayant des écritures non lettrées ";
            szMessage += "dans le journal de vente du groupe de facturation seront pris en compte. ";
            szMessage += "Cela peut accélérer le traitement.";

            // Every help handler ends the same way, showing the built text in the shared
            // context-help window.
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }


        private void cmdAideChkPrendreComptesAvecEcrituresLettrees_Click(object sender, EventArgs e)
        {

            string szMessage = "Si cette case est cochée, seuls les comptes clients ayant des écritures non lettrées ";

            szMessage += "seront pris en compte. Cela peut accélérer le traitement.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideChkMajDateDerniereRelance_Click(object sender, EventArgs e)
        {
            string szMessage = "Si cette case est cochée, la date de dernière relance du compte client, ";

            szMessage += "sera mise à jour. Elle prendra la valeur de la date d'édition saisie dans cette fenêtre. ";
            szMessage += "Cette mise à jour est faite lors de la préparation des relevés et relances.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        private void cmdAideChkExclureClientsSansFactureDansGroupe_Click(object sender, EventArgs e)
        {

            string szMessage = "Cas où le groupe de facturation est précisé, avec la case\r\n";

            szMessage += "'Regroupement des règlements sans n°pièce' cochée.\r\n\r\n";

            szMessage += "Cocher la case 'Exclure les clients n'ayant pas de facture dans le groupe précisé'\r\n";

            szMessage += "si vous ne voulez pas voir apparaitre les clients ayant des écritures\r\n";

            szMessage += "non lettrées dont aucune ne correspond à une facture (via le numéro de pièce)\r\n";

            szMessage += "appartenant au groupe de facturation précisé.\r\n\r\n";

            szMessage += "Si la case 'Exclure les clients n'ayant pas de facture dans le groupe précisé'\r\n";

            szMessage += "est cochée, et si dans les lignes non lettrées du client, il y a au moins une ligne\r\n";

            szMessage += "dont le numéro de pièce fait référence à une facture appartenant au groupe\r\n";

            szMessage += "de facturation précisé, alors le client apparaitra dans la liste des\r\n";

            szMessage += "impayés (avec toutes les écritures non lettrées)\r\n";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideChkPriseEnCompteSeulsClientsSansNoPiece_Click(object sender, EventArgs e)
        {
            string szMessage = "Cocher cette case, si vous ne voulez que les clients n'ayant que\r\n";

            szMessage += "des écritures non lettrées dont le numéro de pièce ne correspond pas à\r\n";

            szMessage += "un numéro de facture, afin d'éviter que ceux-ci ne sortent dans aucune liste\r\n";

            szMessage += "des relevés et relances.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideChkRegrpSansNoPiece_Click(object sender, EventArgs e)
        {

            string szMessage = "Cette case sert à prendre en compte le cas suivant : groupe de facturation\r\n";

            szMessage += "précisé et numéro de pièce de la ligne comptable analysée\r\n";

            szMessage += "ne correspondant pas à un numéro de facture.\r\n";

            szMessage += "Si cette case est :\r\n";

            szMessage += "+ décochée : on ne prend pas en compte la ligne comptable\r\n";

            szMessage += "+ cochée : on prend en compte la ligne comptable (cas où des\r\n";

            szMessage += "règlements effectués par le client n'ont pas de numéro de pièce).\r\n";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideChkSansPrendreEnCompteDelaiReglement_Click(object sender, EventArgs e)
        {
            string szMessage = "Si cette case est cochée, aucun délai de règlement supplémentaire n'est appliqué ";

            // The message quotes lblTxtDateLimiteEcheance.Text, so changing that label's text also
            // changes this help message.
            szMessage = szMessage + "à la " + ClassesDAO.Library.szEntourerChaineWithApostrophes(lblTxtDateLimiteEcheance.Text);
            szMessage += ".\r\n\r\n";

            szMessage += "Si cette case est décochée, c'est le délai de règlement saisi sur l'entité ";

            szMessage += "ou le dossier client qui est appliqué ";

            szMessage = szMessage + " à la " + ClassesDAO.Library.szEntourerChaineWithApostrophes(lblTxtDateLimiteEcheance.Text);
            szMessage += ", si cette zone du formulaire est renseignée.\r\n\r\n";

            szMessage += "Rappel:  Si l 'information est renseignée dans le tiroir 'Relevés et relances' du dossier permanent de l'entité, ";

            szMessage += "il aura la valeur du DP de l'entité. \r\n";

            szMessage += "Si l 'information est renseignée dans le tiroir 'Relevés et relances' du dossier permanent du ";

            szMessage += "client, c'est cette valeur qui est prioritaire.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideChkUnCompteClientPlusieursDossiers_Click(object sender, EventArgs e)
        {
            string szMessage = "Si cette case est décochée, les factures seront recherchées à partir du numéro de pièce et\r\n";

            szMessage += "uniquement sur le premier dossier trouvé\r\n";

            szMessage += "ayant le numéro de compte client de la ligne comptable courante non lettrée.\r\n\r\n";

            szMessage += "Si cette case est cochée, les factures seront recherchées à partir du numéro de pièce\r\n";

            szMessage += "et sur tous les dossiers ayant le numéro de compte client de la ligne comptable\r\n";

            szMessage += "courante non lettrée.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideTxtDateEdition_Click(object sender, EventArgs e)
        {
            string szMessage = "Date d'édition des relances.\r\n\r\n";

            szMessage += "Cette date est prise en compte pour savoir si les ";

            szMessage += "échéances d'une facture ayant un échéancier doivent être ";

            szMessage += "prises en compte dans le calcul des relevés et relances.\r\n\r\n";

            szMessage += "La date d'édition doit être cohérente avec la 'Date ligne comptable maximum', ";

            szMessage += "la 'Date limite d'échéance', la 'Date de facture maximum', si ces dernières ";

            szMessage += "sont renseignées.\r\n\r\n";

            szMessage += "Si la date d'édition n'est pas précisée, c'est la date du jour ";

            szMessage += "qui sera prise en compte.\r\n\r\n";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideTxtDateFactureMaximum_Click(object sender, EventArgs e)
        {
            string szMessage = "Zone facultative\r\n";

            szMessage += "Si l 'information est renseignée,\r\n";

            szMessage += "les factures créées après cette date ne sont pas prises en compte.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideTxtDateLigneComptableMaximum_Click(object sender, EventArgs e)
        {

            string szMessage = "Zone facultative\r\n";

            szMessage += "Si l 'information est renseignée,\r\n";

            szMessage += "les lignes comptables ayant une date supérieure à cette date maximum\r\n";

            szMessage += "ne seront pas prises en compte.\r\n\r\n";

            szMessage += "Si l 'information n'est pas renseignée,\r\n";

            szMessage += "toutes les lignes comptables non lettrées de l'exercice seront prises en compte.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideTxtDateLimiteEcheance_Click(object sender, EventArgs e)
        {

            string szMessage = "Zone facultative\r\n";

            szMessage += "+ Si cette zone n'est pas renseignée, toutes les factures non réglées,\r\n";

            szMessage += "quelle que soit leur date d'échéance, seront retenues.\r\n";

            szMessage += "+ Si l'information est renseignée, les factures\r\n";

            szMessage += "ayant une date d'échéance supérieure à la date saisie (avec ou\r\n";

            szMessage += "sans le délai de règlement), ne seront pas retenues.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideEditionCiviliteClient_Click(object sender, EventArgs e)
        {
            string szMessage = "Edition de la civilité du client :\r\n";

            szMessage += "Le titre de civilité à saisir dans le dossier permanent est ";

            szMessage += "dans le tiroir 'Relevés et relances', attribut 'Interlocuteur'.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideEditionCiviliteRspCabinet_Click(object sender, EventArgs e)
        {
            string szMessage = "Edition de la civilité du responsable du cabinet :\r\n";

            szMessage += "Le titre de civilité à saisir dans le dossier permanent est ";

            szMessage += "dans le tiroir 'Interlocuteurs', attribut 'Interlocuteur'.\r\n";

            szMessage += "Si la gestion des contacts est activée, il faut ajouter, ";

            szMessage += "dans les contacts internes, un 'Responsable Entreprise', et ";

            szMessage += "renseigner la zone 'Civilité'.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        private void cmdAideEditionNomResponsableCabinet_Click(object sender, EventArgs e)
        {
            string szMessage = "Edition du nom du responsable du cabinet :\r\n";

            szMessage += "Le nom à saisir dans le dossier permanent est ";

            szMessage += "dans le tiroir 'Interlocuteurs', attribut 'Responsable entreprise'.\r\n";

            szMessage += "Si la gestion des contacts est activée, il faut ajouter, ";

            szMessage += "dans les contacts internes, un 'Responsable Entreprise', et ";

            szMessage += "renseigner les zones 'Nom' et 'Prénom'.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);

        }

        /// <summary>
        /// Unchecks chkPriseEnCompteSeulsClientsSansNoPiece when this box becomes checked, since
        /// the two selections exclude each other.
        /// </summary>
        private void chkExclureClientsSansFactureDansGroupe_Click(object sender, EventArgs e)
        {
            // + MàJ des cases à cocher
            
            bool? bCheck =
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkExclureClientsSansFactureDansGroupe);

            // vbRenvCheckBoxEnBool returns a bool?, so a null result and an unchecked box both
            // leave the other box untouched.
            if (bCheck == true)
            {
                chkPriseEnCompteSeulsClientsSansNoPiece.CheckState =
                    ClassesDAO.Library.bChkNullFalse(false);
            }

        }

        /// <summary>
        /// When this box becomes checked, the grouping and exclusion boxes are reset from false
        /// through bChkNullFalse, and the billing group is cleared.
        /// </summary>
        private void chkPriseEnCompteSeulsClientsSansNoPiece_Click(object sender, EventArgs e)
        {
            // + MàJ des cases à cocher

            bool? bCheck =
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPriseEnCompteSeulsClientsSansNoPiece);

            if (bCheck == true)
            {
                chkRegrpSansNoPiece.CheckState =
                    ClassesDAO.Library.bChkNullFalse(false);
                chkExclureClientsSansFactureDansGroupe.CheckState =
                    ClassesDAO.Library.bChkNullFalse(false);
                // objNullDb is assigned as the group combo's SelectedValue, so no billing group is
                // carried into the next run with this option.
                dbcGroupeFacturation.SelectedValue = ClassesDAO.LibraryBdd.objNullDb();
            }

        }

        /// <summary>
        /// Mirror of the handler above: checking this grouping box resets
        /// chkPriseEnCompteSeulsClientsSansNoPiece.
        /// </summary>
        private void chkRegrpSansNoPiece_Click(object sender, EventArgs e)
        {
            // + MàJ des cases à cocher

            bool? bCheck =
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRegrpSansNoPiece);

            if (bCheck == true)
            {
                chkPriseEnCompteSeulsClientsSansNoPiece.CheckState =
                    ClassesDAO.Library.bChkNullFalse(false);
            }

        }

        /// <summary>
        /// The civility and name radio handlers below only switch their text box on or off; the
        /// chosen option itself is read later in RensStruRelevesRelancesXmlFrm.
        /// </summary>
        private void optCiviliteClientSansTitre_Click(object sender, EventArgs e)
        {
            if (optCiviliteClientSansTitre.Checked == true)
                txtTitreCiviliteClient.Enabled = false;
        }

        private void optCiviliteClientTitreSaisiDPClient_Click(object sender, EventArgs e)
        {
            if (optCiviliteClientTitreSaisiDPClient.Checked == true)
                txtTitreCiviliteClient.Enabled = true;
        }

        /// <summary>
        /// Plain helper so Load can apply the same rule without a sender or event arguments.
        /// </summary>
        private void optCiviliteClientTitreSaisiCiDessousClick()
        {
            if (optCiviliteClientTitreSaisiCiDessous.Checked == true)
                txtTitreCiviliteClient.Enabled = true;
        }

        private void optCiviliteClientTitreSaisiCiDessous_Click(object sender, EventArgs e)
        {
            optCiviliteClientTitreSaisiCiDessousClick();
        }

        private void optCiviliteRspCabSansTitre_Click(object sender, EventArgs e)
        {
            if (optCiviliteRspCabSansTitre.Checked == true)
                txtTitreCiviliteRspCab.Enabled = false;
        }
        private void optCiviliteRspCabTitreSaisiCiDessousClick()
        {
            if (optCiviliteRspCabTitreSaisiCiDessous.Checked == true)
                txtTitreCiviliteRspCab.Enabled = true;
        }

        private void optCiviliteRspCabTitreSaisiCiDessous_Click(object sender, EventArgs e)
        {
            optCiviliteRspCabTitreSaisiCiDessousClick();
        }

        private void optCiviliteRspCabTitreSaisiDPClient_Click(object sender, EventArgs e)
        {
            if (optCiviliteRspCabTitreSaisiDPClient.Checked == true)
                txtTitreCiviliteRspCab.Enabled = true;
        }

        /// <summary>
        /// Choosing the signing expert from the file disables the name text box, the same as
        /// choosing no name.
        /// </summary>
        private void optNomRspCabExpSignFromDP_Click(object sender, EventArgs e)
        {
            if (optNomRspCabExpSignFromDP.Checked == true)
                txtNomRspCab.Enabled = false;
        }

        private void optNomRspCabSansNom_Click(object sender, EventArgs e)
        {
            if (optNomRspCabSansNom.Checked == true)
                txtNomRspCab.Enabled = false;
        }

        /// <summary>
        /// Shared by the Click handler and Load; it enables txtNomRspCab only while the "typed
        /// below" option is checked.
        /// </summary>
        private void optNomRspCabNomSaisiCiDessousClick()
        {
            if (optNomRspCabNomSaisiCiDessous.Checked == true)
                txtNomRspCab.Enabled = true;
        }

        private void optNomRspCabNomSaisiCiDessous_Click(object sender, EventArgs e)
        {
            optNomRspCabNomSaisiCiDessousClick();
        }
        private void optNomRspCabNomSaisiDPClient_Click(object sender, EventArgs e)
        {
            if (optNomRspCabNomSaisiDPClient.Checked == true)
                txtNomRspCab.Enabled = true;
        }

        /// <summary>
        /// The synthesis list resets the last-reminder date update box whenever that option is
        /// clicked.
        /// </summary>
        private void optListeRelevesRelances_Click(object sender, EventArgs e)
        {
            // + MàJ des cases à cocher

            if (optListeRelevesRelancesSynthese.Checked == true)
            {
                chkMajDateDerniereRelance.CheckState =
                    ClassesDAO.Library.bChkNullFalse(false);
            }

        }


        #endregion

        #region "Fonctions d'usage genéral"

        /// <summary>
        /// Copies every option on both tabs into the XML structure used by prepare, print and mail.
        /// Each radio group becomes a number. If no button in a group is checked, that field keeps
        /// the value Initialize gave it, except the output type, which is first set to Aucun.
        /// </summary>
        private void RensStruRelevesRelancesXmlFrm(ref StruRelevesRelancesXml strRelevesRelancesXmlArg)
        {
            strRelevesRelancesXmlArg.vszCodeEntite =
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntite);
            strRelevesRelancesXmlArg.vszCodeGroupeFacturation =
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturation);
            strRelevesRelancesXmlArg.vszCodeResponsableDossier =
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosResponsableDossier);
            strRelevesRelancesXmlArg.vszCodeExpertComptable =
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDosExpertComptable);
            strRelevesRelancesXmlArg.vszNoCompteClientDebut =
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                    txtNoCompteClientDebut.Text, true);
            strRelevesRelancesXmlArg.vszNoCompteClientFin =
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                    txtNoCompteClientFin.Text, true);

            strRelevesRelancesXmlArg.vszTitreCiviliteClientSaisiFormulaire =
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                    txtTitreCiviliteClient.Text, true);
            strRelevesRelancesXmlArg.vszTitreCiviliteRspCabSaisiFormulaire =
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                    txtTitreCiviliteRspCab.Text, true);
            strRelevesRelancesXmlArg.vszNomRspCabSaisiFormulaire =
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                    txtNomRspCab.Text, true);

            // Sélection entreprises et millésime
            if (optRechClientsDebiteurs.Checked == true)
                strRelevesRelancesXmlArg.viChoixRechClientDebiteurCrediteur = 1;
            // Client search: 1 debtors, 2 creditors, 3 both.
            if (optRechClientsCrediteurs.Checked == true)
                strRelevesRelancesXmlArg.viChoixRechClientDebiteurCrediteur = 2;
            if (optRechClientsLesDeux.Checked == true)
                strRelevesRelancesXmlArg.viChoixRechClientDebiteurCrediteur = 3;


            // choix de sortie
            if (optAvecDatePieceLibelleMontant.Checked == true)
                strRelevesRelancesXmlArg.viChoixEtatReleveRelance = 1;
            // Output layout codes: 1 to 5 are the print layouts in on-screen order, 6 is the
            // synthesis list, 7 is the Excel export.
            if (optAvecDatePieceEcheanceLibelleMontant.Checked == true)
                strRelevesRelancesXmlArg.viChoixEtatReleveRelance = 2;
            if (optAvecDatePieceEcheanceMillesimeLibelleMontant.Checked == true)
                strRelevesRelancesXmlArg.viChoixEtatReleveRelance = 3;
            if (optAvecDatePieceMillesimeLibelleMontant.Checked == true)
                strRelevesRelancesXmlArg.viChoixEtatReleveRelance = 4;
            if (optAvecDatePieceEcheanceModeRegltMillesimeLibelleMontant.Checked == true)
                strRelevesRelancesXmlArg.viChoixEtatReleveRelance = 5;
            if (optListeRelevesRelancesSynthese.Checked == true)
                strRelevesRelancesXmlArg.viChoixEtatReleveRelance = 6;
            if (optListeRelevesRelancesVersExcel.Checked == true)
                strRelevesRelancesXmlArg.viChoixEtatReleveRelance = 7;

            // Sortie : choix relevé = 1, relance = 2, relevé et relance = 3
            strRelevesRelancesXmlArg.enumTypeSortieReleveRelanceFrm =
                EnumTypeSortieReleveRelance.Aucun;
            // The output type starts at Aucun and is replaced by Relance or Releve, whichever
            // radio is checked.
            if (optChoixTypeSortieRelance.Checked == true)
                strRelevesRelancesXmlArg.enumTypeSortieReleveRelanceFrm =
                    EnumTypeSortieReleveRelance.Relance;
            if (optChoixTypeSortieReleve.Checked == true)
                strRelevesRelancesXmlArg.enumTypeSortieReleveRelanceFrm =
                    EnumTypeSortieReleveRelance.Releve;

            // Editer sans article X SANS TITRE.
            if (optCiviliteClientSansTitre.Checked == true)
                strRelevesRelancesXmlArg.viChoixEditionTitreCiviliteClient = 1;
            // Client civility: 1 no title, 2 title from the permanent file, 3 title typed on the
            // form; the responsible-person civility below uses the same numbering.
            if (optCiviliteClientTitreSaisiDPClient.Checked == true)
                strRelevesRelancesXmlArg.viChoixEditionTitreCiviliteClient = 2;
            if (optCiviliteClientTitreSaisiCiDessous.Checked == true)
                strRelevesRelancesXmlArg.viChoixEditionTitreCiviliteClient = 3;

            if (optCiviliteRspCabSansTitre.Checked == true)
                strRelevesRelancesXmlArg.viChoixEditionTitreCiviliteRspCab = 1;
            if (optCiviliteRspCabTitreSaisiDPClient.Checked == true)
                strRelevesRelancesXmlArg.viChoixEditionTitreCiviliteRspCab = 2;
            if (optCiviliteRspCabTitreSaisiCiDessous.Checked == true)
                strRelevesRelancesXmlArg.viChoixEditionTitreCiviliteRspCab = 3;

            // Editer avec prenom nom responsable cabinet.
            if (optNomRspCabSansNom.Checked == true)
                strRelevesRelancesXmlArg.viChoixEditionNomRspCab = 1;
            // Manager name: 1 no name, 2 name from the permanent file, 3 signing expert from the
            // permanent file, 4 name typed on the form. Code 3 is listed below code 2 on screen,
            // yet code 4 comes last.
            if (optNomRspCabNomSaisiDPClient.Checked == true)
                strRelevesRelancesXmlArg.viChoixEditionNomRspCab = 2;
            if (optNomRspCabExpSignFromDP.Checked == true)
                strRelevesRelancesXmlArg.viChoixEditionNomRspCab = 3;
            if (optNomRspCabNomSaisiCiDessous.Checked == true)
                strRelevesRelancesXmlArg.viChoixEditionNomRspCab = 4;

            // Entete à prendre du DP entité ou du DP client	
            // pied = mêmes paramètres que entête
            if (optEnteteEntite.Checked == true)
                strRelevesRelancesXmlArg.viChoixEntetePiedRelevesRelances = 1;
            // Header and footer: 1 taken from the entity, 2 taken from the client's permanent
            // file.
            if (optEnteteDPClient.Checked == true)
                strRelevesRelancesXmlArg.viChoixEntetePiedRelevesRelances = 2;

            // Ligne marquée à ne pas relancer
            if (optLigNePasRelancerNon.Checked == true)
                strRelevesRelancesXmlArg.viChoixLigNePasRelancer = 1;
            // Lines marked "do not remind": 1 ignored, 2 only added to the "do not remind" amount,
            // 3 taken as unlettered and also added to that amount.
            if (optLigNePasRelancerAlimMontant.Checked == true)
                strRelevesRelancesXmlArg.viChoixLigNePasRelancer = 2;
            if (optLigNePasRelancerPrendre.Checked == true)
                strRelevesRelancesXmlArg.viChoixLigNePasRelancer = 3;

            // The masked text boxes use the 00/00/0000 mask; their text, and the fiscal-year combo
            // value, are turned into dates by vRenvoieDateWithString.
            strRelevesRelancesXmlArg.vDateEdition =
                ClassesDAO.CopyLibrary.vRenvoieDateWithString(txtDateEdition.Text);
            strRelevesRelancesXmlArg.vDateLimiteEcheance =
                ClassesDAO.CopyLibrary.vRenvoieDateWithString(txtDateLimiteEcheance.Text);
            strRelevesRelancesXmlArg.vDateExerciceEntite =
                ClassesDAO.CopyLibrary.vRenvoieDateWithString(
                    ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDatesExerciceEntite));
            strRelevesRelancesXmlArg.vDateFactureMaximum =
                ClassesDAO.CopyLibrary.vRenvoieDateWithString(txtDateFactureMaximum.Text);
            strRelevesRelancesXmlArg.vDateLigneComptableMaximum =
                ClassesDAO.CopyLibrary.vRenvoieDateWithString(txtDateLigneComptableMaximum.Text);
            // The amount text is read as a string, its decimal separator is normalised by
            // vszFormateNombreWithSeparateurDecimal, and only then is it converted to a double.
            strRelevesRelancesXmlArg.vlfMontantMinimum =
                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtMontantMinimum.Text, true)), true, false);
            strRelevesRelancesXmlArg.vlfMontantMaximum =
                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtMontantMaximum.Text, true)), true, false);
            // Every check box goes through vbRenvCheckBoxEnBool and then bNullBoolean, so each
            // structure field gets a plain bool even when the helper returns null.
            strRelevesRelancesXmlArg.bRegrpSansNoPiece =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRegrpSansNoPiece));
            strRelevesRelancesXmlArg.bEditionSansActiviteClient =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEditionSansActiviteClient));
            strRelevesRelancesXmlArg.bExclureClientsSansFactureDansGroupe =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkExclureClientsSansFactureDansGroupe));
            strRelevesRelancesXmlArg.bPriseEnCompteSeulsClientsSansNoPiece =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPriseEnCompteSeulsClientsSansNoPiece));
            strRelevesRelancesXmlArg.bSansPrendreEnCompteDelaiReglement =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSansPrendreEnCompteDelaiReglement));
            strRelevesRelancesXmlArg.bEditionAvecAdresseMission =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEditionAvecAdresseMission));
            strRelevesRelancesXmlArg.bUnCompteClientPlusieursDossiers =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkUnCompteClientPlusieursDossiers));
            strRelevesRelancesXmlArg.bPrendreComptesAvecEcrituresLettrees =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrendreComptesAvecEcrituresLettrees));
            strRelevesRelancesXmlArg.bPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise));
            strRelevesRelancesXmlArg.bAfficherAllErrors =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAfficherAllErrors));
            strRelevesRelancesXmlArg.bMajDateDerniereRelance =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajDateDerniereRelance));
            strRelevesRelancesXmlArg.bImprimerDetailLignesComptables =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEditerDetailLignes));
            strRelevesRelancesXmlArg.bImprimerAdresseNomEntite =
                ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEditionAdresseNomEntite));
        }

        #endregion

        /// <summary>
        /// Saves the current control values under this form's name, so the next Load can apply them
        /// again.
        /// </summary>
        private void FrmRelevesRelances01_FormClosed(object sender, FormClosedEventArgs e)
        {
            LibEnregCtrlInFrm01.LancerEnregistrerControlsFromForm(ArgumentsDAO.strArg, this.Controls, this.Name, "");
        }

        private void cmdQuitter_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The structure is rebuilt from the screen on each click, so the preparation always uses
        /// the options as they are now.
        /// </summary>
        private void cmdPreparer_Click(object sender, EventArgs e)
        {
            // Préparer.
            StruRelevesRelances strRelevesRelances = new StruRelevesRelances(ArgumentsDAO, ClassesDAO);
            strRelevesRelances.Initialize();

            strRelevesRelances.strArg = this.ArgumentsDAO.strArg;
            RensStruRelevesRelancesXmlFrm(ref strRelevesRelances.strRelevesRelancesXml);

            ClassesDAO.RelevesRelances01.LancerRelevesRelancesPreparerWithStruRelevesRelances(ref strRelevesRelances);

            // Shown after preparation so the grid lists the lines that the preparation just
            // produced.
            AfficherTableauListeRelevesRelances();
        }

        /// <summary>
        /// The mail dialog receives the collected options and the entity code; all mailing work
        /// happens in FrmRelevesRelances03 while this form waits modally.
        /// </summary>
        private void cmdEnvoiParMail_Click(object sender, EventArgs e)
        {
            FrmRelevesRelances03 frmRelevesRelances03 = 
                new FrmRelevesRelances03(ArgumentsDAO, ClassesDAO);

            StruRelevesRelances strRelevesRelances = 
                new StruRelevesRelances(ArgumentsDAO, ClassesDAO);
            strRelevesRelances.Initialize();

            strRelevesRelances.strArg = this.ArgumentsDAO.strArg;
            RensStruRelevesRelancesXmlFrm(ref strRelevesRelances.strRelevesRelancesXml);

            frmRelevesRelances03.gszCodeEntiteFrm =
                strRelevesRelances.strRelevesRelancesXml.vszCodeEntite;
            frmRelevesRelances03.gStrRelevesRelances = strRelevesRelances;

            frmRelevesRelances03.ShowDialog();
        }

        /// <summary>
        /// Printing or export uses the same collected options as preparation, read again from the
        /// screen at click time.
        /// </summary>
        private void cmdEditer_Click(object sender, EventArgs e)
        {
            // Editer.
            StruRelevesRelances strRelevesRelances = new StruRelevesRelances(ArgumentsDAO, ClassesDAO);
            strRelevesRelances.Initialize();

            strRelevesRelances.strArg = this.ArgumentsDAO.strArg;
            RensStruRelevesRelancesXmlFrm(ref strRelevesRelances.strRelevesRelancesXml);

            // The pre-print step runs first on the same structure passed by ref, so anything it
            // sets is visible to the print step that follows.
            ClassesDAO.RelevesRelances01.LancerAvantEditerRelevesRelancesWithStruRelevesRelances(ref strRelevesRelances);
            ClassesDAO.RelevesRelances01.LancerEditerRelevesRelancesWithStruRelevesRelances(ref strRelevesRelances);
        }

        /// <summary>
        /// Shows the last export date and time of accounting data for the selected entity and
        /// fiscal year, or hides the label when no value is found.
        /// </summary>
        private void RensDerniereMiseAJourDatasExerciceFrm()
        {
            StruRelevesRelances strRelevesRelances = new StruRelevesRelances(ArgumentsDAO, ClassesDAO);

            BillingDAO.Tables.TableExercices tExercices =
                new BillingDAO.Tables.TableExercices();
            BillingDAO.Tables.TableDossiers tDossiers =
                new BillingDAO.Tables.TableDossiers();

            strRelevesRelances.Initialize();
            strRelevesRelances.strArg = this.ArgumentsDAO.strArg;

            DateTime? dtDateJourSrv;
            bool bInfoTrouve = false;
            string szInfoAEnregistrer = "";

            // Ouvrir        
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRelevesRelances.strArg, 3,
                EnumBaseOpened.BaseGI,
                default(CalneLia.BillingCore.Database.EnumAffDialogException),
                default(CalneLia.BillingCore.Database.EnumEndPrgException));

            tDossiers.vszDosCodeDossier =
                ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntite);
            // Despite its name, this holds the fiscal-year end date selected in the combo, parsed
            // from the combo's value.
            dtDateJourSrv =
                ClassesDAO.CopyLibrary.vRenvoieDateWithString(
                    ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDatesExerciceEntite));

            // The exercise is looked up from the entity code and that date; when it is found but
            // has no export date, the label still ends up empty and hidden.
            if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(
                strRelevesRelances.strArg, ref tExercices, tDossiers, dtDateJourSrv))
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(tExercices.vExeDateHeureExportEcritures) == false)
                {
                    szInfoAEnregistrer = "Dernière mise à jour des données \r\n";
                    szInfoAEnregistrer += "comptables : ";
                    szInfoAEnregistrer +=
                        ClassesDAO.Library.szRenvoieDateHeurePourExportCoala(
                            tExercices.vExeDateHeureExportEcritures);

                    bInfoTrouve = true;
                }
            }

            // The text is always written: it is empty and the label is hidden unless an export
            // date was found.
            lblDateMajExoComptable.Text = szInfoAEnregistrer;
            lblDateMajExoComptable.Visible = bInfoTrouve;

            // Fermer.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRelevesRelances.strArg.strTbaSql);

        }

        /// <summary>
        /// Refreshes the last-update label on the user's fiscal-year changes only after Load has
        /// finished; during Load the explicit call covers it.
        /// </summary>
        private void dbcDatesExerciceEntite_SelectedValueChanged(object sender, EventArgs e)
        {
            // + Renseigner les zone des champs "Dernier Import" et "Date prise en compte import".
            if (gbLoadFrm == true)
                RensDerniereMiseAJourDatasExerciceFrm();
        }

        /// <summary>
        /// The grid forwarders below pass each event unchanged to the shared DataGridView01 helper,
        /// which holds the generic editing behaviour.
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
    }
}

#pragma warning restore CS0108 // Library hides inherited member
