/*
 * Lets a presenter drive the GED templates window without touching its controls: it reads the
 * selected template, the selected item and the accounting periods count, hands in one command per
 * action through the Set...Command methods, pushes data in through the Initialize, Update,
 * Refresh, Edit and Select methods, and hears back through the events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.MireVan.Controls.Ged;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Forms.Ged
{
    /// <summary>The GED templates window as its presenter and commands see it.</summary>
    public interface IGedTemplatesView : IView
    {
        GedTemplate SelectedTemplate { get; }
        GedTemplateItem SelectedTemplateItem { get; }
        int AccountingPeriodsCount { get; }

        void SetCreateTemplateCommand(Commands.ICommand command);
        void SetSaveTemplateCommand(Commands.ICommand command);
        void SetDeleteTemplateCommand(Commands.ICommand command);
        void SetCreateTemplateItemCommand(Commands.ICommand command);
        void SetDeleteTemplateItemCommand(Commands.ICommand command);
        void SetCopyTemplateItemCommand(Commands.ICommand command);
        void SetCutTemplateItemCommand(Commands.ICommand command);
        void SetPasteTemplateItemCommand(Commands.ICommand command);
        void SetRenameTemplateItemCommand(Commands.ICommand command);

        void InitializeTemplates(List<GedTemplate> templates, GedTemplate defaultTemplate);
        void InitializeAccountingPeriodsCount(int count);
        void UpdateTemplate(GedTemplate template);
        void RefreshTemplateItem(GedTemplateItem templateItem, bool selectItem);
        void EditTemplateItem(GedTemplateItem templateItem);
        void SelectTemplateItem(GedTemplateItem templateItem);

        event FormClosingEventHandler FormClosing;
        event FormClosedEventHandler FormClosed;
        /// <summary>
        /// SelectedTemplateChanged and SelectedTemplateItemChanged carry plain EventArgs, so
        /// handlers read the new selection back through SelectedTemplate and SelectedTemplateItem.
        /// </summary>
        event EventHandler SelectedTemplateChanged;
        event EventHandler SelectedTemplateItemChanged;
        event EventHandler<GedTemplateItemEditEventArgs> EditingTemplateItem;
        event EventHandler<GedTemplateItemEditEventArgs> EditedTemplateItem;
        /// <summary>
        /// Raised with plain EventArgs, so handlers read the new value from AccountingPeriodsCount
        /// and not from the arguments.
        /// </summary>
        event EventHandler AccountingPeriodsCountChanged;
    }
}
