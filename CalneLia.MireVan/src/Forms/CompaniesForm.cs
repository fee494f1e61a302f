/*
 * Shows the list of companies in a filterable grid with one check box per row. It also runs the
 * actions that apply to the ticked rows: portable extraction and reintegration, applying GED
 * templates, archiving and restoring, e-invoicing and, in development mode only, bulk invoice
 * creation. The constructor builds the controls, wires the grid and toolbar, builds the menu from
 * the user's rights and the site settings, and then creates the presenter and the CompanyOnGrid
 * helper. Most grid events and file operations are forwarded to that helper. Each action reads the
 * selection by walking every row of the bound DataTable and testing its "SelectionBy" column, then
 * turns the ticked rows into company records for a presenter, manager, command or dialog. The GED
 * logger and its file path are shared state, reset each time a template manager is created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Commands.EInvoicing;
using CalneLia.MireVan.Forms.Archiving;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Forms.Extraction;
using CalneLia.MireVan.Forms.Ged;
using CalneLia.MireVan.Legacy.PortableMode;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.MireVan.Services.Models.CompanyActivation;
using CalneLia.MireVan.Services.Models.EInvoicing;
using CalneLia.MireVan.Services.Models.Extraction;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Forms.Grid;
using CalneLia.Kernel.Core.Gui.Renderer;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Model.Site;
using CalneLia.SystemWrapper.IO;
using FormConstants = CalneLia.MireVan.Resources.Constants;
using AppResources = CalneLia.MireVan.Properties.Resources;

namespace CalneLia.MireVan.Forms
{
    public class CompaniesForm : WWindow, ICompaniesView
    {
        /// <summary>
        /// Designer container for disposable components. Dispose only releases it when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid's DataSource is the DataTable bound by SetCompanies. GetCompanies and every
        /// selection walk read that same table back.
        /// </summary>
        private GridExt WGridCompaniesForm;
        private WToolBar wToolBar1;
        private WToolBarButton reloadButton;
        private WToolBarButton selectAllCompaniesButton;
        private WToolBarButton deselectAllCompaniesButton;
        private WToolBarButton extractionButton;
        private WToolBarButton reintegrationButton;
        /// <summary>
        /// Hidden together with the extraction and reintegration buttons when portable mode is off,
        /// so no separator is left without a group.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAfterReintegration;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAfterReload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAfterSelDesel;
        private WToolBarButton excelButton;
        /// <summary>
        /// Shows only the funnel image next to totalLabel. totalLabel carries the "visible / total"
        /// text that the ListChanged handler in SetCompanies keeps up to date.
        /// </summary>
        private System.Windows.Forms.Label totalImageLabel;
        private System.Windows.Forms.Label totalLabel;
        /// <summary>
        /// Handed to every archiving and restoring call of ArchivingPresenter so it can write
        /// progress there.
        /// </summary>
        private System.Windows.Forms.Label counterLabel;
        /// <summary>
        /// Bound to the "SelectionBy" column. It is the only column left editable, and every action
        /// reads the ticked rows through that column.
        /// </summary>
        private WGridSelectionColumn SelectionByColumn;
        /// <summary>
        /// Shows the "Locked" value. The e-invoicing selection treats any value above zero as an
        /// extracted company and leaves it out.
        /// </summary>
        private WGridTextBoxColumn LockedColumn;
        private WGridTextBoxColumn LockedByColumn;
        private WGridTextBoxColumn LockedByMeColumn;
        private WGridTextBoxColumn LockedByExtColumn;
        private WGridTextBoxColumn CodeColumn;
        private WGridTextBoxColumn NameColumn;
        private WGridTextBoxColumn GroupColumn;
        /// <summary>
        /// The visible and invisible pending-invoice columns are both handed to CompanyOnGrid. The
        /// visible one shows text and the invisible one holds the hidden value.
        /// </summary>
        private WGridTextBoxColumn InvoicesToProcessColumnVisible;
        private WGridTextBoxColumn InvoicesToProcessColumnInvisible;
        private WGridTextBoxColumn LegalFormColumn;
        private WGridTextBoxColumn FullNameColumn;
        private WGridTextBoxColumn SiretColumn;
        private WGridTextBoxColumn ClosureMonthColumn;
        private WGridTextBoxColumn AccountantColumn;
        private WGridTextBoxColumn PersonInChargeColumn;
        private WGridTextBoxColumn EmailColumn;
        private WGridTextBoxColumn PhoneColumn;
        private WGridTextBoxColumn FaxColumn;
        private WGridTextBoxColumn EntrepreneurColumn;
        /// <summary>
        /// The menu items below are created in InitializeMenu, not in InitializeComponent. Each one
        /// exists even when its section is never added to the menu bar.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem fichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fermerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traitementsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parametrageModeleGedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem appliquerModeleGedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miseEnCoherencePortableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extractionPortableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reintegrationPortableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ArchivageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ParametrageArchivageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ArchiverArchivageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RestaurerArchivageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RepertoireArchivageParamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NbreExoConservesParamToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeletingSelectedCompaniesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RestoringDatasOneCompanyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RestoringOneCompanyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorAvantGED;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorExtractionPortable;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorAvantArchivage;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorArchiving1;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorArchiving2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private WToolBarButton einvoicingButton;
        private WToolBarButton einvoicingIntegrationButton;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorBeforeDevelopment;
        private System.Windows.Forms.ToolStripMenuItem DevToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CreatingCompaniesInvoicesToolStripMenuItem;
        /// <summary>
        /// Created when the field is initialised, so it already exists when the constructor passes
        /// it to CompanyOnGrid.
        /// </summary>
        private ToolTip Tooltip1 = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// The order of the init calls matters. InitializeComponent creates the controls that
        /// InitializeComponent2 wires. InitializeComponent2 creates the RightsManagementService
        /// that InitializeMenu reads. Presenter and ArchivLibra must exist before CompanyOnGrid is
        /// built from them.
        /// </summary>
        public CompaniesForm(CompaniesDataSource dataSource)
        {
            this.InitializeComponent();
            this.InitializeComponent2();
            this.InitializeMenu();
            // Sets the window title to "Liste des dossiers".
            this.SetTitle("Liste des dossiers");
            this.Icon = App.GetIcon();
            // The three dictionaries and the list are created empty, so code reading them through
            // the public properties never gets null.
            DicoGrpDossiers = new Dictionary<string, string>();
            DicoCodeTitleExportXls = new Dictionary<string, string>();
            DicoApplicationsIdEtablisstCompanies =
                new Dictionary<Guid, Dictionary<Guid, Guid>>();
            Applications = new List<ApplicationActivation>();
            // Stored before any call to SetCompanies, which reads it to choose which columns are
            // visible.
            this.DataSource = dataSource;
            // ArchivLibra is the helper that reads typed field values from the grid's DataRows for
            // every selection list built in this form.
            ArchivLibra = new ArchivLibrary();
            Presenter = new CompaniesPresenter(this);
            // CompanyOnGrid receives the grid, several of its columns, the tooltip, ArchivLibra
            // and this form. Grid events, the Excel export, check/uncheck all and file opening are
            // all delegated to it.
            CompanyOnGrid = new CompanyOnGrid(Presenter, this.WGridCompaniesForm, LockedColumn, LockedByExtColumn,
                LockedByMeColumn, InvoicesToProcessColumnVisible, InvoicesToProcessColumnInvisible, Tooltip1,
                ArchivLibra, this);
        }

        private CompaniesPresenter Presenter { get; }

        public CompaniesDataSource DataSource { get; }

        /// <summary>
        /// Created in InitializeComponent2. InitializeMenu, the GED handlers and the archiving menu
        /// check rights through it.
        /// </summary>
        RightsManagementService RightsManagementService { get; set; }

        /// <summary>
        /// Created in InitializeComponent2 alongside the rights service.
        /// </summary>
        AccountingService AccountingService { get; set; }

        /// <summary>
        /// Stays null until CreateNewGedTemplatesManager runs. Code that can run before a GED
        /// action must expect a null Logger.
        /// </summary>
        private Log4NetLogger Logger { get; set; }


        /// <summary>
        /// Path of the Ged.txt file. It is set together with Logger and opened after a GED template
        /// run with errors.
        /// </summary>
        private string PathFileNameLogger { get; set; }

        /// <summary>
        /// Guards CreateMenuTraitements so the top-level menu and its Click handler are only added
        /// once.
        /// </summary>
        bool MenuTraitementCreated { get; set; }

        /// <summary>
        /// Public and settable, yet the constructor hands this same instance to CompanyOnGrid.
        /// Replacing it later leaves that helper on the old instance.
        /// </summary>
        public ArchivLibrary ArchivLibra { get; set; }

        /// <summary>
        /// Set once in the constructor. Every grid event handler below dereferences it.
        /// </summary>
        private CompanyOnGrid CompanyOnGrid { get; set; }

        /// <summary>
        /// Created empty in the constructor and exposed read-only, so callers change its content
        /// but never the list itself.
        /// </summary>
        public List<ApplicationActivation> Applications { get; }

        public Dictionary<Guid, Dictionary<Guid, Guid>> DicoApplicationsIdEtablisstCompanies { get; set; }

        public Dictionary<string, string> DicoGrpDossiers { get; set; }

        public Dictionary<string, string> DicoCodeTitleExportXls { get; set; }

        /// <summary>
        /// Called lazily by each menu section that needs "Traitements", so the top-level item
        /// appears only when at least one section is built.
        /// </summary>
        private void CreateMenuTraitements()
        {
            // The flag makes the top-level "Traitements" menu, and its Click handler, get added
            // once, even though each menu section calls this. Without it the handler would be
            // subscribed again and the templates rebuilt several times per click.
            if (!MenuTraitementCreated)
            {
                MenuTraitementCreated = true;
                this.traitementsToolStripMenuItem.Name = "traitementsToolStripMenuItem";
                this.traitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
                this.traitementsToolStripMenuItem.Text = "Traitements";
                this.traitementsToolStripMenuItem.Click += this.TraitementsToolStripMenuItem_click;
                // Added after "Fichier", which InitializeMenu puts on the bar before any section
                // runs, so "Traitements" is always the second top-level entry.
                this.MenuBar.Items.Add(this.traitementsToolStripMenuItem);
            }
        }

        /// <summary>
        /// The GED menu needs the module to be visible and at least one of the two template rights.
        /// </summary>
        private bool RightsToCreateMenuGed()
        {
            return App.Instance.UserSettingsService.GetModuleVisibility("ModuleGed") && 
                (this.RightsManagementService.HasGedTemplatesUseRight() || 
                this.RightsManagementService.HasGedTemplatesManagementRight());
        }

        private bool RightsToCreateSubMenuAppliquerModelGed()
        {
            return this.RightsManagementService.HasGedTemplatesUseRight();
        }

        /// <summary>
        /// A missing site counts as e-invoicing disabled.
        /// </summary>
        private bool IsEInvoicingEnabled()
        {
            // The site is fetched on each call, so the answer follows the current site settings
            // and is never cached in the form.
            ISiteEntity siteEntity = SiteCoala.siteCoalaClass._LeSite().SiteService.GetSite();

            return siteEntity != null &&
                siteEntity.IsAutomatisationFactureElectroniqueEnabled;
        }

        /// <summary>
        /// Builds Traitements &gt; Archivage with three branches: Paramétrage, Archivage and
        /// Restauration. The boolean only decides whether a separator goes before that entry.
        /// </summary>
        private void CreateMenuArchiving(bool separatorAvantArchivage)
        {
            // The whole archiving submenu, and the "Traitements" menu it needs, is created only
            // with the archiving right.
            if(this.RightsManagementService.HasArchivingDatasCompaniesRight())
            {
                this.CreateMenuTraitements();
                // The two separators are placed between the three branches. They are not in
                // "Traitements" itself.
                this.ArchivageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.ParametrageArchivageToolStripMenuItem,
                    this.ToolStripSeparatorArchiving1,
                    this.ArchiverArchivageToolStripMenuItem,
                    this.ToolStripSeparatorArchiving2,
                    this.RestaurerArchivageToolStripMenuItem});
                this.ArchivageToolStripMenuItem.Name = "ArchivageToolStripMenuItem";
                this.ArchivageToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.ArchivageToolStripMenuItem.Text = "Archivage";
                if(separatorAvantArchivage)
                {
                    this.ToolStripSeparatorAvantArchivage.Name = "ToolStripSeparatorAvantArchivage";
                    this.ToolStripSeparatorAvantArchivage.Size = new System.Drawing.Size(130, 22);
                    this.traitementsToolStripMenuItem.DropDownItems.Add(this.ToolStripSeparatorAvantArchivage);
                }
                // Added after the optional separator, so the separator sits between the earlier
                // group and "Archivage".
                this.traitementsToolStripMenuItem.DropDownItems.Add(this.ArchivageToolStripMenuItem);
                // 
                // ParametrageArchivageToolStripMenuItem
                // 
                this.ParametrageArchivageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.RepertoireArchivageParamToolStripMenuItem,
                    this.NbreExoConservesParamToolStripMenuItem});
                // Paramétrage holds two settings entries: the archive directory and the number of
                // periods kept.
                this.ParametrageArchivageToolStripMenuItem.Name = "ParametrageArchivageToolStripMenuItem";
                this.ParametrageArchivageToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.ParametrageArchivageToolStripMenuItem.Text = "Paramétrage";
                // 
                // RepertoireArchivageParamToolStripMenuItem
                // 
                this.RepertoireArchivageParamToolStripMenuItem.Name = "RepertoireArchivageParamToolStripMenuItem";
                this.RepertoireArchivageParamToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.RepertoireArchivageParamToolStripMenuItem.Text = "Répertoire d’archivage";
                // Each settings click creates a fresh ArchivingPresenter. No presenter state is
                // kept between clicks.
                this.RepertoireArchivageParamToolStripMenuItem.Click += new System.EventHandler(this.RepertoireArchivageParamToolStripMenuItem_Click);
                // 
                // NbreExoConservesParamToolStripMenuItem
                // 
                this.NbreExoConservesParamToolStripMenuItem.Name = "NbreExoConservesParamToolStripMenuItem";
                this.NbreExoConservesParamToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.NbreExoConservesParamToolStripMenuItem.Text = "Nombre d’exercices conservés";
                this.NbreExoConservesParamToolStripMenuItem.Click += new System.EventHandler(this.NbreExoConservesParamToolStripMenuItem_Click);
                // 
                // ToolStripSeparator1
                // 
                this.ToolStripSeparatorArchiving1.Name = "ToolStripSeparatorArchiving1";
                this.ToolStripSeparatorArchiving1.Size = new System.Drawing.Size(130, 22);
                // 
                // ArchiverArchivageToolStripMenuItem
                // 
                this.ArchiverArchivageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem,
                    this.ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem,
                    this.DeletingSelectedCompaniesToolStripMenuItem});
                // This submenu has the same "Archivage" text as its parent but holds the three
                // archiving actions on selected companies.
                this.ArchiverArchivageToolStripMenuItem.Name = "ArchiverArchivageToolStripMenuItem";
                this.ArchiverArchivageToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.ArchiverArchivageToolStripMenuItem.Text = "Archivage";
                // 
                // ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem
                // 
                this.ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem.Name = "ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem";
                this.ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem.Text = "Archiver les exercices comptables des dossiers sélectionnés ";
                this.ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem.Click += new System.EventHandler(this.ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem_Click);
                // 
                // ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem
                // 
                this.ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem.Name = "ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem";
                this.ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem.Text = "Archiver les révisions des dossiers sélectionnés ";
                this.ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem.Click += new System.EventHandler(this.ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem_Click);
                // 
                // DeletingSelectedCompaniesToolStripMenuItem
                // 
                this.DeletingSelectedCompaniesToolStripMenuItem.Name = "DeletingSelectedCompaniesToolStripMenuItem";
                this.DeletingSelectedCompaniesToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.DeletingSelectedCompaniesToolStripMenuItem.Text = "Archiver les dossiers sélectionnés";
                // This entry's text says it archives the selected companies, and its handler
                // archives whole companies and then reloads the grid.
                this.DeletingSelectedCompaniesToolStripMenuItem.Click += new System.EventHandler(this.DeletingSelectedCompaniesToolStripMenuItem_Click);
                // 
                // ToolStripSeparator2
                // 
                this.ToolStripSeparatorArchiving2.Name = "ToolStripSeparatorArchiving2";
                this.ToolStripSeparatorArchiving2.Size = new System.Drawing.Size(130, 22);
                // 
                // RestaurerArchivageToolStripMenuItem
                // 
                this.RestaurerArchivageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.RestoringDatasOneCompanyToolStripMenuItem,
                    this.RestoringOneCompanyToolStripMenuItem});
                // The restore entries take no selection. Each asks ArchivingPresenter to run its
                // own restore form.
                this.RestaurerArchivageToolStripMenuItem.Name = "RestaurerArchivageToolStripMenuItem";
                this.RestaurerArchivageToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.RestaurerArchivageToolStripMenuItem.Text = "Restauration";
                // 
                // RestoringDatasOneCompanyToolStripMenuItem
                // 
                this.RestoringDatasOneCompanyToolStripMenuItem.Name = "RestoringDatasOneCompanyToolStripMenuItem";
                this.RestoringDatasOneCompanyToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.RestoringDatasOneCompanyToolStripMenuItem.Text = "Restaurer les exercices d\'un dossier";
                this.RestoringDatasOneCompanyToolStripMenuItem.Click += new System.EventHandler(this.RestoringDatasOneCompanyToolStripMenuItem_Click);
                // 
                // RestoringOneCompanyToolStripMenuItem
                // 
                this.RestoringOneCompanyToolStripMenuItem.Name = "RestoringOneCompanyToolStripMenuItem";
                this.RestoringOneCompanyToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.RestoringOneCompanyToolStripMenuItem.Text = "Restaurer un dossier";
                // Restoring a whole company reloads the grid on success. Restoring only its
                // periods does not.
                this.RestoringOneCompanyToolStripMenuItem.Click += new System.EventHandler(this.RestoringOneCompanyToolStripMenuItem_Click);
            }
        }

        /// <summary>
        /// Always puts a separator before "Développement", whatever groups precede it.
        /// </summary>
        private void CreateDevelopmentMenuBarItem()
        {
            // Only called in development mode, after the archiving section, so "Développement" is
            // always the last group of "Traitements".
            this.CreateMenuTraitements();
            this.DevToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                    this.CreatingCompaniesInvoicesToolStripMenuItem
            });
            this.DevToolStripMenuItem.Name = "DevToolStripMenuItem";
            this.DevToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.DevToolStripMenuItem.Text = "Développement";
            this.ToolStripSeparatorBeforeDevelopment.Name = "ToolStripSeparatorBeforeDevelopment";
            this.ToolStripSeparatorBeforeDevelopment.Size = new System.Drawing.Size(130, 22);
            this.traitementsToolStripMenuItem.DropDownItems.Add(this.ToolStripSeparatorBeforeDevelopment);
            this.traitementsToolStripMenuItem.DropDownItems.Add(this.DevToolStripMenuItem);

            this.CreatingCompaniesInvoicesToolStripMenuItem.Name = "CreatingCompaniesInvoicesToolStripMenuItem";
            this.CreatingCompaniesInvoicesToolStripMenuItem.Size = new Size(184, 22);
            this.CreatingCompaniesInvoicesToolStripMenuItem.Text = "Créer les factures pour les dossiers sélectionnés";
            this.CreatingCompaniesInvoicesToolStripMenuItem.Click += new EventHandler(this.CreatingCompaniesInvoicesToolStripMenuItem_Click);
            // Set explicitly so the item is clickable whatever the earlier settings; no other code
            // here changes it.
            this.CreatingCompaniesInvoicesToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Instantiates every menu item first, even those of sections that are never added. This
        /// way handlers and Enabled changes never meet a null field. It needs
        /// RightsManagementService, so it must run after InitializeComponent2.
        /// </summary>
        private void InitializeMenu()
        {
            // Replaces the window's menu bar before items are added; MenuBar below refers to this
            // new bar.
            this.SetMenuBar(new WMenuBar());
            this.fichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametrageModeleGedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appliquerModeleGedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miseEnCoherencePortableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extractionPortableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reintegrationPortableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ArchivageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParametrageArchivageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ArchiverArchivageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RestaurerArchivageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RepertoireArchivageParamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NbreExoConservesParamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeletingSelectedCompaniesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RestoringDatasOneCompanyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RestoringOneCompanyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparatorAvantGED = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripSeparatorExtractionPortable = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripSeparatorAvantArchivage = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripSeparatorArchiving1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripSeparatorArchiving2 = new System.Windows.Forms.ToolStripSeparator();
            this.DevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CreatingCompaniesInvoicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparatorBeforeDevelopment = new System.Windows.Forms.ToolStripSeparator();
            // Layout is suspended while items are added and resumed at the end of the method,
            // which avoids relayouting after each addition.
            this.MenuBar.SuspendLayout();

            #region Fichier
            this.MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fichierToolStripMenuItem});
            // 
            // fichierToolStripMenuItem
            // 
            this.fichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fermerToolStripMenuItem});
            this.fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            this.fichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.fichierToolStripMenuItem.Text = "Fichier";
            // 
            // fermerToolStripMenuItem
            // 
            this.fermerToolStripMenuItem.Name = "fermerToolStripMenuItem";
            this.fermerToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.fermerToolStripMenuItem.Text = "Fermer";
            // "Fermer" closes this window through FermerMenuItem_Click.
            this.fermerToolStripMenuItem.Click += new System.EventHandler(this.FermerMenuItem_Click);
            #endregion

            // The whole "Traitements" menu is only built when the database is not local. On a
            // local database only "Fichier" exists.
            if (!SiteCoala.siteCoalaClass._LeSite().Database.IsLocal)
            {
                // These flags put a separator before the GED and archiving groups only when an
                // earlier group was added. The menu never starts with a separator.
                bool separatorAvantGED = false;
                bool separatorAvantArchivage = false;
                #region Extraction Réintégration
                // The portable section is built only when the cabinet entry point has portable
                // mode. InitializeComponent2 uses the same flag to hide the matching toolbar
                // buttons.
                if (PointEntreeCabinetInstance.LePointEntreeCabinet._avecPortable)
                {
                    this.CreateMenuTraitements();

                    this.miseEnCoherencePortableToolStripMenuItem.Name = "miseEnCoherencePortableToolStripMenuItem";
                    this.miseEnCoherencePortableToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                    this.miseEnCoherencePortableToolStripMenuItem.Text = "Mettre en cohérence portable";
                    // Runs the site's portable consistency operation directly, without selection
                    // or confirmation here.
                    this.miseEnCoherencePortableToolStripMenuItem.Click += this.MiseEnCoherencePortableItem_Click;

                    this.extractionPortableToolStripMenuItem.Name = "extractionPortableToolStripMenuItem";
                    this.extractionPortableToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                    this.extractionPortableToolStripMenuItem.Text = "Extraire sur portable";
                    this.extractionPortableToolStripMenuItem.Click += this.ExtractionPortableItem_Click;

                    this.reintegrationPortableToolStripMenuItem.Name = "reintegrationPortableToolStripMenuItem";
                    this.reintegrationPortableToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                    this.reintegrationPortableToolStripMenuItem.Text = "Réintégrer depuis portable";
                    this.reintegrationPortableToolStripMenuItem.Click += this.ReintegrationPortableItem_Click;

                    this.ToolStripSeparatorExtractionPortable.Name = "ToolStripSeparatorExtractionPortable";
                    this.ToolStripSeparatorExtractionPortable.Size = new System.Drawing.Size(130, 22);
                    // Resulting order: consistency entry, separator, extraction, reintegration.
                    this.traitementsToolStripMenuItem.DropDownItems.Add(this.miseEnCoherencePortableToolStripMenuItem);
                    this.traitementsToolStripMenuItem.DropDownItems.Add(this.ToolStripSeparatorExtractionPortable);
                    this.traitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.extractionPortableToolStripMenuItem,
                        this.reintegrationPortableToolStripMenuItem});

                    // Both later groups now need a leading separator, since something precedes
                    // them.
                    separatorAvantGED = true;
                    separatorAvantArchivage = true;
                }
                #endregion
                #region GED
                if (this.RightsToCreateMenuGed())
                {
                    this.CreateMenuTraitements();
                    // The GED menu holds the template settings entry and the apply entry. The
                    // apply entry's template list is filled on each opening of Traitements.
                    this.gedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.parametrageModeleGedToolStripMenuItem,
                        this.appliquerModeleGedToolStripMenuItem});
                    this.gedToolStripMenuItem.Name = "gedToolStripMenuItem";
                    this.gedToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                    this.gedToolStripMenuItem.Text = "GED";
                    // True only when the portable section was added above.
                    if (separatorAvantGED)
                    {
                        this.ToolStripSeparatorAvantGED.Name = "ToolStripSeparatorAvantGED";
                        this.ToolStripSeparatorAvantGED.Size = new System.Drawing.Size(130, 22);
                        this.traitementsToolStripMenuItem.DropDownItems.Add(this.ToolStripSeparatorAvantGED);
                    }
                    this.traitementsToolStripMenuItem.DropDownItems.Add(this.gedToolStripMenuItem);

                    // 
                    // parametrageModeleGedToolStripMenuItem
                    // 
                    this.parametrageModeleGedToolStripMenuItem.Name = "parametrageModeleGedToolStripMenuItem";
                    this.parametrageModeleGedToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                    this.parametrageModeleGedToolStripMenuItem.Text = "Paramétrage des modèles";
                    this.parametrageModeleGedToolStripMenuItem.Click += this.ParametrageModeleGedItem_Click;
                    // Template settings need the management right. The GED menu itself appears
                    // with either right, as long as the module is visible.
                    this.parametrageModeleGedToolStripMenuItem.Enabled = 
                        this.RightsManagementService.HasGedTemplatesManagementRight();
                    // 
                    // appliquerModeleGedToolStripMenuItem
                    // 
                    this.appliquerModeleGedToolStripMenuItem.Name = "appliquerModeleGedToolStripMenuItem";
                    this.appliquerModeleGedToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                    this.appliquerModeleGedToolStripMenuItem.Text = "Appliquer un modèle aux dossiers sélectionnés";
                    // Enabled from the use right here. On each opening of "Traitements" it is
                    // re-evaluated from the number of local templates.
                    this.appliquerModeleGedToolStripMenuItem.Enabled =
                        this.RightsToCreateSubMenuAppliquerModelGed();
                    // Only the archiving flag is set here. Its separator then divides GED from
                    // archiving even without a portable section.
                    separatorAvantArchivage = true;
                }
                #endregion

                #region Archive
                // Archiving comes after the portable and GED groups. The separator flag carries
                // whatever those groups set.
                this.CreateMenuArchiving(separatorAvantArchivage);
                #endregion

                #region Dev
                // The development section exists only when the configuration reports development
                // mode.
                if (ConfigurerCoala.configurerCoalaClass._EnDev())
                {
                    this.CreateDevelopmentMenuBarItem();
                }
                #endregion
            }
            // These scale settings apply to the whole form, not just the menu. They are set here
            // after the menu is built.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The menu bar control is added to the form at the end, after all its items are in
            // place.
            this.Controls.Add(this.MenuBar);
            this.MenuBar.ResumeLayout(false);
            this.MenuBar.PerformLayout();
        }

        /// <summary>
        /// Sorts menu entries by their Text and recurses into entries that have a submenu. The
        /// items are copied out before Clear because the collection is then refilled. Every entry
        /// must be a ToolStripMenuItem, since a separator would fail the cast in the loop.
        /// </summary>
        private void SortDropDowItems(ToolStripMenuItem tsmi)
        {
            // Copy first, because Clear empties the collection that is being sorted.
            ToolStripItem[] tsiDropDowItems = new ToolStripItem[tsmi.DropDownItems.Count];

            tsmi.DropDownItems.CopyTo(tsiDropDowItems, 0);
            tsmi.DropDownItems.Clear();
            // OrderBy uses the default string comparer of the current culture and is stable, so
            // entries with equal text keep their earlier order.
            foreach (ToolStripMenuItem tsi in tsiDropDowItems.OrderBy(item => item.Text).ToList())
            {
                // Submenus are sorted before their parent entry is added back, so the whole tree
                // ends up ordered.
                if(tsi.DropDownItems.Count > 0)
                {
                    this.SortDropDowItems(tsi);
                }
                tsmi.DropDownItems.Add(tsi);
            }
        }

        /// <summary>
        /// Called from the Traitements click handler when the GED rights allow it, so the list is
        /// fresh each time the menu is opened.
        /// </summary>
        private void AddAppliquerModeleGedMenuItem()
        {
            // The template entries are rebuilt on each opening of "Traitements", so the list
            // follows the local templates on disk. Without the use right the submenu is left
            // empty.
            this.appliquerModeleGedToolStripMenuItem.DropDownItems.Clear();
            if (RightsManagementService.HasGedTemplatesUseRight())
            {
                // Creating the manager here also resets Logger and PathFileNameLogger to Ged.txt,
                // even though only the template list is read.
                List<GedTemplate> templates = CreateNewGedTemplatesManager().GetLocalTemplates();
                // Disabled when no local template exists, so the submenu is never shown empty.
                this.appliquerModeleGedToolStripMenuItem.Enabled = templates.Count > 0;
                foreach (GedTemplate template in templates)
                {
                    // Each template becomes one entry whose text is the template name.
                    ToolStripMenuItem item = new ToolStripMenuItem(template.Name);
                    item.Name = "appliquerModeleGed_" + template.Name;
                    // The clicked entry carries its template in Tag; ItemMenuModeleGed_Click reads
                    // it back from there.
                    item.Tag = template;
                    // All template entries share one handler. The entry that was clicked tells the
                    // handler which template to apply.
                    item.Click += ItemMenuModeleGed_Click;
                    if (!this.appliquerModeleGedToolStripMenuItem.DropDownItems.ContainsKey(template.Name))
                    {
                        this.appliquerModeleGedToolStripMenuItem.DropDownItems.Add(item);
                    }
                }
                // Templates appear sorted by name, whatever order GetLocalTemplates returns them
                // in.
                SortDropDowItems(appliquerModeleGedToolStripMenuItem);
            }
        }

        /// <summary>
        /// Applies the chosen template to every selected company, one by one. A failure on one
        /// company is logged and does not stop the others. A null result counts as a failure.
        /// </summary>
        private void ItemMenuModeleGed_Click(object sender, EventArgs e)
        {
            // Returns silently if the sender is not a menu item or carries no template, so nothing
            // is applied without both.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }

            GedTemplate selectedTemplate = item.Tag as GedTemplate; 
            if (selectedTemplate == null)
            {
                return;
            }

            // companiesSelected decides between the "none selected" and "finished" messages.
            // errorApplying decides whether the log file is opened.
            int companiesSelected = 0;
            bool errorApplying = false;
            const string title = "GED - Application d'un modèle";

            // Nothing is done, and nothing is logged, when the user answers no.
            if (CoalaCommonDialog.ChoiceYesNo_(
                "Souhaitez-vous appliquer le modèle de GED '" + selectedTemplate.Name + "' aux dossiers sélectionnés ?", "GED", true))
            {
                // Creating the manager also resets Logger to the Ged.txt file in the temp folder.
                // That is the file opened after errors, so this must run before any Logger call
                // below.
                var gedTemplatesManager = CreateNewGedTemplatesManager();
                // Set before any template is applied so all its messages are produced in French.
                gedTemplatesManager.MessageInFrench = true;

                // Walks every row of the bound table, not its filtered view, so a company ticked
                // and then hidden by a grid filter is still processed. Every row must hold a
                // non-null bool in "SelectionBy", or the cast throws.
                foreach (DataRow dataRowCompany in this.GetCompanies().Rows)
                {
                    if ((bool)dataRowCompany["SelectionBy"])
                    {
                        companiesSelected++;
                        // The code identifies the company for the template manager. Code and full
                        // name are used only in the log lines.
                        string codeCompany = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "Code");
                        string nameCompany = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "FullName");

                        // The template is applied by company code, and each company gets its own
                        // result.
                        GedTemplateApplierResult result = gedTemplatesManager.ApplyTemplateTo(selectedTemplate, codeCompany);
                        if (result != null &&
                            result.Status == GedTemplateApplierResultStatus.Success)
                        {
                            // One log line per company, success or failure, so Ged.txt lists every
                            // selected company processed in this run.
                            Logger.Info("Mise à jour du modèle de GED " + selectedTemplate.Name + " du dossier " + codeCompany + " / " +
                                nameCompany + " effectuée avec succès.");
                        }
                        else
                        {
                            Logger.Info("Echec de la mise à jour du modèle de GED " + selectedTemplate.Name + " sur le dossier " + codeCompany + " / " +
                                nameCompany + ".");
                            errorApplying = true;
                        }
                    }
                }
                // The log file is opened only when at least one company failed. With no company
                // selected, only a message is shown.
                if (companiesSelected > 0)
                {
                    if (errorApplying)
                    {
                        CoalaCommonDialog.MessageInfo_("Traitement terminé avec erreurs." + Environment.NewLine +
                            "Le fichier journal des traitements va s'ouvrir.", title, null);
                        // Opens the Ged.txt path that CreateNewGedTemplatesManager set above,
                        // through CompanyOnGrid.OpenFileName.
                        this.OpenFileName(this.PathFileNameLogger, false);
                    }
                    else
                    {
                        CoalaCommonDialog.MessageInfo_("Traitement terminé", title, null);
                    }
                }
                else
                {
                    CoalaCommonDialog.MessageInfo_("Aucun dossier sélectionné", title, null);
                }
            }
        }

        private void MiseEnCoherencePortableItem_Click(object sender, EventArgs e)
        {
            // Delegates entirely to the site object. No grid reload follows here.
            SiteCoala.siteCoalaClass._LeSite().MettreEnCoherencePortable();
        }

        /// <summary>
        /// Maps "Name" to CompanyName and "FullName" to CorporateName for each selected row. An
        /// empty list is passed on when nothing is ticked.
        /// </summary>
        private List<CompanyArchiving> ListCompaniesSelectedForArchiving()
        {
            // Reads every row of the bound table, including rows hidden by a filter, like the
            // other selection walks.
            List<CompanyArchiving> companiesArchiving = new List<CompanyArchiving>();
            foreach (DataRow dataRowCompany in this.GetCompanies().Rows)
            {
                if ((bool)dataRowCompany["SelectionBy"])
                {
                    var companyArchiving = new CompanyArchiving();
                    // The three fields are read as strings through ArchivLibra, which is the only
                    // shown way this form reads row values.
                    companyArchiving.CompanyCode = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "Code");
                    companyArchiving.CompanyName = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "Name");
                    companyArchiving.CorporateName = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "FullName");
                    companiesArchiving.Add(companyArchiving);
                }
            }
            return companiesArchiving;
        }

        /// <summary>
        /// Shows one warning built from whichever of the two name lists is non-empty. Each list is
        /// joined with ", " under its own heading, and the whole text starts with the shared
        /// heading and a blank line. With nothing selected it shows "Aucun dossier sélectionné"
        /// instead. When both lists are empty nothing is shown.
        /// </summary>
        private void TestSelectedCompaniesForEInvoicing(List<EInvoicingCompany> companies, List<string> noSirenSiretCompanies, List<string> extractedCompanies, int companiesSelectedCount)
        {
            // The "no selection" message uses the title "Extraction", even though it comes from
            // the e-invoicing path.
            if(companiesSelectedCount == 0)
            {
                CoalaCommonDialog.MessageInfo_("Aucun dossier sélectionné", "Extraction", null);
                return;
            }
            // Shared heading used by every warning. Its two trailing new lines put a blank line
            // before the first list.
            string noSelectedSiretSirenText = $"{FormConstants.OptionCannotBeUsedForCompanies}{Environment.NewLine}{Environment.NewLine}";

            string extractedCompaniesText;

            // A null list and an empty list both give empty text, so that group is left out of the
            // warning.
            if (extractedCompanies == null || !extractedCompanies.Any())
            {
                extractedCompaniesText = string.Empty; 
            }
            else
            {
                extractedCompaniesText =
                    $"{FormConstants.ExtractedCompanies}{Environment.NewLine}{string.Join(", ", extractedCompanies)}";
            }

            string companiesWithoutSirenSiretText;

            if (noSirenSiretCompanies == null || !noSirenSiretCompanies.Any())
            {
                companiesWithoutSirenSiretText = string.Empty;
            }
            else
            {
                companiesWithoutSirenSiretText =
                    $"{FormConstants.NoSirenSiretCompanies}{Environment.NewLine}{string.Join(", ", noSirenSiretCompanies)}";
            }

            // Both groups: the extracted list comes first, then a blank line, then the companies
            // without SIREN or SIRET. With ["A"] and ["B"] the text is heading, blank line,
            // extracted heading, "A", blank line, no-identifier heading, "B".
            if(!string.IsNullOrWhiteSpace(companiesWithoutSirenSiretText) && !string.IsNullOrWhiteSpace(extractedCompaniesText))
            {
                CoalaCommonDialog.MessageWarning_($"{noSelectedSiretSirenText}{extractedCompaniesText}{Environment.NewLine}{Environment.NewLine}{companiesWithoutSirenSiretText}");
                return;
            }

            // Only companies without SIREN or SIRET: the warning holds the heading and that single
            // list.
            if (!string.IsNullOrWhiteSpace(companiesWithoutSirenSiretText) && string.IsNullOrWhiteSpace(extractedCompaniesText))
            {
                CoalaCommonDialog.MessageWarning_($"{noSelectedSiretSirenText}{companiesWithoutSirenSiretText}");
                return;
            }

            // Only extracted companies: the warning holds the heading and that single list.
            if (string.IsNullOrWhiteSpace(companiesWithoutSirenSiretText) && !string.IsNullOrWhiteSpace(extractedCompaniesText))
            {
                CoalaCommonDialog.MessageWarning_($"{noSelectedSiretSirenText}{extractedCompaniesText}");
                return;
            }
        }

        /// <summary>
        /// Builds the e-invoicing list from the ticked rows. Rows without any identifier and locked
        /// rows are left out and reported by name.
        /// </summary>
        private List<EInvoicingCompany> ListSelectedCompaniesForEInvoicing()
        {
            List<EInvoicingCompany> companies = new List<EInvoicingCompany>();
            List<string> noSirenSirenCompanies = new List<string>();
            List<string> extractedCompanies = new List<string>();
            int companiesSelectedCount = 0;

            var extractionManagement = new ExtractionManagement(Logger, CompaniesTypeExtraction.Reintegration,
                ArchivLibra);

            #region Customer data validation
            // Walks the whole table, hidden rows included. Each ticked row counts toward
            // companiesSelectedCount even if it is later rejected.
            foreach (DataRow dataRowCompany in GetCompanies().Rows)
            {
                if ((bool)dataRowCompany["SelectionBy"])
                {
                    // The name is what the warnings show. The code and the identifiers go into the
                    // EInvoicingCompany.
                    string name = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "Name");
                    string code = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "Code");
                    string siren = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "Siren");
                    string siret = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "Siret");

                    // When only the SIRET is filled, the SIREN is taken from its first nine
                    // characters; a 14-character SIRET gives its leading 9. A SIRET shorter than 9
                    // characters is kept as is and the SIREN stays empty.
                    if(string.IsNullOrEmpty(siren) && !string.IsNullOrEmpty(siret) && siret.Length >= 9)
                    {
                        siren = siret.Substring(0, 9);
                    }
                    companiesSelectedCount++;
                    bool canAddToList = true;

                    // A company is rejected when both identifiers are empty after that fill-in.
                    // The locked test below still runs, so one company can be listed under both
                    // warnings.
                    if (string.IsNullOrEmpty(siren) && string.IsNullOrEmpty(siret))
                    {
                        canAddToList = false;
                        noSirenSirenCompanies.Add(name);
                    }
                         
                    // Read as an integer through ArchivLibra. How an empty cell maps to a number
                    // is decided there.
                    var locked = ArchivLibra.GetValueFieldIntDataRow(dataRowCompany, "Locked");

                    // Any "Locked" value above zero puts the company in the extracted list and
                    // keeps it out of the result.
                    if (locked > 0)
                    {
                        canAddToList = false;
                        extractedCompanies.Add(name);
                    }

                    if (canAddToList)
                    {
                        // The SIREN stored here may be the one derived from the SIRET above. The
                        // SIRET is kept as read.
                        EInvoicingCompany company = new EInvoicingCompany();

                        company.Code = code;
                        company.Name = name;
                        company.CorporateName = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "FullName");
                        // The institution id comes from the "IdEtablissement" column, read as a
                        // Guid.
                        company.InstitutionId = ArchivLibra.GetValueFieldGuidDataRow(dataRowCompany, "IdEtablissement");
                        company.Siren = siren;
                        company.Siret = siret;
                        companies.Add(company);
                    }
                }
            }
            #endregion

            // Warnings are only shown here. The returned list always holds just the companies that
            // passed both checks, and it is empty when none did or none was selected.
            this.TestSelectedCompaniesForEInvoicing(companies, noSirenSirenCompanies, extractedCompanies, companiesSelectedCount);

            return companies;
        }

        /// <summary>
        /// Same column mapping as the archiving list, built from the selected rows only.
        /// </summary>
        private List<CompanyExtraction> ListCompaniesSelectedFoExtraction()
        {
            // Builds the extraction list from every ticked row. It holds no identifier or lock
            // checks, unlike the e-invoicing list.
            List<CompanyExtraction> companiesExtraction = new List<CompanyExtraction>();
            foreach (DataRow dataRowCompany in this.GetCompanies().Rows)
            {
                if ((bool)dataRowCompany["SelectionBy"])
                {
                    var companyExtraction = new CompanyExtraction();
                    companyExtraction.Code = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "Code");
                    companyExtraction.Name = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "Name");
                    companyExtraction.CorporateName = ArchivLibra.GetValueFieldStringDataRow(dataRowCompany, "FullName");
                    companiesExtraction.Add(companyExtraction);
                }
            }
            return companiesExtraction;
        }

        /// <summary>
        /// Reintegration works on the companies already extracted, so an empty selection is passed
        /// on purpose.
        /// </summary>
        private void ReintegrationPortableItem_Click(object sender, EventArgs e)
        {
            this.OpenCompaniesExtractionForm(CompaniesTypeExtraction.Reintegration, 
                new List<CompanyExtraction>());
        }

        /// <summary>
        /// Extraction passes the ticked companies. OpenCompaniesExtractionForm decides whether the
        /// form opens.
        /// </summary>
        private void ExtractionPortableItem_Click(object sender, EventArgs e)
        {
            this.OpenCompaniesExtractionForm(CompaniesTypeExtraction.Extraction, 
                this.ListCompaniesSelectedFoExtraction());
        }

        /// <summary>
        /// Extraction opens the form when companies are selected or already extracted, so a pending
        /// extraction can still be handled with nothing selected. Reintegration opens only when at
        /// least one company is extracted; the selection passed is empty.
        /// </summary>
        private void OpenCompaniesExtractionForm(CompaniesTypeExtraction typeOperation, List<CompanyExtraction> entitiesSelected)
        {
            // openForm is assigned in every branch, including the default, so the compiler accepts
            // its use below.
            bool openForm;
            // Logger may still be null here if no GED action has run yet. It is passed as it is.
            var extractionManagement = new ExtractionManagement(Logger, typeOperation, 
                ArchivLibra);

            switch (typeOperation)
            {
                case CompaniesTypeExtraction.Extraction:
                    // Example: 0 selected and 2 already extracted still opens the form; 0 and 0
                    // shows the message instead.
                    if (entitiesSelected.Count == 0 && extractionManagement.GetListExtractedCompanies().Count == 0)
                    {
                        CoalaCommonDialog.MessageInfo_("Aucun dossier sélectionné", "Extraction", null);
                        openForm = false;
                    }
                    else
                    {
                        openForm = true;
                    }
                    break;
                case CompaniesTypeExtraction.Reintegration:
                    if (extractionManagement.GetListExtractedCompanies().Count == 0)
                    {
                        CoalaCommonDialog.MessageInfo_("Aucun dossier à reintégrer", "Réintégration", null);
                        openForm = false;
                    }
                    else
                    {
                        openForm = true;
                    }
                    break;
                default:
                    openForm = false;
                    break;
            }
            if (openForm)
            {
                try
                {
                    // The extraction form is modal, so this handler waits until it is closed.
                    var frm = new CompaniesExtractionForm(typeOperation, entitiesSelected, ArchivLibra);
                    frm.ShowDialog();
                }
                catch (Exception ex)
                {
                    // Guarded because Logger is null until a GED action has created it. The
                    // message is shown either way.
                    if (Logger != null)
                        Logger.Error("Error on CompaniesExtractionForm.", ex);
                    // The message carries the exception text and has no title.
                    CoalaCommonDialog.MessageInfo_("Erreur: CompaniesExtractionForm - " + ex.Message, null, null);
                }
            }

        }


        /// <summary>
        /// Runs on each click of the top-level Traitements item. The GED template list is rebuilt
        /// only when the GED menu exists under the same rights.
        /// </summary>
        private void TraitementsToolStripMenuItem_click(object sender, EventArgs e)
        {
            if(this.RightsToCreateMenuGed())
                this.AddAppliquerModeleGedMenuItem();
        }

        /// <summary>
        /// Only one template settings window at a time, found by its name. An open one is brought
        /// to the front.
        /// </summary>
        private void ParametrageModeleGedItem_Click(object sender, EventArgs e)
        {
            // The lookup relies on that window reporting the name "GedTemplatesForm". A disposed
            // window with that name counts as absent.
            IWindow window = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "GedTemplatesForm");
            if (window != null && !window.IsDisposed)
            {
                window.BringToFront();
            }
            else
            {
                // Opened without an owner and not modal, so this form stays usable while the
                // settings window is open.
                GedTemplatesForm f = new GedTemplatesForm();
                f.Open();
            }
        }

        /// <summary>
        /// The selection is checked before the wait dialog opens, because that check may show its
        /// own warnings. With no valid company the wait dialog is closed again before returning.
        /// </summary>
        private void CreatingCompaniesInvoicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selection warnings are shown by this call before anything else happens.
            var companies = this.ListSelectedCompaniesForEInvoicing();

            WaitWindow.DialogModal($"Création des factures des dossiers sélectionnés en cours...");

            if (companies == null || companies.Count == 0)
            {
                WaitWindow.DialogModal(null);
                return;
            }

            // The command receives this form as its view, the site's invoices service cast to
            // InvoicesService, and the valid companies. It runs synchronously while the wait
            // dialog is shown.
            new CreateCompaniesInvoicesCommand(this, SiteCoala.siteCoalaClass._LeSite().InvoicesService as InvoicesService, companies).Execute();

            // Closes the modal wait dialog once the command returns.
            WaitWindow.DialogModal(null);
        }

        /// <summary>
        /// Returns a value within 1..50. "75" gives 50 and "0" or "-3" gives 1. Text that does not
        /// parse, including a cancelled request, gives the default of 10.
        /// </summary>
        public int AskNumberOfInvoicesToCreatePerMonth()
        {
            // The limits are local constants. The prompt text is built from maxInvoicesNumber so
            // it always states the real cap.
            const int maxInvoicesNumber = 50;
            const int defaultInvoicesNumber = 10;
            const string invoicesToCreatePerMonthText = "Nombre de facture créées par mois (max {0}) ?";

            // The default answer "10" is prefilled, so accepting it unchanged gives 10.
            var invoicesToCreatePerMonth = CoalaCommonDialog.Request_initialAnswer_(string.Format(invoicesToCreatePerMonthText, maxInvoicesNumber), $"{defaultInvoicesNumber}");

            var parsed = int.TryParse(invoicesToCreatePerMonth, out int invoicesCount);

            if (!parsed)
            {
                return defaultInvoicesNumber;

            }

            // The upper cap is applied first, then the lower bound, so 7 stays 7 and 51 becomes
            // 50.
            return Math.Max(1, Math.Min(invoicesCount, maxInvoicesNumber));
        }

        private void RepertoireArchivageParamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new ArchivingPresenter is created for each click; this form keeps none.
            ArchivingPresenter archivingPresenter = new ArchivingPresenter();
            archivingPresenter.ModifyArchiveDirectory();
        }

        private void NbreExoConservesParamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArchivingPresenter archivingPresenter = new ArchivingPresenter();
            archivingPresenter.ModifyNbreExoConserves();
        }

        /// <summary>
        /// The true flag archives accounting periods; the revision handler below passes false.
        /// counterLabel is handed over for progress display.
        /// </summary>
        private void ArchivingAccountingsPeriodsSelectedCompaniesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The local only names the flag passed to the presenter. The revision handler passes
            // false in the same position.
            bool archivingAccountingsPeriods = true;
            ArchivingPresenter archivingPresenter = new ArchivingPresenter();
            // Gets every ticked row, hidden rows included. No reload follows, because the
            // companies stay in the list after their periods are archived.
            archivingPresenter.ArchiverDatasOfCompaniesSelectedForm(this.ListCompaniesSelectedForArchiving(), archivingAccountingsPeriods, counterLabel);
            
        }

        private void ArchivingRevisionPeriodsSelectedCompaniesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool archivingAccountingsPeriods = false;
            ArchivingPresenter archivingPresenter = new ArchivingPresenter();
            archivingPresenter.ArchiverDatasOfCompaniesSelectedForm(this.ListCompaniesSelectedForArchiving(), archivingAccountingsPeriods, counterLabel);
        }

        /// <summary>
        /// The grid is reloaded only on success, so archived companies disappear from the list.
        /// </summary>
        private void DeletingSelectedCompaniesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArchivingPresenter archivingPresenter = new ArchivingPresenter();
            // The selection is built at click time, so what is archived matches the ticks at that
            // moment.
            bool success = archivingPresenter.ArchiverTotalCompanyFromGenerationExpertsForm(this.ListCompaniesSelectedForArchiving(), counterLabel);
            if (success)
            {
                LoadDataFrm();
            }
        }

        private void RestoringDatasOneCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArchivingPresenter archivingPresenter = new ArchivingPresenter();
            // Partial restore takes no selection and does not reload the grid afterwards.
            archivingPresenter.RestoreOneCompanyPartielForm(counterLabel);
        }

        /// <summary>
        /// Reloads on success so the restored company shows in the grid.
        /// </summary>
        private void RestoringOneCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArchivingPresenter archivingPresenter = new ArchivingPresenter();
            bool success = archivingPresenter.RestoreOneCompanyTotalForm(counterLabel);
            if (success)
            {
                LoadDataFrm();
            }
        }

        /// <summary>
        /// Close goes through the normal form closing, so Dispose below runs when the form is
        /// released.
        /// </summary>
        private void FermerMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each call points PathFileNameLogger and Logger at Ged.txt in the temp folder. Logger is
        /// only set here, so it stays null until a GED action has run.
        /// </summary>
        GedTemplatesManager CreateNewGedTemplatesManager()
        {
            // The log file always lives in the application temp folder under the fixed name
            // Ged.txt.
            this.PathFileNameLogger =
                Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Ged.txt");
            
            // A new logger object is created on each call, all on the same file.
            this.Logger = new Log4NetLogger("FileLogger", this.PathFileNameLogger);
            // The manager gets the logger, a file system wrapper, the user settings service and a
            // portable mode service built on the portable adapter.
            return new GedTemplatesManager(this.Logger, new FileSystem(), App.Instance.UserSettingsService, 
                new PortableModeService(AdaptateurPortableNG.LAdaptateur));
        }

        /// <summary>
        /// Second init step. It needs the controls from InitializeComponent and creates the
        /// services that InitializeMenu needs, so it must run between them.
        /// </summary>
        private void InitializeComponent2()
        {
            this.RightsManagementService = new RightsManagementService();
            this.AccountingService = new AccountingService();
           

            // Layout is suspended while the renderer and the handlers are set up, then resumed
            // with a refresh.
            WGridCompaniesForm.SuspendLayout();
            
            (RendererManager.Renderer as IGridRenderer)?.OnInit(WGridCompaniesForm);
            WGridCompaniesForm.Name = "WGridCompaniesForm";
            // Mouse, painting and edit events are all forwarded to CompanyOnGrid. These
            // subscriptions point at that helper, which the constructor creates after this method
            // has run.
            WGridCompaniesForm.MouseClick += this.WGridCompaniesForm_MouseClick;
            WGridCompaniesForm.CellDoubleClick += this.WGridCompaniesForm_CellDoubleClick;
            WGridCompaniesForm.CellPainting += this.WGridCompaniesForm_CellPainting;
            WGridCompaniesForm.CellMouseEnter += this.WGridCompaniesForm_CellMouseEnter;
            WGridCompaniesForm.ControlAdded += this.WGridCompaniesForm_ControlAdded;
            // Dirty-state changes of the current cell, such as ticking the selection check box, go
            // to CompanyOnGrid as well.
            WGridCompaniesForm.CurrentCellDirtyStateChanged += this.WGridCompaniesForm_CurrentCellDirtyStateChanged;
            // Overrides the designer's header height with a fixed 40.
            WGridCompaniesForm.ColumnHeadersHeight = 40;
            // Turns selection back on after InitializeComponent switched it off.
            WGridCompaniesForm.AllowSelection = true;
            WGridCompaniesForm.ResumeLayout(true);
            WGridCompaniesForm.Refresh();
            WGridCompaniesForm.Invalidate();
            // Every toolbar button is checked; separators and other item types are left as they
            // are.
            foreach (ToolStripItem item in this.wToolBar1.Items)
            {
              
                // Buttons are restyled as fixed 32×32 image buttons only under the VelvoRio
                // renderer. Other renderers keep the designer layout.
                if ((item is WToolBarButton button)&& (RendererManager.Renderer is VelvoRio renderEx))
                {
                    // Image-only display, so the button texts from the resources are not shown
                    // under this renderer.
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    
                    button.ForeColor = Color.Black;
                    button.ImageAlign = ContentAlignment.MiddleCenter;
                    button.TextAlign = ContentAlignment.BottomCenter;
                    button.TextImageRelation = TextImageRelation.ImageAboveText;
                    button.ImageScaling = ToolStripItemImageScaling.None;
                    button.AutoSize = false;
                    button.Height = button.Height;
                    // AutoSize is turned off first, otherwise this fixed size would not hold.
                    button.Size = new Size(32, 32);
                    button.Margin = new Padding(4, 0, 4, 0);
                }
            }
            // The reload and e-invoicing buttons are wired in InitializeComponent; the remaining
            // five are wired here.
            excelButton.Click += this.ExcelButton_Click;
            reintegrationButton.Click += this.ReintegrationButton_Click;
            extractionButton.Click += this.ExtractionButton_Click;
            selectAllCompaniesButton.Click += this.SelectCompanies_Click;
            deselectAllCompaniesButton.Click += this.DeselectCompanies_Click;
            // Without portable mode the extraction and reintegration buttons and their separator
            // are hidden. The matching menu entries are also absent.
            if(!PointEntreeCabinetInstance.LePointEntreeCabinet._avecPortable)
            {
                // Hiding only affects the buttons; their Click handlers stay attached.
                extractionButton.Visible = false;
                reintegrationButton.Visible = false;
                toolStripSeparatorAfterReintegration.Visible = false;
            }
            // Both e-invoicing buttons need a right level of at least 1 for the connected user.
            bool visible = SiteCoala.siteCoalaClass._CollaborateurConnecte().GetDroitComptabiliteAutoFactureElectronique()
                >= 1;

            // The import button follows the same right as the entries button.
            this.einvoicingButton.Visible = visible;
            this.einvoicingIntegrationButton.Visible = visible;
        }

        private void WGridCompaniesForm_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Forwarded to CompanyOnGrid, which owns the reaction to check box edits.
            CompanyOnGrid.WGridCompanies_CurrentCellDirtyStateChanged(sender, e);
        }

        public string GetSavedFileName()
        {
            // The file name and the file opening below are both handled by CompanyOnGrid; this
            // form only passes them through.
            return CompanyOnGrid.GetSavedFileName();
        }

        public void OpenFileName(string filename, bool question)
        {
            CompanyOnGrid.OpenFileName(filename, question);
        }

        /// <summary>
        /// Returns null until SetCompanies has bound a table.
        /// </summary>
        public DataTable GetCompanies()
        {
            return this.WGridCompaniesForm.DataSource as DataTable;
        }

        public void SetCompanies(DataTable companies)
        {
            // LegalForm is hidden for the Sos source. ClosureMonth, SignatoryAccountant and
            // PersonInCharge are shown only for the Sql source.
            bool visibleColumn = !(DataSource == CompaniesDataSource.Sos);
            // The Sql source shows three more columns that the other sources hide.
            bool visibleSqlColumn = (DataSource == CompaniesDataSource.Sql);
            // Column setup and binding are done while layout is suspended, then resumed with a
            // refresh at the end.
            this.WGridCompaniesForm.SuspendLayout();
            // The grid itself is left editable so the selection check box can be ticked. Every
            // data column below is made read-only one by one.
            this.WGridCompaniesForm.ReadOnly = false;
            this.WGridCompaniesForm.AllowUserToDeleteRows = false;
            this.WGridCompaniesForm.AllowUserToAddRows = false;
            this.WGridCompaniesForm.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.WGridCompaniesForm.AllowFiltering = true;
            this.WGridCompaniesForm.ShowCellToolTips = true;
            // The selection walks read the same "SelectionBy" name, so the bound table must
            // contain that column as a bool.
            this.SelectionByColumn.DataPropertyName = "SelectionBy";
            this.SelectionByColumn.Visible = true;
            this.SelectionByColumn.ReadOnly = false;
            // Renaming the column changes how it is found by name in the Columns collection;
            // "Sélection" is the name from here on.
            this.SelectionByColumn.Name = "Sélection";
            this.LockedColumn.DataPropertyName = "Locked";
            this.LockedColumn.Visible = true;
            // A combo box filter with equality, so the user picks one exact lock value from a
            // list.
            this.LockedColumn.FilterControlType = typeof(ComboBox);
            this.LockedColumn.Filterable = true;
            this.LockedColumn.FilterOperator = DataGridViewFilterOperator.Equal;
            this.LockedColumn.ReadOnly = true;
            this.LockedByColumn.DataPropertyName = "LockedBy";
            // The three LockedBy columns stay hidden; they keep the values in the grid for
            // CompanyOnGrid's column references.
            this.LockedByColumn.Visible = false;
            this.LockedByColumn.ReadOnly = true;
            this.LockedByMeColumn.DataPropertyName = "LockedByMe";
            this.LockedByMeColumn.Visible = false;
            this.LockedByMeColumn.ReadOnly = true;
            this.LockedByExtColumn.DataPropertyName = "LockedByExt";
            this.LockedByExtColumn.Visible = false;
            this.LockedByExtColumn.ReadOnly = true;
            this.CodeColumn.DataPropertyName = "Code";
            this.CodeColumn.Filterable = true;
            this.CodeColumn.ReadOnly = true;
            this.NameColumn.DataPropertyName = "Name";
            this.NameColumn.Filterable = true;
            this.NameColumn.ReadOnly = true;
            this.GroupColumn.DataPropertyName = "Group";
            this.GroupColumn.Filterable = true;
            this.GroupColumn.FilterControlType = typeof(ComboBox);
            this.GroupColumn.FilterOperator = DataGridViewFilterOperator.Equal;
            this.GroupColumn.ReadOnly = true;
            // The pending-invoice column is typed as string, right aligned and fixed at 120
            // pixels, so it does not take part in the fill sizing.
            this.InvoicesToProcessColumnVisible.DataPropertyName = "InvoicesToProcessVisible";
            this.InvoicesToProcessColumnVisible.Name = "Factures en attente";
            this.InvoicesToProcessColumnVisible.Filterable = true;
            this.InvoicesToProcessColumnVisible.FilterControlType = typeof(ComboBox);
            this.InvoicesToProcessColumnVisible.FilterOperator = DataGridViewFilterOperator.Equal;
            this.InvoicesToProcessColumnVisible.ReadOnly = true;
            this.InvoicesToProcessColumnVisible.ValueType = typeof(string);
            this.InvoicesToProcessColumnVisible.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.InvoicesToProcessColumnVisible.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.InvoicesToProcessColumnVisible.Width = 120;
            this.InvoicesToProcessColumnVisible.Visible = true;
            // The hidden companion column holds the "InvoicesToProcessInvisible" value. The
            // constructor hands both columns to CompanyOnGrid.
            this.InvoicesToProcessColumnInvisible.DataPropertyName = "InvoicesToProcessInvisible";
            this.InvoicesToProcessColumnInvisible.Visible = false;
            this.InvoicesToProcessColumnInvisible.ReadOnly = true;
            this.LegalFormColumn.DataPropertyName = "LegalForm";
            this.LegalFormColumn.Filterable = true;
            this.LegalFormColumn.FilterControlType = typeof(ComboBox);
            this.LegalFormColumn.FilterOperator = DataGridViewFilterOperator.Equal;
            // Visible for every source except Sos.
            this.LegalFormColumn.Visible = visibleColumn;
            this.LegalFormColumn.ReadOnly = true;

            this.FullNameColumn.DataPropertyName = "FullName";
            this.FullNameColumn.Filterable = true;
            // Hidden but bound, because the GED, archiving and extraction lists read "FullName"
            // from the rows.
            this.FullNameColumn.Visible = false;
            this.FullNameColumn.ReadOnly = true;
            this.SiretColumn.DataPropertyName = "Siret";
            this.SiretColumn.Filterable = true;
            // Hidden but bound, since the e-invoicing list reads "Siret" from each selected row.
            this.SiretColumn.Visible = false;
            this.SiretColumn.ReadOnly = true;
            this.ClosureMonthColumn.DataPropertyName = "ClosureMonth";
            // Pads numeric months to two digits, so 3 is shown as "03".
            this.ClosureMonthColumn.DefaultCellStyle.Format = "00";
            this.ClosureMonthColumn.Filterable = true;
            this.ClosureMonthColumn.FilterControlType = typeof(ComboBox);
            this.ClosureMonthColumn.FilterOperator = DataGridViewFilterOperator.Equal;
            this.ClosureMonthColumn.Visible = visibleSqlColumn;
            this.ClosureMonthColumn.ReadOnly = true;
            this.AccountantColumn.DataPropertyName = "SignatoryAccountant";
            this.AccountantColumn.Filterable = true;
            this.AccountantColumn.FilterControlType = typeof(ComboBox);
            this.AccountantColumn.FilterOperator = DataGridViewFilterOperator.Equal;
            this.AccountantColumn.Visible = visibleSqlColumn;
            this.AccountantColumn.ReadOnly = true;
            this.PersonInChargeColumn.DataPropertyName = "PersonInCharge";
            this.PersonInChargeColumn.Filterable = true;
            this.PersonInChargeColumn.FilterControlType = typeof(ComboBox);
            this.PersonInChargeColumn.FilterOperator = DataGridViewFilterOperator.Equal;
            this.PersonInChargeColumn.Visible = visibleSqlColumn;
            this.PersonInChargeColumn.ReadOnly = true;
            this.PhoneColumn.DataPropertyName = "Phone";
            // Phone, fax, email and entrepreneur are bound and hidden; none of the shown code
            // makes them visible.
            this.PhoneColumn.Visible = false;
            this.PhoneColumn.ReadOnly = true;
            this.FaxColumn.DataPropertyName = "Fax";
            this.FaxColumn.Visible = false;
            this.FaxColumn.ReadOnly = true;
            this.EmailColumn.DataPropertyName = "Email";
            this.EmailColumn.Visible = false;
            this.EmailColumn.ReadOnly = true;
            this.EntrepreneurColumn.DataPropertyName = "Entrepreneur";
            this.EntrepreneurColumn.Visible = false;
            this.EntrepreneurColumn.ReadOnly = true;
            // Must be set before DataSource. Otherwise the grid would add a column for every table
            // column next to the declared ones.
            this.WGridCompaniesForm.AutoGenerateColumns = false;
            // Binding the table replaces any earlier source, and any earlier filters on it.
            this.WGridCompaniesForm.DataSource = companies;
            // Keeps the counter in step with filtering as "visible / total". A filter leaving 12
            // of 40 rows shows "12 / 40 dossier(s)". A handler is attached on every call.
            companies.DefaultView.ListChanged += (s, e) => { this.totalLabel.Text = $"{companies.DefaultView.Count} / {companies.Rows.Count} dossier(s)"; };
            // Rows are always shown sorted by code ascending after a load. Any earlier user sort
            // is replaced.
            this.WGridCompaniesForm.Sort(this.CodeColumn, ListSortDirection.Ascending);
            // Resumes the layout suspended at the start, then repaints the grid with the new rows.
            this.WGridCompaniesForm.ResumeLayout(true);
            this.WGridCompaniesForm.Refresh();
            this.WGridCompaniesForm.Invalidate();
        }

        public void NotifyWaitDialogCreationCompaniesInvoices(string message)
        {
            // Non-modal wait dialog, used for progress text. The error path below closes the modal
            // one.
            WaitWindow.Dialog(message);
        }

        /// <summary>
        /// Closes the modal wait window first, then shows the error.
        /// </summary>
        public void NotifyErrorsCreationCompaniesInvoices(string message)
        {
            // The modal wait dialog opened by the invoice creation handler is closed first, so the
            // error box is not hidden behind it.
            WaitWindow.DialogModal(null);
            CoalaCommonDialog.MessageStop_(message);
        }

        public void NotifyDataSourceNotSupported()
        {
            // Uses a fixed message from the form constants; no detail about the source is added.
            CoalaCommonDialog.MessageStop_(FormConstants.NotifyDataSourceNotSupported);
        }

        /// <summary>
        /// The message includes the exception text and its stack trace.
        /// </summary>
        public void NotifyErrorOnExcelExport(Exception ex)
        {
            // The exception message and the stack trace fill the two placeholders of the constant
            // format.
            CoalaCommonDialog.MessageStop_(string.Format(FormConstants.NotifyErrorOnExcelExport, ex.Message, ex.StackTrace));
        }

        public void NotifyIOExceptionOnExcelExport()
        {
            // The I/O case has its own fixed message with no exception details.
            CoalaCommonDialog.MessageStop_(FormConstants.NotifyIOExceptionOnExcelExport);
        }

        public void NotifyErrorInPortableMode()
        {
            // Fixed message only; the portable error itself is not passed in.
            CoalaCommonDialog.MessageStop_(FormConstants.NotifyErrorInPortableMode);
        }

        public void NotifyImportInvoicesExternal(int invoicesCount)
        {
            // The invoice count fills the placeholder of the format string.
            CoalaCommonDialog.MessageInfo_(string.Format(FormConstants.NotifyImportInvoicesExternal, invoicesCount));
        }

        public void NotifyNoImportInvoicesExternal()
        {
            // Shown when nothing was imported, with no count.
            CoalaCommonDialog.MessageInfo_(FormConstants.NotifyNoImportInvoicesExternal);
        }

        /// <summary>
        /// Does nothing when the presenter is not yet set.
        /// </summary>
        private void LoadDataFrm()
        {
            // Delegates the reload to the presenter, which rebinds the grid through this form.
            this.Presenter?.LoadData();
        }

        /// <summary>
        /// The asynchronous reload is posted to the grid's UI thread through BeginInvoke and runs
        /// once the current message is handled, so the grid's handle must exist. Other enum values
        /// do nothing.
        /// </summary>
        public void LoadData(EnumReloadDatasCompanies enumReloadDatasCompaniesArg)
        {

            // Synchronous reload runs at once on the calling thread.
            switch (enumReloadDatasCompaniesArg)
            {
                case EnumReloadDatasCompanies.ReloadDatasNotAsynchrone:
                    this.LoadDataFrm();
                    break;

                case EnumReloadDatasCompanies.ReloadDatasAsynchrone:
                    {
                        // LoadDataFrm is wrapped in the private delegate type so it can be passed
                        // to BeginInvoke.
                        ReloadDatasFrmDelegate ldf = new ReloadDatasFrmDelegate(LoadDataFrm);

                        // Returns at once. The caller cannot assume the grid has been reloaded
                        // when LoadData returns.
                        WGridCompaniesForm.BeginInvoke(ldf);

                        break;
                    }


            }
        }

        /// <summary>
        /// Signature matches LoadDataFrm: no parameters and no result.
        /// </summary>
        private delegate void ReloadDatasFrmDelegate();

        /// <summary>
        /// Only one e-invoicing window at a time, found by its name. When it is open it is restored
        /// and no new selection is read.
        /// </summary>
        private void OpenEInvoicingForm()
        {
            // The lookup relies on that window reporting the name "EInvoicingEntriesForm".
            IWindow window = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "EInvoicingEntriesForm");

            if (window != null && !window.IsDisposed)
            {
                CoalaCommonDialog.MessageInfo_(FormConstants.EInvoicingAppAlredyOpen);
                // The info message comes first, then the existing window is restored.
                window.Restore();
            }
            else
            {
                var companies = this.ListSelectedCompaniesForEInvoicing();

                // ListSelectedCompaniesForEInvoicing has already shown why nothing is left, so
                // this returns silently.
                if (companies == null || !companies.Any())
                {
                    return;
                }

                // The window receives only the valid companies, flagged as customers.
                EInvoicingEntriesForm f = new EInvoicingEntriesForm(companies, CustomerOrAccountingFirm.Customer);
                f.Open();
            }
        }

        public void SetSettingsLoad()
        {
            // Attaches window settings stored under the key "CompaniesForm" to this window; the
            // third argument is passed as null.
            if (this != null && !string.IsNullOrEmpty("CompaniesForm"))
                this.SetSettings(new WWindowSettings(this, "CompaniesForm", null));
        }

        #region Buttons and Events

        /// <summary>
        /// Same behaviour as the menu entry: reintegration with an empty selection.
        /// </summary>
        private void ReintegrationButton_Click(object sender, EventArgs e)
        {
            this.OpenCompaniesExtractionForm(CompaniesTypeExtraction.Reintegration, 
                new List<CompanyExtraction>());
        }

        /// <summary>
        /// Same behaviour as the menu entry: extraction of the ticked companies.
        /// </summary>
        private void ExtractionButton_Click(object sender, EventArgs e)
        {
            this.OpenCompaniesExtractionForm(CompaniesTypeExtraction.Extraction, 
                this.ListCompaniesSelectedFoExtraction());
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            // The Excel export is done entirely by CompanyOnGrid.
            CompanyOnGrid.ExcelButton_Click(sender, e);
        }

        private void ReloadButton_Click(object sender, EventArgs e)
        {
            // The toolbar reload goes through the presenter like every other reload here.
            this.LoadDataFrm();
        }

        private void WGridCompaniesForm_MouseClick(object sender, MouseEventArgs e)
        {
            // The forwarders below keep the grid logic in CompanyOnGrid; this form only holds the
            // subscriptions.
            CompanyOnGrid.WGridCompanies_MouseClick(sender, e);
        }

        private void WGridCompaniesForm_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            CompanyOnGrid.WGridCompanies_CellDoubleClick(sender, e);
        }

        private void WGridCompaniesForm_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            CompanyOnGrid.WGridCompaniesForm_CellPainting(sender, e);
        }

        private void WGridCompaniesForm_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            CompanyOnGrid.WGridCompanies_CellToolTipTextNeeded(sender, e);
        }

        private void WGridCompaniesForm_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            CompanyOnGrid.WGridCompanies_CellMouseEnter(sender, e);
        }

        private void WGridCompaniesForm_ControlAdded(object sender, ControlEventArgs e)
        {
            CompanyOnGrid.WGridCompanies_ControlAdded(sender, e);
        }

        /// <summary>
        /// Ouvre la fenêtre principal des écritures a télétransmettre.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EInvoicingButton_Click(object sender, EventArgs e)
        {
            // Opens the e-invoicing window, or brings back the one already open.
            this.OpenEInvoicingForm();
        }

        private void SelectCompanies_Click(object sender, EventArgs e)
        {
            // The label text is passed as is to CompanyOnGrid, which does the check or uncheck.
            CompanyOnGrid.CheckUncheckCompanies("Cocher toutes les lignes");
        }

        private void DeselectCompanies_Click(object sender, EventArgs e)
        {
            CompanyOnGrid.CheckUncheckCompanies("Décocher toutes les lignes");
        }

        private void EInvoicingIntegrationButton_Click(object sender, EventArgs e)
        {
            // The e-invoicing import starts from a folder chosen by the user.
            InvoicesProcessing();
        }

        /// <summary>
        /// Choix du dossier a traiter et appel du Presenter qui effectuera le traitement.
        /// </summary>
        private void InvoicesProcessing()
        {
            // The dialog is created on each click; cancelling it does nothing.
            var folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the chosen path is passed. The presenter does the processing, and nothing
                // happens if it is not set.
                this.Presenter?.InvoicesProcessing(folderBrowserDialog.SelectedPath);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing, then lets the base class release the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Filtering, selection and cell tooltips are off here. InitializeComponent2 and
        /// SetCompanies turn them on afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompaniesForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.WGridCompaniesForm = new GridExt();
            this.SelectionByColumn = new WGridSelectionColumn();
            this.LockedColumn = new WGridTextBoxColumn();
            this.LockedByColumn = new WGridTextBoxColumn();
            this.LockedByMeColumn = new WGridTextBoxColumn();
            this.LockedByExtColumn = new WGridTextBoxColumn();
            this.CodeColumn = new WGridTextBoxColumn();
            this.NameColumn = new WGridTextBoxColumn();
            this.GroupColumn = new WGridTextBoxColumn();
            this.InvoicesToProcessColumnVisible = new WGridTextBoxColumn();
            this.InvoicesToProcessColumnInvisible = new WGridTextBoxColumn();
            this.LegalFormColumn = new WGridTextBoxColumn();
            this.FullNameColumn = new WGridTextBoxColumn();
            this.SiretColumn = new WGridTextBoxColumn();
            this.ClosureMonthColumn = new WGridTextBoxColumn();
            this.AccountantColumn = new WGridTextBoxColumn();
            this.PersonInChargeColumn = new WGridTextBoxColumn();
            this.EmailColumn = new WGridTextBoxColumn();
            this.PhoneColumn = new WGridTextBoxColumn();
            this.FaxColumn = new WGridTextBoxColumn();
            this.EntrepreneurColumn = new WGridTextBoxColumn();
            this.wToolBar1 = new WToolBar();
            this.reloadButton = new WToolBarButton();
            this.toolStripSeparatorAfterReintegration = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparatorAfterReload = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparatorAfterSelDesel = new System.Windows.Forms.ToolStripSeparator();
            this.excelButton = new WToolBarButton();
            this.selectAllCompaniesButton = new WToolBarButton();
            this.deselectAllCompaniesButton = new WToolBarButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.einvoicingButton = new WToolBarButton();
            this.einvoicingIntegrationButton = new WToolBarButton();
            this.extractionButton = new WToolBarButton();
            this.reintegrationButton = new WToolBarButton();
            this.totalImageLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.counterLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.WGridCompaniesForm)).BeginInit();
            this.wToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // WGridCompaniesForm
            // 
            this.WGridCompaniesForm.AllowFiltering = false;
            this.WGridCompaniesForm.AllowSelection = false;
            this.WGridCompaniesForm.AllowUserToAddRows = false;
            this.WGridCompaniesForm.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.WGridCompaniesForm.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.WGridCompaniesForm, "WGridCompaniesForm");
            this.WGridCompaniesForm.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.WGridCompaniesForm.BackgroundColor = System.Drawing.SystemColors.Window;
            this.WGridCompaniesForm.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.WGridCompaniesForm.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.WGridCompaniesForm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.WGridCompaniesForm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.SelectionByColumn,
                this.LockedColumn,
                this.LockedByColumn,
                this.LockedByMeColumn,
                this.LockedByExtColumn,
                this.InvoicesToProcessColumnVisible,
                this.InvoicesToProcessColumnInvisible,
                this.CodeColumn,
                this.NameColumn,
                this.GroupColumn,
                this.LegalFormColumn,
                this.FullNameColumn,
                this.SiretColumn,
                this.ClosureMonthColumn,
                this.AccountantColumn,
                this.PersonInChargeColumn,
                this.EmailColumn,
                this.PhoneColumn,
                this.FaxColumn,
                this.EntrepreneurColumn});
            this.WGridCompaniesForm.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.WGridCompaniesForm.Name = "WGridCompaniesForm";
            this.WGridCompaniesForm.RowHeadersVisible = false;
            this.WGridCompaniesForm.RowTemplate.Height = 18;
            this.WGridCompaniesForm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WGridCompaniesForm.ShowCellToolTips = false;
            // 
            // wToolBar1
            // 
            resources.ApplyResources(this.wToolBar1, "wToolBar1");
            this.wToolBar1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.wToolBar1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.wToolBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.selectAllCompaniesButton,
                this.deselectAllCompaniesButton,
                this.toolStripSeparatorAfterSelDesel,
                this.extractionButton,
                this.reintegrationButton,
                this.toolStripSeparatorAfterReintegration,
                this.reloadButton,
                this.toolStripSeparatorAfterReload,
                this.excelButton,
                this.toolStripSeparator1,
                this.einvoicingButton,
                this.einvoicingIntegrationButton});
            this.wToolBar1.Name = "wToolBar1";
            this.wToolBar1.Tag = resources.GetObject("wToolBar1.Tag");
            // 
            // reloadButton
            // 
            this.reloadButton.Image = AppResources.reload_24;
            resources.ApplyResources(this.reloadButton, "reloadButton");
            this.reloadButton.Name = "reloadButton";
            this.reloadButton.Tag = resources.GetObject("reloadButton.Tag");
            this.reloadButton.Click += new System.EventHandler(this.ReloadButton_Click);
            // 
            // SelectionByColumn
            // 
            this.SelectionByColumn.FillWeight = 60F;
            resources.ApplyResources(this.SelectionByColumn, "SelectionByColumn");
            this.SelectionByColumn.Name = "SelectionByColumn";
            // 
            // LockedColumn
            // 
            this.LockedColumn.FillWeight = 40F;
            resources.ApplyResources(this.LockedColumn, "LockedColumn");
            this.LockedColumn.Name = "LockedColumn";
            // 
            // LockedByColumn
            // 
            resources.ApplyResources(this.LockedByColumn, "LockedByColumn");
            this.LockedByColumn.Name = "LockedByColumn";
            // 
            // LockedByMeColumn
            // 
            resources.ApplyResources(this.LockedByMeColumn, "LockedByMeColumn");
            this.LockedByMeColumn.Name = "LockedByMeColumn";
            // 
            // LockedByExtColumn
            // 
            resources.ApplyResources(this.LockedByExtColumn, "LockedByExtColumn");
            this.LockedByExtColumn.Name = "LockedByExtColumn";
            // 
            // CodeColumn
            // 
            resources.ApplyResources(this.CodeColumn, "CodeColumn");
            this.CodeColumn.Name = "CodeColumn";
            // 
            // NameColumn
            // 
            this.NameColumn.FillWeight = 200F;
            resources.ApplyResources(this.NameColumn, "NameColumn");
            this.NameColumn.Name = "NameColumn";
            // 
            // GroupColumn
            // 
            resources.ApplyResources(this.GroupColumn, "GroupColumn");
            this.GroupColumn.Name = "GroupColumn";
            // 
            // InvoicesToProcessColumnVisible
            // 
            resources.ApplyResources(this.InvoicesToProcessColumnVisible, "InvoicesToProcessColumnVisible");
            this.InvoicesToProcessColumnVisible.Name = "InvoicesToProcessColumnVisible";
            // 
            // InvoicesToProcessColumnInvisible
            // 
            resources.ApplyResources(this.InvoicesToProcessColumnInvisible, "InvoicesToProcessColumnInvisible");
            this.InvoicesToProcessColumnInvisible.Name = "InvoicesToProcessColumnInvisible";
            // 
            // LegalFormColumn
            // 
            resources.ApplyResources(this.LegalFormColumn, "LegalFormColumn");
            this.LegalFormColumn.Name = "LegalFormColumn";
            // 
            // FullNameColumn
            // 
            this.FullNameColumn.FillWeight = 200F;
            resources.ApplyResources(this.FullNameColumn, "FullNameColumn");
            this.FullNameColumn.Name = "FullNameColumn";
            // 
            // SiretColumn
            // 
            resources.ApplyResources(this.SiretColumn, "SiretColumn");
            this.SiretColumn.Name = "SiretColumn";
            // 
            // ClosureMonthColumn
            // 
            resources.ApplyResources(this.ClosureMonthColumn, "ClosureMonthColumn");
            this.ClosureMonthColumn.Name = "ClosureMonthColumn";
            // 
            // AccountantColumn
            // 
            resources.ApplyResources(this.AccountantColumn, "AccountantColumn");
            this.AccountantColumn.Name = "AccountantColumn";
            // 
            // PersonInChargeColumn
            // 
            resources.ApplyResources(this.PersonInChargeColumn, "PersonInChargeColumn");
            this.PersonInChargeColumn.Name = "PersonInChargeColumn";
            // 
            // EmailColumn
            // 
            resources.ApplyResources(this.EmailColumn, "EmailColumn");
            this.EmailColumn.Name = "EmailColumn";
            // 
            // PhoneColumn
            // 
            resources.ApplyResources(this.PhoneColumn, "PhoneColumn");
            this.PhoneColumn.Name = "PhoneColumn";
            // 
            // FaxColumn
            // 
            resources.ApplyResources(this.FaxColumn, "FaxColumn");
            this.FaxColumn.Name = "FaxColumn";
            // 
            // EntrepreneurColumn
            // 
            resources.ApplyResources(this.EntrepreneurColumn, "EntrepreneurColumn");
            this.EntrepreneurColumn.Name = "EntrepreneurColumn";
            // 
            // toolStripSeparatorAfterReload
            // 
            this.toolStripSeparatorAfterReload.Name = "toolStripSeparatorAfterReload";
            resources.ApplyResources(this.toolStripSeparatorAfterReload, "toolStripSeparatorAfterReload");
            // 
            // excelButton
            // 
            this.excelButton.Image = AppResources.export_excel_24;
            resources.ApplyResources(this.excelButton, "excelButton");
            this.excelButton.Name = "excelButton";
            this.excelButton.Tag = resources.GetObject("excelButton.Tag");
            // 
            // toolStripSeparatorAfterReintegration
            // 
            this.toolStripSeparatorAfterReintegration.Name = "toolStripSeparatorAfterReintegration";
            resources.ApplyResources(this.toolStripSeparatorAfterReintegration, "toolStripSeparatorAfterReintegration");
            // 
            // toolStripSeparatorAfterSelDesel
            // 
            this.toolStripSeparatorAfterSelDesel.Name = "toolStripSeparatorAfterSelDesel";
            resources.ApplyResources(this.toolStripSeparatorAfterSelDesel, "toolStripSeparatorAfterSelDesel");
            // 
            // selectAllCompaniesButton
            // 
            this.selectAllCompaniesButton.Image = AppResources.selectAllCompanies_24;
            resources.ApplyResources(this.selectAllCompaniesButton, "selectAllCompaniesButton");
            this.selectAllCompaniesButton.Name = "selectAllCompaniesButton";
            this.selectAllCompaniesButton.Tag = resources.GetObject("selectAllCompaniesButton.Tag");
            // 
            // deselectAllCompaniesButton
            // 
            this.deselectAllCompaniesButton.Image = AppResources.deselectAllCompanies_24;
            resources.ApplyResources(this.deselectAllCompaniesButton, "deselectAllCompaniesButton");
            this.deselectAllCompaniesButton.Name = "deselectAllCompaniesButton";
            this.deselectAllCompaniesButton.Tag = resources.GetObject("deselectAllCompaniesButton.Tag");
            // 
            // reintegrationButton
            // 
            this.reintegrationButton.Image = AppResources.reintegration_24;
            resources.ApplyResources(this.reintegrationButton, "reintegrationButton");
            this.reintegrationButton.Name = "reintegrationButton";
            this.reintegrationButton.Tag = resources.GetObject("reintegrationButton.Tag");
            // 
            // extractionButton
            // 
            this.extractionButton.Image = AppResources.extraction_24;
            resources.ApplyResources(this.extractionButton, "extractionButton");
            this.extractionButton.Name = "extractionButton";
            this.extractionButton.Tag = resources.GetObject("extractionButton.Tag");
            // 
            // totalImageLabel
            // 
            resources.ApplyResources(this.totalImageLabel, "totalImageLabel");
            this.totalImageLabel.Image = AppResources.funnel;
            this.totalImageLabel.Name = "totalImageLabel";
            // 
            // totalLabel
            // 
            resources.ApplyResources(this.totalLabel, "totalLabel");
            this.totalLabel.Name = "totalLabel";
            // 
            // counterLabel
            // 
            resources.ApplyResources(this.counterLabel, "counterLabel");
            this.counterLabel.Name = "counterLabel";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // einvoicingButton
            // 
            this.einvoicingButton.Image = AppResources.SmartInvoice2;
            resources.ApplyResources(this.einvoicingButton, "einvoicingButton");
            this.einvoicingButton.Name = "einvoicingButton";
            this.einvoicingButton.Tag = resources.GetObject("einvoicingButton.Tag");
            this.einvoicingButton.Click += new System.EventHandler(this.EInvoicingButton_Click);
            // 
            // einvoicingIntegrationButton
            // 
            this.einvoicingIntegrationButton.Image = AppResources.import_24;
            resources.ApplyResources(this.einvoicingIntegrationButton, "einvoicingIntegrationButton");
            this.einvoicingIntegrationButton.Name = "einvoicingIntegrationButton";
            this.einvoicingIntegrationButton.Tag = resources.GetObject("einvoicingIntegrationButton.Tag");
            this.einvoicingIntegrationButton.Click += new System.EventHandler(this.EInvoicingIntegrationButton_Click);
            // 
            // CompaniesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.counterLabel);
            this.Controls.Add(this.totalLabel);
            this.Controls.Add(this.totalImageLabel);
            this.Controls.Add(this.wToolBar1);
            this.Controls.Add(this.WGridCompaniesForm);
            this.Name = "CompaniesForm";
            ((System.ComponentModel.ISupportInitialize)(this.WGridCompaniesForm)).EndInit();
            this.wToolBar1.ResumeLayout(false);
            this.wToolBar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
