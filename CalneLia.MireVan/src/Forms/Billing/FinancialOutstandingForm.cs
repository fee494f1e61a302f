/*
 * A WinForms window for one company. It lists that company's entities in a combo box, shows the
 * customer balance for the selected entity, and shows a grid of bills. It passes itself to a
 * FinancialOutstandingPresenter it creates, and otherwise exposes public Update, Notify and
 * Set…Command methods that rewrite its controls. Changing the combo selection raises
 * SelectedEntityChanged. Clicking a grid row looks up the row's Id and runs whichever injected
 * ICommand<int> matches the clicked column.
 */
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Forms.Grid;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.MireVan.Forms.Billing
{
    public class FinancialOutstandingForm : WWindow, IFinancialOutstandingView, IView
    {
        public FinancialOutstandingForm(string companyCode, string companyName)
        {
            // InitializeComponent must run first because InitializeComponent2 works on wGrid1 and
            // wContextMenu1, which the first call creates.
            this.InitializeComponent();
            this.InitializeComponent2();

            Icon = Properties.Resources.App;
            CompanyCode = companyCode;
            CompanyName = companyName;

            SetTitle($"{CompanyName} - Facturation et encours financier");

            // The presenter is built last, so CompanyCode, CompanyName and every control already
            // exist if its constructor reads them from the view.
            Presenter = new FinancialOutstandingPresenter(this);
        }

        private FinancialOutstandingPresenter Presenter { get; }

        private Commands.ICommand<int> EditBillCommand { get; set; }

        private Commands.ICommand<int> SendBillByEmailCommand { get; set; }

        public string CompanyCode { get; }

        public string CompanyName { get; }

        /// <summary>
        /// Yields null when no entity is selected (index -1) or when the selected value is not a
        /// string.
        /// </summary>
        public string SelectedEntityCode => entitesComboBox.SelectedValue as string;

        private void InitializeComponent2()
        {
            wGrid1.SuspendLayout();

            (RendererManager.Renderer as IGridRenderer)?.OnInit(wGrid1);

            wGrid1.CellContentClick += WGrid1_CellContentClick;
            wGrid1.CellDoubleClick += WGrid1_CellDoubleClick;
            wGrid1.CellMouseEnter += WGrid1_CellMouseEnter;
            wGrid1.CellMouseLeave += WGrid1_CellMouseLeave;

            wGrid1.ResumeLayout(true);
            wGrid1.Refresh();
            wGrid1.Invalidate();

            soldTextBox.ReadOnly = true;

            // This becomes item 0 of the menu, which SetDefineAsDefaultEntityCommand later fetches
            // by index.
            wContextMenu1.Items.Add(new ToolStripMenuItem("Définir comme entité par défaut"));
        }

        public void InitializeEntities(List<Entity> entities, string defaultEntityCode)
        {
            entitesComboBox.SuspendLayout();

            // The handler is detached while the list is bound so that the DataSource change and
            // the reset to -1 raise no SelectedEntityChanged. It is reattached before the final
            // selection, so that selection does raise the event.
            entitesComboBox.SelectedIndexChanged -= EntitesComboBox_SelectedIndexChanged;
            entitesComboBox.DataSource = entities;
            entitesComboBox.ValueMember = nameof(Entity.Code);
            entitesComboBox.DisplayMember = nameof(Entity.NameAndCode);
            entitesComboBox.SelectedIndex = -1;
            entitesComboBox.SelectedIndexChanged += EntitesComboBox_SelectedIndexChanged;

            entitesComboBox.ResumeLayout();

            if (string.IsNullOrEmpty(defaultEntityCode))
            {
                // For example, a null default code with three entities selects index 0. A null or
                // empty list leaves nothing selected.
                entitesComboBox.SelectedIndex = (entities?.Count > 0) ? 0 : -1;
            }
            else
            {
                entitesComboBox.SelectedValue = defaultEntityCode;
            }
        }

        public void UpdateAmount(double amount, string currencyFormat, DateTime date)
        {
            // Hides any message left by an earlier Notify call once a balance is available again.
            errorLabel.Text = string.Empty;
            errorLabel.Visible = false;

            soldLabel.Text = $"Solde du client au {date.ToShortDateString()}";
            // The format is spliced into a composite string, so currencyFormat "N2" becomes
            // "{0:N2}". Math.Abs drops the sign, so -1250.5 and 1250.5 print the same digits in
            // the current culture.
            soldTextBox.Text = string.Format("{0:" + currencyFormat + "}", Math.Abs(amount));
        }

        public void UpdateBills(DataTable billsDataTable, string currencyFormat)
        {
            wGrid1.SuspendLayout();

            wGrid1.ReadOnly = true;
            wGrid1.AllowUserToDeleteRows = false;
            wGrid1.AllowUserToAddRows = false;
            wGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            wGrid1.AllowFiltering = false;
            wGrid1.ShowCellToolTips = false;

            // ShowBill and SendBillByEmail look up cells through IdColumn.Name, so they follow
            // whatever name is set here.
            IdColumn.Name = "Id";
            IdColumn.DataPropertyName = "Id";
            IdColumn.Filterable = false;

            DateColumn.DataPropertyName = "Date";
            DateColumn.Filterable = true;

            ReferenceColumn.DataPropertyName = "Reference";
            ReferenceColumn.Filterable = true;

            AmountColumn.DataPropertyName = "Amount";
            AmountColumn.Filterable = true;
            AmountColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            AmountColumn.DefaultCellStyle.Format = currencyFormat;

            StateColumn.DataPropertyName = "State";
            StateColumn.Filterable = true;
            StateColumn.FilterControlType = typeof(ComboBox);
            StateColumn.FilterOperator = DataGridViewFilterOperator.Equal;

            StateColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // With auto-generation off, only the designer columns show, each bound by
            // DataPropertyName. The table therefore needs columns named Id, Date, Reference,
            // Amount and State.
            wGrid1.AutoGenerateColumns = false;
            wGrid1.DataSource = billsDataTable;
            // Sorts newest first. This happens after binding because a DataGridView sort needs a
            // data source.
            wGrid1.Sort(DateColumn, ListSortDirection.Descending);

            wGrid1.ResumeLayout(true);
            wGrid1.Refresh();
            wGrid1.Invalidate();
        }

        public void SetShowBillCommand(ICommand<int> command)
        {
            EditBillCommand = command;

            // The command must not be null, since its Icon and ToolTip are read at once.
            ShowBillActionColumn.Image = EditBillCommand.Icon;
            ShowBillActionColumn.ToolTipText = EditBillCommand.ToolTip;
        }

        public void SetSendBillByEmailCommand(ICommand<int> command)
        {
            SendBillByEmailCommand = command;

            SendBillActionColumn.Image = SendBillByEmailCommand.Icon;
            SendBillActionColumn.ToolTipText = SendBillByEmailCommand.ToolTip;
        }

        public void SetShowCustomerAccountViewCommand(ICommand command)
        {
            wButton1.Enabled = command.IsEnabled;

            // Every call adds another Click handler, so after two calls one click runs both
            // commands.
            wButton1.Click += (s, e) => command.Execute();

            // Keeps the button in step with the command's IsEnabled and ignores changes to any
            // other property.
            command.PropertyChanged += (s, e) =>
            {
                var c = s as ICommand;

                if (e.PropertyName == nameof(ICommand.IsEnabled))
                    wButton1.Enabled = c.IsEnabled;
            };
        }

        public void SetDefineAsDefaultEntityCommand(ICommand<string> command)
        {
            // Relies on the item added in InitializeComponent2 at index 0. Setting Text from
            // ToolTip replaces that item's initial caption.
            var mi = wContextMenu1.Items[0] as ToolStripMenuItem;

            mi.Image = command.Icon;
            mi.Text = command.ToolTip;
            mi.ToolTipText = command.ToolTip;

            // SelectedEntityCode is read at click time, so the command receives the entity
            // selected at that moment, possibly null.
            mi.Click += (s, e) => command.Execute(SelectedEntityCode);
        }

        private void ShowBill(int rowIndex)
        {
            // The Id cell must hold a boxed int or the cast throws. rowIndex refers to the grid's
            // current sorted order, not to the DataTable's row order.
            var id = (int)wGrid1.Rows[rowIndex].Cells[IdColumn.Name].Value;

            // When no command has been set, the click does nothing.
            EditBillCommand?.Execute(id);
        }

        private void SendBillByEmail(int rowIndex)
        {
            var id = (int)wGrid1.Rows[rowIndex].Cells[IdColumn.Name].Value;

            SendBillByEmailCommand?.Execute(id);
        }

        public void NotifyNoEntitiesWithAccounting()
        {
            soldLabel.Text = "Solde du client";
            soldTextBox.Text = string.Empty;
            errorLabel.Text = "Pas de comptabilité existante pour les entités";
            errorLabel.Visible = true;
        }

        public void NotifyNoAccountingDataAt(DateTime date)
        {
            soldLabel.Text = "Solde du client";
            soldTextBox.Text = string.Empty;
            errorLabel.Text = $"Pas de données comptable au {date.ToShortDateString()}";
            errorLabel.Visible = true;
        }

        public void NotifyNoAccountData()
        {
            soldLabel.Text = "Solde du client";
            soldTextBox.Text = string.Empty;
            errorLabel.Text = $"Pas de compte comptable";
            errorLabel.Visible = true;

            // Unbinding empties the grid, so no bills remain from an earlier entity.
            wGrid1.DataSource = null;
        }

        public void NotifySqlConnectionException(SqlException ex)
        {
            errorLabel.Text =
                $"Souci de connection avec le server Sql : \n" +
                $"{ex.Message}";

            errorLabel.Visible = true;

            wGrid1.DataSource = null;

            // Disables the whole form, entity combo included, so nothing can be retried from this
            // window.
            Enabled = false;
        }

        #region Events

        /// <summary>
        /// Only the combo handler raises this event, and that handler is wired in
        /// InitializeEntities, so nothing fires before that call.
        /// </summary>
        public event EventHandler SelectedEntityChanged;

        protected virtual void OnSelectedEntityChanged()
        {
            SelectedEntityChanged?.Invoke(this, EventArgs.Empty);
        }

        private void EntitesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSelectedEntityChanged();
        }

        private void WGrid1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which has no Id cell to read.
            if (e.RowIndex < 0)
                return;

            // The column indexes come from the designer's AddRange order. A click that lands in
            // neither action column does nothing.
            if (e.ColumnIndex == ShowBillActionColumn.Index)
                ShowBill(e.RowIndex);

            if (e.ColumnIndex == SendBillActionColumn.Index)
                SendBillByEmail(e.RowIndex);
        }

        private void WGrid1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // A double click on any data row opens the bill, whatever column was clicked.
            ShowBill(e.RowIndex);
        }

        private void WGrid1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // Resets first so that leaving an action cell for a plain cell drops the hand cursor.
            wGrid1.Cursor = Cursors.Default;

            if (e.ColumnIndex == ShowBillActionColumn.Index || e.ColumnIndex == SendBillActionColumn.Index)
            {
                wGrid1.Cursor = Cursors.Hand;

                wGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = EditBillCommand?.ToolTip;
            }
        }

        private void WGrid1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            wGrid1.Cursor = Cursors.Default;
            // Clears the tooltip set on enter, so each action cell carries its text only while
            // hovered.
            wGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = string.Empty;
        }

        private void WButton2_Click(object sender, EventArgs e)
        {
            var button = (Button)sender;

            // (0, Height) is the button's bottom-left corner. After conversion to screen
            // coordinates, the menu opens just below the button.
            var p = new Point(0, button.Height);

            p = button.PointToScreen(p);

            wContextMenu1.Show(p);
        }

        #endregion

        #region Designer

        /// <summary>
        /// The container owns wContextMenu1, which is constructed with it, and Dispose releases the
        /// two together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CalneLia.Kernel.Core.Gui.Widgets.WLabel entitiesLabel;
        private CalneLia.Kernel.Core.Gui.Widgets.WLabel soldLabel;
        private CalneLia.Kernel.Core.Gui.Widgets.WCombo entitesComboBox;
        private CalneLia.Kernel.Core.Gui.Widgets.WText soldTextBox;
        private CalneLia.Kernel.Core.Gui.Forms.Grid.GridExt wGrid1;
        private CalneLia.Kernel.Core.Gui.Widgets.WButton wButton1;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn wGridTextBoxColumn1;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn wGridTextBoxColumn2;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn wGridTextBoxColumn3;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn wGridTextBoxColumn4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private CalneLia.Kernel.Core.Gui.Widgets.WButton wButton2;
        private CalneLia.Kernel.Core.Gui.Widgets.WContextMenu wContextMenu1;
        private CalneLia.Kernel.Core.Gui.Widgets.WLabel wLabel1;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn IdColumn;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn DateColumn;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn ReferenceColumn;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn AmountColumn;
        private CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn StateColumn;
        private System.Windows.Forms.DataGridViewImageColumn ShowBillActionColumn;
        private System.Windows.Forms.DataGridViewImageColumn SendBillActionColumn;
        private CalneLia.Kernel.Core.Gui.Widgets.WLabel errorLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange call below fixes the grid's seven columns in the order Id, Date, Reference,
        /// Amount, State, show and send. The event handlers compare column indexes against that
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinancialOutstandingForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            entitiesLabel = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            soldLabel = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            entitesComboBox = new CalneLia.Kernel.Core.Gui.Widgets.WCombo();
            soldTextBox = new CalneLia.Kernel.Core.Gui.Widgets.WText();
            wGrid1 = new CalneLia.Kernel.Core.Gui.Forms.Grid.GridExt();
            wButton1 = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            wGridTextBoxColumn1 = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            wGridTextBoxColumn2 = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            wGridTextBoxColumn3 = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            wGridTextBoxColumn4 = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            wButton2 = new CalneLia.Kernel.Core.Gui.Widgets.WButton();
            wContextMenu1 = new CalneLia.Kernel.Core.Gui.Widgets.WContextMenu(components);
            wLabel1 = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            IdColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            DateColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            ReferenceColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            AmountColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            StateColumn = new CalneLia.Kernel.Core.Gui.Widgets.WGridTextBoxColumn();
            ShowBillActionColumn = new System.Windows.Forms.DataGridViewImageColumn();
            SendBillActionColumn = new System.Windows.Forms.DataGridViewImageColumn();
            errorLabel = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            ((System.ComponentModel.ISupportInitialize)wGrid1).BeginInit();
            SuspendLayout();
            // 
            // entitiesLabel
            // 
            entitiesLabel.AutoSize = true;
            entitiesLabel.IsFooter = false;
            entitiesLabel.IsHeader = false;
            entitiesLabel.IsTitle = false;
            entitiesLabel.Location = new System.Drawing.Point(13, 13);
            entitiesLabel.Name = "entitiesLabel";
            entitiesLabel.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            entitiesLabel.Size = new System.Drawing.Size(116, 13);
            entitiesLabel.TabIndex = 0;
            entitiesLabel.Tag = resources.GetObject("entitiesLabel.Tag");
            entitiesLabel.Text = "Sélectionner une entité";
            entitiesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // soldLabel
            // 
            soldLabel.AutoSize = true;
            soldLabel.IsFooter = false;
            soldLabel.IsHeader = false;
            soldLabel.IsTitle = false;
            soldLabel.Location = new System.Drawing.Point(12, 40);
            soldLabel.Name = "soldLabel";
            soldLabel.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            soldLabel.Size = new System.Drawing.Size(77, 13);
            soldLabel.TabIndex = 1;
            soldLabel.Tag = resources.GetObject("soldLabel.Tag");
            soldLabel.Text = "Solde du client";
            soldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // entitesComboBox
            // 
            entitesComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            entitesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            entitesComboBox.FormattingEnabled = true;
            entitesComboBox.Location = new System.Drawing.Point(211, 13);
            entitesComboBox.Name = "entitesComboBox";
            entitesComboBox.Size = new System.Drawing.Size(549, 21);
            entitesComboBox.TabIndex = 2;
            entitesComboBox.TabKeyIsInput = false;
            entitesComboBox.Tag = resources.GetObject("entitesComboBox.Tag");
            // 
            // soldTextBox
            // 
            soldTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            soldTextBox.Location = new System.Drawing.Point(211, 41);
            soldTextBox.Name = "soldTextBox";
            soldTextBox.Size = new System.Drawing.Size(549, 20);
            soldTextBox.TabIndex = 3;
            soldTextBox.Tag = resources.GetObject("soldTextBox.Tag");
            soldTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // wGrid1
            // 
            wGrid1.AllowFiltering = false;
            wGrid1.AllowUserToAddRows = false;
            wGrid1.AllowUserToDeleteRows = false;
            wGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            wGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            wGrid1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            wGrid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            wGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            wGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            wGrid1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            wGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            wGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { IdColumn, DateColumn, ReferenceColumn, AmountColumn, StateColumn, ShowBillActionColumn, SendBillActionColumn });
            wGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            wGrid1.Location = new System.Drawing.Point(12, 144);
            wGrid1.Name = "wGrid1";
            wGrid1.RowHeadersVisible = false;
            wGrid1.RowTemplate.Height = 18;
            wGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            wGrid1.ShowCellToolTips = false;
            wGrid1.Size = new System.Drawing.Size(776, 294);
            wGrid1.TabIndex = 4;
            // 
            // wButton1
            // 
            wButton1.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Default;
            wButton1.Location = new System.Drawing.Point(12, 67);
            wButton1.Name = "wButton1";
            wButton1.Size = new System.Drawing.Size(150, 23);
            wButton1.TabIndex = 5;
            wButton1.Tag = resources.GetObject("wButton1.Tag");
            wButton1.Text = "Voir le compte client";
            wButton1.UseVisualStyleBackColor = true;
            // 
            // wGridTextBoxColumn1
            // 
            wGridTextBoxColumn1.HeaderText = "Date";
            wGridTextBoxColumn1.Name = "wGridTextBoxColumn1";
            wGridTextBoxColumn1.Width = 214;
            // 
            // wGridTextBoxColumn2
            // 
            wGridTextBoxColumn2.HeaderText = "Référence";
            wGridTextBoxColumn2.Name = "wGridTextBoxColumn2";
            wGridTextBoxColumn2.Width = 215;
            // 
            // wGridTextBoxColumn3
            // 
            wGridTextBoxColumn3.HeaderText = "Montant";
            wGridTextBoxColumn3.Name = "wGridTextBoxColumn3";
            wGridTextBoxColumn3.Width = 214;
            // 
            // wGridTextBoxColumn4
            // 
            wGridTextBoxColumn4.FillWeight = 20F;
            wGridTextBoxColumn4.HeaderText = "Etat";
            wGridTextBoxColumn4.Name = "wGridTextBoxColumn4";
            wGridTextBoxColumn4.Width = 43;
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewImageColumn1.FillWeight = 20F;
            dataGridViewImageColumn1.HeaderText = " ";
            dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewImageColumn1.Width = 43;
            // 
            // dataGridViewImageColumn2
            // 
            dataGridViewImageColumn2.FillWeight = 20F;
            dataGridViewImageColumn2.HeaderText = " ";
            dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewImageColumn2.Width = 43;
            // 
            // wButton2
            // 
            wButton2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            wButton2.ButtonType = CalneLia.Kernel.Core.Gui.Forms.ButtonType.Action;
            wButton2.Location = new System.Drawing.Point(766, 13);
            wButton2.Name = "wButton2";
            wButton2.Size = new System.Drawing.Size(21, 21);
            wButton2.TabIndex = 6;
            wButton2.Tag = resources.GetObject("wButton2.Tag");
            wButton2.Text = "...";
            wButton2.UseVisualStyleBackColor = true;
            wButton2.Click += WButton2_Click;
            // 
            // wContextMenu1
            // 
            wContextMenu1.CausesValidation = true;
            wContextMenu1.Name = "wContextMenu1";
            wContextMenu1.Size = new System.Drawing.Size(61, 4);
            // 
            // wLabel1
            // 
            wLabel1.AutoSize = true;
            wLabel1.IsFooter = false;
            wLabel1.IsHeader = false;
            wLabel1.IsTitle = false;
            wLabel1.Location = new System.Drawing.Point(12, 116);
            wLabel1.Name = "wLabel1";
            wLabel1.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            wLabel1.Size = new System.Drawing.Size(189, 13);
            wLabel1.TabIndex = 7;
            wLabel1.Tag = resources.GetObject("wLabel1.Tag");
            wLabel1.Text = "Liste des factures des 12 derniers mois";
            wLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IdColumn
            // 
            IdColumn.HeaderText = "Id";
            IdColumn.Name = "IdColumn";
            IdColumn.Visible = false;
            // 
            // DateColumn
            // 
            DateColumn.HeaderText = "Date";
            DateColumn.Name = "DateColumn";
            // 
            // ReferenceColumn
            // 
            ReferenceColumn.HeaderText = "Référence";
            ReferenceColumn.Name = "ReferenceColumn";
            // 
            // AmountColumn
            // 
            AmountColumn.HeaderText = "Montant";
            AmountColumn.Name = "AmountColumn";
            // 
            // StateColumn
            // 
            StateColumn.FillWeight = 20F;
            StateColumn.HeaderText = "Etat";
            StateColumn.Name = "StateColumn";
            // 
            // ShowBillActionColumn
            // 
            ShowBillActionColumn.FillWeight = 20F;
            ShowBillActionColumn.HeaderText = " Voir";
            ShowBillActionColumn.Name = "ShowBillActionColumn";
            ShowBillActionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ShowBillActionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            ShowBillActionColumn.ToolTipText = " Voir la facture";
            // 
            // SendBillActionColumn
            // 
            SendBillActionColumn.FillWeight = 20F;
            SendBillActionColumn.HeaderText = "Email";
            SendBillActionColumn.Name = "SendBillActionColumn";
            SendBillActionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            SendBillActionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            SendBillActionColumn.ToolTipText = " Envoyer par mail la facture";
            // 
            // errorLabel
            // 
            errorLabel.AutoSize = true;
            errorLabel.IsFooter = false;
            errorLabel.IsHeader = false;
            errorLabel.IsTitle = false;
            errorLabel.Location = new System.Drawing.Point(211, 76);
            errorLabel.Name = "errorLabel";
            errorLabel.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            errorLabel.Size = new System.Drawing.Size(136, 13);
            errorLabel.TabIndex = 8;
            errorLabel.Tag = resources.GetObject("errorLabel.Tag");
            errorLabel.Text = "Pas de données comptable";
            errorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            errorLabel.Visible = false;
            // 
            // FinancialOutstandingForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(errorLabel);
            Controls.Add(wLabel1);
            Controls.Add(wButton2);
            Controls.Add(wButton1);
            Controls.Add(wGrid1);
            Controls.Add(soldTextBox);
            Controls.Add(entitesComboBox);
            Controls.Add(soldLabel);
            Controls.Add(entitiesLabel);
            Name = "FinancialOutstandingForm";
            Text = "FinancialOutstandingForm";
            ((System.ComponentModel.ISupportInitialize)wGrid1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region interface

        /// <summary>
        /// The explicit IView members forward to the form's own Load, KeyDown and KeyUp events, so
        /// handlers added through the interface are attached directly to the form.
        /// </summary>
        event EventHandler IView.Load
        {
            add => Load += value;
            remove => Load -= value;
        }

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
        /// Forwards to the control's BringToFront, which raises the form to the top of the z-order.
        /// </summary>
        void IView.BringToFront() => BringToFront();

        #endregion
    }
}
