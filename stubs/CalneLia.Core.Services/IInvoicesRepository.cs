// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.Model.EInvoicing;

namespace CalneLia.Core.Services
{
    /// <summary>The store of the invoices.</summary>
    public interface IInvoicesRepository
    {
        IInvoiceEntity GetInvoiceById(string id);
        List<IInvoiceEntity> GetInvoicesForCompaniesByInstitutionId(List<Guid> institutionIds, bool withUnassigned);
        void UpdateInvoice(IInvoiceEntity invoice);
        void DeleteInvoice(IInvoiceEntity invoice);
    }
}
