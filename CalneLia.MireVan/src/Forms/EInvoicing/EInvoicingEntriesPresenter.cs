/*
 * Presents the e-invoicing entries screen: it turns view events into service calls, named commands
 * and aggregator messages. The constructor builds every service and the command dictionary, then
 * subscribes to the view's events. Load sets up the account query engine and hands the commands to
 * the view. It then reloads the entries, opens the viewer and subscribes to single-entry reload
 * messages, which the closing handler removes again. An edited cell goes through the invoices
 * service and comes back as a one-row table that replaces the row in the grid. Disposal of the
 * view saves the service's data.
 */
using CalneLia.Core.Log;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.EInvoicing;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Commands.EInvoicing;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.EInvoicing;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Properties;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models.EInvoicing;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Renderer.DesignSystem;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Accounting;
using CalneLia.Kernel.Model.Site;
using CalneLia.Tools.Invoice.Model;
using System;
using System.Collections.Generic;
using System.IO;
using Constants = CalneLia.MireVan.Resources.Constants;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    /// <summary>
    /// One presenter serves one view; the command objects it creates hold that view and the shared
    /// services for the life of the form.
    /// </summary>
    internal class EInvoicingEntriesPresenter : Presenter<IEInvoicingEntriesView>
    {
        /// <summary>
        /// The same dialog service goes to every command that prompts the user and is also used
        /// here to report a failed entry update.
        /// </summary>
        private readonly IEInvoicingDialogBoxDisplayService dialogBoxDisplayService;

        /// <summary>
        /// Keys are the command names that the view and this class look up; each lookup uses the
        /// indexer, so a name that is not present throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, ICommand> commands;

        #region Propriétés

        /// <summary>
        /// Used only by the "IntegrateInvoicesFiles" command, which gets it at construction.
        /// </summary>
        private Core.Services.IInvoicesIntegrationService InvoicesIntegrationService { get; }
        private InvoicesService InvoicesService { get; }
        /// <summary>
        /// One mapper instance is shared by the reload, line-editing commands and the two
        /// row-refresh handlers below.
        /// </summary>
        private InvoiceEntryDataTableMapper Mapper { get; }

        #endregion Propriétés

        #region Constructeur

        /// <summary>
        /// Order matters here: the services and mapper must be assigned before CreateCommands runs,
        /// because the commands capture them at construction, and the view must already supply its
        /// initial companies.
        /// </summary>
        public EInvoicingEntriesPresenter(IEInvoicingEntriesView view, InvoicesService invoicesService)
            : base(view)
        {
            this.dialogBoxDisplayService = new EInvoicingDialogBoxDisplayService();

            this.InvoicesService = invoicesService;

            this.Mapper = new InvoiceEntryDataTableMapper();

            // Integration activity is logged to Invoices.log in the application's temp directory.
            var logger = new Log4NetLogger("FileLogger", Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Invoices.log"));

            // The site's invoices service is cast with "as", so if it is of another type the
            // integration service receives null.
            this.InvoicesIntegrationService = new InvoicesIntegrationService(SiteCoala.siteCoalaClass._LeSite().InvoicesService as Kernel.Invoices.InvoicesService, logger);

            // dictionnaire associant chaque nom de commande à sa commande concrète
            this.commands = this.CreateCommands();

            // s'abonner aux évènements déclenchés par la page en utilisant les fonctions génériques
            this.View.Load += (s, e) => this.LoadData();
            this.View.InvoiceContextChanged += (s, e) => this.OnInvoiceContextChanged();
            this.View.SelectionChanged += (s, e) => this.OnSelectionChanged();
            this.View.FilterChanged += (s, e) => this.OnFilterChanged();
            this.View.FormClosed += (s, e) => this.OnClosedForm();
            this.View.InvoiceEntryChanged += (s, e) => this.OnInvoiceEntryChanged(e);
            this.View.InvoiceEntryAlertDoubleClick += (s, e) => this.OnInvoiceEntryAlertDoubleClick(e);
            this.View.NewAccountNeeded += (s, e) => this.OnNewAccountNeeded(e);
            // Saving is tied to disposal, not to FormClosed, so the save runs after the closing
            // handler has released the commands and the viewer.
            this.View.Disposed += (s, e) => this.SaveData();
        }

        #endregion Constructeur

        #region Méthodes publiques

        /// <summary>
        /// chargement de la vue
        /// </summary>
        public void LoadData()
        {
            // init accounting account data
            this.View.SetAccountingDataQueryEngine(new AccountingDataQueryEngine(this.InvoicesService.AccountingService));

            // init UI
            this.View.SetCommands(this.commands);

            // Entries are loaded before the viewer opens, so the viewer can show an invoice from
            // the freshly loaded grid.
            this.commands["ReloadInvoiceEntries"].Execute();
            this.commands["OpenInvoiceViewer"].Execute();
            this.View.SetSettingsLoad();
            // The subscription is made on every Load and removed only in OnClosedForm, so each
            // load must be matched by one close.
            EventAggregator.Instance.Subscribe<ReloadInvoiceEntryMessage>(this.OnReloadInvoiceEntry);
        }

        /// <summary>
        /// sauvegarder les données chargées dans la vue
        /// </summary>
        private void SaveData()
        {
            // A null service means nothing is saved, and the method returns without an error.
            var service = this.InvoicesService;

            if (service != null)
                service.Save();
        }

        /// <summary>
        /// recuperer une commande
        /// </summary>
        /// <param name="commandName">nom de la commande</param>
        /// <returns></returns>
        public ICommand GetCommand(string commandName)
            => this.commands[commandName];

        #endregion Méthodes publiques

        #region Méthodes privées

        /// <summary>
        /// creation des commandes
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, ICommand> CreateCommands()
        {
            // Seven keys (reload, four filter buttons or checkboxes, and the to-be-accounted
            // checkbox) map to ReloadInvoiceEntriesCommand, so toggling any filter reloads the
            // grid. The three status buttons start unchecked. "CreateInvoiceEntry" and
            // "RecordInvoiceEntries" start disabled until OnSelectionChanged enables them.
            // "CreateNewAccount" has no icon or tooltip, because it runs only from
            // OnNewAccountNeeded. "RecordInvoiceChangeDate" and "ResetCheckboxToBeAccounted" get
            // their own mapper instances rather than the shared one.
            return new Dictionary<string, ICommand>
            {
                ["ToggleLeftSidePanelVisibility"] = new ToggleLeftSidePanelVisibilityCommand(this.View)
                {
                    IsEnabled = true,
                    Icon = Properties.Resources.box_arrow_left_24,
                    ToolTip = "Afficher / Masquer le panneau latéral de gauche",
                },
                // chargement des données affichées dans la vue
                ["ReloadInvoiceEntries"] = new ReloadInvoiceEntriesCommand(this.View, this.InvoicesService, this.Mapper)
                {
                    IsEnabled = true,
                    Icon = Properties.Resources.refresh_2_24,
                    ToolTip = "Recharger les écritures",
                },
                // mettre à jour les écritures de factures
                ["CreateInvoiceEntry"] = new CreateInvoiceEntryCommand(this.View, this.dialogBoxDisplayService, this.InvoicesService)
                {
                    IsEnabled = false,
                    Icon = Properties.Resources.form_refresh_24,
                    ToolTip = "Mise à jour des écritures"
                },
                //comptabiliser les écritures de factures
                ["RecordInvoiceEntries"] = new RecordInvoiceEntriesCommand(this.View, this.dialogBoxDisplayService, this.InvoicesService)
                {
                    IsEnabled = false,
                    Icon = Properties.Resources.ledger_arrow_right_24,
                    ToolTip = "Comptabiliser des écritures",
                },
                // afficher la liste des factures dans le navigateur
                ["OpenInvoicesView"] = new OpenInvoicesViewCommand(this.View)
                {
                    IsEnabled = true,
                    Icon = Properties.Resources.openReports_24_2,
                    ToolTip = "Afficher la liste des factures",
                },
                // afficher un aperçu de la facture sélectionnée dans le visionneur
                ["OpenInvoiceViewer"] = new OpenInvoiceViewerCommand(this.View)
                {
                    IsEnabled = true,
                    Icon = Properties.Resources.pdf_24,
                    ToolTip = "Afficher l'aperçu de la facture",
                },
                // ouverture d'une fenêtre de selection de période et des entreprise à traiter 
                ["CreateInvoices"] = new CreateInvoicesCommand(this.View, this.dialogBoxDisplayService, this.InvoicesService, this.View.GetInitialCompanies())
                {
                    IsEnabled = true,
                    Icon = Properties.Resources.plus_24,
                    ToolTip = "Créer des factures"
                },
                // ouverture des paramètres de l'application
                ["SettingInvoices"] = new OpenSettingsViewCommand(this.View)
                {
                    IsEnabled = true,
                    Icon = Properties.Resources.settings_24,
                    ToolTip = "Paramétrage"
                },
                //Reset de la position  de la fenêtre
                ["ResetInvoicesView"] = new ResetInvoicesViewCommand(this.View)
                {
                    IsEnabled = true,
                    Icon = Properties.Resources.duplicate_24,
                    ToolTip = "Restaure la position et les dimensions des fenêtres"
                },
                // creer un compte en cas de besoin dans l' IHM Saisie Intuitive
                ["CreateNewAccount"] = new CreateAccountComand(this.View, this.dialogBoxDisplayService, this.InvoicesService),
                ["ResetCompaniesFilter"] = new ResetCompaniesFilterCommand(this.View)
                {
                    IsEnabled = true,
                    Icon = Properties.Resources.bullet_list_24,
                    ToolTip = Constants.ToolTipButtonSelectedAllCompanies
                },
                //Filtres - écritures valides,à vérifier,incomplètes
                ["ResetCheckButtonEntries"] = new ReloadInvoiceEntriesCommand(this.View, this.InvoicesService, this.Mapper)
                {
                    IsEnabled = true,
                    Icon = DesignSystemResources.positive_24,
                    ToolTip = "Ecritures valides",
                    IsChecked = false
                },
                ["ResetWarnButtonEntries"] = new ReloadInvoiceEntriesCommand(this.View, this.InvoicesService, this.Mapper)
                {
                    IsEnabled = true,
                    Icon = DesignSystemResources.caution_24,
                    ToolTip = "Ecritures à vérifier",
                    IsChecked = false
                },
                ["ResetErrorButtonEntries"] = new ReloadInvoiceEntriesCommand(this.View, this.InvoicesService, this.Mapper)
                {
                    IsEnabled = true,
                    Icon = DesignSystemResources.negative_24,
                    ToolTip = "Ecritures incomplètes",
                    IsChecked = false
                },
                ["ResetCheckboxPurchase"] = new ReloadInvoiceEntriesCommand(this.View, this.InvoicesService, this.Mapper)
                {
                    IsEnabled = true,
                    ToolTip = Constants.ToolTipCheckBoxFiltrePurchase,
                },
                ["ResetCheckboxSale"] = new ReloadInvoiceEntriesCommand(this.View, this.InvoicesService, this.Mapper)
                {
                    IsEnabled = true,
                    ToolTip = Constants.ToolTipCheckBoxFiltreSales
                },
                ["ResetCheckboxNoDefined"] = new ReloadInvoiceEntriesCommand(this.View, this.InvoicesService, this.Mapper)
                {
                    IsEnabled = true,
                    ToolTip = Constants.ToolTipCheckBoxFiltreNoDefined,
                },
                ["RecordInvoiceEntryModel"] = new RecordInvoiceEntryModelCommand(this.View, this.dialogBoxDisplayService, this.InvoicesService, false),
                ["RecordAndCheckInvoiceEntryModel"] = new RecordInvoiceEntryModelCommand(this.View, this.dialogBoxDisplayService, this.InvoicesService, true),
                ["ShowInvoiceEntryAlerts"] = new ShowInvoiceEntryAlertsCommand(this.View),
                ["AddInvoiceEntryLine"] = new AddInvoiceEntryLineCommand(this.View, this.dialogBoxDisplayService, this.InvoicesService, this.Mapper)
                {
                    IsEnabled = true,
                    Icon = EditeurCoala.editeurCoalaClass._ImageDeNom_("ajouter.bmp"),
                    ToolTip = Properties.Resources.AddLine,
                },
                ["RemoveInvoiceEntryLine"] = new RemoveInvoiceEntryLineCommand(this.View, this.dialogBoxDisplayService, this.InvoicesService, this.Mapper)
                {
                    IsEnabled = true,
                    Icon = EditeurCoala.editeurCoalaClass._ImageDeNom_("supprimer.bmp"),
                    ToolTip = Properties.Resources.RemoveLine,
                },
                ["RecordInvoiceChangeDate"] = new RecordInvoiceChangeDateCommand(this.View, this.dialogBoxDisplayService, this.InvoicesService, new InvoiceEntryDataTableMapper()),
                ["ResetCheckboxToBeAccounted"] = new ReloadInvoiceEntriesCommand(this.View, this.InvoicesService, new InvoiceEntryDataTableMapper())
                {
                    IsEnabled = true,
                    ToolTip = Constants.ToolTipCheckBoxFiltreToBeAccounted,
                },
                ["IntegrateInvoicesFiles"] = new IntegrateInvoicesFilesCommand(this.View, this.dialogBoxDisplayService, this.InvoicesIntegrationService)
                {
                    IsEnabled = true,
                    Icon = Properties.Resources.import_24,
                    ToolTip = "Intégrer les factures présentes dans le répertoire",
                }
            };
        }

        /// <summary>
        /// fermeture du formulaire
        /// </summary>
        private void OnClosedForm()
        {
            // Unsubscribing first stops later reload messages from trying to update rows of a form
            // that is closing.
            EventAggregator.Instance.Unsubscribe<ReloadInvoiceEntryMessage>(this.OnReloadInvoiceEntry);
            // The view detaches from the commands, which stay alive in the dictionary until the
            // presenter itself is released.
            this.View.UnsubscribeCommands(this.commands);
            // The viewer opened in LoadData is closed together with the form.
            this.View.CloseInvoiceViewer();
        }

        /// <summary>
        /// contexte de facture changé
        /// </summary>
        /// <remarks>affiche la réference de la facture dans la barre de status</remarks>
        private void OnInvoiceContextChanged()
        {
            string invoiceId = this.View.CurrentInvoiceId;
            // The invoice is looked up by the view's current id, so an id the repository does not
            // know leaves the status bar as it was.
            IInvoiceEntity invoice = this.InvoicesService.InvoicesRepository.GetInvoiceById(invoiceId);
            if (invoice != null)
                this.View.StatusMessage($"Facture {invoice.Id} - {invoice.Date} - {invoice.Reference}");
            // The message is published even when no invoice was found, carrying whatever id the
            // view reported.
            EventAggregator.Instance.Publish(new InvoiceContextChangedMessage(invoiceId));
        }

        /// <summary>
        /// sélection de facture changée
        /// </summary>
        private void OnSelectionChanged()
        {
            // Both commands follow the selection count: with 0 invoices selected they are
            // disabled, and with 1 or more they are enabled.
            var ids = this.View.SelectedInvoiceIds;

            var createInvoiceEntriesCommand = this.commands["CreateInvoiceEntry"];
            if (createInvoiceEntriesCommand != null)
                createInvoiceEntriesCommand.IsEnabled = ids.Count > 0;

            var recordInvoiceEntriesCommand = this.commands["RecordInvoiceEntries"];
            if (recordInvoiceEntriesCommand != null)
                recordInvoiceEntriesCommand.IsEnabled = ids.Count > 0;
        }

        /// <summary>
        /// Exécution de la commande RecordInvoiceEntryModel
        /// </summary>
        public void OnRecordInvoiceEntryModel()
        {
            // Exposed so the view can trigger a model recording without holding the dictionary.
            this.commands["RecordInvoiceEntryModel"].Execute();
        }

        public void OnRecordAndCheckInvoiceEntryModel()
        {
            // Same model recording, but the command was built with true, the only difference from
            // the previous one.
            this.commands["RecordAndCheckInvoiceEntryModel"].Execute();
        }

        private void OnFilterChanged()
        {
            // A filter change only publishes a message, leaving the reload to whatever subscribes
            // to ReloadInvoiceEntriesMessage.
            EventAggregator.Instance.Publish(new ReloadInvoiceEntriesMessage());
        }

        /// <summary>
        /// Lors d'un chagement d'une écriture de facture
        /// </summary>
        /// <param name="e"></param>
        private void OnInvoiceEntryChanged(InvoiceEntryChangedEventArgs e)
        {
            // Any exception from the update or the mapping is caught; the user is notified and the
            // grid row keeps its previous content.
            try
            {
                // mettre à jour l'écriture de facture...
                var invoiceEntry = this.InvoicesService.UpdateInvoiceEntryForCompany(e.Company, e.InvoiceId, e.Date, e.LineId, e.FieldName, e.FieldValue);

                var companies = new List<Company>() { e.Company };
                // The mapper works on lists, so wrapping the single entry and its company yields a
                // table with exactly one row.
                var entries = new List<Kernel.Invoices.Models.Entry.InvoiceEntry>() { invoiceEntry };

                // ...puis l'afficher aussitôt dans la grille
                var table = this.Mapper.CreateTable(entries, companies);

                // The view replaces the row at RowIndex with that one-row table, without reloading
                // the whole grid.
                this.View.UpdateEntry(e.RowIndex, e.InvoiceId, table);
            }
            catch
            {
                this.dialogBoxDisplayService.NotifyUserUpdateEntryFailed();
            }
        }

        /// <summary>
        /// Affiche le formulaire contenant les détails sur le contrôle en anomalie bloquante et permet à l'utilisateur de les corriger en rechargeant l'entrée
        /// </summary>
        /// <param name="e"></param>
        private void OnInvoiceEntryAlertDoubleClick(InvoiceEntryAlertDoubleClickEventArgs e)
        {
            // Only opens the alerts view; any correction and row refresh happen there, not in this
            // handler.
            this.View.OpenInvoiceEntryAlertsView(e.Company, e.InvoiceId, e.Date, e.RowIndex);
        }

        /// <summary>
        /// création de compte comptable demandé
        /// </summary>
        /// <param name="e"></param>
        private void OnNewAccountNeeded(NewAccountNeededEventArgs e)
        {
            var command = this.commands["CreateNewAccount"];
            // The command runs synchronously, so its Result is ready as soon as Execute returns.
            command.Execute();
            // The cast relies on the dictionary holding a CreateAccountComand under
            // "CreateNewAccount".
            IAccountingAccount createdAccount = ((CreateAccountComand)command).Result;
            // With a null result the event args stay untouched, so the view sees the request as
            // not handled.
            if (createdAccount != null)
            {
                e.Handled = true;
                // Only the code, label, SIREN and SIRET of the new account are passed back to the
                // view.
                e.Account = new AccountInfos()
                {
                    Code = createdAccount.Code,
                    Name = createdAccount.Label,
                    Siren = createdAccount.GetSiren(),
                    Siret = createdAccount.GetSiret(),
                };
            }
        }

        /// <summary>
        /// Rechargement d'une facture
        /// </summary>
        /// <param name="message"></param>
        private void OnReloadInvoiceEntry(ReloadInvoiceEntryMessage message)
        {
            // Unlike OnInvoiceEntryChanged, the entry comes ready from the message and nothing is
            // written through the service; the row is only redrawn.
            var table = this.Mapper.CreateTable(new List<Kernel.Invoices.Models.Entry.InvoiceEntry> { message.Entry }, new List<Company> { message.Company });
            this.View.UpdateEntry(message.RowIndex, message.InvoiceId, table);
        }

        #endregion Méthodes privées
    }
}
