/*
 * Turns a list of bills into a DataTable named "Bills" with Id, Date, Reference, Amount and State
 * columns, one row per bill in list order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CalneLia.MireVan.Services.Models.Billing;

namespace CalneLia.MireVan.Mappers
{
    /// <summary>The bills as the grid's table (columns named as the grid's data properties).</summary>
    public class BillDataTableMapper
    {
        public DataTable CreateTable(List<Bill> bills)
        {
            var table = new DataTable("Bills");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add("Reference", typeof(string));
            table.Columns.Add("Amount", typeof(double));
            table.Columns.Add("State", typeof(string));
            // A null list yields the table with its columns and no rows; values go in by position,
            // so the order passed to Rows.Add must match the column order.
            foreach (var bill in bills ?? new List<Bill>())
            {
                table.Rows.Add(bill.Id, bill.Date, bill.Reference, bill.Amount, bill.State);
            }
            return table;
        }
    }
}
