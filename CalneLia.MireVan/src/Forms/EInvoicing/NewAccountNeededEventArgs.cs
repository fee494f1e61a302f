/*
 * Event data carrying an AccountInfos value and a settable Handled flag.
 */
using CalneLia.Kernel.Invoices.Models.Accounting;
using System;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    public class NewAccountNeededEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public AccountInfos Account { get; set; }
    }
}
