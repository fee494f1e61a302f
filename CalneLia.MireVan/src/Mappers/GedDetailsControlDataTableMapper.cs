/*
 * Turns the items of a GED folder into the details grid's rows, using the GED library to tell
 * folders from documents. A folder gets a folder icon, no size and the type "Dossier"; a document
 * gets its size in Ko and its extension.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Mappers
{
    /// <summary>
    /// The items of a GED folder as the details grid's table (columns named as the grid's data properties).
    /// The lock column shows the closed or open lock of the read-only commands.
    /// </summary>
    public class GedDetailsControlDataTableMapper
    {
        public GedDetailsControlDataTableMapper(GedLibrary gedLibrary)
        {
            GedLibrary = gedLibrary;
        }

        private GedLibrary GedLibrary { get; }

        public DataTable CreateTable(List<GedItem> items)
        {
            var table = new DataTable("GedItems");
            table.Columns.Add("Verrouillage", typeof(Image));
            table.Columns.Add("Extension", typeof(Image));
            table.Columns.Add("Nom", typeof(string));
            table.Columns.Add("Taille", typeof(string));
            table.Columns.Add("Type", typeof(string));
            table.Columns.Add("DateDeCreation", typeof(DateTime));
            table.Columns.Add("DateDeModification", typeof(DateTime));
            // A null list gives the columns with no rows.
            foreach (var item in items ?? new List<GedItem>())
            {
                var isFolder = GedLibrary.IsFolderSubType(item.Type);
                // Adding 1023 before dividing by 1024 rounds an integer size up: 0 bytes shows "0
                // Ko", 1 to 1024 bytes show "1 Ko", and 1025 shows "2 Ko". The creation date is
                // read from disk when the item is a document whose path exists; otherwise the last
                // write time fills that column too.
                table.Rows.Add(
                    CoalaImage.GetResourceFromName(item.ReadOnly ? "lockc_24" : "locko_24"),
                    CoalaImage.GetResourceFromName(isFolder ? "folder_16" : "document_16"),
                    item.Text,
                    isFolder ? string.Empty : (item.Size + 1023) / 1024 + " Ko",
                    isFolder ? "Dossier" : item.Extension,
                    item.Path != null && !isFolder && System.IO.File.Exists(item.Path) ? System.IO.File.GetCreationTime(item.Path) : item.LastWriteTime,
                    item.LastWriteTime);
            }
            return table;
        }
    }
}
