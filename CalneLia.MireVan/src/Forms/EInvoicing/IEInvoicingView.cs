/*
 * Declares the invoices list window: filled from a DataTable, it reports the current invoice id
 * and takes its commands by string key. It edits an invoice, returning an IInvoiceEntity, and
 * opens the entries view.
 */
using System.Collections.Generic;
using System.Data;
using CalneLia.Core.Model.EInvoicing;
using CalneLia.Kernel.Core.Gui;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Services.Models.EInvoicing;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    /// <summary>The invoices list window.</summary>
    public interface IEInvoicingView : IView
    {
        List<EInvoicingCompany> GetInitialCompanies();
        string GetCurrentInvoiceId();
        void SetCommands(Dictionary<string, ICommand> commands);
        void SetInvoices(DataTable invoices);
        IInvoiceEntity EditInvoice(IInvoiceEntity invoice);
        void OpenInvoiceEntriesView();
    }
}
