namespace CalneLia.SfaConnector.FolderManagement.Messaging
{
    /// <summary>Tells the user what the folder sync could not do.</summary>
    internal interface ISfaFolderRepositoryMessagingService
    {
        void NotifyAuthorizationErrorOnFolder();
    }
}
