// Stand-in for the maker's CalneLia.BusinessCloud.LedgerService library: a small client over HttpClient.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common;
using CalneLia.BusinessCloud.LedgerService.Responses;
using Newtonsoft.Json;

namespace CalneLia.BusinessCloud.LedgerService
{
    /// <summary>
    /// Reads the ledger with GET requests under {base}/v1/tenant/{tenantId}/ (bearer token of the
    /// token resolver, OData-style query options); a list reads the JSON array, or the "items" of a
    /// page. A failed status throws an ApiException inside an InvalidOperationException, as the
    /// other cloud clients do.
    /// </summary>
    public class LedgerServiceClient : ILedgerServiceClient
    {
        private readonly Func<HttpClient> httpClientFactory;
        private readonly ITokenResolver tokenResolver;
        private readonly string baseUrl;

        public LedgerServiceClient(Func<HttpClient> httpClientFactory, ITokenResolver tokenResolver, string baseUrl)
        {
            this.httpClientFactory = httpClientFactory;
            this.tokenResolver = tokenResolver;
            this.baseUrl = baseUrl.TrimEnd('/') + "/";
        }

        public async Task<IList<FinancialYear>> GetAllFinancialYearsAsync(Guid tenantId, CancellationToken cancellationToken, string filter = null, string orderBy = null)
        {
            return await GetListAsync<FinancialYear>($"v1/tenant/{tenantId}/financial-years", cancellationToken, ("$filter", filter), ("$orderby", orderBy)).ConfigureAwait(false);
        }

        public async Task<FinancialYear> GetFinancialYearByIdAsync(Guid tenantId, Guid financialYearId, CancellationToken cancellationToken)
        {
            return JsonConvert.DeserializeObject<FinancialYear>(await GetAsync($"v1/tenant/{tenantId}/financial-years/{financialYearId}", cancellationToken).ConfigureAwait(false));
        }

        public async Task<IList<LedgerEntryItem>> GetAllLedgerEntryItemsAsync(Guid tenantId, Guid ledgerId, CancellationToken cancellationToken, Guid financialYearId, Guid periodId, string filter = null, string orderBy = null, string expand = null)
        {
            return await GetListAsync<LedgerEntryItem>($"v1/tenant/{tenantId}/ledgers/{ledgerId}/financial-years/{financialYearId}/periods/{periodId}/ledger-entry-items", cancellationToken, ("$filter", filter), ("$orderby", orderBy), ("$expand", expand)).ConfigureAwait(false);
        }

        private async Task<IList<T>> GetListAsync<T>(string path, CancellationToken cancellationToken, params (string name, string value)[] query)
        {
            var json = await GetAsync(path, cancellationToken, query).ConfigureAwait(false);
            var token = Newtonsoft.Json.Linq.JToken.Parse(json);
            var items = token.Type == Newtonsoft.Json.Linq.JTokenType.Array ? token : token["items"];
            return items == null ? new List<T>() : items.ToObject<List<T>>();
        }

        private async Task<string> GetAsync(string path, CancellationToken cancellationToken, params (string name, string value)[] query)
        {
            var url = baseUrl + path;
            var separator = "?";
            foreach (var (name, value) in query)
            {
                if (string.IsNullOrEmpty(value)) continue;
                url += separator + name + "=" + Uri.EscapeDataString(value);
                separator = "&";
            }

            using (var client = httpClientFactory())
            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await tokenResolver.ResolveTokenAsync(cancellationToken).ConfigureAwait(false));
                using (var response = await client.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new InvalidOperationException("Ledger service request failed: " + url,
                            new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Ledger service request failed", (int)response.StatusCode, body, null, null));
                    }

                    return body;
                }
            }
        }
    }
}
