// Stand-in for the maker's CalneLia.BusinessCloud.LedgerService library: only the members this project calls.
using System;

namespace CalneLia.BusinessCloud.LedgerService.Responses
{
    /// <summary>An item (line) of a ledger entry: its account, amounts and text.</summary>
    public class LedgerEntryItem
    {
        public Guid Id { get; set; }
        public LedgerEntryReference LedgerEntry { get; set; }
        public string LedgerAccountCode { get; set; }
        public string Description { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
    }
}
