/*
 * Builds the context menus, custom cell painting, tooltips and event handlers for a grid of
 * companies, and sends user actions to the presenter. A right-click builds either a per-company
 * menu or a bulk check/uncheck menu. Each menu item's click handler captures an action value and
 * its arguments, and later calls one dispatcher that invokes the matching presenter method. Cell
 * painting handlers pick columns by fixed index and draw colored dots or counts in place of the
 * raw cell values. The form is expected to wire the public handlers to the grid's events; the
 * constructor only stores the collaborators it is given.
 */
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.Kernel.Core.Gui.Forms.Grid;
using CalneLia.Kernel.Core.Gui.Renderer;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.MireVan.Services.Models
{
    public class CompanyOnGrid
    {
        /// <summary>
        /// Answers every rights and availability question when a menu is built, and performs every
        /// action the menus and double-click trigger.
        /// </summary>
        private CompaniesPresenter Presenter { get; }
        private ICompaniesView CompaniesView { get; }
        /// <summary>
        /// The grid all handlers act on when no sender is used; the invoice painter writes tooltips
        /// through this reference.
        /// </summary>
        private GridExt WGridCompanies { get; }
        private ArchivLibrary ArchivLibra { get; set; }
        private WGridTextBoxColumn LockedColumn { get; set; }
        private WGridTextBoxColumn LockedByExtColumn { get; set; }
        /// <summary>
        /// Its column name is used to read a per-row flag that turns a state-1 lock dot from orange
        /// to green.
        /// </summary>
        private WGridTextBoxColumn LockedByMeColumn { get; set; }
        private WGridTextBoxColumn InvoicesToProcessColumnVisible { get; set; }
        private WGridTextBoxColumn InvoicesToProcessColumnInvisible { get; set; }
        private ToolTip Tooltip1 { get; set; }

        /// <summary>
        /// Only stores the references; no grid events are subscribed here.
        /// </summary>
        public CompanyOnGrid(
            CompaniesPresenter presenter,
            GridExt wGridCompanies,
            WGridTextBoxColumn lockedColumn,
            WGridTextBoxColumn lockedByExtColumn,
            WGridTextBoxColumn lockedByMeColumn, 
            WGridTextBoxColumn invoicesToProcessColumnVisible,
            WGridTextBoxColumn invoicesToProcessColumnInvisible,
            ToolTip tooltip1,
            ArchivLibrary archivLibra,
            ICompaniesView companiesView)
        {
            Presenter = presenter;
            WGridCompanies = wGridCompanies;
            ArchivLibra = archivLibra;
            LockedColumn = lockedColumn;
            LockedByExtColumn = lockedByExtColumn;
            LockedByMeColumn = lockedByMeColumn;
            InvoicesToProcessColumnVisible = invoicesToProcessColumnVisible;
            InvoicesToProcessColumnInvisible = invoicesToProcessColumnInvisible;
            Tooltip1 = tooltip1;
            CompaniesView = companiesView;
        }

        /// <summary>
        /// Maps a lock state code to the label shown in the lock filter combo box; null and any
        /// code other than 0, 1, 2 or 4 give an empty string, which the caller treats as "keep the
        /// existing display text".
        /// </summary>
        private string GetDisplayTextForLockedValue(int? val)
        {
            if (val != null)
            {
                // For example a value of 4 returns "Fichier", while 3 falls to the default branch
                // and returns an empty string.
                switch (val)
                {
                    case 0:
                        return "Libre";
                    case 1:
                        return "Pris";
                    case 2:
                        return "Portable";
                    case 4:
                        return "Fichier";
                    default:
                        break;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the chosen .xlsx path, or null when the dialog is cancelled; the dialog itself
        /// asks before overwriting an existing file.
        /// </summary>
        public string GetSavedFileName()
        {
            var saveFileDialog = new SaveFileDialog
            {
                Filter = "Fichiers Excel (*.xlsx)|*.xlsx",
                OverwritePrompt = true
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                return saveFileDialog.FileName;
            }

            return null;
        }

        /// <summary>
        /// Does nothing for a null or empty name; when question is false the file opens without the
        /// yes/no prompt, and when it is true it opens only after a yes.
        /// </summary>
        public void OpenFileName(string filename, bool question)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                if (!question || CoalaCommonDialog.ChoiceYesNo_(string.Format("Souhaitez-vous ouvrir le fichier {0}?", filename)))
                {
                    try
                    {
                        // UseShellExecute with the "open" verb lets the shell start whatever
                        // program is associated with the file's extension, instead of running the
                        // path as an executable.
                        var sfaProcess = new Process
                        {
                            StartInfo = {
                                FileName = filename,
                                UseShellExecute = true,
                                Verb = "open",
                                CreateNoWindow = true
                            }
                        };
                        sfaProcess.Start();
                    }
                    catch (Exception ex)
                    {
                        // Any launch failure is reported in a dialog with the message and stack
                        // trace rather than propagated to the caller.
                        CoalaCommonDialog.Show($"Erreur lors de l'ouverture du document.\n{ex.Message}\n{ex.StackTrace}");
                    }
                }
            }
        }

        /// <summary>
        /// Retourne un menu contextuel pour les actions sur un dossier donné
        /// </summary>
        /// <param name="code">code du dossier</param>
        /// <param name="name">nom du dossier</param>
        private WContextMenu GetRowContextMenuOneCompany(string code, string name)
        {
            // Each module appears only when the user holds the matching right; when the right is
            // held but the module has no data for this company, the item is still added, but
            // disabled.
            var wContextMenu = new WContextMenu();

            var menuItemOpenCompany = AddMenuItemForCompanyAction(wContextMenu, CompanyActions.OpenCompany, code);
            // The open label is the placeholder "Ouvrir{0}", so a company named Alpha yields
            // "Ouvrir : Alpha".
            menuItemOpenCompany.Text = string.Format(menuItemOpenCompany.Text, " : " + name);

            if (Presenter.HasCompanyManagementRight(code))
            {
                AddMenuItemForCompanyAction(wContextMenu, CompanyActions.OpenCompanyCard, code);
                AddMenuItemForCompanyAction(wContextMenu, CompanyActions.OpenContacts, code);
            }

            if (Presenter.HasCompanyGedRight())
            {
                AddMenuItemForCompanyAction(wContextMenu, CompanyActions.OpenGed, code);
            }

            if (Presenter.HasAccountingRight(code))
            {
                var hasAccounting = Presenter.HasAccounting(code);
                // The parent item carries no click handler; period entries are added beneath it as
                // sub-items, and the parent is disabled when the company has no accounting.
                var dateContainer = AddParentMenuItem(wContextMenu, "Comptabilité", hasAccounting);
                if (hasAccounting)
                {
                    var accountingPeriods = Presenter.GetAccountingPeriods(code);
                    if (accountingPeriods.Count > 0)
                    {
                        accountingPeriods.Reverse();
                        foreach (var period in accountingPeriods)
                        {
                            // Each period holds two dates: index 0 is the start and index 1 is the
                            // end. Both are formatted as a two-digit month and a year, so month 3
                            // becomes "03".
                            var d1 = period[0];
                            var d2 = period[1];
                            var dateLabel = $"{d1.Month.ToString("00")}/{d1.Year} à {d2.Month.ToString("00")}/{d2.Year}...";
                            // Code, start and end travel as arguments; the dispatcher passes only
                            // the code and the start date to the presenter.
                            AddMenuItemForCompanyAction(dateContainer, dateLabel, true, CompanyActions.OpenAccountingDate, code, period[0], period[1]);
                        }
                    }
                }
            }


            if (Presenter.HasAnalyticsAccountingRight(code))
            {
                AddMenuItemForCompanyAction(wContextMenu, Presenter.HasAnalyticsAccounting(code), CompanyActions.OpenAnalytics, code);
            }

            if (Presenter.HasImmobilizationRight(code))
            {
                AddMenuItemForCompanyAction(wContextMenu, Presenter.HasImmobilization(code), CompanyActions.OpenImmobilization, code);
            }

            if (Presenter.HasRevisionRight(code))
            {
                var hasRevision = Presenter.HasRevision(code);
                // Built like the accounting submenu, except each revision entry is a single date.
                var dateContainer = AddParentMenuItem(wContextMenu, "Révision", hasRevision);
                if (hasRevision)
                {
                    var revisionDates = Presenter.GetRevisionDates(code);
                    if (revisionDates.Count > 0)
                    {
                        revisionDates.Reverse();
                        foreach (var revisionDate in revisionDates)
                        {
                            // Day and month are padded to two digits, so the 5th of month 7 is
                            // written "05/07/" followed by the year.
                            var dateLabel = $"au {revisionDate.Day.ToString("00")}/{revisionDate.Month.ToString("00")}/{revisionDate.Year}...";
                            AddMenuItemForCompanyAction(dateContainer, dateLabel, true, CompanyActions.OpenRevisionDate, code, revisionDate);
                        }
                    }
                }
            }

            if (Presenter.HasAdviceRight(code))
            {
                AddMenuItemForCompanyAction(wContextMenu, Presenter.HasAdvice(code), CompanyActions.OpenAdvice, code);
            }

            if (Presenter.HasPayrollRight(code))
            {
                AddMenuItemForCompanyAction(wContextMenu, Presenter.HasPayroll(code), CompanyActions.OpenPayroll, code);
            }

            if (Presenter.HasTimeBudgetRight(code))
            {
                AddMenuItemForCompanyAction(wContextMenu, Presenter.HasTimeBudget(code), CompanyActions.OpenTimeBudget, code);
            }

            if (Presenter.HasLinkUpRight(code))
            {
                // Only an explicit true enables the item.
                AddMenuItemForCompanyAction(wContextMenu, Presenter.HasLinkUp(code) == true, CompanyActions.OpenLinkUp, code);
            }

            // This right is checked without a company code, yet the item still carries the code to
            // the dispatcher.
            if (Presenter.HasEdiOversightRight())
            {
                AddMenuItemForCompanyAction(wContextMenu, CompanyActions.OpenEdi, code);
            }

            if (Presenter.HasFinancialOutstandingRight(code))
            {
                AddMenuItemForCompanyAction(wContextMenu, CompanyActions.OpenFinancialOutstanding, code);
            }

            // Index 1 is right after the open item, which is always added first, so the separator
            // splits it from the module items; with the open item alone no separator is added.
            if (wContextMenu.Items.Count > 1)
            {
                var separator = new WToolBarSeparator();
                wContextMenu.Items.Insert(1, separator);
            }

            return wContextMenu;
        }

        /// <summary>
        /// Ajout d'un élément au menu contextuel, avec le text pour la type d'action
        /// </summary>
        private WMenuBarItem AddMenuItemForCompanyAction(IMenuBarItemContainer container, CompanyActions action, params object[] arguments)
        {
            // Shortcut for an enabled item labelled with the action's standard text.
            var text = GetActionText(action);
            return AddMenuItemForCompanyAction(container, text, true, action, arguments);
        }

        private WMenuBarItem AddMenuItemForCompanyAction(IMenuBarItemContainer container, bool enabled, CompanyActions action, params object[] arguments)
        {
            var text = GetActionText(action);
            return AddMenuItemForCompanyAction(container, text, enabled, action, arguments);
        }

        /// <summary>
        /// All company menu items go through here: the lambda captures action and arguments, so
        /// each item replays its own values when clicked.
        /// </summary>
        private WMenuBarItem AddMenuItemForCompanyAction(IMenuBarItemContainer container, string text,
            bool enabled, CompanyActions action, params object[] arguments)
        {
            var menuBarItem = container.AddMenuItem(text);
            menuBarItem.Enabled = enabled;
            menuBarItem.Click += (s, e) =>
            {
                ExecuteCompanyAction(action, arguments);
            };

            return menuBarItem;
        }

        /// <summary>
        /// Used for submenu parents that only group dated entries and trigger nothing themselves.
        /// </summary>
        private WMenuBarItem AddParentMenuItem(WContextMenu contextMenu, string text, bool enabled)
        {
            var menuItem = contextMenu.AddMenuItem(text);
            menuItem.Enabled = enabled;
            return menuItem;
        }

        /// <summary>
        /// The first argument is read with "as string", so a non-string gives null; the dated cases
        /// cast the second argument directly to DateTime and need one there.
        /// </summary>
        private void ExecuteCompanyAction(CompanyActions action, params object[] arguments)
        {
            switch (action)
            {
                case CompanyActions.OpenCompany:
                    Presenter.OpenCompany(arguments[0] as string);
                    break;
                case CompanyActions.OpenCompanyCard:
                    Presenter.OpenCompanyCard(arguments[0] as string);
                    break;
                case CompanyActions.OpenContacts:
                    Presenter.OpenContacts(arguments[0] as string);
                    break;
                case CompanyActions.OpenAccountingDate:
                    Presenter.OpenCompanyAccountingPeriod(arguments[0] as string, (DateTime)arguments[1]);
                    break;
                case CompanyActions.OpenAnalytics:
                    Presenter.OpenAnalytics(arguments[0] as string);
                    break;
                case CompanyActions.OpenImmobilization:
                    Presenter.OpenImmobilization(arguments[0] as string);
                    break;
                case CompanyActions.OpenRevisionDate:
                    Presenter.OpenRevision(arguments[0] as string, (DateTime)arguments[1]);
                    break;
                case CompanyActions.OpenAdvice:
                    Presenter.OpenAdvice(arguments[0] as string);
                    break;
                case CompanyActions.OpenPayroll:
                    Presenter.OpenPay(arguments[0] as string);
                    break;
                case CompanyActions.OpenTimeBudget:
                    Presenter.OpenTimeBudget(arguments[0] as string);
                    break;
                case CompanyActions.OpenLinkUp:
                    Presenter.OpenLinkUp(arguments[0] as string);
                    break;
                case CompanyActions.OpenEdi:
                    Presenter.OpenEdiOversight(arguments[0] as string);
                    break;
                case CompanyActions.OpenFinancialOutstanding:
                    Presenter.OpenFinancialOutstanding(arguments[0] as string);
                    break;
            }
        }

        /// <summary>
        /// retourne le text associé au type d'action pour le menu contextuel
        /// </summary>
        private string GetActionText(CompanyActions action)
        {
            // Actions without a listed label fall back to the enum name. The open label keeps a
            // {0} placeholder that the caller fills in.
            string result;
            switch (action)
            {
                case CompanyActions.OpenCompany:
                    result = "Ouvrir{0}";
                    break;
                case CompanyActions.OpenCompanyCard:
                    result = "Dossier Permanent";
                    break;
                case CompanyActions.OpenContacts:
                    result = "Contacts";
                    break;
                case CompanyActions.OpenGed:
                    result = "GED";
                    break;
                case CompanyActions.OpenAccounting:
                    result = "Comptabilité: Exercices";
                    break;
                case CompanyActions.OpenAccountingDate:
                    result = "Comptabilité";
                    break;
                case CompanyActions.OpenAnalytics:
                    result = "Comptabilité analytique";
                    break;
                case CompanyActions.OpenImmobilization:
                    result = "Investissement et financement";
                    break;
                case CompanyActions.OpenRevisionDate:
                    result = "Révision";
                    break;
                case CompanyActions.OpenPayroll:
                    result = "Production sociale";
                    break;
                case CompanyActions.OpenAdvice:
                    result = "Mission de conseil";
                    break;
                case CompanyActions.OpenTimeBudget:
                    result = "Budgets des temps";
                    break;
                case CompanyActions.OpenLinkUp:
                    result = "Sage LinkUp Experts";
                    break;
                case CompanyActions.OpenEdi:
                    result = "Superviseur EDI";
                    break;
                case CompanyActions.OpenFinancialOutstanding:
                    result = "Facturation et encours financier";
                    break;
                default:
                    result = action.ToString();
                    break;
            }

            // Trimming leaves the placeholder intact, since braces are not whitespace.
            return result.Trim();
        }

        private DataTable GetCompanies()
        {
            // Yields null when the grid's data source is not a DataTable.
            return WGridCompanies.DataSource as DataTable;
        }

        private void CheckUncheckSelectedLines(string text)
        {
            // The label itself is the command: only the exact "check" label gives true, so the
            // "uncheck" label and any other text give false.
            var checkedIsTrue = text == "Cocher les lignes sélectionnées";
            WGridCompanies.SelectionManager.SelectRows(WGridCompanies.SelectedRows.OfType<DataGridViewRow>(), checkedIsTrue);
        }

        /// <summary>
        /// Public so the form can also check or uncheck all rows directly, passing the same labels.
        /// </summary>
        public void CheckUncheckCompanies(string text)
        {
            var checkedIsTrue = text == "Cocher toutes les lignes";
            WGridCompanies.SelectionManager.SelectAll(checkedIsTrue);
        }

        /// <summary>
        /// Menu labels are matched word for word; unknown text changes nothing but still refreshes.
        /// The refresh repaints the grid so the new checked state shows at once.
        /// </summary>
        private void ExecuteCompaniesAction(string text)
        {
            switch (text)
            {
                case "Cocher les lignes sélectionnées":
                    CheckUncheckSelectedLines(text);
                    break;
                case "Décocher les lignes sélectionnées":
                    CheckUncheckSelectedLines(text);
                    break;
                case "Cocher toutes les lignes":
                    CheckUncheckCompanies(text);
                    break;
                case "Décocher toutes les lignes":
                    CheckUncheckCompanies(text);
                    break;
            }

            WGridCompanies.Refresh();
        }

        /// <summary>
        /// This overload differs from the company-action ones only by signature; its click sends
        /// the label to the bulk dispatcher, so renaming a label here means also changing the
        /// matching switch case.
        /// </summary>
        private WMenuBarItem AddMenuItemForCompanyAction(IMenuBarItemContainer container, string text)
        {
            var menuBarItem = container.AddMenuItem(text);
            menuBarItem.Enabled = true;
            menuBarItem.Click += (s, e) =>
            {
                ExecuteCompaniesAction(text);
            };

            return menuBarItem;
        }

        /// <summary>
        /// Shown when more than one row is selected; every entry acts on the grid's check marks,
        /// not on one company.
        /// </summary>
        private WContextMenu GetRowContextMenuCompanies()
        {
            var wContextMenu = new WContextMenu();

            AddMenuItemForCompanyAction(wContextMenu, "Cocher les lignes sélectionnées");
            AddMenuItemForCompanyAction(wContextMenu, "Décocher les lignes sélectionnées");
            AddMenuItemForCompanyAction(wContextMenu, "Cocher toutes les lignes");
            AddMenuItemForCompanyAction(wContextMenu, "Décocher toutes les lignes");

            return wContextMenu;
        }

        /// <summary>
        /// The cell must hold a boxed int or a null reference; any other stored type raises an
        /// InvalidCastException.
        /// </summary>
        private int? GetValueDataRowInt(DataRow dataRow, string valueColumnName)
        {
            var val = dataRow[valueColumnName];
            return (int?)val;
        }

        private string GetValueDataRowString(DataRow dataRow, string valueColumnName)
        {
            var val = dataRow[valueColumnName];
            // A null reference becomes an empty string; a value of another type fails the cast.
            return (string)val ?? string.Empty;
        }

        /// <summary>
        /// The filter combo's table must have a value column named after the lock column's data
        /// property and a column with the same name plus "_display". Each row's display text is
        /// replaced with the label for its value. For example, value 1 becomes "Pris", while a
        /// value with no label keeps its current display text.
        /// </summary>
        private void FormatLockedColumnFilterControl(ComboBox cb)
        {
            var data = cb.DataSource as DataTable;

            var valueColumnName = LockedColumn.DataPropertyName;
            var displayColumnName = LockedColumn.DataPropertyName + "_display";

            foreach (DataRow dataRow in data.Rows)
            {
                var displayText = GetDisplayTextForLockedValue(GetValueDataRowInt(dataRow, valueColumnName));

                if (!string.IsNullOrEmpty(displayText))
                {
                    dataRow[displayColumnName] = displayText;
                }
            }
        }

        /// <summary>
        /// Right-click only. With several rows selected the bulk menu opens and the selection is
        /// kept. Otherwise the row under the pointer becomes the only selected row and the
        /// single-company menu is built from its code and name cells.
        /// </summary>
        public void WGridCompanies_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var gridCandidatControlsExt = (GridExt)sender;
                WContextMenu rightMenu;

                if (gridCandidatControlsExt.SelectedRows.Count > 1)
                {
                    rightMenu = GetRowContextMenuCompanies();
                }
                else
                {
                    var rowIndex = gridCandidatControlsExt.HitTest(e.X, e.Y).RowIndex;
                    // The selection is cleared before the bounds check, so a right-click on a
                    // header or on empty space deselects everything and opens no menu.
                    gridCandidatControlsExt.ClearSelection();
                    if (rowIndex == -1)
                    {
                        return;
                    }
                    if (rowIndex < 0 || rowIndex > gridCandidatControlsExt.RowCount)
                    {
                        return;
                    }
                    gridCandidatControlsExt.Rows[rowIndex].Selected = true;
                    // Needs columns named CodeColumn and NameColumn with non-null values, since
                    // ToString is called on them.
                    string code = gridCandidatControlsExt.Rows[rowIndex].Cells["CodeColumn"].Value.ToString();
                    rightMenu = GetRowContextMenuOneCompany(code, gridCandidatControlsExt.Rows[rowIndex].Cells["NameColumn"].Value.ToString());
                }
                // The click location is already in grid coordinates, so the menu opens at the
                // pointer.
                rightMenu.Show(gridCandidatControlsExt, new Point(e.Location.X, e.Location.Y));
            }
        }

        public void WGridCompanies_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks report row -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                var gridCandidatControlsExt = (GridExt)sender;
                var code = gridCandidatControlsExt.Rows[e.RowIndex].Cells["CodeColumn"].Value.ToString();
                Presenter.OpenCompany(code);
            }
        }

        /// <summary>
        /// Draws a 14-pixel filled circle, centered horizontally and 2 pixels below the cell top.
        /// For a cell with Left 100 and Width 40, x is 100 + 20 - 7 = 113, so the circle spans 113
        /// to 127 and centres on 120.
        /// </summary>
        private void WGridCompanies_CellPainting(SageColor sageColor,
            DataGridViewCellPaintingEventArgs e)
        {
            var x = e.CellBounds.Left + e.CellBounds.Width / 2 - 7;
            var rect = new RectangleF(new PointF(x, e.CellBounds.Top + 2), new SizeF(14f, 14f));
            using (var brush = new SolidBrush(sageColor.ToColor()))
            {
                e.Graphics.FillEllipse(brush, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }

        /// <summary>
        /// Draws no circle: the text is centered in bold on the point where the circle's centre
        /// would be, in the given color.
        /// </summary>
        private void WGridCompanies_CellPainting(SageColor sageColor,
            string text,
            DataGridViewCellPaintingEventArgs e)
        {
            var x = e.CellBounds.Left + e.CellBounds.Width / 2 - 7;
            var rect = new RectangleF(new PointF(x, e.CellBounds.Top + 2), new SizeF(14f, 14f));
            using (var brush = new SolidBrush(sageColor.ToColor()))
            using (var drawFormat = new StringFormat())
            using (var drawingFont = new Font(e.CellStyle.Font, FontStyle.Bold))
            {
                // The bold font is disposed with the brush and format.
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;
                float tx = rect.X + rect.Width / 2f;
                float ty = rect.Y + rect.Height / 2f;

                e.Graphics.DrawString(text, drawingFont, brush, tx, ty, drawFormat);
            }
        }

        /// <summary>
        /// Value 0 draws only the background. Value 1 draws orange, or green when the row's
        /// locked-by-me cell is true. Any other positive value draws red. Handled is set in every
        /// case so the raw number is never painted.
        /// </summary>
        private void WGridCompanies_CellPaintingLocked(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var grid = (GridExt)sender;
            e.PaintBackground(e.ClipBounds, true);

            // e.Value must be a boxed int here; the column's cell values are unboxed directly.
            var lockedValue = (int)e.Value;
            if (lockedValue > 0)
            {
                var color = lockedValue == 1
                    ? SageColor.Orange
                    : SageColor.Red;
                if (lockedValue == 1 &&
                    (bool)grid.Rows[e.RowIndex].Cells[LockedByMeColumn.Name].Value)
                {
                    color = SageColor.BrightGreen;
                }

                WGridCompanies_CellPainting(color, e);
            }
            e.Handled = true;
        }

        /// <summary>
        /// The count is read from the cell at fixed index 6 of the same row, not from the painted
        /// cell. A positive count is drawn as a red number with a matching tooltip; zero leaves a
        /// blank background and does not touch the tooltip.
        /// </summary>
        private void WGridCompanies_CellPaintingInvoicesToProcess(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var grid = (GridExt)sender;
            e.PaintBackground(e.ClipBounds, true);

            var lockedValue = (int)grid.Rows[e.RowIndex].Cells[6].Value;
            if (lockedValue > 0)
            {
                var color = SageColor.Red;


                WGridCompanies_CellPainting(color, lockedValue.ToString(), e);
                // For example, a count of 3 gives the tooltip "3 facture(s) à traiter".
                WGridCompanies.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = $"{lockedValue} facture(s) à traiter";
            }
            e.Handled = true;
        }

        /// <summary>
        /// Column 1 shows the lock dot and column 5 the invoice count; all other cells, and header
        /// rows, keep default painting because Handled stays false.
        /// </summary>
        public void WGridCompaniesForm_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                WGridCompanies_CellPaintingLocked(sender, e);
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                WGridCompanies_CellPaintingInvoicesToProcess(sender, e);
            }
        }

        /// <summary>
        /// Handler for a different grid layout: every column after index 8 shows a green dot when
        /// its text is exactly "Activé" and is otherwise blank, and column 1 keeps the lock dot.
        /// </summary>
        public void WGridCompaActForm_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex > 8)
            {
                e.PaintBackground(e.ClipBounds, true);

                if ((string)e.Value == "Activé")
                {
                    var color = SageColor.BrightGreen;
                    WGridCompanies_CellPainting(color, e);
                }
                e.Handled = true;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                WGridCompanies_CellPaintingLocked(sender, e);
            }

        }

        /// <summary>
        /// The lock column's tooltip comes from the row's locked-by cell; a non-string value yields
        /// null. Every other cell gets an empty tooltip, which suppresses the default one.
        /// </summary>
        public void WGridCompanies_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                var gridCandidatControlsExt = (GridExt)sender;
                e.ToolTipText = gridCandidatControlsExt.Rows[e.RowIndex].Cells[LockedByExtColumn.Name].Value as string;
            }
            else
            {
                e.ToolTipText = string.Empty;
            }
        }

        /// <summary>
        /// Also shows the same locked-by text through the shared ToolTip, 20 pixels above the
        /// cell's top-left corner, for 2500 milliseconds.
        /// </summary>
        public void WGridCompanies_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                var gridCandidatControlsExt = (GridExt)sender;

                var dcb = gridCandidatControlsExt.Rows[e.RowIndex].Cells[LockedByExtColumn.Name].Value as string;

                var rect = gridCandidatControlsExt.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                var loc = rect.Location;
                loc.Offset(0, -20);
                Tooltip1.Show(dcb, gridCandidatControlsExt, loc, 2500);
            }
        }

        /// <summary>
        /// Only the lock column's filter combo box is handled. It is formatted when added, and
        /// again each time its data source is replaced, because a new table arrives with raw codes
        /// in its display column.
        /// </summary>
        public void WGridCompanies_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control.Name == LockedColumn.Name + "_FilterControl")
            {
                var cb = (ComboBox)e.Control;
                FormatLockedColumnFilterControl(cb);

                cb.DataSourceChanged += (s, ev) =>
                {
                    FormatLockedColumnFilterControl(cb);
                };
            }
        }


        /// <summary>
        /// Export is refused with a notification while the app runs in disconnected portable mode.
        /// </summary>
        public void ExcelButton_Click(object sender, EventArgs e)
        {
            if (Presenter.IsInDeconnectedPortableMode())
            {
                Presenter.NotifyErrorInPortableMode();
            }
            else
            {
                Presenter.ExportToExcel();
            }
        }
        /// <summary>
        /// Gère l'exécution de l'événement CurrentCellDirtyStateChanged du WGridCompanies
        /// </summary>
        /// <param name="sender">l'objet qui lève l'événement</param>
        /// <param name="e">les arguments de l'événement</param>
        public void WGridCompanies_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing as soon as the cell turns dirty pushes an edit, such as a checkbox
            // toggle, into the cell value immediately, instead of waiting for the user to leave
            // the cell.
            var gridCandidatControlsExt = (GridExt)sender;
            if (gridCandidatControlsExt.IsCurrentCellDirty)
            {
                gridCandidatControlsExt.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }
}
