/*
 * Saves one GED item to a path the user picks: the dialog service asks for a file name seeded with
 * the item's text, GedService writes the item there, and failures are reported back through the
 * dialog service.
 */
namespace CalneLia.MireVan.Commands.Ged
{
  using Services;
  using Services.Models.Ged;

  internal class SaveAsGedItemCommand : GedItemCommand
  {
    #region Constructors

    /// <summary>
    /// Both services are held in get-only properties that are set only here.
    /// </summary>
    public SaveAsGedItemCommand(GedService gedService, GedDialogBoxDisplayService gedDialogBoxDisplayService)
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

    /// <summary>
    /// The chosen path goes straight to SaveAsItem. Any exception there produces one generic
    /// failure message.
    /// </summary>
    public override void Execute()
    {
      // With no item set, no dialog opens and nothing is saved.
      if (Item == null)
      {
        return;
      }

      var filePath = DialogBoxDisplayService
        .AskUserToSaveAsFile(Item.Text);

      try
      {
        GedService.SaveAsItem(Item, filePath);
      }
      catch
      {
        DialogBoxDisplayService.NotifyUserSaveAsFileFailed();
      }
    }

    #endregion
  }
}
