/*
 * Loads an entry's alerts into the alerts view when it opens. On an OK close after any tick
 * changed, it writes them back through InvoicesService. Both paths build a fresh Company that
 * carries only the institution id, code, names, SIREN and SIRET of the view's company, and pass it
 * with the view's invoice id and date. After a successful update it publishes a
 * ReloadInvoiceEntryMessage with the returned entry and the view's row index. If the update
 * throws, the user is told through the dialog service.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.EInvoicing;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    internal class EInvoicingEntryAlertsPresenter : Presenter<IEInvoicingEntryAlertsView>
    {
        private readonly InvoicesService invoicesService;

        private readonly IEInvoicingDialogBoxDisplayService dialogBoxDisplayService;

        public EInvoicingEntryAlertsPresenter(IEInvoicingEntryAlertsView view, InvoicesService invoicesService)
            : base(view)
        {
            this.invoicesService = invoicesService;
            this.dialogBoxDisplayService = new EInvoicingDialogBoxDisplayService();
            // The handlers are attached here, so the presenter must exist before the form is shown
            // or Load is missed.
            base.View.Load += delegate
            {
                this.OnViewLoading();
            };
            base.View.FormClosing += delegate
            {
                this.OnViewClosing();
            };
        }

        private void OnViewLoading()
        {
            Company company = base.View.Company;
            if (company == null)
            {
                base.View.NoData();
                return;
            }
            Company requestCompany = new Company
            {
                InstitutionId = company.InstitutionId,
                Code = company.Code,
                Name = company.Name,
                CorporateName = company.CorporateName,
                Siren = company.Siren,
                Siret = company.Siret
            };
            List<InvoiceEntryAlert> invoiceEntryAlerts = this.invoicesService.GetInvoiceEntryAlerts(requestCompany, base.View.InvoiceId, base.View.Date);
            // A null result and an empty list both lead to NoData.
            if (invoiceEntryAlerts == null || invoiceEntryAlerts.Count == 0)
            {
                base.View.NoData();
            }
            else
            {
                base.View.SetAlerts(invoiceEntryAlerts);
            }
        }

        private void OnViewClosing()
        {
            // A Cancel or any other non-OK close drops the ticks without calling the service.
            if (base.View.DialogResult != DialogResult.OK)
            {
                return;
            }
            // Dirty stays false unless a check box changed, so pressing OK with nothing changed
            // makes no call.
            if (base.View.Dirty)
            {
                Company company = base.View.Company;
                if (company == null)
                {
                    return;
                }
                Company requestCompany = new Company
                {
                    InstitutionId = company.InstitutionId,
                    Code = company.Code,
                    Name = company.Name,
                    CorporateName = company.CorporateName,
                    Siren = company.Siren,
                    Siret = company.Siret
                };
                List<InvoiceEntryAlert> alerts = base.View.GetAlerts();
                // The message is published only after the update returns, so a failed update sends
                // no reload.
                try
                {
                    InvoiceEntry entry = this.invoicesService.UpdateInvoiceEntryAlerts(requestCompany, base.View.InvoiceId, base.View.Date, alerts);
                    EventAggregator.Instance.Publish(new ReloadInvoiceEntryMessage(requestCompany, base.View.InvoiceId, entry, base.View.RowIndex));
                }
                catch
                {
                    this.dialogBoxDisplayService.NotifyUserUpdateEntryFailed();
                }
            }
        }
    }
}
