// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Account;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    /// <summary>General accounts created.</summary>
    public class AccountReport : ReportCounting
    {
        public UpdateCounters Counters { get; } = new UpdateCounters();

        public void AddDetail(AbstractAccountExecuteResult result)
        {
            Count(Counters, result.Success, result.Action);
            Details.Add($"{result.Action} compte {result.Account?.ShortName} : {result.Message}");
        }
    }
}
