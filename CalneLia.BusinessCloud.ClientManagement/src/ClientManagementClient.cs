/*
 * Connects a product to a client for a tenant through a lazily built HTTP proxy and reports the
 * outcome as a boolean. Input is checked first, so bad arguments still throw. The proxy call then
 * runs inside a try block, where any failure is logged and turned into false. Known API error
 * codes get a readable description attached to the exception before logging.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CalneLia.BusinessCloud.ClientManagement.Infrastructure;
using CalneLia.BusinessCloud.ClientManagement.Requests;
using CalneLia.BusinessCloud.Common;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.Core.Log;
using System.Collections.Generic;
using CalneLia.BusinessCloud.Common.IoC;

namespace CalneLia.BusinessCloud.ClientManagement
{
    internal class ClientManagementClient : IClientManagementClient
    {
        /// <summary>
        /// Built on first use, so the HTTP client factory runs only when a call is actually made;
        /// Lazy's default mode also lets concurrent first calls share one Proxy.
        /// </summary>
        private readonly Lazy<Proxy> proxy;
        private readonly ILogger<SageBusinessCloud> logger;

        public ClientManagementClient(Func<HttpClient> httpClientFactory, ITokenResolver tokenResolver, string accessControlUrl, ILogger<SageBusinessCloud> logger)
        {
            this.logger = logger;
            proxy = new Lazy<Proxy>(() =>
            {
                var client = httpClientFactory.Invoke();

                return new Proxy(client, tokenResolver, logger)
                    {
                        BaseUrl = accessControlUrl,
                        ReadResponseAsString = true
                    };
            });
        }
        public async Task<bool> ConnectProductToClientAsync(Guid tenantId, Guid clientId, ConnectProductToClientRequest request, CancellationToken cancellationToken)
        {
            // Runs before the try block, so its ArgumentNullExceptions reach the caller instead of
            // becoming a false result.
            ValidateRequest(request, tenantId, clientId);

            var response = false;
            // A new GUID string is generated for each call and passed to the proxy along with the
            // route values.
            var guid = Guid.NewGuid().ToString();

            // A null, empty or whitespace LaunchUrl sends a null body rather than an empty model.
            var body = !string.IsNullOrWhiteSpace(request.LaunchUrl) ? new RequestModel { LaunchUrl = request.LaunchUrl } : null;
            
            try
            {               
                await proxy.Value.V1_ConnectClientProductAsync(body, guid, tenantId, clientId, request.ProductCode, cancellationToken);
                // Only reached when the proxy call completes without throwing; every other path
                // returns the initial false.
                response = true;
            }
            catch (Exception ex)
            {
                var errorCodeWithDescription = new Dictionary<string, string>
                {
                    {"400-9-12", "Client's `IsProspect` value is true but `ShowInProspects` is `false`." },
                    {"400-14-4", "A product instance is either not found or soft-deleted but the product's `RequiresSubscription` setting is `true`." },
                    {"400-14-5", "Product details not found." },
                    {"400-14-6", "Invalid custom `LaunchUrl`." },
                    {"400-14-7", "`LaunchUrl` provided but the product's `CustomUrls` setting is `false`." },
                    {"400-14-9", "`ProductType` is set to `Client` but `RequiresSubscription` is `true`." },
                    {"404-9-2", "Client exists but is soft deleted." },
                    {"404-14-1", "Product details not found." },
                    {"422-14-6", "`ProductType` is set to `Client`  but `GMOEnabled` is `true`." }
                };

                // Codes are matched exactly against SbcErrorCode, so "400-14-6" attaches the
                // invalid LaunchUrl text; non-API exceptions and unlisted codes get no description
                // and are only logged.
                if (ex is ApiException apiEx && errorCodeWithDescription.TryGetValue(apiEx.SbcErrorCode, out string errordescription))
                {
                    apiEx.SbcErrorCodeDescription = errordescription;
                }

                this.logger.Error("ConnectProductToClientAsync: " + ex.Message);
            }

            return response;
        }
        /// <summary>
        /// Checks ProductCode for null or whitespace, then each id against Guid.Empty, and throws
        /// on the first failure in that order.
        /// </summary>
        private static void ValidateRequest(ConnectProductToClientRequest request, Guid tenantId, Guid clientId)
        {
            if (String.IsNullOrWhiteSpace(request.ProductCode))
            {
                throw new ArgumentNullException("ProductCode");
            }

            if (tenantId == Guid.Empty)
            {
                throw new ArgumentNullException("tenantId");
            }

            if (clientId == Guid.Empty)
            {
                throw new ArgumentNullException("clientId");
            }
        }
    }
}
