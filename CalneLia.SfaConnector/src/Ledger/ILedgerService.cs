using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.Core.Model.Accounting;
using CalneLia.SfaConnector.Ledger;

namespace CalneLia.SfaConnector
{
    /// <summary>Pulls a company's financial years and sales entries from the cloud ledger into its accounts.</summary>
    internal interface ILedgerService
    {
        Task<ILedgerSyncContext> GetSyncContextForActiveAsync(Guid businessId, CancellationToken cancellationToken);
        Task SyncAccountingFromActiveAsync(ILedgerSyncContext syncContext, IAccountingPeriod accountingPeriod, CancellationToken cancellationToken);
    }
}
