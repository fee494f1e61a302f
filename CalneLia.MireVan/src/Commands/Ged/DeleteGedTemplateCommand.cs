/*
 * Deletes Template through GedTemplatesManager once the user confirms by its name, then announces
 * the deletion on the shared EventAggregator.Instance.
 */
using System;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Commands.Ged
{
    /// <summary>Deletes the template once the user confirms.</summary>
    internal class DeleteGedTemplateCommand : CommandBase
    {
        public DeleteGedTemplateCommand(GedTemplatesDialogBoxDisplayService dialogBoxDisplayService, GedTemplatesManager templatesManager)
        {
            // A null dependency throws ArgumentNullException at construction.
            DialogBoxDisplayService = dialogBoxDisplayService ?? throw new ArgumentNullException(nameof(dialogBoxDisplayService));
            Manager = templatesManager ?? throw new ArgumentNullException(nameof(templatesManager));
        }

        private GedTemplatesDialogBoxDisplayService DialogBoxDisplayService { get; }
        private GedTemplatesManager Manager { get; }

        internal GedTemplate Template { get; set; }

        public override void Execute()
        {
            // With no Template set, the user is not asked and nothing happens; a refusal also
            // leaves the template in place.
            if (Template != null && DialogBoxDisplayService.AskUserToConfirmTemplateDeletion(Template.Name))
            {
                Manager.DeleteTemplate(Template);
                EventAggregator.Instance.Publish(new GedTemplateDeletedMessage(Template));
            }
        }
    }
}
