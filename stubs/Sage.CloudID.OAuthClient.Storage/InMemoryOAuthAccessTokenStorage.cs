// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System.Collections.Generic;
using Sage.CloudID.OAuthClient;
using Sage.CloudID.OAuthClient.Interfaces;

namespace Sage.CloudID.OAuthClient.Storage
{
    public class InMemoryOAuthAccessTokenStorage : IOAuthAccessTokenStorage
    {
        private readonly Dictionary<string, AuthorisationResult> tokens = new Dictionary<string, AuthorisationResult>();

        public AuthorisationResult Get(string clientId, string scope, string audience, string storagePartition)
        {
            return this.tokens.TryGetValue(string.Join("|", clientId, scope, audience, storagePartition), out AuthorisationResult result) ? result : null;
        }

        public void Save(string clientId, string scope, string audience, string storagePartition, AuthorisationResult result)
        {
            this.tokens[string.Join("|", clientId, scope, audience, storagePartition)] = result;
        }

        public void Clear(string clientId, string scope, string audience, string storagePartition)
        {
            this.tokens.Remove(string.Join("|", clientId, scope, audience, storagePartition));
        }
    }
}
