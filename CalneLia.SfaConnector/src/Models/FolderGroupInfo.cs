namespace CalneLia.SfaConnector.Models
{
    /// <summary>A folder group of the site, by name.</summary>
    public class FolderGroupInfo
    {
        public string Name { get; set; }
    }
}
