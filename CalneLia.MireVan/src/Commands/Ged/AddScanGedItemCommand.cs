/*
 * Runs a scan into the folder held by Item. After the user agrees to scan and names the target
 * file in that folder, it asks about multi-page capture and then checks whether the file was
 * written. A missing file is reported as no scanner being available; otherwise the folder is
 * reloaded through GedService and published with the scanned file as the item to select.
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
    /// <summary>
    /// Adds a scanned document to the opened folder: the user names the image to create, and the
    /// scanner writes it; no scanner is known on this machine, which the user is told.
    /// </summary>
    internal class AddScanGedItemCommand : GedItemCommand
    {
        public AddScanGedItemCommand(GedService gedService, GedDialogBoxDisplayService gedDialogBoxDisplayService, EventAggregator eventAggregator)
        {
            GedService = gedService;
            DialogBoxDisplayService = gedDialogBoxDisplayService;
            EventAggregator = eventAggregator;
        }

        private GedService GedService { get; }

        private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

        public override void Execute()
        {
            if (Item == null || !DialogBoxDisplayService.AskUserToScanDocument())
            {
                return;
            }

            var filePath = DialogBoxDisplayService.SelectNewScanFile(Item.Path);
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            DialogBoxDisplayService.AskUserForMultiPagesDocument();
            // The file's existence is the sign, checked here, that a scan took place.
            if (!File.Exists(filePath))
            {
                DialogBoxDisplayService.NotifyUserScanOperationFailed("Aucun scanner n'est disponible.");
                return;
            }
            // Reloading the folder with its expanded subtree puts the new file in Items for the
            // lookup below.
            var item = GedService.InitializeItem(Item, GedLoadItemUpdate.Always, GedTreeRecurse.Expanded);
            EventAggregator?.Publish(new GedItemChangedMessage(item, item.Items?.Find(i => i.Path == filePath)));
        }
    }
}
