// Stand-in for the maker's CalneLia.BusinessCloud.LedgerService library: only the members this project calls.
using System;
using System.Collections.Generic;

namespace CalneLia.BusinessCloud.LedgerService.Responses
{
    /// <summary>A financial year of the ledger and its periods.</summary>
    public class FinancialYear
    {
        public Guid Id { get; set; }
        public DateTimeOffset StartDate { get; set; }
        public DateTimeOffset EndDate { get; set; }
        public List<FinancialYearPeriod> Periods { get; set; } = new List<FinancialYearPeriod>();
    }
}
