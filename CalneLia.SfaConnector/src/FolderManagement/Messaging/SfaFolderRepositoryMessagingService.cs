/*
 * Reports the folder access error to the user through the common dialog's stop message, with a
 * French text and title.
 */
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.SfaConnector.FolderManagement.Messaging
{
    /// <summary>Tells the user in a message box.</summary>
    internal class SfaFolderRepositoryMessagingService : ISfaFolderRepositoryMessagingService
    {
        public void NotifyAuthorizationErrorOnFolder()
        {
            CoalaCommonDialog.MessageStop_("Vous n'avez pas accès à ce dossier dans Sage for Accountants.", "Sage for Accountants", null);
        }
    }
}
