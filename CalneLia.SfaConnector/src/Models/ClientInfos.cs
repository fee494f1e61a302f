namespace CalneLia.SfaConnector.Models
{
    /// <summary>What the user adds to a cloud client when its folder is created: the folder group.</summary>
    public class ClientInfos
    {
        public FolderGroupInfo FolderGroup { get; set; }
    }
}
