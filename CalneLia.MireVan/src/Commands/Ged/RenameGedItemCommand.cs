 /*
  * Renames a selected file or directory to a name the user enters, then publishes a change for the
  * parent of the item the service returns. Duplicate files and duplicate directories are told
  * apart by the start of the exception message, and each gets its own notice. Any other error
  * gives a generic rename failure.
  */
 namespace CalneLia.MireVan.Commands.Ged
{
  using Events;
  using Events.Ged;
  using Forms.Ged;
  using Services;
  using Services.Models;
  using Services.Models.Ged;

  using System;

  internal class RenameGedItemCommand : GedItemCommand
  {
    #region Constructors

    public RenameGedItemCommand(GedService gedService, GedDialogBoxDisplayService gedDialogBoxDisplayService)
    {
      GedService = gedService;
      DialogBoxDisplayService = gedDialogBoxDisplayService;
    }

    #endregion

    #region Properties

    private GedService GedService { get; }

    private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

    #endregion

    #region Methods

    public override void Execute()
    {
      if (Item == null)
      {
        return;
      }
      
      if (Item.Type != GedItemType.Directory && Item.Type != GedItemType.File)
      {
        // Only rename file or directory
        return;
      }
      // An opened-file message carrying null is published before the user is prompted.
      EventAggregator?.Publish(new GedFileOpenedMessage(null));
      

      var newName = DialogBoxDisplayService
        .AskUserToEnterNewItemName(Item.Text);

      try
      {
        // The change is published for the Parent of the returned item, so the containing folder is
        // what gets updated.
        var parent = GedService.RenameItem(Item, newName);
        EventAggregator?.Publish(new GedItemChangedMessage(parent.Parent));
      }
      catch (InvalidOperationException e) when (e.Message.StartsWith("File already exists"))
      {
        DialogBoxDisplayService.NotifyUserFileAlreadyExists(newName);
      }
      catch (InvalidOperationException e) when (e.Message.StartsWith("Directory already exists"))
      {
	      DialogBoxDisplayService.NotifyUserDirectoryAlreadyExists(newName);
      }
      catch (Exception)
      {
	      DialogBoxDisplayService.NotifyUserRenameOperationFailed();
      }
    }

    #endregion
  }
}
