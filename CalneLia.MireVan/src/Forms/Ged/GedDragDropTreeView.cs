/*
 * Handles dropping document-management items onto a WinForms tree node, and highlights the node
 * under the cursor while the drag is in progress. DragOver finds the node at the cursor, saves the
 * colors of the first node it paints, and restores the node highlighted before it. DragDrop takes
 * the target item from the node's Tag and runs a chain of checks; each failing check shows a stop
 * message and ends the drop with the effect set to None. It then runs CanCopyOrOwerwriteFileCopy
 * up to three times, with the mode field set to ReadOnlyOrigine, then CountFileToOverwrite, then
 * ReadOnlyDestination, and copies each dragged item through the presenter's service, recording
 * every success in the shared drag data. State kept between calls includes the last event args,
 * the target item and its lazily loaded subtree, the overwrite count and choice, and the
 * highlighted node, which SetOldColorsAndNewElementsToLastNodeDroped restores and reloads after a
 * drop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CalneLia.MireVan.Controls;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.SystemWrapper.IO;

namespace CalneLia.MireVan.Forms.Ged;

public class GedDragDropTreeView
{
    /// <summary>
    /// Stores the four collaborators and sets the per-drag state: no target, no highlighted node,
    /// mode None, zero overwrites, and the overwrite choice set to ask.
    /// </summary>
    public GedDragDropTreeView(GedDatasToDrag gedDatasToDrag, GedExtensions gedExtensions, GedLibrary gedLibrary, GedTreePresenter presenter)
    {
        GedDatasToDrag = gedDatasToDrag;
        GedExtensions  = gedExtensions;
        GedLibrary     = gedLibrary;
        Presenter      = presenter;

        ItemTargetDirectory       = null;
        ItemTargetDirectoryLoaded = null;

        OldNode            = null;
        AreColorsAffected  = false;
        GedDestOrigReadOnly = GedDestOrigReadOnly.None;
        NbFilesToOverwrite = 0;
        OverwriteFiles     = GedOverwriteFile.AskToOverwriteIfFileExists;
    }

    #region Privates

    /// <summary>
    /// Last event args received by DragDrop or DragOver. TestReadOnlyGedItemOrig and
    /// CanCopyOrOwerwriteFileCopy read its Effect to detect a move, so it must be assigned before
    /// they run.
    /// </summary>
    private DragEventArgs DragEventArgs
    { get; set; }

    private GedDatasToDrag GedDatasToDrag
    { get; }

    private GedExtensions GedExtensions
    { get; }

    private GedLibrary GedLibrary
    { get; }

    private GedTreePresenter Presenter
    { get; }

    /// <summary>
    /// Number of same-named files already present at the destination. It is reset at the start of
    /// each CanCopyOrOwerwriteFileCopy pass and incremented in
    /// CountOverwriteFileCopyOneItemAndTest.
    /// </summary>
    private int NbFilesToOverwrite
    { get; set; }

    /// <summary>
    /// Set only here in the constructor and from the answer to the overwrite confirmation. DragDrop
    /// copies it into a local after the counting pass.
    /// </summary>
    private GedOverwriteFile OverwriteFiles
    { get; set; }

    /// <summary>
    /// Selects which optional checks the shared walk performs. ReadOnlyOrigine enables the origin
    /// read-only tests on a move, CountFileToOverwrite enables the confirmation dialog, and
    /// ReadOnlyDestination enables read-only tests on destination entries that already exist.
    /// </summary>
    private GedDestOrigReadOnly GedDestOrigReadOnly
    { get; set; }

    /// <summary>
    /// Node currently painted by DragOver. SetOldColorsAndNewElementsToLastNodeDroped sets it back
    /// to null.
    /// </summary>
    private TreeNode OldNode
    { get; set; }

    private GedItem ItemTargetDirectory
    { get; set; }

    /// <summary>
    /// Loaded with its subtree on first need by GetGedItemDestination, and cleared on every drop so
    /// that lookups do not reuse the tree from an earlier drop.
    /// </summary>
    private GedItem ItemTargetDirectoryLoaded
    { get; set; }

    /// <summary>
    /// Becomes true when the first highlight captures the colors. Nothing shown sets it back to
    /// false, so BackColorNode and ForeColorNode keep the colors of the first node highlighted by
    /// this instance and are used to restore every later node.
    /// </summary>
    private bool AreColorsAffected
    { get; set; }

    private System.Drawing.Color BackColorNode
    { get; set; }

    private System.Drawing.Color ForeColorNode
    { get; set; }
        
    /// <summary>
    /// Compares each dragged path to the destination, ignoring case, and returns true once any of
    /// them matches; for example, dragging "C:\Docs\A" onto a node whose path is "c:\docs\a" gives
    /// true.
    /// </summary>
    private bool IsPathOriginEqualPathDestination(string pathDestination)
    {
        var retour = false;

        foreach (var itemDragged in GedDatasToDrag.ItemsDragged)
        {
            if (!retour)
            {
                if (itemDragged.Path.ToLower() == pathDestination.ToLower())
                    retour = true;
            }
        }

        return retour;
    }

    /// <summary>
    /// Checks every dragged item in order and stops at the first failure, after showing a stop
    /// message. Each item must exist on disk, a directory must be allowed to supply files, and the
    /// kind found on disk must agree with the item's document-management type.
    /// </summary>
    private bool CanDirectoryOriginSupplyFilesAndBeMoved()
    {
        var retour = true; // Par défaut, c'est OK. Mais il suffit qu'un répertoire ne soit pas OK pour que sa valeur passe à false.

        var iFin       = GedDatasToDrag.ItemsDragged.Count;
        int indice;
        for (indice = 0; indice < iFin & retour; indice++)
        {
            var GedItemOrig = GedDatasToDrag.ItemsDragged[indice];

            bool isDirectoryOrig = false,
                 isFileOrig      = false;

            var filePathOrigine = GedItemOrig.Path;
            if (Directory.Exists(filePathOrigine))
            {
                isDirectoryOrig = true;

                if (!GedLibrary.IsFolderCanSupplyFilesToCopy(GedItemOrig))
                {
                    retour = false;
                    CoalaCommonDialog.MessageStop_("La copie de fichiers ne peut se faire : le répertoire d'origine '" + filePathOrigine + "' ne peut être déplacé.", "GED", null);
                }
            }
            else if (File.Exists(filePathOrigine))
            {
                isFileOrig = true;
            }
            else if (GedLibrary.IsFolderSubType(GedItemOrig.Type))
            {
                retour = false;
                CoalaCommonDialog.MessageStop_("La copie de fichiers ne peut se faire : le répertoire d'origine '" + filePathOrigine + "' ne peut être déplacé. Il n'existe pas.", "GED", null);
            }
            else
            {
                retour = false;
                CoalaCommonDialog.MessageStop_("La copie de fichiers ne peut se faire : le fichier d'origine '" + filePathOrigine + "' ne peut être déplacé. Il n'existe pas.", "GED", null);
            }

            // Second test for items that passed the first: a directory on disk typed as a file, or
            // a file on disk typed as a folder, is rejected.
            if (retour)
            {
                if (isDirectoryOrig)
                {
                    if (GedLibrary.IsFileSubType(GedItemOrig))
                    {
                        retour = false;
                        CoalaCommonDialog.MessageStop_("La copie de fichiers ne peut se faire : l'élément d'origine '" + filePathOrigine + "' ne peut être déplacé. C'est un répertoire. Dans la GED, il est défini comme fichier.", "GED", null);
                    }
                }
                else if (isFileOrig && GedLibrary.IsFolderSubType(GedItemOrig.Type))
                {
                    retour = false;
                    CoalaCommonDialog.MessageStop_("La copie de fichiers ne peut se faire : l'élément d'origine '" + filePathOrigine + "' ne peut être déplacé. C'est un fichier. Dans la GED, il est défini comme répertoire.", "GED", null);
                }
            }
        }

        return retour;
    }

    /// <summary>
    /// Walks the origin and all of its subdirectories recursively, comparing each one to the
    /// destination while ignoring case, and returns false on a match. Once a match is found, the
    /// remaining siblings are not visited. Example: origin C:\A and destination C:\A\B\C visit
    /// C:\A, then C:\A\B, then match C:\A\B\C, so the result is false.
    /// </summary>
    private bool DirSearch01(string filePathOrigine, string pathDestination)
    {
        var retour = true;

        if (filePathOrigine.ToLower() == pathDestination.ToLower())
        {
            retour = false;
            CoalaCommonDialog.MessageStop_("La copie de fichiers ne peut se faire : le dossier de destination est un sous-dossier du dossier source (" + filePathOrigine + ").", "GED", null);
        }
        else
        {
            foreach (var dirItemOrig in Directory.GetDirectories(filePathOrigine))
            {
                if (retour)
                    retour = DirSearch01(dirItemOrig, pathDestination);
            }
        }

        return retour;
    }

    /// <summary>
    /// DragDrop calls this only for a move. Dragged items that are not existing directories are
    /// skipped, and the loop stops at the first item whose tree contains the destination.
    /// </summary>
    private bool IsPathOriginWillNotBeMovedInOneSubDirectory(string pathDestination)
    {
        var retour = true;

        var iFin       = GedDatasToDrag.ItemsDragged.Count;
        int indice;
        for (indice = 0; indice < iFin & retour; indice++)
        {
            var itemDragged  = GedDatasToDrag.ItemsDragged[indice];
            var pathOrigine = itemDragged.Path;
            if (Directory.Exists(pathOrigine))
                retour = DirSearch01(pathOrigine, pathDestination);
        }

        return retour;
    }

    /// <summary>
    /// e.X and e.Y are screen coordinates, so they are converted to the client area of the sender
    /// TreeView before the node lookup. The result is null when no node is at that point, and
    /// sender must be a TreeView or the cast throws.
    /// </summary>
    private TreeNode FindTreeNode(object sender, DragEventArgs e)
    {
        var clientPt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
        var toRet    = ((TreeView)sender).GetNodeAt(clientPt);
        return toRet;
    }

    /// <summary>
    /// Sets the shared GedLibrary message fields before its read-only test, because the test builds
    /// GedMessError from them. Errors for a missing file or directory are switched off here.
    /// Returns true when the test does not apply.
    /// </summary>
    private bool TestReadOnlyGedItemOrig(GedItem GedItemOrig)
    {
        var retour = true;
        // Only applies to a move, and only during the origin check pass.
        if ((GedDestOrigReadOnly == GedDestOrigReadOnly.ReadOnlyOrigine) && (DragEventArgs.Effect == DragDropEffects.Move))
        {
            GedLibrary.GedMessTestReadOnlyBeginningMess   = "La copie de fichiers ne peut se faire : ";
            GedLibrary.GedMessTestReadOnlyTermDescrForItem = "origine";
            GedLibrary.GedMessTestReadOnlyTermOperation    = "qui doit être déplacé lors de la copie";
            GedLibrary.GedTestReadOnlyErrIfDirectoryNoExists = false;
            GedLibrary.GedTestReadOnlyErrIfFileNoExists      = false;
            retour = GedLibrary.TestReadOnlyFileOrDirectory(GedItemOrig);
            if (!retour)
                CoalaCommonDialog.MessageStop_(GedLibrary.GedMessError, "GED", null);
        }
        return retour;
    }

    /// <summary>
    /// Depth-first search of the loaded item tree by path, ignoring case. Each child is compared,
    /// then its subtree is searched, before the next sibling is tried. Returns the first match, or
    /// null when no path matches.
    /// </summary>
    private GedItem WalkDirectoryTreeDestination(GedItem itemRoot, string filePathDestination)
    {
        GedItem retour = null;

        if (itemRoot.Items != null)
        {
            var iFin       = itemRoot.Items.Count;
            int indice;
            for (indice = 0; indice < iFin & (retour == null); indice++)
            {
                var item = itemRoot.Items[indice];
                if (item.Path.ToLower() == filePathDestination.ToLower())
                {
                    retour = item;
                    break;
                }
                retour = WalkDirectoryTreeDestination(item, filePathDestination);
            }
        }

        return retour;
    }

    /// <summary>
    /// A path equal to the target's own path returns the target itself. Any other path loads a
    /// Clone() of the target with its whole subtree, at most once per drop, and then searches that
    /// tree, so the result may be null.
    /// </summary>
    private GedItem GetGedItemDestination(string filePathDestination)
    {
        if (ItemTargetDirectory.Path.ToLower() == filePathDestination.ToLower())
            return ItemTargetDirectory;

        if (ItemTargetDirectoryLoaded == null)
        {
            ItemTargetDirectoryLoaded = Presenter.GedService.InitializeItem((GedItem)ItemTargetDirectory.Clone(), GedLoadItemUpdate.ItemValues, GedTreeRecurse.SubTree);
        }

        return WalkDirectoryTreeDestination(ItemTargetDirectoryLoaded, filePathDestination);
    }

    /// <summary>
    /// Passes the target item, resolved through GetGedItemDestination, to the library's
    /// test-and-create step, and shows the library's error text on failure.
    /// </summary>
    private bool TestAndCreateDirectoryDocDestination()
    {
        var retour = GedLibrary.TestAndCreateDirectoryDocDestination(GetGedItemDestination(ItemTargetDirectory.Path));
        if (!retour)
            CoalaCommonDialog.MessageStop_(GedLibrary.GedMessError, "GED", null);

        return retour;
    }

    /// <summary>
    /// A missing destination directory counts as a failure here, because the error flag for a
    /// missing directory is set to true.
    /// </summary>
    private bool TestReadOnlyDirectoryDestination()
    {
        GedLibrary.GedMessTestReadOnlyBeginningMess = "La copie de fichiers ne peut se faire : ";
        GedLibrary.GedMessTestReadOnlyTermDescrForItem = "destination";
        GedLibrary.GedMessTestReadOnlyTermOperation = string.Empty;
        GedLibrary.GedTestReadOnlyErrIfDirectoryNoExists = true;
        var retour = GedLibrary.TestReadOnlyDirectory(GetGedItemDestination(ItemTargetDirectory.Path));
        if (!retour)
            CoalaCommonDialog.MessageStop_(GedLibrary.GedMessError, "GED", null);

        return retour;
    }

    /// <summary>
    /// Builds the destination path from the destination folder and the item's Text. A directory
    /// dropped onto an existing directory is compared child by child, and a directory onto an
    /// existing file, or a file onto an existing directory, is refused as a type mismatch. A file
    /// onto an existing file adds one to the count; for example, dragging "a.txt" into D:\Dest when
    /// D:\Dest\a.txt exists raises the count by 1. A destination that does not exist needs nothing.
    /// </summary>
    private bool CountOverwriteFileCopyOneItemAndTest(string pathDestination, GedItem GedItemOrig)
    {
        var retour = true;

        var fileName    = GedItemOrig.Path;
        var filePathOrigine = fileName;
        var filePathDestination = Presenter.GedService.FileSystem.Path.Combine(pathDestination, GedItemOrig.Text);

        if (Directory.Exists(filePathOrigine))
        {
            if (Directory.Exists(filePathDestination))
            {
                var directoryName = filePathDestination;
                // The existing destination directory becomes the new destination folder, so its
                // children are compared at the same depth as the origin's children.
                retour = CountOverwriteFileCopySubItems(directoryName, GedItemOrig);
                // The read-only test on the destination directory runs only in the
                // ReadOnlyDestination pass, after its children have passed.
                if (retour && GedDestOrigReadOnly == GedDestOrigReadOnly.ReadOnlyDestination)
                {
                    GedLibrary.GedMessTestReadOnlyBeginningMess = "La copie de fichiers ne peut se faire : ";
                    GedLibrary.GedMessTestReadOnlyTermDescrForItem = "destination";
                    GedLibrary.GedMessTestReadOnlyTermOperation = "qui doit être écrasé lors de la copie";
                    GedLibrary.GedTestReadOnlyErrIfDirectoryNoExists = false;
                    retour = GedLibrary.TestReadOnlyDirectory(GetGedItemDestination(filePathDestination));
                    if (!retour)
                        CoalaCommonDialog.MessageStop_(GedLibrary.GedMessError, "GED", null);
                }
            }
            else if (Presenter.GedService.FileSystem.FileInfo.FromFileName(filePathDestination).Exists)
            {
                retour = false;
                CoalaCommonDialog.MessageStop_("La copie de fichiers ne peut se faire : le répertoire d'origine '" + filePathOrigine + "' ne peut remplacer ou écraser un fichier déjà existant ('" + filePathDestination + "'). Incompatibilité de type.", "GED", null);
            }
        }
        else if (Directory.Exists(filePathDestination))
        {
            retour = false;
            CoalaCommonDialog.MessageStop_("La copie de fichiers ne peut se faire : le fichier d'origine '" + filePathOrigine + "' ne peut remplacer ou écraser un répertoire déjà existant ('" + filePathDestination + "'). Incompatibilité de type.", "GED", null);
        }
        else if (Presenter.GedService.FileSystem.FileInfo.FromFileName(filePathDestination).Exists)
        {
            // In the ReadOnlyDestination pass the existing file must also be writable; the
            // missing-file error is switched off because the file is known to exist.
            NbFilesToOverwrite = NbFilesToOverwrite + 1; // Il faudra demander confirmation de l'écrasement
            if (GedDestOrigReadOnly == GedDestOrigReadOnly.ReadOnlyDestination)
            {
                GedLibrary.GedMessTestReadOnlyBeginningMess = "La copie de fichiers ne peut se faire : ";
                GedLibrary.GedMessTestReadOnlyTermDescrForItem = "destination";
                GedLibrary.GedMessTestReadOnlyTermOperation = "qui doit être écrasé lors de la copie";
                GedLibrary.GedTestReadOnlyErrIfFileNoExists = false;
                retour = GedLibrary.TestReadOnlyFile(GetGedItemDestination(filePathDestination));
                if (!retour)
                    CoalaCommonDialog.MessageStop_(GedLibrary.GedMessError, "GED", null);
            }
        }

        return retour;
    }

    /// <summary>
    /// Runs the origin test first and the destination test only if the origin test passes; the
    /// origin test applies only to a move during the ReadOnlyOrigine pass.
    /// </summary>
    private bool CountOverwriteFileCopyOneItem(string pathDestination, GedItem GedItemOrig)
    {
        var retour = TestReadOnlyGedItemOrig(GedItemOrig);
        if (retour)
            retour = CountOverwriteFileCopyOneItemAndTest(pathDestination, GedItemOrig);
        return retour;
    }

    /// <summary>
    /// Clears Initialized on the passed item so that the service reloads it with ReloadItemValues.
    /// Each child then goes back through CountOverwriteFileCopyOneItem, so nested directories are
    /// walked by this mutual recursion until the first failure.
    /// </summary>
    private bool CountOverwriteFileCopySubItems(string pathDestination, GedItem GedItemDirectory)
    {
        var retour = true;

        GedItemDirectory.Initialized = false;
        var LoadedGedItemDirectory = Presenter.GedService.InitializeItem(GedItemDirectory, GedLoadItemUpdate.ReloadItemValues, GedTreeRecurse.SubTree);
        if (LoadedGedItemDirectory.Items != null)
        {
            var iFin       = LoadedGedItemDirectory.Items.Count;
            int indice;
            for (indice = 0; indice < iFin & retour; indice++)
            {
                var GedItemOrig = LoadedGedItemDirectory.Items[indice];
                retour = CountOverwriteFileCopyOneItem(pathDestination, GedItemOrig);
            }
        }

        return retour;
    }

    /// <summary>
    /// One full pass over the dragged items under the current mode. The count is reset first. A
    /// move in the ReadOnlyOrigine pass also tests each item and its subdirectories, with missing
    /// entries treated as errors. The counting pass asks for confirmation when any files would be
    /// overwritten.
    /// </summary>
    private bool CanCopyOrOwerwriteFileCopy(string pathDestination)
    {
        var retour = true;

        NbFilesToOverwrite = 0;
        var iFin       = GedDatasToDrag.ItemsDragged.Count;
        int indice;
        for (indice = 0; indice < iFin & retour; indice++)
        {
            var GedItemOrig = GedDatasToDrag.ItemsDragged[indice];

            // Tester si l'élément d'origine et ses sous-répertoires sont modifiables lorsqu'il est déplacé
            if ((GedDestOrigReadOnly == GedDestOrigReadOnly.ReadOnlyOrigine) && (DragEventArgs.Effect == DragDropEffects.Move))
            {
                GedLibrary.GedMessTestReadOnlyBeginningMess   = "La copie de fichiers ne peut se faire : ";
                GedLibrary.GedMessTestReadOnlyTermDescrForItem = "origine";
                GedLibrary.GedMessTestReadOnlyTermOperation    = "qui doit être déplacé lors de la copie";
                GedLibrary.GedTestReadOnlyErrIfDirectoryNoExists = true;
                GedLibrary.GedTestReadOnlyErrIfFileNoExists      = true;
                retour = GedLibrary.TestReadOnlyGedItemAndSubDirectories(GedItemOrig);
                if (!retour)
                    CoalaCommonDialog.MessageStop_(GedLibrary.GedMessError, "GED", null);
            }

            // Tester si l'élément destination et/ou ses enfants est modifiable
            if (retour)
                retour = CountOverwriteFileCopyOneItem(pathDestination, GedItemOrig);
        }

        if ((GedDestOrigReadOnly == GedDestOrigReadOnly.CountFileToOverwrite) & (retour) && NbFilesToOverwrite > 0)
        {
            var blnDesactivIfOui = false;
            var strNbFic    = " fichier";
            var strNbExisMiss = " existe ";
            var strNbCeComp = "ce";
            // Picks the plural wording; a count of 3, for example, gives " fichiers", " existent "
            // and "ces".
            if (NbFilesToOverwrite > 1)
            {
                strNbFic = " fichiers";
                strNbExisMiss = " existent ";
                strNbCeComp = "ces";
            }

            var boolVar = CoalaCommonDialog.ChoiceYesNoCancel(
                NbFilesToOverwrite + strNbFic + " ayant le même nom" + strNbExisMiss + "déjà dans '" + pathDestination + "' ou un de ses sous-répertoires." + System.Environment.NewLine + "Confirmez-vous l'écrasement de " + strNbCeComp + strNbFic + " ?", 
                "GED", 
                blnDesactivIfOui);
            // A null answer stops the drop. True selects overwrite; false keeps the ask mode,
            // under which dragged files that already exist at the destination are not copied by
            // the loop in DragDrop.
            if (!boolVar.HasValue)
                retour = false;
            else
            {
                OverwriteFiles = boolVar.Value ? GedOverwriteFile.OverwriteIfFileExists : GedOverwriteFile.AskToOverwriteIfFileExists;
            }
        }

        return retour;
    }

    /// <summary>
    /// Also passes the None effect to the shared drag data through SetEffectDragDropCopy.
    /// </summary>
    private void SetEffectToNone(DragEventArgs e)
    {
        e.Effect = DragDropEffects.None;
        GedDatasToDrag.SetEffectDragDropCopy(e.Effect);
    }
    #endregion


    #region Publics
    /// <summary>
    /// Drop du DocRow
    /// </summary>
    /// <param name="sender">Source du DragEvent (arbre de l'ordre de Drag and Drop)</param>
    /// <param name="e">Drag event</param>
    /// <returns>void</returns>
    public void WTreeView1_DragDrop(object sender, DragEventArgs e)
    {
        DragEventArgs = e;
        if (GedDatasToDrag.ItemsDragged != null && GedDatasToDrag.ItemsDragged.Count > 0)
        {
            var targetNode  = FindTreeNode(sender, e);
            // A node whose Tag is not a GedItem gives null here, and the drop then ends with the
            // effect set to None.
            ItemTargetDirectory       = (GedItem)targetNode?.Tag;
            ItemTargetDirectoryLoaded = null;
            if (targetNode != null && ItemTargetDirectory != null)
            {
                var pathDestination       = ItemTargetDirectory.Path; // Destination
                // Stays true while every check passes. Each later step runs only while it is still
                // true, and if any check fails the effect is set to None.
                var boolPasBesoinTransfer = true;
                var overwriteFile         = GedOverwriteFile.AskToOverwriteIfFileExists;
                // Directories are copied with NoSubTree as the create-directory option.
                var createDirectoryDest   = GedTreeRecurse.NoSubTree;

                if (IsPathOriginEqualPathDestination(pathDestination))
                {
                    boolPasBesoinTransfer = false;
                    CoalaCommonDialog.MessageStop_("La copie de fichiers ne peut se faire : le répertoire origine est le même que le répertoire destination '" + pathDestination + "'.", "GED", null);
                }

                if (boolPasBesoinTransfer)
                {
                    if (!GedLibrary.IsFolderCanReceiveFiles(ItemTargetDirectory))
                    {
                        boolPasBesoinTransfer = false;
                        CoalaCommonDialog.MessageStop_("La copie de fichiers ne peut se faire : le répertoire destination '" + pathDestination + "' ne peut recevoir de fichiers.", "GED", null);
                    }
                }

                if (boolPasBesoinTransfer)
                {
                    boolPasBesoinTransfer = TestAndCreateDirectoryDocDestination();
                }

                if (boolPasBesoinTransfer)
                {
                    boolPasBesoinTransfer = TestReadOnlyDirectoryDestination();
                }

                if (boolPasBesoinTransfer)
                {
                    // A move is refused when the destination lies inside a dragged directory's
                    // tree; a copy skips this check.
                    if (e.Effect == DragDropEffects.Move)
                    {
                        boolPasBesoinTransfer = IsPathOriginWillNotBeMovedInOneSubDirectory(pathDestination);
                    }
                }

                if (boolPasBesoinTransfer)
                {
                    boolPasBesoinTransfer = CanDirectoryOriginSupplyFilesAndBeMoved();
                }

                // First pass with ReadOnlyOrigine runs the per-item checks and the origin
                // read-only tests, which run only while the mode is ReadOnlyOrigine,
                // so they are skipped from here on.
                if (boolPasBesoinTransfer)
                {
                    GedDestOrigReadOnly = GedDestOrigReadOnly.ReadOnlyOrigine;
                    boolPasBesoinTransfer = CanCopyOrOwerwriteFileCopy(pathDestination);
                }

                // The counting pass may show the confirmation dialog; the overwrite choice is read
                // only after that pass has run.
                if (boolPasBesoinTransfer)
                {
                    GedDestOrigReadOnly = GedDestOrigReadOnly.CountFileToOverwrite;
                    boolPasBesoinTransfer = CanCopyOrOwerwriteFileCopy(pathDestination);
                    overwriteFile = OverwriteFiles;
                }

                if (boolPasBesoinTransfer) 
                {
                    // The destination read-only pass runs only when the user agreed to overwrite,
                    // since otherwise no existing destination entry is written.
                    if (overwriteFile == GedOverwriteFile.OverwriteIfFileExists)
                    {
                        GedDestOrigReadOnly = GedDestOrigReadOnly.ReadOnlyDestination;
                        boolPasBesoinTransfer = CanCopyOrOwerwriteFileCopy(pathDestination);
                    }
                }

                if (boolPasBesoinTransfer)
                {
                    // Transférer au répertoire destination le répertoire ou les fichiers glissés-déposés
                    var iFin       = GedDatasToDrag.ItemsDragged.Count;
                    var boolNoError = true;
                    int indice;
                    // The loop stops after the first item whose copy throws; the items before it
                    // stay copied.
                    for (indice = 0; indice < iFin & boolNoError; indice++)
                    {
                        var itemDraggedInNodeDrag = GedDatasToDrag.ItemsDragged[indice]; // Item element en cours de drag

                        var strTraduitCopieIn = string.Empty;
                        var boolCopieOK       = true;

                        var filePathDestination = Presenter.GedService.FileSystem.Path.Combine(pathDestination, itemDraggedInNodeDrag.Text);
                        var directoryOrigine = itemDraggedInNodeDrag.Path;

                        CalneLia.SystemWrapper.IO.IFileInfo fileInfoDest = null;
                        CalneLia.SystemWrapper.IO.IDirectoryInfo directoryInfoDest = null;

                        try
                        {
                            // Directories are always handed to CopyDirectoryIn with the chosen
                            // overwrite mode; files go through the extra test below.
                            if (Directory.Exists(directoryOrigine))
                            {
                                directoryInfoDest = Presenter.GedService.FileSystem.DirectoryInfo.FromDirectoryName(filePathDestination);
                                strTraduitCopieIn = "répertoire";
                                Presenter.GedService.CopyDirectoryIn(ItemTargetDirectory, itemDraggedInNodeDrag.Path, filePathDestination, createDirectoryDest, overwriteFile, SubstituteRtfDocument.IgnoreSubstituteRtfDocument);
                            }
                            else if (File.Exists(directoryOrigine))
                            {
                                // With the ask mode, a file is copied only when no file of that
                                // name already exists at the destination; for example, after
                                // answering No, an existing a.txt is skipped and is not recorded
                                // as copied.
                                if ((overwriteFile == GedOverwriteFile.OverwriteIfFileExists) || 
                                    ((overwriteFile == GedOverwriteFile.AskToOverwriteIfFileExists) && (!File.Exists(filePathDestination))))
                                {
                                    fileInfoDest = Presenter.GedService.FileSystem.FileInfo.FromFileName(filePathDestination);
                                    strTraduitCopieIn = "fichier";
                                    Presenter.GedService.CopyFileIn(ItemTargetDirectory, itemDraggedInNodeDrag.Path, itemDraggedInNodeDrag.Text, overwriteFile, SubstituteRtfDocument.IgnoreSubstituteRtfDocument);
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // The message includes the kind of item being copied, which is set
                            // just before the copy call, together with the exception text.
                            Presenter.GedService.Logger?.Error("DragAndDrop. Can not copy file : " + itemDraggedInNodeDrag .Path + " in " + pathDestination, exc, () => new { });
                            boolCopieOK = false;
                            boolNoError = false;
                            CoalaCommonDialog.MessageStop_("Erreur dans la copie du " + strTraduitCopieIn +
                                                           " : '" + directoryOrigine + "' en '" + filePathDestination +
                                                           "'." + System.Environment.NewLine +
                                                           exc.Message + System.Environment.NewLine +
                                                           "Traitement de copie interrompu.", "GED", null);
                        }
                        finally
                        {
                            // An item is recorded only when no exception was raised and the
                            // destination exists afterwards. Skipped files leave the info object
                            // null and are therefore never added.
                            if (boolCopieOK)
                            {
                                if (fileInfoDest != null && fileInfoDest.Exists || directoryInfoDest != null && directoryInfoDest.Exists)
                                {
                                    GedDatasToDrag.ItemsCopied.Add(itemDraggedInNodeDrag);
                                    GedDatasToDrag.PathsCopied.Add(directoryOrigine);
                                }
                            }
                        }
                    }
                }
                else
                {
                    SetEffectToNone(e);
                }
            }
            else
            {
                SetEffectToNone(e);
            }
        }
        else
        {
            SetEffectToNone(e);
        }
    }

    /// <summary>
    /// Drag sur Cible
    /// </summary>
    /// <param name="sender">Source du DragEvent (arbre de l'ordre de Drag and Drop)</param>
    /// <param name="e">Drag event</param>
    /// <returns>void</returns>
    public void WTreeView1_DragOver(object sender, DragEventArgs e)
    {
        DragEventArgs = e;
        var targetNode = FindTreeNode(sender, e);

        if (targetNode != null)
        {
            if (targetNode.ImageIndex == 1 | targetNode.ImageIndex == 0)
            {
                if (AreColorsAffected == false)
                {
                    AreColorsAffected = true;
                    BackColorNode     = targetNode.BackColor;
                    ForeColorNode     = targetNode.ForeColor;
                }
                targetNode.BackColor = System.Drawing.Color.DarkBlue;
                targetNode.ForeColor = System.Drawing.Color.White;

                if (OldNode != null && OldNode != targetNode)
                {
                    OldNode.BackColor = BackColorNode;
                    OldNode.ForeColor = ForeColorNode;
                }
                OldNode = targetNode;
            }
        }
    }

    /// <summary>
    /// Acts only when a node was highlighted: it restores that node's colors, reloads its item with
    /// the subtree from a clone, and stores the result back in the Tag. It then rebuilds the node's
    /// children, expands it, and clears OldNode so that a second call does nothing.
    /// </summary>
    public void SetOldColorsAndNewElementsToLastNodeDroped()
    {
        if (OldNode != null && AreColorsAffected)
        {
            OldNode.BackColor = BackColorNode;
            OldNode.ForeColor = ForeColorNode;

            var itemDirectory = (GedItem)OldNode.Tag;
            itemDirectory = Presenter.GedService.InitializeItem((GedItem)itemDirectory.Clone(), GedLoadItemUpdate.ItemValues, GedTreeRecurse.SubTree);
            OldNode.Tag = itemDirectory;

            // Only folder-subtype items become child nodes; files are not shown in this tree.
            OldNode.Nodes.Clear();
            itemDirectory.Items?.ForEach(i =>
            {
                if (GedLibrary.IsFolderSubType(i.Type))
                {
                    OldNode.Nodes.Add(GedLibrary.CreateTreeNode(i));
                }
            });

            OldNode.Expand();

            OldNode = null;
        }
    }
    #endregion
}
