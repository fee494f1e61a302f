/*
 * Gathers the prompts and messages of the GED document feature behind plain methods, so callers
 * get back a bool, a string, a template or an options object and never handle dialogs themselves.
 * Stop, information and warning messages go through CoalaCommonDialog, most of them with the "GED"
 * caption. Yes/no questions return the user's choice, and the file pickers return the chosen path
 * or an empty string when the dialog is not confirmed. The class keeps no fields, so its methods
 * can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Core.Model.Contact;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Forms.Ged;
using CalneLia.MireVan.Services.Models.Ged;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.MireVan.Services
{
    class GedDialogBoxDisplayService
    {
        /// <summary>
        /// The three paste-failure methods share the same first line of text and differ only in the
        /// explanation added after it.
        /// </summary>
        public void NotifyUserPasteOperationFailedDirectoryNotFound()
        {
            CoalaCommonDialog.MessageStop_(
                "Echec de l'opération \"coller\".\nImpossible de trouver une partie du chemin.\nVeuillez vérifier que le répertoire doc existe.", "GED");
        }

        public void NotifyUserPasteOperationFailedPathTooLong()
        {
            CoalaCommonDialog.MessageStop_(
                "Echec de l'opération \"coller\".\nLe chemin et/ou le nom de fichier spécifiés dépassent la longueur maximale définie par le système.", "GED");
        }

        public void NotifyUserPasteOperationFailed()
        {
            CoalaCommonDialog.MessageStop_(@"Echec de l'opération ""coller"".", "GED");
        }

        public void NotifyUserAddOperationFailed()
        {
            CoalaCommonDialog.MessageStop_(@"Echec de l'opération d'ajout.", "GED");
        }

        public void NotifyUserPrintOperationFailed()
        {
            CoalaCommonDialog.MessageStop_(@"Echec de l'impression.", "GED");
        }

        /// <summary>
        /// The cause goes on its own line under the fixed text. A null cause is concatenated as an
        /// empty string, so the message then ends with a bare line break.
        /// </summary>
        public void NotifyUserPrintOperationFailed(string cause)
        {
            CoalaCommonDialog.MessageStop_(@"Echec de l'impression." + System.Environment.NewLine + cause, "GED");
        }

        /// <summary>
        /// FileName is read inside the using block, before the dialog is disposed. An empty string
        /// means the dialog was closed without OK, so callers must test for it rather than for
        /// null.
        /// </summary>
        public string SelectFile()
        {
            using (var dialog = new OpenFileDialog())
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        /// <summary>
        /// The name is inserted into the question as given, and the bool from ChoiceYesNo_ is
        /// returned unchanged.
        /// </summary>
        public bool AskUserToConfirmOverwriteDirectory(string directoryName)
        {
            return CoalaCommonDialog.ChoiceYesNo_("Un répertoire portant le même nom " + directoryName + " existe déjà. Voulez-vous l'écraser ?", "GED");
        }

        public bool AskUserToConfirmOverwriteFile(string fileName)
        {
            return CoalaCommonDialog.ChoiceYesNo_("Un fichier portant le même nom " + fileName + " existe déjà. Voulez-vous l'écraser ?", "GED");
        }

        public void NotifyUserFileCanNotBeWrite(string fileName)
        {
            CoalaCommonDialog.MessageStop_("Ecriture du fichier " + fileName + " impossible car celui-ci est en lecture seule.", "GED");
        }

        public bool AskUserToScanDocument()
        {
            return CoalaCommonDialog.ChoiceYesNo_("Souhaitez-vous scanner un document pour l'ajouter à la GED ?", "GED");
        }

        /// <summary>
        /// The filter offers only .jpg files, and the dialog opens in the given directory. As with
        /// SelectFile, an empty string signals that the user did not confirm.
        /// </summary>
        public string SelectNewScanFile(string directory)
        {
            var dlg = new SaveFileDialog();
            dlg.InitialDirectory = directory;
            dlg.Filter = "JPG Files(*.jpg)|*.jpg";

            if (dlg.ShowDialog() != DialogResult.OK) { return string.Empty; }
            else
            {
                return dlg.FileName;
            }
        }
        
        public bool AskUserForMultiPagesDocument()
        {
            return CoalaCommonDialog.ChoiceYesNo_("Ce document est-il multi-page ?", "GED");
        }

        public void NotifyUserScanOperationFailed(string cause)
        {
            CoalaCommonDialog.MessageStop_(@"Echec du scan." + System.Environment.NewLine + cause, "GED");
        }

        /// <summary>
        /// Only the names are shown to the user, and the chosen name is mapped back to a template.
        /// For example, with templates "A", "B", "A" and the answer "A", the first "A" in list
        /// order is returned. An answer that matches no name gives null, so callers must handle a
        /// null template.
        /// </summary>
        public GedItemTemplate ChooseItemTemplateIn(List<GedItemTemplate> templates)
        {
            var templateNames = templates
                .Select(t => t.Name)
                .ToList();

            // The list of names is copied into an ArrayList because that is the type
            // Choice_inList_ takes.
            var templateName =
                CoalaCommonDialog.Choice_inList_("Veuillez choisir un modèle.", new System.Collections.ArrayList(templateNames));

            return templates.FirstOrDefault(t => t.Name == templateName);
        }

        /// <summary>
        /// The text field is pre-filled with defaultName. The answer is returned without any check
        /// on the extension or on characters, so validation is left to the caller.
        /// </summary>
        public string AskUserToEnterNewFileName(string defaultName)
        {
            return CoalaCommonDialog.Request_initialAnswer_("Veuillez saisir un nom de fichier et son extension.", defaultName);
        }

        public string AskUserToEnterNewDirectoryModel(string defaultName)
        {
            return CoalaCommonDialog.Request_initialAnswer_("Veuillez saisir un nom de dossier.", defaultName);
        }

        public string AskUserToEnterNewItemName(string defaultName)
        {
            return CoalaCommonDialog.Request_initialAnswer_("Veuillez saisir un nom.", defaultName);
        }

        /// <summary>
        /// Pre-fills the file name only; no filter or initial directory is set. Cancelling gives an
        /// empty string.
        /// </summary>
        public string AskUserToSaveAsFile(string defaultName)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.FileName = defaultName;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        public void NotifyUserSaveAsFileFailed()
        {
            // Unlike the other messages here, this one passes null as its caption instead of
            // "GED".
            CoalaCommonDialog.MessageStop_(@"Echec de la sauvegarde du fichier", null);
        }

        public bool AskUserToConfirmItemsDeletion()
        {
            return CoalaCommonDialog.ChoiceYesNo_("Voulez-vous vraiment supprimer le(s) élément(s) sélectionné(s) ?" , "GED");
        }

        public void NotifyUserDeleteOperationFailed(string mess01)
        {
            CoalaCommonDialog.MessageStop_("Echec de la suppression des éléments." + System.Environment.NewLine + mess01, "GED");
        }

        /// <summary>
        /// In these three notifiers the caller supplies the whole message text, and only the
        /// caption is fixed.
        /// </summary>
        public void NotifyUserBeforeDeleteOperation(string mess01)
        {
            CoalaCommonDialog.MessageStop_(mess01, "GED");
        }

        public void NotifyUserAddGedItemFromTemplateCommand(string mess01)
        {
            CoalaCommonDialog.MessageStop_(mess01, "GED");
        }

        public void NotifyUserBeforeCopyPasteOperation(string mess01)
        {
            CoalaCommonDialog.MessageStop_(mess01, "GED");
        }

        public string AskUserToEnterNewFolderName(string defaultName)
        {
            return CoalaCommonDialog.Request_initialAnswer_("Veuillez saisir un nom de répertoire.", defaultName);
        }

        public void NotifyUserFileAlreadyExists(string fileName)
        {
            CoalaCommonDialog.MessageStop_("Le fichier " + fileName + " existe déjà.", "GED");
        }

        public void NotifyUserDirectoryAlreadyExists(string directoryName)
        {
            CoalaCommonDialog.MessageStop_("Le réperoire " + directoryName + " existe déjà.", "GED");
        }

        public void NotifyUserFileCannotSetInStateReadOnly(string fileName)
        {
            CoalaCommonDialog.MessageStop_("Le fichier/répertoire " + fileName + " ne peut être mis en lecture seule.", "GED");
        }

        public void NotifyUserFileCannotSetNotInStateReadOnly(string fileName)
        {
            CoalaCommonDialog.MessageStop_("Il n'est pas possible d'enlever l'état 'lecture seule' au fichier/répertoire " + fileName + ".", "GED");
        }

        public void NotifyUserAddFolderOperationFailed()
        {
            CoalaCommonDialog.MessageStop_(@"Echec de l'opération d'ajout de répertoire.", "GED");
        }

        public void NotifyUserRenameOperationFailed()
        {
            CoalaCommonDialog.MessageStop_(@"Echec du renommage.", "GED");
        }

        public void NotifyUserChangeStateReadOnlyOperationFailed()
        {
            CoalaCommonDialog.MessageStop_(@"Echec du changement d'état 'lecture seule' du fichier/répertoire.", "GED");
        }

        public void NotifyUserBadTypeForAttachment()
        {
            CoalaCommonDialog.MessageStop_(@"L'envoi par email ne supprorte que des attachements de type ""Fichier"".", "GED");
        }

        public void NotifyUserIsNotAllowToPublishToLinkUp()
        {
            CoalaCommonDialog.MessageStop_(@"Vous n'êtes pas autorisé à publier sur LinkUp !", "GED");
        }

        public void NotifyUserOpenFileOperationFailed(string fileName)
        {
            CoalaCommonDialog.MessageStop_("Impossible d'ouvrir le fichier " + fileName + ".", "GED");
        }

        /// <summary>
        /// Unlike ChooseItemTemplateIn, this returns the chosen name itself, so the caller does any
        /// lookup.
        /// </summary>
        public string ChooseTemplateIn(List<string> templateNames)
        {
            return CoalaCommonDialog.Choice_inList_("Veuillez sélectionner le modèle à utiliser.", new System.Collections.ArrayList(templateNames));
        }

        /// <summary>
        /// Success is shown as an information message, while failures go through MessageStop_.
        /// </summary>
        public void NotifyUserApplyTemplateSucceeded()
        {
            CoalaCommonDialog.MessageInfo_("Mise à jour de la GED du dossier effectuée avec succès.", "GED");
        }

        public void NotifyUserApplyTemplateFailed()
        {
            CoalaCommonDialog.MessageStop_("Echec de la mise à jour de la GED du dossier.", "GED");
        }

        public void NotifyUserNoTemplateFound()
        {
            CoalaCommonDialog.MessageStop_("Aucun modèle de GED disponible.", "GED");
        }

        /// <summary>
        /// The form is shown modally, and its properties are read only after it closes. When the
        /// form's Result is false, null is returned, so a null value means no mail should be sent.
        /// </summary>
        public GedSendMailOptions AskUserSendMailOptions(string companyName, List<ICompanyRecipients> lstRecipients)
        {
            var frmSendMail = new GedSendMailForm(companyName, lstRecipients);
            frmSendMail.ShowDialog();
            
            if (frmSendMail.Result)
            {
                // The recipients choice, PDF choice and email list are copied from the form into a
                // new options object, so the caller does not keep a reference to the form.
                return new GedSendMailOptions() { RecipientsChoice = frmSendMail.RecipientsChoice, PdfChoice = frmSendMail.PdfChoice, Emails = frmSendMail.Emails };
            }

            return null;
        }

        public void NotifyUserNotSupportedDocumentType(string file)
        {
            CoalaCommonDialog.MessageStop_("Souci lors de la conversion en pdf du fichier " + file, "GED");
        }

        /// <summary>
        /// This is the only message here shown with MessageExclam_. Its text says that the mail
        /// sending is cancelled because no attachment could be converted to PDF.
        /// </summary>
        public void NotifyUserNoPdfFile()
        {
            CoalaCommonDialog.MessageExclam_("Aucune pièce n'a pu être convertie en PDF, l'envoi de mail est annulé.", "GED");
        }
    }
}
