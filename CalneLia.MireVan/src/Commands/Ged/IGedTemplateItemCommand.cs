/*
 * Marks a GED command that carries a settable template item.
 */
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Commands.Ged
{
    internal interface IGedTemplateItemCommand
    {
        GedTemplateItem TemplateItem { get; set; }
    }
}
