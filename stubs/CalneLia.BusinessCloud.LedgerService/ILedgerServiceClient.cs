// Stand-in for the maker's CalneLia.BusinessCloud.LedgerService library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.LedgerService.Responses;

namespace CalneLia.BusinessCloud.LedgerService
{
    /// <summary>The cloud ledger of a tenant: its financial years and ledger entry items.</summary>
    public interface ILedgerServiceClient
    {
        Task<IList<FinancialYear>> GetAllFinancialYearsAsync(Guid tenantId, CancellationToken cancellationToken, string filter = null, string orderBy = null);
        Task<FinancialYear> GetFinancialYearByIdAsync(Guid tenantId, Guid financialYearId, CancellationToken cancellationToken);
        Task<IList<LedgerEntryItem>> GetAllLedgerEntryItemsAsync(Guid tenantId, Guid ledgerId, CancellationToken cancellationToken, Guid financialYearId, Guid periodId, string filter = null, string orderBy = null, string expand = null);
    }
}
