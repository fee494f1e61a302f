/*
 * Obtains organization-scoped access tokens from the cloud connector API and caches the most
 * recent one. GetAccessToken serializes callers with a static semaphore. It reuses the cached
 * token only while IsExpired() is false and the organization matches, and otherwise calls
 * RenewToken, which sends a GET through an HttpClient authenticated with the configured user name
 * and password.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using CalneLia.Core;
using CalneLia.Core.Log;
using CalneLia.Core.Services;

namespace CalneLia.CloudConnector.Services
{
    public partial class CloudConnectorApiAuthenticationManager : IExternalServiceAuthenticationManager
    {
        /// <summary>
        /// Static, so every instance shares one lock even though each instance keeps its own token;
        /// a count of 1 lets only one caller at a time check and renew.
        /// </summary>
        private static SemaphoreSlim TokenSemaphore { get; } = new SemaphoreSlim(1, 1);

        private ILogger Logger { get; }

        /// <summary>
        /// The token fetched for CurrentOrganizationId; it is returned to later callers for that
        /// organization until IsExpired reports it stale.
        /// </summary>
        private string CurrentAccessToken { get; set; }

        private Guid CurrentOrganizationId { get; set; }

        private HttpClient HttpClient { get; }

        private string Endpoint { get; }

        public CloudConnectorApiAuthenticationManager(ILogger logger, ICloudConnectorConfig config)
        {
            Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            Endpoint = config.EndPoint;
            HttpClient = CoalaHttpClientFactory.GetAuthenticatedCoalaHttpClient(config.UserName, config.UserPassword);
        }

        /// <summary>
        /// On 200 OK the body is trimmed of surrounding double quotes, so a body of "abc123" in
        /// quotes becomes abc123. Any other status is logged with its body and then thrown. That
        /// exception, like any network failure, is caught and turned into an empty string.
        /// </summary>
        private async Task<string> RenewToken(Guid organizationId)
        {
            var getTokenUrl = $"{Endpoint}/organizations('{organizationId}')/token";
            Logger.Debug("Url : " + getTokenUrl, () => { });
            try
            {
                var response = await HttpClient.GetAsync(getTokenUrl).ConfigureAwait(false);
                if (response.StatusCode is HttpStatusCode.OK)
                {
                    Logger.Debug("CloudConnectorApiToken renewed");
                    return response.Content.ReadAsStringAsync().Result.Trim('\"');
                }
                
                
                Logger.Error($"Error while renewing CloudConnectorApi access token. Response code {response.StatusCode} | Response body {await response.Content.ReadAsStringAsync()}");
                throw new Exception($"Invalid response code. Expected {HttpStatusCode.OK} and got {response.StatusCode}");
            }
            catch (Exception ex)
            {
                Logger.Error($"Get token failed due to Exception {ex}", () => { });
                return string.Empty;
            }
        }

        /// <summary>
        /// Only one token is cached, so callers alternating between organizations A and B renew on
        /// each switch. Whatever RenewToken returns, including an empty string after a failure, is
        /// stored and returned as the current token.
        /// </summary>
        public async Task<string> GetAccessToken(Guid organizationId)
        {
            try
            {
                await TokenSemaphore.WaitAsync();
                if (IsExpired() || CurrentOrganizationId != organizationId)
                {
                    string token = await RenewToken(organizationId).ConfigureAwait(false);
                    CurrentOrganizationId = organizationId;
                    CurrentAccessToken = token;
                }
                return CurrentAccessToken;
            }
            finally
            {
                TokenSemaphore.Release();
            }
        }
    }
}
