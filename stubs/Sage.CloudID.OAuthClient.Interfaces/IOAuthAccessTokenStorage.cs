// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using Sage.CloudID.OAuthClient;

namespace Sage.CloudID.OAuthClient.Interfaces
{
    /// <summary>Where access tokens are kept, by (client, scope, audience, partition).</summary>
    public interface IOAuthAccessTokenStorage
    {
        AuthorisationResult Get(string clientId, string scope, string audience, string storagePartition);

        void Save(string clientId, string scope, string audience, string storagePartition, AuthorisationResult result);

        void Clear(string clientId, string scope, string audience, string storagePartition);
    }
}
