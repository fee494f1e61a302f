namespace CalneLia.SfaConnector
{
    /// <summary>The connector's defaults for the entity, user profile and folder group of what it creates.</summary>
    internal interface ISfaSettingsService
    {
        string GetDefaultEntityName();
        string GetDefaultUserProfile();
        void SetDefaultUserProfile(string userProfile);
        string GetDefaultFolderGroup();
        void SetDefaultFolderGroup(string folderGroup);
    }
}
