/*
 * Shows a checkable grid of products or families for one batch task, chosen by gszTypeTraitement,
 * and applies the user's choices when the window closes. The caller sets the public g-prefixed
 * fields after construction and before the form is shown, because the Load handler reads them to
 * build the grid, set the title and pick which loader fills it. Load, FormClosing and every
 * context-menu action build a fresh StruGridGenerForm from the form's fields through
 * TransfDatasToStruGridGenerFrm, then pass it to helpers reached from ClassesDAO. On closing, a
 * yes/no prompt guards the save step for the task, and the rename and delete tasks write their
 * outcome back to public flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Properties;


namespace BillingDAO.Forms
{
    public partial class FrmGridGener01 : Form
    {
        /// <summary>
        /// Passed unchanged into every StruGridGenerForm built in this class;
        /// TransfDatasToStruGridGenerFrm also copies its strArg into each one.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Every grid operation in this form goes through a member reached from here, such as
        /// GestionCodeProduit04 for loading and saving, GestionCodeProduit11 for checking, and
        /// Library for the closing prompt.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Receives the grid events forwarded by the handlers at the end of this class; it is built
        /// in the constructor, so it exists before the grid is created at load.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        #region contextMenu
        /// <summary>
        /// One strip per checkbox column. They are filled at load and reach the helpers only by
        /// being copied into each StruGridGenerForm that TransfDatasToStruGridGenerFrm builds.
        /// </summary>
        ContextMenuStrip ContextMenuChkBoxRenommerCodeProduit = new ContextMenuStrip();
        ContextMenuStrip ContextMenuChkBoxVerrouillerFrm = new ContextMenuStrip();
        ContextMenuStrip ContextMenuChkBoxArchiverFrm = new ContextMenuStrip();
        ContextMenuStrip ContextMenuChkBoxProduitRegrptFrm = new ContextMenuStrip();
        /// <summary>
        /// Row-level menu for the selection-based tasks.
        /// InitialiseContextMenuStripGridDeverrouillerFrm rebuilds its items, and
        /// contextMenuGridDeverrouillerFrm_Click dispatches them by item name.
        /// </summary>
        ContextMenuStrip ContextMenuChkBoxGridFrm = new ContextMenuStrip();
        #endregion

        /// <summary>
        /// Task code that drives every switch in this class, so the caller must set it before the
        /// form is shown. An unlisted value gives a plain grid, the default title, no row menu, a
        /// product load and no save prompt on closing.
        /// </summary>
        public string gszTypeTraitement;
        /// <summary>
        /// When true, the grid is made read-only at creation and every context-menu handler returns
        /// without acting. AddDataGridFrm reads it during Load, so it must be set before the form
        /// is shown.
        /// </summary>
        public bool gbDroitsLectureSeuleFrm;
        /// <summary>
        /// Copied into szCodeCategorieFrm by TransfDatasToStruGridGenerFrm. For the delete and
        /// rename tasks, TP and FD pick the title and any other value gives the generic one. The
        /// annexing, locking and accounting tasks overwrite it in Load.
        /// </summary>
        public string gszCategorieProduit;
        /// <summary>
        /// These three output flags are written only in FormClosing, and only after the user
        /// confirms and the RecupXmlTP01 check returns true. Otherwise they keep whatever value
        /// they held before, so the caller reads them after the form has closed.
        /// </summary>
        public bool gbProduitSupprime;
        public bool gbFamilleSupprimee;
        public bool gbProduitRenomme;
        /// <summary>
        /// Copied unchanged into bNiveauSuperieurArbre of each StruGridGenerForm; nothing else in
        /// this class reads it.
        /// </summary>
        public bool gbNiveauSuperieurArbre;
        /// <summary>
        /// Copied into szCodeFamilleFrm of each StruGridGenerForm and read nowhere else here.
        /// </summary>
        public string gszCodeFamille;
        /// <summary>
        /// Used only by the two annexing tasks, which replace szCodeCategorieFrm with it in Load;
        /// the other tasks use gszCategorieProduit or a fixed code.
        /// </summary>
        public string gszCodeCategorie;


        
        #region Constructeur
        /// <summary>
        /// Builds the helpers first, then the designer controls. The grid is not created here but
        /// in the Load handler, because it depends on public fields the caller sets after
        /// construction.
        /// </summary>
        public FrmGridGener01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(this.ArgumentsDAO, this.ClassesDAO);
            // Must run before Load, because AddDataGridFrm places the grid inside panelGrid01 and
            // TransfDatasToStruGridGenerFrm hands out lblCompteur01.
            this.InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            // Both handlers are subscribed here, so they run for every instance; closing is the
            // only point where the choices are written back.
            this.FormClosing += FrmGridGener01_FormClosing;
            this.Load += FrmGridGener01_Load;
        }

        #endregion

        #region "ContextMenu GridDeverrouillerFrm"

        /// <summary>
        /// Shared Click handler for every item of ContextMenuChkBoxGridFrm. The clicked item's Name
        /// picks the helper, so the names here must match those set in
        /// InitialiseContextMenuStripGridDeverrouillerFrm exactly; for example, toutCocher goes to
        /// CocherDecocherTableauGeneriqueHeaderColumnForForm. A name not listed does nothing.
        /// </summary>
        private void contextMenuGridDeverrouillerFrm_Click(object sender, EventArgs e)
        {
            // TransfDatasToStruGridGenerFrm replaces this instance with a new one, so only fields
            // set after that call reach the helpers; the same holds for every handler below.
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerFormLoc.Initialize();
            if (this.gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
                // In this class only menu items are wired to this handler, so the cast yields the
                // item whose Name becomes the action.
                strGridGenerFormLoc.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
                // Row and whole-column actions go to GestionCodeProduit11, and family-wide ones go
                // to GestionCodeProduit04. Each receives the object with lNoColCocherDecocher
                // already set for the current task by the transfer above.
                switch (strGridGenerFormLoc.szActionCocherDecocher)
                {
                    case "cocher":
                    case "decocher":
                        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref strGridGenerFormLoc);
                        break;
                    case "toutCocher":
                    case "toutDecocher":
                        ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
                        break;
                    case "SelectProduitsFamille":
                    case "DeselectProduitsFamille":
                        ClassesDAO.GestionCodeProduit04.CocherDecocherTableauProduitsWithFamilleCurrentForForm(ref strGridGenerFormLoc);
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the row menu: four check and uncheck items always, plus two family-wide items
        /// unless bSupprimerFamille is true. In Load that flag is set only for SUPPR_FAMILLES,
        /// before this call. The argument is only read, even though it is passed by ref.
        /// </summary>
        private void InitialiseContextMenuStripGridDeverrouillerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Clearing first means a second call replaces the items instead of doubling them and
            // their Click subscriptions.
            this.ContextMenuChkBoxGridFrm.Items.Clear();
            ToolStripMenuItem contextMenuStripChildCocherToutes = new ToolStripMenuItem();
            // contextMenuGridDeverrouillerFrm_Click switches on the Name, not the Text, so the
            // Text can be reworded freely but the Name cannot.
            contextMenuStripChildCocherToutes.Name = "cocher";
            contextMenuStripChildCocherToutes.Text = "Cocher les lignes sélectionnées";
            this.ContextMenuChkBoxGridFrm.Items.Add(contextMenuStripChildCocherToutes);
            contextMenuStripChildCocherToutes.Click += contextMenuGridDeverrouillerFrm_Click;
            ToolStripMenuItem contextMenuStripChildDecocherToutes = new ToolStripMenuItem();
            contextMenuStripChildDecocherToutes.Name = "decocher";
            contextMenuStripChildDecocherToutes.Text = "Décocher les lignes sélectionnées";
            this.ContextMenuChkBoxGridFrm.Items.Add(contextMenuStripChildDecocherToutes);
            contextMenuStripChildDecocherToutes.Click += contextMenuGridDeverrouillerFrm_Click;

            ToolStripMenuItem contextMenuStripChildCocherToutesLignes = new ToolStripMenuItem();
            contextMenuStripChildCocherToutesLignes.Name = "toutCocher";
            contextMenuStripChildCocherToutesLignes.Text = "Cocher toutes les lignes";
            this.ContextMenuChkBoxGridFrm.Items.Add(contextMenuStripChildCocherToutesLignes);
            contextMenuStripChildCocherToutesLignes.Click += contextMenuGridDeverrouillerFrm_Click;
            ToolStripMenuItem contextMenuStripChildDecocherToutesLignes = new ToolStripMenuItem();
            contextMenuStripChildDecocherToutesLignes.Name = "toutDecocher";
            contextMenuStripChildDecocherToutesLignes.Text = "Décocher toutes les lignes";
            this.ContextMenuChkBoxGridFrm.Items.Add(contextMenuStripChildDecocherToutesLignes);
            contextMenuStripChildDecocherToutesLignes.Click += contextMenuGridDeverrouillerFrm_Click;
            // The flag must already be set on the argument; Load sets it in the SUPPR_FAMILLES
            // case just before calling this method.
            if (strGridGenerFormArg.bSupprimerFamille == false)
            {
                ToolStripMenuItem contextMenuStripChildSelectAllCodeProduitOfCodeFamilleCurrent = new ToolStripMenuItem();
                contextMenuStripChildSelectAllCodeProduitOfCodeFamilleCurrent.Name = "SelectProduitsFamille";
                contextMenuStripChildSelectAllCodeProduitOfCodeFamilleCurrent.Text = "Sélectionner tous les produits de la famille";
                this.ContextMenuChkBoxGridFrm.Items.Add(contextMenuStripChildSelectAllCodeProduitOfCodeFamilleCurrent);
                contextMenuStripChildSelectAllCodeProduitOfCodeFamilleCurrent.Click += contextMenuGridDeverrouillerFrm_Click;

                ToolStripMenuItem contextMenuStripChildDeselectAllCodeProduitOfCodeFamilleCurrent = new ToolStripMenuItem();
                contextMenuStripChildDeselectAllCodeProduitOfCodeFamilleCurrent.Name = "DeselectProduitsFamille";
                contextMenuStripChildDeselectAllCodeProduitOfCodeFamilleCurrent.Text = "Désélectionner tous les produits de la famille";
                this.ContextMenuChkBoxGridFrm.Items.Add(contextMenuStripChildDeselectAllCodeProduitOfCodeFamilleCurrent);
                contextMenuStripChildDeselectAllCodeProduitOfCodeFamilleCurrent.Click += contextMenuGridDeverrouillerFrm_Click;
            }
        }

        #endregion

        #region "ContextMenu RenommerCodeProduit"
        /////CONTEXTMENU Cocher en-tête colonne produits
        private void InitialiseContextMenuStripRenommerCodeProduit()
        {
            // Two items, cocher and decocher, both routed to
            // contextMenuChkBoxRenommerCodeProduit_Click, which passes the item's Name on as the
            // action. Clearing first keeps repeated calls from adding duplicates.
            this.ContextMenuChkBoxRenommerCodeProduit.Items.Clear();
            ToolStripMenuItem contextMenuStripChildCocherToutes = new ToolStripMenuItem();
            contextMenuStripChildCocherToutes.Name = "cocher";
            contextMenuStripChildCocherToutes.Text = "Tout cocher";
            this.ContextMenuChkBoxRenommerCodeProduit.Items.Add(contextMenuStripChildCocherToutes);
            contextMenuStripChildCocherToutes.Click += contextMenuChkBoxRenommerCodeProduit_Click;
            ToolStripMenuItem contextMenuStripChildDecocherToutes = new ToolStripMenuItem();
            contextMenuStripChildDecocherToutes.Name = "decocher";
            contextMenuStripChildDecocherToutes.Text = "Tout décocher";
            this.ContextMenuChkBoxRenommerCodeProduit.Items.Add(contextMenuStripChildDecocherToutes);
            contextMenuStripChildDecocherToutes.Click += contextMenuChkBoxRenommerCodeProduit_Click;
        }

        #endregion

        #region "ContextMenu Verrouiller"
        /////CONTEXTMENU Cocher en-tête colonne produits
        private void InitialiseContextMenuStripVerrouiller()
        {
            // Same two items as the rename menu, routed to contextMenuChkBoxVerrouiller_Click,
            // which aims them at column 9.
            this.ContextMenuChkBoxVerrouillerFrm.Items.Clear();
            ToolStripMenuItem contextMenuStripChildCocherToutes = new ToolStripMenuItem();
            contextMenuStripChildCocherToutes.Name = "cocher";
            contextMenuStripChildCocherToutes.Text = "Tout cocher";
            this.ContextMenuChkBoxVerrouillerFrm.Items.Add(contextMenuStripChildCocherToutes);
            contextMenuStripChildCocherToutes.Click += contextMenuChkBoxVerrouiller_Click;
            ToolStripMenuItem contextMenuStripChildDecocherToutes = new ToolStripMenuItem();
            contextMenuStripChildDecocherToutes.Name = "decocher";
            contextMenuStripChildDecocherToutes.Text = "Tout décocher";
            this.ContextMenuChkBoxVerrouillerFrm.Items.Add(contextMenuStripChildDecocherToutes);
            contextMenuStripChildDecocherToutes.Click += contextMenuChkBoxVerrouiller_Click;
        }

        #endregion

        #region "ContextMenu Archiver"
        /////CONTEXTMENU Cocher en-tête colonne produits
        private void InitialiseContextMenuStripArchiver()
        {
            // Same two items again, routed to contextMenuChkBoxArchiver_Click, which aims them at
            // column 10.
            this.ContextMenuChkBoxArchiverFrm.Items.Clear();
            ToolStripMenuItem contextMenuStripChildCocherToutes = new ToolStripMenuItem();
            contextMenuStripChildCocherToutes.Name = "cocher";
            contextMenuStripChildCocherToutes.Text = "Tout cocher";
            this.ContextMenuChkBoxArchiverFrm.Items.Add(contextMenuStripChildCocherToutes);
            contextMenuStripChildCocherToutes.Click += contextMenuChkBoxArchiver_Click;
            ToolStripMenuItem contextMenuStripChildDecocherToutes = new ToolStripMenuItem();
            contextMenuStripChildDecocherToutes.Name = "decocher";
            contextMenuStripChildDecocherToutes.Text = "Tout décocher";
            this.ContextMenuChkBoxArchiverFrm.Items.Add(contextMenuStripChildDecocherToutes);
            contextMenuStripChildDecocherToutes.Click += contextMenuChkBoxArchiver_Click;
        }

        #endregion

        #region "ContextMenu ProduitRegroupement"
        /////CONTEXTMENU Cocher en-tête colonne produitsRegroupement
        private void InitialiseContextMenuStripProduitRegrpt()
        {
            // Same two items, routed to contextMenuChkBoxProduitRegrpt_Click, which aims them at
            // column 6.
            this.ContextMenuChkBoxProduitRegrptFrm.Items.Clear();
            ToolStripMenuItem contextMenuStripChildCocherToutes = new ToolStripMenuItem();
            contextMenuStripChildCocherToutes.Name = "cocher";
            contextMenuStripChildCocherToutes.Text = "Tout cocher";
            this.ContextMenuChkBoxProduitRegrptFrm.Items.Add(contextMenuStripChildCocherToutes);
            contextMenuStripChildCocherToutes.Click += contextMenuChkBoxProduitRegrpt_Click;
            ToolStripMenuItem contextMenuStripChildDecocherToutes = new ToolStripMenuItem();
            contextMenuStripChildDecocherToutes.Name = "decocher";
            contextMenuStripChildDecocherToutes.Text = "Tout décocher";
            this.ContextMenuChkBoxProduitRegrptFrm.Items.Add(contextMenuStripChildDecocherToutes);
            contextMenuStripChildDecocherToutes.Click += contextMenuChkBoxProduitRegrpt_Click;
        }

        #endregion

        #region "AddDataGridFrm"

        /// <summary>
        /// Creates the grid at load time and places it in panelGrid01. It must run before
        /// TransfDatasToStruGridGenerFrm, which copies dtgGrid into every StruGridGenerForm;
        /// otherwise grdDataGrid would be null.
        /// </summary>
        private void AddDataGridFrm()
        {
            this.dtgGrid = new CustomDataGridView(this.ArgumentsDAO, this.ClassesDAO);
            // Read-only rights are fixed at creation; changing gbDroitsLectureSeuleFrm later does
            // not touch the grid.
            if (gbDroitsLectureSeuleFrm == true)
            {
                dtgGrid.ReadOnly = true;
            }

            // A control has only one parent, so adding it to panelGrid01 on the next line moves it
            // out of the form's own collection. It ends up filling the panel above the counter
            // strip.
            Controls.Add(this.dtgGrid);
            this.panelGrid01.Controls.Add(this.dtgGrid);
            this.dtgGrid.Dock = DockStyle.Fill;
            Point myPoint = default(Point);
            myPoint.X = 2;
            myPoint.Y = 2;
            dtgGrid.Location = myPoint;
            Padding paddArg = default(Padding);
            paddArg.Bottom = 3;
            paddArg.Left = 3;
            paddArg.Right = 3;
            paddArg.Top = 3;
            dtgGrid.Margin = paddArg;
            Size mySize = default(Size);
            mySize.Width = 700;
            mySize.Height = 550;
            dtgGrid.Size = mySize;
            // Hooked for every task; the other grid events are added only in the switch below.
            dtgGrid.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;

            //Evennement pour rafal 
            switch (gszTypeTraitement)
            {
                // Only ANNEXER_PRODUITS_DEVISPM adds cell formatting, parsing and leave handling.
                // The other listed tasks, and any unlisted value, leave the grid with just the
                // dirty-state handler.
                case "SUPPR_PRODUITS":
                case "SUPPR_FAMILLES":
                case "RENAME_PRODUITS":
                case "VERR_ARCH_ACTIVITES":
                case "COMPT_CPT_AUX_FD":
                case "VERR_ARCH_FD":
                    break;
                case "ANNEXER_PRODUITS_DEVISPM":
                    dtgGrid.CellFormatting += dtgDataGridView_CellFormatting;
                    dtgGrid.CellParsing += dtgDataGridView_CellParsing;
                    dtgGrid.CellLeave += dtgDataGridView_CellLeave;
                    break;
                case "ANNEXER_PRODUITS_LM":
                    break;
            }
        }

        #endregion

        #region "TransfDatasToStruGridGenerFrm"

        /// <summary>
        /// Builds the object that every helper call receives from the form's current state: the
        /// grid, the five menus, the counter label and the copied public fields, then the task's
        /// checkbox column, multi-line selection and horizontal scroll bar. The incoming reference
        /// is replaced by a new instance, so anything the caller set beforehand is discarded. This
        /// method does not set szTypeTraitement or the task flags.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = ArgumentsDAO.strArg;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            strGridGenerFormArg.grdDataGrid = dtgGrid;
            strGridGenerFormArg.contextMenuForChkBoxRenommerCodeProduit = ContextMenuChkBoxRenommerCodeProduit;
            strGridGenerFormArg.contextMenuForChkBoxVerrouiller = this.ContextMenuChkBoxVerrouillerFrm;
            strGridGenerFormArg.contextMenuForChkBoxArchiver = this.ContextMenuChkBoxArchiverFrm;
            strGridGenerFormArg.contextMenuForChkBoxProduitRegrpt = this.ContextMenuChkBoxProduitRegrptFrm;
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = this.ContextMenuChkBoxGridFrm;
            strGridGenerFormArg.lblCompteur = this.lblCompteur01;
            strGridGenerFormArg.szCodeCategorieFrm = gszCategorieProduit;
            strGridGenerFormArg.bNiveauSuperieurArbre = gbNiveauSuperieurArbre;
            strGridGenerFormArg.szCodeFamilleFrm = gszCodeFamille;
            // Example: SUPPR_FAMILLES gives column 8 with multi-line selection and no horizontal
            // scroll bar. The two VERR_ARCH tasks set no column here, so their handlers and
            // FormClosing set 9 or 10 themselves. An unlisted task leaves all three values as
            // Initialize gave them.
            switch (gszTypeTraitement)
            {
                // This is the only task that turns the horizontal scroll bar on.
                case "ANNEXER_PRODUITS_DEVISPM":
                    strGridGenerFormArg.lNoColCocherDecocher = 3; //colCocherAnnexerDevispm
                    strGridGenerFormArg.bMultiLineSelectionProduit = true;
                    strGridGenerFormArg.bScrollBarreHorizontale = true;
                    break;
                case "ANNEXER_PRODUITS_LM":
                    strGridGenerFormArg.lNoColCocherDecocher = 3; //colCocherAnnexerLm
                    strGridGenerFormArg.bMultiLineSelectionProduit = true;
                    strGridGenerFormArg.bScrollBarreHorizontale = false;
                    break;
                case "SUPPR_PRODUITS":
                    strGridGenerFormArg.lNoColCocherDecocher = 7;// colCocherProduits
                    strGridGenerFormArg.bMultiLineSelectionProduit = true;
                    strGridGenerFormArg.bScrollBarreHorizontale = false;
                    break;
                case "SUPPR_FAMILLES":
                    strGridGenerFormArg.lNoColCocherDecocher = 8; //colCocherFamilles;
                    strGridGenerFormArg.bMultiLineSelectionProduit = true;
                    strGridGenerFormArg.bScrollBarreHorizontale = false;
                    break;
                case "RENAME_PRODUITS":
                    strGridGenerFormArg.lNoColCocherDecocher = 14; //colCocherRenpro;
                    strGridGenerFormArg.bMultiLineSelectionProduit = true;
                    strGridGenerFormArg.bScrollBarreHorizontale = false;
                    break;
                case "VERR_ARCH_ACTIVITES":
                    strGridGenerFormArg.bMultiLineSelectionProduit = false;
                    strGridGenerFormArg.bScrollBarreHorizontale = false;
                    break;
                case "COMPT_CPT_AUX_FD":
                    strGridGenerFormArg.lNoColCocherDecocher = 11; //colCocherFDCpteAux;
                    strGridGenerFormArg.bMultiLineSelectionProduit = true;
                    strGridGenerFormArg.bScrollBarreHorizontale = false;
                    break;
                case "VERR_ARCH_FD":
                    strGridGenerFormArg.bMultiLineSelectionProduit = false;
                    strGridGenerFormArg.bScrollBarreHorizontale = false;
                    break;
            }
        }
        #endregion

        #region "FrmGridGener01_FormClosing"

        /// <summary>
        /// Runs on every close. The prompt is the only gate and e.Cancel is never set, so answering
        /// No skips the save and the window still closes. An unlisted task closes with no prompt at
        /// all.
        /// </summary>
        private void FrmGridGener01_FormClosing(object sender, FormClosingEventArgs e)
        {
            string szMessage;
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerFormLoc.Initialize();

            // Default wording for the annexing, locking and accounting tasks; the rename and
            // delete cases replace it with their own question.
            szMessage = "Voulez-vous prendre en compte les modifications ?";
            // Rebuilt so the save calls get the live grid and counter label; the column is then
            // set explicitly in each case, after this call, so the transfer cannot overwrite it.
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
            switch (gszTypeTraitement)
            {
                // Two gates must pass before saving: the yes/no prompt, whose default button is
                // No, and the RecupXmlTP01 check. Only then is gbProduitRenomme overwritten with
                // bOkRenommerProduit.
                case "RENAME_PRODUITS":
                    szMessage = "Voulez-vous renommer les codes des produits sélectionnés ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
                        {
                            strGridGenerFormLoc.lNoColCocherDecocher = 14;
                            ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueRenommerCodeProduitForForm(ref strGridGenerFormLoc);
                            gbProduitRenomme = strGridGenerFormLoc.bOkRenommerProduit;
                        }
                    }
                    break;
                // Same two gates as the rename case; gbProduitSupprime takes bOkSupprimerProduit
                // only when both pass.
                case "SUPPR_PRODUITS":
                    szMessage = "Voulez-vous supprimer les produits sélectionnés ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
                        {
                            strGridGenerFormLoc.lNoColCocherDecocher = 7;
                            ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueSupprimerProduitForForm(ref strGridGenerFormLoc);
                            gbProduitSupprime = strGridGenerFormLoc.bOkSupprimerProduit;
                        }
                    }
                    break;
                // Same two gates again; gbFamilleSupprimee takes bOkSupprimerFamille only when
                // both pass.
                case "SUPPR_FAMILLES":
                    szMessage = "Voulez-vous supprimer les familles sélectionnées ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        if (ClassesDAO.RecupXmlTP01.bLancerTesteDialogBoxExistenceFichiersTempsXML())
                        {
                            strGridGenerFormLoc.lNoColCocherDecocher = 8;
                            ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueSupprimerFamilleForForm(ref strGridGenerFormLoc);
                            gbFamilleSupprimee = strGridGenerFormLoc.bOkSupprimerFamille;
                        }
                    }
                    break;
                // Three saves in a fixed order on one object: the checkbox column, then column 6
                // through the same method, then the devis data. Only lNoColCocherDecocher changes
                // between the first two. Unlike the rename and delete cases, no file check is
                // made.
                case "ANNEXER_PRODUITS_DEVISPM":
                    if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        strGridGenerFormLoc.lNoColCocherDecocher = 3; //colCocherAnnexerDevispm
                        ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueProduitForForm(ref strGridGenerFormLoc);
                        strGridGenerFormLoc.lNoColCocherDecocher = 6; //colQuantiteProduit
                        ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueProduitForForm(ref strGridGenerFormLoc);
                        ClassesDAO.GestionCodeProduit04.EnregistrerRenseignerDonneesPourDevisPMForForm(ref strGridGenerFormLoc);
                    }
                    break;
                // Saves column 3 only, with no file check.
                case "ANNEXER_PRODUITS_LM":
                    if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        strGridGenerFormLoc.lNoColCocherDecocher = 3; //colCocherAnnexerLm
                        ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueProduitForForm(ref strGridGenerFormLoc);
                    }
                    break;
                // Saves column 9 and then column 10 with the same method. The closing code for
                // VERR_ARCH_FD is identical; the two tasks differ in Load, which fixes the
                // category to TP or FD.
                case "VERR_ARCH_ACTIVITES":
                    if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        strGridGenerFormLoc.lNoColCocherDecocher = 9; //colCocherVerrouiller
                        ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueProduitForForm(ref strGridGenerFormLoc);
                        strGridGenerFormLoc.lNoColCocherDecocher = 10; //colCocherArchiver
                        ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueProduitForForm(ref strGridGenerFormLoc);
                    }
                    break;
                case "VERR_ARCH_FD":
                    if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        strGridGenerFormLoc.lNoColCocherDecocher = 9; //colCocherVerrouiller
                        ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueProduitForForm(ref strGridGenerFormLoc);
                        strGridGenerFormLoc.lNoColCocherDecocher = 10; //colCocherArchiver
                        ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueProduitForForm(ref strGridGenerFormLoc);
                    }
                    break;
                // Saves column 11 only, with no file check.
                case "COMPT_CPT_AUX_FD":
                    if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        strGridGenerFormLoc.lNoColCocherDecocher = 11;  //colCocherFDCpteAux
                        ClassesDAO.GestionCodeProduit04.EnregistrerCocherDecocherTableauGeneriqueProduitForForm(ref strGridGenerFormLoc);
                    }
                    break;
            }
        }
        #endregion

        #region "FrmGridGener01_Load"

        /// <summary>
        /// Builds the grid and menus, then configures one StruGridGenerForm for the task (title,
        /// task flag, category, type-column visibility and row menu) and fills the grid. Order
        /// matters: AddDataGridFrm and the four column menus come before
        /// TransfDatasToStruGridGenerFrm, and the task fields are set after it, because that call
        /// replaces the object.
        /// </summary>
        private void FrmGridGener01_Load(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerFormLoc.Initialize();

            string szMessage, szTextFRM;
            // Set only for SUPPR_FAMILLES, which switches the final load from products to
            // families.
            bool boolLoadFamille = false;

            // Default text for lblCompteur01; the delete and rename tasks replace it with their
            // own notice.
            szMessage = "Les modifications sont enregistrées à la fermeture de la fenêtre.";
            AddDataGridFrm();
            InitialiseContextMenuStripRenommerCodeProduit();
            InitialiseContextMenuStripVerrouiller();
            InitialiseContextMenuStripArchiver();
            InitialiseContextMenuStripProduitRegrpt();
            TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);

            // Set after the transfer, so only the load call at the end receives it. The
            // context-menu handlers and FormClosing build their objects without it.
            strGridGenerFormLoc.szTypeTraitement = gszTypeTraitement;
            switch (gszTypeTraitement)
            {
                // Example: gszCategorieProduit FD gives the title for deleting frais et débours
                // and hides the type column, TP shows that column, and any other value uses the
                // generic product title.
                case "SUPPR_PRODUITS":
                    strGridGenerFormLoc.bSupprimerProduit = true;
                    switch (strGridGenerFormLoc.szCodeCategorieFrm)
                    {
                        case "TP":
                            this.Text = "Supprimer les activités";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = true;
                            break;
                        case "FD":
                            this.Text = "Supprimer les frais et débours";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                            break;
                        default:
                            this.Text = "Supprimer les produits";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                            break;
                    }

                    szMessage = "La suppression sera effectuée à la fermeture de la fenêtre.";
                    // Builds the row menu for this task. The family-wide items depend on
                    // bSupprimerFamille, which this case does not set.
                    InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormLoc);
                    break;
                case "SUPPR_FAMILLES":
                    // Set before the menu call below, so the two family-wide items are left out of
                    // the row menu.
                    strGridGenerFormLoc.bSupprimerFamille = true;
                    strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                    boolLoadFamille = true;
                    switch (strGridGenerFormLoc.szCodeCategorieFrm)
                    {
                        case "TP":
                            this.Text = "Supprimer les familles des activités";
                            break;
                        case "FD":
                            this.Text = "Supprimer les familles des frais et débours";
                            break;
                        default:
                            this.Text = "Supprimer les familles";
                            break;
                    }

                    szMessage = "La suppression sera effectuée à la fermeture de la fenêtre.";
                    InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormLoc);
                    break;
                case "RENAME_PRODUITS":
                    strGridGenerFormLoc.bRenommerCodeProduit = true;
                    switch (strGridGenerFormLoc.szCodeCategorieFrm)
                    {
                        case "TP":
                            this.Text = "Renommer les codes des activités";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = true;
                            break;
                        case "FD":
                            this.Text = "Renommer les codes des frais et débours";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                            break;
                        default:
                            this.Text = "Renommer les codes des produits";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                            break;
                    }

                    szMessage = "Le renommage sera effectué à la fermeture de la fenêtre.";
                    //Menus Contextuels
                    InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormLoc);
                    break;
                // Opens maximised and builds no row menu, like the two locking tasks. The category
                // comes from gszCodeCategorie instead of gszCategorieProduit, and the counter
                // keeps the default notice.
                case "ANNEXER_PRODUITS_DEVISPM":
                    WindowState = FormWindowState.Maximized;
                    strGridGenerFormLoc.bRenseignerDonneesPourDevisPM = true;
                    strGridGenerFormLoc.szCodeCategorieFrm = gszCodeCategorie;
                    szTextFRM = "Renseigner les données pour les devis";

                    switch (strGridGenerFormLoc.szCodeCategorieFrm)
                    {
                        case "TP":
                            szTextFRM += " : activités";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = true;
                            break;
                        case "FD":
                            szTextFRM += " : frais et débours";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                            break;
                        // Any other category leaves the title with no suffix.
                        default:
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                            break;
                    }

                    this.Text = szTextFRM;
                    break;
                // Example: with gszCodeCategorie FD the title becomes Annexer en rafale les frais
                // et débours à la lettre de mission; any category other than TP or FD gives
                // produits.
                case "ANNEXER_PRODUITS_LM":
                    strGridGenerFormLoc.bAnnexerLettreMission = true;
                    strGridGenerFormLoc.szCodeCategorieFrm = gszCodeCategorie;
                    szTextFRM = @"Annexer en rafale les ";
                    switch (strGridGenerFormLoc.szCodeCategorieFrm)
                    {
                        case "TP":
                            szTextFRM += "activités";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = true;
                            break;
                        case "FD":
                            szTextFRM += "frais et débours";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                            break;
                        default:
                            szTextFRM += "produits";
                            strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                            break;
                    }

                    szTextFRM += " à la lettre de mission";
                    this.Text = szTextFRM;
                    //Menus Contextuels
                    InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormLoc);
                    break;
                // The category is forced to TP whatever the caller's fields hold, and no row menu
                // is built for this task.
                case "VERR_ARCH_ACTIVITES":
                    strGridGenerFormLoc.bColumnTypeVisibleInGrid = true;
                    strGridGenerFormLoc.bVerrouillerArchiver = true;
                    strGridGenerFormLoc.szCodeCategorieFrm = "TP";
                    this.Text = "Verrouiller et archiver en rafale les activités";
                    break;
                // Same as the activities case, but forced to FD with the type column hidden.
                case "VERR_ARCH_FD":
                    strGridGenerFormLoc.bVerrouillerArchiver = true;
                    strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                    strGridGenerFormLoc.szCodeCategorieFrm = "FD";
                    this.Text = "Verrouiller et archiver en rafale les frais et debours";
                    break;
                // Forced to FD with the type column hidden, and the row menu is built.
                case "COMPT_CPT_AUX_FD":
                    strGridGenerFormLoc.bComptabiliserFDCptAux = true;
                    strGridGenerFormLoc.bColumnTypeVisibleInGrid = false;
                    strGridGenerFormLoc.szCodeCategorieFrm = "FD";
                    this.Text = "Comptabiliser les frais et débours dans un compte auxiliaire";
                    //Menus Contextuels
                    InitialiseContextMenuStripGridDeverrouillerFrm(ref strGridGenerFormLoc);
                    break;
            }
            // Written before loading, so the notice is in place while the grid fills; the loader
            // also gets this label as lblCompteur.
            lblCompteur01.Text = szMessage;
            // Loads families for SUPPR_FAMILLES and products for every other value, including
            // unlisted ones.
            if (boolLoadFamille)
            {
                ClassesDAO.GestionCodeProduit04.ChargerTableauGeneriqueFamilleForForm(ref strGridGenerFormLoc);
            }
            else
            {
                ClassesDAO.GestionCodeProduit04.ChargerTableauGeneriqueProduitForForm(ref strGridGenerFormLoc);
            }
        }
        #endregion

        #region "ContextMenu RenameProduct"

        /// <summary>
        /// Header check or uncheck for the rename menu. It sets no column, so it uses whatever
        /// TransfDatasToStruGridGenerFrm gives the current task, for example 14 under
        /// RENAME_PRODUITS. It does nothing when the form is read-only.
        /// </summary>
        private void contextMenuChkBoxRenommerCodeProduit_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerFormLoc.Initialize();
            if (this.gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
                strGridGenerFormLoc.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
            }
        }
        #endregion

        #region "ContextMenu Verrouiller"

        /// <summary>
        /// Like the rename handler, but sets column 9 after the transfer, because the transfer sets
        /// no column for the locking tasks and would replace a value set before it.
        /// </summary>
        private void contextMenuChkBoxVerrouiller_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerFormLoc.Initialize();
            if (this.gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
                strGridGenerFormLoc.lNoColCocherDecocher = 9;
                strGridGenerFormLoc.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
            }
        }
        #endregion

        #region "ContextMenu Archive"

        /// <summary>
        /// Same as the lock handler, aimed at column 10.
        /// </summary>
        private void contextMenuChkBoxArchiver_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerFormLoc.Initialize();
            if (this.gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
                strGridGenerFormLoc.lNoColCocherDecocher = 10;
                strGridGenerFormLoc.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
            }
        }
        #endregion

        #region "ContextMenu ProduitRegroupement"

        /// <summary>
        /// Same pattern, aimed at column 6, the same index the ANNEXER_PRODUITS_DEVISPM closing
        /// step saves second.
        /// </summary>
        private void contextMenuChkBoxProduitRegrpt_Click(object sender, EventArgs e)
        {
            StruGridGenerForm strGridGenerFormLoc = new StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerFormLoc.Initialize();
            if (this.gbDroitsLectureSeuleFrm == false)
            {
                TransfDatasToStruGridGenerFrm(ref strGridGenerFormLoc);
                strGridGenerFormLoc.lNoColCocherDecocher = 6;
                strGridGenerFormLoc.szActionCocherDecocher = ((ToolStripMenuItem)sender).Name;
                ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref strGridGenerFormLoc);
            }
        }
        #endregion

        #region "dtgGrid_Event01"

        /// <summary>
        /// Each grid handler below passes sender and arguments unchanged to the DataGridView01
        /// helper, so the behaviour lives there. AddDataGridFrm hooks this one for every task.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            this.DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);

        }
        private void dtgDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }
        /// <summary>
        /// AddDataGridFrm hooks this handler, along with the formatting and parsing handlers below,
        /// only for ANNEXER_PRODUITS_DEVISPM.
        /// </summary>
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

        #endregion
    }
}
