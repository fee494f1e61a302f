/*
 * Prepares a move of the selected items. It refuses if any of them is read-only; otherwise it puts
 * their paths on the clipboard with the Move drop effect through CopyGedItemsCommand.SetClipboard.
 * The file-system watcher then stops raising events.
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
    /// <summary>Puts the selected files on the clipboard, to be moved where they are pasted.</summary>
    internal class CutGedItemsCommand : GedItemsCommand
    {
        public CutGedItemsCommand(GedService gedService, GedDialogBoxDisplayService gedDialogBoxDisplayService, FileSystemWatcher watcher, EventAggregator eventAggregator)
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
            if (Items == null || Items.Count == 0)
            {
                return;
            }

            // Only the first read-only item found is named in the notice, and the whole cut is
            // refused.
            var readOnlyItem = Items.FirstOrDefault(i => i.ReadOnly);
            if (readOnlyItem != null)
            {
                DialogBoxDisplayService.NotifyUserBeforeCopyPasteOperation(readOnlyItem.Text + " est en lecture seule.");
                return;
            }
            // Move is the one difference from the copy command, which uses Copy|Link.
            CopyGedItemsCommand.SetClipboard(Items, DragDropEffects.Move);
            Watcher.EnableRaisingEvents = false;
        }
    }
}
