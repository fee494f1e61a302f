// Stand-in for the maker's CalneLia.BusinessCloud.LedgerService library: only the members this project calls.
using System;

namespace CalneLia.BusinessCloud.LedgerService.Responses
{
    /// <summary>The ledger entry an item belongs to.</summary>
    public class LedgerEntryReference
    {
        public Guid Id { get; set; }
    }
}
