// Stand-in for the maker's CalneLia.BusinessCloud.LedgerService library: only the members this project calls.
using System;
using CalneLia.BusinessCloud.LedgerService.Models;

namespace CalneLia.BusinessCloud.LedgerService.Responses
{
    /// <summary>A period of a financial year.</summary>
    public class FinancialYearPeriod
    {
        public Guid Id { get; set; }
        public PeriodsPeriodPostingType PeriodPostingType { get; set; }
    }
}
