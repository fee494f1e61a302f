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
    /// <summary>Puts the selected files on the clipboard, to be pasted as a copy.</summary>
    internal class CopyGedItemsCommand : GedItemsCommand
    {
        public CopyGedItemsCommand(FileSystemWatcher watcher)
        {
            Watcher = watcher;
        }

        private FileSystemWatcher Watcher { get; }

        public override void Execute()
        {
            if (Items == null || Items.Count == 0)
            {
                return;
            }
            SetClipboard(Items, DragDropEffects.Copy | DragDropEffects.Link);
            Watcher.EnableRaisingEvents = false;
        }

        /// <summary>The items' paths as a file drop list, with the drop effect the paste reads ("Preferred DropEffect").</summary>
        internal static void SetClipboard(List<GedItem> items, DragDropEffects effect)
        {
            var paths = new StringCollection();
            paths.AddRange(items.Select(i => i.Path).ToArray());
            var data = new DataObject();
            data.SetFileDropList(paths);
            data.SetData("Preferred DropEffect", new MemoryStream(BitConverter.GetBytes((int)effect)));
            Clipboard.SetDataObject(data, true);
        }
    }
}
