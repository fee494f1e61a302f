/*
 * Shows invoice entry lines in a grid bound to a DataTable and serves as the view for
 * EInvoicingEntriesPresenter, which the constructor creates last and which works through the
 * IEInvoicingEntriesView members. The presenter reads the current cell, the selected cells, the
 * ticked companies and the type and status filters, then sends back the whole table through
 * SetEntries, single invoices through UpdateEntry, and named commands through SetCommands, which
 * attaches each one to a toolbar button, a filter check box or a context menu item. User actions
 * go out as events: selection, filter, cell edit, alert double-click and account request. Company
 * ticks and cell edits are raised through BeginInvoke, so handlers run after the list or grid has
 * finished its own update. AskFields builds small modal dialogs that collect the values for new
 * lines, accounts and generated invoices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Services.Models.EInvoicing;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Accounting;
using CalneLia.Kernel.Invoices.Models.Entry;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    /// <summary>
    /// Invoice entries view. It lists the entries of the companies (one row a line), lets the user
    /// filter them by company, type and status, edit their lines, and maps named commands onto
    /// toolbar buttons, filter boxes and the grid's context menu.
    /// </summary>
    public class EInvoicingEntriesForm : WWindow, IEInvoicingEntriesView
    {
        /// <summary>
        /// Data columns the user may type into. SetEntries makes every other generated column
        /// read-only, matching on DataPropertyName.
        /// </summary>
        private static readonly string[] EditableColumns = { "Date", "AccountCode", "Label", "Debit", "Credit", "Comment" };
        /// <summary>
        /// Key columns that stay in the table for lookups such as Cell and CompanyId matching, but
        /// are never shown in the grid.
        /// </summary>
        private static readonly string[] HiddenColumns = { "CompanyId", "InvoiceId", "LineId" };

        private readonly List<EInvoicingCompany> _companies;
        private readonly CustomerOrAccountingFirm _customerOrAccountingFirm;
        /// <summary>
        /// The single invoice viewer window. It is reused while it is alive and cleared by
        /// CloseInvoiceViewer.
        /// </summary>
        private InvoiceViewerForm _invoiceViewer;
        /// <summary>
        /// Invoice id last reported through InvoiceContextChanged. Selection changes compare
        /// against it so the event fires only when the invoice changes.
        /// </summary>
        private string _currentInvoiceId;
        /// <summary>
        /// Row captured when an edit begins. CellEndEdit reads it and clears it, so it is non-null
        /// only during an edit.
        /// </summary>
        private DataRowView _editedRow;
        /// <summary>
        /// Entry date taken before the edit, so an edit of the Date column itself still reports the
        /// old date to the presenter.
        /// </summary>
        private DateTime _editedEntryDate;

        public EInvoicingEntriesForm(List<EInvoicingCompany> companies, CustomerOrAccountingFirm customerOrAccountingFirm)
        {
            // A null company list becomes an empty one, so the LINQ lookups and the company list
            // loop never need a null check.
            this._companies = companies ?? new List<EInvoicingCompany>();
            this._customerOrAccountingFirm = customerOrAccountingFirm;

            // The designer controls are built first. The second initializer fills and wires them,
            // and only then is the presenter created, because it may query or fill the view as
            // soon as it exists.
            InitializeComponent();
            this.InitializeComponent2();

            SetTitle("Automatisation Facture électronique - Ecritures");
            Icon = App.GetIcon();

            Presenter = new EInvoicingEntriesPresenter(this, SiteCoala.siteCoalaClass._LeSite().InvoicesService as InvoicesService);
        }

        private EInvoicingEntriesPresenter Presenter { get; }

        public AccountingDataQueryEngine AccountingDataQueryEngine { get; private set; }

        private void InitializeComponent2()
        {
            // Items go in the same order as _companies. GetFilteredCompanies relies on this,
            // because it maps item index i back to _companies[i].
            foreach (var company in this._companies)
            {
                this.companiesList.Items.Add(company.Code + " - " + company.Name, true);
            }
            // ItemCheck fires before the check state changes, so FilterChanged is posted to run
            // afterwards, when GetItemChecked returns the new state.
            this.companiesList.ItemCheck += (s, e) => this.BeginInvoke(new Action(() => this.FilterChanged?.Invoke(this, EventArgs.Empty)));

            this.entriesGrid.AutoGenerateColumns = true;
            this.entriesGrid.AllowUserToAddRows = false;
            this.entriesGrid.AllowUserToDeleteRows = false;
            // Cell selection with multi-select lets the user pick cells across several rows.
            // SelectedRows turns those cells back into distinct rows.
            this.entriesGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.entriesGrid.MultiSelect = true;
            this.entriesGrid.SelectionChanged += EntriesGrid_SelectionChanged;
            this.entriesGrid.CellBeginEdit += EntriesGrid_CellBeginEdit;
            this.entriesGrid.CellEndEdit += EntriesGrid_CellEndEdit;
            this.entriesGrid.CellDoubleClick += EntriesGrid_CellDoubleClick;
            // Conversion errors, such as text typed into a Debit cell, are not thrown, so the grid
            // does not raise an exception for the bad value.
            this.entriesGrid.DataError += (s, e) => e.ThrowException = false;
            this.entriesGrid.ContextMenuStrip = this.entriesMenu;
            this.createAccountMenuItem.Click += (s, e) => this.OnNewAccountNeeded();
        }

        #region IEInvoicingEntriesView - état courant

        /// <summary>
        /// The bound row under the current cell, or null when there is no current cell or the row
        /// is not bound to a DataRowView.
        /// </summary>
        private DataRowView CurrentRow => this.entriesGrid.CurrentCell == null ? null : this.entriesGrid.Rows[this.entriesGrid.CurrentCell.RowIndex].DataBoundItem as DataRowView;

        /// <summary>
        /// Treats a missing row and a DBNull cell alike, returning null. Any other value is
        /// returned as its string form.
        /// </summary>
        private static string Cell(DataRowView row, string column) => row == null || row[column] == DBNull.Value ? null : row[column]?.ToString();

        public int CurrentRowIndex => this.entriesGrid.CurrentCell?.RowIndex ?? -1;

        public int CurrentColumnIndex => this.entriesGrid.CurrentCell?.ColumnIndex ?? -1;

        public string CurrentInvoiceId => Cell(this.CurrentRow, "InvoiceId");

        /// <summary>
        /// DateTime.MinValue stands for "no row or no date", so callers can test for it instead of
        /// catching a cast error.
        /// </summary>
        public DateTime CurrentEntryDate => this.CurrentRow == null || this.CurrentRow["Date"] == DBNull.Value ? DateTime.MinValue : (DateTime)this.CurrentRow["Date"];

        public string CurrentEntryLineId => Cell(this.CurrentRow, "LineId");

        public string CurrentEntryLineType => Cell(this.CurrentRow, "LineType");

        public string CurrentEntryType => Cell(this.CurrentRow, "Type");

        public string CurrentAccountCode => Cell(this.CurrentRow, "AccountCode");

        /// <summary>
        /// Guid.Empty when there is no row or no id. CurrentCompany then finds no match unless a
        /// company actually has that id.
        /// </summary>
        public Guid CurrentCompanyId => this.CurrentRow == null || this.CurrentRow["CompanyId"] == DBNull.Value ? Guid.Empty : (Guid)this.CurrentRow["CompanyId"];

        /// <summary>
        /// Null when no company in the list has the current row's InstitutionId.
        /// </summary>
        public EInvoicingCompany CurrentCompany => this._companies.FirstOrDefault(c => c.InstitutionId == this.CurrentCompanyId);

        /// <summary>
        /// Each selected cell yields its row index. Duplicates are dropped and indexes sorted, so
        /// three cells across rows 4, 2 and 4 give the rows 2 and 4, in that order.
        /// </summary>
        private IEnumerable<DataRowView> SelectedRows => this.entriesGrid.SelectedCells.Cast<DataGridViewCell>()
            .Select(c => c.RowIndex).Distinct().OrderBy(i => i)
            .Select(i => this.entriesGrid.Rows[i].DataBoundItem as DataRowView)
            .Where(r => r != null);

        /// <summary>
        /// One entry per distinct invoice among the selected rows. A row with a null InvoiceId
        /// contributes a single null entry.
        /// </summary>
        public List<string> SelectedInvoiceIds => this.SelectedRows.Select(r => Cell(r, "InvoiceId")).Distinct().ToList();

        public List<string> SelectedStatuses => this.SelectedRows.Select(r => Cell(r, "Status")).Distinct().ToList();

        public List<EInvoicingCompany> SelectedCompanies
        {
            get
            {
                // Distinct company ids of the selected rows, then the matching companies, in the
                // order they appear in _companies.
                var ids = this.SelectedRows.Select(r => (Guid)r["CompanyId"]).Distinct().ToList();
                return this._companies.Where(c => ids.Contains(c.InstitutionId)).ToList();
            }
        }

        public List<EInvoicingCompany> GetInitialCompanies()
        {
            return this._companies;
        }

        public List<EInvoicingCompany> GetFilteredCompanies()
        {
            // The Where overload with an index pairs each company with the list item at the same
            // position, which InitializeComponent2 guarantees.
            return this._companies.Where((c, i) => this.companiesList.GetItemChecked(i)).ToList();
        }

        public void ResetFilteredCompanies()
        {
            // Setting each item checked raises ItemCheck, so every change also posts a
            // FilterChanged.
            for (int i = 0; i < this.companiesList.Items.Count; i++)
            {
                this.companiesList.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Types from the purchase / sale / undefined boxes, statuses from the valid / to check /
        /// incomplete buttons; none ticked lets every value through. "To be accounted" leaves the
        /// recorded entries out.
        /// </summary>
        public InvoiceEntryTypeStatusFilter GetInvoiceEntryTypeStatusFilter()
        {
            var filter = new InvoiceEntryTypeStatusFilter();
            if (this.purchaseCheckBox.Checked) filter.Types.Add(InvoiceEntryType.Purchase);
            if (this.saleCheckBox.Checked) filter.Types.Add(InvoiceEntryType.Sale);
            if (this.noDefinedCheckBox.Checked) filter.Types.Add(InvoiceEntryType.Undefined);
            if (this.validButton.Checked) filter.Statuses.Add(InvoiceEntryStatus.Accepted);
            if (this.warnButton.Checked) filter.Statuses.Add(InvoiceEntryStatus.Warning);
            if (this.errorButton.Checked) filter.Statuses.Add(InvoiceEntryStatus.Rejected);
            // When "to be accounted" is ticked and no status button is, all three statuses are
            // added. For example, only purchases plus "to be accounted" gives Types {Purchase} and
            // Statuses {Accepted, Warning, Rejected}, instead of an empty status list that would
            // let every status through.
            if (this.toBeAccountedCheckBox.Checked && filter.Statuses.Count == 0)
            {
                filter.Statuses.AddRange(new[] { InvoiceEntryStatus.Accepted, InvoiceEntryStatus.Warning, InvoiceEntryStatus.Rejected });
            }
            return filter;
        }

        #endregion

        #region IEInvoicingEntriesView - commandes et données

        public void SetCommands(Dictionary<string, ICommand> commands)
        {
            // Each command name is looked up among buttons, then filter check boxes, then menu
            // items, and bound to the first kind that knows it. Names that none of them know are
            // ignored.
            foreach (var kv in commands)
            {
                var button = GetCommandButton(kv.Key);
                if (button != null)
                {
                    ApplyCommandToButton(kv.Value, button);
                    continue;
                }
                var checkBox = GetCommandCheckBox(kv.Key);
                if (checkBox != null)
                {
                    this.toolTip.SetToolTip(checkBox, kv.Value.ToolTip);
                    // Check boxes execute the command on every change of Checked, whether the user
                    // or code changes it. GetInvoiceEntryTypeStatusFilter reads the state
                    // afterwards.
                    checkBox.CheckedChanged += (s, e) => kv.Value.Execute();
                    continue;
                }
                var menuItem = GetCommandMenuItem(kv.Key);
                if (menuItem != null)
                {
                    // The command is copied to a local so the click handler holds the command
                    // itself rather than the dictionary entry.
                    var command = kv.Value;
                    menuItem.Click += (s, e) => command.Execute();
                }
            }
        }

        public void UnsubscribeCommands(Dictionary<string, ICommand> commands)
        {
            // Only the commands' own Unsubscribe is called. The control handlers added in
            // SetCommands are left as they are.
            foreach (var command in commands.Values)
            {
                command.Unsubscribe();
            }
        }

        /// <summary>
        /// Maps command names to toolbar buttons. Any other name returns null, which lets
        /// SetCommands try the next control kind.
        /// </summary>
        private ToolStripButton GetCommandButton(string commandName)
        {
            switch (commandName)
            {
                case "ToggleLeftSidePanelVisibility": return this.toggleLeftPanelButton;
                case "ReloadInvoiceEntries": return this.reloadButton;
                case "CreateInvoiceEntry": return this.createEntryButton;
                case "RecordInvoiceEntries": return this.recordButton;
                case "OpenInvoicesView": return this.invoicesButton;
                case "OpenInvoiceViewer": return this.viewerButton;
                case "CreateInvoices": return this.createInvoicesButton;
                case "SettingInvoices": return this.settingsButton;
                case "ResetInvoicesView": return this.resetViewButton;
                case "ResetCompaniesFilter": return this.resetCompaniesButton;
                case "IntegrateInvoicesFiles": return this.integrateButton;
                case "AddInvoiceEntryLine": return this.addLineButton;
                case "RemoveInvoiceEntryLine": return this.removeLineButton;
                // The three status filter buttons are bound to commands like the others.
                // ApplyCommandToButton turns them into toggle buttons when the command has an
                // IsChecked value.
                case "ResetCheckButtonEntries": return this.validButton;
                case "ResetWarnButtonEntries": return this.warnButton;
                case "ResetErrorButtonEntries": return this.errorButton;
            }
            return null;
        }

        private CheckBox GetCommandCheckBox(string commandName)
        {
            switch (commandName)
            {
                case "ResetCheckboxPurchase": return this.purchaseCheckBox;
                case "ResetCheckboxSale": return this.saleCheckBox;
                case "ResetCheckboxNoDefined": return this.noDefinedCheckBox;
                case "ResetCheckboxToBeAccounted": return this.toBeAccountedCheckBox;
            }
            return null;
        }

        private ToolStripMenuItem GetCommandMenuItem(string commandName)
        {
            switch (commandName)
            {
                case "ShowInvoiceEntryAlerts": return this.alertsMenuItem;
                case "RecordInvoiceEntryModel": return this.recordModelMenuItem;
                case "RecordAndCheckInvoiceEntryModel": return this.recordAndCheckModelMenuItem;
                case "RecordInvoiceChangeDate": return this.changeDateMenuItem;
            }
            return null;
        }

        private void ApplyCommandToButton(ICommand command, ToolStripButton button)
        {
            // A command without an icon keeps the image already set on the button, if any.
            if (command.Icon != null)
            {
                button.Image = command.Icon;
            }
            // The filter buttons keep their checked state themselves; the command reloads.
            if (command.IsChecked.HasValue)
            {
                // CheckOnClick makes the button flip its own Checked state on a click, before
                // Click runs the command.
                button.CheckOnClick = true;
                button.Checked = command.IsChecked == true;
            }
            button.ToolTipText = command.ToolTip;
            button.Enabled = command.IsEnabled;
            button.Click += (s, e) => command.Execute();
            // Later changes to the command's properties are mirrored onto the button by property
            // name, so the presenter can enable, relabel or check buttons through the commands
            // alone.
            command.PropertyChanged += (s, e) =>
            {
                var c = s as ICommand;
                if (e.PropertyName == "IsEnabled") button.Enabled = c.IsEnabled;
                if (e.PropertyName == "Icon") button.Image = c.Icon;
                if (e.PropertyName == "ToolTip") button.ToolTipText = c.ToolTip;
                if (e.PropertyName == "IsChecked") button.Checked = c.IsChecked == true;
            };
        }

        public void SetAccountingDataQueryEngine(AccountingDataQueryEngine engine)
        {
            this.AccountingDataQueryEngine = engine;
        }

        public void SetSettingsLoad()
        {
            // Labels the company panel by the kind of user: customers see one label and accounting
            // firms another.
            this.customerOrFirmLabel.Text = this._customerOrAccountingFirm == CustomerOrAccountingFirm.Customer ? "Client" : "Cabinet";
        }

        public void SetEntries(DataTable entries)
        {
            // Binding with AutoGenerateColumns recreates the columns from the table, so visibility
            // and read-only flags are applied again on each call.
            this.entriesGrid.SuspendLayout();
            this.entriesGrid.DataSource = entries;
            foreach (DataGridViewColumn column in this.entriesGrid.Columns)
            {
                // With the arrays above, a LineId column is hidden, and a visible Status column
                // stays read-only because it is not in EditableColumns.
                column.Visible = !HiddenColumns.Contains(column.DataPropertyName);
                column.ReadOnly = !EditableColumns.Contains(column.DataPropertyName);
            }
            this.entriesGrid.ResumeLayout(true);
            this.totalLabel.Text = $"{entries.Rows.Count} ligne(s)";
        }

        /// <summary>Puts the rows of the invoice's entry in place of its current rows (at the first of them).</summary>
        public void UpdateEntry(int rowIndex, string invoiceId, DataTable entry)
        {
            // Nothing has been bound yet when the grid has no DataTable, so the update is skipped.
            var table = this.entriesGrid.DataSource as DataTable;
            if (table == null)
            {
                return;
            }
            // The row being edited is committed before the entry's rows are replaced, and the
            // current cell is put back where it was afterwards.
            (this.BindingContext[table] as CurrencyManager)?.EndCurrentEdit();
            // Only the indexes are saved, so after rows are replaced the same index may point at
            // another row, or past the end, in which case SelectCell does nothing.
            int currentRow = this.CurrentRowIndex, currentColumn = this.CurrentColumnIndex;
            var rows = table.Rows.Cast<DataRow>().Where(r => (r["InvoiceId"] as string) == invoiceId).ToList();
            // The new rows take the place of the first old one. For example, old rows at 5, 6 and
            // 7 give position 5. With no old rows, rowIndex is clamped to 0..Count, so 12 on a
            // 10-row table appends at 10.
            int position = rows.Count > 0 ? table.Rows.IndexOf(rows[0]) : Math.Max(0, Math.Min(rowIndex, table.Rows.Count));
            foreach (var row in rows)
            {
                table.Rows.Remove(row);
            }
            foreach (DataRow row in entry.Rows)
            {
                var newRow = table.NewRow();
                // Copying ItemArray assumes the entry table has the same columns in the same order
                // as the grid's table.
                newRow.ItemArray = row.ItemArray;
                // Each copied row goes in after the one before it, so the entry's rows keep their
                // order.
                table.Rows.InsertAt(newRow, position++);
            }
            this.totalLabel.Text = $"{table.Rows.Count} ligne(s)";
            this.SelectCell(currentRow, currentColumn);
        }

        public void SelectCell(int rowIndex, int columnIndex)
        {
            // Out-of-range indexes, including the -1 that CurrentRowIndex gives when nothing is
            // current, are ignored.
            if (rowIndex < 0 || rowIndex >= this.entriesGrid.Rows.Count || columnIndex < 0 || columnIndex >= this.entriesGrid.Columns.Count)
            {
                return;
            }
            // A hidden column cannot hold the current cell, so a hidden column leaves the
            // selection unchanged.
            if (this.entriesGrid.Columns[columnIndex].Visible)
            {
                this.entriesGrid.CurrentCell = this.entriesGrid[columnIndex, rowIndex];
            }
        }

        public void StatusMessage(string message)
        {
            this.statusLabel.Text = message;
        }

        #endregion

        #region IEInvoicingEntriesView - saisies

        public InvoiceEntryLine EditNewInvoiceEntryLineInfos(List<decimal> rates, InvoiceEntryLine excludingTaxDetail, InvoiceEntryLine taxDetail)
        {
            var type = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            type.Items.AddRange(new object[] { InvoiceEntryLineType.HT, InvoiceEntryLineType.TVA });
            type.SelectedIndex = 0;
            var rate = new ComboBox();
            rate.Items.AddRange(rates.Select(r => (object)r.ToString()).ToArray());
            // The rate box is editable, and it starts with the first rate offered, or empty when
            // the list is empty.
            rate.Text = rates.Select(r => r.ToString()).FirstOrDefault();
            // The account box starts with the excluding-tax line's account, whichever type is
            // chosen afterwards.
            var account = new TextBox { Text = excludingTaxDetail?.AccountCode };
            var amount = new TextBox { Text = "0" };
            if (!AskFields("Nouvelle ligne", ("Type", type), ("Taux de TVA", rate), ("Compte", account), ("Montant", amount)))
            {
                return null;
            }
            var lineType = (InvoiceEntryLineType)type.SelectedItem;
            // The model line is picked by type: the excluding-tax detail for HT and the tax detail
            // for TVA. It supplies the label and the debit or credit side.
            var model = lineType == InvoiceEntryLineType.HT ? excludingTaxDetail : taxDetail;
            // A failed parse leaves 0, so an unreadable amount or rate gives a zero value instead
            // of an error.
            decimal.TryParse(amount.Text, out var value);
            decimal.TryParse(rate.Text, out var rateValue);
            // The new line uses the model's side. For example, a model with Debit 100 and an
            // amount of 20 gives Debit 20 and Credit 0. When there is no model, or the model's
            // debit is 0, the amount goes to Credit.
            bool debit = model != null && model.Debit != 0;
            return new InvoiceEntryLine
            {
                Type = lineType,
                Rate = rateValue,
                AccountCode = account.Text,
                Label = model?.Label,
                Debit = debit ? value : 0,
                Credit = debit ? 0 : value,
            };
        }

        public AccountInfos EditAccountInfos(AccountInfos accountInfos, bool isThirdParty)
        {
            var code = new TextBox { Text = accountInfos.Code };
            var name = new TextBox { Text = accountInfos.Name };
            var siren = new TextBox { Text = accountInfos.Siren };
            var siret = new TextBox { Text = accountInfos.Siret };
            var companyName = new TextBox { Text = accountInfos.CompanyName };
            // Third-party accounts also ask for the identifiers and company name. Otherwise only
            // the code and name are shown.
            var fields = isThirdParty
                ? new[] { ("Compte", (Control)code), ("Intitulé", name), ("Siren", siren), ("Siret", siret), ("Raison sociale", companyName) }
                : new[] { ("Compte", (Control)code), ("Intitulé", name) };
            if (!AskFields("Création de compte", fields))
            {
                return null;
            }
            // The boxes not shown still hold the values passed in, so the result keeps those
            // values for a non-third-party account.
            return new AccountInfos { Code = code.Text, Name = name.Text, Siren = siren.Text, Siret = siret.Text, CompanyName = companyName.Text };
        }

        public CreateInvoicesParameters EditCreateInvoicesParameters()
        {
            // The defaults are the first day of the current year through today.
            var start = new DateTimePicker { Value = new DateTime(DateTime.Today.Year, 1, 1) };
            var end = new DateTimePicker { Value = DateTime.Today };
            // From 1 to 1000 invoices a month, starting at 10.
            var count = new NumericUpDown { Minimum = 1, Maximum = 1000, Value = 10 };
            if (!AskFields("Créer des factures", ("Du", start), ("Au", end), ("Factures par mois", count)))
            {
                return null;
            }
            // Time parts are dropped from both dates.
            return new CreateInvoicesParameters { StartDate = start.Value.Date, EndDate = end.Value.Date, InvoicesPerMonth = (int)count.Value };
        }

        /// <summary>A small dialog of labelled fields; true when confirmed.</summary>
        private bool AskFields(string title, params (string Label, Control Field)[] fields)
        {
            using (var dialog = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, Name = "EInvoicingEntriesFieldsDialog" })
            {
                // In the two-column table, each label lands in the left column and its field in
                // the right, one pair per row.
                var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
                foreach (var field in fields)
                {
                    field.Field.Width = 200;
                    table.Controls.Add(new Label { Text = field.Label, AutoSize = true, Anchor = AnchorStyles.Left });
                    table.Controls.Add(field.Field);
                }
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel };
                // OK and Cancel fill the row after the last field, through their DialogResult,
                // which also closes the dialog.
                table.Controls.Add(ok);
                table.Controls.Add(cancel);
                dialog.Controls.Add(table);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                // The height allows for the fields plus the button row. For example, four fields
                // give 40 + 30 × 5 = 190 pixels.
                dialog.ClientSize = new Size(340, 40 + 30 * (fields.Length + 1));
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        #endregion

        #region IEInvoicingEntriesView - fenêtres

        public void OpenInvoiceEntryAlertsView(Company company, string invoiceId, DateTime date, int rowIndex)
        {
            // The alerts window is modal and is disposed as soon as it closes.
            using (var form = new EInvoicingEntryAlertsForm(company, invoiceId, date, rowIndex))
            {
                form.ShowDialog(this);
            }
        }

        public void OpenInvoiceViewer()
        {
            // A new viewer opens on the current invoice only when none is alive. An existing one
            // is restored as it is.
            if (this._invoiceViewer == null || this._invoiceViewer.IsDisposed)
            {
                this._invoiceViewer = new InvoiceViewerForm(this.CurrentInvoiceId);
                this._invoiceViewer.Open();
                return;
            }
            this._invoiceViewer.Restore();
        }

        public void CloseInvoiceViewer()
        {
            if (this._invoiceViewer != null && !this._invoiceViewer.IsDisposed)
            {
                this._invoiceViewer.Close();
            }
            // The field is cleared even when the viewer was already disposed, so the next
            // OpenInvoiceViewer creates a new one.
            this._invoiceViewer = null;
        }

        public void OpenInvoicesView()
        {
            // The invoices window is found by name among the managed windows, so at most one is
            // opened from here. A new one gets the same company list.
            var window = WManager.Default.Windows.FirstOrDefault(w => w.GetName() == "EInvoicingForm");
            if (window != null && !window.IsDisposed)
            {
                window.Restore();
                return;
            }
            new EInvoicingForm(this._companies).Open();
        }

        /// <summary>The e-invoicing settings are the site's: shown here for reading.</summary>
        public void OpenSettingsView()
        {
            // Only two site values are shown, read-only: the site folder, and whether the original
            // document preview is on. An empty folder is shown when the service or its config is
            // missing.
            var service = SiteCoala.siteCoalaClass._LeSite().InvoicesService;
            MessageBox.Show(this,
                "Répertoire du site : " + (service?.Config?.SiteFolder ?? string.Empty) + Environment.NewLine +
                "Aperçu du document original : " + (service?.GetAssetOriginalInvoiceViewSettings() == true ? "oui" : "non"),
                "Paramétrage");
        }

        public void ResetViews()
        {
            this.WindowState = FormWindowState.Normal;
            // The default layout puts this window at the top left at 1200 × 700, with a live
            // viewer placed just to its right at x = 1200 and 600 wide.
            this.Bounds = new Rectangle(0, 0, 1200, 700);
            this.splitContainer.Panel1Collapsed = false;
            if (this._invoiceViewer != null && !this._invoiceViewer.IsDisposed)
            {
                this._invoiceViewer.WindowState = FormWindowState.Normal;
                this._invoiceViewer.Bounds = new Rectangle(1200, 0, 600, 700);
            }
        }

        public bool ToggleLeftSidePanelVisibility()
        {
            this.splitContainer.Panel1Collapsed = !this.splitContainer.Panel1Collapsed;
            // Returns true when the panel is visible after the toggle.
            return !this.splitContainer.Panel1Collapsed;
        }

        #endregion

        #region Events

        public event EventHandler InvoiceContextChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler FilterChanged;
        public event EventHandler<InvoiceEntryChangedEventArgs> InvoiceEntryChanged;
        public event EventHandler<InvoiceEntryAlertDoubleClickEventArgs> InvoiceEntryAlertDoubleClick;
        public event EventHandler<NewAccountNeededEventArgs> NewAccountNeeded;

        /// <summary>
        /// Copies the identifying fields into a new Company for the event arguments. A null company
        /// gives null.
        /// </summary>
        private Company ToCompany(EInvoicingCompany company) => company == null ? null : new Company
        {
            InstitutionId = company.InstitutionId,
            Code = company.Code,
            Name = company.Name,
            CorporateName = company.CorporateName,
            Siren = company.Siren,
            Siret = company.Siret,
        };

        private void EntriesGrid_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionChanged fires on every grid selection change. InvoiceContextChanged fires
            // only when the current invoice differs from the last one reported, so moving between
            // lines of one invoice does not raise it.
            this.SelectionChanged?.Invoke(this, EventArgs.Empty);
            var invoiceId = this.CurrentInvoiceId;
            if (invoiceId != this._currentInvoiceId)
            {
                this._currentInvoiceId = invoiceId;
                this.InvoiceContextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void EntriesGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this._editedRow = this.entriesGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // The row and date are taken at the start of the edit, before the grid writes the new
            // value into the row.
            this._editedEntryDate = this.CurrentEntryDate;
        }

        /// <summary>An edited cell changes the entry through the presenter, which shows the entry again.</summary>
        private void EntriesGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var row = this._editedRow;
            if (row == null)
            {
                // No row was captured, for example because the row was not bound, so nothing is
                // reported.
                return;
            }
            this._editedRow = null;
            var fieldName = this.entriesGrid.Columns[e.ColumnIndex].DataPropertyName;
            var args = new InvoiceEntryChangedEventArgs
            {
                RowIndex = e.RowIndex,
                Date = this._editedEntryDate,
                Company = ToCompany(this._companies.FirstOrDefault(c => c.InstitutionId == (Guid)row["CompanyId"])),
                InvoiceId = Cell(row, "InvoiceId"),
                LineId = Cell(row, "LineId"),
                FieldName = fieldName,
                FieldValue = row[fieldName],
            };
            // The event is posted rather than raised directly, so the presenter's handler, which
            // may call UpdateEntry and replace these rows, runs after the grid has finished ending
            // the edit.
            this.BeginInvoke(new Action(() => this.InvoiceEntryChanged?.Invoke(this, args)));
        }

        private void EntriesGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only double-clicks on data rows of the Alerts column count. RowIndex -1 is the
            // column header.
            if (e.RowIndex < 0 || this.entriesGrid.Columns[e.ColumnIndex].DataPropertyName != "Alerts")
            {
                return;
            }
            var row = this.entriesGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            this.InvoiceEntryAlertDoubleClick?.Invoke(this, new InvoiceEntryAlertDoubleClickEventArgs
            {
                Company = ToCompany(this._companies.FirstOrDefault(c => c.InstitutionId == (Guid)row["CompanyId"])),
                InvoiceId = Cell(row, "InvoiceId"),
                Date = (DateTime)row["Date"],
                RowIndex = e.RowIndex,
            });
        }

        /// <summary>Asks for an account for the current line; the one created becomes the line's account.</summary>
        private void OnNewAccountNeeded()
        {
            var args = new NewAccountNeededEventArgs();
            // A handler marks the request Handled and supplies the created account. Without both,
            // nothing else happens.
            this.NewAccountNeeded?.Invoke(this, args);
            if (args.Handled && args.Account != null && this.CurrentRow != null)
            {
                // The new account is reported as an ordinary AccountCode edit of the current line,
                // raised directly rather than posted, since no grid edit is in progress.
                this.InvoiceEntryChanged?.Invoke(this, new InvoiceEntryChangedEventArgs
                {
                    RowIndex = this.CurrentRowIndex,
                    Date = this.CurrentEntryDate,
                    Company = ToCompany(this.CurrentCompany),
                    InvoiceId = this.CurrentInvoiceId,
                    LineId = this.CurrentEntryLineId,
                    FieldName = "AccountCode",
                    FieldValue = args.Account.Code,
                });
            }
        }

        #endregion

        #region Designer code

        private IContainer components;
        private WToolBar wToolBar1;
        private ToolStripButton toggleLeftPanelButton;
        private ToolStripButton reloadButton;
        private ToolStripButton createInvoicesButton;
        private ToolStripButton integrateButton;
        private ToolStripButton createEntryButton;
        private ToolStripButton recordButton;
        private ToolStripButton addLineButton;
        private ToolStripButton removeLineButton;
        private ToolStripButton invoicesButton;
        private ToolStripButton viewerButton;
        private ToolStripButton resetViewButton;
        private ToolStripButton settingsButton;
        private ToolStripButton resetCompaniesButton;
        private ToolStripButton validButton;
        private ToolStripButton warnButton;
        private ToolStripButton errorButton;
        private SplitContainer splitContainer;
        private CheckedListBox companiesList;
        private Label customerOrFirmLabel;
        private FlowLayoutPanel filtersPanel;
        private CheckBox purchaseCheckBox;
        private CheckBox saleCheckBox;
        private CheckBox noDefinedCheckBox;
        private CheckBox toBeAccountedCheckBox;
        private DataGridView entriesGrid;
        private ContextMenuStrip entriesMenu;
        private ToolStripMenuItem alertsMenuItem;
        private ToolStripMenuItem createAccountMenuItem;
        private ToolStripMenuItem recordModelMenuItem;
        private ToolStripMenuItem recordAndCheckModelMenuItem;
        private ToolStripMenuItem changeDateMenuItem;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripStatusLabel totalLabel;
        private ToolTip toolTip;

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu and the tool tip, which are disposed with it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private static ToolStripButton NewButton(string name, string text)
        {
            // Buttons show only their image, with the text kept as the name shown in tooltips and
            // accessibility. Icons come later from the commands.
            return new ToolStripButton { Name = name, Text = text, DisplayStyle = ToolStripItemDisplayStyle.Image, ImageScaling = ToolStripItemImageScaling.None, Size = new Size(36, 36) };
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.wToolBar1 = new WToolBar();
            this.toggleLeftPanelButton = NewButton("toggleLeftPanelButton", "Panneau latéral");
            this.reloadButton = NewButton("reloadButton", "Recharger");
            this.createInvoicesButton = NewButton("createInvoicesButton", "Créer des factures");
            this.integrateButton = NewButton("integrateButton", "Intégrer");
            this.createEntryButton = NewButton("createEntryButton", "Mise à jour des écritures");
            this.recordButton = NewButton("recordButton", "Comptabiliser");
            this.addLineButton = NewButton("addLineButton", "Ajouter une ligne");
            this.removeLineButton = NewButton("removeLineButton", "Supprimer la ligne");
            this.invoicesButton = NewButton("invoicesButton", "Factures");
            this.viewerButton = NewButton("viewerButton", "Aperçu");
            this.resetViewButton = NewButton("resetViewButton", "Restaurer");
            this.settingsButton = NewButton("settingsButton", "Paramétrage");
            this.resetCompaniesButton = NewButton("resetCompaniesButton", "Tous les dossiers");
            this.validButton = NewButton("validButton", "Valides");
            this.warnButton = NewButton("warnButton", "A vérifier");
            this.errorButton = NewButton("errorButton", "Incomplètes");
            this.splitContainer = new SplitContainer();
            this.companiesList = new CheckedListBox();
            this.customerOrFirmLabel = new Label();
            this.filtersPanel = new FlowLayoutPanel();
            this.purchaseCheckBox = new CheckBox();
            this.saleCheckBox = new CheckBox();
            this.noDefinedCheckBox = new CheckBox();
            this.toBeAccountedCheckBox = new CheckBox();
            this.entriesGrid = new DataGridView();
            this.entriesMenu = new ContextMenuStrip(this.components);
            this.alertsMenuItem = new ToolStripMenuItem("Alertes et erreurs...");
            this.createAccountMenuItem = new ToolStripMenuItem("Créer un compte...");
            this.recordModelMenuItem = new ToolStripMenuItem("Enregistrer le modèle");
            this.recordAndCheckModelMenuItem = new ToolStripMenuItem("Enregistrer et vérifier le modèle");
            this.changeDateMenuItem = new ToolStripMenuItem("Reporter sur la période ouverte");
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.totalLabel = new ToolStripStatusLabel();
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.entriesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // wToolBar1
            // 
            this.wToolBar1.AutoSize = false;
            this.wToolBar1.GripStyle = ToolStripGripStyle.Hidden;
            this.wToolBar1.ImageScalingSize = new Size(24, 24);
            this.wToolBar1.Size = new Size(1200, 40);
            this.wToolBar1.Name = "wToolBar1";
            this.wToolBar1.Items.AddRange(new ToolStripItem[] {
                this.toggleLeftPanelButton, this.reloadButton, new ToolStripSeparator(),
                this.createInvoicesButton, this.integrateButton, this.createEntryButton, this.recordButton, new ToolStripSeparator(),
                this.addLineButton, this.removeLineButton, new ToolStripSeparator(),
                this.validButton, this.warnButton, this.errorButton, new ToolStripSeparator(),
                this.invoicesButton, this.viewerButton, this.resetViewButton, this.settingsButton });
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.SplitterDistance = 220;
            this.splitContainer.Panel1.Controls.Add(this.companiesList);
            this.splitContainer.Panel1.Controls.Add(this.customerOrFirmLabel);
            this.splitContainer.Panel2.Controls.Add(this.entriesGrid);
            this.splitContainer.Panel2.Controls.Add(this.filtersPanel);
            // 
            // companiesList
            // 
            this.companiesList.Dock = DockStyle.Fill;
            this.companiesList.CheckOnClick = true;
            this.companiesList.Name = "companiesList";
            // 
            // customerOrFirmLabel
            // 
            this.customerOrFirmLabel.Dock = DockStyle.Top;
            this.customerOrFirmLabel.Name = "customerOrFirmLabel";
            this.customerOrFirmLabel.Height = 20;
            // 
            // filtersPanel
            // 
            this.filtersPanel.Dock = DockStyle.Top;
            this.filtersPanel.Height = 28;
            this.filtersPanel.Name = "filtersPanel";
            this.purchaseCheckBox.Text = "Achats";
            this.purchaseCheckBox.Name = "purchaseCheckBox";
            this.saleCheckBox.Text = "Ventes";
            this.saleCheckBox.Name = "saleCheckBox";
            this.noDefinedCheckBox.Text = "Non défini";
            this.noDefinedCheckBox.Name = "noDefinedCheckBox";
            this.toBeAccountedCheckBox.Text = "A comptabiliser";
            this.toBeAccountedCheckBox.Name = "toBeAccountedCheckBox";
            this.toBeAccountedCheckBox.AutoSize = true;
            this.filtersPanel.Controls.AddRange(new Control[] { this.ResetCompaniesButtonHost(), this.purchaseCheckBox, this.saleCheckBox, this.noDefinedCheckBox, this.toBeAccountedCheckBox });
            // 
            // entriesGrid
            // 
            this.entriesGrid.Dock = DockStyle.Fill;
            this.entriesGrid.Name = "entriesGrid";
            this.entriesGrid.RowHeadersVisible = false;
            this.entriesGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            // 
            // entriesMenu
            // 
            this.entriesMenu.Items.AddRange(new ToolStripItem[] { this.alertsMenuItem, this.createAccountMenuItem, this.recordModelMenuItem, this.recordAndCheckModelMenuItem, this.changeDateMenuItem });
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusLabel, this.totalLabel });
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // EInvoicingEntriesForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1200, 700);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.wToolBar1);
            this.Name = "EInvoicingEntriesForm";
            this.Text = "EInvoicingEntriesForm";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.entriesGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>The "all companies" button sits in the filters' bar, in a tool strip of its own.</summary>
        private Control ResetCompaniesButtonHost()
        {
            // A ToolStripButton can only live in a tool strip, so a small strip hosts it among the
            // ordinary controls of the flow panel.
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = true };
            strip.Items.Add(this.resetCompaniesButton);
            return strip;
        }

        #endregion
    }
}
