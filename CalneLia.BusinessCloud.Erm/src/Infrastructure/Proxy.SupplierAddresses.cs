namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    #pragma warning disable 1591

    internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        #pragma warning restore 1591

        /// <summary>
        /// Deletes an email address
        /// </summary>
        /// <param name="x_Idempotency_Key">The value must be a valid UUID as defined by RFC4122.</param>
        /// <param name="tenantId">The ID for the tenant. Must be a valid UUID as defined by RFC4122.</param>
        /// <param name="supplierId">The ID for the supplier. Must be a valid UUID as defined by RFC4122.</param>
        /// <param name="emailAddressId">The ID for the email address. Must be a valid UUID as defined by RFC4122.</param>
        /// <returns>No content</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Supplier_EmailAddresses_DeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken)
        {
            // The shared client field is reused for every call. disposeClient_ stays false, so the
            // finally block never disposes it and the client outlives the call.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // A null key throws before anything is sent. An empty string is not rejected
                    // here and is sent as an empty header value. The header is added without
                    // validation, so the UUID format is left for the server to check.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    else
                        request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/suppliers/{supplierId}/email-addresses/{emailAddressId}"
                    urlBuilder_.Append("v1/tenant/");
                    // Guids are formatted with the invariant culture and escaped, so the path
                    // segment is the plain hyphenated form whatever the thread culture is.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/email-addresses/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(emailAddressId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // This hook sees the builder before it is turned into a string, so anything it
                    // appends or changes ends up in the request URI. The URI must therefore be
                    // built after this call, not before.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both forms. A relative URI is resolved by
                    // HttpClient against its BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // This second hook runs after RequestUri is set. It sees the final string, so
                    // changes to the builder at this point no longer reach the request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead returns once headers arrive and leaves the body unread
                    // on the connection. The response must stay undisposed until the body has been
                    // read below, which is why disposal waits for the finally block.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers and content headers are merged into one case-sensitive
                        // dictionary. A content header with the same key as a response header
                        // overwrites it, because content headers are copied second.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // The response hook runs before the status code is inspected. Anything it
                        // throws replaces the typed exceptions below.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 204 counts as success for a delete. A 200, even with a body, falls
                        // through to the unexpected-status exception.
                        if (status_ == 204)
                        {
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1047>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A declared error status whose body deserializes to null raises the
                            // untyped ApiException. The raw text is kept, but no typed payload is
                            // attached.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1047>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1048>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1048>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1049>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1049>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1050>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1050>("Not found. Unknown email address.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1051>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1051>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // For undeclared statuses the body is read as text only when content
                            // exists, so the exception text may be null.
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // disposeResponse_ is always true here, so the response is disposed on
                        // every path, including after a throw.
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

        /// <summary>
        /// Get a list of addresses belonging to the supplier
        /// </summary>
        /// <param name="$filter">Filtering the response to a custom set of define fields.&lt;br /&gt;
        /// Only addresses that meet the filter condition in the request string are returned.&lt;br /&gt;
        /// This parameter support condition expressions to build filtering criteria:&lt;br /&gt;
        /// Or, And, Not, Eq, Gt, Lt, Le, Ne, Contains, StartsWith, and EndsWith.&lt;br /&gt;
        /// Note that Or, And, Not, Eq, Gt, Lt, Le, and Ne are case-insensitive.&lt;br /&gt;
        /// Please below for examples.&lt;br /&gt;
        /// A request without this parameter will return all addresses.</param>
        /// <param name="page">The page number that you want. If not included, the first page is returned. A page number of less than one is treated as one being passed</param>
        /// <param name="page-items">The desired number of items per page. The last page may contain less items. Maximum requested page size is 1000 items. Regardless of the request query, the response is capped at 1000 items. If not included, 100 items will be returned per page </param>
        /// <param name="$orderby">The field name(s) to order the response by. Use desc suffix to reverse the direction of the order.&lt;br /&gt;
        /// For example to order companies by the newest created date first use: 'createdAt desc'.&lt;br /&gt;
        /// To order by multiple fields use a comma separated list of field names.&lt;br /&gt;
        /// To order by contactName alphabetically in descending order and then by createdAt by ascending order use "contactName desc, createdAt".&lt;br /&gt;
        /// A request without this parameter will return items ordered by createdAt in ascending order.</param>
        /// <param name="tenantId">The ID for the tenant. Must be a valid UUID as defined by RFC4122</param>
        /// <param name="supplierId">The ID for the supplier. Must be a valid UUID as defined by RFC4122 </param>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous158>>> V1_Suppliers_Addresses_GetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId)
        {
            // This overload passes CancellationToken.None, so a call made through it cannot be
            // cancelled.
            return V1_Suppliers_Addresses_GetAsync(filter, page, page_items, orderby, tenantId, supplierId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Get a list of addresses belonging to the supplier
        /// </summary>
        /// <param name="$filter">Filtering the response to a custom set of define fields.&lt;br /&gt;
        /// Only addresses that meet the filter condition in the request string are returned.&lt;br /&gt;
        /// This parameter support condition expressions to build filtering criteria:&lt;br /&gt;
        /// Or, And, Not, Eq, Gt, Lt, Le, Ne, Contains, StartsWith, and EndsWith.&lt;br /&gt;
        /// Note that Or, And, Not, Eq, Gt, Lt, Le, and Ne are case-insensitive.&lt;br /&gt;
        /// Please below for examples.&lt;br /&gt;
        /// A request without this parameter will return all addresses.</param>
        /// <param name="page">The page number that you want. If not included, the first page is returned. A page number of less than one is treated as one being passed</param>
        /// <param name="page-items">The desired number of items per page. The last page may contain less items. Maximum requested page size is 1000 items. Regardless of the request query, the response is capped at 1000 items. If not included, 100 items will be returned per page </param>
        /// <param name="$orderby">The field name(s) to order the response by. Use desc suffix to reverse the direction of the order.&lt;br /&gt;
        /// For example to order companies by the newest created date first use: 'createdAt desc'.&lt;br /&gt;
        /// To order by multiple fields use a comma separated list of field names.&lt;br /&gt;
        /// To order by contactName alphabetically in descending order and then by createdAt by ascending order use "contactName desc, createdAt".&lt;br /&gt;
        /// A request without this parameter will return items ordered by createdAt in ascending order.</param>
        /// <param name="tenantId">The ID for the tenant. Must be a valid UUID as defined by RFC4122</param>
        /// <param name="supplierId">The ID for the supplier. Must be a valid UUID as defined by RFC4122 </param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous158>>> V1_Suppliers_Addresses_GetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // No idempotency header is sent for the list call, unlike delete and create.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Accept asks for JSON, and every branch below deserializes the body as JSON.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/suppliers/{supplierId}/addresses"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/addresses");
                    // The '?' is always appended, even if no parameter follows. It is only safe
                    // because the final Length-- removes it again.
                    urlBuilder_.Append('?');
                    // Only null omits a parameter. An empty string is still sent, as "$filter=".
                    if (filter != null)
                    {
                        // The name and the value are both passed through EscapeDataString. A
                        // filter containing spaces or quotes therefore reaches the server
                        // percent-encoded rather than breaking the query.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Zero or negative page numbers are sent unchanged. Per the parameter doc the
                    // server treats values below one as one.
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // page_items is not clamped here. A value above 1000 is sent as-is and the
                    // server caps the result, so a caller cannot assume it received the count it
                    // asked for.
                    if (page_items != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Multi-field orderings such as "contactName desc, createdAt" are escaped as
                    // one value, with the comma and space encoded.
                    if (orderby != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character of the query. This is either the trailing '&' after
                    // the last parameter or, when every parameter is null, the bare '?' added
                    // above. With only page = 2 the URL ends "addresses?page=2" instead of
                    // "addresses?page=2&". With no parameters it ends "addresses" rather than
                    // "addresses?". Every branch above must end in '&' for this to stay correct.
                    urlBuilder_.Length--;

                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // A 200 whose body is JSON null throws instead of returning an empty
                        // collection. An empty array "[]" deserializes to an empty collection and
                        // returns normally.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous158>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The collection is returned as deserialized. Paging metadata, if any,
                            // can only come from the headers passed alongside.
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous158>>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1052>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1052>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1053>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1053>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1054>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1054>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1055>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1055>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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

        /// <summary>
        /// Create address that belongs to the supplier
        /// </summary>
        /// <param name="x_Idempotency_Key">The value must be a valid UUID as defined by RFC4122.</param>
        /// <param name="body">supplier address fields</param>
        /// <param name="tenantId">The ID for the tenant. Must be a valid UUID as defined by RFC4122</param>
        /// <param name="supplierId">The ID for the supplier. Must be a valid UUID as defined by RFC4122. </param>
        /// <returns>Created</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous159>> V1_Suppliers_Addresses_CreateAsync(string x_Idempotency_Key, Anonymous34 body, System.Guid tenantId, System.Guid supplierId)
        {
            // This overload passes CancellationToken.None, so a call made through it cannot be
            // cancelled.
            return V1_Suppliers_Addresses_CreateAsync(x_Idempotency_Key, body, tenantId, supplierId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Create address that belongs to the supplier
        /// </summary>
        /// <param name="x_Idempotency_Key">The value must be a valid UUID as defined by RFC4122.</param>
        /// <param name="body">supplier address fields</param>
        /// <param name="tenantId">The ID for the tenant. Must be a valid UUID as defined by RFC4122</param>
        /// <param name="supplierId">The ID for the supplier. Must be a valid UUID as defined by RFC4122. </param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>Created</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous159>> V1_Suppliers_Addresses_CreateAsync(string x_Idempotency_Key, Anonymous34 body, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // As with delete, a null key throws before serialization or sending. Reusing
                    // the same key for a retried create is what lets the server treat a repeat as
                    // the same request.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    else
                        request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The body is serialized with the shared JsonSerializerSettings. A null body
                    // is serialized by Newtonsoft.Json as the literal "null" and is still posted.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // StringContent defaults to text/plain with a UTF-8 charset. Replacing the
                    // content type leaves the bytes UTF-8 but declares only application/json,
                    // without a charset.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/suppliers/{supplierId}/addresses"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The create path has no query string, so there is no trailing-character trim
                    // as in the list call.
                    urlBuilder_.Append("/addresses");

                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 201 counts as success for a create. A 200 falls through to the
                        // unexpected-status exception even if a record was made.
                        if (status_ == 201)
                        {
                            // The created record is deserialized from the response body. A 201
                            // with an empty or null body throws, even though the server may have
                            // stored the address.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous159>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous159>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1056>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1056>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1057>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1057>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1058>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1058>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1059>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1059>("Unprocessable entity. Unable to create record.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 carries its headers in the exception, so a caller planning a
                            // retry can read them from there. Retrying with the same idempotency
                            // key keeps a create from being duplicated.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1060>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1060>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
                // disposeClient_ is never set to true, so the shared client is never disposed by
                // this method.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Get the details of a address by ID
        /// </summary>
        /// <param name="tenantId">The ID for the tenant. Must be a valid UUID as defined by RFC4122.</param>
        /// <param name="supplierId">The ID for the supplier. Must be a valid UUID as defined by RFC4122.</param>
        /// <param name="addressId">The ID for the address. Must be a valid UUID as defined by RFC4122.</param>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous160>> V1_Suppliers_Addresses_GetByIdAsync(System.Guid tenantId, System.Guid supplierId, System.Guid addressId)
        {
            // This overload passes CancellationToken.None, so a call made through it cannot be
            // cancelled.
            return V1_Suppliers_Addresses_GetByIdAsync(tenantId, supplierId, addressId, System.Threading.CancellationToken.None);
        }
    }
}
