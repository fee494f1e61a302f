/*
 * Removes the template item from its parent and publishes a GedTemplateItemDeletedMessage carrying
 * both. A null item, or an item without a parent such as the root, is left alone.
 */
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Commands.Ged
{
    /// <summary>Takes the template item out of its folder, which is then selected.</summary>
    internal class DeleteGedTemplateItemCommand : CommandBase, IGedTemplateItemCommand
    {
        public GedTemplateItem TemplateItem { get; set; }

        public override void Execute()
        {
            var parent = TemplateItem?.Parent;
            if (parent == null)
            {
                return;
            }
            parent.Remove(TemplateItem);
            EventAggregator.Instance.Publish(new GedTemplateItemDeletedMessage(TemplateItem, parent, true));
        }
    }
}
