/*
 * Reloads the selected item every time, recursing only into subdirectories that are already
 * expanded, and publishes the item returned by the service as changed.
 */
namespace CalneLia.MireVan.Commands.Ged
{
  using Events;
  using Events.Ged;
  using Services;
  using Services.Models.Ged;

  internal class RefreshGedItemCommand : GedItemCommand
  {
    #region Constructors

    public RefreshGedItemCommand(GedService gedService, EventAggregator eventAggregator)
    {
      GedService = gedService;
      EventAggregator = eventAggregator;
    }

    #endregion

    #region Properties

    private GedService GedService { get; }

    #endregion

    #region Methods

    public override void Execute()
    {
      var item = GedService.InitializeItem(Item, loadItem: GedLoadItemUpdate.Always, recurseExistingSubDirectories: GedTreeRecurse.Expanded);

      // The message carries the service's returned item, which need not be the same instance as
      // Item.
      EventAggregator?.Publish(new GedItemChangedMessage(item));
    }

    #endregion
  }
}
