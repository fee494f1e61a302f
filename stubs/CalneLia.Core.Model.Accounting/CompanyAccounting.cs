// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.Core.Model.Accounting
{
    /// <summary>
    /// The financial years of a company: the period it was reached from, its last periods, and the
    /// periods created here (the host creates none on disk; they are kept for the company in memory).
    /// </summary>
    public class CompanyAccounting
    {
        private static readonly Dictionary<string, CompanyAccounting> companies = new Dictionary<string, CompanyAccounting>();
        private readonly IAccountingPeriod period;

        private CompanyAccounting(IAccountingPeriod period)
        {
            this.period = period;
        }

        public List<CreatedAccountingPeriod> CreatedPeriods { get; } = new List<CreatedAccountingPeriod>();

        public static CompanyAccounting Of(IAccountingPeriod period)
        {
            lock (companies)
            {
                var key = period.CompanyCode ?? "";
                if (!companies.TryGetValue(key, out var accounting)) companies[key] = accounting = new CompanyAccounting(period);
                return accounting;
            }
        }

        public bool PeriodExists(DateTime startDate, DateTime endDate)
        {
            var known = new[] { period }.Concat(period.GetLastPeriods(int.MaxValue) ?? new List<IAccountingPeriod>()).Select(p => (p.StartDate, p.EndDate))
                .Concat(CreatedPeriods.Select(p => (p.StartDate, p.EndDate)));
            return known.Any(p => p.StartDate == startDate && p.EndDate == endDate);
        }

        public CreatedAccountingPeriod CreatePeriod(DateTime startDate, DateTime endDate, Guid periodUuid)
        {
            var created = new CreatedAccountingPeriod { StartDate = startDate, EndDate = endDate, PeriodUuid = periodUuid };
            CreatedPeriods.Add(created);
            return created;
        }
    }

    /// <summary>A financial year created in a company's accounting.</summary>
    public class CreatedAccountingPeriod
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public Guid PeriodUuid { get; set; }
    }
}
