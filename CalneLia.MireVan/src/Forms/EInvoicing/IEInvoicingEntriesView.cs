/*
 * Declares what a presenter needs to drive the invoice entries window. The presenter reads the
 * current cell and the selected invoices, statuses and companies. It fills the grid from a
 * DataTable and asks the window for dialogs and other views. Commands arrive as a dictionary keyed
 * by string. Changes in the window come back as events, from selection and filter changes to an
 * edited entry, an alerts double-click or a missing account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Accounting;
using CalneLia.Kernel.Invoices.Models.Entry;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Services.Models.EInvoicing;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    /// <summary>The invoice entries window: the entries grid of the companies, its filters and the current cell.</summary>
    public interface IEInvoicingEntriesView : IView
    {
        int CurrentRowIndex { get; }
        int CurrentColumnIndex { get; }
        string CurrentInvoiceId { get; }
        DateTime CurrentEntryDate { get; }
        string CurrentEntryLineId { get; }
        string CurrentEntryLineType { get; }
        string CurrentEntryType { get; }
        string CurrentAccountCode { get; }
        Guid CurrentCompanyId { get; }
        EInvoicingCompany CurrentCompany { get; }
        List<string> SelectedInvoiceIds { get; }
        List<string> SelectedStatuses { get; }
        List<EInvoicingCompany> SelectedCompanies { get; }

        List<EInvoicingCompany> GetInitialCompanies();
        List<EInvoicingCompany> GetFilteredCompanies();
        void ResetFilteredCompanies();
        /// <summary>
        /// The entry type and status filter as it is set in the window when called.
        /// </summary>
        InvoiceEntryTypeStatusFilter GetInvoiceEntryTypeStatusFilter();

        void SetCommands(Dictionary<string, ICommand> commands);
        /// <summary>
        /// Takes the commands dictionary given to SetCommands, to detach them from the window
        /// again.
        /// </summary>
        void UnsubscribeCommands(Dictionary<string, ICommand> commands);
        void SetAccountingDataQueryEngine(AccountingDataQueryEngine engine);
        void SetSettingsLoad();
        void SetEntries(DataTable entries);
        /// <summary>
        /// Names the row both by index and by invoice id, and passes a DataTable holding that one
        /// entry, where SetEntries passes the whole set.
        /// </summary>
        void UpdateEntry(int rowIndex, string invoiceId, DataTable entry);
        void SelectCell(int rowIndex, int columnIndex);
        void StatusMessage(string message);

        /// <summary>
        /// Returns an InvoiceEntryLine, given the list of rates and the two existing lines,
        /// excluding-tax and tax.
        /// </summary>
        InvoiceEntryLine EditNewInvoiceEntryLineInfos(List<decimal> rates, InvoiceEntryLine excludingTaxDetail, InvoiceEntryLine taxDetail);
        AccountInfos EditAccountInfos(AccountInfos accountInfos, bool isThirdParty);
        CreateInvoicesParameters EditCreateInvoicesParameters();

        /// <summary>
        /// Takes the same company, invoice id, date and row index that
        /// InvoiceEntryAlertDoubleClickEventArgs carries.
        /// </summary>
        void OpenInvoiceEntryAlertsView(Company company, string invoiceId, DateTime date, int rowIndex);
        void OpenInvoiceViewer();
        void CloseInvoiceViewer();
        void OpenInvoicesView();
        void OpenSettingsView();
        void ResetViews();
        bool ToggleLeftSidePanelVisibility();

        event EventHandler InvoiceContextChanged;
        event EventHandler SelectionChanged;
        event EventHandler FilterChanged;
        event EventHandler Disposed;
        event FormClosedEventHandler FormClosed;
        event EventHandler<InvoiceEntryChangedEventArgs> InvoiceEntryChanged;
        event EventHandler<InvoiceEntryAlertDoubleClickEventArgs> InvoiceEntryAlertDoubleClick;
        event EventHandler<NewAccountNeededEventArgs> NewAccountNeeded;
    }
}
