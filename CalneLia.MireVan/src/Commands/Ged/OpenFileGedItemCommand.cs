/*
 * Opens the current item through the shell, but only when GedLibrary.IsFileOrArchiveFileSubType
 * accepts it; any other item is ignored. A failure to start is reported to the user through the
 * dialog service and is not thrown.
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
    /// <summary>Opens the file with the program the system gives its type.</summary>
    internal class OpenFileGedItemCommand : GedItemCommand
    {
        public OpenFileGedItemCommand(GedService gedService, GedLibrary gedLibrary, GedDialogBoxDisplayService gedDialogBoxDisplayService)
        {
            GedService = gedService;
            GedLibrary = gedLibrary;
            DialogBoxDisplayService = gedDialogBoxDisplayService;
        }

        private GedService GedService { get; }

        private GedLibrary GedLibrary { get; }

        private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

        public override void Execute()
        {
            if (!GedLibrary.IsFileOrArchiveFileSubType(Item))
            {
                return;
            }
            try
            {
                // UseShellExecute makes the system open the path with the program registered for
                // its type, instead of trying to run it as an executable.
                Process.Start(new ProcessStartInfo(Item.Path) { UseShellExecute = true });
            }
            catch (Exception)
            {
                // Any exception from the start is caught here, and the user is told the item's
                // Text, not its path.
                DialogBoxDisplayService.NotifyUserOpenFileOperationFailed(Item.Text);
            }
        }
    }
}
