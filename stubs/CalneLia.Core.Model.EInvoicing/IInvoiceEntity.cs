// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;

namespace CalneLia.Core.Model.EInvoicing
{
    /// <summary>An invoice as the invoices' store lists it.</summary>
    public interface IInvoiceEntity
    {
        string Id { get; }
        Guid InstitutionId { get; set; }
        DateTime Date { get; set; }
        string Reference { get; set; }
        string Status { get; set; }
        string InternalStatus { get; set; }
    }
}
