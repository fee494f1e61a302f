/*
 * Starts in-place editing of the selected template item in the templates view. Nothing happens
 * when no item is set, and the constructor rejects a null view.
 */
namespace CalneLia.MireVan.Commands.Ged
{
  using Forms.Ged;
  using Services.Models;
  using System;

  internal class RenameGedTemplateItemCommand : CommandBase, IGedTemplateItemCommand
  {
    #region Constructors

    public RenameGedTemplateItemCommand(IGedTemplatesView view)
    {
      View = view ?? throw new ArgumentNullException(nameof(view));
    }

    #endregion

    #region Properties

    public GedTemplateItem TemplateItem { get; set; }

    private IGedTemplatesView View { get; }

    #endregion

    #region Methods

    public override void Execute()
    {
      if (TemplateItem == null)
      {
        return;
      }

      View.EditTemplateItem(TemplateItem);
    }

    #endregion
  }
}
