/*
 * Generates accounting entries for the invoices selected in the entries view and reports the
 * outcome. Execute needs at least one selected invoice and converts the selected companies to
 * Company objects, or passes null when there are none. InvoicesService then returns one result per
 * invoice. The user sees a success, failure or partial-success message, and a
 * ReloadInvoiceEntriesMessage is published afterward whatever the outcome.
 */
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.EInvoicing;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Invoices;
using System.Linq;
using CalneLia.MireVan.Services.Models.EInvoicing;
using CalneLia.Kernel.Invoices.Models;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    internal class CreateInvoiceEntryCommand : CommandBase
    {
        private readonly IEInvoicingEntriesView view;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;
        private readonly InvoicesService invoicesService;

        public CreateInvoiceEntryCommand(
            IEInvoicingEntriesView view,
            IEInvoicingDialogBoxDisplayService dialogBoxService,
            InvoicesService invoicesService)
        {
            this.view = view;
            this.dialogBoxService = dialogBoxService;
            this.invoicesService = invoicesService;
        }

        public override void Execute()
        {
            var selectedInvoicesIds = this.view.SelectedInvoiceIds;
            // Null and empty selections both stop here with a prompt, and no reload message is
            // published.
            if (selectedInvoicesIds == null || selectedInvoicesIds.Count == 0)
            {
                dialogBoxService.NotifyUserToSelectInvoice();
                return;
            }

            var selectedCompanies = this.view.SelectedCompanies;
            // A null selection is passed on as null rather than an empty list; Siren and Siret are
            // not copied into these Company objects.
            var companies = selectedCompanies == null ? null :
                selectedCompanies
                    .Select(c => new Company()
                    {
                        InstitutionId = c.InstitutionId,
                        Code = c.Code,
                        Name = c.Name,
                        CorporateName = c.CorporateName,
                    })
                    .ToList();

            try
            {
                var results = this.invoicesService.CreateInvoiceEntriesForCompanies(companies, selectedInvoicesIds);

                // All on an empty result set is true, so no results counts as success; mixed
                // outcomes fall through to the partial branch.
                if (results
                    .All(r => r.IsSuccess))
                {
                    dialogBoxService.NotifyUserCreateInvoiceEntriesSucceeded();
                }
                else if (results
                    .All(r => r.IsSuccess == false))
                {
                    dialogBoxService.NotifyUserCreateInvoiceEntriesFailed();
                }
                else
                {
                    dialogBoxService.NotifyUserCreateInvoiceEntriesPartialSucceeded();
                }
            }
            catch
            {
                // Any exception is shown as a full failure, and the reload below still happens.
                dialogBoxService.NotifyUserCreateInvoiceEntriesFailed();
            }

            EventAggregator.Instance.Publish(new ReloadInvoiceEntriesMessage());
        }
    }
}
