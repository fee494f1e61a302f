// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class AnalyticalSection
    {
        public string Axe { get; set; }
        public string Code { get; set; }
        public string Label { get; set; }
        public decimal Amount { get; set; }
    }
}
