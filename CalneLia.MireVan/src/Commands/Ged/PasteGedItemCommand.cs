/*
 * Pastes files from the Windows clipboard into the selected directory item. The clipboard can hold
 * either a file drop list, which is a set of paths to existing files, or a file group descriptor
 * with in-memory contents. Execute first checks CanPaste and then takes the cut or copy intent
 * from GetCutOrCopy. It then has the library make sure the destination document directory exists,
 * and hands the clipboard data to the service. A non-null pasted item is announced through the
 * event aggregator, and path-too-long and missing-directory errors map to their own user
 * notifications.
 */
namespace CalneLia.MireVan.Commands.Ged
{
  using Events;

  using Events.Ged;
  using Services;
  using Services.Models;
  using Services.Models.Ged;

  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;

  internal class PasteGedItemCommand : GedItemCommand
  {
    #region Constructors

    public PasteGedItemCommand(GedService gedService, GedDialogBoxDisplayService gedDialogBoxDisplayService, FileSystemWatcher watcher, EventAggregator eventAggregator)
    {
      GedService = gedService;
      GedDialogBoxDisplayService = gedDialogBoxDisplayService;
      Watcher = watcher;
      EventAggregator = eventAggregator;
      GedExtensions = new GedExtensions();
      GedLibrary = new GedLibrary(GedExtensions, GedService);
    }


    #endregion

    #region Properties

    private GedExtensions GedExtensions { get; }

    private GedLibrary GedLibrary { get; }

    private GedService GedService { get; }
    private GedDialogBoxDisplayService GedDialogBoxDisplayService { get; }

    private FileSystemWatcher Watcher { get; }
    #endregion

    #region Methods

    /// <summary>
    /// Tests the and create directory document destination.
    /// </summary>
    /// <returns></returns>
    private bool TestAndCreateDirectoryDocDestination()
    {
      // On failure the library exposes its message through GedMessError, and that message is shown
      // before false is returned.
      var testCreate = GedLibrary.TestAndCreateDirectoryDocDestination(Item);
      if (!testCreate)
      {
        GedDialogBoxDisplayService
          .NotifyUserAddGedItemFromTemplateCommand(
            GedLibrary.GedMessError);
      }

      return testCreate;
    }

    public override void Execute()
    {
      // Execute checks again here, so a clipboard change after CanExecute still stops the paste.
      if (!CanPaste())
      {
        return;
      }

      // A result of none ends the paste silently, with no notification.
      var createFile = GetCutOrCopy();
      if (createFile == CurrentClipOp.none)
      {
        return;
      }

      try
      {

        GedItem pasteItem = null;

        // A file drop list wins when both formats are present; pasteCopy is false for a cut.
        if (Clipboard.ContainsFileDropList())
        {
          var testCreate = TestAndCreateDirectoryDocDestination();
          if (testCreate)
          {
            pasteItem = GedService.PasteItemsIn(item: Item, pasteCopy: createFile == CurrentClipOp.copy, filePaths: Clipboard.GetFileDropList()?.Cast<string>()
              .ToList(), substituteRTF: SubstituteRtfDocument.Yes);
          }
        }
        else if (Clipboard.ContainsData("FileGroupDescriptor"))
        {
          var testCreate = TestAndCreateDirectoryDocDestination();
          if (testCreate)
          {
            var dataObject = Clipboard.GetDataObject();
            // Only the first descriptor name is used; an empty name list makes the [0] index
            // throw, and the generic catch reports that as a failed paste.
            var fileName = GetAttachedFileNamesFromClipboard(dataObject)?[0];
            // This is null when neither contents format is present, and it is passed to the
            // service as is.
            var attachFile = GetAttachmentFromClipboard(dataObject);

            pasteItem = GedService.PasteItemIn(item: Item, filename: fileName, contentData: attachFile, substituteRTF: SubstituteRtfDocument.Yes);
          }
        }

        if (pasteItem != null)
        {
          EventAggregator?.Publish(new GedItemChangedMessage(pasteItem));
        }

        // This line is reached only when no exception was thrown, so a failed paste leaves event
        // raising on the watcher unchanged.
        Watcher.EnableRaisingEvents = false;
      }
      catch (PathTooLongException)
      {
        GedDialogBoxDisplayService.NotifyUserPasteOperationFailedPathTooLong();
      }
      catch (DirectoryNotFoundException)
      {
        GedDialogBoxDisplayService.NotifyUserPasteOperationFailedDirectoryNotFound();
      }
      catch (Exception)
      {
        GedDialogBoxDisplayService.NotifyUserPasteOperationFailed();
      }
    }

