// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.Model.Common;

namespace CalneLia.Core.Services
{
    /// <summary>The documents of an invoice: the one rebuilt from its data and its original PDF.</summary>
    public interface IInvoicesDocumentsService
    {
        IDocument GetInvoiceDocument(string invoiceId);
        IDocument GetInvoiceDocumentPdf(string invoiceId);
    }
}
