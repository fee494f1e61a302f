/*
 * Shows the confirmations, error messages and new-template dialog used while managing GED
 * templates, each with a caption naming the action: deletion, saving, applying or editing. The
 * only state is the templates manager given to the constructor, which is handed to the presenter
 * of the new-template dialog.
 */
using CalneLia.MireVan.Validators;
using System;
using System.Windows.Forms;
using CalneLia.MireVan.Forms.Ged;
using CalneLia.MireVan.Services.Models;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.MireVan.Services
{
    class GedTemplatesDialogBoxDisplayService
    {
        public GedTemplatesDialogBoxDisplayService(GedTemplatesManager templatesManager)
        {
            // A null manager is rejected here, so the dialog presenter is never built without one.
            Manager = templatesManager
                ?? throw new ArgumentNullException(nameof(templatesManager));
        }

        GedTemplatesManager Manager { get; }
        
        public bool AskUserToConfirmTemplateDeletion(string templateName)
        {
            return CoalaCommonDialog.ChoiceYesNo_($"Confirmez-vous la suppression du modèle {templateName} ?", "GED - Suppression d'un modèle", false);
        }

        /// <summary>
        /// The nullable result from ChoiceYesNoCancel is passed through unchanged, so callers must
        /// handle null as well as true and false.
        /// </summary>
        public bool? AskUserToConfirmTemplateSaving(string templateName)
        {
            return CoalaCommonDialog.ChoiceYesNoCancel($"Le modèle {templateName} a été modifié. Souhaitez-vous enregistrer ces changements ?", "GED - Sauvegarde d'un modèle");
        }

        /// <summary>
        /// The presenter is attached before ShowDialog so the dialog can use the shared manager
        /// while it is open. A result other than OK returns null. Otherwise the typed name and the
        /// chosen base template are returned as a pair.
        /// </summary>
        public Tuple<string, GedTemplate> AskUserToEnterNewTemplateDetails()
        {
            var dialog = new NewGedTemplateDialog();
            dialog.SetPresenter(new NewGedTemplatePresenter(dialog, Manager));

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            return new Tuple<string, GedTemplate>(dialog.TemplateName, dialog.BaseTemplate);
        }

        public bool AskUserToApplyTemplateToCompanies()
        {
            return CoalaCommonDialog.ChoiceYesNo_("Souhaitez-vous mettre à jour la GED des dossiers utilisant ce modèle ?", "GED - Application d'un modèle", false);
        }

        public void NotifyUserApplyTemplateSucceeded()
        {
            CoalaCommonDialog.MessageInfo_("Mise à jour de la GED des dossiers effectuée avec succès.", "GED - Application d'un modèle");
        }

        public void NotifyUserApplyTemplateFailed(string errorsDetail)
        {
            // The error details go on a new line under the fixed text. The caller builds them, for
            // example one line per company that failed.
            CoalaCommonDialog.MessageStop_("Echec de la mise à jour de la GED des dossiers." + Environment.NewLine + errorsDetail, "GED - Application d'un modèle");
        }

        public void NotifyUserEditingTemplateItemNotAllowed(string templateItemText)
        {
            CoalaCommonDialog.MessageStop_($"La modification du répertoire \"{templateItemText}\" est interdite.", "GED - Edition d'un modèle");
        }

        public void NotifyUserInvalidTemplateItemName()
        {
            // The forbidden characters are only listed in the message; this class does no checking
            // itself.
            CoalaCommonDialog.MessageStop_("Le nom de répertoire ne peut contenir aucun des caractères suivants : ^\\/:*?\"<>|", "GED - Edition d'un modèle");
        }

        public void NotifyUserAlreadyUsedTemplateItemName(string templateItemText)
        {
            CoalaCommonDialog.MessageStop_($"Le nom de répertoire \"{templateItemText}\" est déjà utilisé", "GED - Edition d'un modèle");
        }
    }
}
