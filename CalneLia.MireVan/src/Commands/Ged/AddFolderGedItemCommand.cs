/*
 * Asks the user for a folder name, creates that folder inside Item through GedService, and
 * publishes a GedItemChangedMessage carrying the updated folder and the new child so the view can
 * select it. A null Item, or an empty or cancelled name, ends the command silently.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;

namespace CalneLia.MireVan.Commands.Ged
{
    /// <summary>Creates a folder, named by the user, in the opened folder.</summary>
    internal class AddFolderGedItemCommand : GedItemCommand
    {
        public AddFolderGedItemCommand(GedService gedService, GedDialogBoxDisplayService gedDialogBoxDisplayService, EventAggregator eventAggregator)
        {
            GedService = gedService;
            DialogBoxDisplayService = gedDialogBoxDisplayService;
            EventAggregator = eventAggregator;
        }

        private GedService GedService { get; }

        private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

        public override void Execute()
        {
            if (Item == null)
            {
                return;
            }

            var name = DialogBoxDisplayService.AskUserToEnterNewFolderName("Nouveau dossier");
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            try
            {
                var item = GedService.AddDirectoryIn(Item, name);
                // The new child is found by its full path; Find yields null if it is absent from
                // the returned item.
                EventAggregator?.Publish(new GedItemChangedMessage(item, item.Items?.Find(i => i.Path == Path.Combine(Item.Path, name))));
            }
            catch (InvalidOperationException e) when (e.Message.StartsWith("Directory already exists"))
            {
                // Only an InvalidOperationException whose message starts with that text counts as
                // a name clash. It has to be caught ahead of the general handler, which reports
                // every other failure.
                DialogBoxDisplayService.NotifyUserDirectoryAlreadyExists(name);
            }
            catch (Exception)
            {
                DialogBoxDisplayService.NotifyUserAddFolderOperationFailed();
            }
        }
    }
}
