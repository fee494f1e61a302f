/*
 * Shows client files in a grid with their lock state, code, name, group and SIREN, plus one column
 * per cloud application activated on the site, and lets users check rows and activate or
 * deactivate them in bulk. The constructor builds the designer controls, wires runtime events and
 * the menu, and loads the applications with, for each one, the set of company GUIDs already
 * activated. It then creates the presenter and a CompanyOnGrid helper. The presenter hands a
 * DataTable to SetCompanies, which configures the columns, adds one column per application, binds
 * the table and sorts it by code. Most grid events, check-all, uncheck-all and the Excel export
 * are forwarded to CompanyOnGrid. A bulk action collects the checked rows, passes them to a
 * CompaActLibrary built around the shared activation sets, and reloads everything when the library
 * reports success.
 */
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Properties;
using CalneLia.MireVan.Resources;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.MireVan.Services.Models.CompanyActivation;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Forms.Grid;
using CalneLia.Kernel.Core.Gui.Renderer;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Forms;
using CalneLia.Kernel.Gui.Forms.CloudConnector;
using CalneLia.Kernel.Gui.Forms.CloudConnector.Activation;
using CalneLia.Kernel.Model.Site;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CalneLia.MireVan.Forms
{
    /// <summary>
    /// List of client files with lock state, group and company ID, plus one column per activated
    /// cloud application. Users filter and check files, then activate or deactivate them in bulk.
    /// </summary>
    public class CompaActForm : WWindow, ICompaniesView
    {
        private IContainer components;
        /// <summary>
        /// Bound to the companies DataTable in SetCompanies; GetCompanies reads the table back from
        /// its DataSource, so the selection and the counts always come from whatever table is bound
        /// at that moment.
        /// </summary>
        private GridExt WGridCompaActForm;

        /// <summary>
        /// Passed to CompanyOnGrid; the grid's own cell tooltips are turned off in SetCompanies.
        /// </summary>
        private ToolTip Tooltip1 = new ToolTip();
        private WToolBar wToolBar1;
        private WToolBarButton reloadButton;
        private WToolBarButton selectAllCompaniesButton;
        private WToolBarButton deselectAllCompaniesButton;
        private WToolBarButton ActivationDossiersButton;
        private WToolBarButton DesactivationDossiersButton;
        private ToolStripSeparator ToolStripSeparatorAfterDesactivation;
        private ToolStripSeparator toolStripSeparatorAfterReload;
        private ToolStripSeparator toolStripSeparatorAfterSelDesel;

        private WToolBarButton excelButton;
        private WToolBarButton OpenFolderReportsButton;
        private Label totalImageLabel;
        /// <summary>
        /// Rewritten by the DefaultView.ListChanged handler attached in SetCompanies, which shows
        /// visible rows over total rows.
        /// </summary>
        private Label totalLabel;
        /// <summary>
        /// Never written by this form itself; it is handed to each CompaActLibrary built in
        /// TreatSelectedCompanies, together with the activation sets and the operation type.
        /// </summary>
        private Label counterLabel;
        /// <summary>
        /// Bound to the "SelectionBy" field and left as the only editable column;
        /// ListCompaniesSelectedForActivation reads that same field from every row of the table.
        /// </summary>
        private WGridSelectionColumn SelectionByColumn;
        private WGridTextBoxColumn LockedColumn;
        private WGridTextBoxColumn LockedByColumn;
        private WGridTextBoxColumn LockedByMeColumn;
        private WGridTextBoxColumn LockedByExtColumn;
        private WGridTextBoxColumn CodeColumn;
        private WGridTextBoxColumn NameColumn;
        private WGridTextBoxColumn GroupColumn;
        private WGridTextBoxColumn SirenColumn;

        /// <summary>
        /// The menu items below are created in InitializeMenu, not by the designer, so they are
        /// null until the constructor has called it.
        /// </summary>
        private ToolStripMenuItem FichierToolStripMenuItem;
        private ToolStripMenuItem FermerToolStripMenuItem;
        private ToolStripMenuItem TraitementsToolStripMenuItem;
        private ToolStripMenuItem ActivationDossiersToolStripMenuItem;
        private ToolStripMenuItem DesactivationDossiersToolStripMenuItem;

        public CompaActForm(CompaniesDataSource dataSource)
        {
            // InitializeComponent2 hooks events onto the grid and toolbar buttons, so it must run
            // after the designer has created them.
            this.InitializeComponent();
            this.InitializeComponent2();

            //  Initialize the application menu bar
            this.InitializeMenu();
            this.SetTitle("Liste des dossiers - Marketplace multi-dossiers");
            base.Icon = App.GetIcon();

            //  Init applications
            InitializeApplicationsCompanies();

            // init companies grid
            this.DicoGrpDossiers = new Dictionary<string, string>();
            // Maps a data property name to the column title used for the Excel export.
            this.DicoCodeTitleExportXls = new Dictionary<string, string>();// codecolumn titlecolumn
            this.DataSource = dataSource;
            // Created before CompanyOnGrid, which receives it; it also reads typed string and Guid
            // values out of rows when the selection is built, and it is passed to every
            // CompaActLibrary.
            this.ArchivLibra = new ArchivLibrary();

            // InitializeApplicationsCompanies ran above while Presenter was still null, so that
            // first call skipped its hand-off to the presenter; only later reloads reach
            // SetDicoApplicationsToMapper.
            this.Presenter = new CompaniesPresenter(this);

            // Built after the presenter because it receives it. It also takes the grid, the lock
            // columns and the tooltip, so those must already exist from InitializeComponent.
            this.CompanyOnGrid = new CompanyOnGrid(Presenter, WGridCompaActForm, LockedColumn, LockedByExtColumn, LockedByMeColumn, null, null, Tooltip1, ArchivLibra, this);

            // Maximized last, once the grid, presenter and helper exist.
            this.Maximize();
        }

        /// <summary>
        /// Get-only and assigned once in the constructor, so it is null only during construction;
        /// that is why LoadData and InitializeApplicationsCompanies use the null-conditional call.
        /// </summary>
        private CompaniesPresenter Presenter { get; }

        public CompaniesDataSource DataSource { get; }

        private RightsManagementService RightsManagementService { get; set; }

        private Log4NetLogger Logger { get; set; }

        private string PathFileNameLogger { get; set; }

        /// <summary>
        /// Guard flag read and set by CreateMenuTraitements; false on a new form.
        /// </summary>
        private bool MenuTraitementCreated { get; set; }

        public ArchivLibrary ArchivLibra { get; set; }

        public List<ApplicationActivation> Applications { get; set; }

        /// <summary>
        /// Maps each application Id to the set of company GUIDs activated for it, stored as a
        /// dictionary whose keys equal their values. InitializeApplicationsCompanies replaces it
        /// with a new instance on each call, and it is shared with the presenter's mapper and every
        /// CompaActLibrary.
        /// </summary>
        public Dictionary<Guid, Dictionary<Guid, Guid>> DicoApplicationsIdEtablisstCompanies { get; set; }

        public Dictionary<string, string> DicoGrpDossiers { get; set; }

        /// <summary>
        /// Keys are the data property names, such as "Code" or an application's DataPropertyName,
        /// and values are the column header texts registered in SetCompanies.
        /// </summary>
        public Dictionary<string, string> DicoCodeTitleExportXls { get; set; }

        /// <summary>
        /// Set once in the constructor; every grid event handler below, check-all, uncheck-all, the
        /// Excel export and the file-name methods delegate to it.
        /// </summary>
        private CompanyOnGrid CompanyOnGrid { get; set; }

        /// <summary>
        /// Adds the Traitements menu to the bar at most once, however many times it is requested.
        /// </summary>
        private void CreateMenuTraitements()
        {
            if (!this.MenuTraitementCreated)
            {
                // The flag is raised before the menu is added, so any later call returns at once
                // even though the item is already on the bar.
                this.MenuTraitementCreated = true;

                this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
                this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
                this.TraitementsToolStripMenuItem.Text = "Traitements";

                // Appended after Fichier, because InitializeMenu adds Fichier to the bar before
                // calling this method, so Traitements shows to its right.
                this.MenuBar.Items.Add(this.TraitementsToolStripMenuItem);
            }
        }

        private void InitializeMenu()
        {
            // The menu bar must be installed first, because every line below reaches it through
            // MenuBar.
            base.SetMenuBar(new WMenuBar());

            this.FichierToolStripMenuItem = new ToolStripMenuItem();
            this.FermerToolStripMenuItem = new ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new ToolStripMenuItem();
            this.ActivationDossiersToolStripMenuItem = new ToolStripMenuItem();
            this.DesactivationDossiersToolStripMenuItem = new ToolStripMenuItem();

            // Layout stays suspended while items are added and is resumed at the end of the
            // method, so the bar is laid out once.
            this.MenuBar.SuspendLayout();

            //File
            this.MenuBar.Items.AddRange(new ToolStripItem[] {
            this.FichierToolStripMenuItem});
            this.FichierToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.FermerToolStripMenuItem});
            this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.FichierToolStripMenuItem.Text = "Fichier";
            this.FermerToolStripMenuItem.Name = "FermerToolStripMenuItem";
            this.FermerToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.FermerToolStripMenuItem.Text = "Fermer";
            // Fermer simply closes the form through FermerMenuItem_Click.
            this.FermerToolStripMenuItem.Click += new System.EventHandler(this.FermerMenuItem_Click);

            //Tools
            if (!SiteCoala.siteCoalaClass._LeSite().Database.IsLocal)
            {
                this.CreateMenuTraitements();

                this.ActivationDossiersToolStripMenuItem.Name = "ActivationDossiersToolStripMenuItem";
                this.ActivationDossiersToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.ActivationDossiersToolStripMenuItem.Text = "Activer dossiers";
                this.ActivationDossiersToolStripMenuItem.Click += new System.EventHandler(this.ActivationDossiersToolStripMenuItem_Click);

                this.DesactivationDossiersToolStripMenuItem.Name = "DesactivationDossiersToolStripMenuItem";
                this.DesactivationDossiersToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
                this.DesactivationDossiersToolStripMenuItem.Text = "Désactiver dossiers";
                this.DesactivationDossiersToolStripMenuItem.Click += new System.EventHandler(this.DesactivationDossiersToolStripMenuItem_Click);

                // The two items go under Traitements only after CreateMenuTraitements has placed
                // that menu on the bar.
                this.TraitementsToolStripMenuItem.DropDownItems.Add(this.ActivationDossiersToolStripMenuItem);
                this.TraitementsToolStripMenuItem.DropDownItems.Add(this.DesactivationDossiersToolStripMenuItem);
            }

            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            // The bar is added to the form's controls once its items are all in place, then its
            // layout is resumed.
            base.Controls.Add(this.MenuBar);
            this.MenuBar.ResumeLayout(false);
            this.MenuBar.PerformLayout();
        }

        /// <summary>
        /// Walks every row of the bound table, not the filtered view, so a checked row that the
        /// current filter hides is still part of the selection sent for activation or deactivation.
        /// </summary>
        private List<CompanyActivation> ListCompaniesSelectedForActivation()
        {
            List<CompanyActivation> entitiesSelected = new List<CompanyActivation>();
            // Precondition: SetCompanies must already have bound a DataTable, otherwise
            // GetCompanies returns null and reading Rows throws.
            DataTable companies = GetCompanies();

            foreach (DataRow row in companies.Rows)
            {
                // "SelectionBy" must hold a non-null bool in every row; a DBNull value here makes
                // the cast throw.
                if ((bool)row["SelectionBy"])
                {
                    CompanyActivation entity = new CompanyActivation();
                    // Each field is read through ArchivLibra's typed helpers; the table's "Group"
                    // field feeds GroupCompany.
                    entity.Code = this.ArchivLibra.GetValueFieldStringDataRow(row, "Code");
                    entity.Name = this.ArchivLibra.GetValueFieldStringDataRow(row, "Name");
                    entity.Siren = this.ArchivLibra.GetValueFieldStringDataRow(row, "Siren");
                    entity.CloudConnectorId = this.ArchivLibra.GetValueFieldGuidDataRow(row, "CloudConnectorId");
                    entity.IdEtablissement = this.ArchivLibra.GetValueFieldGuidDataRow(row, "IdEtablissement");
                    entity.GroupCompany = this.ArchivLibra.GetValueFieldStringDataRow(row, "Group");

                    // Entities are listed in the table's own row order, not in the grid's sorted
                    // or filtered order.
                    entitiesSelected.Add(entity);
                }
            }

            return entitiesSelected;
        }

        /// <summary>
        /// Same path as the toolbar's deactivation button: the selection is built first, then
        /// handed over with the operation type.
        /// </summary>
        private void DesactivationDossiersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreatSelectedCompanies(EnumCompaniesTypeActivation.DesactivationCompanies, ListCompaniesSelectedForActivation());
        }

        private void ActivationDossiersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreatSelectedCompanies(EnumCompaniesTypeActivation.ActivationCompanies, ListCompaniesSelectedForActivation());
        }

        private void TreatSelectedCompanies(EnumCompaniesTypeActivation typeOperation, List<CompanyActivation> entitiesSelected)
        {
            // The library is created before the empty-selection check and receives counterLabel
            // along with the activation sets and the operation type.
            CompaActLibrary compaActLibrary = new CompaActLibrary(this.DicoApplicationsIdEtablisstCompanies, this.ArchivLibra, typeOperation, this.counterLabel);
            // Only the two enum values below are handled; any other value builds the library and
            // does nothing else.
            switch (typeOperation)
            {
                case EnumCompaniesTypeActivation.ActivationCompanies:
                    // With no checked row, only an information message is shown and the library is
                    // not called.
                    if (entitiesSelected.Count == 0)
                    {
                        CoalaCommonDialog.MessageInfo_("Aucun dossier sélectionné", "Activation dossiers", null);

                        return;
                    }

                    // The advice text shown before activation ends with the number of files
                    // selected, e.g. 3 checked rows give "Nombre de dossiers sélectionnés : 3.".
                    StringBuilder message = new StringBuilder();
                    message.AppendLine("Conseils d'utilisation :");
                    message.AppendLine();
                    message.AppendLine("- Tout dossier ouvert ou extrait ne pourra pas être activé");
                    message.AppendLine("- En fonction du nombre de dossier à activer, le traitement peut prendre du temps");
                    message.AppendLine("- Lors du traitement, vous ne pouvez pas utiliser Génération Experts sur votre poste");
                    message.AppendLine("- Il est conseillé d’exécuter ce traitement en dehors de la période d’utilisation de Génération Experts au sein du cabinet");
                    message.AppendLine();
                    // This count includes checked rows hidden by the current filter.
                    message.AppendLine(string.Format("Nombre de dossiers sélectionnés : {0}.", entitiesSelected.Count));

                    // The grid reloads only when the user confirms and the library reports
                    // success.
                    if (CoalaCommonDialog.ChoiceOkCancel_(message.ToString(), "Activation multi-dossiers"))
                        if (compaActLibrary.ActivateCompanies(this, entitiesSelected))
                            this.ReLoadData();
                    break;
                // Deactivation follows the same empty-selection rule, with its own dialog title.
                case EnumCompaniesTypeActivation.DesactivationCompanies:
                    if (entitiesSelected.Count == 0)
                    {
                        CoalaCommonDialog.MessageInfo_("Aucun dossier sélectionné", "Désactivation dossiers", null);
                        return;
                    }

                    // Unlike activation, deactivation asks for no confirmation in this form before
                    // calling the library.
                    if (compaActLibrary.DesactivateCompanies(this, entitiesSelected))
                        this.ReLoadData();
                    break;
            }
        }

        private void FermerMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent2()
        {
            // Created here before the grid and toolbar set-up, alongside the runtime event wiring.
            this.RightsManagementService = new RightsManagementService();

            // Grid
            this.WGridCompaActForm.SuspendLayout();
            // Grid setup from the renderer applies only when the current renderer implements
            // IGridRenderer.
            if (RendererManager.Renderer is IGridRenderer renderer)
            {
                renderer.OnInit(this.WGridCompaActForm);
            }

            this.WGridCompaActForm.Name = "WGridCompaActForm";
            // These grid events go to the form's handlers, each of which forwards straight to
            // CompanyOnGrid; the helper exists by the time any event fires because the constructor
            // creates it before the form is shown.
            this.WGridCompaActForm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WGridCompaActForm_MouseClick);
            this.WGridCompaActForm.CellDoubleClick += new DataGridViewCellEventHandler(this.WGridCompaActForm_CellDoubleClick);
            this.WGridCompaActForm.CellPainting += new DataGridViewCellPaintingEventHandler(this.WGridCompaActForm_CellPainting);
            this.WGridCompaActForm.CellMouseEnter += new DataGridViewCellEventHandler(this.WGridCompaActForm_CellMouseEnter);
            this.WGridCompaActForm.ControlAdded += new ControlEventHandler(this.WGridCompaActForm_ControlAdded);
            this.WGridCompaActForm.CurrentCellDirtyStateChanged += new EventHandler(this.WGridCompaActForm_CurrentCellDirtyStateChanged);

            // The header row is given a height of 40 pixels at runtime on top of the designer
            // settings.
            this.WGridCompaActForm.ColumnHeadersHeight = 40;

            // AllowSelection
            this.WGridCompaActForm.AllowSelection = true;

            // Layout resumed with pending layout performed, then the grid is repainted.
            this.WGridCompaActForm.ResumeLayout(true);
            this.WGridCompaActForm.Refresh();
            this.WGridCompaActForm.Invalidate();

            //EXCEL
            this.excelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            this.OpenFolderReportsButton.Click += new System.EventHandler(this.OpenFolderReportsButton_Click);

            this.DesactivationDossiersButton.Click += new System.EventHandler(this.DesactivationDossiersButton_Click);
            this.ActivationDossiersButton.Click += new System.EventHandler(this.ActivationDossiersButton_Click);
            this.selectAllCompaniesButton.Click += new System.EventHandler(this.SelectCompanies_Click);
            this.deselectAllCompaniesButton.Click += new System.EventHandler(this.DeselectCompanies_Click);

            // add image on wtoolBar
            foreach (ToolStripItem item in this.wToolBar1.Items)
            {
                if (item is WToolBarButton)
                {
                    WToolBarButton bt = (WToolBarButton)item;

                    // The icon-only 32x32 button layout applies only to this renderer type; other
                    // renderers keep the designer layout.
                    if (RendererManager.Renderer is SageRendererEx)
                    {
                        item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        bt.ForeColor = System.Drawing.Color.Black;
                        bt.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        bt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
                        bt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                        bt.ImageScaling = ToolStripItemImageScaling.None;
                        bt.AutoSize = false;
                        bt.Height = bt.Height;
                        // With AutoSize off, the button keeps a fixed 32x32 size with 4 pixels of
                        // margin on its left and right.
                        bt.Size = new System.Drawing.Size(32, 32);
                        bt.Margin = new Padding(4, 0, 4, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded so that CompanyOnGrid handles edits to the selection check box.
        /// </summary>
        private void WGridCompaActForm_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            this.CompanyOnGrid.WGridCompanies_CurrentCellDirtyStateChanged(sender, e);
        }

        public string GetSavedFileName()
        {
            return this.CompanyOnGrid.GetSavedFileName();
        }

        public void OpenFileName(string filename, bool question)
        {
            this.CompanyOnGrid.OpenFileName(filename, question);
        }

        public DataTable GetCompanies()
        {
            // Returns null until SetCompanies has bound a DataTable, or if the grid is bound to
            // anything else.
            return this.WGridCompaActForm.DataSource as DataTable;
        }

        /// <summary>
        /// The first title registered for a code wins; later calls with the same code leave it
        /// unchanged.
        /// </summary>
        private void AddColumnOnDicoExportExcel(string code, string titleArg)
        {
            // The value found is discarded; the lookup only decides whether the code is new.
            if (!this.DicoCodeTitleExportXls.TryGetValue(code, out string title))
            {
                this.DicoCodeTitleExportXls.Add(code, titleArg);
            }
        }

        public void SetCompanies(DataTable companies)
        {
            CompaniesDataSource dataSource = this.DataSource;
            // Layout stays suspended through column set-up, binding and sorting, and is resumed at
            // the end of the method.
            this.WGridCompaActForm.SuspendLayout();

            // The grid as a whole must stay editable so that the selection check box can be
            // changed; each other column is made read-only one by one below.
            this.WGridCompaActForm.ReadOnly = false;
            this.WGridCompaActForm.AllowUserToDeleteRows = false;
            this.WGridCompaActForm.AllowUserToAddRows = false;
            // Clicks select whole rows, as in the designer settings.
            this.WGridCompaActForm.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.WGridCompaActForm.AllowFiltering = true;
            this.WGridCompaActForm.ShowCellToolTips = false;

            // The selection column is the only one left editable; every other bound column is
            // read-only even though the grid itself is not.
            SelectionByColumn.DataPropertyName = "SelectionBy";
            SelectionByColumn.Visible = true;
            SelectionByColumn.ReadOnly = false;

            LockedColumn.DataPropertyName = "Locked";
            LockedColumn.Visible = true;
            // A combo-box filter with Equals matching lets users pick an exact lock state.
            LockedColumn.FilterControlType = typeof(ComboBox);
            LockedColumn.Filterable = true;
            LockedColumn.FilterOperator = DataGridViewFilterOperator.Equals;
            LockedColumn.ReadOnly = true;

            LockedByColumn.DataPropertyName = "LockedBy";
            // The lock-owner columns stay bound but hidden, so their values remain in each row for
            // CompanyOnGrid, which receives two of these columns.
            LockedByColumn.Visible = false;
            LockedByColumn.ReadOnly = true;

            LockedByMeColumn.DataPropertyName = "LockedByMe";
            LockedByMeColumn.Visible = false;
            LockedByMeColumn.ReadOnly = true;

            LockedByExtColumn.DataPropertyName = "LockedByExt";
            LockedByExtColumn.Visible = false;
            LockedByExtColumn.ReadOnly = true;

            // Code, Name and Siren are filterable with the grid's default filter control, while
            // Locked, Group and the application columns use an exact-match combo box.
            CodeColumn.DataPropertyName = "Code";
            CodeColumn.Filterable = true;
            CodeColumn.ReadOnly = true;
            AddColumnOnDicoExportExcel("Code", this.CodeColumn.HeaderText);

            NameColumn.DataPropertyName = "Name";
            NameColumn.Filterable = true;
            NameColumn.ReadOnly = true;
            AddColumnOnDicoExportExcel("Name", this.NameColumn.HeaderText);

            GroupColumn.DataPropertyName = "Group";
            GroupColumn.Filterable = true;
            GroupColumn.FilterControlType = typeof(ComboBox);
            GroupColumn.FilterOperator = DataGridViewFilterOperator.Equals;
            GroupColumn.ReadOnly = true;
            AddColumnOnDicoExportExcel("Group", this.GroupColumn.HeaderText);

            SirenColumn.DataPropertyName = "Siren";
            SirenColumn.Filterable = true;
            GroupColumn.FilterControlType = typeof(ComboBox);
            GroupColumn.FilterOperator = DataGridViewFilterOperator.Equals;
            SirenColumn.ReadOnly = true;
            AddColumnOnDicoExportExcel("Siren", this.SirenColumn.HeaderText);

            // Applications is never null here because InitializeApplicationsCompanies always
            // assigns a list, though it may be empty.
            foreach (ApplicationActivation app in this.Applications)
            {
                // Each application column uses its DataPropertyName as its Name, which makes this
                // check skip columns already added by an earlier call, such as on a reload.
                if (!this.WGridCompaActForm.Columns.Contains(app.DataPropertyName))
                {
                    // New application columns are read-only text columns named after their data
                    // property, which is what the Contains check above looks up.
                    var appColumn = new WGridTextBoxColumn
                    {
                        Visible = true,
                        ReadOnly = true,
                        Name = app.DataPropertyName,
                        DataPropertyName = app.DataPropertyName,
                        HeaderText = app.Application.Name
                    };
                    // Application cells are centered in their column.
                    appColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    appColumn.Filterable = true;
                    appColumn.FilterControlType = typeof(ComboBox);
                    appColumn.FilterOperator = DataGridViewFilterOperator.Equals;

                    // Appended after the designer columns in the order of Applications, e.g.
                    // applications A then B give ... Siren, A, B.
                    this.WGridCompaActForm.Columns.Add(appColumn);

                    // Registered for the Excel export under the same key as the data property,
                    // with the application name as title.
                    AddColumnOnDicoExportExcel(app.DataPropertyName, appColumn.HeaderText);
                }
            }

            // Turned off before binding so that only the designer columns and the application
            // columns built above appear; each binds to the table by its DataPropertyName.
            this.WGridCompaActForm.AutoGenerateColumns = false;
            // Binding happens after every column exists, so each column finds its field in the
            // table by DataPropertyName.
            this.WGridCompaActForm.DataSource = companies;

            // Shows visible rows over total rows, e.g. a filter that keeps 12 of 150 files gives
            // "12 / 150 dossier(s)". The handler is attached before the sort below so that the
            // sort's view change already sets the first count.
            companies.DefaultView.ListChanged += (s, e) =>
            {
                totalLabel.Text = string.Format("{0} / {1} dossier(s)", companies.DefaultView.Count, companies.Rows.Count);
            };

            // Files open sorted by code. Sorting a grid bound to a DataTable changes the default
            // view's sort order.
            this.WGridCompaActForm.Sort(CodeColumn, ListSortDirection.Ascending);

            // REDRAW
            this.WGridCompaActForm.ResumeLayout(true);
            this.WGridCompaActForm.Refresh();
            this.WGridCompaActForm.Invalidate();
        }

        public void NotifyDataSourceNotSupported()
        {
            // The notification methods below show a fixed message from Constants; errors use a
            // stop dialog and the invoice results an information dialog.
            CoalaCommonDialog.MessageStop_(Constants.NotifyDataSourceNotSupported, null, null);
        }

        public void NotifyErrorOnExcelExport(Exception ex)
        {
            // The message shows both the exception message and its stack trace.
            CoalaCommonDialog.MessageStop_(string.Format(Constants.NotifyErrorOnExcelExport, ex.Message, ex.StackTrace), null, null);
        }

        public void NotifyIOExceptionOnExcelExport()
        {
            CoalaCommonDialog.MessageStop_(Constants.NotifyIOExceptionOnExcelExport, null, null);
        }

        public void NotifyErrorInPortableMode()
        {
            CoalaCommonDialog.MessageStop_(Constants.NotifyErrorInPortableMode, null, null);
        }

        public void NotifyImportInvoicesExternal(int invoicesCount)
        {
            // The invoice count is formatted into the message template.
            CoalaCommonDialog.MessageInfo_(string.Format(Constants.NotifyImportInvoicesExternal, invoicesCount), null, null);
        }

        public void NotifyNoImportInvoicesExternal()
        {
            CoalaCommonDialog.MessageInfo_(Constants.NotifyNoImportInvoicesExternal, null, null);
        }

        /// <summary>
        /// Applications and activation sets are refreshed first so that the presenter maps the
        /// reloaded rows against current activation state.
        /// </summary>
        public void ReLoadData()
        {
            InitializeApplicationsCompanies();
            LoadData();
        }

        public void LoadData()
        {
            // Does nothing while the presenter is still null, which happens only during
            // construction.
            this.Presenter?.LoadData();
        }

        /// <summary>
        /// Rebuilds the application list and the per-application set of activated companies from
        /// scratch on each call. When loading fails the form disposes itself. When the result is
        /// neither OK nor error, both collections stay empty, and the grid then gets no application
        /// columns.
        /// </summary>
        private void InitializeApplicationsCompanies()
        {
            // Charge les applications activées sur le site
            ActivationApplicationLib app = new ActivationApplicationLib();

            // Both collections are replaced by new instances rather than cleared, so anyone still
            // holding the previous ones keeps the old contents.
            this.Applications = new List<ApplicationActivation>();
            this.DicoApplicationsIdEtablisstCompanies = new Dictionary<Guid, Dictionary<Guid, Guid>>();
            // Asks for the applications activated on the site, using the activation operation
            // type.
            EnumLoadListApplications loadApplication = app.GetListApplicationActivedOnSite(EnumCompaniesTypeActivation.ActivationCompanies);
            if (loadApplication == EnumLoadListApplications.ErrorLoadListApplications)
            {
                this.Dispose();
            }
            if (loadApplication == EnumLoadListApplications.LoadListApplicationsOk)
            {
                // Counter for the position each application gets, starting at 0.
                int index = 0;
                foreach (IApplication loApplication in app.Applications)
                {
                    // The index records each application's position in the order returned by the
                    // site.
                    this.Applications.Add(new ApplicationActivation(loApplication, index++));
                }

                foreach (ApplicationActivation application in this.Applications)
                {
                    // The inner dictionary maps each company GUID to itself and is used as a set.
                    // Ids that are not GUIDs are skipped, and repeated ids are added once: "a",
                    // G1, G1 gives { G1 }.
                    Dictionary<Guid, Guid> tmpListCompanies = new Dictionary<Guid, Guid>();

                    // The service expects the application Id as a string.
                    string appId = application.Application.Id.ToString();
                    var listCompaniesIds = SiteCoala.siteCoalaClass._LeSite().ApplicationsService.GetActivatedCompaniesByApplicationId(appId);
                    foreach (var id in listCompaniesIds)
                    {
                        if (Guid.TryParse(id, out Guid result) && !tmpListCompanies.TryGetValue(result, out Guid tmpGuid))
                        {
                            tmpListCompanies.Add(result, result);
                        }
                    }

                    // Keyed by application Id; two applications with the same Id would make Add
                    // throw.
                    this.DicoApplicationsIdEtablisstCompanies.Add(application.Application.Id, tmpListCompanies);
                }
            }

            // Hands both collections to the presenter's mapper so that loaded rows can be matched
            // against each application's set of activated companies.
            this.Presenter?.SetDicoApplicationsToMapper(this.Applications, this.DicoApplicationsIdEtablisstCompanies);
        }

        /// <summary>
        /// "CompaActForm" is the key under which window settings are stored.
        /// </summary>
        public void SetSettingsLoad()
        {
            if (this != null && !string.IsNullOrEmpty("CompaActForm"))
            {
                base.SetSettings(new WWindowSettings(this, "CompaActForm"));
            }
        }

        // WTOOLBARS
        private void DesactivationDossiersButton_Click(object sender, EventArgs e)
        {
            TreatSelectedCompanies(EnumCompaniesTypeActivation.DesactivationCompanies, ListCompaniesSelectedForActivation());
        }

        private void ActivationDossiersButton_Click(object sender, EventArgs e)
        {
            TreatSelectedCompanies(EnumCompaniesTypeActivation.ActivationCompanies, ListCompaniesSelectedForActivation());
        }

        private void SelectCompanies_Click(object sender, EventArgs e)
        {
            // Check-all and uncheck-all call the same CompanyOnGrid method and differ only in the
            // text they pass.
            this.CompanyOnGrid.CheckUncheckCompanies("Cocher toutes les lignes");
        }

        private void DeselectCompanies_Click(object sender, EventArgs e)
        {
            this.CompanyOnGrid.CheckUncheckCompanies("Décocher toutes les lignes");
        }

        //EXCEL
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            // The Excel export runs entirely in CompanyOnGrid, forwarding the original sender and
            // event arguments.
            this.CompanyOnGrid.ExcelButton_Click(sender, e);
        }

        private void OpenFolderReportsButton_Click(object sender, EventArgs e)
        {
            // Built with no arguments, because it is only used here to get the local folder path.
            CompaActLibrary compaActLibrary = new CompaActLibrary();
            try
            {
                // Starting a process on a folder path opens that folder in the Windows shell.
                Process.Start(compaActLibrary.PathLocalConnecteurs());
            }
            catch
            {
            }
        }

        private void ReloadButton_Click(object sender, EventArgs e)
        {
            // Same full reload used after a successful bulk action: applications first, then the
            // grid data.
            ReLoadData();
        }

        /// <summary>
        /// The handlers from here down forward each grid event, with its sender and arguments
        /// unchanged, to CompanyOnGrid.
        /// </summary>
        private void WGridCompaActForm_MouseClick(object sender, MouseEventArgs e)
        {
            this.CompanyOnGrid.WGridCompanies_MouseClick(sender, e);
        }

        private void WGridCompaActForm_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.CompanyOnGrid.WGridCompanies_CellDoubleClick(sender, e);
        }

        private void WGridCompaActForm_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            this.CompanyOnGrid.WGridCompaActForm_CellPainting(sender, e);
        }

        private void WGridCompaActForm_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            this.CompanyOnGrid.WGridCompanies_CellToolTipTextNeeded(sender, e);
        }

        private void WGridCompaActForm_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.CompanyOnGrid.WGridCompanies_CellMouseEnter(sender, e);
        }

        private void WGridCompaActForm_ControlAdded(object sender, ControlEventArgs e)
        {
            this.CompanyOnGrid.WGridCompanies_ControlAdded(sender, e);
        }

        /// <summary>
        /// Releases the designer component container before the base window's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the grid with its nine fixed columns in display order, from the
        /// selection box to SIREN, then the toolbar with its buttons and separators and the three
        /// labels, applying texts and positions from the form's resources. Only the reload button's
        /// Click is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompaActForm));
            this.WGridCompaActForm = new CalneLia.Kernel.Core.Gui.Forms.Grid.GridExt();
            this.SelectionByColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridSelectionColumn();
            this.LockedColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.LockedByColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.LockedByMeColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.LockedByExtColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.CodeColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.NameColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.GroupColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.SirenColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.wToolBar1 = new CalneLia.Kernel.Core.Gui.Widgets.WToolBar();
            this.selectAllCompaniesButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.deselectAllCompaniesButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.toolStripSeparatorAfterSelDesel = new System.Windows.Forms.ToolStripSeparator();
            this.ActivationDossiersButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.DesactivationDossiersButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.ToolStripSeparatorAfterDesactivation = new System.Windows.Forms.ToolStripSeparator();
            this.reloadButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.toolStripSeparatorAfterReload = new System.Windows.Forms.ToolStripSeparator();
            this.excelButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.OpenFolderReportsButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.totalImageLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.counterLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.WGridCompaActForm)).BeginInit();
            this.wToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // WGridCompaActForm
            // 
            this.WGridCompaActForm.AllowFiltering = false;
            this.WGridCompaActForm.AllowUserToAddRows = false;
            this.WGridCompaActForm.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.WGridCompaActForm.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.WGridCompaActForm, "WGridCompaActForm");
            this.WGridCompaActForm.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.WGridCompaActForm.BackgroundColor = System.Drawing.SystemColors.Window;
            this.WGridCompaActForm.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.WGridCompaActForm.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.WGridCompaActForm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.WGridCompaActForm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectionByColumn,
            this.LockedColumn,
            this.LockedByColumn,
            this.LockedByMeColumn,
            this.LockedByExtColumn,
            this.CodeColumn,
            this.NameColumn,
            this.GroupColumn,
            this.SirenColumn});
            this.WGridCompaActForm.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.WGridCompaActForm.Name = "WGridCompaActForm";
            this.WGridCompaActForm.RowHeadersVisible = false;
            this.WGridCompaActForm.RowTemplate.Height = 18;
            this.WGridCompaActForm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WGridCompaActForm.ShowCellToolTips = false;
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
            // SirenColumn
            // 
            resources.ApplyResources(this.SirenColumn, "SirenColumn");
            this.SirenColumn.Name = "SirenColumn";
            // 
            // wToolBar1
            // 
            resources.ApplyResources(this.wToolBar1, "wToolBar1");
            this.wToolBar1.AutoSize = false;
            this.wToolBar1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.wToolBar1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.wToolBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllCompaniesButton,
            this.deselectAllCompaniesButton,
            this.toolStripSeparatorAfterSelDesel,
            this.ActivationDossiersButton,
            this.DesactivationDossiersButton,
            this.ToolStripSeparatorAfterDesactivation,
            this.reloadButton,
            this.toolStripSeparatorAfterReload,
            this.excelButton,
            this.OpenFolderReportsButton});
            this.wToolBar1.Name = "wToolBar1";
            this.wToolBar1.Tag = resources.GetObject("wToolBar1.Tag");
            // 
            // selectAllCompaniesButton
            // 
            this.selectAllCompaniesButton.Image = global::CalneLia.MireVan.Properties.Resources.selectAllCompanies_24;
            resources.ApplyResources(this.selectAllCompaniesButton, "selectAllCompaniesButton");
            this.selectAllCompaniesButton.Name = "selectAllCompaniesButton";
            // 
            // deselectAllCompaniesButton
            // 
            this.deselectAllCompaniesButton.Image = global::CalneLia.MireVan.Properties.Resources.deselectAllCompanies_24;
            resources.ApplyResources(this.deselectAllCompaniesButton, "deselectAllCompaniesButton");
            this.deselectAllCompaniesButton.Name = "deselectAllCompaniesButton";
            // 
            // toolStripSeparatorAfterSelDesel
            // 
            this.toolStripSeparatorAfterSelDesel.Name = "toolStripSeparatorAfterSelDesel";
            resources.ApplyResources(this.toolStripSeparatorAfterSelDesel, "toolStripSeparatorAfterSelDesel");
            // 
            // ActivationDossiersButton
            // 
            this.ActivationDossiersButton.Image = global::CalneLia.MireVan.Properties.Resources.cloud_up_24;
            resources.ApplyResources(this.ActivationDossiersButton, "ActivationDossiersButton");
            this.ActivationDossiersButton.Name = "ActivationDossiersButton";
            this.ActivationDossiersButton.Tag = resources.GetObject("ActivationDossiersButton.Tag");
            // 
            // DesactivationDossiersButton
            // 
            this.DesactivationDossiersButton.Image = global::CalneLia.MireVan.Properties.Resources.cloud_down_24;
            resources.ApplyResources(this.DesactivationDossiersButton, "DesactivationDossiersButton");
            this.DesactivationDossiersButton.Name = "DesactivationDossiersButton";
            this.DesactivationDossiersButton.Tag = resources.GetObject("DesactivationDossiersButton.Tag");
            // 
            // ToolStripSeparatorAfterDesactivation
            // 
            this.ToolStripSeparatorAfterDesactivation.Name = "ToolStripSeparatorAfterDesactivation";
            resources.ApplyResources(this.ToolStripSeparatorAfterDesactivation, "ToolStripSeparatorAfterDesactivation");
            // 
            // reloadButton
            // 
            this.reloadButton.Image = global::CalneLia.MireVan.Properties.Resources.reload_24;
            resources.ApplyResources(this.reloadButton, "reloadButton");
            this.reloadButton.Name = "reloadButton";
            this.reloadButton.Tag = resources.GetObject("reloadButton.Tag");
            this.reloadButton.Click += new System.EventHandler(this.ReloadButton_Click);
            // 
            // toolStripSeparatorAfterReload
            // 
            this.toolStripSeparatorAfterReload.Name = "toolStripSeparatorAfterReload";
            resources.ApplyResources(this.toolStripSeparatorAfterReload, "toolStripSeparatorAfterReload");
            // 
            // excelButton
            // 
            this.excelButton.Image = global::CalneLia.MireVan.Properties.Resources.export_excel_24;
            resources.ApplyResources(this.excelButton, "excelButton");
            this.excelButton.Name = "excelButton";
            this.excelButton.Tag = resources.GetObject("excelButton.Tag");
            // 
            // OpenFolderReportsButton
            // 
            this.OpenFolderReportsButton.Image = global::CalneLia.MireVan.Properties.Resources.openReports_24;
            resources.ApplyResources(this.OpenFolderReportsButton, "OpenFolderReportsButton");
            this.OpenFolderReportsButton.Name = "OpenFolderReportsButton";
            this.OpenFolderReportsButton.Tag = resources.GetObject("OpenFolderReportsButton.Tag");
            // 
            // totalImageLabel
            // 
            resources.ApplyResources(this.totalImageLabel, "totalImageLabel");
            this.totalImageLabel.Image = global::CalneLia.MireVan.Properties.Resources.funnel;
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
            // CompaActForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.counterLabel);
            this.Controls.Add(this.totalLabel);
            this.Controls.Add(this.totalImageLabel);
            this.Controls.Add(this.wToolBar1);
            this.Controls.Add(this.WGridCompaActForm);
            this.Name = "CompaActForm";
            ((System.ComponentModel.ISupportInitialize)(this.WGridCompaActForm)).EndInit();
            this.wToolBar1.ResumeLayout(false);
            this.wToolBar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // Events
        event EventHandler IView.Load
        {
            // Explicit IView events forward to the form's own events, so presenter subscriptions
            // reach the real window.
            add => Load += value;
            remove => Load -= value;
        }

        /// <summary>
        /// Key events follow the same forwarding rule as Load, so presenter handlers attach to the
        /// form's own KeyDown and KeyUp.
        /// </summary>
        event KeyEventHandler IView.KeyDown
        {
            add => KeyDown += value;
            remove => KeyDown -= value;
        }

        event KeyEventHandler IView.KeyUp
        {
            add => KeyUp += value;
            remove => KeyUp -= value;
        }

        /// <summary>
        /// The explicit interface method calls the form's own BringToFront.
        /// </summary>
        void IView.BringToFront()
        {
            BringToFront();
        }
    }
}
