using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Commands.Ged
{
    /// <summary>Adds a new folder (a name not used beside it) under the template item, to be named by the user.</summary>
    internal class CreateGedTemplateItemCommand : CommandBase, IGedTemplateItemCommand
    {
        public GedTemplateItem TemplateItem { get; set; }

        public override void Execute()
        {
            if (TemplateItem == null)
            {
                return;
            }
            var text = "Nouveau répertoire";
            for (var index = 1; TemplateItem.Items?.Exists(i => i.Text == text) == true; index++)
            {
                text = "Nouveau répertoire" + string.Format(" ({0})", index);
            }
            var item = new GedTemplateItem(TemplateItem.Owner, text);
            TemplateItem.Add(item);
            EventAggregator.Instance.Publish(new GedTemplateItemCreatedMessage(item, true));
        }
    }
}
