// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class AccountingJournal : AccountingObject
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
    }
}
