// Stand-in for the cloud sign-in client library (Sage.CloudID.OAuthClient): plain, only the members this project calls.
using System;
using System.Threading;
using System.Threading.Tasks;
using Sage.CloudID.OAuthClient.Interfaces;
using Sage.CloudID.OAuthClient.LowLevel;
using Sage.CloudID.OAuthClient.WinForms;

namespace Sage.CloudID.OAuthClient
{
    /// <summary>Sign-in in two steps, the browser step being done by the caller.</summary>
    public class OAuthClientService
    {
        private readonly OAuthLowLevel lowLevel;

        public OAuthClientService(Action<LogLevel, string> logLevel, IOAuthAccessTokenStorage accessTokenStorage, IOAuthRefreshTokenStorage refreshTokenStorage)
        {
            this.lowLevel = new OAuthLowLevel(logLevel, accessTokenStorage, refreshTokenStorage, null);
        }

        /// <summary>Tokens when the settings give some, else the state of the browser step.</summary>
        public Task<ServerAuthorisationResult> BeginAuthorisationAsync(Auth0WinFormsClientFactory factory, string audience, OAuthOptions options, CancellationToken cancellationToken = default)
        {
            this.lowLevel.ThrowIfCancelled(cancellationToken);
            if (string.IsNullOrEmpty(CloudIdSettings.AccessToken))
            {
                string state = Guid.NewGuid().ToString("N");
                string redirectUri = $"https://{factory.Auth0Domain}/mobile";
                return Task.FromResult(new ServerAuthorisationResult
                {
                    UserInteractionIsRequired = true,
                    AuthorisationState = new AuthorisationState(
                        $"https://{factory.Auth0Domain}/authorize?client_id={Uri.EscapeDataString(factory.ClientId)}&audience={Uri.EscapeDataString(audience)}&redirect_uri={Uri.EscapeDataString(redirectUri)}&state={state}",
                        Guid.NewGuid().ToString("N"),
                        state,
                        Guid.NewGuid().ToString("N"),
                        redirectUri),
                });
            }

            return Task.FromResult(new ServerAuthorisationResult { AuthorisationResult = this.lowLevel.SignIn(factory, audience, options, cancellationToken) });
        }

        public Task<AuthorisationResult> EndAuthorisationAsync(Auth0WinFormsClientFactory factory, AuthorisationState state, string authorisationResultUrl, string audience, OAuthOptions options, CancellationToken cancellationToken = default)
        {
            return Task.FromResult(this.lowLevel.SignIn(factory, audience, options, cancellationToken));
        }
    }
}
