using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;

namespace CalneLia.MireVan.Events.EInvoicing
{
    /// <summary>The invoice entries are to be listed again.</summary>
    public class ReloadInvoiceEntriesMessage : IApplicationEvent
    {
    }

    /// <summary>One entry changed and its row is to be shown again.</summary>
    public class ReloadInvoiceEntryMessage : IApplicationEvent
    {
        public ReloadInvoiceEntryMessage(Company company, string invoiceId, InvoiceEntry entry, int rowIndex)
        {
            Company = company;
            InvoiceId = invoiceId;
            Entry = entry;
            RowIndex = rowIndex;
        }

        public Company Company { get; }
        public string InvoiceId { get; }
        public InvoiceEntry Entry { get; }
        public int RowIndex { get; }
    }

    /// <summary>Another invoice became the current one.</summary>
    public class InvoiceContextChangedMessage : IApplicationEvent
    {
        public InvoiceContextChangedMessage(string invoiceId)
        {
            InvoiceId = invoiceId;
        }

        public string InvoiceId { get; }
    }
}
