// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    public class PeriodReport : ReportCounting
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool PeriodFound { get; set; }
        public Dictionary<string, UpdateCounters> Counters { get; } = new Dictionary<string, UpdateCounters>();
    }
}
