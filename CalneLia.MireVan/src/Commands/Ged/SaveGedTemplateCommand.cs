/*
 * Saves the current template and, when at least one company uses it, asks the user whether to
 * apply it to those companies. Applying produces an error detail string from the result. An empty
 * or null string counts as success; any other text is shown as the failure detail.
 */
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using System;

namespace CalneLia.MireVan.Commands.Ged
{
  internal class SaveGedTemplateCommand : CommandBase
  {
    #region Constructors

    public SaveGedTemplateCommand(GedTemplatesDialogBoxDisplayService dialogBoxDisplayService, GedTemplatesManager templatesManager)
    {
      DialogBoxDisplayService = dialogBoxDisplayService ?? throw new ArgumentNullException(nameof(dialogBoxDisplayService));
      Manager = templatesManager ?? throw new ArgumentNullException(nameof(templatesManager));
    }

    #endregion

    #region Properties

    private GedTemplatesDialogBoxDisplayService DialogBoxDisplayService { get; }

    private GedTemplatesManager Manager { get; }

    internal GedTemplate Template { get; set; }

    #endregion

    #region Methods

    public override void Execute()
    {
      if (Template != null)
      {
        // Saving always happens first, whatever the user answers afterwards.
        Manager.SaveTemplate(Template);
        
        // A null company list makes the lifted comparison false, so no question is asked. Because
        // && short-circuits, the dialog appears only when the count is positive.
        if (Manager.GetCompaniesCodeUsingTemplate(Template)?.Count > 0 &&
          DialogBoxDisplayService.AskUserToApplyTemplateToCompanies())
        {
          var result = Manager.ApplyTemplate(Template);
          var errors = Manager.ComputeApplyTemplateErrorsDetail(result);
          if (string.IsNullOrEmpty(errors))
          {
            DialogBoxDisplayService.NotifyUserApplyTemplateSucceeded();
          }
          else
          {
            DialogBoxDisplayService.NotifyUserApplyTemplateFailed(errors);
          }
        }
      }
    }

    #endregion
  }
}
