/*
 * Builds a form that shows a grid whose behaviour depends on the processing mode in
 * gszTypeTraitement, together with the context menus offered on its checkbox columns. The
 * constructor stores the two DAO objects, creates the helper objects that share them, then builds
 * the designer controls and wires the Load and close handlers. AddDataGridFrm creates the grid
 * inside panelGrid01 and forwards its common cell events to the DataGridView01 helper. It then
 * adds extra handlers picked by gszTypeTraitement, so that mode must be set before it runs. The
 * Initialise methods refill the context menus, whose items raise the click handlers named in them.
 */
using CalneLia.BillingCore.ConstantsTypes;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmVerrDeverrMiss01 : Form
    {
        /// <summary>
        /// Query helper built in the constructor from the same two DAO objects that the form
        /// receives.
        /// </summary>
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Receives every common grid event through the small forwarding handlers below, so grid
        /// behaviour shared by all modes is handled there and not in this form.
        /// </summary>
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

        public string gszModeleMission;
        public int? gvlYearSelectionOldFrm;

        //CTRL01 - Début
        private ContextMenuStrip ContextMenuRensRefFactActPrevDateActivation = new ContextMenuStrip();
        /// <summary>
        /// Like the menu above, these context menus are created by their field initializers, so
        /// they exist before the constructor body runs. The Initialise methods only clear and
        /// refill their items.
        /// </summary>
        private ContextMenuStrip ContextMenuChkBoxRefFactActPrevLettreMission = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxRefFactActPrevBudget = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxRefFactActPrevMission = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxRefFactActPrevDevisLM = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxAffecterModeleMissionFrm = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxAttributsFacturationModele = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxAttributsRefFactActPrevModele = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxAffecterRspMissionFrm = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxAffecterCalendrierPriberelFrm = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxAffecterTypeBudgMisFrm = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxAffecterInfoBancairesFrm = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkAvecAttributsModeleBudgetFrm = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkImportModeleBudgetFrm = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkRecondPriberelSelonAnnee = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkModifDatesBudget = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxDeverrouillerFrm = new ContextMenuStrip();
        private ContextMenuStrip ContextMenuChkBoxGridDeverrouillerFrm = new ContextMenuStrip();
        /// <summary>
        /// These items are only instantiated here. Nothing in this code gives them text, names or
        /// click handlers.
        /// </summary>
        private ToolStripMenuItem MnuCocherAllLinesModifDatesBudgetToolStripMenuItem = new ToolStripMenuItem();
        private ToolStripMenuItem MnuDecocherAllLinesModifDatesBudgetToolStripMenuItem = new ToolStripMenuItem();
        private ToolStripMenuItem MnuCocherChkRecondPriberelSelonAnneeFrm = new ToolStripMenuItem();
        private ToolStripMenuItem MnuCocherChkModifDatesBudgetFrm = new ToolStripMenuItem();
        private ToolStripMenuItem MnuDeCocherChkRecondPriberelSelonAnneeFrm = new ToolStripMenuItem();
        private ToolStripMenuItem MnuDeCocherChkModifDatesBudgetFrm = new ToolStripMenuItem();
        private ToolStripMenuItem MnuCocherAllLinesImporterModelePriberelToolStripMenuItem = new ToolStripMenuItem();
        private ToolStripMenuItem MnuDecocherAllLinesImporterModelePriberelToolStripMenuItem = new ToolStripMenuItem();
        private ToolStripMenuItem MnuCocherChkAvecAttributsModeleBudgetFrm = new ToolStripMenuItem();
        private ToolStripMenuItem MnuDecocherChkAvecAttributsModeleBudgetFrm = new ToolStripMenuItem();
        private ToolStripMenuItem MnuCocherChkImportModeleBudgetFrm = new ToolStripMenuItem();
        private ToolStripMenuItem MnuDeCocherChkImportModeleBudgetFrm = new ToolStripMenuItem();

        //CTRL01 - Fin

        public FrmVerrDeverrMiss01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            // Stored first because the helpers created below read these values; the last two
            // helpers take them through the properties rather than the parameters, which hold the
            // same objects.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(ArgumentsDAO, ClassesDAO);
            GestionEnvoiMailsFact01 = new BillingDAO.ImprModeleFactAndMP100.GestionEnvoiMailsFact01(ArgumentsDAO, ClassesDAO);
            FacturesGrid01 = new BillingDAO.ImprModeleFactAndMP100.FacturesGrid01(ArgumentsDAO, ClassesDAO);

            // Designer controls such as FermerToolStripMenuItem exist only after this call, so the
            // Click subscription below must stay after it.
            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            // The Load handler is attached in code rather than by the designer, so removing this
            // line silently skips the form's load logic.
            this.Load += new EventHandler(FrmVerrDeverrMiss01_Load);
            this.FermerToolStripMenuItem.Click += new EventHandler(FermerToolStripMenuItem_Click);
        }

        //CTRL01 - Début
        private bool gbAfficherToutesMissions = false;
        private bool gbAfficherToutesFactures = false;
        /// <summary>
        /// Null until AddDataGridFrm runs; each call to that method replaces it with a new grid.
        /// </summary>
        private BillingDAO.Libraries.CustomDataGridView dtgGrid;

        /// <summary>
        /// Like the four handlers that follow, this only passes sender and event arguments to the
        /// DataGridView01 helper, so every grid shares the same dirty-state, key, cell-leave,
        /// formatting and parsing logic.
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
        private void AddDataGridFrm()
        {
            // A new grid is built on every call, so calling this twice leaves the earlier grid's
            // handlers attached to a control the field no longer points to.
            dtgGrid = new BillingDAO.Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
            // Read-only is set here, before any data or mode handlers are attached, when the form
            // has read-only rights.
            if (gbDroitsLectureSeuleFrm == true)
                dtgGrid.ReadOnly = true;
            // A WinForms control can have only one parent, so adding it to panelGrid01 on the next
            // line moves it out of the form's own collection. The grid ends up inside the panel,
            // where Dock.Fill makes it fill that panel.
            this.Controls.Add(dtgGrid);
            panelGrid01.Controls.Add(dtgGrid);
            dtgGrid.Dock = DockStyle.Fill;

            // The shared handlers are subscribed before the mode-specific ones, so for an event
            // with two handlers the shared forwarder always runs first.
            dtgGrid.CurrentCellDirtyStateChanged += new EventHandler(dtgGrid_CurrentCellDirtyStateChanged);
            dtgGrid.PreviewKeyDown += new PreviewKeyDownEventHandler(dtgDataGridView_PreviewKeyDown);
            dtgGrid.CellLeave += new DataGridViewCellEventHandler(dtgDataGridView_CellLeave);
            dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgDataGridView_CellFormatting);
            dtgGrid.CellParsing += new DataGridViewCellParsingEventHandler(dtgDataGridView_CellParsing);

            //-------------------------------------------------

            switch (gszTypeTraitement)
            {
                // Mode handlers are added on top of the shared ones. In this mode CellFormatting
                // gets a second handler, which runs after the shared formatter and copies the
                // column-13 header tooltip onto each cell.
                case "MODIF_DATES_BUDG_MISS01":
                    dtgGrid.CellValidated += new DataGridViewCellEventHandler(dtgDataGridView_CellValidatedForModifDatesBudget);
                    dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgGridModifDatesBudget_CellFormatting);
                    break;
                // Only validation is added for this mode, so formatting comes entirely from the
                // shared helper.
                case "CREER_MISSIONS01":
                    dtgGrid.CellValidated += new DataGridViewCellEventHandler(dtgDataGridView_CellValidatedForCreerMission01);
                    break;
                // The four import modes share one formatter, which sets tooltips on columns 8 and
                // 9. Any mode not listed, such as MAJ_REFACTACTPREV, gets only the shared
                // handlers.
                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                case "IMP_FACTACTPREV_WITH_ACTIVITES":
                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                   dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(dtgGridImpPlaFactAndFactActPrev_CellFormatting);
                    break;
                case "RECOND_MISS_AVEC_PLAN01":
                    dtgGrid.CellValidated += new DataGridViewCellEventHandler(dtgDataGridView_CellValidatedForRecondMissAvecPlan);
                    break;
            }
        }

        /// <summary>
        /// Gives each data cell of column 13 the tooltip of its column header. For example,
        /// formatting row 3, column 13 sets that cell's ToolTipText to Columns[13].ToolTipText.
        /// </summary>
        private void dtgGridModifDatesBudget_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // This local variable hides the dtgGrid field and uses sender instead, so the handler
            // acts on whichever grid raised the event.
            BillingDAO.Libraries.CustomDataGridView dtgGrid = (BillingDAO.Libraries.CustomDataGridView)sender;
            // RowIndex is -1 for header cells. The check keeps Rows[-1] from being indexed, which
            // would throw.
            if (e.RowIndex >= 0 && e.ColumnIndex.Equals(13))
            {
                dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
            }
        }

        /// <summary>
        /// Same tooltip copy as the column-13 handler, but for columns 8 and 9 in the four import
        /// modes.
        /// </summary>
        private void dtgGridImpPlaFactAndFactActPrev_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            BillingDAO.Libraries.CustomDataGridView dtgGrid = (BillingDAO.Libraries.CustomDataGridView)sender;            
            // Header cells (RowIndex -1) are skipped before any row lookup.
            if (e.RowIndex < 0)
                return;

            // The two cases do the same thing; columns other than 8 and 9 keep whatever tooltip
            // they already had.
            switch (e.ColumnIndex)
            {
                case 8:
                    dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
                    break;
                case 9:
                    dtgGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtgGrid.Columns[e.ColumnIndex].ToolTipText;
                    break;                
            }
        }

        /// <summary>
        /// Filter structure created once per form instance, so it always holds a value rather than
        /// null.
        /// </summary>
        private StruFiltrePrcp01 gStrFiltrePrcp01 = new StruFiltrePrcp01();


        /// <summary>
        /// Designer-managed container and controls; internal visibility lets other code in the same
        /// assembly reach the menu, counter label and panels.
        /// </summary>
        private IContainer components;
        internal MenuStrip MnuStrip01;
        internal ToolStripMenuItem TraitementToolStripMenuItem;
        internal ToolStripMenuItem FermerToolStripMenuItem;
        internal Label lblCompteur01;
        internal Panel panelGrid01;
        internal Panel panelCompteur01;

        /// <summary>
        /// Clearing first keeps repeated calls from stacking duplicate items. The removed items
        /// take their Click subscriptions with them, so the handler fires once per click.
        /// </summary>
        private void InitialiseContextMenuStripDbcModeleMissionFrm()
        {
            this.ContextMenuChkBoxAffecterModeleMissionFrm.Items.Clear();
            // A single entry is built, so this menu always holds exactly one item after the call.
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            MnuTmp.Name = "AffecterRspMission";
            MnuTmp.Text = "Affecter un modèle de mission";
            this.ContextMenuChkBoxAffecterModeleMissionFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxAffecterModeleMission_Click);
        }
        /// <summary>
        /// Rebuilds the one-item responsible-person menu. Only the item Name depends on the mode,
        /// while the Text and the Click handler are the same in every mode.
        /// </summary>
        private void InitialiseContextMenuStripDbcRspMissionFrm()
        {
            this.ContextMenuChkBoxAffecterRspMissionFrm.Items.Clear();
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            switch(gszTypeTraitement)
            {
                // CREER_MISSIONS01 and MAJ_REFACTACTPREV get different item names. Any other mode
                // leaves Name unset, but the item is still added and still raises the same Click
                // handler.
                case "CREER_MISSIONS01":
                    MnuTmp.Name = "AffecterRspMission";
                    break;
                case "MAJ_REFACTACTPREV":
                    MnuTmp.Name = "RensRefFactActPrevRspMission";
                    break;
            }
            MnuTmp.Text = "Affecter un responsable mission";
            this.ContextMenuChkBoxAffecterRspMissionFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxAffecterRspMission_Click);
        }
        /// <summary>
        /// One-item calendar menu, rebuilt from scratch on each call in the same way as the menus
        /// above.
        /// </summary>
        private void InitialiseContextMenuStripDbcCalendrierPriberelFrm()
        {
            this.ContextMenuChkBoxAffecterCalendrierPriberelFrm.Items.Clear();
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            MnuTmp.Name = "AffecterCalendrierPriberel";
            MnuTmp.Text = "Affecter un calendrier";
            this.ContextMenuChkBoxAffecterCalendrierPriberelFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxAffecterCalendrierPriberel_Click);
        }
        /// <summary>
        /// One-item budget-type menu; clearing first keeps its item count at one however often this
        /// runs.
        /// </summary>
        private void InitialiseContextMenuStripDbcTypeBudgMissFrm()
        {
            this.ContextMenuChkBoxAffecterTypeBudgMisFrm.Items.Clear();
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            MnuTmp.Name = "AffecterTypeBudgMiss";
            MnuTmp.Text = "Affecter un type de budget de mission";
            this.ContextMenuChkBoxAffecterTypeBudgMisFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxAffecterTypeBudgMiss_Click);
        }
        /// <summary>
        /// One-item bank-information menu; its text and Click handler are fixed and do not depend
        /// on the mode.
        /// </summary>
        private void InitialiseContextMenuStripDbcTypeInfoBancairesFrm()
        {
            this.ContextMenuChkBoxAffecterInfoBancairesFrm.Items.Clear();
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            MnuTmp.Name = "AffecterInfoBancairesMiss";
            MnuTmp.Text = "Affecter une banque par défaut à la mission";
            this.ContextMenuChkBoxAffecterInfoBancairesFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxAffecterInfoBancaireMiss_Click);
        }
        /// <summary>
        /// Builds a check-all/uncheck-all pair. Both items raise the same Click handler and differ
        /// only in Name and Text, so the sender's Name ("cocher" or "decocher") is what
        /// distinguishes them.
        /// </summary>
        private void InitialiseContextMenuStripChkBoxDeverrouillerFrm()
        {
            this.ContextMenuChkBoxDeverrouillerFrm.Items.Clear();
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            MnuTmp.Name = "cocher";
            MnuTmp.Text = "Tout cocher";
            this.ContextMenuChkBoxDeverrouillerFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxDeverrouillerMiss_Click);
            //
            MnuTmp = new ToolStripMenuItem();
            MnuTmp.Name = "decocher";
            MnuTmp.Text = "Tout décocher";
            this.ContextMenuChkBoxDeverrouillerFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxDeverrouillerMiss_Click);
        }
        /// <summary>
        /// Same check-all/uncheck-all pattern for the model billing-attributes column. One shared
        /// handler receives both items, which are distinguished by their Cocher/Decocher names.
        /// </summary>
        private void InitialiseContextMenuStripChkBoxAttributsFacturationModeleFrm()
        {
            this.ContextMenuChkBoxAttributsFacturationModele.Items.Clear();
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            MnuTmp.Name = "CocherAttributsFacturationModele";
            MnuTmp.Text = "Tout cocher 'Attr. factur. Modèle'";
            this.ContextMenuChkBoxAttributsFacturationModele.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxAttributsFacturationModele_Click);
            //
            MnuTmp = new ToolStripMenuItem();
            MnuTmp.Name = "DecocherAttributsFacturationModele";
            MnuTmp.Text = "Tout décocher 'Attr. factur. Modèle'";
            this.ContextMenuChkBoxAttributsFacturationModele.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxAttributsFacturationModele_Click);
        }
        /// <summary>
        /// Check-all/uncheck-all pair for the model's planned-activity reference attributes, wired
        /// to one shared handler like the pairs above.
        /// </summary>
        private void InitialiseContextMenuStripChkBoxAttributsRefFactActPrevFrm()
        {
            this.ContextMenuChkBoxAttributsRefFactActPrevModele.Items.Clear();
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            MnuTmp.Name = "CocherAttributsRefFactActPrevModele";
            MnuTmp.Text = "Tout cocher 'Attributs 'Ref. act. prévues' du modèle'";
            this.ContextMenuChkBoxAttributsRefFactActPrevModele.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxAttributsRefFactActPrev_Click);
            //
            MnuTmp = new ToolStripMenuItem();
            MnuTmp.Name = "DecocherAttributsRefFactActPrevModele";
            MnuTmp.Text = "Tout décocher 'Attributs 'Ref. act. prévues' du modèle'";
            this.ContextMenuChkBoxAttributsRefFactActPrevModele.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkBoxAttributsRefFactActPrev_Click);
        }
        /// <summary>
        /// Pair of items that check or uncheck the import-budget-model column. Items are cleared
        /// first so reopening the setup does not duplicate them.
        /// </summary>
        private void InitialiseContextMenuStripChkImportModeleBudgetFrm()
        {
            this.ContextMenuChkImportModeleBudgetFrm.Items.Clear();
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            MnuTmp.Name = "CocherChkImportModeleBudget";
            MnuTmp.Text = "Tout cocher 'Importer le modèle de budget'";
            this.ContextMenuChkImportModeleBudgetFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkImportModeleBudget_Click);
            //
            MnuTmp = new ToolStripMenuItem();
            MnuTmp.Name = "DecocherChkImportModeleBudget";
            MnuTmp.Text = "Tout décocher 'Importer le modèle de budget'";
            this.ContextMenuChkImportModeleBudgetFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkImportModeleBudget_Click);
        }
        /// <summary>
        /// Check-all/uncheck-all pair for the column that applies the budget model's attributes,
        /// with both items raising one handler.
        /// </summary>
        private void InitialiseContextMenuStripChkAvecAttributsModeleBudgetFrm()
        {
            this.ContextMenuChkAvecAttributsModeleBudgetFrm.Items.Clear();
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            MnuTmp.Name = "CocherChkAvecAttributsModeleBudget";
            MnuTmp.Text = "Tout cocher 'Avec les attributs du modèle de budget'";
            this.ContextMenuChkAvecAttributsModeleBudgetFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkAvecAttributsModeleBudget_Click);
            //
            MnuTmp = new ToolStripMenuItem();
            MnuTmp.Name = "DecocherChkAvecAttributsModeleBudget";
            MnuTmp.Text = "Tout décocher 'Avec les attributs du modèle de budget'";
            this.ContextMenuChkAvecAttributsModeleBudgetFrm.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkAvecAttributsModeleBudget_Click);
        }

        /// <summary>
        /// Pair for the modify-data column used by the budget-dates mode. The second item's Name
        /// starts with "DeCocher" with a capital C, unlike some other pairs, so any code comparing
        /// these names must match that exact case.
        /// </summary>
        private void InitialiseContextMenuStripChkModifDatesBudgetFrm()
        {
            this.ContextMenuChkModifDatesBudget.Items.Clear();
            ToolStripMenuItem MnuTmp = new ToolStripMenuItem();
            //
            MnuTmp.Name = "CocherChkModifDatesBudget";
            MnuTmp.Text = "Tout cocher 'Modifier les données'";
            this.ContextMenuChkModifDatesBudget.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkModifDatesBudget_Click);
            //
            MnuTmp = new ToolStripMenuItem();
            MnuTmp.Name = "DeCocherChkModifDatesBudget";
            MnuTmp.Text = "Tout décocher 'Modifier les données'";
            this.ContextMenuChkModifDatesBudget.Items.Add(MnuTmp);
            MnuTmp.Click += new EventHandler(this.contextMenuChkModifDatesBudget_Click);
        }
    }
    //CTRL01 - Fin
}
