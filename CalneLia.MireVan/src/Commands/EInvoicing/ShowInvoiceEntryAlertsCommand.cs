/*
 * Opens the alerts view for the invoice selected in the e-invoicing entries view. It does nothing
 * when no company is current or when the invoice id is null or empty.
 */
using CalneLia.Kernel.Invoices.Models;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services.Models.EInvoicing;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    internal class ShowInvoiceEntryAlertsCommand : CommandBase
    {
        private readonly IEInvoicingEntriesView view;

        public ShowInvoiceEntryAlertsCommand(IEInvoicingEntriesView view)
        {
            this.view = view;
        }

        public override void Execute()
        {
            EInvoicingCompany currentCompany = view.CurrentCompany;
            if (currentCompany == null)
                return;
            string invoiceId = view.CurrentInvoiceId;
            if (string.IsNullOrEmpty(invoiceId))
                return;

            // Copies the six identifying fields of the view's company model into a kernel Company,
            // the type the alerts view takes. That company is then passed along with the invoice
            // id, the entry date and the row index.
            Company company = new Company()
            {
                InstitutionId = currentCompany.InstitutionId,
                Code = currentCompany.Code,
                Name = currentCompany.Name,
                CorporateName = currentCompany.CorporateName,
                Siren = currentCompany.Siren,
                Siret = currentCompany.Siret
            };
            view.OpenInvoiceEntryAlertsView(company, invoiceId, view.CurrentEntryDate, view.CurrentRowIndex);
        }
    }
}
