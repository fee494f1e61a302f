/*
 * Shows the three validation errors of the new-template creation step, each as a stop message with
 * the template-creation caption.
 */
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.MireVan.Services
{
    class NewGedTemplateDialogBoxDisplayService
    {
        public void ShowRequiredTemplateNameError()
        {
            CoalaCommonDialog.MessageStop_("Veuillez donner un nom au nouveau modèle", "Création d'un modèle");
        }

        public void ShowInvalidTemplateNameError()
        {
            // The character list is only text to show the user; the name is checked elsewhere.
            CoalaCommonDialog.MessageStop_("Le nom de modèle ne peut pas contenir les caractères suivants : ^\\/:*? \"<>|", "Création d'un modèle");
        }

        public void ShowAlreadyUseTemplateNameError()
        {
            CoalaCommonDialog.MessageStop_("Un modèle porte déjà le nom que vous avez donné, veuillez en choisir un autre", "Création d'un modèle");
        }
    }
}
