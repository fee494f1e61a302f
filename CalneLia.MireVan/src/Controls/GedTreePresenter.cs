/*
 * Drives a tree view of document items: it reacts to the view's selection, keeps two toolbar
 * commands in step with the selected item and the current company context, and exchanges folder
 * and context messages with other parts of the screen through an event aggregator. The constructor
 * builds one GedService and hands it to both GedLibrary and the template command, so a company
 * code set through SetCompanyCodeGed is seen by all three. The view receives the command
 * dictionary only when it raises Load. SetEventAggregator has to run before the first selection
 * change, because the selection handler publishes through the aggregator and each item command
 * also needs the aggregator.
 */
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Commands;
using CalneLia.MireVan.Commands.Ged;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Model.Site;
using CalneLia.SystemWrapper.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CalneLia.MireVan.Controls
{
    public class GedTreePresenter : Presenter<IGedTreeView>
    {
        private Services.Models.Ged.GedExtensions GedExtensions { get; }
        private Services.Models.Ged.GedLibrary GedLibrary { get; }
        public GedService GedService { get; }
        GedDialogBoxDisplayService GedDialogBoxDisplayService { get; }
        RightsManagementService RightsManagementService { get; }
        EventAggregator EventAggregator { get; set; }

        private Dictionary<CommandName, ICommand> Commands { get; }

        public GedTreePresenter(IGedTreeView view) : base(view)
        {
            // The log file is named Ged.log and sits in the application's temporary folder.
            Log4NetLogger logger = new Log4NetLogger("FileLogger", Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Ged.log"));
            GedService = new GedService(logger, new FileSystem(), SiteCoala.siteCoalaClass._LeSite().ContactsService, SiteCoala.siteCoalaClass._LeSite().LinkUpService);
            GedDialogBoxDisplayService = new GedDialogBoxDisplayService();
            RightsManagementService = new RightsManagementService();
            GedExtensions = new Services.Models.Ged.GedExtensions();
            GedLibrary = new Services.Models.Ged.GedLibrary(GedExtensions, GedService);
            // Commands are created last because the template command captures GedService and
            // GedLibrary, which must exist by then.
            Commands = CreateCommands();
            View.Load += (s, e) => OnViewLoading();
            View.SelectedItemChanged += (s, e) => OnViewSelectedItemChanged(e);
        }

        public enum CommandName
        {
            OpenInExplorer,
            ApplyTemplate
        }

        private Dictionary<CommandName, ICommand> CreateCommands()
        {
            // Both commands start disabled, and each CheckItemFunction decides which items the
            // command applies to: OpenInExplorer accepts only non-null Directory items, and
            // ApplyTemplate accepts only items that GedLibrary reports as a root application or
            // root company item.
            return new Dictionary<CommandName, ICommand>
            {
                { CommandName.OpenInExplorer, new OpenGedItemInExplorerCommand { IsEnabled = false, ShortcutKey = System.Windows.Forms.Keys.F6, Icon = CoalaImage.GetResourceFromName("open_folder_24"), ToolTip = "Ouvrir dans l'explorateur de fichiers", CheckItemFunction = item => item != null && item.Type == GedItemType.Directory } },
                { CommandName.ApplyTemplate, new ApplyTemplateGedItemCommand(GedService, GedLibrary, GedDialogBoxDisplayService) { IsEnabled = false, Icon = CoalaImage.GetResourceFromName("document_settings_24"), ToolTip = "Appliquer un modèle", CheckItemFunction = item => item != null && GedLibrary.IsRootApplicationOrRootCompanyItem(item) } }
            };
        }
        public void SetCompanyCodeGed(string companyCode)
        {
            GedService?.SetCompanyCodeGed(companyCode);
        }

        /// <summary>
        /// Besides subscribing this presenter's handlers, the aggregator is copied into every
        /// GedItemCommand so the commands can publish their own messages; commands of other types
        /// are skipped.
        /// </summary>
        public void SetEventAggregator(EventAggregator eventAggregator)
        {
            EventAggregator = eventAggregator;
            eventAggregator.Subscribe<GedFolderOpenedMessage>(OnGedItemOpened);
            eventAggregator.Subscribe<GedItemChangedMessage>(OnGedItemChanged);
            eventAggregator.Subscribe<GedContextChangedMessage>(OnGedContextChanged);
            Commands.Values.ToList().ForEach(c => { if (c is GedItemCommand command) { command.EventAggregator = eventAggregator; } });
        }

        /// <summary>
        /// The title joins the role display name and the code, for example "Sales (C01)"; a null
        /// role gives " (C01)". ApplyTemplate is hidden when the right is missing, and nothing in
        /// this class shows it again.
        /// </summary>
        private void OnGedContextChanged(GedContextChangedMessage message)
        {
            View.SetTitle(message.CompanyRole?.DisplayName + " (" + message.CompanyCode + ")");
            UpdateCommandsContext(message);

            if (!RightsManagementService.HasGedTemplatesUseRight())
            {
                View.HideCommands(new List<CommandName> { CommandName.ApplyTemplate });
            }
        }

        private void OnGedItemOpened(GedFolderOpenedMessage message)
        {
            // The second argument is true only when the message came from the list; messages this
            // presenter publishes carry the Tree source.
            View.UpdateSelectedFolderItem(message.Item, message.Source == GedFolderOpenedMessage.MessageSource.List);
        }

        private void OnGedItemChanged(GedItemChangedMessage message)
        {
            // Items that are not a folder subtype, or null items, leave the tree untouched.
            if (message.Item != null && GedLibrary.IsFolderSubType(message.Item.Type))
            {
                View.UpdateFolderItem(message.Item);
            }
        }

        private void OnViewLoading()
        {
            View.SetCommands(Commands);
        }

        private void OnViewSelectedItemChanged(GedViewEventArgs e)
        {
            GedItem item = e.Item;
            // The raw item from the view is reloaded with updating and recursion before the
            // commands see it, so command checks run against the fully loaded item rather than the
            // view's copy.
            GedItem fullItem = GedService.InitializeItem(item, GedLoadItemUpdate.Yes, GedTreeRecurse.Yes);
            UpdateCommands(fullItem);
            // Only folders are announced; selecting any other item type just updates the commands.
            if (GedLibrary.IsFolderSubType(fullItem.Type))
            {
                EventAggregator.Publish(new GedFolderOpenedMessage(fullItem, GedFolderOpenedMessage.MessageSource.Tree));
            }
        }

        private void UpdateCommands(GedItem selectedItem)
        {
            Commands.Values.ToList().ForEach(c => UpdateCommand(c, selectedItem));
        }

        private void UpdateCommand(ICommand command, GedItem selectedItem)
        {
            if (command is GedItemCommand itemCommand)
            {
                itemCommand.Item = selectedItem;
            }
        }

        private void UpdateCommandsContext(GedContextChangedMessage message)
        {
            // Each GedItemCommand receives the company role, collaborator role and company code
            // from the message, replacing any earlier context.
            Commands.ToList().ForEach(kvp => UpdateCommandContext(kvp.Value, message));
        }

        private void UpdateCommandContext(ICommand command, GedContextChangedMessage message)
        {
            if (command is GedItemCommand itemCommand)
            {
                itemCommand.CompanyRole = message.CompanyRole;
                itemCommand.CollaboratorRole = message.CollaboratorRole;
                itemCommand.CompanyCode = message.CompanyCode;
            }
        }
    }
}
