/*
 * Flattens invoice entries into a grid table with one row per entry line. Each row repeats its
 * entry's own columns, and the company code is found by matching institution ids against the
 * companies list. Each call builds a new table, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;

namespace CalneLia.MireVan.Mappers
{
    /// <summary>
    /// The invoice entries as the entries grid's table: one row for each entry line, the entry's
    /// own columns repeated on each of its lines.
    /// </summary>
    public class InvoiceEntryDataTableMapper
    {
        /// <summary>
        /// A null entries list gives an empty table that still has all seventeen columns. A null
        /// companies list, or an entry with no matching company, leaves Company without a value. An
        /// entry with no lines adds no row.
        /// </summary>
        public DataTable CreateTable(List<InvoiceEntry> entries, List<Company> companies)
        {
            var table = new DataTable("InvoiceEntries");
            table.Columns.Add("CompanyId", typeof(Guid));
            table.Columns.Add("Company", typeof(string));
            table.Columns.Add("InvoiceId", typeof(string));
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add("Type", typeof(string));
            table.Columns.Add("Status", typeof(string));
            table.Columns.Add("Journal", typeof(string));
            table.Columns.Add("Reference", typeof(string));
            table.Columns.Add("ThirdParty", typeof(string));
            table.Columns.Add("LineId", typeof(string));
            table.Columns.Add("LineType", typeof(string));
            table.Columns.Add("AccountCode", typeof(string));
            table.Columns.Add("Label", typeof(string));
            table.Columns.Add("Debit", typeof(decimal));
            table.Columns.Add("Credit", typeof(decimal));
            table.Columns.Add("Alerts", typeof(int));
            table.Columns.Add("Comment", typeof(string));
            foreach (var entry in entries ?? new List<InvoiceEntry>())
            {
                // When several companies share the InstitutionId, the first one in the list wins.
                // The search is linear and runs once per entry, not once per line.
                var company = companies?.FirstOrDefault(c => c.InstitutionId == entry.InstitutionId);
                foreach (var line in entry.Lines)
                {
                    // Enums are stored as their names, and Alerts holds the number of alerts, not
                    // the alerts themselves. For example, an entry with three lines and two alerts
                    // gives three rows, each with Alerts set to 2.
                    table.Rows.Add(entry.InstitutionId, company?.Code, entry.InvoiceId, entry.Date, entry.Type.ToString(), entry.Status.ToString(),
                        entry.JournalCode, entry.Reference, entry.ThirdPartyName, line.Id, line.Type.ToString(), line.AccountCode, line.Label,
                        line.Debit, line.Credit, entry.Alerts.Count, entry.Comment);
                }
            }
            return table;
        }
    }
}
