// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class FinancialAccountJournal : AccountingObject
    {
        public DateTime LockEndDate { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string OriginalJournalType { get; set; }
        public string NormalizedJournalType { get; set; }
        public bool WithoutPagationDate { get; set; }
        public bool WithoutPropagationReference { get; set; }
        public int AccountingDocumentLength { get; set; }
        public string BankAccount { get; set; }
        public List<string> AccountsForbidden { get; set; }
    }
}
