using System.IO;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services.Models.Ged
{
    /// <summary>
    /// The document manager's rules on item types and its checks of the disk before a copy; a
    /// check that fails leaves its reason in GedMessError.
    /// </summary>
    public class GedLibrary
    {
        public GedLibrary(GedExtensions gedExtensions, GedService gedService)
        {
            GedExtensions = gedExtensions;
            GedService = gedService;
        }

        public GedExtensions GedExtensions { get; }

        public GedService GedService { get; set; }

        public string GedMessError { get; set; } = string.Empty;

        public bool IsFolderSubType(GedItemType type)
        {
            return type == GedItemType.Directory || type == GedItemType.RootGedDocuments
                || type == GedItemType.RootOfficeDocuments || type == GedItemType.RootModels;
        }

        public bool IsFileSubType(GedItem item)
        {
            return item != null && (item.Type == GedItemType.File || item.Type == GedItemType.FileRtf
                || item.Type == GedItemType.FileArchive || item.Type == GedItemType.SingleFile);
        }

        public bool IsFileOrArchiveFileSubType(GedItem item)
        {
            return IsFileSubType(item) || item?.Type == GedItemType.ArchiveFile;
        }

        /// <summary>A root of the tree: the company's documents or the firm's ones.</summary>
        public bool IsRootApplicationOrRootCompanyItem(GedItem item)
        {
            return item != null && (item.Type == GedItemType.RootGedDocuments || item.Type == GedItemType.RootOfficeDocuments);
        }

        /// <summary>The item's folder exists, or is created; false with the reason when it can't be.</summary>
        public bool TestAndCreateDirectoryDocDestination(GedItem item)
        {
            GedMessError = string.Empty;
            if (item == null || string.IsNullOrEmpty(item.Path))
            {
                GedMessError = "Le répertoire de destination est inconnu.";
                return false;
            }
            try
            {
                Directory.CreateDirectory(item.Path);
                return true;
            }
            catch (IOException e)
            {
                GedMessError = "Le répertoire " + item.Path + " ne peut être créé : " + e.Message;
            }
            catch (System.UnauthorizedAccessException e)
            {
                GedMessError = "Le répertoire " + item.Path + " ne peut être créé : " + e.Message;
            }
            return false;
        }
    }
}
