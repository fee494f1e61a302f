// Stand-in for the maker's billing-service package (CalneLia.Billing): only the members this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CalneLia.Billing.Model;

namespace CalneLia.Billing
{
    /// <summary>
    /// Plain stand-in of the billing service: it keeps its events and versions in its own log
    /// (BillingServiceImpl.log under the configured root, the file the module cleans up), stores no
    /// PDF and accounts no bill.
    /// </summary>
    public class BillingServiceImpl : IBillingService
    {
        private readonly BillingConfig config;

        public BillingServiceImpl(BillingConfig config)
        {
            this.config = config;
        }

        private string LogPath
        {
            get { return Path.Combine(string.IsNullOrEmpty(config.PathRoot) ? Path.GetTempPath() : config.PathRoot, "BillingServiceImpl.log"); }
        }

        public void AddEvent(BillingEvent billingEvent)
        {
            Append("EVENT", billingEvent.PeriodDate, billingEvent.BillingEntityCode,
                billingEvent.EventType + "\t" + billingEvent.User + "\t" + billingEvent.BillingRecordNumber + "\t" + billingEvent.EventLabel);
        }

        public bool ExtractPdfFromDatabase(int? billRecordNumber, string pdfFilePath)
        {
            return false;
        }

        public bool ExtractPdfElectroFromDatabase(int? billRecordNumber, string pdfFilePath)
        {
            return false;
        }

        public IEnumerable<Factures> GetAccountedBills(string billingEntityCode, DateTime? startDate, DateTime? endDate)
        {
            return new List<Factures>();
        }

        /// <summary>Writes the logged events of the entity whose period date falls in the range.</summary>
        public void ExtractBillingEventLog(string logFilePath, string billingEntityCode, DateTime? startDate, DateTime? endDate)
        {
            var lines = new List<string>();
            foreach (string line in ReadLog())
            {
                string[] parts = line.Split('\t');
                if (parts.Length < 4 || parts[1] != "EVENT") continue;
                if (!string.IsNullOrEmpty(billingEntityCode) && parts[3] != billingEntityCode) continue;
                if (parts[2].Length > 0)
                {
                    DateTime period = DateTime.ParseExact(parts[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    if (startDate.HasValue && period < startDate.Value.Date) continue;
                    if (endDate.HasValue && period > endDate.Value.Date) continue;
                }
                lines.Add(line);
            }
            File.WriteAllLines(logFilePath, lines);
        }

        public int GetLastNoEnregScx()
        {
            return ReadLog().Count(l => l.Split('\t').Length > 1 && l.Split('\t')[1] == "VERSION");
        }

        public void AddNewVersion()
        {
            Append("VERSION", null, "", (GetLastNoEnregScx() + 1).ToString(CultureInfo.InvariantCulture));
        }

        private IEnumerable<string> ReadLog()
        {
            return File.Exists(LogPath) ? File.ReadAllLines(LogPath) : new string[0];
        }

        private void Append(string kind, DateTime? period, string entity, string text)
        {
            File.AppendAllText(LogPath, DateTime.Now.ToString("s", CultureInfo.InvariantCulture) + "\t" + kind + "\t"
                + (period.HasValue ? period.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : "") + "\t"
                + (entity ?? "") + "\t" + text + Environment.NewLine);
        }
    }
}
