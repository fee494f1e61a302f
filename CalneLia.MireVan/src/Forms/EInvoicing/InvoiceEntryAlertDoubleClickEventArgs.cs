using System;
using CalneLia.Kernel.Invoices.Models;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    /// <summary>The alerts cell of an entry was double-clicked.</summary>
    public class InvoiceEntryAlertDoubleClickEventArgs : EventArgs
    {
        public Company Company { get; set; }
        public string InvoiceId { get; set; }
        public DateTime Date { get; set; }
        public int RowIndex { get; set; }
    }
}
