/*
 * Reads and changes the document tree on disk through System.IO. GetRootItemsForCompany builds two
 * roots, the company's documents and the read-only firm documents, and fills both with
 * InitializeItem. InitializeItem turns folders and files into GedItem values and goes as deep as
 * its GedTreeRecurse argument asks. Rename, the read-only switch, new folders, pastes, models and
 * templates each change the disk first. They then reread the affected folder with
 * GedLoadItemUpdate.Always and GedTreeRecurse.Expanded, so folders the user had expanded stay
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;
using CalneLia.Kernel.Core.Common;
using CalneLia.SystemWrapper.IO;

namespace CalneLia.MireVan.Services
{
    /// <summary>
    /// The document manager's work on the disk: a company's documents are the files of the "doc"
    /// folder of the company's folder, the firm's ones those of the site's "doc" folder.
    /// </summary>
    public class GedService
    {
        /// <summary>
        /// A null logger is accepted: every log call in this class goes through the ?. operator.
        /// </summary>
        public GedService(ILogger logger, FileSystem fileSystem, IContactsService contactsService, object linkUpService)
        {
            Logger = logger;
            FileSystem = fileSystem;
            ContactsService = contactsService;
            LinkUpService = linkUpService;
            // Supplies the extension lists that classify files as RTF or archive in CreateFileItem
            // and PasteItemsIn.
            GedExtensions = new GedExtensions();
        }

        public ILogger Logger { get; }
        public FileSystem FileSystem { get; }
        private IContactsService ContactsService { get; }
        private object LinkUpService { get; }
        private GedExtensions GedExtensions { get; }
        private string CompanyCode { get; set; }

        public void SetCompanyCodeGed(string companyCode)
        {
            CompanyCode = companyCode;
        }

        /// <summary>The company's documents folder.</summary>
        public string GetCompanyDocumentsPath(string companyCode)
        {
            // The company code is used as the folder name as given; for code ACME this is the
            // local folders root, then ACME, then doc.
            return Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireDossiersLocal(), companyCode, "doc");
        }

        /// <summary>The roots of the tree: the company's documents, then the firm's.</summary>
        public List<GedItem> GetRootItemsForCompany(string companyCode, ICompanyRole company, ICollaboratorRole collaborator)
        {
            SetCompanyCodeGed(companyCode);
            var companyRoot = new GedItem { Type = GedItemType.RootGedDocuments, Text = "Documents du dossier", Path = GetCompanyDocumentsPath(companyCode) };
            // The firm root is marked read-only here; InitializeItem refreshes ReadOnly only for
            // plain Directory items, so this flag is kept.
            var officeRoot = new GedItem { Type = GedItemType.RootOfficeDocuments, Text = "Documents du cabinet", Path = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal(), "doc"), ReadOnly = true };
            // With GedTreeRecurse.Yes each root's subfolders are read, and their own subfolders
            // are listed but not read: a child is read with NoSubTree, which stops recursion. The
            // grandchildren are therefore left with null Items.
            return new List<GedItem> { InitializeItem(companyRoot, GedLoadItemUpdate.Yes, GedTreeRecurse.Yes), InitializeItem(officeRoot, GedLoadItemUpdate.Yes, GedTreeRecurse.Yes) };
        }

        /// <summary>
        /// Reads the item from the disk: its values, and for a folder its content (folders first,
        /// then files, each by name); sub-folders are read as deep as asked.
        /// </summary>
        public GedItem InitializeItem(GedItem item, GedLoadItemUpdate loadItem = GedLoadItemUpdate.Yes, GedTreeRecurse recurseExistingSubDirectories = GedTreeRecurse.No)
        {
            if (item == null)
            {
                // A null item gives null, so callers must check the result.
                return null;
            }
            if (IsFolder(item.Type))
            {
                var directory = new DirectoryInfo(item.Path);
                if (directory.Exists)
                {
                    // The date is refreshed for every folder type, roots included.
                    item.LastWriteTime = directory.LastWriteTime;
                    if (item.Type == GedItemType.Directory)
                    {
                        item.ReadOnly = directory.Attributes.HasFlag(FileAttributes.ReadOnly);
                    }
                    // An already loaded folder read with No keeps its children and only gets its
                    // date and flag refreshed. A folder whose Items is null is read whatever the
                    // value, and every other value rereads it.
                    if (loadItem == GedLoadItemUpdate.No && item.Items != null)
                    {
                        return item;
                    }
                    var previous = item.Items ?? new List<GedItem>();
                    var items = new List<GedItem>();
                    foreach (var sub in directory.GetDirectories().OrderBy(d => d.Name, StringComparer.CurrentCultureIgnoreCase))
                    {
                        // The previous children are matched by exact path only to carry over
                        // IsExpanded. Every child is rebuilt, so old children's loaded content is
                        // dropped unless the recursion below reads them again.
                        var old = previous.FirstOrDefault(i => i.Path == sub.FullName);
                        var child = new GedItem { Type = GedItemType.Directory, Text = sub.Name, Name = sub.Name, Path = sub.FullName, Parent = item, IsExpanded = old?.IsExpanded ?? false };
                        // Yes and SubTree always recurse, and Expanded recurses only into children
                        // that were expanded before. No and NoSubTree never recurse, so a new
                        // folder is never read under Expanded.
                        bool recurse = recurseExistingSubDirectories == GedTreeRecurse.Yes || recurseExistingSubDirectories == GedTreeRecurse.SubTree
                            || (recurseExistingSubDirectories == GedTreeRecurse.Expanded && child.IsExpanded);
                        if (recurse)
                        {
                            // Yes turns into NoSubTree so only one more level is read. SubTree and
                            // Expanded pass themselves down, reading the whole tree or following
                            // the chain of expanded folders.
                            InitializeItem(child, loadItem, recurseExistingSubDirectories == GedTreeRecurse.Yes ? GedTreeRecurse.NoSubTree : recurseExistingSubDirectories);
                        }
                        items.Add(child);
                    }
                    // Files come after folders, and both are sorted by name ignoring case under
                    // the current culture.
                    foreach (var file in directory.GetFiles().OrderBy(f => f.Name, StringComparer.CurrentCultureIgnoreCase))
                    {
                        items.Add(CreateFileItem(file, item));
                    }
                    item.Items = items;
                    // Initialized is set only when the folder exists.
                    item.Initialized = true;
                }
                else
                {
                    // A missing folder gets an empty list while its Initialized flag and date are
                    // left as they were.
                    item.Items = new List<GedItem>();
                }
            }
            else if (item.Type != GedItemType.None && File.Exists(item.Path))
            {
                var file = new FileInfo(item.Path);
                var loaded = CreateFileItem(file, item.Parent);
                // Values are copied onto the existing item instead of replacing it, so the tree's
                // references stay valid. Text, Name, Path and Parent are kept, while the type may
                // become FileRtf or FileArchive from the extension.
                item.Type = loaded.Type;
                item.Extension = loaded.Extension;
                item.ReadOnly = loaded.ReadOnly;
                item.Size = loaded.Size;
                item.LastWriteTime = loaded.LastWriteTime;
            }
            return item;
        }

        private GedItem CreateFileItem(FileInfo file, GedItem parent)
        {
            // The extension is lower-cased only for the lookup, so .RTF matches .rtf; the stored
            // Extension keeps its case. An extension found in both lists counts as RTF.
            var extension = file.Extension.ToLowerInvariant();
            var type = GedExtensions.ExtensionsRtf.Contains(extension) ? GedItemType.FileRtf
                : GedExtensions.ExtensionsArchive.Contains(extension) ? GedItemType.FileArchive : GedItemType.File;
            return new GedItem
            {
                Type = type,
                Text = file.Name,
                Name = file.Name,
                Path = file.FullName,
                Extension = file.Extension,
                ReadOnly = file.IsReadOnly,
                Size = file.Length,
                LastWriteTime = file.LastWriteTime,
                Parent = parent
            };
        }

        private static bool IsFolder(GedItemType type)
        {
            // Roots, the models root included, are read as folders; every other type is handled as
            // a file.
            return type == GedItemType.Directory || type == GedItemType.RootGedDocuments || type == GedItemType.RootOfficeDocuments || type == GedItemType.RootModels;
        }

        /// <summary>The parent folder read again, and in it the item of that path.</summary>
        private GedItem ReloadInParent(GedItem parent, string path)
        {
            // The returned item is found by path ignoring case, and is null when the path is no
            // longer in the parent.
            InitializeItem(parent, GedLoadItemUpdate.Always, GedTreeRecurse.Expanded);
            return parent.Items.FirstOrDefault(i => string.Equals(i.Path, path, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Renames a file or folder; the renamed item is returned in its parent read again.</summary>
        public GedItem RenameItem(GedItem item, string newName)
        {
            var folder = Path.GetDirectoryName(item.Path);
            // For C:\x\doc\a.txt renamed b.txt, the new path is C:\x\doc\b.txt.
            var newPath = Path.Combine(folder, newName);
            // Only Directory items are moved as folders; any other type is moved as a file.
            if (item.Type == GedItemType.Directory)
            {
                // An existing target is rejected before anything moves, so the disk stays
                // unchanged on that error.
                if (Directory.Exists(newPath))
                {
                    throw new InvalidOperationException("Directory already exists: " + newPath);
                }
                Directory.Move(item.Path, newPath);
            }
            else
            {
                if (File.Exists(newPath))
                {
                    throw new InvalidOperationException("File already exists: " + newPath);
                }
                File.Move(item.Path, newPath);
            }
            Logger?.Info("Rename " + item.Path + " to " + newPath);
            // Without a parent, a temporary Directory item for the containing folder is read so
            // that the renamed item can still be returned.
            return ReloadInParent(item.Parent ?? new GedItem { Type = GedItemType.Directory, Path = folder }, newPath);
        }

        public GedItem SetFileReadOnly(GedItem item)
        {
            return SetReadOnly(item, true);
        }

        public GedItem SetFileNotReadOnly(GedItem item)
        {
            return SetReadOnly(item, false);
        }

        private GedItem SetReadOnly(GedItem item, bool readOnly)
        {
            var file = new FileInfo(item.Path);
            // Throws when the path is not an existing file or is already in the requested state. A
            // folder path counts as missing here, and so does calling SetFileReadOnly on a file
            // that is already read-only.
            if (!file.Exists || file.IsReadOnly == readOnly)
            {
                throw new InvalidOperationException("File cannot be set " + (readOnly ? "read-only: " : "not read-only: ") + item.Path);
            }
            file.IsReadOnly = readOnly;
            // Same parent fallback as a rename, using the file's full path for the lookup.
            return ReloadInParent(item.Parent ?? new GedItem { Type = GedItemType.Directory, Path = file.DirectoryName }, file.FullName);
        }

        /// <summary>Deletes a file or a folder with its content.</summary>
        public void DeleteItem(GedItem item)
        {
            // The folder test comes first, and any path that is not an existing folder is deleted
            // as a file.
            if (Directory.Exists(item.Path))
            {
                // The recursive delete removes the folder with all its content.
                Directory.Delete(item.Path, true);
            }
            else
            {
                File.Delete(item.Path);
            }
            // Logged only after the delete succeeds, because an exception skips this line.
            Logger?.Info("Delete " + item.Path);
        }

        /// <summary>Creates a folder of that name in the item's folder; returns the folder read again.</summary>
        public GedItem AddDirectoryIn(GedItem item, string name)
        {
            var path = Path.Combine(item.Path, name);
            // An existing folder of that name is rejected, and nothing is created.
            if (Directory.Exists(path))
            {
                throw new InvalidOperationException("Directory already exists: " + path);
            }
            Directory.CreateDirectory(path);
            return InitializeItem(item, GedLoadItemUpdate.Always, GedTreeRecurse.Expanded);
        }

        /// <summary>
        /// Copies (or, for a cut, moves) the files and folders into the item's folder; an RTF
        /// document is then read-write as its substitute. Returns the folder read again.
        /// </summary>
        public GedItem PasteItemsIn(GedItem item, bool pasteCopy, List<string> filePaths, SubstituteRtfDocument substituteRTF)
        {
            // The target folder is created when missing, so a paste into a folder not yet on disk
            // still works.
            Directory.CreateDirectory(item.Path);
            // A null list counts as empty, which only rereads the folder.
            foreach (var source in filePaths ?? new List<string>())
            {
                // Trailing separators are trimmed so a folder path keeps its name: C:\in\Reports\
                // gives Reports, where Path.GetFileName alone would give an empty name.
                var destination = Path.Combine(item.Path, Path.GetFileName(source.TrimEnd(Path.DirectorySeparatorChar)));
                // A source pasted onto itself is skipped; otherwise a cut would copy it onto
                // itself and then delete it.
                if (string.Equals(Path.GetFullPath(source), Path.GetFullPath(destination), StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                if (Directory.Exists(source))
                {
                    // Folders are copied with their files overwriting same-named ones, and a cut
                    // deletes the source only after the copy finished.
                    CopyDirectory(source, destination);
                    if (!pasteCopy)
                    {
                        Directory.Delete(source, true);
                    }
                }
                else
                {
                    // An existing file of the same name is overwritten.
                    File.Copy(source, destination, true);
                    // The read-only flag is cleared only on RTF copies, and only when
                    // substituteRTF is neither No nor IgnoreSubstituteRtfDocument.
                    if (substituteRTF != SubstituteRtfDocument.No && substituteRTF != SubstituteRtfDocument.IgnoreSubstituteRtfDocument
                        && GedExtensions.ExtensionsRtf.Contains(Path.GetExtension(destination).ToLowerInvariant()))
                    {
                        new FileInfo(destination).IsReadOnly = false;
                    }
                    if (!pasteCopy)
                    {
                        File.Delete(source);
                    }
                }
                // Each pasted source is logged on its own; skipped ones are not logged.
                Logger?.Info((pasteCopy ? "Copy " : "Move ") + source + " to " + destination);
            }
            return InitializeItem(item, GedLoadItemUpdate.Always, GedTreeRecurse.Expanded);
        }

        /// <summary>Writes the content under that name in the item's folder; returns the folder read again.</summary>
        public GedItem PasteItemIn(GedItem item, string filename, MemoryStream contentData, SubstituteRtfDocument substituteRTF)
        {
            Directory.CreateDirectory(item.Path);
            // An existing file of that name is overwritten, and MemoryStream.ToArray writes the
            // whole stream whatever its position.
            File.WriteAllBytes(Path.Combine(item.Path, filename), contentData.ToArray());
            return InitializeItem(item, GedLoadItemUpdate.Always, GedTreeRecurse.Expanded);
        }

        /// <summary>Copies a folder (its files as the overwrite rule says) to the destination in the item's folder.</summary>
        public void CopyDirectoryIn(GedItem item, string sourcePath, string destinationPath, GedTreeRecurse createDirectoryDest, GedOverwriteFile overwriteFile, SubstituteRtfDocument substituteRTF)
        {
            // The destination path is used as given, and the folder is created when missing.
            Directory.CreateDirectory(destinationPath);
            foreach (var file in Directory.GetFiles(sourcePath))
            {
                var destination = Path.Combine(destinationPath, Path.GetFileName(file));
                // Only OverwriteIfFileExists replaces an existing file; any other value keeps it
                // and copies only new names.
                if (overwriteFile == GedOverwriteFile.OverwriteIfFileExists || !File.Exists(destination))
                {
                    File.Copy(file, destination, true);
                }
            }
            foreach (var directory in Directory.GetDirectories(sourcePath))
            {
                // Subfolders are copied with the same rules, to any depth.
                CopyDirectoryIn(item, directory, Path.Combine(destinationPath, Path.GetFileName(directory)), createDirectoryDest, overwriteFile, substituteRTF);
            }
        }

        /// <summary>Copies a file under that name into the item's folder, as the overwrite rule says.</summary>
        public void CopyFileIn(GedItem item, string sourcePath, string fileName, GedOverwriteFile overwriteFile, SubstituteRtfDocument substituteRTF)
        {
            var destination = Path.Combine(item.Path, fileName);
            // Same overwrite rule as CopyDirectoryIn, the file going into the item's folder.
            if (overwriteFile == GedOverwriteFile.OverwriteIfFileExists || !File.Exists(destination))
            {
                File.Copy(sourcePath, destination, true);
            }
        }

        /// <summary>
        /// Unlike CopyDirectoryIn, this always overwrites files of the same name.
        /// </summary>
        private static void CopyDirectory(string source, string destination)
        {
            Directory.CreateDirectory(destination);
            foreach (var file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(destination, Path.GetFileName(file)), true);
            }
            foreach (var directory in Directory.GetDirectories(source))
            {
                CopyDirectory(directory, Path.Combine(destination, Path.GetFileName(directory)));
            }
        }

        /// <summary>Copies the file to the path chosen; an empty path is a cancelled choice.</summary>
        public void SaveAsItem(GedItem item, string filePath)
        {
            // A null or empty path also counts as cancelled; an existing target is overwritten.
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }
            File.Copy(item.Path, filePath, true);
        }

        /// <summary>The paths of the file items.</summary>
        public List<string> GetFilePathsFromItems(List<GedItem> items)
        {
            // A null list gives an empty one. Folder items and paths with no file on disk are left
            // out, so roots drop out through File.Exists.
            return (items ?? new List<GedItem>()).Where(i => i.Type != GedItemType.Directory && File.Exists(i.Path)).Select(i => i.Path).ToList();
        }

        /// <summary>The item shown in the viewer: the file itself (no thumbnail is rendered here).</summary>
        public GedItem CreateThumbnailItem(GedItem item)
        {
            return item;
        }

        /// <summary>The firm's document models: the files of the site's "modeles" folder.</summary>
        public List<GedItemTemplate> GetItemTemplates()
        {
            var folder = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal(), "modeles");
            // A missing models folder gives no models.
            if (!Directory.Exists(folder))
            {
                return new List<GedItemTemplate>();
            }
            // Only the folder's own files are listed, sorted by full path, so the ged subfolder of
            // templates is never a model.
            return Directory.GetFiles(folder).OrderBy(f => f).Select(f => new GedItemTemplate { Name = Path.GetFileName(f), Path = f }).ToList();
        }

        /// <summary>A copy of the model under the name given in the item's folder; returns the folder read again.</summary>
        public GedItem AddItemFromTemplateIn(GedItem item, GedItemTemplate template, string fileName)
        {
            Directory.CreateDirectory(item.Path);
            // File.Copy here does not overwrite, so an existing file of that name makes the call
            // throw.
            File.Copy(template.Path, Path.Combine(item.Path, fileName));
            return InitializeItem(item, GedLoadItemUpdate.Always, GedTreeRecurse.Expanded);
        }

        /// <summary>The folder of the firm's GED templates: each template is a tree of folders in it.</summary>
        public string GetTemplatesPath()
        {
            // The same folder GedTemplatesManager reads its templates from.
            return Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal(), "modeles", "ged");
        }

        public List<string> GetTemplateNames()
        {
            var folder = GetTemplatesPath();
            // The direct subfolders' names, sorted, with none when the folder is missing.
            return Directory.Exists(folder) ? Directory.GetDirectories(folder).Select(Path.GetFileName).OrderBy(n => n).ToList() : new List<string>();
        }

        /// <summary>Creates in the item's folder the folders of the template missing there; returns the folder read again.</summary>
        public GedItem ApplyTemplate(GedItem item, string templateName)
        {
            var template = Path.Combine(GetTemplatesPath(), templateName);
            // Every folder of the template, at any depth, is recreated relative to the item. For
            // template T with folder T\Compta\Banque, the prefix is cut and the leading separator
            // trimmed, giving item.Path\Compta\Banque. Existing folders are left alone and
            // template files are not copied.
            foreach (var directory in Directory.GetDirectories(template, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.Combine(item.Path, directory.Substring(template.Length).TrimStart(Path.DirectorySeparatorChar)));
            }
            Logger?.Info("Apply template " + templateName + " to " + item.Path);
            // The folder is reread so the new folders appear, with expanded ones loaded.
            return InitializeItem(item, GedLoadItemUpdate.Always, GedTreeRecurse.Expanded);
        }
    }
}
