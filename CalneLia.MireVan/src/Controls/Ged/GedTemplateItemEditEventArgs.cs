using System.ComponentModel;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Controls.Ged
{
    /// <summary>A template folder's label being edited (Label is the new text once edited); Cancel keeps the old one.</summary>
    public class GedTemplateItemEditEventArgs : CancelEventArgs
    {
        public GedTemplateItemEditEventArgs(GedTemplateItem templateItem, string label)
        {
            TemplateItem = templateItem;
            Label = label;
        }

        public GedTemplateItem TemplateItem { get; }
        public string Label { get; }
    }
}
