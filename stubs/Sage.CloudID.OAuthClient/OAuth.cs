// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System;
using System.Threading;
using System.Threading.Tasks;
using Sage.CloudID.OAuthClient.Interfaces;
using Sage.CloudID.OAuthClient.LowLevel;
using Sage.CloudID.OAuthClient.WinForms;

namespace Sage.CloudID.OAuthClient
{
    /// <summary>Sign-in, sign-out and user information for a desktop program.</summary>
    public class OAuth
    {
        private readonly OAuthLowLevel lowLevel;

        public OAuth(Action<LogLevel, string> logLevel, IOAuthAccessTokenStorage accessTokenStorage, IOAuthRefreshTokenStorage refreshTokenStorage, string storageLocation)
            : this(new OAuthLowLevel(logLevel, accessTokenStorage, refreshTokenStorage, storageLocation))
        {
        }

        public OAuth(OAuthLowLevel lowLevel)
        {
            this.lowLevel = lowLevel;
        }

        public Task<AuthorisationResult> AuthoriseAsync(Auth0WinFormsClientFactory factory, string audience, OAuthOptions options, CancellationToken cancellationToken = default)
        {
            return Task.FromResult(this.lowLevel.SignIn(factory, audience, options, cancellationToken));
        }

        /// <summary>Ends the session on the service; the stand-in has none to end.</summary>
        public Task<bool> LogoutAsync(Auth0WinFormsClientFactory factory, bool endBrowserSession, CancellationToken cancellationToken = default)
        {
            this.lowLevel.ThrowIfCancelled(cancellationToken);
            this.lowLevel.Log(LogLevel.Info, $"Sign-out from {factory.Auth0Domain}");
            return Task.FromResult(true);
        }

        public Task<UserInfo> GetUserInfoAsync(Auth0WinFormsClientFactory factory, Token accessToken, CancellationToken cancellationToken = default)
        {
            this.lowLevel.ThrowIfCancelled(cancellationToken);
            return Task.FromResult(new UserInfo(CloudIdSettings.IdToken));
        }
    }
}
