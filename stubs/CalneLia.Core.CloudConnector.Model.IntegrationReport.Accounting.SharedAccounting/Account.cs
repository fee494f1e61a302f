// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class Account : AccountingObject
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
    }
}
