/*
 * Turns invoice entities into a DataTable named "Invoices", one row per invoice in list order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CalneLia.Core.Model.EInvoicing;

namespace CalneLia.MireVan.Mappers
{
    /// <summary>The invoices as the invoices grid's table (columns named as its data properties; Company holds the institution id).</summary>
    public class InvoiceEntityDataTableMapper
    {
        public DataTable CreateTable(List<IInvoiceEntity> invoices)
        {
            var table = new DataTable("Invoices");
            table.Columns.Add("Company", typeof(string));
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add("Reference", typeof(string));
            table.Columns.Add("Status", typeof(string));
            table.Columns.Add("InternalStatus", typeof(string));
            // A null list gives the columns with no rows.
            foreach (var invoice in invoices ?? new List<IInvoiceEntity>())
            {
                // The institution id goes in as text in the Company column; values are positional,
                // so they follow the column order above.
                table.Rows.Add(invoice.InstitutionId.ToString(), invoice.Id, invoice.Date, invoice.Reference, invoice.Status, invoice.InternalStatus);
            }
            return table;
        }
    }
}
