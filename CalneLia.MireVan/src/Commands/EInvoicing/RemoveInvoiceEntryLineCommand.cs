/*
 * Removes the current entry line from its invoice entry through a schema update on the invoices
 * service. It then replaces the row in the entries view and moves the selection one row up in the
 * same column. Row, column, invoice, date and line id are all read from the view before the
 * update, so the refresh uses the position the user acted on.
 */
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Exceptions;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;
using System.Collections.Generic;
using System.Linq;


namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    #endregion

    internal class RemoveInvoiceEntryLineCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingEntriesView view;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;
        private readonly InvoicesService invoicesService;
        private readonly InvoiceEntryDataTableMapper mapper;

        #endregion

        #region Constructors

        public RemoveInvoiceEntryLineCommand(
            IEInvoicingEntriesView view,
            IEInvoicingDialogBoxDisplayService dialogBoxService,
            InvoicesService invoicesService,
            InvoiceEntryDataTableMapper mapper)
        {
            this.view = view;
            this.dialogBoxService = dialogBoxService;
            this.invoicesService = invoicesService;
            this.mapper = mapper;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            var row = this.view.CurrentRowIndex;
            // -1 means there is no current row, so nothing is read or changed.
            if (row == -1)
                return;
            var column = this.view.CurrentColumnIndex;
            var invoiceId = this.view.CurrentInvoiceId;
            var entryDate = this.view.CurrentEntryDate;
            var entryLineId = this.view.CurrentEntryLineId;
            var company = this.view.GetInitialCompanies().FirstOrDefault(i => i.InstitutionId == this.view.CurrentCompanyId);
            // Without a company matching the current company id the command ends silently.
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
                // The entry is found by company, invoice id, its date and the line id. The last
                // two arguments are true and null on every call.
                var updatedInvoiceEntry = this.invoicesService.UpdateInvoiceEntrySchemaForCompany(selectedCompany, invoiceId, entryDate, entryLineId, true, null);
                var dataTable = this.mapper.CreateTable(new List<InvoiceEntry> { updatedInvoiceEntry }, new List<Company> { selectedCompany });
                this.view.UpdateEntry(row, invoiceId, dataTable);
                // Example: removing from row 5 leaves the cursor on row 4 in the same column.
                this.view.SelectCell(row - 1, column);
            }
            catch (InvoiceEntryInvalidOperationException ioex)
            {
                // The operation code carried by the exception chooses the message. This catch must
                // stay before the general one, which turns any other exception into the
                // update-failed message.
                this.dialogBoxService.NotifyUserInvoiceEntryInvalidOperation(ioex.OperationCode);
            }
            catch
            {
                this.dialogBoxService.NotifyUserUpdateEntryFailed();
            }
        }

        #endregion
    }
}
