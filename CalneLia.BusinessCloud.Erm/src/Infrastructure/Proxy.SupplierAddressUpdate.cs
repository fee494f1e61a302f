/*
 * Adds typed async calls to the partial Proxy class for one supplier address under a tenant:
 * fetching it by id, changing it with PATCH, and a delete entry point. Each call builds a URL from
 * _baseUrl and three escaped identifiers. It hands the request first to a PrepareRequestAsync hook
 * with the editable builder and then to one with the final URL, sends it through the shared
 * _httpClient, and merges all response headers into one dictionary. ProcessResponseAsync runs
 * before the status is examined. A 200 with a body is wrapped in a ProxyResponse; each listed
 * error code is read into its own type and thrown as ApiException<T>, and any other code throws a
 * plain ApiException with the raw text.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."

    internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
    #pragma warning disable 612, 1573

        /// <summary>
        /// Returns the address with the specified identifier.
        /// </summary>
        /// <param name="tenantId">Path parameter, tenant identifier (UUID).</param>
        /// <param name="supplierId">Path parameter, supplier identifier (UUID).</param>
        /// <param name="addressId">Path parameter, address identifier (UUID).</param>
        /// <returns>OK</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous160>> V1_Suppliers_Addresses_GetByIdAsync(global::System.Guid tenantId, global::System.Guid supplierId, global::System.Guid addressId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The shared _httpClient is borrowed rather than owned; disposeClient_ is set to false
            // and never changed, so the outer finally leaves the client open for later calls on
            // this proxy.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The using block disposes the request only when the method exits, after the
                // response has been handled or an exception has been thrown.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // A GET carries no body and, unlike the update call, no idempotency header.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Accept asks for a JSON body; every listed status below is read into a typed
                    // object from that body.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    // The URL is built in a StringBuilder so the first PrepareRequestAsync hook
                    // can still edit it before it is turned into a string.
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // _baseUrl is appended with no separator, so it must end in '/': a base ending
                    // in 'api/' gives 'api/v1/tenant/...'. When it is null or empty the URL stays
                    // relative, and HttpClient then needs its BaseAddress set in order to send it.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/suppliers/{supplierId}/addresses/{addressId}"
                    urlBuilder_.Append("v1/tenant/");
                    // Each identifier is converted to text with the invariant culture and then
                    // escaped with Uri.EscapeDataString, so the text ConvertToString returns
                    // cannot add a '/' or '?' that would split the path. The order tenant,
                    // supplier, address matches the operation path above.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/addresses/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(addressId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // First hook: it receives the still-editable builder, so anything it appends
                    // or replaces ends up in url_ on the next line.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL and the relative form that
                    // results when _baseUrl is empty.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // Second hook: it runs after RequestUri is set and receives the final URL
                    // string, just before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // With ResponseHeadersRead, the call returns as soon as the headers arrive and
                    // leaves the body unread. The response must therefore stay undisposed until a
                    // branch below reads it. The token can cancel this send.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // disposeResponse_ is never cleared, so the finally block disposes the
                    // response on every path, including when a branch throws.
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers from the response and from its content are merged into one
                        // dictionary, which is passed to every result and exception. Because the
                        // indexer assigns, a key present in both ends up with the content value,
                        // since content headers are copied second.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // The content or its header collection can be null, so this pass is
                        // guarded; in that case headers_ holds only the response headers.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync runs on every response before the status is
                        // checked, so it sees error responses too. If it throws, the finally block
                        // still disposes the response.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        
                        // The status is compared as text: NotFound casts to 404 and becomes "404".
                        // Codes not listed here fall through to the final else, including other
                        // 2xx codes such as 204.
                        var status_ = ((int)response_.StatusCode).ToString();
                        if (status_ == "200") 
                        {
                            // ReadObjectResponseAsync yields a typed Object plus the raw Text; the
                            // text is kept for the exception in case no object results.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous160>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 that yields no object is treated as an error instead of being
                            // returned as a null result.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            // The success result carries the numeric status, the merged headers
                            // and the typed object.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous160>((int)response_.StatusCode, headers_, objectResponse_.Object); 
                        }
                        else
                        if (status_ == "400") 
                        {
                            // Each error status has its own payload type. The parsed error object
                            // is attached to ApiException<T> so callers can inspect it, with the
                            // raw text kept alongside.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1061>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            // Even a well-formed 400 ends in a throw; only a 200 ever returns
                            // normally.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1061>("Bad request.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "401") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1062>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1062>("Unauthorized. Caller is not authenticated with SolviVan.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "403") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1063>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1063>("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "404") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1064>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            // A 404 is thrown like the other errors, not returned as an empty
                            // result.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1064>("Not found. Unknown address.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "429") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1065>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            // A 429 is thrown at once; no retry or wait is done here, so any
                            // back-off is up to the caller.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1065>("Too many requests.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // For an unlisted code the body is not parsed, only read as text; when
                            // there is no content, the exception carries null text.
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The numeric code goes into the message: a 500 gives "The HTTP status
                            // code of the response was not expected (500).".
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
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
        /// Updates the address with the specified identifier.
        /// </summary>
        /// <remarks>
        /// This operation is idempotent.
        /// </remarks>
        /// <param name="tenantId">Path parameter, tenant identifier (UUID).</param>
        /// <param name="supplierId">Path parameter, supplier identifier (UUID).</param>
        /// <param name="addressId">Path parameter, address identifier (UUID).</param>
        /// <param name="x_Idempotency_Key">Idempotency key header. A unique client-generated key for safe retries. Keys expire after 24 hours.</param>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous161>> V1_Suppliers_Addresses_UpdateAsync(Anonymous35 body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Guid addressId)
        {
            // Forwards to the overload below with CancellationToken.None, so this form of the call
            // cannot be cancelled by the caller; all other arguments are passed in the same order.
            return V1_Suppliers_Addresses_UpdateAsync(body, x_Idempotency_Key, tenantId, supplierId, addressId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Updates the address with the specified identifier.
        /// </summary>
        /// <remarks>
        /// This operation is idempotent.
        /// </remarks>
        /// <param name="tenantId">Path parameter, tenant identifier (UUID).</param>
        /// <param name="supplierId">Path parameter, supplier identifier (UUID).</param>
        /// <param name="addressId">Path parameter, address identifier (UUID).</param>
        /// <param name="x_Idempotency_Key">Idempotency key header. A unique client-generated key for safe retries. Keys expire after 24 hours.</param>
        /// <returns>OK</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous161>> V1_Suppliers_Addresses_UpdateAsync(Anonymous35 body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Guid addressId, global::System.Threading.CancellationToken cancellationToken)
        {
            // As in the GET call, the shared client is used and left open afterwards.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The key is checked before the body is serialized or anything is sent. A null
                    // key throws ArgumentNullException, but an empty string is not rejected here
                    // and is sent as is.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    else
                        request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The body is serialized with Newtonsoft.Json using the proxy's
                    // JsonSerializerSettings; a null body becomes the JSON text null and is still
                    // sent.
                    var content_ = new global::System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
                    // StringContent starts with a text/plain media type, so it is replaced with
                    // application/json so the server reads the body as JSON.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // The request owns the content, so disposing request_ at the end of the using
                    // block also disposes it.
                    request_.Content = content_;
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    // The URL is built exactly as in the GET call, so both calls target the same
                    // path and differ only in method, headers and body.
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/suppliers/{supplierId}/addresses/{addressId}"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/addresses/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(addressId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // When this first hook runs, the body and idempotency header are already on
                    // the request, together with the editable builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // As above, the body is still unread when this returns, and the finally block
                    // below disposes the response on every path.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // The headers are merged the same way as in the GET call; on a shared key,
                        // the content header's value wins.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // This runs before status handling for every code, errors included.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        
                        var status_ = ((int)response_.StatusCode).ToString();
                        // Only a 200 that yields an object returns; a 204 or any other 2xx throws
                        // in the final else.
                        if (status_ == "200") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous161>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous161>((int)response_.StatusCode, headers_, objectResponse_.Object); 
                        }
                        else
                        if (status_ == "400") 
                        {
                            // The payload types here differ from those of the GET call even for
                            // the same status, so catch blocks must name the type that belongs to
                            // this operation.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1066>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1066>("Bad request.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "401") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1067>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1067>("Unauthorized. Caller is not authenticated with SolviVan.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "403") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1068>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            // This 403 message also names the client, unlike the GET call's
                            // message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1068>("Forbidden. Tenant or client is unknown/not active or caller does not have permission.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "404") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1069>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1069>("Not found. Unknown address.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "422") 
                        {
                            // A 422 is handled only by this call: the request was accepted but the
                            // address could not be updated. It is thrown with its own payload
                            // type.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1070>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1070>("Unprocessable entity. Unable to update the address.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == "429") 
                        {
                            // A 429 is thrown without any retry. Retrying with the same
                            // idempotency key is left to the caller.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1071>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1071>("Too many requests.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unlisted codes carry only the raw text, never a parsed object.
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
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
        /// Removes the address with the specified identifier.
        /// </summary>
        /// <remarks>
        /// This operation is idempotent.
        /// </remarks>
        /// <param name="tenantId">Path parameter, tenant identifier (UUID).</param>
        /// <param name="supplierId">Path parameter, supplier identifier (UUID).</param>
        /// <param name="addressId">Path parameter, address identifier (UUID).</param>
        /// <param name="x_Idempotency_Key">Idempotency key header. A unique client-generated key for safe retries. Keys expire after 24 hours.</param>
        /// <returns>No content.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Suppliers_Addresses_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Guid addressId)
        {
            // Forwards to the overload that also takes a CancellationToken, passing
            // CancellationToken.None; the key and the three identifiers keep the same order.
            return V1_Suppliers_Addresses_DeleteAsync(x_Idempotency_Key, tenantId, supplierId, addressId, global::System.Threading.CancellationToken.None);
        }

    #pragma warning restore 612, 1573
    }

    #pragma warning restore  108
}

#pragma warning restore 1591
