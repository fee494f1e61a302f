using System;

namespace CalneLia.SfaConnector
{
    /// <summary>A ledger sync of one business: enabled when the business has a ledger tenant.</summary>
    internal interface ILedgerSyncContext
    {
        Guid BusinessId { get; }
        Guid TenantId { get; }
        bool Enabled { get; }
    }
}
