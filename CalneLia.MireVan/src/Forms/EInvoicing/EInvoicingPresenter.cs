/*
 * Drives the invoices view. On each Load it builds five named toolbar commands, hands them to the
 * view, and runs the reload command at once so the list is filled. The commands share this
 * presenter's mapper, dialog service and InvoicesService or its InvoicesRepository, and all but
 * CreateInvoices also receive the view.
 */
using System.Collections.Generic;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Commands.EInvoicing;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.EInvoicing;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Properties;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Invoices;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    public class EInvoicingPresenter : Presenter<IEInvoicingView>
    {
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxDisplayService;

        /// <summary>
        /// One mapper instance is passed to ReloadInvoicesCommand on every build of the commands.
        /// </summary>
        private InvoiceEntityDataTableMapper Mapper { get; }

        private InvoicesService InvoicesService { get; }

        public EInvoicingPresenter(IEInvoicingView view, InvoicesService invoicesService)
            : base(view)
        {
            this.dialogBoxDisplayService = new EInvoicingDialogBoxDisplayService();
            this.Mapper = new InvoiceEntityDataTableMapper();
            this.InvoicesService = invoicesService;
            base.View.Load += delegate
            {
                this.LoadData();
            };
        }

        /// <summary>
        /// Each call creates new command instances and replaces those held by the view. SetCommands
        /// runs before the reload, so the view already has its commands when the reload runs.
        /// </summary>
        public void LoadData()
        {
            Dictionary<string, ICommand> dictionary = this.CreateCommands();
            base.View.SetCommands(dictionary);
            // This key must match the one in CreateCommands, or the lookup throws
            // KeyNotFoundException.
            dictionary["ReloadInvoices"].Execute();
        }

        /// <summary>
        /// The keys are the names the view receives through SetCommands. Every command starts
        /// enabled and carries an icon and a French tooltip.
        /// </summary>
        private Dictionary<string, ICommand> CreateCommands()
        {
            // CreateInvoicesCommand gets null where the others get the view. GetInitialCompanies
            // is evaluated here, while the commands are built, not when the command runs.
            return new Dictionary<string, ICommand>
            {
                {
                    "ReloadInvoices",
                    new ReloadInvoicesCommand(base.View, this.InvoicesService.InvoicesRepository, this.Mapper)
                    {
                        IsEnabled = true,
                        Icon = Properties.Resources.refresh_2_24,
                        ToolTip = "Recharger les factures"
                    }
                },
                {
                    "CreateInvoices",
                    new CreateInvoicesCommand(null, this.dialogBoxDisplayService, this.InvoicesService, base.View.GetInitialCompanies())
                    {
                        IsEnabled = true,
                        Icon = Properties.Resources.plus_24,
                        ToolTip = "Créer des factures"
                    }
                },
                {
                    "EditInvoice",
                    new EditInvoiceCommand(base.View, this.dialogBoxDisplayService, this.InvoicesService.InvoicesRepository)
                    {
                        IsEnabled = true,
                        Icon = Properties.Resources.edit_2_24,
                        ToolTip = "Editer une facture"
                    }
                },
                {
                    "DeleteInvoice",
                    new DeleteInvoiceCommand(base.View, this.dialogBoxDisplayService, this.InvoicesService.InvoicesRepository)
                    {
                        IsEnabled = true,
                        Icon = Properties.Resources.cross_24,
                        ToolTip = "Supprimer une facture"
                    }
                },
                {
                    "ShowEntries",
                    new OpenInvoiceEntriesViewCommand(base.View)
                    {
                        IsEnabled = true,
                        Icon = Properties.Resources.openReports_24_2,
                        ToolTip = "Voir les écritures"
                    }
                }
            };
        }
    }
}
