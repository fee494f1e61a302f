/*
 * Puts an OAuth client library behind ICloudIdClientService. The constructor builds environment
 * and application settings, a device name, the system proxy, one in-memory access-token store and
 * one persistent refresh-token store, and every later call shares these. Interactive sign-in has
 * two steps: StartAuthorizeAsync returns either tokens or an authorization state when the user
 * must act, and EndAuthorizeAsync turns that state plus the returned URL into tokens. A
 * process-wide semaphore lets only one of these two steps run at a time. LoginAsync succeeds only
 * when no interaction is needed, LogoutAsync clears both stores, and store events and
 * missing-component warnings are raised again as this class's own events.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Sage.CloudID.OAuthClient;
using Sage.CloudID.OAuthClient.Exceptions;
using Sage.CloudID.OAuthClient.LowLevel;
using Sage.CloudID.OAuthClient.Storage;
using Sage.CloudID.OAuthClient.WinForms;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using Sage.Authorisation.SolviVan.CloudId;
using Sage.Authorisation.SolviVan.WinForms.Switcher;
using CalneLia.SolviVan.Storage;
using Sage.CloudID.OAuthClient.Interfaces;

namespace CalneLia.SolviVan
{
    public sealed class OAuth2ClientService : ICloudIdClientService
    {
        /// <summary>
        /// Static, so its single slot is shared by every instance in the process: a Start or End
        /// authorisation waits until any other one, from any instance, has released it.
        /// </summary>
        private static readonly SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);
        private readonly OAuthEnvConfig envConfig;
        private readonly OAuthAppConfig appConfig;

        /// <summary>
        /// Access tokens live only in memory for this instance; the same store is handed to each
        /// client the methods build, so all calls see the same cached tokens.
        /// </summary>
        private readonly InMemoryOAuthAccessTokenStorage _accessTokenStorageOverride;
        /// <summary>
        /// Refresh tokens are kept under the storage location passed to the constructor; this
        /// wrapper's change and removal events are subscribed once, in the constructor.
        /// </summary>
        private readonly PersistentOAuthRefreshTokenStorageWrapper _refreshTokenStorageOverride;

        /// <summary>
        /// ClientId, Scope, Audience and Auth0Domain read envConfig and appConfig, so they depend
        /// on these being built here from the env/app pair. The storage location also goes later to
        /// the low-level clients built by LogoutAsync and GetUserInfoAsync.
        /// </summary>
        public OAuth2ClientService(ILogger logger, string partitionKey, string storageLocation, OAuth2Env env, OAuth2App app)
        {
            Logger = logger;
            StorageLocation = storageLocation;
            StoragePartition = partitionKey;
            DeviceName = GetDeviceName();
            // Proxy and DeviceName are public settable properties; this only gives their starting
            // values.
            Proxy = WebRequest.GetSystemWebProxy();

            envConfig = OAuthEnvConfigFactory.Create(env);
            appConfig = OAuthAppConfigFactory.Create(app, env);

            _accessTokenStorageOverride = new InMemoryOAuthAccessTokenStorage();
            _refreshTokenStorageOverride = new PersistentOAuthRefreshTokenStorageWrapper(storageLocation);

            // Attached for the object's lifetime; both handlers forward to the public events at
            // the end of the class.
            _refreshTokenStorageOverride.TokenChanged += HandleRefreshTokenChanged;
            _refreshTokenStorageOverride.TokenRemoved += HandleRefreshTokenRemoved;
        }

        private ILogger Logger { get; }

        private string StorageLocation { get; }

        private string StoragePartition { get; }

        public string ClientId => appConfig.ClientId;

        public string Scope => appConfig.Scope;

        public string Audience => appConfig.Audience;

        public string Auth0Domain => envConfig.Auth0Domain;

        public IWebProxy Proxy { get; set; }

        public string DeviceName { get; set; }

        private string GetComputerName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// Keeps only ASCII letters, digits, underscore and hyphen, dropping every other character
        /// without replacement; for example "MY PC.01" becomes "MYPC01", and a name with none of
        /// these characters gives an empty result.
        /// </summary>
        private string GetDeviceName()
        {
            var sb = new System.Text.StringBuilder();
            var computerName = GetComputerName();
            for (int i = 0; i < computerName.Length; i++)
            {
                char c = computerName[i];

                if ("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_-0123456789".IndexOf(c) != -1)
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Body of StartAuthorizeAsync: builds a fresh library client and client factory on each
        /// call over the shared token stores, so stored tokens can be returned unless
        /// forceUserInteraction is set. Cancellation, as TaskCanceledException or its base
        /// OperationCanceledException, is rethrown as OAuthCancelledException; other exceptions
        /// propagate unchanged.
        /// </summary>
        private async Task<ServerAuthorisationResult> StartAuthoriseCoreAsync(bool forceUserInteraction, CancellationToken cancellationToken = default)
        {
            try
            {
                // try to get the access_token/id_token from the storage.
                ServerAuthorisationResult result;
                var options = new OAuthOptions
                {
                    SupressUserInteraction = false,
                    ForceUserInteraction = forceUserInteraction,
                    StoragePartition = StoragePartition
                };

                var oauthClient = new OAuthClientService(LoggingOverride, _accessTokenStorageOverride, _refreshTokenStorageOverride);

                var Auth0ClientFactory = new Auth0WinFormsClientFactory(Auth0Domain, ClientId, Scope);

                result = await oauthClient.BeginAuthorisationAsync(Auth0ClientFactory, Audience, options, cancellationToken).ConfigureAwait(false);

                return result;
            }
            catch (TaskCanceledException)
            {
                throw new OAuthCancelledException(false);
            }
            catch (OperationCanceledException)
            {
                throw new OAuthCancelledException(false);
            }
        }

        /// <summary>
        /// Completes the flow begun by StartAuthoriseCoreAsync: the state comes from that call's
        /// result and the URL is the redirect result. User interaction is not forced here, and
        /// cancellation is mapped as in StartAuthoriseCoreAsync.
        /// </summary>
        private async Task<AuthorisationResult> EndAuthoriseCoreAsync(AuthorisationState authorisationState, string authorisationResultUrl, CancellationToken cancellationToken = default)
        {
            try
            {
                AuthorisationResult result;
                var options = new OAuthOptions
                {
                    ForceUserInteraction = false,
                    StoragePartition = StoragePartition
                };

                var oauthClient = new OAuthClientService(LoggingOverride, _accessTokenStorageOverride, _refreshTokenStorageOverride);

                var Auth0ClientFactory = new Auth0WinFormsClientFactory(Auth0Domain, ClientId, Scope);

                result = await oauthClient.EndAuthorisationAsync(
                    Auth0ClientFactory,
                    authorisationState,
                    authorisationResultUrl,
                    Audience,
                    options,
                    cancellationToken).ConfigureAwait(false);

                return result;
            }
            catch (TaskCanceledException)
            {
                throw new OAuthCancelledException(false);
            }
            catch (OperationCanceledException)
            {
                throw new OAuthCancelledException(false);
            }
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task. Only the entries for the
        /// current client ID, scope, audience and partition are cleared, after each value is passed
        /// through the low-level client's sanitiser; any failure is logged and wrapped in
        /// CloudIdClientException.
        /// </summary>
        public Task LogoutAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                var installedClient = new OAuthLowLevel(LoggingOverride, _accessTokenStorageOverride, _refreshTokenStorageOverride, StorageLocation);

                // clear the tokens
                Logger?.Debug("Clear tokens");

                // Sanitise the parameter values, because they might contain URL unfriendly characters. e.g. a username might contain a + symbol which would mean something else in a URL
                var sanitisedClientId = installedClient.SanitiseClientID(ClientId);
                var sanitisedScope = installedClient.SanitiseScope(Scope);
                var sanitisedAudience = installedClient.SanitiseAudience(Audience);
                var sanitisedStoragePartition = installedClient.SanitiseStoragePartition(StoragePartition);

                // In-memory store first; if this call throws, the persistent refresh token is not
                // reached and stays stored.
                _accessTokenStorageOverride.Clear(sanitisedClientId, sanitisedScope, sanitisedAudience, sanitisedStoragePartition);
                _refreshTokenStorageOverride.Clear(sanitisedClientId, sanitisedScope, sanitisedAudience, sanitisedStoragePartition);
            }
            catch (Exception ex)
            {
                Logger?.Warn($"Exception while cleaning token storages: {ex}");
                throw new CloudIdClientException("Error while cleaning", ex);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Log callback given to every library client built here; Info, Warning and Error go to the
        /// matching logger method, any other level is not logged, and nothing is logged while
        /// Logger is null.
        /// </summary>
        private void LoggingOverride(LogLevel logLevel, string message)
        {
            switch (logLevel)
            {
                case LogLevel.Info:
                    Logger?.Info(message);
                    break;
                case LogLevel.Warning:
                    Logger?.Warn(message);
                    break;
                case LogLevel.Error:
                    Logger?.Error(message);
                    break;
            }
        }

        /// <summary>
        /// Starts authorisation with interaction not forced and returns the stored tokens when the
        /// library needs no user action. Every exception, including the one thrown when interaction
        /// is required, is wrapped again in CloudIdClientException with the same message, so
        /// callers find the original as the inner exception.
        /// </summary>
        public async Task<IAuthorizationResult> LoginAsync(bool forceUserInteraction, bool supressUserInteraction, CancellationToken cancellationToken = default)
        {
            try
            {
                // try to get the access_token/id_token from the storage.
                ServerAuthorisationResult result;
                var options = new OAuthOptions
                {
                    SupressUserInteraction = false,
                    ForceUserInteraction = false,
                    StoragePartition = StoragePartition
                };

                var oauthClient = new OAuthClientService(LoggingOverride, _accessTokenStorageOverride, _refreshTokenStorageOverride);

                var Auth0ClientFactory = new Auth0WinFormsClientFactory(Auth0Domain, ClientId, Scope);

                result = await oauthClient.BeginAuthorisationAsync(Auth0ClientFactory, Audience, options, cancellationToken).ConfigureAwait(false);

                // StartAuthorizeAsync likewise reads AuthorisationResult only when this flag is
                // false.
                if (result.UserInteractionIsRequired)
                {
                    throw new CloudIdClientException("User interaction is required");
                }

                return new AuthorizationResult(result.AuthorisationResult.AccessToken, result.AuthorisationResult.IDToken);
            }
            catch (Exception ex)
            {
                throw new CloudIdClientException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Asks for user info for an access token the caller already holds: the raw token is
        /// converted to a SecureString and paired with its UTC expiry to build the library Token.
        /// The factory's browser switcher raises MissingComponentWarningSent through its callback,
        /// and any exception is wrapped in CloudIdClientException.
        /// </summary>
        public async Task<IUserInfoResult> GetUserInfoAsync(IAuthorizationResult authorization, CancellationToken cancellationToken = default)
        {
            try
            {
                var oauthClient = new OAuth(LoggingOverride, _accessTokenStorageOverride, _refreshTokenStorageOverride, StorageLocation);

                var Auth0ClientFactory = new Auth0WinFormsClientFactory(
                    Auth0Domain,
                    ClientId,
                    Scope,
                    new SignInWebBrowserSwitcher(
                        c => OnMissingComponentWarningSent(new MissingComponentEventArgs(c)),
                        "Sign in with SolviVan",
                        1024,
                        768));

                return new UserInfoResult(
                    await oauthClient.GetUserInfoAsync(
                        Auth0ClientFactory,
                        new Token(authorization.AccessToken.RawToken.ToSecureString(), new Expiry(authorization.AccessToken.Expiry.ExpiryUTC)),
                        cancellationToken
                    ).ConfigureAwait(false));
            }
            catch (Exception ex)
            {
                throw new CloudIdClientException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Only wraps the given strings. If building the result throws, the log records just
        /// whether each token is null and its length, not the token text, and the task completes
        /// with null instead of faulting.
        /// </summary>
        public Task<IAuthorizationResult> GetAuthorizationFromTokensAsync(string accessToken, string idToken)
        {
            try
            {
                return Task.FromResult((IAuthorizationResult)new AuthorizationResult(accessToken, idToken));
            }
            catch (Exception ex)
            {
                Logger?.Error("Can not initialize an authorization result from tokens", ex, () => new
                {
                    accessToken = new
                    {
                        NotNull = accessToken != null,
                        Length = accessToken?.Length ?? 0
                    },
                    idToken = new
                    {
                        NotNull = idToken != null,
                        Length = idToken?.Length ?? 0
                    }
                });

                return Task.FromResult((IAuthorizationResult)null);
            }
        }

        /// <summary>
        /// Takes the shared slot before the core call and releases it in finally, so a throwing or
        /// cancelled core call still frees it for the next caller.
        /// </summary>
        public async Task<IServerAuthorizationResult> StartAuthorizeAsync(bool forceUserInteraction, CancellationToken cancellationToken = default)
        {
            await semaphoreSlim.WaitAsync();

            try
            {
                var result = await StartAuthoriseCoreAsync(forceUserInteraction, cancellationToken).ConfigureAwait(false);

                // Exactly one part is set: when interaction is required the caller gets the state
                // to pass later to EndAuthorizeAsync and no tokens; otherwise tokens with a null
                // state. The flag is passed through as well.
                return result.UserInteractionIsRequired
                    ? new ServerAuthorizationResult(null, new AuthorizationState(result.AuthorisationState), result.UserInteractionIsRequired)
                    : new ServerAuthorizationResult(new AuthorizationResult(result.AuthorisationResult.AccessToken, result.AuthorisationResult.IDToken), null, result.UserInteractionIsRequired);
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Follows a StartAuthorizeAsync that required interaction: its state fields are copied
        /// back into the library's AuthorisationState in constructor order, so they must be the
        /// values from that earlier result. Holds the same process-wide slot while running.
        /// </summary>
        public async Task<IAuthorizationResult> EndAuthorizeAsync(IAuthorizationState authorizationState, string authorizationResultUrl, CancellationToken cancellationToken = default)
        {
            await semaphoreSlim.WaitAsync();

            try
            {
                var state = new AuthorisationState(
                        authorizationState.StartUrl,
                        authorizationState.Nonce,
                        authorizationState.State,
                        authorizationState.CodeVerifier,
                        authorizationState.RedirectUri);

                var result = await EndAuthoriseCoreAsync(state, authorizationResultUrl, cancellationToken).ConfigureAwait(false);

                return new AuthorizationResult(result.AccessToken, result.IDToken);
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Builds an https address with a trailing slash from the environment's account-management
        /// domain, with no further checks.
        /// </summary>
        public string GetAccountManagementUrl()
        {
            return $@"https://{envConfig.AccountManagementDomain}/";
        }

        /// <summary>
        /// Raise the storage wrapper's events again with this service as sender, so subscribers
        /// never receive the wrapper itself; with no subscribers nothing happens.
        /// </summary>
        private void HandleRefreshTokenRemoved(object sender, EventArgs e)
        {
            RefreshTokenRemoved?.Invoke(this, e);
        }

        /// <summary>
        /// The wrapper's TokenChangedEventArgs object is passed on unchanged.
        /// </summary>
        private void HandleRefreshTokenChanged(object sender, TokenChangedEventArgs e)
        {
            RefreshTokenChanged?.Invoke(this, e);
        }

        public event System.EventHandler<TokenChangedEventArgs> RefreshTokenChanged;

        public event System.EventHandler<System.EventArgs> RefreshTokenRemoved;
        /// <summary>
        /// Raised through the sign-in browser switcher built in GetUserInfoAsync when it reports a
        /// missing component.
        /// </summary>
        public event System.EventHandler<MissingComponentEventArgs> MissingComponentWarningSent;

        private void OnMissingComponentWarningSent(MissingComponentEventArgs e)
        {
            MissingComponentWarningSent?.Invoke(this, e);
        }
    }
}
