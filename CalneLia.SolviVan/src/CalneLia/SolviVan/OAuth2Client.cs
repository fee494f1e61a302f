/*
 * Wraps an OAuth client library to give the application sign-in, sign-out, user-info lookup and a
 * raw browser sign-in flow. Each operation builds its own OAuth object and WinForms client
 * factory. All of them share the access-token and refresh-token stores created in the constructor,
 * so tokens written by one call are seen by later calls on the same instance. Every browser-based
 * call goes through InvokeAsyncOnStaThread, which runs it on a new STA thread with its own
 * dispatcher loop and hands the outcome back through a TaskCompletionSource. Library log messages
 * are routed to the logger, and missing-component warnings from the sign-in browser surface as an
 * event.
 */
namespace CalneLia.SolviVan {
    using Core.CloudId;
    using Core.Log;
    using Sage.CloudID.OAuthClient;
    using Sage.CloudID.OAuthClient.Exceptions;
    using Sage.CloudID.OAuthClient.LowLevel;
    using Sage.CloudID.OAuthClient.Storage;
    using Sage.CloudID.OAuthClient.WinForms;
    using Sage.Authorisation.SolviVan.WinForms.Switcher;
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Sage.Authorisation.SolviVan.CloudId;
    using OAuthClient = Sage.CloudID.OAuthClient;

    public sealed class OAuth2Client : ICloudIdClient {
        private readonly OAuthEnvConfig envConfig;
        private readonly OAuthAppConfig appConfig;
        /// <summary>
        /// Created once per client and passed into every OAuth object the methods build, so all
        /// calls use the same access-token store; LogoutAsync clears it.
        /// </summary>
        private readonly InMemoryOAuthAccessTokenStorage _accessTokenStorageOverride;
		/// <summary>
		/// Built from the storage location and shared across calls in the same way; also cleared on
		/// logout.
		/// </summary>
		private readonly PersistentOAuthRefreshTokenStorage _refreshTokenStorageOverride;
		public bool Verbose { get; set; }
		private ILogger Logger { get; }
        private string StorageLocation { get; }
        private string StoragePartition { get; }

        public string ClientId => appConfig.ClientId;
        public string Scope => appConfig.Scope;
        public string Audience => appConfig.Audience;
        public string Auth0Domain => envConfig.Auth0Domain;

        /// <summary>
        /// Resolves the environment and app values into config objects; the app config depends on
        /// the environment as well.
        /// </summary>
        public OAuth2Client(ILogger logger, string storagePartition, string storageLocation, OAuth2Env env, OAuth2App app)
            : this(logger, storagePartition, storageLocation, OAuthEnvConfigFactory.Create(env), OAuthAppConfigFactory.Create(app, env)) {
        }

        /// <summary>
        /// The two token stores are created here and live as long as this instance.
        /// </summary>
        public OAuth2Client(ILogger logger, string storagePartition, string storageLocation, OAuthEnvConfig envConfig, OAuthAppConfig appConfig) {
            Logger = logger;
            StorageLocation = storageLocation;
            StoragePartition = storagePartition;
            this.envConfig = envConfig;
            this.appConfig = appConfig;
            _accessTokenStorageOverride = new InMemoryOAuthAccessTokenStorage();
			_refreshTokenStorageOverride = new PersistentOAuthRefreshTokenStorage(storageLocation);
		}

