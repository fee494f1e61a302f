/*
 * Shows a filterable, date-sorted list of invoices in a grid and serves as the view for
 * EInvoicingPresenter, which the constructor creates with this form and the site's invoices
 * service. Data reaches the form through SetInvoices, and named commands are wired to toolbar
 * buttons through SetCommands. Each grid selection change rebuilds the shared _selectedCompanies
 * list and then raises SelectedCompaniesChanged. The getters read the current row by column
 * position, and _companies is the lookup that turns a row's first cell into a company and is also
 * passed to the entries window. Editing runs in a modal dialog that writes its values back into
 * the invoice it was given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Services.Models.EInvoicing;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Core.Gui.Renderer;
using LanvaFen.KernelWrapper;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    /// <summary>
    /// Invoice list view. It shows the invoices, maps named commands onto toolbar buttons and
    /// reports the selection to the presenter.
    /// </summary>
    public class EInvoicingForm : WWindow, IEInvoicingView
    {
        /// <summary>
        /// Companies the form was opened with. They are used to match a row's first-cell id in
        /// GetCurrentCompanyCode and in the selection handler, and they are passed on to the
        /// entries window.
        /// </summary>
        private readonly List<EInvoicingCompany> _companies;
        /// <summary>
        /// Rebuilt on every grid selection change. GetSelectedCompanies hands this same instance
        /// out, so callers share it.
        /// </summary>
        private readonly List<EInvoicingCompany> _selectedCompanies;

        public EInvoicingForm()
        {
            // Designer controls must exist before InitializeComponent2 touches invoicesGrid and
            // wToolBar1, and before the presenter is given this view.
            InitializeComponent();
            this.InitializeComponent2();

            // Runs after the designer pass, which assigned its own Text value to the form.
            SetTitle("Automatisation Facture électronique - Liste des factures");
            Icon = App.GetIcon();

            // The chained constructor's body runs after this line, so while the presenter is being
            // built, _companies and _selectedCompanies are still null.
            Presenter = new EInvoicingPresenter(this, SiteCoala.siteCoalaClass._LeSite().InvoicesService as InvoicesService);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls, title, icon and
        /// presenter are all in place before the company lists are assigned.
        /// </summary>
        public EInvoicingForm(List<EInvoicingCompany> companies)
            : this()
        {
            this._companies = companies;
            this._selectedCompanies = new List<EInvoicingCompany>();
        }

        /// <summary>
        /// Created once in the constructor and never replaced. It is the only reference the form
        /// keeps to its presenter.
        /// </summary>
        private EInvoicingPresenter Presenter { get; }

        /// <summary>
        /// Renderer-dependent setup that runs once, right after the designer-generated
        /// InitializeComponent.
        /// </summary>
        private void InitializeComponent2()
        {
            // Layout is suspended so the renderer setup and header height are applied in a single
            // pass.
            this.invoicesGrid.SuspendLayout();
            (RendererManager.Renderer as IGridRenderer)?.OnInit(this.invoicesGrid);
            // With single selection, _selectedCompanies holds at most one entry.
            this.invoicesGrid.MultiSelect = false;
            // Subscribed once here, so every SelectionChanged of the grid goes through the handler
            // that rebuilds _selectedCompanies.
            this.invoicesGrid.SelectionChanged += CompaniesGrid_SelectionChanged;

            this.invoicesGrid.ColumnHeadersHeight = 40;
            this.invoicesGrid.ResumeLayout(true);
            this.invoicesGrid.Refresh();
            this.invoicesGrid.Invalidate();

            // Separators are not WToolBarButton, so they are skipped. The styling applies only
            // when the active renderer is SageRendererEx.
            foreach (ToolStripItem i in this.wToolBar1.Items)
            {
                var b = i as WToolBarButton;
                if ((b != null) && (RendererManager.Renderer is SageRendererEx))
                {
                    i.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    b.ForeColor = Color.Black;
                    b.ImageAlign = ContentAlignment.MiddleCenter;
                    b.TextAlign = ContentAlignment.BottomCenter;
                    b.TextImageRelation = TextImageRelation.ImageAboveText;
                    b.ImageScaling = ToolStripItemImageScaling.None;
                    b.AutoSize = false;
                    b.Height = b.Height;
                    // Buttons become 32 by 32, replacing the 52 by 52 and 36 by 52 sizes the
                    // designer gives them. The 4-pixel left and right margins keep them apart.
                    b.Size = new System.Drawing.Size(32, 32);
                    b.Margin = new Padding(4, 0, 4, 0);
                }


            }

        }

        /// <summary>
        /// Null when the form was built with the parameterless constructor.
        /// </summary>
        public List<EInvoicingCompany> GetInitialCompanies()
        {
            return this._companies;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see later selection changes.
        /// </summary>
        public List<EInvoicingCompany> GetSelectedCompanies()
        {
            return this._selectedCompanies;
        }

        public string GetCurrentCompanyCode()
        {
            // Throws if there is no current row or if the first column's value does not parse as a
            // Guid. Returns null when no company has that InstitutionId.
            var institutionId = System.Guid.Parse(this.invoicesGrid.CurrentRow.Cells[0].Value.ToString());
            // If several companies share the same InstitutionId, the first one in list order wins.
            return this._companies.FirstOrDefault(c => c.InstitutionId == institutionId)?.Code;
        }

        public void SetInvoices(DataTable invoices)
        {
            // Suspended for the whole rebind and resumed with a forced layout at the end, so the
            // column, binding and sort changes are drawn together.
            this.invoicesGrid.SuspendLayout();
            // The grid itself stays editable, but every column is read-only. Changes go through
            // EditInvoice instead.
            this.invoicesGrid.ReadOnly = false;
            this.invoicesGrid.AllowUserToDeleteRows = false;
            this.invoicesGrid.AllowUserToAddRows = false;
            this.invoicesGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Overrides the designer's AllowFiltering = false. Each column below also opts in
            // through Filterable.
            this.invoicesGrid.AllowFiltering = true;
            this.invoicesGrid.ShowCellToolTips = false;

            // Each DataPropertyName must equal a column name in the DataTable. A grid column whose
            // name has no match in the table shows no values.
            this.companyColumn.DataPropertyName = "Company";
            this.companyColumn.Filterable = true;
            this.companyColumn.ReadOnly = true;

            this.idColumn.DataPropertyName = "Id";
            this.idColumn.Filterable = true;
            this.idColumn.ReadOnly = true;
            
            this.dateColumn.DataPropertyName = "Date";
            this.dateColumn.Filterable = true;
            this.dateColumn.ReadOnly = true;

            this.referenceColumn.DataPropertyName = "Reference";
            this.referenceColumn.Filterable = true;
            this.referenceColumn.ReadOnly = true;

            this.statusColumn.DataPropertyName = "Status";
            this.statusColumn.Filterable = true;
            this.statusColumn.ReadOnly = true;
            
            this.internalStatusColumn.DataPropertyName = "InternalStatus";
            this.internalStatusColumn.Filterable = true;
            this.internalStatusColumn.ReadOnly = true;

            // This must be set before binding so that only the designer columns appear, matched to
            // table columns by DataPropertyName.
            this.invoicesGrid.AutoGenerateColumns = false;
            // A DataTable is bound through its DefaultView, which is why the total below reads
            // DefaultView.Count to get the rows left after filtering.
            this.invoicesGrid.DataSource = invoices;

            // refresh total
            invoices.DefaultView.ListChanged += (s, e) =>
            {
                // Example: with 40 rows and a filter leaving 12 visible, the label reads "12 / 40
                // facture(s)". A handler is attached to the table's view on every call, so passing
                // the same table twice attaches two handlers that write the same text.
                this.totalLabel.Text = $"{invoices.DefaultView.Count} / {invoices.Rows.Count} facture(s)";
            };

            // This sort must run after DataSource is set. Changing the view's sort raises
            // ListChanged, which also fills the total label the first time.
            this.invoicesGrid.Sort(this.dateColumn, System.ComponentModel.ListSortDirection.Ascending);
            this.invoicesGrid.ResumeLayout(true);
            this.invoicesGrid.Refresh();
            this.invoicesGrid.Invalidate();
            
        }


        /// <summary>
        /// Keys are matched exactly, including case, against the names in GetCommandButton. Each
        /// matched command is wired once here and never unwired.
        /// </summary>
        public void SetCommands(Dictionary<string, ICommand> commands)
        {
            foreach (var kv in commands)
            {
                var toolStripButton = GetCommandButton(kv.Key);
                // Commands with no matching toolbar button are ignored.
                if (toolStripButton == null)
                {
                    continue;
                }

                ApplyCommandToButton(kv.Value, toolStripButton);
            }
        }

        /// <summary>
        /// Any other name returns null, which SetCommands treats as having no button. Adding a
        /// command needs a new case here and a toolbar button.
        /// </summary>
        private ToolStripButton GetCommandButton(string commandName)
        {
            switch (commandName)
            {
                case "ReloadInvoices":
                    return this.reloadButton;
                case "CreateInvoices":
                    return this.createButton;
                case "EditInvoice":
                    return this.editButton;
                case "DeleteInvoice":
                    return this.deleteButton;
                case "CreateInvoiceEntry":
                    return this.createEntryButton;
                case "ShowEntries":
                    return this.entriesButton;
            }
            return null;
        }

        /// <summary>
        /// Copies the command's current state onto the button and then keeps them in step: a click
        /// runs the command, and PropertyChanged pushes later state back. Nothing is unsubscribed,
        /// so the command and the button stay linked for the form's lifetime.
        /// </summary>
        private void ApplyCommandToButton(ICommand command, ToolStripButton button)
        {
            // A null icon keeps the designer image, for example reload_24 on reloadButton.
            if (command.Icon != null)
            {
                button.Image = command.Icon;
            }

            // A null IsChecked counts as unchecked, and an unchecked command leaves the button's
            // current state as it is.
            if (command.IsChecked == true)
            {
                button.Checked = true;
            }

            // ToolTip and IsEnabled are copied as they are, including a null tooltip.
            button.ToolTipText = command.ToolTip;
            button.Enabled = command.IsEnabled;

            button.Click += (s, e) =>
            {
                command.Execute();
            };

            // Only these four property names are mirrored onto the button. Other changes are
            // ignored.
            command.PropertyChanged += (s, e) =>
            {
                // Reads the new state from the sender rather than the captured command, so it
                // follows whichever command raised the event.
                var c = s as ICommand;
                if (e.PropertyName == "IsEnabled")
                {
                    button.Enabled = c.IsEnabled;
                }
                if (e.PropertyName == "Icon")
                {
                    button.Image = c.Icon;
                }
                if (e.PropertyName == "ToolTip")
                {
                    button.ToolTipText = c.ToolTip;
                }
                if (e.PropertyName == "IsChecked")
                {
                    // Unlike the initial copy, a later change can also uncheck the button: an
                    // IsChecked of false or null sets Checked to false.
                    button.Checked = c.IsChecked == true;
                }
            };
        }


        /// <summary>
        /// Builds a modal edit dialog for three text fields of the invoice. objetEdition holds the
        /// values, tiroir describes the fields, and EditeurDeDialogue shows them.
        /// </summary>
        public CalneLia.Core.Model.EInvoicing.IInvoiceEntity EditInvoice(CalneLia.Core.Model.EInvoicing.IInvoiceEntity invoice)
        {
            var objetEdition = new ObjetLangageGOO();
            // Seeds the dialog with the invoice's current values under the keys read back after
            // confirmation.
            objetEdition.SetValueFor_withId_type_date_noFuture_touch_("ref", invoice.Reference, -30007, int.MinValue, false, false);
            objetEdition.SetValueFor_withId_type_date_noFuture_touch_("status", invoice.Status, -30007, int.MinValue, false, false);
            objetEdition.SetValueFor_withId_type_date_noFuture_touch_("internalStatus", invoice.InternalStatus, -30007, int.MinValue, false, false);
            
            // On crée le tiroir de description de l'objet édité
            var tiroir = Tiroir.tiroirClass._Nom_dans_("Invoice", null);

            // definición del campo REF
            var controle = VariableChaine.variableChaineClass._Nom_dans_("ref", tiroir);
            // The names given to _Nom_dans_ ("ref", "status", "internalStatus") must match the
            // keys seeded into objetEdition above and the keys read back from Valeurs below.
            controle.Historique_(false);
            controle.Intitule = "Référence";

            // definición del campo STATUS
            controle = VariableChaine.variableChaineClass._Nom_dans_("status", tiroir);
            controle.Historique_(false);
            controle.Intitule = "Statut";

           // definición del campo INTERNALSTATUS
            controle = VariableChaine.variableChaineClass._Nom_dans_("internalStatus", tiroir);
            controle.Historique_(false);
            controle.Intitule = "Statut interne";

            var win = (EditeurDeDialogue)EditeurDeDialogue.editeurDeDialogueClass.NewInstance();
            win.IsWizard = false;
            win.IsLastWizard = false;
            win.HMin = 80;// hauteur minimale
            win.LMin = 300; // largeur minimale

            // Values are copied back only when the dialog is confirmed. If it is cancelled, the
            // same invoice is returned unchanged. In both cases the caller gets the instance it
            // passed in, modified in place.
            if (win.OuvrirFrom_variables_valeurs_date_horloge_(null, tiroir, objetEdition, int.MinValue, objetEdition.Horloge, null))
            {
                // A value that is not a string becomes null here.
                invoice.Reference = (objetEdition.Valeurs as System.Collections.Hashtable)["ref"] as string;
                invoice.Status = (objetEdition.Valeurs as System.Collections.Hashtable)["status"] as string;
                invoice.InternalStatus = (objetEdition.Valeurs as System.Collections.Hashtable)["internalStatus"] as string;
            }

            return invoice;
        }

        public string GetCurrentInvoiceId()
        {
            // The Id is read by position, so this depends on idColumn staying second in the
            // designer's column order. A current row is required.
            return this.invoicesGrid.CurrentRow.Cells[1].Value.ToString();
        }

        public void OpenInvoiceEntriesView()
        {
            // Only one entries window is kept open. A live window with this name is brought back
            // instead of opening a second one.
            var window = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "EInvoicingEntriesForm");
            // A window that WManager still lists but that has been disposed is ignored, and a new
            // form is opened instead.
            if (window != null && !window.IsDisposed)
            {
                window.Restore();
                return;
            }
            // The new form receives the same company list this form was built with, along with
            // CustomerOrAccountingFirm.Customer.
            var form = new EInvoicingEntriesForm(this._companies, CustomerOrAccountingFirm.Customer);
            form.Open();
        }

        #region Events

        /// <summary>
        /// Met à jour les companies sélectionnées et notifie leur changement
        /// </summary>
        private void CompaniesGrid_SelectionChanged(object sender, EventArgs e)
        {
            // The list is emptied on every selection change, and the event below still fires when
            // nothing is selected.
            this._selectedCompanies.Clear();

            if (this.invoicesGrid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in this.invoicesGrid.SelectedRows)
                {
                    // The first column holds the invoice's institution id, not the company's code.
                    var company = this._companies.FirstOrDefault(c => c.InstitutionId.ToString() == row.Cells[0].Value?.ToString());
                    // A new object is built that carries only Code and Name. If no company
                    // matched, both are null and the entry is still added, so the list length
                    // equals the number of selected rows.
                    var selectedCompanie = new EInvoicingCompany()
                    {
                        Code = company?.Code,
                        Name = company?.Name,
                    };

                    this._selectedCompanies.Add(selectedCompanie);
                }
            }


            OnSelectedCompaniesChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised after every selection change, once _selectedCompanies has been rebuilt, so
        /// handlers can read GetSelectedCompanies directly.
        /// </summary>
        public event EventHandler SelectedCompaniesChanged;

        private void OnSelectedCompaniesChanged(object sender, EventArgs e)
        {
            // The sender is always this form, whatever is passed in.
            this.SelectedCompaniesChanged?.Invoke(this, e);
        }

        #endregion

        #region Designer code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its column order fixes the cell indices used elsewhere: Cells[0] is companyColumn and
        /// Cells[1] is idColumn.
        /// </summary>
        private CalneLia.Kernel.Core.Gui.Forms.Grid.GridExt invoicesGrid;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn companyColumn;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn idColumn;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn dateColumn;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn referenceColumn;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn statusColumn;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn internalStatusColumn;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label totalImageLabel;
        /// <summary>
        /// Iterated in InitializeComponent2. Only its WToolBarButton items receive the renderer
        /// styling, and the two separators are skipped.
        /// </summary>
        private CalneLia.Kernel.Core.Gui.Widgets.WToolBar wToolBar1;
        private CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton reloadButton;
        private CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton createButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton editButton;
        private CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton deleteButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton createEntryButton;
        private CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton entriesButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. base.Dispose is called whether or
            // not disposing is true.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. InitializeComponent2, the constructor and SetInvoices later
        /// change several values set here, such as AllowFiltering, the button sizes and the form
        /// title. Reordering the Columns.AddRange array moves the cells that are read by index.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EInvoicingForm));
            this.invoicesGrid = new CalneLia.Kernel.Core.Gui.Forms.Grid.GridExt();
            this.companyColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.idColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.dateColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.referenceColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.statusColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.internalStatusColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            this.totalLabel = new System.Windows.Forms.Label();
            this.totalImageLabel = new System.Windows.Forms.Label();
            this.wToolBar1 = new CalneLia.Kernel.Core.Gui.Widgets.WToolBar();
            this.reloadButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.createButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.editButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.deleteButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.createEntryButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            this.entriesButton = new CalneLia.Kernel.Core.Gui.Widgets.WToolBarButton();
            ((System.ComponentModel.ISupportInitialize)(this.invoicesGrid)).BeginInit();
            this.wToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // invoicesGrid
            // 
            this.invoicesGrid.AllowFiltering = false;
            this.invoicesGrid.AllowUserToAddRows = false;
            this.invoicesGrid.AllowUserToDeleteRows = false;
            this.invoicesGrid.AllowUserToResizeRows = false;
            this.invoicesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.invoicesGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.invoicesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.invoicesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.companyColumn,
            this.idColumn,
            this.dateColumn,
            this.referenceColumn,
            this.statusColumn,
            this.internalStatusColumn});
            this.invoicesGrid.Location = new System.Drawing.Point(12, 55);
            this.invoicesGrid.Name = "invoicesGrid";
            this.invoicesGrid.RowHeadersVisible = false;
            this.invoicesGrid.RowTemplate.Height = 18;
            this.invoicesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.invoicesGrid.Size = new System.Drawing.Size(776, 348);
            this.invoicesGrid.TabIndex = 0;
            // 
            // companyColumn
            // 
            this.companyColumn.HeaderText = "Dossier";
            this.companyColumn.Name = "companyColumn";
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            // 
            // dateColumn
            // 
            this.dateColumn.HeaderText = "Date";
            this.dateColumn.Name = "dateColumn";
            // 
            // referenceColumn
            // 
            this.referenceColumn.HeaderText = "Ref";
            this.referenceColumn.Name = "referenceColumn";
            // 
            // statusColumn
            // 
            this.statusColumn.HeaderText = "Statut";
            this.statusColumn.Name = "statusColumn";
            // 
            // internalStatusColumn
            // 
            this.internalStatusColumn.HeaderText = "Statut interne";
            this.internalStatusColumn.Name = "internalStatusColumn";
            // 
            // totalLabel
            // 
            this.totalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.totalLabel.AutoSize = true;
            this.totalLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.totalLabel.Location = new System.Drawing.Point(38, 428);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(0, 13);
            this.totalLabel.TabIndex = 7;
            // 
            // totalImageLabel
            // 
            this.totalImageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.totalImageLabel.Image = global::CalneLia.MireVan.Properties.Resources.funnel;
            this.totalImageLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.totalImageLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.totalImageLabel.Location = new System.Drawing.Point(12, 428);
            this.totalImageLabel.Name = "totalImageLabel";
            this.totalImageLabel.Size = new System.Drawing.Size(20, 13);
            this.totalImageLabel.TabIndex = 6;
            this.totalImageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wToolBar1
            // 
            this.wToolBar1.AutoSize = false;
            this.wToolBar1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.wToolBar1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.wToolBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reloadButton,
            this.toolStripSeparator1,
            this.createButton,
            this.editButton,
            this.deleteButton,
            this.toolStripSeparator2,
            this.createEntryButton,
            this.entriesButton});
            this.wToolBar1.Location = new System.Drawing.Point(0, 0);
            this.wToolBar1.Name = "wToolBar1";
            this.wToolBar1.Size = new System.Drawing.Size(800, 40);
            this.wToolBar1.TabIndex = 8;
            this.wToolBar1.Tag = resources.GetObject("wToolBar1.Tag");
            this.wToolBar1.Text = "wToolBar1";
            // 
            // reloadButton
            // 
            this.reloadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.reloadButton.Image = global::CalneLia.MireVan.Properties.Resources.reload_24;
            this.reloadButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reloadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reloadButton.Name = "reloadButton";
            this.reloadButton.Size = new System.Drawing.Size(52, 52);
            this.reloadButton.Tag = resources.GetObject("reloadButton.Tag");
            this.reloadButton.Text = "Libérer";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // createButton
            // 
            this.createButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createButton.Image = global::CalneLia.MireVan.Properties.Resources.plus2_math_24;
            this.createButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(36, 52);
            this.createButton.Tag = resources.GetObject("createButton.Tag");
            this.createButton.Text = "Créer";
            // 
            // editButton
            // 
            this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editButton.Image = global::CalneLia.MireVan.Properties.Resources.edit_24;
            this.editButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(36, 52);
            this.editButton.Tag = resources.GetObject("editButton.Tag");
            this.editButton.Text = "Editer";
            // 
            // deleteButton
            // 
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteButton.Image = global::CalneLia.MireVan.Properties.Resources.delete_sign_24;
            this.deleteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(36, 52);
            this.deleteButton.Tag = resources.GetObject("deleteButton.Tag");
            this.deleteButton.Text = "Supprimer";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // createEntryButton
            // 
            this.createEntryButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createEntryButton.Image = global::CalneLia.MireVan.Properties.Resources.sync_24;
            this.createEntryButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createEntryButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createEntryButton.Name = "createEntryButton";
            this.createEntryButton.Size = new System.Drawing.Size(36, 52);
            this.createEntryButton.Tag = resources.GetObject("createEntryButton.Tag");
            this.createEntryButton.Text = "Mise à jour des écritures";
            // 
            // entriesButton
            // 
            this.entriesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.entriesButton.Image = global::CalneLia.MireVan.Properties.Resources.openReports_24;
            this.entriesButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.entriesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.entriesButton.Name = "entriesButton";
            this.entriesButton.Size = new System.Drawing.Size(52, 52);
            this.entriesButton.Tag = resources.GetObject("entriesButton.Tag");
            this.entriesButton.Text = "Ecritures";
            // 
            // EInvoicingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.wToolBar1);
            this.Controls.Add(this.totalLabel);
            this.Controls.Add(this.totalImageLabel);
            this.Controls.Add(this.invoicesGrid);
            this.Name = "EInvoicingForm";
            this.Text = "EInvoicingCompaniesForm";
            ((System.ComponentModel.ISupportInitialize)(this.invoicesGrid)).EndInit();
            this.wToolBar1.ResumeLayout(false);
            this.wToolBar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        

    #endregion


    }
}
