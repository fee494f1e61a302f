// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    /// <summary>The feed of the published financial periods (financialPeriods.json).</summary>
    public class FinancialPeriodFeed
    {
        public FinancialPeriodFeed(string resourceKind, DateTime updated, List<FinancialPeriod> resources)
        {
            ResourceKind = resourceKind;
            Updated = updated;
            Resources = resources;
        }

        public string ResourceKind { get; set; }
        public DateTime Updated { get; set; }
        public List<FinancialPeriod> Resources { get; set; }
    }
}
