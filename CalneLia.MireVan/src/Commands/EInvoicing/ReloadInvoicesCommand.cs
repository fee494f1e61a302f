/*
 * Fills the invoices grid with the invoices of every company the view starts with. It passes their
 * institution ids to the repository and sends the result through the data table mapper.
 */
using CalneLia.Core.Model.EInvoicing;
using CalneLia.Core.Services;
using CalneLia.MireVan.Forms.EInvoicing;
using CalneLia.MireVan.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;


namespace CalneLia.MireVan.Commands.EInvoicing
{
    #region Using Directives

    #endregion

    internal class ReloadInvoicesCommand : CommandBase
    {
        #region Fields

        private readonly IEInvoicingView view;
        private readonly IInvoicesRepository invoicesService;
        private readonly InvoiceEntityDataTableMapper mapper;

        #endregion

        #region Constructors

        public ReloadInvoicesCommand(
            IEInvoicingView view,
            IInvoicesRepository invoicesService,
            InvoiceEntityDataTableMapper mapper)
        {
            this.view = view;
            this.invoicesService = invoicesService;
            this.mapper = mapper;
        }

        #endregion

        #region Command Methods

        public override void Execute()
        {
            var companies = this.view.GetInitialCompanies();
            // Null when the view gives no company list, and that null is what the repository
            // receives.
            List<Guid> companyIds = companies?.Select(c => c.InstitutionId).ToList();

            // The second argument is passed as true on every reload.
            List<IInvoiceEntity> invoices = this.invoicesService.GetInvoicesForCompaniesByInstitutionId(companyIds, true);
            var data = this.mapper.CreateTable(invoices);
            this.view.SetInvoices(data);
        }
        #endregion
    }
}
