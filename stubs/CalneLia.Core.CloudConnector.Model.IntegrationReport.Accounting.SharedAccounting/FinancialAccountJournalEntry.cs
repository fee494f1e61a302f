// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class FinancialAccountJournalEntry : AccountingObject
    {
        public List<EntryLine> EntryLines { get; set; } = new List<EntryLine>();
    }
}
