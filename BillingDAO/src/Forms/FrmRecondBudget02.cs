/*
 * Shows a grid of detailed budget lines and lets the user reconduct existing budgets or create new
 * ones from a model. On Load the form reads the default filter, builds the grid in code, sets up
 * its context menu, adapts the label, menu and title to gszTypeTraitement, then has
 * ClassesDAO.RecondBudgets02 fill the grid. Each later event builds fresh StruGridGenerForm and
 * StruRecondPriberel objects and fills them from the form's fields through the two TransfDatasTo
 * methods. It then hands them to RecondBudgets02, GestionCodeProduit11 or DataGridView01, so no
 * structure outlives a single event. The caller must set the public g fields before the form
 * loads, and gbLeaveDtgGridFrm decides whether leaving a row runs the line check.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
// ------------------------------------------------------
// Options :
// ReSharper disable MemberCanBeMadeStatic.Local
// ReSharper disable ConvertIfStatementToNullCoalescingAssignment
// ReSharper disable NotAccessedField.Local

namespace BillingDAO.Forms
{
    /// <summary>   Reconduction des budgtes détaillés
    ///             =================================
    /// </summary>
    // ReSharper disable once ClassNeverInstantiated.Global
    public class FrmRecondBudget02 : Form
    {
        // Description de la classe FrmRecondBudget02 ****************************

        private CustomDataGridView dtgGrid;

        /// <summary>
        /// Filled once in Load by AppliFiltrePrcp01 and copied into both structures on every
        /// transfer; before Load runs it holds only its default value.
        /// </summary>
        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;

        /// <summary>
        /// Set to true by the grid's Leave event and to false by GotFocus and at the end of Load.
        /// RowValidating runs the line check only while it is false, so focus moving out of the
        /// grid is not held back by an invalid row.
        /// </summary>
        private bool gbLeaveDtgGridFrm;
        /// <summary>
        /// These public fields are the form's input and must be set by the caller before Load.
        /// TransfDatasToStruRecondPriberel copies them on each event, so the form keeps no copy of
        /// its own.
        /// </summary>
        public string gszOrigDataRecondBudgetBudget;
        public int? gvlNoEnregMisOld;
        public int? gvlNoEnregMisNew;
        public string gszCodeDossier;
        public string gszTypeGestionBudgetMissionReconduit;
        /// <summary>
        /// Drives the switch in Load. One of "RECOND_PRIBEREL_ONE_MISS",
        /// "RECOND_PRIBEREL_DOSSALLDOSS" or "CREER_PRIBEREL_RAFALE_FROM_MODELE" gets matching
        /// texts; any other value keeps the designer menu text and leaves an empty verb in the
        /// label.
        /// </summary>
        public string gszTypeTraitement;
        /// <summary>
        /// Besides going into the reconduction structure, this value is added to the end of the
        /// window title when the treatment is not a mission reconduction.
        /// </summary>
        public string gszCodeModele;
        public string gszTypeGestionBudgetMissionCree;
        public int? gvlYearForCreerPriberel;
        public string gszCodeApplicationTmiForCreePriberel;

        /// <summary>
        /// The InitializeComponent shown here never assigns this container, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The constructor sets this and ClassesDAO before building the three helpers below,
        /// because each helper is given these same two objects.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private DataGridView01 DataGridView01 { get; set; }

        private CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }

        /// <summary>
        /// Created empty when the form is built, filled with four items in Load, and handed to the
        /// grid structure on every transfer so the grid routines can attach it.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxGridDeverrouillerFrm = new ContextMenuStrip();

        // Description des constructeurs ******************************************

        /// <summary>   FrmRecondBudget02 initializer.
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        // ---------------------------------------------------------------------------------
        // Nom de la méthode : FrmRecondBudget02()
        // ---------------------------------------------------------------------------------
        public FrmRecondBudget02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both DAO objects are stored first because the helpers built next are given them, and
            // every handler later depends on them.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO; 
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(ArgumentsDAO, ClassesDAO);
            // Gets its source from ArgumentsDAO at construction time; Load then uses it to read
            // the default filter into gStrFiltrePrcp01.
            this.AppliFiltrePrcp01 =
                new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            // Must run before the Click subscriptions below, because the menu items only exist
            // after this call; subscribing earlier would throw a NullReferenceException.
            InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            // The grid, context menu, texts and data are all set up in this Load handler, not in
            // the constructor, so dtgGrid is null until the form loads.
            this.Load += FrmRecondBudget02_Load;

            // Each item of the "Traitements" and "Fichier" menus is wired here to its handler. The
            // designer code does not subscribe any events itself.
            this.mnuReconduireBudgets.Click += mnuReconduireBudgets_Click;
            this.mnuCocherToutesLesLignesToolStripMenuItem.Click += mnuCocherToutesLesLignesToolStripMenuItem_Click;
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Click += mnuDecocherToutesLesLignesToolStripMenuItem_Click;
            this.mnuExporterVersExcelToolStripMenuItem.Click += mnuExporterVersExcelToolStripMenuItem_Click;
            this.mnuFermerToolStripMenuItem.Click += mnuFermerToolStripMenuItem_Click;
            this.mnuAffectCollabLigneSelectToolStripMenuItem.Click += mnuAffectCollabLigneSelectToolStripMenuItem_Click;
            this.mnuAffectPeriodLigneSelectToolStripMenuItem.Click += mnuAffectPeriodLigneSelectToolStripMenuItem_Click;
        }

        // Description des routines internes **************************************

        // ------------------------------------------------------------------------
        // Nom de la routine : TransfDatasToStruRecondPriberel           | Date : 02/12/2022 
        // But du programme  : Transfert des données del'application copie vers  
        //                     la structure du module
        // ---------------------------------------------------------------------------
        private void TransfDatasToStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {
            // The argument is replaced by a new instance, so nothing the caller set on it
            // beforehand is kept; only the values assigned in this method reach the callee.
            strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();

            // Shares the current ArgumentsDAO.strArg with the structure, so a change made to it
            // elsewhere is seen at the next event.
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;

            // Holds the filter read in Load; every later handler therefore works against that same
            // filter.
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            // Runs before the assignments below, and the last of them writes
            // szCodeApplicationTmiForCreePriberel from the public field, so that assignment is the
            // value left in the member.
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            // The public fields are read again on every call, so whatever the caller set is used
            // at each event. A field left null stays null here. Names change on the way:
            // gszCodeDossier goes to szCodeDossierOrModele, gszCodeModele to
            // szCodeModeleForCreePriberel, gvlYearForCreerPriberel to vlYearForCreePriberel.
            strRecondPriberelArg.szOrigDataRecondBudgetBudget = gszOrigDataRecondBudgetBudget;
            // Nullable values pass through unchanged; a null here reaches RecondBudgets02 as null.
            strRecondPriberelArg.vlNoEnregMisOld = gvlNoEnregMisOld;
            strRecondPriberelArg.vlNoEnregMisNew = gvlNoEnregMisNew;
            strRecondPriberelArg.szCodeDossierOrModele = gszCodeDossier;
            strRecondPriberelArg.szTypeGestionBudgetMissionReconduit = gszTypeGestionBudgetMissionReconduit;
            strRecondPriberelArg.szTypeGestionBudgetMissionCree = gszTypeGestionBudgetMissionCree;
            strRecondPriberelArg.szCodeModeleForCreePriberel = gszCodeModele;
            strRecondPriberelArg.vlYearForCreePriberel = gvlYearForCreerPriberel;
            strRecondPriberelArg.szCodeApplicationTmiForCreePriberel = gszCodeApplicationTmiForCreePriberel;
        }

        // ---------------------------------------------------------------------------
        // Nom de la routine : TransfDatasToStruGridGenerFrm      Date CREA: 19/02/2021  MAJ : 26/08/2021  
        // But du programme  : Transfert des données du strucure de la vue sur la structure GridGenerForm
        // ---------------------------------------------------------------------------
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Like the other transfer, this discards the instance the caller passed and builds a
            // new one, so only what is set below survives.
            strGridGenerFormArg = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormArg.Initialize();
            // Uses the same shared argument object as the reconduction structure, so both
            // structures handed to RecondBudgets02 see the same arguments.
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;

            strGridGenerFormArg.strFiltrePrcp01 = gStrFiltrePrcp01;

            // Recherche le code pays et le nb de décimales de la monnaie
            // ==========================================================
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();

            // The grid only exists after AddDataGridFrm, which is why Load calls that method
            // before its first transfer; a transfer made earlier would pass null.
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            // The label doubles as the form's instruction line, which Load sets after this
            // transfer.
            strGridGenerFormArg.lblCompteur = lblCompteur01;
            // Column index 1 is given as the checkbox column for the check and uncheck routines,
            // so the grid loaded by RecondBudgets02 is expected to keep its checkbox there.
            strGridGenerFormArg.lNoColCocherDecocher = 1;

            // Passing the form's own menu lets the grid routines show the four check items built
            // in Load.
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = contextMenuChkBoxGridDeverrouillerFrm;

            // gszTypeTraitement reaches only this structure, not StruRecondPriberel. Load reads it from
            // here to choose the label and menu texts.
            strGridGenerFormArg.szTypeTraitement = gszTypeTraitement;
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : contextMenuGridDeverrouillerFrm_Click     Date CREA: 19/02/2021 
        // But du programme  : Gestion des items du contexte menu des lignes de la vue 
        //                     A utiliser pour les vues ou plusieurs lignes peuvent être cochées.
        // ---------------------------------------------------------
        // Date revue     : 25/08/2021
        // ---------------------------------------------------------------------------
        private void contextMenuGridDeverrouillerFrm_Click(object sender, EventArgs e)
        {
            // Called for every item of the context menu. The clicked item's Name, set in
            // InitialiseContextMenuStripGridDeverrouillerFrm, is the action key, so a renamed item
            // would fall through the switch and do nothing.
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);

            // The action is stored in the structure because the GestionCodeProduit11 routines read
            // it there to know whether to check or uncheck.
            strGridGenerFormLoc.szActionCocherDecocher = ((ToolStripMenuItem) sender).Name;

            switch (strGridGenerFormLoc.szActionCocherDecocher)
            {
                // "cocher" and "decocher" act on the selected lines through the multi-line
                // routine. Both share one call, which tells them apart by szActionCocherDecocher.
                case "cocher":
                case "decocher":
                {
                    ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(
                        ref strGridGenerFormLoc);
                    break;
                }
                // "toutCocher" and "toutDecocher" act on every line through the header-column
                // routine, the same call the two Traitements menu items make.
                case "toutCocher":
                case "toutDecocher":
                {
                    ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(
                        ref strGridGenerFormLoc);
                    break;
                }
            }
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : InitialiseContextMenuStripGridDeverrouillerFrm     Date CREA: 19/02/2021 
        // But du programme  : Initialiser les 4 items du contexte menu : Cocher, Décocher, Tout cocher
        //                     ou Tout décocher
        // ---------------------------------------------------------
        // Date revue     : 25/08/2021
        // ---------------------------------------------------------------------------
        private void InitialiseContextMenuStripGridDeverrouillerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Effacer le contextmenu créé par défaut
            // ======================================
            contextMenuChkBoxGridDeverrouillerFrm.Items.Clear();

            // Items.Clear() runs first, so calling this setup again rebuilds the four items rather
            // than duplicating them. Each item's Name must match a case in
            // contextMenuGridDeverrouillerFrm_Click.
            var toolStripItemCocher = new ToolStripMenuItem();
            toolStripItemCocher.Name = "cocher";
            toolStripItemCocher.Text = "Cocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(toolStripItemCocher);
            toolStripItemCocher.Click += contextMenuGridDeverrouillerFrm_Click;

            // The variable is reused for each new item; every item gets its own Click subscription
            // to the same handler.
            toolStripItemCocher = new ToolStripMenuItem();
            toolStripItemCocher.Name = "decocher";
            toolStripItemCocher.Text = "Décocher les lignes sélectionnées";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(toolStripItemCocher);
            toolStripItemCocher.Click += contextMenuGridDeverrouillerFrm_Click;

            // Items three and four act on all lines, the same effect as the matching Traitements
            // menu entries.
            toolStripItemCocher = new ToolStripMenuItem();
            toolStripItemCocher.Name = "toutCocher";
            toolStripItemCocher.Text = "Cocher toutes les lignes";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(toolStripItemCocher);
            toolStripItemCocher.Click += contextMenuGridDeverrouillerFrm_Click;

            toolStripItemCocher = new ToolStripMenuItem();
            toolStripItemCocher.Name = "toutDecocher";
            toolStripItemCocher.Text = "Décocher toutes les lignes";
            contextMenuChkBoxGridDeverrouillerFrm.Items.Add(toolStripItemCocher);
            toolStripItemCocher.Click += contextMenuGridDeverrouillerFrm_Click;
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : AddDataGridFrm
        // But du programme  : CreateAndAddDatagrid
        // ---------------------------------------------------------------------------
        private void AddDataGridFrm()
        {
            // The grid is created in code rather than by the designer, which is why
            // InitializeComponent only provides the empty panel that holds it.
            dtgGrid = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
            Controls.Add(dtgGrid);

            // A control has a single parent, so this second Add moves the grid out of the form's
            // Controls into panelForGrid333, where it stays.
            panelForGrid333.Controls.Add(dtgGrid);

            // With Dock set to Fill the panel lays the grid out to its own size, so the location
            // and size set next have no lasting effect.
            dtgGrid.Dock = DockStyle.Fill;
            dtgGrid.Location = new Point(2, 2);
            dtgGrid.Margin = new Padding(3, 3, 3, 3);
            dtgGrid.Size = new Size(700, 550);

            // These five events go to DataGridView01, which handles them the same way for any
            // grid.
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;

            dtgGrid.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
            dtgGrid.CellLeave += dtgDataGridView_CellLeave;
            dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
            dtgGrid.CellParsing += dtgDataGridView_CellParsing;

            // These handlers belong to this form: they validate, open choice windows and track
            // whether focus is still in the grid.
            dtgGrid.CellValidated += dtgViewForRecondPriberelDet01_CellValidated;
            dtgGrid.CellMouseClick += dtgViewForRecondPriberelDet01_CellMouseClick;
            dtgGrid.CellMouseDoubleClick += dtgViewForRecondPriberelDet01_CellMouseDoubleClick;
            dtgGrid.RowValidating += dtgViewForRecondPriberelDet01_RowValidating;
            dtgGrid.Leave += dtgViewForRecondPriberelDet01_Leave;
            dtgGrid.GotFocus += dtgViewForRecondPriberelDet01_GotFocus;
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : dtgViewForRecondPriberelDet01_GotFocus        Date CREA: 29/08/2021 
        // But du programme  : Indiquer que l'on est dans le dtgGrid
        // ---------------------------------------------------------------------------
        private void dtgViewForRecondPriberelDet01_GotFocus(object sender, EventArgs e)
        {
            // On est dans le dtgGrid
            // ======================
            gbLeaveDtgGridFrm = false;
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : dtgViewForRecondPriberelDet01_Leave   Date CREA: 27/08/2021  
        // ---------------------------------------------------------------------------
        private void dtgViewForRecondPriberelDet01_Leave(object sender, EventArgs e)
        {
            // Force à quitter le dtgGrid
            // ==========================
            gbLeaveDtgGridFrm = true;
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : dtgViewForRecondPriberelDet01_RowValidating   Date CREA: 27/08/2021  
        // ---------------------------------------------------------------------------
        private void dtgViewForRecondPriberelDet01_RowValidating(object sender,
            DataGridViewCellCancelEventArgs args)
        {
            // New structures are built on every row change because the form keeps none between
            // events.
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // Validation de la ligne
            // ======================
            if (!gbLeaveDtgGridFrm) // Test si on est toujours dans le dtgGrid ou pas
            {
                // Both structures are filled only when the line check will actually run, so
                // leaving the grid costs no transfer.
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
                TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

                // When the check on the row being left fails, Cancel keeps the user on that row.
                // The current cell then moves to the zone the check reported, so a failure on row
                // 3 with lNoZoneInError 5 puts the cursor on row 3, zone 5.
                if (!ClassesDAO.RecondBudgets02.bTesterOneLineForForRecondPriberelDet(ref strGridGenerFormLoc,
                        ref strRecondPriberelLoc, args.RowIndex))
                {
                    args.Cancel = true;
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGrid, args.RowIndex,
                        strRecondPriberelLoc.lNoZoneInError, true);
                }
            }
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : dtgViewForRecondPriberelDet01_CellValidated            Date CREA: Date inconnue  
        // ---------------------------------------------------------------------------
        private void dtgViewForRecondPriberelDet01_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after each edited cell is accepted; RecondBudgets02 receives both the row and
            // the column so it can react to the cell just changed.
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // Ligne de saisie, on ne traite pas !
            // ====================================
            if (((CustomDataGridView) sender).Rows[e.RowIndex].IsNewRow) return;

            // Transfers happen only after the new-row test, so the empty entry row at the bottom
            // of the grid never reaches RecondBudgets02.
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            ClassesDAO.RecondBudgets02.dtgViewForRecondPriberelDetCellValidated(ref strGridGenerFormLoc, ref strRecondPriberelLoc,
                e.RowIndex, e.ColumnIndex);
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : appelFenetresChoixForRecondPriberelDet01Frm     Date CREA: 09/03/2021  
        // ---------------------------------------------------------------------------
        private void appelFenetresChoixForRecondPriberelDet01Frm(int lRowIndexArg, int iColumnIndexArg,
            DataGridViewCellMouseEventArgs e)
        {
            // Shared by the double-click and right-click handlers, which both pass only real rows
            // (index 0 or more). Double-click does so for any mouse button, right-click only for
            // the right one.
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);


            // The mouse arguments are passed on untouched, so the choice routine can read the
            // button and position itself.
            ClassesDAO.RecondBudgets02.AppelFenetresChoixForRecondPriberelDet(ref strGridGenerFormLoc, ref strRecondPriberelLoc,
                lRowIndexArg, iColumnIndexArg, e);
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : dtgViewForRecondPriberelDet01_CellMouseDoubleClick     Date CREA: 08/12/2022  
        // But du programme  : Double clic -> On appelle la fenêtre de choix 
        // ---------------------------------------------------------------------------
        private void dtgViewForRecondPriberelDet01_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Surtout pour la cellule doble-clicked !
            // =======================================
            if (e.RowIndex >= 0) appelFenetresChoixForRecondPriberelDet01Frm(e.RowIndex, e.ColumnIndex, e);
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : dtgViewForRecondPriberelDet01_CellMouseClick     Date CREA: 28/08/2020
        // But du programme  : Clic droit -> On appelle la fenêtre de choix
        // ---------------------------------------------------------------------------
        private void dtgViewForRecondPriberelDet01_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Uniquement pour le clic droit sur une ligne
            // ===========================================
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
                appelFenetresChoixForRecondPriberelDet01Frm(e.RowIndex, e.ColumnIndex, e);
        }

        // Description des routines d'événements ***********************************

        private void FrmRecondBudget02_Load(object sender, EventArgs e)
        {
            // The steps below depend on order: the filter is read and the grid added before the
            // first transfer, so both reach the structures. The texts are set before the data is
            // loaded, and the flag is reset last.
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // --------------------------------
            // Recherche du filtre par défaut :
            // --------------------------------
            gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

            // Ajouter la DataGrid à Form1 dynamiquement
            // ==========================================
            AddDataGridFrm();

            // These structures are reused for the title test and the data load below, so both see
            // the same state.
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            // Crér les lignes du context menu pour la form
            // ============================================
            InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormLoc);

            // The label text is built from a fixed start, a verb chosen by the switch and a fixed
            // end.
            string szTypeTraitementLoc;
            string szTexte = "Cliquer sur le menu 'Traitements' pour ";
            string szTxtMenu = mnuReconduireBudgets.Text;
            // Example: with "CREER_PRIBEREL_RAFALE_FROM_MODELE", the label reads "Cliquer sur le menu
            // 'Traitements' pour créer les budgets" and the menu item becomes "Créer les budgets".
            // Both reconduction types keep the designer text "Reconduire les budgets". Any other
            // type leaves an empty verb, giving "... pour  les budgets".
            switch (strGridGenerFormLoc.szTypeTraitement)
            {
                // The two reconduction cases give the same verb and keep the designer's menu text.
                case "RECOND_PRIBEREL_ONE_MISS":
                    szTypeTraitementLoc = "reconduire";
                    break;
                case "RECOND_PRIBEREL_DOSSALLDOSS":
                    szTypeTraitementLoc = "reconduire";
                    break;
                // Only this case renames the menu item, so the same Click handler then runs under
                // the creation label.
                case "CREER_PRIBEREL_RAFALE_FROM_MODELE":
                    szTypeTraitementLoc = "créer";
                    szTxtMenu = "Créer les budgets";
                    break;
                // Any unknown type leaves an empty verb and the designer menu text.
                default:
                    szTypeTraitementLoc = "";
                    break;
            }

            // For example, a verb of "reconduire" gives "Cliquer sur le menu 'Traitements' pour
            // reconduire les budgets".
            szTexte = szTexte + szTypeTraitementLoc + " les budgets";

            lblCompteur01.Text = szTexte;
            mnuReconduireBudgets.Text = szTxtMenu;

            // Personnalisation du titre
            // =========================
            if (ClassesDAO.RecondBudgets02.bTraitementEstRecondPriberelMissions(ref strGridGenerFormLoc, ref strRecondPriberelLoc))
                this.Text = "Reconduction des budgets détaillés";
            else
                this.Text = "Création des budgets des temps - Définition des activités - " + gszCodeModele;

            // OK. maintenant on charge le tableau des phases
            // ==============================================
            ClassesDAO.RecondBudgets02.ChargerTableauGeneriqueForRecondPriberelDetForForm(ref strGridGenerFormLoc,
                ref strRecondPriberelLoc);

            // Cleared after the data load so the first row change made by the user runs the line
            // check.
            gbLeaveDtgGridFrm = false;

            // Définir le focus sur le datagridview
            // ====================================
            if (dtgGrid.CanFocus) this.ActiveControl = dtgGrid;
        }

        // ----------------------------------------------------------------------------
        // Nom de la routine : mnuReconduireBudgets_Click                  Date : 08/12/22
        // ---------------------------------------------------------------------------
        private void mnuReconduireBudgets_Click(object sender, EventArgs e)
        {
            // -------------------------
            // Déclaration des variables
            // -------------------------

            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            // The current row is checked before anything is written, so an invalid line stops the
            // whole treatment.
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // Traitement
            // ==========
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            bool bRetour;

            // With no rows there is nothing to check; RecondBudgets01 shows its own message and
            // bRetour stays false.
            if (dtgGrid.Rows.Count > 0)
                bRetour =
                    ClassesDAO.RecondBudgets02.bTesterOneLineForForRecondPriberelDet(ref strGridGenerFormLoc,
                        ref strRecondPriberelLoc,
                        dtgGrid.CurrentRow.Index);
            else
            {
                bRetour = false;
                ClassesDAO.RecondBudgets01.DialogBoxEnregImpossibleInGridWithoutLine();
            }

            if (bRetour)
            {
                // Handles both the detailed and the global case from the same structures, and
                // reports through bReconduire whether it went through.
                ClassesDAO.RecondBudgets02.ReconduireBudgetMissionDetOrGlob(ref strGridGenerFormLoc, ref strRecondPriberelLoc);

                // The form closes only when the treatment sets bReconduire; otherwise it stays
                // open and focus goes back to the grid.
                if (strRecondPriberelLoc.bReconduire)
                {
                    Close();
                }
            }

            // Définir le focus sur le datagridview
            // ====================================
            if (dtgGrid.CanFocus) this.ActiveControl = dtgGrid;
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : mnuCocherToutesLesLignesToolStripMenuItem_Click     Date CREA: 19/02/2021  
        // ---------------------------------------------------------------------------
        private void mnuCocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Check-all needs no reconduction data, so only the grid structure is built and filled
            // here.
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);

            // Sets the same key the context menu item "toutCocher" uses, so both paths give the
            // same result.
            strGridGenerFormLoc.szActionCocherDecocher = "toutCocher";

            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : mnuDecocherToutesLesLignesToolStripMenuItem_Click     Date CREA: 19/02/2021  
        // ---------------------------------------------------------------------------
        private void mnuDecocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same steps as the check-all item, with the opposite action key.
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            strGridGenerFormLoc.Initialize();

            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);

            strGridGenerFormLoc.szActionCocherDecocher = "toutDecocher";

            ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
        }

        // ------------------------------------------------------------------------
        // Nom de la routine : mnuExporterVersExcelToolStripMenuItem_Click     Date CREA: 02/12/2022  
        // ---------------------------------------------------------------------------
        private void mnuExporterVersExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both structures are filled because the export routine receives the reconduction data
            // as well as the grid.
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // Traitement
            // ==========
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            // The third argument is passed as true; its effect is decided inside RecondBudgets02.
            ClassesDAO.RecondBudgets02.ExporterVersExcelRecondPriberelDetaille(ref strGridGenerFormLoc, ref strRecondPriberelLoc,
                true);
            // Définir le focus sur le datagridview
            // ====================================
            if (dtgGrid.CanFocus) this.ActiveControl = dtgGrid;
        }

        /// <summary>
        /// Only closes the form; any rows changed but not saved are handled by whatever the close
        /// path does elsewhere.
        /// </summary>
        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        // ----------------------------------------------------------------------------
        // Nom de la routine : mnuAffectCollabLigneSelectToolStripMenuItem_Click          Date : 08/12/22
        // ---------------------------------------------------------------------------
        private void mnuAffectCollabLigneSelectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // -------------------------
            // Déclaration des variables
            // -------------------------

            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            // Follows the same steps as the reconduction item: transfer, check the current row,
            // then act only if the check passes.
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // Traitement
            // ==========
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            bool bRetour;

            // On vérifie que le tableau contient au moins une ligne avant de lancer le traitement 'normal'
            // ================================================================

            if (dtgGrid.Rows.Count > 0)
                bRetour =
                    ClassesDAO.RecondBudgets02.bTesterOneLineForForRecondPriberelDet(ref strGridGenerFormLoc,
                        ref strRecondPriberelLoc,
                        dtgGrid.CurrentRow.Index);
            else
            {
                bRetour = false;
                string szErrMess = "Affectation de collaborateur impossible : le tableau est vide";
                ClassesDAO.CopyLibrary.DialogMess(true, szErrMess,
                    "Sage Gestion Cabinet Experts");
            }

            if (bRetour)
            {
                // Runs only after the current row passed its check; the collaborator is applied to
                // the selected lines.
                ClassesDAO.RecondBudgets02.AffCollLineSelectReconduireBudgetMissionDet(ref strGridGenerFormLoc,
                    ref strRecondPriberelLoc);
            }

            // Définir le focus sur le datagridview
            // ====================================
            if (dtgGrid.CanFocus) this.ActiveControl = dtgGrid;
        }

        // ----------------------------------------------------------------------------
        // Nom de la routine : mnuAffectPeriodLigneSelectToolStripMenuItem_Click                  09/12/22
        // ---------------------------------------------------------------------------
        private void mnuAffectPeriodLigneSelectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // -------------------------
            // Déclaration des variables
            // -------------------------

            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(ArgumentsDAO, ClassesDAO);
            // Same steps as the collaborator item, ending in the periodicity routine instead.
            StruRecondPriberel strRecondPriberelLoc = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelLoc.Initialize();
            strGridGenerFormLoc.Initialize();

            // Traitement
            // ==========
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            TransfDatasToStruRecondPriberel(ref strRecondPriberelLoc);

            bool bRetour;

            // On vérifie que le tableau contient au moins une ligne avant de lancer le traitement 'normal'
            // ================================================================

            if (dtgGrid.Rows.Count > 0)
                bRetour =
                    ClassesDAO.RecondBudgets02.bTesterOneLineForForRecondPriberelDet(ref strGridGenerFormLoc,
                        ref strRecondPriberelLoc,
                        dtgGrid.CurrentRow.Index);
            else
            {
                bRetour = false;
                string szErrMess = "Affectation de périodicité impossible : le tableau est vide";
                ClassesDAO.CopyLibrary.DialogMess(true, szErrMess,
                    "Sage Gestion Cabinet Experts");
            }

            if (bRetour)
            {
                // Reached only when the current row is valid; the periodicity is applied to the
                // selected lines.
                ClassesDAO.RecondBudgets02.AffPeriodLineSelectReconduireBudgetMissionDet(ref strGridGenerFormLoc,
                    ref strRecondPriberelLoc);
            }

            // Définir le focus sur le datagridview
            // ====================================
            if (dtgGrid.CanFocus) this.ActiveControl = dtgGrid;
        }

        // =====================================================================================
        // Ajout des méthodes de DataGridView01
        // =====================================================================================

        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Each of these handlers forwards its event unchanged to the DataGridView01 helper
            // built in the constructor.
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        } // CurrentCellDirtyStateChanged()

        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        } // PreviewKeyDown()

        private void dtgDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        } // dtgDataGridView_CellLeave()

        private void dtgDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        } // dtgDataGridView_CellFormatting()

        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        } // dtgDataGridView_CellParsing()

        #region ----------------------------------------------------------------------------------

        /// <summary>   Release unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">    true to release both managed and unmanaged resources; false to
        ///                             release only unmanaged resources.
        /// </param>
        // ---------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // components is checked for null because the designer code shown never creates it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base Form still disposes its child controls, including the grid added to the
            // panel at run time.
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region "Fixed Code"
        /// <summary>   Required method for Designer support - do not modified the contents of this method
        ///             with the code editor. 
        ///             Methode nécessaire pour la prise en charge du concepteur - ne modifiez pas le contenu
        ///             de cette méthode avec l'éditeur de code.
        /// </summary>
        // --------------------------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.panelForGrid333 = new System.Windows.Forms.Panel();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAffectCollabLigneSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAffectPeriodLigneSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReconduireBudgets = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExporterVersExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCompteur01.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCompteur01
            // 
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 492);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(878, 31);
            this.panelCompteur01.TabIndex = 23;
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
            // panelForGrid333
            // 
            this.panelForGrid333.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForGrid333.Location = new System.Drawing.Point(0, 24);
            this.panelForGrid333.Name = "panelForGrid333";
            this.panelForGrid333.Size = new System.Drawing.Size(878, 499);
            this.panelForGrid333.TabIndex = 22;
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(878, 24);
            this.MenuStrip1.TabIndex = 21;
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
            this.mnuCocherToutesLesLignesToolStripMenuItem,
            this.mnuDecocherToutesLesLignesToolStripMenuItem,
            this.ToolStripSeparator1,
            this.mnuAffectCollabLigneSelectToolStripMenuItem,
            this.mnuAffectPeriodLigneSelectToolStripMenuItem,
            this.ToolStripSeparator2,
            this.mnuReconduireBudgets,
            this.mnuExporterVersExcelToolStripMenuItem});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuCocherToutesLesLignesToolStripMenuItem
            // 
            this.mnuCocherToutesLesLignesToolStripMenuItem.Name = "mnuCocherToutesLesLignesToolStripMenuItem";
            this.mnuCocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.mnuCocherToutesLesLignesToolStripMenuItem.Text = "Cocher toutes les lignes";
            // 
            // mnuDecocherToutesLesLignesToolStripMenuItem
            // 
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Name = "mnuDecocherToutesLesLignesToolStripMenuItem";
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Text = "Décocher toutes les lignes";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(333, 6);
            // 
            // mnuAffectCollabLigneSelectToolStripMenuItem
            // 
            this.mnuAffectCollabLigneSelectToolStripMenuItem.Name = "mnuAffectCollabLigneSelectToolStripMenuItem";
            this.mnuAffectCollabLigneSelectToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.mnuAffectCollabLigneSelectToolStripMenuItem.Text = "Affecter un collaborateur aux lignes sélectionnées";
            // 
            // mnuAffectPeriodLigneSelectToolStripMenuItem
            // 
            this.mnuAffectPeriodLigneSelectToolStripMenuItem.Name = "mnuAffectPeriodLigneSelectToolStripMenuItem";
            this.mnuAffectPeriodLigneSelectToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.mnuAffectPeriodLigneSelectToolStripMenuItem.Text = "Affecter une périodicité aux lignes sélectionnées";
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(333, 6);
            // 
            // mnuReconduireBudgets
            // 
            this.mnuReconduireBudgets.Name = "mnuReconduireBudgets";
            this.mnuReconduireBudgets.Size = new System.Drawing.Size(336, 22);
            this.mnuReconduireBudgets.Text = "Reconduire les budgets";
            // 
            // mnuExporterVersExcelToolStripMenuItem
            // 
            this.mnuExporterVersExcelToolStripMenuItem.Name = "mnuExporterVersExcelToolStripMenuItem";
            this.mnuExporterVersExcelToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            this.mnuExporterVersExcelToolStripMenuItem.Text = "Exporter vers Excel";
            // 
            // FrmRecondBudget02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(878, 523);
            this.Controls.Add(this.panelCompteur01);
            this.Controls.Add(this.panelForGrid333);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmRecondBudget02";
            this.Text = "Reconduction des budgets détaillés";
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The designer controls are internal fields, so other code in the same assembly can reach
        /// them; Load changes the texts of lblCompteur01 and mnuReconduireBudgets at run time.
        /// </summary>
        internal System.Windows.Forms.Panel panelCompteur01;
        internal System.Windows.Forms.Label lblCompteur01;
        internal System.Windows.Forms.Panel panelForGrid333;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal ToolStripMenuItem FichierToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem TraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuCocherToutesLesLignesToolStripMenuItem;
        internal ToolStripMenuItem mnuDecocherToutesLesLignesToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator1;
        internal ToolStripMenuItem mnuAffectCollabLigneSelectToolStripMenuItem;
        internal ToolStripMenuItem mnuAffectPeriodLigneSelectToolStripMenuItem;
        internal ToolStripSeparator ToolStripSeparator2;
        /// <summary>
        /// Its text is replaced in Load for the creation treatment, but the Click subscription from
        /// the constructor stays the same.
        /// </summary>
        internal ToolStripMenuItem mnuReconduireBudgets;
        internal ToolStripMenuItem mnuExporterVersExcelToolStripMenuItem;
        #endregion "Fixed Code"
    }
}
