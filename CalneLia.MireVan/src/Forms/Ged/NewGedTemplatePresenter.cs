/*
 * Drives a new-template dialog: on load it fills the view with the manager's base templates, and
 * on validation it checks the entered name in order, cancelling the event and showing one error at
 * the first failure.
 */
using System;
using System.ComponentModel;
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Forms.Ged
{
    internal class NewGedTemplatePresenter : Presenter<INewGedTemplateView>
    {
        public NewGedTemplatePresenter(INewGedTemplateView view, GedTemplatesManager templatesManager) : base(view)
        {
            // A null manager fails here at construction, not later inside a load or validation
            // handler.
            Manager = templatesManager ?? throw new ArgumentNullException(nameof(templatesManager));
            DialogBoxDisplayService = new NewGedTemplateDialogBoxDisplayService();

            View.Load += (s, e) => OnViewLoading();
            View.Validating += (s, e) => OnViewValidating(e);
        }

        private GedTemplatesManager Manager { get; }
        private NewGedTemplateDialogBoxDisplayService DialogBoxDisplayService { get; }

        private void OnViewLoading() => View.InitializeTemplates(Manager.GetBaseTemplates(), "base");

        private void OnViewValidating(CancelEventArgs e)
        {
            var templateName = View.TemplateName;

            // Null or empty names are rejected first, so the manager's checks never receive them.
            if (string.IsNullOrEmpty(templateName))
            {
                e.Cancel = true;
                DialogBoxDisplayService.ShowRequiredTemplateNameError();
                return;
            }

            if (!Manager.IsValidTemplateName(templateName))
            {
                e.Cancel = true;
                DialogBoxDisplayService.ShowInvalidTemplateNameError();
                return;
            }

            // Final check, so no return is needed; if every check passes, e.Cancel is never set
            // here.
            if (!Manager.IsNotUsedTemplateName(templateName))
            {
                e.Cancel = true;
                DialogBoxDisplayService.ShowAlreadyUseTemplateNameError();
            }
        }
    }
}
