/*
 * Declares the dialog for one invoice entry's alerts, identified by company, invoice id, date and
 * row index. Alerts go in through SetAlerts, or NoData when there are none, and come back through
 * GetAlerts. Dirty, DialogResult and FormClosing expose how the dialog is left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    /// <summary>The alerts and errors of one invoice entry, the alerts to approve.</summary>
    public interface IEInvoicingEntryAlertsView : IView
    {
        Company Company { get; }
        string InvoiceId { get; }
        DateTime Date { get; }
        int RowIndex { get; }
        bool Dirty { get; }
        DialogResult DialogResult { get; }

        void NoData();
        void SetAlerts(List<InvoiceEntryAlert> alerts);
        List<InvoiceEntryAlert> GetAlerts();

        event FormClosingEventHandler FormClosing;
    }
}
