/*
 * Serves user, business, main-address and product-instance lookups through one Proxy, which is
 * built on first use and then reused by all four methods. Each method calls one proxy operation,
 * takes its Result and maps it with the matching From method into a public response type, so
 * callers never see the generated Infrastructure models. The log message carries the requested id;
 * the thrown message does not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Common.NSwag;
using CalneLia.BusinessCloud.Common.Result;
using CalneLia.BusinessCloud.Organisation.Infrastructure;
using CalneLia.BusinessCloud.Organisation.Models;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Log;

namespace CalneLia.BusinessCloud.Organisation
{
    /// <summary>
    /// Wraps the generated proxy of the organisation service, as ErmClient does for the ERM
    /// service: every failure is logged and rethrown as InvalidOperationException with the
    /// original inside.
    /// </summary>
    internal class OrganisationClient : IOrganisationClient
    {
        /// <summary>
        /// Lazy in its default thread-safety mode runs the factory once, even when first calls
        /// arrive concurrently; if the factory throws, that exception is cached and every later
        /// access to Value throws it again.
        /// </summary>
        private readonly Lazy<Proxy> proxy;
        private readonly ILogger<SageBusinessCloud> logger;

        public OrganisationClient(Func<HttpClient> httpClientFactory, ITokenResolver tokenResolver, string organisationUrl,
            ILogger<SageBusinessCloud> logger)
        {
            this.logger = logger;
            // The HttpClient factory is not called here, only on the first read of proxy.Value, so
            // constructing this client creates no HTTP resources.
            proxy = new Lazy<Proxy>(() =>
                new Proxy(httpClientFactory(), tokenResolver, logger)
                {
                    BaseUrl = organisationUrl,
                    ReadResponseAsString = true
                });
        }

        public async Task<SageBusinessCloudUser> GetUserByIdAsync(Guid userId, CancellationToken cancellationToken)
        {
            // Any exception is caught below, including OperationCanceledException from a cancelled
            // token, so cancellation reaches callers as an InvalidOperationException.
            try
            {
                var result = await proxy.Value.V1_Users_GetByIdAsync(userId, cancellationToken).ConfigureAwait(false);
                // From turns a missing userAuths list into an empty array, so UserAuth on the
                // returned user is never null.
                return SageBusinessCloudUser.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error($"GetUserByIdAsync, Error occurred while getting user {userId}", exception);
                throw new InvalidOperationException("Error occurred while getting user", exception);
            }
        }

        public async Task<GetBusinessByIdResponse> GetBusinessByBusinessIdAsync(IEnumerable<string> expand, Guid businessId, CancellationToken cancellationToken)
        {
            try
            {
                // A null or empty expand sends no expand value; otherwise the items are joined
                // with commas, so ["a", "b"] becomes "a,b".
                var expandText = expand != null && expand.Any() ? string.Join(",", expand) : null;
                var result = await proxy.Value.V1_Businesses_GetByIdAsync(expandText, businessId, cancellationToken).ConfigureAwait(false);
                return GetBusinessByIdResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error($"GetBusinessByBusinessIdAsync, Error occurred while getting business {businessId}", exception);
                throw new InvalidOperationException("Error occurred while getting business", exception);
            }
        }

        public async Task<GetMainBusinessAddressResponse> GetMainBusinessAddressAsync(Guid businessId, CancellationToken cancellationToken)
        {
            try
            {
                var result = await proxy.Value.V1_Businesses_GetMainAddressAsync(businessId, cancellationToken).ConfigureAwait(false);
                return GetMainBusinessAddressResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error($"GetMainBusinessAddressAsync, Error occurred while getting main address of business {businessId}", exception);
                throw new InvalidOperationException("Error occurred while getting business main address", exception);
            }
        }

        public async Task<IPagedResult<BusinessProductInstanceV2>> GetBusinessProductInstancesByBusinessIdAsync(Guid businessId, CancellationToken cancellationToken, int page = 1, int pageSize = 25)
        {
            try
            {
                // Paging defaults to page 1 with 25 items; the proxy takes page and size before
                // the business id.
                var response = await proxy.Value.V2_Businesses_ProductInstances_GetAsync(page, pageSize, businessId, cancellationToken).ConfigureAwait(false);
                // Each item of response.Result is mapped with BusinessProductInstanceV2.From, and
                // ToPagedResult is called on the same response with those mapped items.
                return response.ToPagedResult(response.Result.Select(BusinessProductInstanceV2.From));
            }
            catch (Exception exception)
            {
                logger.Error($"GetBusinessProductInstancesByBusinessIdAsync, Error occurred while getting product instances of business {businessId}", exception);
                throw new InvalidOperationException("Error occurred while getting business product instances", exception);
            }
        }
    }
}
