/*
 * Deletes the selected items through GedService after the user confirms, then reloads and
 * publishes the parent of the first item so the view shows what is left. A read-only item among
 * them cancels everything before any deletion. Before deleting, it publishes a
 * GedFileOpenedMessage with no file and stops the file-system watcher from raising events.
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
    /// <summary>Deletes the selected files and folders once the user confirms.</summary>
    internal class DeleteGedItemsCommand : GedItemsCommand
    {
        public DeleteGedItemsCommand(GedService gedService, GedDialogBoxDisplayService gedDialogBoxDisplayService, FileSystemWatcher watcher, EventAggregator eventAggregator)
        {
            GedService = gedService;
            DialogBoxDisplayService = gedDialogBoxDisplayService;
            Watcher = watcher;
            EventAggregator = eventAggregator;
        }

        private GedService GedService { get; }

        private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

        private FileSystemWatcher Watcher { get; }

        public override void Execute()
        {
            // Confirmation is asked before the read-only check, so the user may confirm and still
            // be refused.
            if (Items == null || Items.Count == 0 || !DialogBoxDisplayService.AskUserToConfirmItemsDeletion())
            {
                return;
            }

            var readOnlyItem = Items.FirstOrDefault(i => i.ReadOnly);
            if (readOnlyItem != null)
            {
                DialogBoxDisplayService.NotifyUserBeforeDeleteOperation(readOnlyItem.Text + " est en lecture seule.");
                return;
            }

            EventAggregator?.Publish(new GedFileOpenedMessage(null));
            Watcher.EnableRaisingEvents = false;
            // The parent is read before deleting, while the item is still in place, and only this
            // one parent is refreshed.
            var parent = Items[0].Parent;
            try
            {
                // Deletion stops at the first item that throws. Items before it stay deleted, and
                // the parent is still refreshed below.
                Items.ForEach(i => GedService.DeleteItem(i));
            }
            catch (Exception e)
            {
                DialogBoxDisplayService.NotifyUserDeleteOperationFailed(e.Message);
            }
            if (parent != null)
            {
                EventAggregator?.Publish(new GedItemChangedMessage(GedService.InitializeItem(parent, GedLoadItemUpdate.Always, GedTreeRecurse.Expanded)));
            }
        }
    }
}
