/*
 * Re-edits one invoice entry line in the entries grid and writes the result back into the same
 * row. Execute reads the current row, column, invoice, entry date, entry line and company from the
 * view, then rebuilds a Company from the matching initial company. It asks InvoicesService for the
 * updated entry and passes a callback through which the view edits rates and tax details. The
 * returned entry is mapped to a one-row table that replaces the grid row, and the selection moves
 * down one row.
 */
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;
using System.Linq;
using CalneLia.MireVan.Services.Models.EInvoicing;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    class AddInvoiceEntryLineCommand : CommandBase
    {
        private readonly IEInvoicingEntriesView view;
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxService;
        private readonly InvoicesService invoicesService;
        private readonly InvoiceEntryDataTableMapper mapper;

        public AddInvoiceEntryLineCommand(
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

        public override void Execute()
        {
            var index = this.view.CurrentRowIndex;
            // -1 is the no-row value: nothing is read or changed and no message is shown.
            if (index == -1)
            {
                return;
            }

            var column = this.view.CurrentColumnIndex;
            var invoiceId = this.view.CurrentInvoiceId;
            var entryDate = this.view.CurrentEntryDate;
            var entryLineId = this.view.CurrentEntryLineId;
            // The company is matched on InstitutionId against CurrentCompanyId in the view's
            // initial list; if none matches, the command exits silently.
            var eCompany = this.view.GetInitialCompanies().FirstOrDefault(i => i.InstitutionId == this.view.CurrentCompanyId);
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

            try
            {
                // The service calls this lambda with rates, excluding-tax detail and tax detail,
                // and it returns whatever the view's edit dialog produces; the dialog is reached
                // only through this callback.
                var newEntry = this.invoicesService.UpdateInvoiceEntrySchemaForCompany(
                    company,
                    invoiceId,
                    entryDate,
                    entryLineId,
                    false,
                    (rates, excludingTaxDetail, taxDetail) =>
                    {
                        return this.view.EditNewInvoiceEntryLineInfos(
                            rates,
                            excludingTaxDetail,
                            taxDetail
                        );
                    }
                );

                // Both lists hold a single element, so the table describes only this entry and its
                // company.
                var table = this.mapper.CreateTable(
                    new System.Collections.Generic.List<InvoiceEntry>() { newEntry },
                    new System.Collections.Generic.List<Company>() { company }
                );

                this.view.UpdateEntry(index, invoiceId, table);

                // Moves to the next row in the same column: after editing row 3, column 2, the
                // cell at row 4, column 2 is selected.
                this.view.SelectCell(index + 1, column);
            }
            catch
            {
                // Any failure from the service, the mapper or the view is reported with one
                // generic message and swallowed; if it happens before UpdateEntry, the grid row is
                // left as it was.
                this.dialogBoxService.NotifyUserUpdateEntryFailed();
            }
        }
    }
}
