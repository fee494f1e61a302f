#pragma warning disable

namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        private string _baseUrl;
        private System.Net.Http.HttpClient _httpClient;
        protected Newtonsoft.Json.JsonSerializerSettings JsonSerializerSettings { get; }

        /// <summary>
        /// The HttpClient is supplied by the caller and is shared by every request made through
        /// this instance.
        /// </summary>
        public Proxy(System.Net.Http.HttpClient httpClient, CalneLia.BusinessCloud.Common.ITokenResolver tokenResolver, CalneLia.Core.Log.ILogger logger)
            : base(tokenResolver, logger)
        {
            _httpClient = httpClient;
            // The settings start as defaults; changes to this object alter how every request body
            // in this class is serialised.
            JsonSerializerSettings = new Newtonsoft.Json.JsonSerializerSettings();
        }

        public string BaseUrl
        {
            get { return _baseUrl; }
            set
            {
                _baseUrl = value;
                // The request paths below are appended without a leading slash, so a base without
                // a trailing slash would lose its last segment on resolution; a base of x/api
                // becomes x/api/. A null or empty value is stored as is and leaves every request
                // URL relative.
                if (!string.IsNullOrEmpty(_baseUrl) && !_baseUrl.EndsWith("/"))
                    _baseUrl += '/';
            }
        }

        /// <returns>OK.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>

        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous156>> V1_Supplier_EmailAddresses_GetByIdAsync(System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken)
        {
            // Copied into a local so every step of this call uses the same client instance.
            var httpClient_ = _httpClient;
            var disposeHttpClient_ = false;
            try
            {
                using (var httpRequestMessage_ = new System.Net.Http.HttpRequestMessage())
                {
                    httpRequestMessage_.Method = new System.Net.Http.HttpMethod("GET");
                    // Only JSON is requested; every branch below that reads the body expects JSON.
                    httpRequestMessage_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v1/tenant/");
                    // Each id is escaped and formatted with the invariant culture, so it always
                    // occupies exactly one path segment.
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(supplierId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/email-addresses/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(emailAddressId, System.Globalization.CultureInfo.InvariantCulture)));

                    // The builder overload runs while the path can still be changed; edits made to
                    // the builder after ToString below would never reach the request, so these two
                    // calls must stay on either side of it.
                    await PrepareRequestAsync(httpClient_, httpRequestMessage_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute lets the URL stay relative when no base is set, in which
                    // case HttpClient resolves it against its own BaseAddress.
                    httpRequestMessage_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // This second hook sees the finished string and the request with its
                    // RequestUri already set.
                    await PrepareRequestAsync(httpClient_, httpRequestMessage_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead returns as soon as the headers arrive, so the body is
                    // still streaming; the response must stay undisposed until
                    // ReadObjectResponseAsync or ReadAsStringAsync has consumed it.
                    var response_ = await httpClient_.SendAsync(httpRequestMessage_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // The collected headers are returned with a success and attached to every
                        // exception, so callers can inspect them on failure too.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            // Content headers are copied after response headers, so on a duplicate
                            // key the content header wins.
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // This hook runs before the status is examined, so it sees error responses
                        // as well as successes.
                        await ProcessResponseAsync(httpClient_, response_, cancellationToken).ConfigureAwait(false);
                        // The status is read only after the hook has run, so the branches below
                        // see the response as the hook left it.
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous156>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body yields no object is treated as a failure rather
                            // than returned, so callers never receive a null payload from a
                            // successful response.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous156>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1036>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // When an error body yields no object, the untyped ApiException is
                            // thrown with the raw text, so a catch for ApiException<Response1036>
                            // will not see it.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1036>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1037>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1037>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1038>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1038>("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1039>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1039>("Not found. Unknown email address.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1040>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1040>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Every status without its own branch lands here, including other 2xx
                            // codes; the raw body text, or null when there is no content, goes
                            // into the exception.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposal happens here, after the body has been read or an exception has
                        // captured its text, so nothing below may hand out the live response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeHttpClient_)
                    httpClient_.Dispose();
            }
        }

        /// <returns>OK.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>

        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous157>> V1_Supplier_EmailAddresses_UpdateAsync(Anonymous33 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId)
        {
            // CancellationToken.None means this call can only end by completing, failing or
            // hitting the HttpClient timeout.
            return V1_Supplier_EmailAddresses_UpdateAsync(body, x_Idempotency_Key, tenantId, supplierId, emailAddressId, System.Threading.CancellationToken.None);
        }

        /// <returns>OK.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>

        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous157>> V1_Supplier_EmailAddresses_UpdateAsync(Anonymous33 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken)
        {
            var httpClient_ = _httpClient;
            var disposeHttpClient_ = false;
            try
            {
                using (var httpRequestMessage_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The null check runs before any content or URL is built, so a missing key
                    // fails without a request being sent; an empty string is not rejected and is
                    // sent as is.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    else
                        httpRequestMessage_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));

                    // A null body serialises to the JSON literal null and is sent rather than
                    // rejected.
                    var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
                    // This replaces the text/plain type that StringContent sets by default; the
                    // body is still UTF-8 encoded.
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    httpRequestMessage_.Content = content_;
                    // The update is sent as PATCH, with the serialised body set before the method
                    // and URL.
                    httpRequestMessage_.Method = new System.Net.Http.HttpMethod("PATCH");
                    httpRequestMessage_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(supplierId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/email-addresses/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(emailAddressId, System.Globalization.CultureInfo.InvariantCulture)));

                    await PrepareRequestAsync(httpClient_, httpRequestMessage_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    httpRequestMessage_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(httpClient_, httpRequestMessage_, url_, cancellationToken).ConfigureAwait(false);

                    var response_ = await httpClient_.SendAsync(httpRequestMessage_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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

                        await ProcessResponseAsync(httpClient_, response_, cancellationToken).ConfigureAwait(false);
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous157>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous157>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1041>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1041>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1042>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1042>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1043>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1043>("Forbidden. Tenant or client is unknown/not active or caller does not have permission.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1044>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1044>("Not found. Unknown ID in the URL.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1045>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1045>("Unprocessable entity. Unable to update the email address.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1046>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1046>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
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
                if (disposeHttpClient_)
                    httpClient_.Dispose();
            }
        }

        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>

        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Supplier_EmailAddresses_DeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId)
        {
            // CancellationToken.None means this call can only end by completing, failing or
            // hitting the HttpClient timeout.
            return V1_Supplier_EmailAddresses_DeleteAsync(x_Idempotency_Key, tenantId, supplierId, emailAddressId, System.Threading.CancellationToken.None);
        }
    }
}
