// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Entry;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Event;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    /// <summary>Entry lines integrated, counted per journal.</summary>
    public class JournalEntryReport : ReportCounting
    {
        public Dictionary<string, UpdateCounters> Counters { get; } = new Dictionary<string, UpdateCounters>();

        public void AddDetail(AbstractEventExecuteResult eventResult, AbstractLineExecuteResult lineResult)
        {
            var journal = lineResult.Line?.FinancialAccountJournalReference;
            Count(For(Counters, journal), eventResult.Success && lineResult.Success, eventResult.Action);
            Details.Add($"{eventResult.Action} journal {journal} ligne {lineResult.Line?.Uuid} : {(eventResult.Success ? lineResult.Message : eventResult.Message + " / " + lineResult.Message)}");
        }
    }
}
