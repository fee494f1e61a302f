/*
 * Rebuilds the entries grid from the companies filtered in the view and the current type-status
 * filter, sorted by date. Besides direct execution it reruns on every ReloadInvoiceEntriesMessage,
 * which other commands publish after importing or recording. It therefore subscribes in its
 * constructor and stays subscribed until Unsubscribe is called.
 */
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.EInvoicing;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Services.Models.EInvoicing;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;
using System;
using System.Collections.Generic;
using System.Linq;


namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    #endregion

    internal class ReloadInvoiceEntriesCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingEntriesView view;
        private readonly InvoicesService invoicesService;
        private readonly InvoiceEntryDataTableMapper mapper;

        #endregion

        #region Constructors

        public ReloadInvoiceEntriesCommand(IEInvoicingEntriesView view, InvoicesService invoicesService, InvoiceEntryDataTableMapper mapper)
        {
            this.view = view;
            this.invoicesService = invoicesService;
            this.mapper = mapper;

            // Each instance subscribes its own handler here, so two instances both react to the
            // same message.
            EventAggregator.Instance.Subscribe<ReloadInvoiceEntriesMessage>(this.OnReloadInvoiceEntriesRequested);
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            List<EInvoicingCompany> selectedCompanies = this.view.GetFilteredCompanies();

            // Null when the view returns no filtered list. The copies carry no Siren or Siret.
            List<Company> companies = selectedCompanies?.Select(c => new Company
            {
                InstitutionId = c.InstitutionId,
                Code = c.Code,
                Name = c.Name,
                CorporateName = c.CorporateName
            }).ToList();

            List<InvoiceEntry> invoiceEntries = this.invoicesService.GetInvoiceEntriesForCompaniesByInstitutionId(companies, this.view.GetInvoiceEntryTypeStatusFilter());
            // Sorted ascending by date. List.Sort is not stable, so entries that share a date may
            // come out in any order.
            invoiceEntries.Sort((x, y) => DateTime.Compare(x.Date, y.Date));
            var invoices = this.mapper.CreateTable(invoiceEntries, companies);
            this.view.SetEntries(invoices);
        }

        public override void Unsubscribe()
        {
            EventAggregator.Instance.Unsubscribe<ReloadInvoiceEntriesMessage>(this.OnReloadInvoiceEntriesRequested);
        }

        #endregion

        #region Private Methods

        private void OnReloadInvoiceEntriesRequested(ReloadInvoiceEntriesMessage message)
        {
            // Ignores the message content and reruns the full reload.
            this.Execute();
        }

        #endregion
    }
}
