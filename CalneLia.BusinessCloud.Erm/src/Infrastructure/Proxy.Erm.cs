/*
 * Wraps two client email-address endpoints under
 * v2/tenant/{tenantId}/clients/{clientId}/email-addresses/{emailAddressId}: a PATCH that sends a
 * JSON body and returns a typed Anonymous70 result, and a DELETE that returns only status and
 * headers. Both follow the same pipeline: check the idempotency key, build the request and URL,
 * call the two PrepareRequestAsync hooks, send, collect headers, call ProcessResponseAsync, then
 * branch on the status code. Each documented error status is deserialized into its own Response
 * type and thrown as a typed ApiException; any other status becomes a plain ApiException carrying
 * the raw body text. Overloads without a CancellationToken forward to the full versions with
 * CancellationToken.None.
 */
using System = global::System;

namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <summary>
        /// Update a client email address
        ///
        /// Update an email address of the client in the tenant.
        ///
        /// Note: 
        /// - The attributes `tenantId` and `clientId` must conform to the format of GUIDs.
        /// </summary>
        /// <param name="body">A JSON object containing the email address attributes to be updated</param>
        /// <returns>The email address has been successfully updated</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous70>> V2_Client_EmailAddresses_UpdateAsync(V1UpdateEmailAddressForClientRequestModel body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid emailAddressId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Uses the instance's shared _httpClient. The disposeClient_ flag stays false, so the
            // finally block at the end never disposes the client and it can be reused across
            // calls.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The check runs inside the using block, after the request message exists, so
                    // throwing here still disposes the request. Only null is rejected; an empty
                    // string passes and is sent as an empty header value.
                    if (x_Idempotency_Key == null)
                    {
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    }
                    
                    // TryAddWithoutValidation skips the HttpClient header-format checks, so the
                    // key is sent as given rather than rejected for unusual characters.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The whole body is serialized with the shared JsonSerializerSettings. With
                    // Newtonsoft, a null body serializes to the JSON literal null rather than
                    // failing here.
                    var content_ = new global::System.Net.Http.StringContent(global::Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    // PATCH is created from its string name, so the server gets a partial update
                    // of the email address rather than a replacement.
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // No separator is added between _baseUrl and "v2/tenant/", so _baseUrl must
                    // end with a slash; for example "api" would yield "apiv2/tenant/...". When
                    // _baseUrl is empty the URL stays relative and needs the HttpClient's
                    // BaseAddress to resolve.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v2/tenant/");
                    // Each identifier is converted with the invariant culture and escaped with
                    // EscapeDataString, so it always lands in a single path segment and cannot add
                    // slashes or query text.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/email-addresses/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(emailAddressId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook gets the StringBuilder while the URL can still be edited;
                    // changes made to the builder after ToString below would be lost.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
    
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both an absolute URL built from _baseUrl and a
                    // relative one left for the client's BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
    
                    // The second hook sees the final URL string and the request with RequestUri
                    // already set, so it can adjust headers or the URI just before sending.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
    
                    // ResponseHeadersRead makes SendAsync return once headers arrive, with the
                    // body still streaming. The response therefore stays open until the body is
                    // read below and is disposed in the finally block.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers go in first, then content headers. A content header
                        // with the same key overwrites the earlier value because of the indexer
                        // assignment. Keys are compared case-sensitively by the default Dictionary
                        // comparer.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
    
                        // This hook runs before any status check, so it sees every response,
                        // including error ones, and can inspect it or throw first.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
    
                        var status_ = (int)response_.StatusCode;
                        // 200 is the only success status for the update. Another 2xx, such as 204,
                        // falls to the final else and is thrown as unexpected.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous70>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body deserializes to null is treated as an error, so
                            // callers can rely on a non-null Object in the returned ProxyResponse.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous70>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each documented error status follows the same pattern: read the body
                            // as that status's own Response type, throw a plain ApiException if it
                            // comes back null, otherwise throw ApiException<T> holding both the
                            // typed object and the raw text.
                            var objectResponse_ = await ReadObjectResponseAsync<Response141>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response141>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response142>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response142>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response143>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response143>("Forbidden. Tenant or client is unknown/not active or caller does not have permission.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response144>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response144>("Not found. Unknown ID in the URL.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 is handled only by the update; the delete method has no 422
                            // branch and reports that status through its generic exception.
                            var objectResponse_ = await ReadObjectResponseAsync<Response145>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response145>("Unprocessable entity. Unable to update the email address.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response146>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response146>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status not listed above, for example 500, is not deserialized.
                            // The raw body text, or null when there is no content, goes into an
                            // ApiException whose message embeds the code, e.g. "(500)".
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // disposeResponse_ is never set to false here, so the response is disposed
                        // on every path, including after a successful return; the returned
                        // ProxyResponse holds only the status, the copied headers and the
                        // deserialized object.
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

        /// <returns>The email address has been successfully deleted</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Client_EmailAddresses_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid emailAddressId)
        {
            // Convenience overload that cannot be cancelled; it passes CancellationToken.None to
            // the full delete method below.
            return V2_Client_EmailAddresses_DeleteAsync(x_Idempotency_Key, tenantId, clientId, emailAddressId, global::System.Threading.CancellationToken.None);
        }
    
        /// <summary>
        /// Delete a client email address
        ///
        /// Delete an email address of the client in the tenant.
        ///
        /// <br/>Note: The attributes tenantId, clientId and emailAddressId must conform to the format of GUIDs.
        /// </summary>
        /// <returns>The email address has been successfully deleted</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Client_EmailAddresses_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid emailAddressId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Same client handling as the update method: the shared _httpClient is used and
            // disposeClient_ stays false, so it is not disposed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Same key rule as the update: null throws inside the using block, while an
                    // empty string is sent as is.
                    if (x_Idempotency_Key == null)
                    {
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    }
                    
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The DELETE request has no content and no Accept header, since the success
                    // case needs no response body.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The URL is built the same way as in the update, so both methods address the
                    // same email-address resource path and share the trailing-slash rule for
                    // _baseUrl.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v2/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/email-addresses/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(emailAddressId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The hooks run in the same order as in the update: builder first, then the
                    // final URL string after RequestUri is set.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
    
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
    
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
    
                    // Headers-only completion; the response is disposed in the finally block
                    // below.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // The headers are merged the same way as in the update, with content
                        // headers overwriting response headers of the same name.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
    
                        // Runs before the status branch, as in the update.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
    
                        var status_ = (int)response_.StatusCode;
                        // Only 204 counts as success and no body is read. A 200, even with
                        // content, falls to the final else and throws as unexpected.
                        if (status_ == 204)
                        {
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // The error branches mirror the update but use their own Response147
                            // to Response151 types, so typed exceptions from the two methods carry
                            // different payload types.
                            var objectResponse_ = await ReadObjectResponseAsync<Response147>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response147>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response148>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response148>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response149>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The 403 message here names only the tenant, while the update's 403
                            // message also names the client; callers that match on message text
                            // should not assume the two are the same.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response149>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response150>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response150>("Not found. Unknown email address.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown as a typed exception like the other errors. No retry
                            // is attempted here, and the idempotency key is the only thing that
                            // lets a caller safely resend.
                            var objectResponse_ = await ReadObjectResponseAsync<Response151>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response151>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status other than 204, 400, 401, 403, 404 or 429, including 422,
                            // ends here with the raw text and the code in the message.
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Always true in this method, so the response is released on every exit
                        // path.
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
        /// Returns a collection of client business addresses
        /// </summary>
        /// <param name="filter">The filter parameter</param>
        /// <param name="page">Which page will be return</param>
        /// <param name="page_items">Amount of items per page</param>
        /// <param name="orderby">How to order the items</param>
        /// <returns>Collection of client business addresses</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous71>>> V2_Clients_Addresses_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid clientId)
        {
            // Forwards with CancellationToken.None, so a call through this overload cannot be
            // cancelled. The nullable page, page_items, filter and orderby values are passed
            // through unchanged.
            return V2_Clients_Addresses_GetAsync(filter, page, page_items, orderby, tenantId, clientId, global::System.Threading.CancellationToken.None);
        }
    }
}
