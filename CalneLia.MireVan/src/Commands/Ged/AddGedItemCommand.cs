/*
 * Lets the user pick a file and copies it into the folder in Item through GedService.PasteItemsIn,
 * then publishes the refreshed folder with the new file as the item to select. If a file of the
 * same name already exists, the command stops when that file is read-only and otherwise needs the
 * user's consent to overwrite it. Any exception along the way is reported as a failed add.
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
    /// <summary>Adds a file chosen by the user to the opened folder.</summary>
    internal class AddGedItemCommand : GedItemCommand
    {
        public AddGedItemCommand(GedService gedService, GedDialogBoxDisplayService gedDialogBoxDisplayService, EventAggregator eventAggregator)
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

            var filePath = DialogBoxDisplayService.SelectFile();
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            try
            {
                // For C:\Scans\a.pdf added to a folder at D:\Ged\Client, the target checked is
                // D:\Ged\Client\a.pdf.
                var destination = Path.Combine(Item.Path, Path.GetFileName(filePath));
                if (File.Exists(destination))
                {
                    // A read-only target cannot be replaced, so the user is told and no overwrite
                    // is offered.
                    if (new FileInfo(destination).IsReadOnly)
                    {
                        DialogBoxDisplayService.NotifyUserFileCanNotBeWrite(Path.GetFileName(filePath));
                        return;
                    }
                    if (!DialogBoxDisplayService.AskUserToConfirmOverwriteFile(Path.GetFileName(filePath)))
                    {
                        return;
                    }
                }
                // The paste runs only after any existing target has passed the checks above.
                var item = GedService.PasteItemsIn(Item, true, new List<string> { filePath }, SubstituteRtfDocument.Yes);
                EventAggregator?.Publish(new GedItemChangedMessage(item, item.Items?.Find(i => i.Path == Path.Combine(Item.Path, Path.GetFileName(filePath)))));
            }
            catch (Exception)
            {
                DialogBoxDisplayService.NotifyUserAddOperationFailed();
            }
        }
    }
}
