/*
 * Shows a grid of files and entities whose tick boxes the user sets, then stores those ticks. Load
 * places the grid in panelGrid01 and builds two context menus. It then reads the main filter from
 * ArgumentsDAO.strArg into gStrFiltrePrcp01 and has DossiersMajExo01 fill the grid. Each later
 * action rebuilds a StruGridGenerForm through TransfDatasToStruGridGenerFrm, sets an action name
 * on it and passes it by ref to a GestionCodeProduit11 or DossiersMajExo01 helper. Grid events are
 * relayed to the DataGridView01 instance made in the constructor.
 */
namespace BillingDAO.Forms
{
    using System;
    using System.Windows.Forms;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using System.ComponentModel;

    /// <summary>
    /// Window for choosing which client files and entities are included in the accounting-data
    /// export. Every action builds a fresh StruGridGenerForm from the form's fields and hands it to
    /// a ClassesDAO helper.
    /// </summary>
    public class FrmDossiersMajExo01 : Form
    {
        /// <summary>
        /// Handles both items of contextMenuChkBoxCocher, which share this one handler. The cast of
        /// sender throws an InvalidCastException if the handler is wired to anything other than a
        /// ToolStripMenuItem.
        /// </summary>
        private void contextMenuChkBoxCocher_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm forme = new ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            forme.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref forme);
            // The clicked item's Name selects the action. These strings must match the Names given
            // in InitialiseContextMenuStripChkCocherFrm.
            forme.szActionCocherDecocher = ((ToolStripMenuItem) sender).Name;
            // Both branches make the same call. The helper reads szActionCocherDecocher to decide
            // whether to tick or untick.
            if (forme.szActionCocherDecocher == "cocher")
                this.ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref forme);
            else
                this.ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref forme);
        }

        /// <summary>
        /// Builds the two-item menu ("cocher", "decocher") that TransfDatasToStruGridGenerFrm hands
        /// to the helpers as contextMenuForChkBoxDeverrouMission. Both items are wired to
        /// contextMenuChkBoxCocher_Click.
        /// </summary>
        private void InitialiseContextMenuStripChkCocherFrm()
        {
            // Clearing first means that building the menu again does not add duplicate items.
            this.contextMenuChkBoxCocher.Items.Clear();
            ToolStripMenuItem menuItem = new ToolStripMenuItem {
                Name = "cocher",
                Text = "Tout cocher"
            };
            // The menuItem variable is reused for the next item, so each item is added and wired
            // before the variable is reassigned.
            this.contextMenuChkBoxCocher.Items.Add(menuItem);
            menuItem.Click += new EventHandler(this.contextMenuChkBoxCocher_Click);
            menuItem = new ToolStripMenuItem {
                Name = "decocher",
                Text = "Tout décocher"
            };
            this.contextMenuChkBoxCocher.Items.Add(menuItem);
            menuItem.Click += new EventHandler(this.contextMenuChkBoxCocher_Click);
        }

        /// <summary>
        /// Handles every item of the grid context menu. "cocher" and "decocher" go to the
        /// multi-line helper, which acts on the rows the menu text calls selected. "toutCocher" and
        /// "toutDecocher" go to the header-column helper, which acts on all rows. Each helper tells
        /// tick from untick by reading szActionCocherDecocher.
        /// </summary>
        private void contextMenuGridDeverrouillerFrm_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm forme = new ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            forme.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref forme);
            // The Names "cocher", "decocher", "toutCocher" and "toutDecocher" come from
            // InitialiseContextMenuStripGridFrm. Any other name does nothing.
            forme.szActionCocherDecocher = ((ToolStripMenuItem) sender).Name;
            // Copied into a local so that the chain of comparisons reads the value once. The
            // comparisons are exact and case-sensitive, so a renamed menu item falls through every
            // branch.
            string szAction = forme.szActionCocherDecocher;
            if (szAction == "cocher")
                this.ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref forme);
            else if (szAction == "decocher")
                this.ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueMultiLinesForForm(ref forme);
            else if (szAction == "toutCocher")
                this.ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref forme);
            else if (szAction == "toutDecocher")
                this.ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref forme);
        }

        /// <summary>
        /// Builds the four-item grid menu that reaches the helpers as
        /// contextMenuChkBoxGridDeverrouiller. The Name of each item is its action key, and its
        /// Text is only the caption.
        /// </summary>
        private void InitialiseContextMenuStripGridFrm()
        {
            // Clearing first means that building the menu again does not add duplicate items.
            this.contextMenuChkBoxGridFrm.Items.Clear();
            ToolStripMenuItem menuItem = new ToolStripMenuItem {
                Name = "cocher",
                Text = "Cocher les lignes sélectionnées"
            };
            this.contextMenuChkBoxGridFrm.Items.Add(menuItem);
            menuItem.Click += new EventHandler(this.contextMenuGridDeverrouillerFrm_Click);
            menuItem = new ToolStripMenuItem {
                Name = "decocher",
                Text = "Décocher les lignes sélectionnées"
            };
            this.contextMenuChkBoxGridFrm.Items.Add(menuItem);
            menuItem.Click += new EventHandler(this.contextMenuGridDeverrouillerFrm_Click);
            menuItem = new ToolStripMenuItem {
                Name = "toutCocher",
                Text = "Cocher toutes les lignes"
            };
            this.contextMenuChkBoxGridFrm.Items.Add(menuItem);
            menuItem.Click += new EventHandler(this.contextMenuGridDeverrouillerFrm_Click);
            menuItem = new ToolStripMenuItem {
                Name = "toutDecocher",
                Text = "Décocher toutes les lignes"
            };
            this.contextMenuChkBoxGridFrm.Items.Add(menuItem);
            menuItem.Click += new EventHandler(this.contextMenuGridDeverrouillerFrm_Click);
        }

        /// <summary>
        /// The assignment through ref replaces whatever the caller passed, so only the fields set
        /// here and those Initialize sets reach the helpers. The result draws on the live controls
        /// and on gStrFiltrePrcp01, so before Load it would carry a null dtgGrid.
        /// </summary>
        private void TransfDatasToStruGridGenerFrm(ref ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg = new ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            strGridGenerFormArg.Initialize();
            strGridGenerFormArg.strArg = this.ArgumentsDAO.strArg;
            strGridGenerFormArg.strFiltrePrcp01 = this.gStrFiltrePrcp01;
            strGridGenerFormArg.SetCodePaysAndDecimalesForMonnaie();
            // Live control references, not copies of their data, so a helper that ticks rows or
            // updates the counter changes what is on screen.
            strGridGenerFormArg.grdDataGrid = this.dtgGrid;
            strGridGenerFormArg.lblCompteur = this.lblCompteur01;
            strGridGenerFormArg.contextMenuForChkBoxDeverrouMission = this.contextMenuChkBoxCocher;
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller = this.contextMenuChkBoxGridFrm;
            // Tells the check/uncheck helpers which grid column holds the tick box. It must stay
            // in step with the columns that ChargerTableauGeneriqueDossiersMajExo builds.
            strGridGenerFormArg.lNoColCocherDecocher = 9;
        }

        /// <summary>
        /// Called once from Load. A second call would create another grid and wire another set of
        /// forwarding handlers.
        /// </summary>
        private void AddDataGridFrm()
        {
            // The grid gets the form's ArgumentsDAO and ClassesDAO, like every other helper object
            // here.
            this.dtgGrid = new CustomDataGridView(this.ArgumentsDAO, this.ClassesDAO);
            // A control has only one parent, so adding it to the panel on the next line moves it
            // there. The panel is its final container.
            this.Controls.Add(this.dtgGrid);
            this.panelGrid01.Controls.Add(this.dtgGrid);
            // Fill takes up the whole of panelGrid01, which is itself docked Fill between the menu
            // strip and the counter panel.
            this.dtgGrid.Dock = DockStyle.Fill;
            // All grid events are forwarded to DataGridView01, which must already exist (see the
            // constructor).
            this.dtgGrid.CurrentCellDirtyStateChanged += new EventHandler(this.dtgGrid_CurrentCellDirtyStateChanged);
            this.dtgGrid.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dtgDataGridView_PreviewKeyDown);
            this.dtgGrid.CellLeave += new DataGridViewCellEventHandler(this.dtgDataGridView_CellLeave);
            this.dtgGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dtgDataGridView_CellFormatting);
            this.dtgGrid.CellParsing += new DataGridViewCellParsingEventHandler(this.dtgDataGridView_CellParsing);
        }

        /// <summary>
        /// The grid is created here, not in the constructor, so dtgGrid is null until Load runs.
        /// </summary>
        private void FrmPrelvtSEPA06_Load(object sender, EventArgs e)
        {
            // This instance first collects the filter. TransfDatasToStruGridGenerFrm then replaces
            // it before the grid is loaded.
            ConstantsTypes.StruGridGenerForm forme = new ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            forme.Initialize();
            // Must come before TransfDatasToStruGridGenerFrm, which copies the dtgGrid reference.
            this.AddDataGridFrm();
            this.InitialiseContextMenuStripChkCocherFrm();
            this.InitialiseContextMenuStripGridFrm();
            forme.Initialize();
            // Derives the main filter from the start-up arguments held in ArgumentsDAO.strArg.
            forme.RensStruFiltrePrcp01(this.ArgumentsDAO.strArg);
            // Keeps the filter in a field because TransfDatasToStruGridGenerFrm rebuilds the
            // struct and reads the filter only from gStrFiltrePrcp01.
            this.gStrFiltrePrcp01 = forme.strFiltrePrcp01;
            forme.SetCodePaysAndDecimalesForMonnaie();
            this.TransfDatasToStruGridGenerFrm(ref forme);
            // Built from the menu texts, so the hint follows any change to those captions.
            string texteCompteur = "Cliquer sur le menu '" + this.mnuTraitementsToolStripMenuItem.Text + " / " + this.mnuEnregistrerDonnees.Text + "' pour enregistrer vos modifications.";
            // Overwrites the designer placeholder text of lblCompteur01. The same label is passed
            // to the helpers through the struct.
            this.lblCompteur01.Text = texteCompteur;
            // Fills the grid last, once the struct carries the grid, label, context menus and
            // filter.
            this.ClassesDAO.DossiersMajExo01.ChargerTableauGeneriqueDossiersMajExo(ref forme);
        }

        /// <summary>
        /// Builds the help text piece by piece. Each "\r\n\r\n" starts a new paragraph.
        /// </summary>
        private void mnuAideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string message = "Cette sélection de dossiers et d'entités s'applique pour les traitements ";
            message += "d'export des données comptables dans la base SQL de la Gestion cabinet ";
            message += "(journaux, comptes, lignes comptables), tous dossiers ou toutes entités ";
            message += "confondus.\r\n\r\n";
            message += "Les données proviennent de la comptabilité de ";
            // The product name is wrapped by the library helper so that it appears quoted in the
            // help text.
            message += this.ClassesDAO.Library.szEntourerChaineWithApostrophes("Sage Production Experts");
            message += ".";
            message += "\r\n\r\n";
            message += "Ces traitements peuvent être lancés depuis le planificateur de ";
            message += "tâches ou l'interface utilisateur (menu de la fenêtre facturation).";
            // Shows the text through the library's contextual help window rather than a
            // MessageBox.
            this.ClassesDAO.Library.AppelFenetreAideContextuelle(message);
        }

        private void mnuFermerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes without saving. Ticks are stored only through mnuEnregistrerDonnees.
            this.Close();
        }

        /// <summary>
        /// Saving reads the grid through the struct, so it covers the tick state currently on
        /// screen, including ticks from the "tout" actions that have not yet been stored.
        /// </summary>
        private void mnuEnregistrerDonnees_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm forme = new ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            forme.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref forme);
            // Saves the tick state currently shown in the grid for every row.
            this.ClassesDAO.DossiersMajExo01.EnregistrerCocherDecocherDossiersMajExo(ref forme);
        }

        /// <summary>
        /// Menu-bar equivalent of the grid menu's "toutCocher" item, and it reaches the same helper
        /// with the same action key.
        /// </summary>
        private void mnuCocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm forme = new ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            forme.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref forme);
            // Set after TransfDatasToStruGridGenerFrm, which would otherwise discard it.
            forme.szActionCocherDecocher = "toutCocher";
            this.ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref forme);
        }

        /// <summary>
        /// Menu-bar equivalent of the grid menu's "toutDecocher" item.
        /// </summary>
        private void mnuDecocherToutesLesLignesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGridGenerForm forme = new ConstantsTypes.StruGridGenerForm(this.ArgumentsDAO, this.ClassesDAO);
            forme.Initialize();
            this.TransfDatasToStruGridGenerFrm(ref forme);
            // Set after TransfDatasToStruGridGenerFrm, which would otherwise discard it.
            forme.szActionCocherDecocher = "toutDecocher";
            this.ClassesDAO.GestionCodeProduit11.CocherDecocherTableauGeneriqueHeaderColumnForForm(ref forme);
        }

        /// <summary>
        /// This and the following four handlers are wired in AddDataGridFrm. Each only relays the
        /// sender and arguments unchanged, so the grid behaviour lives in DataGridView01.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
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
        /// Releases the contained components only on explicit disposal. The base call runs whether
        /// or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        if (disposing && (components != null)) {
        components.Dispose();
        }
        base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the menu strip and the two panels. The controls are added grid panel first, then
        /// the menu, then the counter panel. WinForms docks the last-added control first, so the
        /// bottom counter panel and the top menu claim their space before the Fill panel takes the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelGrid01 = new System.Windows.Forms.Panel();
            this.mnuStrip01 = new System.Windows.Forms.MenuStrip();
            this.TraitementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecocherToutesLesLignesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnregistrerDonnees = new System.Windows.Forms.ToolStripMenuItem();
            this.AideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCompteur01 = new System.Windows.Forms.Panel();
            this.lblCompteur01 = new System.Windows.Forms.Label();
            this.mnuStrip01.SuspendLayout();
            this.panelCompteur01.SuspendLayout();
            this.SuspendLayout();
            this.panelGrid01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid01.Location = new System.Drawing.Point(0, 24);
            this.panelGrid01.Name = "panelGrid01";
            this.panelGrid01.Size = new System.Drawing.Size(882, 420);
            this.panelGrid01.TabIndex = 13;
            this.mnuStrip01.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TraitementToolStripMenuItem,
            this.mnuTraitementsToolStripMenuItem,
            this.AideToolStripMenuItem});
            this.mnuStrip01.Location = new System.Drawing.Point(0, 0);
            this.mnuStrip01.Name = "mnuStrip01";
            this.mnuStrip01.Size = new System.Drawing.Size(882, 24);
            this.mnuStrip01.TabIndex = 12;
            this.mnuStrip01.Text = "mnuStrip01";
            this.TraitementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.TraitementToolStripMenuItem.Name = "TraitementToolStripMenuItem";
            this.TraitementToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.TraitementToolStripMenuItem.Text = "Fichier";
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.mnuFermerToolStripMenuItem.Text = "Fermer";
            this.mnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCocherToutesLesLignesToolStripMenuItem,
            this.mnuDecocherToutesLesLignesToolStripMenuItem,
            this.mnuEnregistrerDonnees});
            this.mnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
            this.mnuTraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.mnuTraitementsToolStripMenuItem.Text = "Traitements";
            this.mnuCocherToutesLesLignesToolStripMenuItem.Name = "mnuCocherToutesLesLignesToolStripMenuItem";
            this.mnuCocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.mnuCocherToutesLesLignesToolStripMenuItem.Text = "Cocher toutes les lignes";
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Name = "mnuDecocherToutesLesLignesToolStripMenuItem";
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Text = "Décocher toutes les lignes";
            this.mnuEnregistrerDonnees.Name = "mnuEnregistrerDonnees";
            this.mnuEnregistrerDonnees.Size = new System.Drawing.Size(211, 22);
            this.mnuEnregistrerDonnees.Text = "Enregistrer les données";
            this.AideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAideToolStripMenuItem});
            this.AideToolStripMenuItem.Name = "AideToolStripMenuItem";
            this.AideToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.AideToolStripMenuItem.Text = "Aide";
            this.mnuAideToolStripMenuItem.Name = "mnuAideToolStripMenuItem";
            this.mnuAideToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.mnuAideToolStripMenuItem.Text = "Aide";
            this.panelCompteur01.Controls.Add(this.lblCompteur01);
            this.panelCompteur01.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCompteur01.Location = new System.Drawing.Point(0, 444);
            this.panelCompteur01.Name = "panelCompteur01";
            this.panelCompteur01.Size = new System.Drawing.Size(882, 31);
            this.panelCompteur01.TabIndex = 14;
            this.lblCompteur01.AutoSize = true;
            this.lblCompteur01.Location = new System.Drawing.Point(9, 9);
            this.lblCompteur01.Name = "lblCompteur01";
            this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
            this.lblCompteur01.TabIndex = 3;
            this.lblCompteur01.Text = "lblCompteur01";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 475);
            this.Controls.Add(this.panelGrid01);
            this.Controls.Add(this.mnuStrip01);
            this.Controls.Add(this.panelCompteur01);
            this.Name = "FrmDossiersMajExo01";
            this.Text = "Export des données comptables en base SQL : sélection des dossiers et des entités";
            this.mnuStrip01.ResumeLayout(false);
            this.mnuStrip01.PerformLayout();
            this.panelCompteur01.ResumeLayout(false);
            this.panelCompteur01.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Filled once at Load and copied into every struct built later.
        /// </summary>
        private global::CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;
        /// <summary>
        /// Null until Load calls AddDataGridFrm. Any struct built before then carries a null grid.
        /// </summary>
        private CustomDataGridView dtgGrid;
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        internal Panel panelGrid01;
        internal MenuStrip mnuStrip01;
        internal ToolStripMenuItem TraitementToolStripMenuItem;
        internal ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal ToolStripMenuItem mnuTraitementsToolStripMenuItem;
        internal ToolStripMenuItem mnuCocherToutesLesLignesToolStripMenuItem;
        internal ToolStripMenuItem mnuDecocherToutesLesLignesToolStripMenuItem;
        internal ToolStripMenuItem mnuEnregistrerDonnees;
        internal ToolStripMenuItem AideToolStripMenuItem;
        internal ToolStripMenuItem mnuAideToolStripMenuItem;
        internal Panel panelCompteur01;
        internal Label lblCompteur01;
        /// <summary>
        /// Created when the field is initialised, so both menus exist before Load fills them and
        /// before the struct references them.
        /// </summary>
        private ContextMenuStrip contextMenuChkBoxCocher = new ContextMenuStrip();
        private ContextMenuStrip contextMenuChkBoxGridFrm = new ContextMenuStrip();

        /// <summary>
        /// Set once in the constructor and passed on to every helper and struct the form creates.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Built in the constructor from the same ArgumentsDAO and ClassesDAO pair.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Receives all grid events, and must exist before the grid is created in Load.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Wires the Load handler and the menu-bar handlers but not the grid or its context menus.
        /// Those are created and wired when Load runs.
        /// </summary>
        public FrmDossiersMajExo01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // Created before InitializeComponent and Load so that the grid event forwarders always
            // have a target.
            this.DataGridView01 = new DataGridView01(this.ArgumentsDAO, this.ClassesDAO);

            this.InitializeComponent();
            // Takes the window icon from the shared resource class, replacing any icon the
            // designer set.
            this.Icon = EnumResources.copieTableSqlSvr;

            // Handlers are attached after InitializeComponent because the menu items do not exist
            // until then.
            this.Load += new EventHandler(FrmPrelvtSEPA06_Load);
            // The ctor wires only the menu-bar items here. The context-menu items are wired as
            // they are built during Load.
            this.mnuAideToolStripMenuItem.Click += new EventHandler(this.mnuAideToolStripMenuItem_Click);
            this.mnuFermerToolStripMenuItem.Click += new EventHandler(this.mnuFermerToolStripMenuItem_Click);
            this.mnuEnregistrerDonnees.Click += new EventHandler(this.mnuEnregistrerDonnees_Click);
            this.mnuCocherToutesLesLignesToolStripMenuItem.Click += new EventHandler(this.mnuCocherToutesLesLignesToolStripMenuItem_Click);
            this.mnuDecocherToutesLesLignesToolStripMenuItem.Click += new EventHandler(this.mnuDecocherToutesLesLignesToolStripMenuItem_Click);
        }
    }
}
