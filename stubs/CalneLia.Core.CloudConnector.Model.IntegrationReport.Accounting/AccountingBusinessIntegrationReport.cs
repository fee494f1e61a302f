// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Linq;
using System.Text;
using CalneLia.Core.Log;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    /// <summary>What an accounting integration did: one part per kind of object.</summary>
    public class AccountingBusinessIntegrationReport : IBusinessIntegrationReport
    {
        public PeriodReport PeriodReport { get; set; }
        public JournalEntryReport JournalReport { get; set; }
        public AccountReport AccountReport { get; set; }
        public TradingAccountReport TradingAccountReport { get; set; }
        public LetteringReport LetteringReport { get; set; }

        private ReportCounting[] Parts => new ReportCounting[] { JournalReport, AccountReport, TradingAccountReport, LetteringReport };

        /// <summary>True when no part holds a result.</summary>
        public bool IsEmpty() => Parts.All(p => p == null || p.Details.Count == 0);

        /// <summary>The report as text: a title, the period and, when detailed, one line per result.</summary>
        public string ToString(bool detailed, string title, ILogger logger)
        {
            var sb = new StringBuilder();
            sb.AppendLine(title);
            if (PeriodReport != null) sb.AppendLine($"Exercice du {PeriodReport.StartDate:dd/MM/yyyy} au {PeriodReport.EndDate:dd/MM/yyyy}");
            foreach (var part in Parts.Where(p => p != null))
            {
                sb.AppendLine($"{part.GetType().Name} : {part.Details.Count}");
                if (detailed) part.Details.ForEach(d => sb.AppendLine("  " + d));
            }
            return sb.ToString();
        }
    }
}
