// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
namespace Sage.CloudID.OAuthClient
{
    public class OAuthOptions
    {
        public bool SupressUserInteraction { get; set; }

        public bool ForceUserInteraction { get; set; }

        public string StoragePartition { get; set; }
    }
}
