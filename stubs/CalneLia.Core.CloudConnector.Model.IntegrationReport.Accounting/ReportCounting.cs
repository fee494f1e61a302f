// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
using CalneLia.Core.Model.Accounting;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    /// <summary>Shared counting of the report parts: a counter per key and one text line per result.</summary>
    public abstract class ReportCounting
    {
        public List<string> Details { get; } = new List<string>();

        protected static void Count(UpdateCounters counters, bool success, UpdateAction action)
        {
            if (!success) counters.Errors++;
            else if (action == UpdateAction.ADD) counters.Added++;
            else if (action == UpdateAction.UPDATE) counters.Updated++;
            else counters.Deleted++;
        }

        protected static UpdateCounters For(Dictionary<string, UpdateCounters> counters, string key)
        {
            key = key ?? string.Empty;
            if (!counters.TryGetValue(key, out var c)) counters[key] = c = new UpdateCounters();
            return c;
        }
    }
}
