// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.TradingAccount;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    /// <summary>Third-party accounts created or updated, counted per collective account.</summary>
    public class TradingAccountReport : ReportCounting
    {
        public Dictionary<string, UpdateCounters> Counters { get; } = new Dictionary<string, UpdateCounters>();

        public void AddDetail(AbstractTradingAccountExecuteResult result, bool accountFound, bool accountLettrable)
        {
            var collective = result.TradingAccount?.SubsidiaryCollectiveAccountReference;
            Count(For(Counters, collective), result.Success, result.Action);
            Details.Add($"{result.Action} tiers {result.TradingAccount?.ShortName} (collectif {collective}{(accountFound ? "" : " introuvable")}{(accountLettrable ? ", lettrable" : "")}) : {result.Message}");
        }
    }
}
