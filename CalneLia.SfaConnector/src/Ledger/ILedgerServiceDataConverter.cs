using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.LedgerService.Responses;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;

namespace CalneLia.SfaConnector.Ledger
{
    /// <summary>Turns the ledger entries of a period (their items grouped by entry) into accounting update events.</summary>
    internal interface ILedgerServiceDataConverter
    {
        Task<IEnumerable<IAccountingUpdateEvent<IAccountingPayload>>> ProcessAsync(LedgerPeriodContext periodContext, IEnumerable<IGrouping<Guid, LedgerEntryItem>> ledgerEntries, CancellationToken cancellationToken);
    }
}
