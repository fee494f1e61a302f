// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    /// <summary>A feed of resources of one kind.</summary>
    public class AccountingFeed
    {
        public AccountingFeed(string resourceKind, DateTime updated, List<AccountingObject> resources)
        {
            ResourceKind = resourceKind;
            Updated = updated;
            Resources = resources;
        }

        public string ResourceKind { get; set; }
        public DateTime Updated { get; set; }
        public List<AccountingObject> Resources { get; set; }
    }
}
