// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using CalneLia.Core.Model.Accounting.Injector;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    /// <summary>A resource of the shared accounting feeds.</summary>
    public abstract class AccountingObject : IAccountingPayload
    {
        public Guid Uuid { get; set; }
        public string Key { get; set; }
        public string Title { get; set; }
        public DateTime Updated { get; set; }
        public string OperatingCompanyReference { get; set; }
    }
}
