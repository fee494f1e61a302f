/*
 * Generates invoices for a list of companies, using one per-month count that the user enters once.
 * For each company it shows a wait message and calls CreateFakeInvoicesForCompany. A company
 * without accounting periods adds a line to an error text instead of stopping the loop, and that
 * text is shown in one dialog at the end. The view is cast to CompaniesForm for every dialog call,
 * so it must be that concrete form.
 */
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.EInvoicing;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Exceptions;
using CalneLia.Kernel.Invoices.Models;
using System.Collections.Generic;
using CalneLia.MireVan.Services.Models.EInvoicing;

namespace CalneLia.MireVan.Commands.EInvoicing
{
    internal class CreateCompaniesInvoicesCommand : CommandBase
    {
        #region Fields

        private readonly InvoicesService InvoicesService;

        private readonly ICompaniesView CompaniesView;

        private readonly List<EInvoicingCompany> Companies;

        #endregion Fields

        #region Constructor

        public CreateCompaniesInvoicesCommand
        (
            ICompaniesView companiesView,
            InvoicesService invoicesService,
            List<EInvoicingCompany> companies
        )
        {
            InvoicesService = invoicesService;

            Companies = companies;

            CompaniesView = companiesView;
        }

        #endregion

        #region Public methods

        public override void Execute()
        {
            var errors = string.Empty;
            // Asked once before the loop; the same count applies to every company.
            var count = ((CompaniesForm)CompaniesView).AskNumberOfInvoicesToCreatePerMonth();

            foreach (var eCompany in Companies)
            {
                var company = new Company()
                {
                    InstitutionId = eCompany.InstitutionId,
                    Code = eCompany.Code,
                    Name = eCompany.Name,
                    CorporateName = eCompany.CorporateName,
                    Siren = eCompany.Siren,
                    Siret = eCompany.Siret,
                };

                // Only the missing-accounting exception is handled. Any other exception ends the
                // loop and skips the remaining companies, and the errors collected so far are not
                // shown.
                try
                {
                    ((CompaniesForm)CompaniesView).NotifyWaitDialogCreationCompaniesInvoices("Création des factures pour le dossier " + company.Code + ", " + company.Name + "...");
                    InvoicesService.CreateFakeInvoicesForCompany(company, count);
                }
                catch (AccountingPeriodsDoesNotExistsException)
                {
                    // For a company with code C01, this appends a line naming C01 and the company
                    // name, ending in a newline, so the dialog lists one company per line.
                    errors = errors + "Pas de comptabilité pour le dossier " + company.Code + ", " + company.Name + System.Environment.NewLine;
                }
            }

            // Empty means every company succeeded or the list was empty, and no dialog appears.
            if (!string.IsNullOrEmpty(errors))
            {
                ((CompaniesForm)CompaniesView).NotifyErrorsCreationCompaniesInvoices(errors);
            }
        }

        #endregion Public methods
    }
}
