/*
 * Records the accounting entries of the invoices selected in the entries view for the selected
 * companies. It first checks that at least one invoice is selected and that every selected status
 * is Accepted. The per-invoice results are folded into one of three messages.
 * ReloadInvoiceEntriesMessage is published afterwards whenever the checks pass, failure included.
 */
using CalneLia.Core.Model.RecordResults;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.EInvoicing;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models.EInvoicing;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;
using System.Collections.Generic;
using System.Linq;


namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    #endregion

    internal class RecordInvoiceEntriesCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingEntriesView view;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;
        private readonly InvoicesService invoicesService;

        #endregion

        #region Constructors

        public RecordInvoiceEntriesCommand(
            IEInvoicingEntriesView view,
            IEInvoicingDialogBoxDisplayService dialogBoxService,
            InvoicesService invoicesService)
        {
            this.view = view;
            this.dialogBoxService = dialogBoxService;
            this.invoicesService = invoicesService;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            List<string> invoiceIds = this.view.SelectedInvoiceIds;
            if (invoiceIds == null || invoiceIds.Count == 0)
            {
                this.dialogBoxService.NotifyUserToSelectInvoice();
                return;
            }

            List<string> selectedStatuses = this.view.SelectedStatuses;
            // A null status list fails the check, but an empty one passes because All is true on
            // an empty sequence. Statuses are compared as strings against the enum name.
            bool selectionValid = selectedStatuses != null && selectedStatuses.All(s => s == InvoiceEntryStatus.Accepted.ToString());

            if (!selectionValid)
            {
                this.dialogBoxService.NotifyUserToSelectOnlyValidEntries();
                return;
            }

            List<EInvoicingCompany> selectedVisibleCompanies = this.view.SelectedCompanies;
            // Stays null when the view returns no company list. The copies carry no Siren or
            // Siret.
            List<Company> selectedCompanies = selectedVisibleCompanies?.Select(c => new Company
            {
                InstitutionId = c.InstitutionId,
                Code = c.Code,
                Name = c.Name,
                CorporateName = c.CorporateName,
            }).ToList();

            try
            {
                var recordingResults = this.invoicesService.RecordInvoiceEntriesForCompanies(selectedCompanies, invoiceIds);

                // Example: results [ok, ok] give success, [fail, fail] give failure and [ok, fail]
                // give partial success. An empty result list counts as success, because both All
                // checks are true and the first one wins.
                if (recordingResults.All(r => r.IsSuccess))
                {
                    this.dialogBoxService.NotifyUserRecordEntriesSucceeded();
                }
                else if (recordingResults.All(r => !r.IsSuccess))
                {
                    this.dialogBoxService.NotifyUserRecordEntriesFailed();
                }
                else
                {
                    this.dialogBoxService.NotifyUserRecordEntriesPartialSucceeded();
                }
            }
            catch
            {
                // Any exception from recording is shown as a full failure, with no partial result.
                this.dialogBoxService.NotifyUserRecordEntriesFailed();
            }

            // Envoyer un message pour recharger les écritures.
            EventAggregator.Instance.Publish(new ReloadInvoiceEntriesMessage());
        }

        #endregion
    }
}