		/// <summary>
		/// Exceptions are rewrapped by kind: suppressed interaction and cancellation get their own
		/// CloudIdClient exception types, and anything else becomes a plain CloudIdClientException
		/// carrying the original message.
		/// </summary>
		public async Task<IAuthorizationResult> LoginAsync(bool forceUserInteraction, bool supressUserInteraction, CancellationToken cancellationToken = default)
        {
            try {
                var options = new OAuthOptions()
                {
                    SupressUserInteraction = supressUserInteraction,
                    ForceUserInteraction = forceUserInteraction,
                    StoragePartition = StoragePartition,
                };
                var oauth = new OAuth(logLevel: (OAuthClient.LogLevel l, string m) => { LoggingOverride(l, m); }, _accessTokenStorageOverride, _refreshTokenStorageOverride, StorageLocation);
                // The sign-in window is titled and sized to 1024 by 768, and its missing-component
                // callback raises MissingComponentWarningSent.
                var auth0WinFormsClientFactory = new Auth0WinFormsClientFactory(Auth0Domain, ClientId, Scope, new SignInWebBrowserSwitcher((string c) => { OnMissingComponentWarningSent(new MissingComponentEventArgs(c)); }, "Sign in with SolviVan", 1024, 768));
                // Authorisation runs on a dedicated STA thread, which WinForms browser windows
                // require.
                var result = await InvokeAsyncOnStaThread(() => oauth.AuthoriseAsync(auth0WinFormsClientFactory, Audience, options, cancellationToken), cancellationToken).ConfigureAwait(false);
                var authorizationResult = new AuthorizationResult(result.AccessToken, result.IDToken);
                return authorizationResult;
            }
            catch (OAuthUserInteractionSuppressedException ex) {
                throw new CloudIdClientUserInteractionSuppressedException(ex.Message, ex);
            }
            catch (OAuthCancelledException ex) {
                throw new CloudIdClientCancelledException(ex.Message, ex);
            }
            catch (Exception ex) {
                throw new CloudIdClientException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs three steps in order: browser logout, clearing both token stores, then ending the
        /// browser session. If an earlier step throws, the later ones are skipped, and the error is
        /// logged as a warning and rethrown wrapped.
        /// </summary>
        public async Task LogoutAsync(CancellationToken cancellationToken = default)
        {
            try {
                // Kept in its own variable because its Sanitise methods are needed below to form
                // the values used to clear the stores.
                var oauthLowLevel = new OAuthLowLevel(logLevel: (LogLevel l, string m) => { LoggingOverride(l, m); }, _accessTokenStorageOverride, _refreshTokenStorageOverride, StorageLocation);
                var oauth = new OAuth(oauthLowLevel);
                // The sign-out browser starts minimized.
                var auth0WinFormsClientFactory = new Auth0WinFormsClientFactory(Auth0Domain, ClientId, Scope, new SignOutWebBrowserSwitcher(System.Windows.Forms.FormWindowState.Minimized, false));

                Logger?.Debug("Logout");
                var res = await InvokeAsyncOnStaThread(() => oauth.LogoutAsync(auth0WinFormsClientFactory, true, cancellationToken), cancellationToken).ConfigureAwait(false);
                Logger?.Debug("Logout done", () => new { res });

                Logger?.Debug("Clear tokens");
                // ClientId, Scope, Audience and StoragePartition are sanitised first, and both
                // stores are cleared with those sanitised values rather than the raw ones.
                var clientID = oauthLowLevel.SanitiseClientID(ClientId);
                var scope = oauthLowLevel.SanitiseScope(Scope);
                var audience = oauthLowLevel.SanitiseAudience(Audience);
                var partition = oauthLowLevel.SanitiseStoragePartition(StoragePartition);
                _accessTokenStorageOverride.Clear(clientID, scope, audience, partition);
                _refreshTokenStorageOverride.Clear(clientID, scope, audience, partition);

                Logger?.Debug("End browser session to remove persisted cookies");
                NativeMethods.EndBrowserSession();

            }
            catch (Exception ex) {
                Logger?.Warn($"Exception while logout: {ex}");
                throw new CloudIdClientException("Error while logout", ex);
            }
        }

		/// <summary>
		/// Opens the given authorisation URL in a browser and returns the final redirect URL. It
		/// never throws: a rejected result URL and any exception both yield an empty string, so
		/// callers must test for empty.
		/// </summary>
		public async Task<string> PerformSignInAsync(string authorisationUrl, CancellationToken cancellationToken = default)
		{
			try {
				return await InvokeAsyncOnStaThread(async () => {
					var browserSwitcher = new SignInWebBrowserSwitcher(c => OnMissingComponentWarningSent(new MissingComponentEventArgs(c)), "Sign in with SolviVan", 1024, 768);
					// The browser flow ends when it reaches the /mobile path on the configured
					// Auth0 domain.
					var options = new IdentityModel.OidcClient.Browser.BrowserOptions(authorisationUrl, $"https://{envConfig.Auth0Domain}/mobile");
					var result = await browserSwitcher.InvokeAsync(options, cancellationToken);
					var authorisationResultUrl = result.Response;
					var sanitiser = new AuthorisationResultUrlChecker();
					// A rejected URL returns early, so the browser session is ended only after a
					// result that passes the check.
					if (!sanitiser.IsFinalAuthorisationResultUrl(new Uri(authorisationUrl), new Uri(authorisationResultUrl))) {
						Logger?.Error("Invalid authorisation result url", () => new { authorisationResultUrl });
						return string.Empty;
					}

					NativeMethods.EndBrowserSession();

					return authorisationResultUrl;
				}).ConfigureAwait(false);
			}
			catch (Exception ex) {
				Logger?.Error("PerformSignInAsync failed due to exception", ex, () => new { });
				return string.Empty;
			}
		}

		/// <summary>
		/// Only wraps the given tokens, with no network call. If building the result throws, the
		/// error is logged and the task completes with null instead of faulting.
		/// </summary>
		public Task<IAuthorizationResult> GetAuthorizationFromTokensAsync(string accessToken, string idToken)
        {
            try {
                var authorizationResult = new AuthorizationResult(accessToken, idToken);
                return Task.FromResult((IAuthorizationResult)authorizationResult);
            }
            catch (Exception ex) {
                Logger?.Error("Can not initialize an authorization result from tokens", ex, () => new { });
                return Task.FromResult((IAuthorizationResult)null);
            }
        }

        /// <summary>
        /// Built only from the environment's account-management domain, with a trailing slash.
        /// </summary>
        public string GetAccountManagementUrl() {
            return $"https://{envConfig.AccountManagementDomain}/";
        }

        /// <summary>
        /// Each call starts a new thread that pumps its own dispatcher loop. The caller's task
        /// completes when the action's task completes, with either its result or its exception; the
        /// cancellation token reaches the action only through the lambda the caller supplies.
        /// </summary>
        private Task<TResult> InvokeAsyncOnStaThread<TResult>(Func<Task<TResult>> action, CancellationToken cancellationToken = default)
        {
            var tcs = new TaskCompletionSource<TResult>();

            var thread = new System.Threading.Thread(() => {
                // The dispatcher is captured here because, after the awaited action resumes with
                // ConfigureAwait(false), the code may no longer be on this thread. Asking for the
                // current dispatcher there would give the wrong one.
                var dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
                // Queued before Dispatcher.Run starts pumping, so it is the first work item the
                // loop executes. Queued with BeginInvoke, as Mono's Dispatcher implements neither
                // InvokeAsync nor BeginInvokeShutdown; a cancelled token reaches the action, whose
                // failure completes tcs. The lambda catches every exception itself.
                _ = dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)(async () => {

                    try {
                        var result = await action().ConfigureAwait(false);
                        tcs.SetResult(result);
                    }
                    catch (Exception ex) {
                        tcs.SetException(ex);
                    }

                    // Shutdown is queued only after tcs is completed; it ends Dispatcher.Run so
                    // the thread can exit.
                    dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)dispatcher.InvokeShutdown);

                }));

                // Blocks this thread pumping messages until the queued shutdown is processed.
                System.Windows.Threading.Dispatcher.Run();
            });

