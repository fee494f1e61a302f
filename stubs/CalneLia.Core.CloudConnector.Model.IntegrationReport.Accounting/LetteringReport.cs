// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Lettering;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    /// <summary>Lines lettered or unlettered, counted per letter.</summary>
    public class LetteringReport : ReportCounting
    {
        public Dictionary<string, UpdateCounters> Counters { get; } = new Dictionary<string, UpdateCounters>();

        public void AddDetail(AbstractLetteringExecuteResult result)
        {
            Count(For(Counters, result.Letter?.Letter), result.Success, result.Action);
            Details.Add($"{result.Action} lettrage {result.Letter?.Letter} ligne {result.LineUuid} : {result.Message}");
        }
    }
}
