using System;
using System.Collections.Concurrent;
using CalneLia.Core.Model.Accounting;

namespace CalneLia.SfaConnector.Ledger
{
    /// <summary>
    /// One ledger sync: the business, its tenant (none: sync disabled), the financial year being
    /// synced and a context per accounting period, released when the sync ends.
    /// </summary>
    internal class LedgerSyncContext : ILedgerSyncContext, IDisposable
    {
        private readonly ConcurrentDictionary<string, LedgerPeriodContext> periods = new ConcurrentDictionary<string, LedgerPeriodContext>();
        private readonly Guid? tenantId;

        public LedgerSyncContext(Guid businessId, Guid? tenantId)
        {
            BusinessId = businessId;
            this.tenantId = tenantId;
        }

        public Guid BusinessId { get; }
        public Guid TenantId => tenantId ?? Guid.Empty;
        public bool Enabled => BusinessId != Guid.Empty && tenantId.HasValue;
        public Guid FinancialYearId { get; private set; }

        public void SetFinancialYearContext(Guid financialYearId)
        {
            FinancialYearId = financialYearId;
        }

        /// <summary>The context of the period, made on its first use.</summary>
        public LedgerPeriodContext TryAdd(IAccountingPeriod accountingPeriod)
        {
            return periods.GetOrAdd(accountingPeriod.CompanyCode + "|" + accountingPeriod.StartDate.ToString("yyyyMMdd"), _ => new LedgerPeriodContext(accountingPeriod, FinancialYearId));
        }

        public void Dispose()
        {
            periods.Clear();
        }
    }

    /// <summary>The accounting period a ledger sync writes into, and the financial year it reads.</summary>
    internal class LedgerPeriodContext
    {
        public LedgerPeriodContext(IAccountingPeriod accountingPeriod, Guid financialYearId)
        {
            AccountingPeriod = accountingPeriod;
            FinancialYearId = financialYearId;
        }

        public IAccountingPeriod AccountingPeriod { get; }
        public Guid FinancialYearId { get; }
    }
}
