// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
namespace Sage.CloudID.OAuthClient.Interfaces
{
    /// <summary>Where refresh tokens are kept, by (client, scope, audience, partition).</summary>
    public interface IOAuthRefreshTokenStorage
    {
        void Save(string clientId, string scope, string audience, string storagePartition, string refreshToken);

        void Clear(string clientId, string scope, string audience, string storagePartition);
    }
}
