/*
 * Creates a document in the folder held by Item from a model the user picks, under a file name the
 * user types, and publishes the refreshed folder with the new document as the one to select. The
 * steps run in order: load the models, let the user choose one, ask for the name, then create. A
 * null Item, a cancelled choice or an empty name ends the command without a message.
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
    /// <summary>Adds to the opened folder a copy of a document model chosen by the user, under the name given.</summary>
    internal class AddGedItemFromTemplateCommand : GedItemCommand
    {
        public AddGedItemFromTemplateCommand(GedService gedService, GedDialogBoxDisplayService gedDialogBoxDisplayService, EventAggregator eventAggregator)
        {
            GedService = gedService;
            DialogBoxDisplayService = gedDialogBoxDisplayService;
            EventAggregator = eventAggregator;
        }

        private GedService GedService { get; }

        private GedDialogBoxDisplayService DialogBoxDisplayService { get; }

        public override void Execute()
        {
            if (Item == null)
            {
                return;
            }

            var templates = GedService.GetItemTemplates();
            // With no models at all, the user is told, rather than being shown an empty choice.
            if (templates.Count == 0)
            {
                DialogBoxDisplayService.NotifyUserNoTemplateFound();
                return;
            }

            var template = DialogBoxDisplayService.ChooseItemTemplateIn(templates);
            if (template == null)
            {
                return;
            }

            // The name box starts from the model's name.
            var fileName = DialogBoxDisplayService.AskUserToEnterNewFileName(template.Name);
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            try
            {
                // Unlike AddGedItemCommand, this never overwrites an existing file: the user is
                // told and nothing is created.
                if (File.Exists(Path.Combine(Item.Path, fileName)))
                {
                    DialogBoxDisplayService.NotifyUserFileAlreadyExists(fileName);
                    return;
                }
                var item = GedService.AddItemFromTemplateIn(Item, template, fileName);
                EventAggregator?.Publish(new GedItemChangedMessage(item, item.Items?.Find(i => i.Path == Path.Combine(Item.Path, fileName))));
            }
            catch (Exception)
            {
                DialogBoxDisplayService.NotifyUserAddOperationFailed();
            }
        }
    }
}
