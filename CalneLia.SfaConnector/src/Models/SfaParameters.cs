namespace CalneLia.SfaConnector.Models
{
    /// <summary>The connector's settings the administrator edits: the profile of created users and the group of created folders.</summary>
    public class SfaParameters
    {
        public string DefaultUserProfile { get; set; }
        public string DefaultFolderGroup { get; set; }
    }
}
