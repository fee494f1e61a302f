/*
 * Creates invoices for one company chosen by the user, then generates accounting entries for them.
 * The user picks a company and fills in the creation parameters; cancelling either dialog (a null
 * result) ends the command with nothing created. The created invoice ids feed straight into
 * CreateInvoiceEntriesForCompanies for that single company, and a reload message is published at
 * the end.
 */
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.EInvoicing;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Exceptions;
using CalneLia.Kernel.Invoices.Models;
using System.Collections.Generic;
using System.Linq;
using CalneLia.MireVan.Services.Models.EInvoicing;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    internal class CreateInvoicesCommand : CommandBase
    {
        private readonly IEInvoicingEntriesView view;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;
        private readonly InvoicesService invoicesService;
        private readonly List<EInvoicingCompany> companies;

        public CreateInvoicesCommand(
            IEInvoicingEntriesView view,
            IEInvoicingDialogBoxDisplayService dialogBoxService,
            InvoicesService invoicesService,
            List<EInvoicingCompany> companies)
        {
            this.view = view;
            this.dialogBoxService = dialogBoxService;
            this.invoicesService = invoicesService;
            this.companies = companies;
        }

        public override void Execute()
        {
            var eCompany = dialogBoxService.ChooseCompany(companies);
            if (eCompany == null)
            {
                return;
            }

            var company = new Company()
            {
                InstitutionId = eCompany.InstitutionId,
                Code = eCompany.Code,
                Name = eCompany.Name,
                CorporateName = eCompany.CorporateName,
                Siren = eCompany.Siren,
                Siret = eCompany.Siret,
            };

            var createInvoicesParameters = this.view.EditCreateInvoicesParameters();
            if (createInvoicesParameters == null)
            {
                return;
            }
            try
            {
                // The returned ids are the only link between the two service calls.
                var createdInvoicesId = this.invoicesService.CreateInvoicesForCompany(company, createInvoicesParameters);

                // Entry creation is skipped when no invoice was created.
                if (createdInvoicesId.Any())
                {
                    this.invoicesService.CreateInvoiceEntriesForCompanies(new List<Company>() { company }, createdInvoicesId);
                }
            }
            catch (AccountingPeriodsDoesNotExistsException)
            {
                // Only the missing-accounting exception is caught; any other exception leaves
                // Execute before the reload message is published.
                this.dialogBoxService.NotifyUserNoAccountingForCompany(company.Code, company.Name);
            }

            // Published after success or after a handled missing-accounting error, but not after
            // either cancel.
            EventAggregator.Instance.Publish(new ReloadInvoiceEntriesMessage());
        }
    }
}
