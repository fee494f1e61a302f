/*
 * Gives the presenter the typed template name, lets it fill the list of existing templates with a
 * default name, and raises a cancelable Validating.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Forms.Ged
{
    /// <summary>The new-template dialog as its presenter sees it.</summary>
    public interface INewGedTemplateView : IView
    {
        string TemplateName { get; }
        void InitializeTemplates(List<GedTemplate> templates, string defaultTemplateName);
        event CancelEventHandler Validating;
    }
}
