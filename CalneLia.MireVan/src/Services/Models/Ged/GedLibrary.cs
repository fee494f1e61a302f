using System.IO;
using System.Windows.Forms;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services.Models.Ged
{
    /// <summary>
    /// The document manager's rules on item types and its checks of the disk before a copy; a
    /// check that fails leaves its reason in GedMessError.
    /// </summary>
    public class GedLibrary
    {
        public GedLibrary(GedExtensions gedExtensions) : this(gedExtensions, null)
        {
        }

        public GedLibrary(GedExtensions gedExtensions, GedService gedService)
        {
            GedExtensions = gedExtensions;
            GedService = gedService;
        }

        public GedExtensions GedExtensions { get; }

        public GedService GedService { get; set; }

        public string GedMessError { get; set; } = string.Empty;

        /// <summary>The parts of the message a failed read-only check leaves in GedMessError.</summary>
        public string GedMessTestReadOnlyBeginningMess { get; set; } = string.Empty;
        public string GedMessTestReadOnlyTermDescrForItem { get; set; } = string.Empty;
        public string GedMessTestReadOnlyTermOperation { get; set; } = string.Empty;

        /// <summary>Whether a missing folder or file fails the read-only checks.</summary>
        public bool GedTestReadOnlyErrIfDirectoryNoExists { get; set; }
        public bool GedTestReadOnlyErrIfFileNoExists { get; set; }

        private bool ReadOnlyError(string kind, string path, string state)
        {
            GedMessError = GedMessTestReadOnlyBeginningMess + "le " + kind + " " + GedMessTestReadOnlyTermDescrForItem + " '" + path + "' " + GedMessTestReadOnlyTermOperation + " " + state + ".";
            return false;
        }

        /// <summary>The folder exists (or may be missing) and is not read-only.</summary>
        public bool TestReadOnlyDirectory(GedItem item)
        {
            GedMessError = string.Empty;
            var directory = new DirectoryInfo(item.Path);
            if (!directory.Exists)
            {
                return !GedTestReadOnlyErrIfDirectoryNoExists || ReadOnlyError("répertoire", item.Path, "n'existe pas");
            }
            return !directory.Attributes.HasFlag(FileAttributes.ReadOnly) || ReadOnlyError("répertoire", item.Path, "est en lecture seule");
        }

        /// <summary>The file exists (or may be missing) and is not read-only.</summary>
        public bool TestReadOnlyFile(GedItem item)
        {
            GedMessError = string.Empty;
            var file = new FileInfo(item.Path);
            if (!file.Exists)
            {
                return !GedTestReadOnlyErrIfFileNoExists || ReadOnlyError("fichier", item.Path, "n'existe pas");
            }
            return !file.IsReadOnly || ReadOnlyError("fichier", item.Path, "est en lecture seule");
        }

        public bool TestReadOnlyFileOrDirectory(GedItem item)
        {
            return Directory.Exists(item.Path) ? TestReadOnlyDirectory(item) : TestReadOnlyFile(item);
        }

        /// <summary>The item, and every file and folder under it, are not read-only.</summary>
        public bool TestReadOnlyGedItemAndSubDirectories(GedItem item)
        {
            if (!TestReadOnlyFileOrDirectory(item))
            {
                return false;
            }
            if (!Directory.Exists(item.Path))
            {
                return true;
            }
            foreach (var path in Directory.GetFileSystemEntries(item.Path, "*", SearchOption.AllDirectories))
            {
                if (!TestReadOnlyFileOrDirectory(new GedItem { Path = path }))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Files may be taken from this folder: a folder of the company's documents, not read-only.</summary>
        public bool IsFolderCanSupplyFilesToCopy(GedItem item)
        {
            return item != null && item.Type == GedItemType.Directory && !item.ReadOnly;
        }

        /// <summary>Files may be dropped in this folder: the company's documents or one of their folders, not read-only.</summary>
        public bool IsFolderCanReceiveFiles(GedItem item)
        {
            return item != null && (item.Type == GedItemType.Directory || item.Type == GedItemType.RootGedDocuments) && !item.ReadOnly;
        }

        /// <summary>The tree's node for a folder: its text, the item in its tag.</summary>
        public TreeNode CreateTreeNode(GedItem item)
        {
            var node = new TreeNode(item.Text) { Tag = item, Name = item.Path };
            if (item.Items != null && item.Items.Exists(i => IsFolderSubType(i.Type)))
            {
                node.Nodes.Add(new TreeNode());
            }
            return node;
        }

        /// <summary>A drag moves when the Shift key is down and a move is allowed, else it copies.</summary>
        public void SetDragEffect(DragEventArgs e)
        {
            if ((e.KeyState & 4) == 4 && (e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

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
