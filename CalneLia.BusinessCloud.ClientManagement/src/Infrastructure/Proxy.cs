namespace CalneLia.BusinessCloud.ClientManagement.Infrastructure
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        private string _baseUrl;
        private System.Net.Http.HttpClient _httpClient;
        protected Newtonsoft.Json.JsonSerializerSettings JsonSerializerSettings { get; }

        public Proxy(System.Net.Http.HttpClient httpClient, CalneLia.BusinessCloud.Common.ITokenResolver tokenResolver, CalneLia.Core.Log.ILogger logger)
            : base(tokenResolver, logger)
        {
            _httpClient = httpClient;
            JsonSerializerSettings = new Newtonsoft.Json.JsonSerializerSettings();
        }

        public string BaseUrl
        {
            get { return _baseUrl; }
            set
            {
                _baseUrl = value;
                if (!string.IsNullOrEmpty(_baseUrl) && !_baseUrl.EndsWith("/"))
                    _baseUrl += '/';
            }
        }

        /// <summary>
        /// v1_ConnectClientProduct
        /// </summary>
        /// <summary>
        /// Connect a product to a client of the tenant, optionally with a custom launch URL.
        /// </summary>
        /// <returns>Successful operation.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_ConnectClientProductAsync(RequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, string productCode, System.Threading.CancellationToken cancellationToken)
        {
            if (productCode == null)
                throw new System.ArgumentNullException("productCode");

            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");

                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));

                    var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    request_.Method = new System.Net.Http.HttpMethod("POST");

                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(clientId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/products/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(productCode, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/connect");

                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = ((int)response_.StatusCode);
                        if (status_ == 204)
                        {
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }
    }
}