    /// <summary>
    /// Pasting needs a directory item and one of the two supported clipboard formats; a null item
    /// or a file item gives false.
    /// </summary>
    public bool CanPaste()
    {
      if (Item == null || Item.Type != GedItemType.Directory)
      {
        return false;
      }

      return Clipboard.ContainsFileDropList() || Clipboard.ContainsData("FileGroupDescriptor");
    }

    public override bool CanExecute(GedItem i)
    {
      return base.CanExecute(i) && CanPaste();
    }

    /// <summary>
    /// The shell's "Preferred DropEffect" data holds a 32-bit value read from the start of the
    /// stream. A value of 5 (Copy | Link) means copy, and 2 (Move) means cut. Any other value, such
    /// as 1 for Copy alone, means none. Without that format, descriptor data counts as a copy and
    /// anything else as none. The cast expects the data to come back as a MemoryStream.
    /// </summary>
    private CurrentClipOp GetCutOrCopy()
    {
      var createFile = Clipboard.GetData("Preferred DropEffect");
      if (createFile != null)
      {
        var dropEffect = (DragDropEffects)new BinaryReader((MemoryStream)createFile).ReadInt32();
        if (dropEffect == (DragDropEffects.Copy | DragDropEffects.Link))
        {
          return CurrentClipOp.copy;
        }

        if (dropEffect == DragDropEffects.Move)
        {
          return CurrentClipOp.cut;
        }

        return CurrentClipOp.none;
      }

      if (Clipboard.ContainsData("FileGroupDescriptor"))
      {
        return CurrentClipOp.copy;
      }

      return CurrentClipOp.none;
    }

    /// <summary>
    /// The descriptor stream is read as text and split on NUL characters, with empty pieces
    /// dropped. The first piece is skipped, and the remaining pieces are returned as file names.
    /// When the format is absent, an empty list is returned rather than null.
    /// </summary>
    private List<string> GetAttachedFileNamesFromClipboard(IDataObject clipboardData)
    {
      if (clipboardData.GetDataPresent("FileGroupDescriptor"))
      {
        using (var stream = clipboardData.GetData("FileGroupDescriptor", true) as MemoryStream)
        { // use 'using' to make sure the stream is cleaned up and disposed - even if we return inside the scope
          using (var reader = new StreamReader(stream))
          {
            return new List<string>(reader.ReadToEnd().Split(new[] { (char)0 }, StringSplitOptions.RemoveEmptyEntries).Skip(1));
          }
        }
      }
      return new List<string>();
    }

    /// <summary>
    /// FileContents is preferred over FileContentsW. The result is null when neither format is
    /// present or when the data is not a MemoryStream.
    /// </summary>
    private MemoryStream GetAttachmentFromClipboard(IDataObject clipboardData)
    {
      if (clipboardData.GetDataPresent("FileContents"))
      {
        return clipboardData.GetData("FileContents", true) as MemoryStream;
      }
      if (clipboardData.GetDataPresent("FileContentsW"))
      {
        return clipboardData.GetData("FileContentsW", true) as MemoryStream;
      }
      return null;
    }
    #endregion

    #region Internal Types

    /// <summary>
    /// These values are only compared for equality; their numbers are not used anywhere in this
    /// class.
    /// </summary>
    private enum CurrentClipOp
    {
      cut = 0,

      copy = 1,

      none = 3
    }

    #endregion
  }
}
