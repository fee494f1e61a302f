/*
 * Builds the template item's text path from its root and puts it on the clipboard inside a
 * ClipboardDataHolder flagged true, whereas the cut command uses false.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Commands.Ged
{
    /// <summary>Puts the template item's path (texts from the root, joined by '\\') on the clipboard, for PasteGedTemplateItemCommand.</summary>
    internal class CopyGedTemplateItemCommand : CommandBase, IGedTemplateItemCommand
    {
        public GedTemplateItem TemplateItem { get; set; }

        public override void Execute()
        {
            if (TemplateItem == null)
            {
                return;
            }
            var texts = new List<string>();
            // Walking up through Parent and inserting at the front gives root-first order: root A,
            // child B and item C give A\B\C.
            for (var item = TemplateItem; item != null; item = item.Parent)
            {
                texts.Insert(0, item.Text);
            }
            var data = new ClipboardDataHolder<string>(string.Join("\\", texts), true);
            Clipboard.SetDataObject(new DataObject(typeof(ClipboardDataHolder<string>).FullName, data));
        }
    }
}
