// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class AccountLetter : AccountingObject
    {
        public string Letter { get; set; }
        public List<Guid> UuidLines { get; set; } = new List<Guid>();
    }
}
