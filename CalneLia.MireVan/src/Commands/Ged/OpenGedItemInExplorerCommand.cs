/*
 * Opens the current item's folder through the shell when the item is an existing directory.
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
    /// <summary>Opens the folder in the file explorer.</summary>
    internal class OpenGedItemInExplorerCommand : GedItemCommand
    {
        public override void Execute()
        {
            // A null item, a file path or a folder that is no longer on disk ends the command
            // without any message.
            if (Item == null || !Directory.Exists(Item.Path))
            {
                return;
            }
            Process.Start(new ProcessStartInfo(Item.Path) { UseShellExecute = true });
        }
    }
}
