/*
 * Sends update and delete requests for one customer note of a tenant over HTTP, and turns each
 * response status into either a result object or an exception. Each operation adds an idempotency
 * header and builds a URL from escaped Guids appended to _baseUrl. It passes the request through
 * both PrepareRequestAsync hooks, sends it on the shared _httpClient, merges response and content
 * headers into one dictionary, and calls ProcessResponseAsync before branching on the status code.
 * Success codes yield a ProxyResponse, and listed error codes throw a typed ApiException with the
 * parsed error body. Overloads without a token forward with CancellationToken.None.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <summary>Update a customer note</summary>
        /// <returns>Note updated</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Request accepted. Processing.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Bad request.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Forbidden. Tenant or customer is unknown/not active or caller does not have permission.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Not found. Unknown note.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unprocessable entity. Unable to update the note.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Too many requests.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response955>> V1_NotesCustomer_UpdateAsync(Anonymous29 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid noteId, System.Threading.CancellationToken cancellationToken)
        {
            // The client comes from the instance field, so every call on this proxy sends through
            // the same HttpClient and picks up whatever defaults and handlers it was built with.
            var httpClient_ = _httpClient;

            // The client is disposed only when this flag is true; it stays false here, so the
            // finally block at the end leaves _httpClient open for later calls.
            var disposeHttpClient_ = false;
            try
            {
                // The request message is owned and disposed by this using block, including its
                // StringContent, once the response handling below has finished or thrown.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // A null key throws ArgumentNullException before any URL is built or anything
                    // is sent. An empty string passes this check and is sent as an empty header
                    // value.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    else
                        request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));

                    // Serialization uses the shared JsonSerializerSettings, so naming and
                    // null-handling rules match the rest of the proxy; a null body serializes to
                    // the JSON literal null and is still sent.
                    var httpContent_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
                    // StringContent starts with a text/plain media type, and this replaces it so
                    // the server reads the body as JSON; the text itself stays UTF-8 encoded.
                    httpContent_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = httpContent_;
                    request_.Method = new System.Net.Http.HttpMethod("PUT");
                    // The Accept header asks for JSON because the 200 and error branches below
                    // deserialize the body through ReadObjectResponseAsync.
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));


                    var urlBuilder_ = new System.Text.StringBuilder();
                    // No separator is added after the base URL, so it must end with a slash. With
                    // "B/" the result is "B/v1/tenant/{t}/customers/{c}/Notes/{n}", but with "B"
                    // it would be "Bv1/tenant/...". When _baseUrl is null or empty, the URL stays
                    // relative.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/customers/{customerId}/Notes/{noteId}"
                    urlBuilder_.Append("v1/tenant/");
                    // Each Guid is converted with the invariant culture and then percent-encoded,
                    // so the path segment does not depend on the thread culture and any reserved
                    // characters in the converted text cannot split the path.
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/customers/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(customerId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/Notes/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(noteId, System.Globalization.CultureInfo.InvariantCulture)));

                    // This hook receives the builder before ToString is called, so anything it
                    // appends or changes becomes part of the final URL.
                    await PrepareRequestAsync(httpClient_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts the relative form produced when _baseUrl is
                    // empty; HttpClient then resolves it against its BaseAddress when sending.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the finished URL string after RequestUri is set, so it
                    // can inspect or adjust the request but can no longer reshape the URL through
                    // the builder.
                    await PrepareRequestAsync(httpClient_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead makes SendAsync return once headers arrive, leaving the
                    // body unread on the connection. That is why the response must stay undisposed
                    // until the branches below have read it, and why it is disposed in the finally
                    // block.
                    var response_ = await httpClient_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The response is disposed on every path out of the try block, whether a value
                    // is returned or an exception is thrown.
                    var disposeResponse_ = true;
                    try
                    {
                        // Both header groups go into one dictionary, and the same dictionary
                        // object is passed into every ProxyResponse and ApiException below.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers are copied after response headers, so if both groups
                        // ever carry the same name, the content header's values replace the
                        // earlier entry.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // This hook runs after headers are collected but before the status is
                        // examined, and it receives the cancellation token, so it sees every
                        // response, including error responses.
                        await ProcessResponseAsync(httpClient_, response_, cancellationToken).ConfigureAwait(false);

                        // The status enum is cast to int so that codes with no named enum member,
                        // such as 422 or 429, can still be matched below.
                        var status_ = (int)response_.StatusCode;
                        // Only 200 carries a result for an update. The body is parsed as
                        // Response955 and returned along with the status and headers.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response955>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A body that parses to null, such as the JSON literal null, is
                            // treated as an error, and the exception carries the raw text so the
                            // caller can inspect what was received.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // The status passed back is the same code just tested, so callers of
                            // this method always see 200 in a returned ProxyResponse.
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response955>((int)response_.StatusCode, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 202)
                        {
                            // A 202 is not returned as a result; it is thrown as a plain
                            // ApiException with the raw body. An absent body becomes an empty
                            // string here, whereas the fallback branch at the end uses null.
                            var responseData_ = response_.Content == null ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Request accepted. Processing.", status_, responseData_, headers_, null);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each listed error code is parsed into its own response type,
                            // Response956 through Response961 in order, so callers can catch
                            // ApiException of that type to reach the parsed error body.
                            var objectResponse_ = await ReadObjectResponseAsync<Response956>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                // If an error body parses to null, the untyped ApiException is
                                // thrown instead of the typed one, so a catch for the typed
                                // exception alone would miss this case.
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // The typed exception keeps both the raw text and the parsed object,
                            // so a caller can log the original body even after deserialization has
                            // succeeded.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response956>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response957>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response957>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response958>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response958>("Forbidden. Tenant or customer is unknown/not active or caller does not have permission.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response959>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response959>("Not found. Unknown note.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response960>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response960>("Unprocessable entity. Unable to update the note.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // For 429 the headers dictionary is included in the exception, so any
                            // retry-timing header the server sends stays available to the caller.
                            var objectResponse_ = await ReadObjectResponseAsync<Response961>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response961>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status not matched above, including other 2xx codes and 5xx
                            // errors, ends here. The body is read as raw text without the
                            // cancellation token, and it is null when there is no content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message embeds the numeric code; for example, a 500 response
                            // produces "The HTTP status code of the response was not expected
                            // (500)."
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Because disposeResponse_ is always true in this method, disposing here
                        // releases the connection held open by ResponseHeadersRead on every exit
                        // path.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // This check leaves the shared client open after each call because the flag is
                // never set to true in this method.
                if (disposeHttpClient_)
                    httpClient_.Dispose();
            }
        }

        /// <summary>Delete a customer note (soft delete)</summary>
        /// <returns>Note deleted</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Bad request.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Forbidden. Tenant is unknown or inactive, or caller does not have permissions.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Not found. Unknown note.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Conflict. Note cannot be deleted.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Too many requests.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_NotesCustomer_DeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid noteId)
        {
            // Passing CancellationToken.None means a delete started through this overload cannot
            // be cancelled by the caller; it ends only when the server responds or the client's
            // own timeout elapses.
            return V1_NotesCustomer_DeleteAsync(x_Idempotency_Key, tenantId, customerId, noteId, System.Threading.CancellationToken.None);
        }

        /// <summary>Delete a customer note (soft delete)</summary>
        /// <returns>Note deleted</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Bad request.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Forbidden. Tenant is unknown or inactive, or caller does not have permissions.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Not found. Unknown note.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Conflict. Note cannot be deleted.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Too many requests.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_NotesCustomer_DeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid noteId, System.Threading.CancellationToken cancellationToken)
        {
            // Delete follows the same client, header, URL and disposal sequence as the update
            // above, except that it sends no body and its success codes carry no result object.
            var httpClient_ = _httpClient;

            var disposeHttpClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The idempotency key is still required on delete, and a null key fails here
                    // before the request is sent.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    else
                        request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));

                    // No content is attached, so no Content-Type is set; the Accept header added
                    // for update is also not added here.
                    request_.Method = new System.Net.Http.HttpMethod("DELETE");


                    var urlBuilder_ = new System.Text.StringBuilder();
                    // The path is built exactly as in the update, so the same trailing-slash rule
                    // for _baseUrl applies.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/customers/{customerId}/Notes/{noteId}"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/customers/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(customerId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/Notes/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(noteId, System.Globalization.CultureInfo.InvariantCulture)));

                    // The hook order matches the update: first the builder, then the finished URL,
                    // then the send.
                    await PrepareRequestAsync(httpClient_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(httpClient_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The body is streamed rather than buffered, but success branches never read
                    // it, so only error branches consume content before the response is disposed.
                    var response_ = await httpClient_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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
                        // Both 202 and 204 count as success and return the same body-less
                        // ProxyResponse. A caller can tell an accepted delete from a completed one
                        // only by checking the returned status code.
                        if (status_ == 202)
                        {
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse((int)response_.StatusCode, headers_);
                        }
                        else
                        if (status_ == 204)
                        {
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse((int)response_.StatusCode, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Error bodies use Response962 through Response967 for 400, 401, 403,
                            // 404, 409 and 429, separate from the update's types even where the
                            // codes match.
                            var objectResponse_ = await ReadObjectResponseAsync<Response962>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response962>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response963>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response963>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response964>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response964>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response965>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response965>("Not found. Unknown note.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 409)
                        {
                            // A 409 is specific to delete here, so a caller that handles update
                            // errors needs a separate catch for ApiException of Response966.
                            var objectResponse_ = await ReadObjectResponseAsync<Response966>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response966>("Conflict. Note cannot be deleted.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response967>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response967>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unlike the update, a 202 is a success for delete, so this fallback
                            // covers everything else, including a 200 response, which this method
                            // does not expect.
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
                // As in the update, the shared client is left open here because the flag stays
                // false.
                if (disposeHttpClient_)
                    httpClient_.Dispose();
            }
        }

        /// <summary>Get customers</summary>
        /// <returns>Collection of customers for the tenant</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Bad request.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Forbidden. Tenant is unknown or inactive, or caller does not have permission.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">Too many requests.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous150>>> V2_Customer_GetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId)
        {
            // The filter, paging and ordering arguments are forwarded unchanged, so null values
            // for page and page_items reach the full overload, and the call runs with no way to
            // cancel it.
            return V2_Customer_GetAsync(filter, page, page_items, orderby, tenantId, System.Threading.CancellationToken.None);
        }
    }
}
