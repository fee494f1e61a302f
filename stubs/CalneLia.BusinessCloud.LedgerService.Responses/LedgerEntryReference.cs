// Stand-in for the maker's CalneLia.BusinessCloud.LedgerService library: only the members this project calls.
using System;

namespace CalneLia.BusinessCloud.LedgerService.Responses
{
    /// <summary>The ledger entry an item belongs to: its date, reference and journal.</summary>
    public class LedgerEntryReference
    {
        public Guid Id { get; set; }
        public DateTime Date { get; set; }
        public string Reference { get; set; }
        public string JournalCode { get; set; }
    }
}
