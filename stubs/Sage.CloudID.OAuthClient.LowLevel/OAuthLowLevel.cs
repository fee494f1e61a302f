// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System;
using System.Threading;
using Sage.CloudID.OAuthClient;
using Sage.CloudID.OAuthClient.Exceptions;
using Sage.CloudID.OAuthClient.Interfaces;
using Sage.CloudID.OAuthClient.WinForms;

namespace Sage.CloudID.OAuthClient.LowLevel
{
    /// <summary>Token storage and the sign-in itself, which hands out the tokens of <see cref="CloudIdSettings"/>.</summary>
    public class OAuthLowLevel
    {
        private readonly Action<LogLevel, string> log;
        private readonly IOAuthAccessTokenStorage accessTokenStorage;
        private readonly IOAuthRefreshTokenStorage refreshTokenStorage;

        public OAuthLowLevel(Action<LogLevel, string> logLevel, IOAuthAccessTokenStorage accessTokenStorage, IOAuthRefreshTokenStorage refreshTokenStorage, string storageLocation)
        {
            this.log = logLevel;
            this.accessTokenStorage = accessTokenStorage;
            this.refreshTokenStorage = refreshTokenStorage;
        }

        public string SanitiseClientID(string clientId) => Uri.EscapeDataString(clientId ?? string.Empty);

        public string SanitiseScope(string scope) => Uri.EscapeDataString(scope ?? string.Empty);

        public string SanitiseAudience(string audience) => Uri.EscapeDataString(audience ?? string.Empty);

        public string SanitiseStoragePartition(string storagePartition) => Uri.EscapeDataString(storagePartition ?? string.Empty);

        internal void Log(LogLevel level, string message)
        {
            this.log?.Invoke(level, message);
        }

        internal void ThrowIfCancelled(CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                throw new OAuthCancelledException(false);
            }
        }

        /// <summary>
        /// A stored access token unless a new sign-in is forced; else the tokens the settings give,
        /// which are then stored. With no token in the settings there is no one to sign in: the
        /// sign-in is cancelled, or refused when user interaction is suppressed.
        /// </summary>
        internal AuthorisationResult SignIn(Auth0WinFormsClientFactory factory, string audience, OAuthOptions options, CancellationToken cancellationToken)
        {
            this.ThrowIfCancelled(cancellationToken);
            string clientId = this.SanitiseClientID(factory.ClientId);
            string scope = this.SanitiseScope(factory.Scope);
            string sanitisedAudience = this.SanitiseAudience(audience);
            string partition = this.SanitiseStoragePartition(options.StoragePartition);

            AuthorisationResult stored = this.accessTokenStorage.Get(clientId, scope, sanitisedAudience, partition);
            if (stored != null && !options.ForceUserInteraction)
            {
                return stored;
            }

            if (string.IsNullOrEmpty(CloudIdSettings.AccessToken))
            {
                if (options.SupressUserInteraction)
                {
                    throw new OAuthUserInteractionSuppressedException("User interaction is required to sign in");
                }

                throw new OAuthCancelledException(true);
            }

            this.Log(LogLevel.Info, $"Signed in on {factory.Auth0Domain} for {audience}");
            var result = new AuthorisationResult(CloudIdSettings.AccessToken, CloudIdSettings.IdToken);
            this.accessTokenStorage.Save(clientId, scope, sanitisedAudience, partition, result);
            if (!string.IsNullOrEmpty(CloudIdSettings.RefreshToken))
            {
                this.refreshTokenStorage.Save(clientId, scope, sanitisedAudience, partition, CloudIdSettings.RefreshToken);
            }

            return result;
        }
    }
}
