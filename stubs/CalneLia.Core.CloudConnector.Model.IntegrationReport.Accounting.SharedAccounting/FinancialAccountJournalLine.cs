// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class FinancialAccountJournalLine : AccountingObject
    {
        public string FinancialAccountJournalReference { get; set; }
        public string FinancialAccountReference { get; set; }
        public string TradingAccountReference { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public string Comment { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public string Currency { get; set; }
        public string LineType { get; set; }
        public LineStatus Status { get; set; }
        public string OriginalDocumentReference { get; set; }
        public string AttachmentOrigin { get; set; }
        public string AttachmentReference { get; set; }
        public string LetteringReference { get; set; }

        /// <summary>What the line adds to its entry's balance: debit minus credit.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public decimal SoldeContribution => Debit - Credit;
    }
}
