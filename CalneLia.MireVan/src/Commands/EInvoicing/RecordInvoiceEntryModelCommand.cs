/*
 * Records the current invoice's entries as a model for the company of the current row, after
 * confirmation, then offers to apply that model to the company's other invoices. The entries grid
 * is reloaded, through ReloadInvoiceEntriesMessage, only when the user accepts that offer. A
 * failed recording and any exception both end with the same failure message.
 */
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models;
using System.Linq;


namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    using Events;
    using Events.EInvoicing;

    #endregion

    internal class RecordInvoiceEntryModelCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingEntriesView view;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;
        private readonly InvoicesService invoicesService;
        /// <summary>
        /// Passed through unchanged to RecordInvoiceEntryModel. It defaults to false when the
        /// constructor is called without it.
        /// </summary>
        private readonly bool withCheck;

        #endregion

        #region Constructors

        public RecordInvoiceEntryModelCommand(
            IEInvoicingEntriesView view,
            IEInvoicingDialogBoxDisplayService dialogBoxService,
            InvoicesService invoicesService,
            bool withCheck = false)
        {
            this.view = view;
            this.dialogBoxService = dialogBoxService;
            this.invoicesService = invoicesService;
            this.withCheck = withCheck;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            if (!this.dialogBoxService.AskUserToConfirmRecordInvoiceEntryModel())
            {
                return;
            }

            var company = this.view.GetInitialCompanies().FirstOrDefault(i => i.InstitutionId == this.view.CurrentCompanyId);
            // Without a company matching the current company id the command ends with no message,
            // even after the user confirmed.
            if (company is null)
            {
                return;
            }

            var selectedCompany = new Company
            {
                InstitutionId = company.InstitutionId,
                Code = company.Code,
                Name = company.Name,
                CorporateName = company.CorporateName,
                Siren = company.Siren,
                Siret = company.Siret
            };

            try
            {
                // The type-status filter is read from the view here and read again for the
                // follow-up update.
                var recordingResult = this.invoicesService.RecordInvoiceEntryModel(
                    selectedCompany,
                    this.view.CurrentInvoiceId,
                    this.view.GetInvoiceEntryTypeStatusFilter(),
                    this.withCheck);
                if (!recordingResult.IsSuccess)
                {
                    this.dialogBoxService.NotifyUserRecordEntryModelFailed();
                }
                else if (this.dialogBoxService.AskUserToApplyModelToOthersInvoices(selectedCompany.Code))
                {
                    // Runs only when recording succeeded and the user agreed. It is scoped by the
                    // company, the filter, the current invoice id and the current account code.
                    this.invoicesService.UpdateInvoiceEntriesForCompaniesByInstitutionIdAndAccount(
                        selectedCompany,
                        this.view.GetInvoiceEntryTypeStatusFilter(),
                        this.view.CurrentInvoiceId,
                        this.view.CurrentAccountCode);

                    // Envoyer un message pour recharger les écritures.
                    EventAggregator.Instance.Publish(new ReloadInvoiceEntriesMessage());
                }
            }
            catch
            {
                this.dialogBoxService.NotifyUserRecordEntryModelFailed();
            }
        }

        #endregion
    }
}
