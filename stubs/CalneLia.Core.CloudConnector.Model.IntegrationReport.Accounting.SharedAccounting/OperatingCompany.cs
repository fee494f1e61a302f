// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class OperatingCompany : AccountingObject
    {
        public string Name { get; set; }
    }
}
