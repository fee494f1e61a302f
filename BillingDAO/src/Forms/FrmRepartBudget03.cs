/*
 * Hosts a grid where a mission's or a model's total budget hours are split among lines by
 * percentage, then checked and saved through the RepartBudgets03 helpers. The caller sets the
 * public fields (treatment type, dossier or model code, mission number) before the form loads.
 * Load reads the filter, builds the grid, looks up the total minutes and fills the grid. Every
 * grid event, button and menu then rebuilds two fresh argument structures from the form's fields
 * through the two TransfDatasTo methods and hands them to a shared helper. So any state a helper
 * needs must live in a form field, because the structures last for one call only.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;


namespace BillingDAO.Forms
{
    /// <summary>
    /// Holds no budget logic itself: it keeps the context fields, wires events, and routes each
    /// action to the ClassesDAO helpers with freshly built structures.
    /// </summary>
    public class FrmRepartBudget03 : Form
    {
        #region " VARIABLES MEMBRES NON PARTAGEES DE CLASSE ->Gfx_LeaveRepartPriberelGlob"

        // Variables utilisees pour la gestion des datagridview (Add-Del-Modif-Enreg-)
        private CustomDataGridView dtgGrid;
        /// <summary>
        /// Filled once in Load from ArgumentsDAO.strFiltrePrcp01, then copied into both structures
        /// on every call, so it must be set before any TransfDatasTo call.
        /// </summary>
        StruFiltrePrcp01 gStrFiltrePrcp01;
        /// <summary>
        /// True while focus is outside the grid; RowValidating checks it so that leaving the grid,
        /// for example to click a button, does not trigger row validation.
        /// </summary>
        private bool gbLeaveDtgGridFrm;
        #endregion
        #region " VARIABLES MEMBRES PARTAGEES DE CLASSE ->Gfx_LeaveRepartPriberelGlob"

        /*****************************************************************************
              >>> Ne pas oublier de mettre a jour la fonction TransfDatasToStruxxxx() /02
        *****************************************************************************/
        public string gvszTypeTraitementRepartFrm;
        /// <summary>
        /// Null until Load runs the minute lookup; from then on it is copied into every
        /// StruRecondPriberel so the helpers can turn percentages into hours.
        /// </summary>
        private int? gvlNbreMinutesTotalesRepartitionMission;
        public string gvszCodeModeleForRepartPriberelFrm;
        public string gvszCodeDossierForRepartPriberelFrm;
        /// <summary>
        /// Read only in mission mode; in model mode the structure gets a fixed 1 instead.
        /// </summary>
        public int? gvlNoEnregMissionFrm;
        private string gvszCodeCollaboVpdForAddFrm;
        /// <summary>
        /// Set in Load only in mission mode, from the values the minute lookup wrote back into the
        /// structure; left null in model mode.
        /// </summary>
        private DateTime? gvDateDebutBudgetMisForAddFrm;
        private DateTime? gvDateFinBudgetMisForAddFrm;
        /// <summary>
        /// Copied into the grid structure's szTypeTraitement, separately from
        /// gvszTypeTraitementRepartFrm, which drives the repartition structure.
        /// </summary>
        public string gszTypeTraitement;
        /// <summary>
        /// Public result flag, set to true only after a distribution that the helper marks as
        /// performed; it is never reset to false by this form.
        /// </summary>
        public bool gbEffectuerRepartitionResFrm;
        #endregion
        #region " CLASSES"

        /// <summary>
        /// Shared context injected by the constructor and passed into every structure and helper
        /// built here.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        // Renvoi une requete SELECT pour le controle d'une zone
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        // fonctions diverses pour les datagridview
        private DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Built from ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR and used in Load to read the main
        /// filter.
        /// </summary>
        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
        #endregion

        #region Declaration des variables du designer
        internal System.Windows.Forms.Panel panelForGrid1333;
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel panelBoutonsDataGrid;
        internal System.Windows.Forms.Button cmdEnregDataGridView;
        internal System.Windows.Forms.Button cmdAddOneLineInDataGrid;
        internal System.Windows.Forms.Button cmdDelOneLineInDataGrid04;
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblTotalHeures;
        internal System.Windows.Forms.Label lblTotalPourcentage;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuEffectuerRepartition;
        internal System.Windows.Forms.Button cmdAideGridRepartition;
        #endregion

        /// <summary>
        /// Wires handlers only; the grid itself is not created until Load, so the public fields set
        /// by the caller after construction are in place when it is built.
        /// </summary>
        public FrmRepartBudget03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            // Must be constructed before Load, which calls GetStruFiltrePrcp01 on it.
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            this.InitializeComponent();
            // Replaces the icon that InitializeComponent loaded from resources, so it must come
            // after that call.
            this.Icon = EnumResources.copieTableSqlSvr;

            //Add any initialization after the  InitializeComponent() call.
            this.Load += FrmRecondBudget02_Load;
            this.cmdEnregDataGridView.Click += cmdEnregDataGridView_Click;
            this.cmdEnregDataGridView.MouseHover += cmdEnregDataGridView_MouseHover;
            this.cmdAddOneLineInDataGrid.MouseHover += cmdAddOneLineInDataGrid_MouseHover;
            this.cmdAddOneLineInDataGrid.Click += cmdAddOneLineInDataGrid_Click;
            this.cmdDelOneLineInDataGrid04.MouseHover += cmdDelOneLineInDataGrid_MouseHover;
            this.cmdDelOneLineInDataGrid04.Click += cmdDelOneLineInDataGrid04_Click;
            this.mnuEffectuerRepartition.Click += mnuEffectuerRepartition_Click;
            this.mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            this.cmdAideGridRepartition.Click += cmdAideGridRepartition_Click;
        }

        #region "Structures"

        /// <summary>
        /// Replaces whatever instance the caller passed with a new one, so the caller's own
        /// Initialize is overwritten and every field comes from the form's current state.
        /// </summary>
        private void TransfDatasToStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {

            strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();

            /***********************************************
            // pas de code qui se base sur le Document du dossier courant
            // car il peut etre modifie avec le btn OpenClose 
            // et le bclick dans le cmbNomDossier
            ************************************************/
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            // Copies the filter read in Load; before Load it is the default struct value.
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            // Called after strArg and the filter are set.
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            // Hands over the total labels so the helpers can write the percentage and hour sums
            // straight into the footer.
            strRecondPriberelArg.lblTotalPourcentage = this.lblTotalPourcentage;
            strRecondPriberelArg.lblTotalHeure = this.lblTotalHeures;

            /********** Ne pas oublier de faire le reseignement du code application ******/
            switch (gvszTypeTraitementRepartFrm)
            {
                // Mission mode: keyed by the dossier code and the mission record number, with its
                // own application code for the repartition.
                case "REPART_MIS_GLOBAL":
                    strRecondPriberelArg.szCodeDossierOrModele = gvszCodeDossierForRepartPriberelFrm;
                    strRecondPriberelArg.vlNoEnregMisOld = gvlNoEnregMissionFrm;
                    strRecondPriberelArg.szCodeAppliRepart = "REPART_PRIBEREL_GLOB_MIS";
                    break;
                // Model mode: keyed by the model code; the record number is fixed at 1 and not
                // read from gvlNoEnregMissionFrm.
                case "REPART_MOD_GLOBAL":
                    strRecondPriberelArg.szCodeDossierOrModele = gvszCodeModeleForRepartPriberelFrm;
                    strRecondPriberelArg.vlNoEnregMisOld = 1;
                    strRecondPriberelArg.szCodeAppliRepart = "PRIBEREL_MODELE";
                    break;
            }

            // Null until Load has run the minute lookup.
            strRecondPriberelArg.vlNbreMinutesTotalesRepartitionMission = gvlNbreMinutesTotalesRepartitionMission;

            strRecondPriberelArg.vszCodeCollaboVpdForAdd = gvszCodeCollaboVpdForAddFrm;
            strRecondPriberelArg.vDateDebutBudgetMisForAdd = gvDateDebutBudgetMisForAddFrm;
            strRecondPriberelArg.vDateFinBudgetMisForAdd = gvDateFinBudgetMisForAddFrm;

            strRecondPriberelArg.szTypeTraitementRepart = gvszTypeTraitementRepartFrm;
        }

        /// <summary>
        /// Like the repartition transfer, it swaps in a new instance; it also passes the live grid
        /// and counter label, so helpers act directly on this form's controls.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {

            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();

            /***********************************************
            // pas de code qui se base sur le Document du dossier courant
            // car il peut etre modifie avec le btn OpenClose 
            // et le bclick dans le cmbNomDossier
            ************************************************/
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            // Runs after the filter is assigned.
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

            // dtgGrid is null until AddDataGridFrm runs in Load.
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.lblCompteur = lblCompteur01;

            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;

        }
        #endregion

        #region "EVENEMENTS"

        private void cmdEnregDataGridView_Click(object sender, EventArgs e)
        {
            // Saving and the Traitements menu item run the same path.
            this.EffectuerRepartitionPriberelFrm();
        }

        private void cmdEnregDataGridView_MouseHover(object sender, EventArgs e)
        {
            // Each hover handler only shows a tooltip through a shared helper.
            ClassesDAO.RepartBudgets01.infoBulleEnregistrerLignesTableauRepartPriberelOneMission(sender, e);
        }

        private void cmdAddOneLineInDataGrid_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdDelOneLineInDataGrid_MouseHover(object sender, EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        /// <summary>
        /// Creates the custom grid at run time, places it in the grid panel and hooks every grid
        /// event; Load calls it once, before the first transfer, which copies dtgGrid.
        /// </summary>
        private void AddDataGridFrm()
        {
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);

            Controls.Add(dtgGrid);
            // A control has a single parent, so adding it to the panel moves it out of the form's
            // own collection and the grid ends up inside the panel.
            panelForGrid1333.Controls.Add(dtgGrid);

            // With Fill docking, the panel's size governs the grid, not the location and size set
            // next.
            this.dtgGrid.Dock = DockStyle.Fill;
            this.dtgGrid.Location = new Point(2, 2);
            this.dtgGrid.Margin = new Padding(3);
            this.dtgGrid.Size = new Size(700, 550);
            dtgGrid.CurrentCellDirtyStateChanged += new System.EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgGrid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);
            // CellValidated, RowValidating and the mouse handlers go to RepartBudgets03; the
            // handlers wired above go to the generic DataGridView01 helpers.
            dtgGrid.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(dtgViewForRepartPriberelGlob01_CellValidated);
            dtgGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dtgViewForRepartPriberelGlob01_CellMouseClick);
            dtgGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dtgViewForRepartPriberelGlob01_CellMouseDoubleClick);
            dtgGrid.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dtgViewForRepartPriberelGlob01_RowValidating);
            // Leave and GotFocus maintain gbLeaveDtgGridFrm, which RowValidating reads.
            dtgGrid.Leave += new System.EventHandler(dtgViewForRepartPriberelGlob01_Leave);
            dtgGrid.GotFocus += new System.EventHandler(dtgViewForRepartPriberelGlob01_GotFocus);
        }

        private void dtgViewForRepartPriberelGlob01_GotFocus(object sender, EventArgs e )
        {
            gbLeaveDtgGridFrm = false;
        }


        private void dtgViewForRepartPriberelGlob01_Leave(object sender, EventArgs e )
        {
            gbLeaveDtgGridFrm = true;
        }

        /// <summary>
        /// Checks the row being left through bTesterOneLineForForRepartPriberelGlob; on failure it
        /// cancels the row change and moves the current cell to the column the helper reported in
        /// lNoZoneInError.
        /// </summary>
        private void dtgViewForRepartPriberelGlob01_RowValidating(object sender, DataGridViewCellCancelEventArgs args)
        {

            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberel.Initialize();
            strGridGenerForm.Initialize();

            // When focus has already left the grid, the row is not checked here; the save path
            // checks the current row itself.
            if (!gbLeaveDtgGridFrm)
            {
                this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
                this.TransfDatasToStruRecondPriberel(ref strRecondPriberel);

                if (!ClassesDAO.RepartBudgets03.bTesterOneLineForForRepartPriberelGlob(ref strGridGenerForm, ref strRecondPriberel, args.RowIndex, true))
                {
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid, args.RowIndex, strRecondPriberel.lNoZoneInError, true);
                }
            }

        }

        private void dtgViewForRepartPriberelGlob01_CellValidated(object sender, DataGridViewCellEventArgs e )
        {

            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberel.Initialize();
            strGridGenerForm.Initialize();

            // The new-row placeholder holds no data yet, so it is skipped before any structure is
            // filled.
            if (((CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
            {
                return;
            }

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            this.TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            // Passes both indexes so the helper can react to the specific column that was just
            // validated.
            ClassesDAO.RepartBudgets03.dtgViewForRepartPriberelGlobCellValidated(ref strGridGenerForm, ref strRecondPriberel, e.RowIndex, e.ColumnIndex );
        }

        /// <summary>
        /// Shared by double-click and right-click; the helper gets the mouse arguments too, so it
        /// can tell which button was used.
        /// </summary>
        private void appelFenetresChoixForRepartPriberelGlob01Frm(int lRowIndexArg, int iColumnIndexArg, DataGridViewCellMouseEventArgs e)
        {
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strRecondPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            ClassesDAO.RepartBudgets03.AppelFenetresChoixForRepartPriberelGlob(ref strGridGenerForm, ref strRecondPriberel, lRowIndexArg, iColumnIndexArg, e);
        }

        private void dtgViewForRepartPriberelGlob01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // A row index of -1 is the column header, which opens no choice window.
            if (e.RowIndex >= 0)
            {
                appelFenetresChoixForRepartPriberelGlob01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        private void dtgViewForRepartPriberelGlob01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the right button opens the choice window on a single click; left clicks keep
            // normal cell selection.
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                appelFenetresChoixForRepartPriberelGlob01Frm(e.RowIndex, e.ColumnIndex, e);
            }
        }

        /// <summary>
        /// Order matters: the filter is read before the grid is built and before the first
        /// transfer, because both transfers copy gStrFiltrePrcp01 and the grid transfer copies
        /// dtgGrid.
        /// </summary>
        private void FrmRecondBudget02_Load(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberel.Initialize();
            strGridGenerForm.Initialize();

            gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
            this.AddDataGridFrm();

            this.TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            this.TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            String szMessage = "Cliquer sur le menu 'Traitements' pour ";
            szMessage += "effectuer la répartition des budgets";
            lblCompteur01.Text = szMessage;

            szMessage = "Répartition du budget ";
            // The mode is read back from the structure, which copied it from
            // gvszTypeTraitementRepartFrm.
            switch (strRecondPriberel.szTypeTraitementRepart)
            {
                case "REPART_MIS_GLOBAL":
                    // The lookup writes the total minutes and the budget dates into the structure;
                    // they are copied into form fields because later handlers build fresh
                    // structures from those fields.
                    ClassesDAO.RecondBudgets01.RechNombreMinutesTotalesBudgetRepartitionMission(ref strRecondPriberel);
                    gvlNbreMinutesTotalesRepartitionMission = strRecondPriberel.vlNbreMinutesTotalesRepartitionMission;
                    gvDateDebutBudgetMisForAddFrm = strRecondPriberel.vDateDebutBudgetMisForAdd;
                    gvDateFinBudgetMisForAddFrm = strRecondPriberel.vDateFinBudgetMisForAdd;
                    ClassesDAO.RepartBudgets03.ChargerTableauGeneriqueForRepartPriberelGlobForMissionOrModele(ref strGridGenerForm, ref strRecondPriberel);
                    szMessage += "de la mission";
                    break;
                case "REPART_MOD_GLOBAL":
                    // In model mode only the total minutes come back; the budget date fields keep
                    // whatever they held.
                    ClassesDAO.RecondBudgets01.RechNombreMinutesTotalesBudgetRepartitionModele(ref strRecondPriberel);
                    gvlNbreMinutesTotalesRepartitionMission = strRecondPriberel.vlNbreMinutesTotalesRepartitionMission;
                    ClassesDAO.RepartBudgets03.ChargerTableauGeneriqueForRepartPriberelGlobForMissionOrModele(ref strGridGenerForm, ref strRecondPriberel);
                    szMessage += "du modèle";
                    break;
            }

            // Cleared before focusing the grid so row validation is active from the start.
            gbLeaveDtgGridFrm = false;
            if (dtgGrid.CanFocus)
            {
                this.ActiveControl = dtgGrid;
            }

            szMessage += " en fonction d'un pourcentage - Heures totales : ";
            // The title shows the total as hours and minutes; the nullable total goes through
            // CopyLibrary.lNullZero before formatting, so a mode that loaded nothing still gets a
            // value here.
            szMessage += ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(gvlNbreMinutesTotalesRepartitionMission), true);


            this.Text = szMessage;
        }

        /// <summary>
        /// Checks only the current row, then asks RepartBudgets03 to carry out the distribution;
        /// the grid is reloaded only when the helper sets bEffectuerRepartition.
        /// </summary>
        private void EffectuerRepartitionPriberelFrm()
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            bool bResultat;
            // With no rows there is nothing to check or save, so a dialog is shown and the
            // distribution step is skipped.
            if (dtgGrid.Rows.Count > 0)
            {
                bResultat = ClassesDAO.RepartBudgets03.bTesterOneLineForForRepartPriberelGlob(ref strGridGenerForm, ref strRecondPriberel, dtgGrid.CurrentRow.Index, true);
            }
            else
            {
                bResultat = false;
                ClassesDAO.RecondBudgets01.DialogBoxEnregImpossibleInGridWithoutLine();
            }

            if (bResultat)
            {
                ClassesDAO.RepartBudgets03.EffectuerRepartitionBudgetMissionOrModeleGlob(ref strGridGenerForm, ref strRecondPriberel);

                // The helper can decline, for example after a prompt or a failed check; the result
                // flag and the reload happen only on its approval.
                if (strRecondPriberel.bEffectuerRepartition)
                {
                    gbEffectuerRepartitionResFrm = true;
                    // Reloads from the same structures so the grid shows the saved distribution.
                    ClassesDAO.RepartBudgets03.ChargerTableauGeneriqueForRepartPriberelGlobForMissionOrModele(ref strGridGenerForm, ref strRecondPriberel);
                }
            }

            // Focus goes back to the grid whatever the outcome, so the user can keep editing.
            if (dtgGrid.CanFocus)
            {
                this.ActiveControl = dtgGrid;
            }
        }

        private void mnuEffectuerRepartition_Click(object sender, EventArgs e)
        {
            this.EffectuerRepartitionPriberelFrm();
        }

        private void cmdDelOneLineInDataGrid04_Click(object sender, EventArgs e)
        {

            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            // The grid structure carries dtgGrid, so the helper deletes directly from this form's
            // grid.
            ClassesDAO.RepartBudgets03.DelOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelGlob(ref strGridGenerForm, ref strRecondPriberel);

            if (dtgGrid.CanFocus)
            {
                this.ActiveControl = dtgGrid;
            }
        }

        private void cmdAddOneLineInDataGrid_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerForm = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberel.Initialize();
            strGridGenerForm.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerForm);
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            // The helper inserts the line into the live grid; focus then returns to the grid.
            ClassesDAO.RepartBudgets03.AddOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelGlob(ref strGridGenerForm, ref strRecondPriberel);

            if (dtgGrid.CanFocus)
            {
                this.ActiveControl = dtgGrid;
            }
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Builds the help text: the mission mode adds a step for choosing a collaborator, and the
        /// end of the text comes from RepartBudgets01 using the current repartition context.
        /// </summary>
        private void cmdAideGridRepartition_Click(object sender, EventArgs e)
        {

            string szMessage;
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            // No Initialize here: the transfer creates and initializes a new instance itself.
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            szMessage = "Après avoir ajouté une ligne, ";
            switch (gvszTypeTraitementRepartFrm)
            {
                case "REPART_MIS_GLOBAL":
                    szMessage += "en ayant sélectionné un collaborateur, ";
                    break;
                case "REPART_MOD_GLOBAL":

                    break;
            }
            szMessage += "renseigner la colonne '% heures tot";
            szMessage += "' ou la colonne 'Heures tot'";
            szMessage += ".\r\n\r\n";
            szMessage += "Les pourcentages des colonnes représentant les mois, correspondent ";
            szMessage += "à la répartition du nombre d'heures de la ligne courante. La somme des ";
            // Each line's month percentages must add up to 100, per the help text.
            szMessage += "pourcentages des mois d'une même ligne doit être égal 100 %.\r\n\r\n";
            szMessage += ClassesDAO.RepartBudgets01.szRenvAideForRepartititionBudgetPourcentage(ref strRecondPriberel);

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }


        /// <summary>
        /// These handlers pass generic editing, formatting and parsing to DataGridView01, which is
        /// shared with other grids.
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

        #endregion






        #region Code généré par le Concepteur Windows Form

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls, including the grid added at run time, are disposed by the base Form
            // through its Controls collection; only the designer components container is released
            // here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRepartBudget03));
            this.panelForGrid1333 = new System.Windows.Forms.Panel();
            this.panelBoutonsDataGrid = new System.Windows.Forms.Panel();
            this.cmdAideGridRepartition = new System.Windows.Forms.Button();
            this.cmdEnregDataGridView = new System.Windows.Forms.Button();
            this.cmdAddOneLineInDataGrid = new System.Windows.Forms.Button();
            this.cmdDelOneLineInDataGrid04 = new System.Windows.Forms.Button();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblTotalHeures = new System.Windows.Forms.Label();
            this.lblTotalPourcentage = new System.Windows.Forms.Label();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEffectuerRepartition = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBoutonsDataGrid.SuspendLayout();
            this.panelCompteur01.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelForGrid1333
            // 
            this.panelForGrid1333.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForGrid1333.Location = new System.Drawing.Point(21, 24);
            this.panelForGrid1333.Name = "panelForGrid1333";
            this.panelForGrid1333.Size = new System.Drawing.Size(856, 431);
            this.panelForGrid1333.TabIndex = 2;
            // 
            // panelBoutonsDataGrid
            // 
            this.panelBoutonsDataGrid.Controls.Add(this.cmdAideGridRepartition);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdEnregDataGridView);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdAddOneLineInDataGrid);
            this.panelBoutonsDataGrid.Controls.Add(this.cmdDelOneLineInDataGrid04);
            this.panelBoutonsDataGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBoutonsDataGrid.Location = new System.Drawing.Point(0, 24);
            this.panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
            this.panelBoutonsDataGrid.Size = new System.Drawing.Size(21, 431);
            this.panelBoutonsDataGrid.TabIndex = 1;
            // 
            // cmdAideGridRepartition
            // 
            this.cmdAideGridRepartition.Location = new System.Drawing.Point(0, 105);
            this.cmdAideGridRepartition.Name = "cmdAideGridRepartition";
            this.cmdAideGridRepartition.Size = new System.Drawing.Size(19, 19);
            this.cmdAideGridRepartition.TabIndex = 3;
            this.cmdAideGridRepartition.Text = "?";
            this.cmdAideGridRepartition.UseVisualStyleBackColor = true;
            // 
            // cmdEnregDataGridView
            // 
            this.cmdEnregDataGridView.Image = EnumResources.save;
            this.cmdEnregDataGridView.Location = new System.Drawing.Point(0, 81);
            this.cmdEnregDataGridView.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEnregDataGridView.Name = "cmdEnregDataGridView";
            this.cmdEnregDataGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEnregDataGridView.Size = new System.Drawing.Size(19, 19);
            this.cmdEnregDataGridView.TabIndex = 2;
            this.cmdEnregDataGridView.UseVisualStyleBackColor = true;
            // 
            // cmdAddOneLineInDataGrid
            // 
            this.cmdAddOneLineInDataGrid.Image = EnumResources.Ajouter;
            this.cmdAddOneLineInDataGrid.Location = new System.Drawing.Point(0, 36);
            this.cmdAddOneLineInDataGrid.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAddOneLineInDataGrid.Name = "cmdAddOneLineInDataGrid";
            this.cmdAddOneLineInDataGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddOneLineInDataGrid.Size = new System.Drawing.Size(19, 19);
            this.cmdAddOneLineInDataGrid.TabIndex = 0;
            this.cmdAddOneLineInDataGrid.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineInDataGrid04
            // 
            this.cmdDelOneLineInDataGrid04.Image = EnumResources.Supprimer;
            this.cmdDelOneLineInDataGrid04.Location = new System.Drawing.Point(0, 58);
            this.cmdDelOneLineInDataGrid04.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdDelOneLineInDataGrid04.Name = "cmdDelOneLineInDataGrid04";
            this.cmdDelOneLineInDataGrid04.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDelOneLineInDataGrid04.Size = new System.Drawing.Size(19, 19);
            this.cmdDelOneLineInDataGrid04.TabIndex = 1;
            this.cmdDelOneLineInDataGrid04.UseVisualStyleBackColor = true;
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblTotalHeures);
            this.panelCompteur01.Controls.Add(this.lblTotalPourcentage);
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 455);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(877, 31);
            this.panelCompteur01.TabIndex = 3;
            // 
            // lblTotalHeures
            // 
            this.lblTotalHeures.AutoSize = true;
            this.lblTotalHeures.Location = new System.Drawing.Point(693, 9);
            this.lblTotalHeures.Name = "lblTotalHeures";
            this.lblTotalHeures.Size = new System.Drawing.Size(72, 13);
            this.lblTotalHeures.TabIndex = 2;
            this.lblTotalHeures.Text = "Total heures :";
            // 
            // lblTotalPourcentage
            // 
            this.lblTotalPourcentage.AutoSize = true;
            this.lblTotalPourcentage.Location = new System.Drawing.Point(534, 9);
            this.lblTotalPourcentage.Name = "lblTotalPourcentage";
            this.lblTotalPourcentage.Size = new System.Drawing.Size(48, 13);
            this.lblTotalPourcentage.TabIndex = 1;
            this.lblTotalPourcentage.Text = "Total % :";
            // 
            // lblCompteur01
            // 
            this.lblCompteur01.AutoSize = true;
            this.lblCompteur01.Location = new System.Drawing.Point(12, 9);
            this.lblCompteur01.Name = "lblCompteur01";
            this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
            this.lblCompteur01.TabIndex = 0;
            this.lblCompteur01.Text = "lblCompteur01";
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(877, 24);
            this.MenuStrip1.TabIndex = 0;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FichierToolStripMenuItem
            // 
            this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.FichierToolStripMenuItem.Text = "Fichier";
            // 
            // mnuFermerToolStripMenuItem
            // 
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.mnuFermerToolStripMenuItem.Text = "Fermer";
            // 
            // TraitementsToolStripMenuItem
            // 
            this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEffectuerRepartition});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuEffectuerRepartition
            // 
            this.mnuEffectuerRepartition.Name = "mnuEffectuerRepartition";
            this.mnuEffectuerRepartition.Size = new System.Drawing.Size(249, 22);
            this.mnuEffectuerRepartition.Text = "Effectuer la répartition du budget";
            // 
            // FrmRepartBudget03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 486);
            this.Controls.Add(this.panelForGrid1333);
            this.Controls.Add(this.panelBoutonsDataGrid);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.MenuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRepartBudget03";
            this.Text = "Répartition du budget de la mission en fonction d\'un pourcentage";
            this.panelBoutonsDataGrid.ResumeLayout(false);
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