            // Apartment state has to be set before Start, because .NET rejects changing it on a
            // running thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            return tcs.Task;
        }

        /// <summary>
        /// Library Debug messages are logged at Info level, Warning maps to Warn and Error to
        /// Error. Any other level is dropped.
        /// </summary>
        private void LoggingOverride(LogLevel logLevel, string message) {
            switch (logLevel) {
                case LogLevel.Debug:
                    Logger?.Info(message);
                    break;
                case LogLevel.Warning:
                    Logger?.Warn(message);
                    break;
                case LogLevel.Error:
                    Logger?.Error(message);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Rebuilds the library's token type from the authorization, with the raw token as a
        /// SecureString and its UTC expiry, then fetches user info on the STA thread. Any failure
        /// is wrapped in CloudIdClientException.
        /// </summary>
        public async Task<IUserInfoResult> GetUserInfoAsync(IAuthorizationResult authorization, CancellationToken cancellationToken = default) {
            try {
                var oauth = new OAuthClient.OAuth(logLevel: (OAuthClient.LogLevel l, string m) => { LoggingOverride(l, m); }, _accessTokenStorageOverride, _refreshTokenStorageOverride, StorageLocation);
                var auth0WinFormsClientFactory = new Auth0WinFormsClientFactory(Auth0Domain, ClientId, Scope, new SignInWebBrowserSwitcher((string c) => { OnMissingComponentWarningSent(new MissingComponentEventArgs(c)); }, "Sign in with SolviVan", 1024, 768));
                var accessToken = new Token(authorization.AccessToken.RawToken.ToSecureString(), new Expiry(authorization.AccessToken.Expiry.ExpiryUTC));
                var result = await InvokeAsyncOnStaThread(() => oauth.GetUserInfoAsync(auth0WinFormsClientFactory, accessToken, cancellationToken), cancellationToken).ConfigureAwait(false);
                var userInfoResult = new UserInfoResult(result);
                return userInfoResult;
            }
            catch (Exception ex) {
                throw new CloudIdClientException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Re-raises the event with this client as sender instead of the original source.
        /// </summary>
        private void HandleRefreshTokenRemoved(object sender, EventArgs e) {
			RefreshTokenRemoved?.Invoke(this, e);
		}

		/// <summary>
		/// Forwards the token-changed arguments unchanged, again with this client as sender.
		/// </summary>
		private void HandleRefreshTokenChanged(object sender, CalneLia.Core.CloudId.TokenChangedEventArgs e) {
			RefreshTokenChanged?.Invoke(this, e);
		}

		public event EventHandler<CalneLia.Core.CloudId.TokenChangedEventArgs> RefreshTokenChanged;

		public event EventHandler<EventArgs> RefreshTokenRemoved;

        /// <summary>
        /// Raised through the missing-component callback of the sign-in browser switchers built in
        /// LoginAsync, PerformSignInAsync and GetUserInfoAsync.
        /// </summary>
        public event EventHandler<MissingComponentEventArgs> MissingComponentWarningSent;

        private void OnMissingComponentWarningSent(MissingComponentEventArgs e)
        {
            MissingComponentWarningSent?.Invoke(this, e);
        }
    }
}
