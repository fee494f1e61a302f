/*
 * Asks the user for a new template's details, has GedTemplatesManager create it, and announces it
 * on the shared EventAggregator.Instance with a GedTemplateCreatedMessage.
 */
using System;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Events.Ged;
using CalneLia.MireVan.Services;

namespace CalneLia.MireVan.Commands.Ged
{
    /// <summary>Asks the new template's name and base, creates it as a copy of the base and tells the window.</summary>
    internal class CreateGedTemplateCommand : CommandBase
    {
        public CreateGedTemplateCommand(GedTemplatesDialogBoxDisplayService dialogBoxDisplayService, GedTemplatesManager templatesManager)
        {
            // Both dependencies are required; a null one throws ArgumentNullException at
            // construction rather than later in Execute.
            DialogBoxDisplayService = dialogBoxDisplayService ?? throw new ArgumentNullException(nameof(dialogBoxDisplayService));
            Manager = templatesManager ?? throw new ArgumentNullException(nameof(templatesManager));
        }

        private GedTemplatesDialogBoxDisplayService DialogBoxDisplayService { get; }
        private GedTemplatesManager Manager { get; }

        public override void Execute()
        {
            var details = DialogBoxDisplayService.AskUserToEnterNewTemplateDetails();
            // Null means the user cancelled, so nothing is created or published.
            if (details == null)
            {
                return;
            }
            var template = Manager.CreateTemplate(details.Item1, details.Item2);
            EventAggregator.Instance.Publish(new GedTemplateCreatedMessage(template));
        }
    }
}
