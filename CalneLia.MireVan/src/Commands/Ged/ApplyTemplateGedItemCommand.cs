/*
 * Applies a named GED template to Item, which must be the root of the application or of a company,
 * as GedLibrary judges it. The user picks a name from GedService's list, the service builds the
 * template's folders under Item, the refreshed item is published and the user is told it
 * succeeded. Any exception ends in a failure notice instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Ged;

namespace CalneLia.MireVan.Commands.Ged
{
    /// <summary>Creates in the root folder the folders of a GED template chosen by the user.</summary>
    internal class ApplyTemplateGedItemCommand : GedItemCommand
    {
        public ApplyTemplateGedItemCommand(GedService gedService, GedLibrary gedLibrary, GedDialogBoxDisplayService gedDialogBoxDisplayService)
        {
            GedService = gedService;
            GedLibrary = gedLibrary;
            DialogBoxDisplayService = gedDialogBoxDisplayService;
        }

        private GedService GedService { get; }

        private GedLibrary GedLibrary { get; }

        private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

        public override void Execute()
        {
            // For any other item, the command does nothing and shows no message.
            if (!GedLibrary.IsRootApplicationOrRootCompanyItem(Item))
            {
                return;
            }

            var templateNames = GedService.GetTemplateNames();
            if (templateNames.Count == 0)
            {
                DialogBoxDisplayService.NotifyUserNoTemplateFound();
                return;
            }

            var templateName = DialogBoxDisplayService.ChooseTemplateIn(templateNames);
            if (string.IsNullOrEmpty(templateName))
            {
                return;
            }

            try
            {
                var item = GedService.ApplyTemplate(Item, templateName);
                // EventAggregator is a settable property that this constructor does not fill, so
                // the message is published only when a caller has set it.
                EventAggregator?.Publish(new GedItemChangedMessage(item));
                DialogBoxDisplayService.NotifyUserApplyTemplateSucceeded();
            }
            catch (Exception)
            {
                DialogBoxDisplayService.NotifyUserApplyTemplateFailed();
            }
        }
    }
}
