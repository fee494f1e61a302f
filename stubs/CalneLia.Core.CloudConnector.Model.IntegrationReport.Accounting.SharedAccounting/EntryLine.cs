// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    /// <summary>A line of a shared accounting entry.</summary>
    public class EntryLine
    {
        public Guid Uuid { get; set; }
        public DateTime Date { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public string Comment { get; set; }
        public string Description { get; set; }
        public string OriginalDocumentReference { get; set; }
        public string AccountReferenceForJournal { get; set; }
        public string FinancialAccountJournalReference { get; set; }
        public string FinancialAccountReference { get; set; }
        public LineStatus Status { get; set; }
        public string AttachmentReference { get; set; }
        public string AttachmentOrigin { get; set; }
        public string LetteringReference { get; set; }
        public double? Quantity { get; set; }
        public List<DeadLine> DeadLines { get; set; }
        public List<AnalyticalSection> AnalyticalSections { get; set; }

        /// <summary>"axe:code:amount" for each section, comma separated.</summary>
        public string GetAnalyticalSectionString()
        {
            return AnalyticalSections == null ? string.Empty
                : string.Join(",", AnalyticalSections.Select(s => $"{s.Axe}:{s.Code}:{s.Amount.ToString(CultureInfo.InvariantCulture)}"));
        }

        /// <summary>The sections string; a single section taking the whole amount is written without its amount.</summary>
        public string GetAnalyticalSectionString(decimal amount)
        {
            if (AnalyticalSections == null || AnalyticalSections.Count == 0) return string.Empty;
            if (AnalyticalSections.Count == 1 && AnalyticalSections[0].Amount == amount) return $"{AnalyticalSections[0].Axe}:{AnalyticalSections[0].Code}";
            return GetAnalyticalSectionString();
        }
    }
}
