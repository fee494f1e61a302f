// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
namespace CalneLia.Core.CloudConnector
{
    public class CloudConnectorResults
    {
        public UpdateCounters AccountsCounter { get; } = new UpdateCounters();
    public UpdateCounters EntriesCounter { get; } = new UpdateCounters();
        public UpdateCounters TradingAccountsCounter { get; } = new UpdateCounters();
        public UpdateCounters PeriodsCounter { get; } = new UpdateCounters();
    }
}
