// Stand-in for the maker's CalneLia.BusinessCloud.LedgerService library: only the members this project calls.
using System;

namespace CalneLia.BusinessCloud.LedgerService.Responses
{
    /// <summary>An item (line) of a ledger entry.</summary>
    public class LedgerEntryItem
    {
        public Guid Id { get; set; }
        public LedgerEntryReference LedgerEntry { get; set; }
    }
}
