/*
 * Calls three tenant-scoped supplier endpoints over HTTP: deleting a supplier, listing that
 * supplier's dimensions, and listing the tags of one supplier dimension. Each async method follows
 * the same path. It builds the URL from _baseUrl plus percent-encoded route values and optional
 * paging parameters, then passes the request through two PrepareRequestAsync hooks. It sends
 * through the shared _httpClient, merges the response headers, calls ProcessResponseAsync, and
 * finally turns the status code into a ProxyResponse or an ApiException. The only state the
 * methods share is _httpClient and _baseUrl, which they read but never assign. No call order is
 * required between them.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using CalneLia.BusinessCloud.Common.NSwag;
    using System = global::System;

    internal partial class Proxy : ProxyBase
    {
        /// <returns>Accepted.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<ProxyResponse> V1_Suppliers_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Uses the class's shared _httpClient instead of creating one. disposeClient_ is set
            // to false, so the outer finally leaves that client open for later calls.
            var client_ = _httpClient;
            var disposeClient_ = false;
            // The outer try/finally only ties client disposal to disposeClient_. Nothing in this
            // method sets it to true.
            try
            {
                // Every return and throw below sits inside this using block, so the request
                // message is disposed only after the response has been handled or an exception has
                // left.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The key is checked before anything is built or sent, so a null key fails
                    // fast with ArgumentNullException and no request goes out. An empty string is
                    // not rejected here.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");

                    // TryAddWithoutValidation adds the key as given, skipping the header parser's
                    // format checks.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // A DELETE carries no body and sets no Accept header. Only the error responses
                    // below are read back as content.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base URL is prepended only when it is non-empty, and no separator is
                    // inserted. _baseUrl therefore has to end with '/' for "v1/tenant/" to join as
                    // a path. Without a base URL, the result is a relative path.
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/suppliers/{supplierId}"
                    urlBuilder_.Append("v1/tenant/");
                    // Each route value is converted with the invariant culture and then
                    // percent-encoded by EscapeDataString. Characters such as '/' in the converted
                    // text therefore cannot split the path into extra segments.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    // The supplier id becomes the last path segment. There is no query string on
                    // this call.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook receives the still-mutable StringBuilder. Any change it makes
                    // to the builder ends up in the URL string produced on the next line.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both an absolute URL, when a base URL was set,
                    // and a bare relative path. In the relative case, HttpClient needs a
                    // BaseAddress to complete the address when sending.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs after RequestUri is fixed and receives the final
                    // string. It can still adjust the request message, but the builder is no
                    // longer read.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // With ResponseHeadersRead, SendAsync completes as soon as the headers arrive
                    // and leaves the body unread on the connection. That is why the response is
                    // disposed in the finally block whichever branch exits.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // disposeResponse_ is never cleared in this method, so the response is
                    // disposed on every path after this point, thrown exceptions included.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers and content headers are merged into one dictionary
                        // keyed by header name. Because the indexer assigns, a content header with
                        // the same name as a response header replaces it.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content or its header collection may be null. Content headers are merged
                        // only when both exist.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync runs on every response before the status is looked
                        // at, whatever the status turns out to be.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        // Comparing the status as an int lets any code, including ones with no
                        // named HttpStatusCode member, reach one of the branches below.
                        var status_ = (int)response_.StatusCode;
                        // Both 202 and 204 are success for this delete. Each returns a
                        // ProxyResponse holding only the status and headers, so callers tell them
                        // apart by the status value.
                        if (status_ == 202)
                        {
                            return new ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 204)
                        {
                            return new ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each listed error status has its own body type. For this call,
                            // Response995 through Response999 cover 400, 401, 403, 404 and 429 in
                            // that order.
                            var objectResponse_ = await ReadObjectResponseAsync<Response995>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A body that reads back as a null object still ends in an exception,
                            // but as the plain ApiException carrying only the raw text. A catch
                            // written for ApiException<Response995> will not see it.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The 400 branch never returns. It throws an exception carrying the
                            // status, raw text, headers and the parsed body.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response995>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is handled the same way as 400, with Response996 as the body
                            // type carried on the exception.
                            var objectResponse_ = await ReadObjectResponseAsync<Response996>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response996>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 uses Response997. As the message states, one status covers an
                            // unknown tenant, an inactive tenant and missing permissions, so the
                            // parsed body is the only further detail.
                            var objectResponse_ = await ReadObjectResponseAsync<Response997>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response997>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 on this call is reported as an unknown supplier, with the parsed
                            // Response998 body attached.
                            var objectResponse_ = await ReadObjectResponseAsync<Response998>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response998>("Not found. Unknown supplier.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is treated like the other errors: nothing here waits or retries.
                            // The caller receives ApiException<Response999> and decides whether to
                            // send again.
                            var objectResponse_ = await ReadObjectResponseAsync<Response999>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response999>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any other status is read as plain text without deserializing. For
                            // 500, the message becomes "The HTTP status code of the response was
                            // not expected (500).". If Content is null, the text passed along is
                            // null.
                            var responseText_ = response_.Content != null ? await response_.Content.ReadAsStringAsync().ConfigureAwait(false) : null;
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposing here releases the connection left open by ResponseHeadersRead.
                        // This happens after the headers dictionary and any parsed body have
                        // already been taken out.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // client_ is the shared field and disposeClient_ is false, so this does not
                // dispose it here.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Overload without a token: it forwards CancellationToken.None, so this call cannot be
        /// cancelled from outside.
        /// </summary>
        public virtual global::System.Threading.Tasks.Task<ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous152>>> V1_Dimensions_GetForSupplierAsync(int? page, int? page_items, global::System.Guid tenantId, global::System.Guid supplierId)
        {
            return V1_Dimensions_GetForSupplierAsync(page, page_items, tenantId, supplierId, global::System.Threading.CancellationToken.None);
        }

        /// <returns>Success.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous152>>> V1_Dimensions_GetForSupplierAsync(int? page, int? page_items, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Same client handling as the delete call: the shared client is used and left
            // undisposed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // A GET that asks for application/json. A successful response body is read
                    // back as a collection of Anonymous152.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // As with the delete call, _baseUrl is joined without a separator and may be
                    // empty, which leaves a relative path.
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/suppliers/{supplierId}/dimensions"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The dimensions path takes no further route value. The supplier is identified
                    // only by the preceding segment.
                    urlBuilder_.Append("/dimensions");
                    // The '?' is appended unconditionally. Each optional parameter then adds
                    // "name=value&", and the trailing character is trimmed afterwards.
                    urlBuilder_.Append('?');
                    // A null page leaves the parameter out of the query entirely rather than
                    // sending an empty value.
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        // The query key is "page-items", with a hyphen, even though the argument
                        // is named page_items.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Dropping one character removes the trailing '&', or the lone '?' when
                    // neither parameter was added. With page = 2 and page_items = 50,
                    // "/dimensions?page=2&page-items=50&" becomes
                    // "/dimensions?page=2&page-items=50". With both null, "/dimensions?" becomes
                    // "/dimensions".
                    urlBuilder_.Length--;

                    // Same two-stage hook order as the delete call: the builder is passed first,
                    // then the final string after RequestUri is set.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sent with ResponseHeadersRead, so the body stays on the connection until it
                    // is read below or the response is disposed.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Header merging works as in the delete call: content headers win over
                        // response headers that share a name.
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
                        // Only 200 counts as success here. A 202 or 204 from this endpoint falls
                        // through to the unexpected-status branch and throws.
                        if (status_ == 200)
                        {
                            // An empty collection is non-null and is returned normally. Only a
                            // null object throws, so a ProxyResponse returned from this method
                            // always carries a non-null collection.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous152>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous152>>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // This call has its own error body types: Response1000 through
                            // Response1004 for 400, 401, 403, 404 and 429.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1000>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1000>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1001>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1001>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // The 403 branch uses Response1002 and the same combined message for
                            // an unknown or inactive tenant and missing permissions.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1002>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1002>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1003>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // 404 here is reported as an unknown supplier. An existing supplier
                            // with no dimensions is not a 404 case in this code; it would arrive
                            // as a 200 with an empty collection.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1003>("Not found. Unknown supplier.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1004>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // 429 throws ApiException<Response1004>, with no waiting or retry
                            // here.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1004>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status not listed above is read as raw text and thrown as the
                            // plain ApiException, with the status number in the message.
                            var responseText_ = response_.Content != null ? await response_.Content.ReadAsStringAsync().ConfigureAwait(false) : null;
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Always true here, so the response and its connection are released on
                        // every exit from the try block.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Leaves the shared client open, as disposeClient_ is false.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Overload without a token that forwards CancellationToken.None. The paging values and the
        /// three ids are passed through unchanged.
        /// </summary>
        public virtual global::System.Threading.Tasks.Task<ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous153>>> V1_Dimensions_GetTagsForSupplierAsync(int? page, int? page_items, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Guid dimensionId)
        {
            return V1_Dimensions_GetTagsForSupplierAsync(page, page_items, tenantId, supplierId, dimensionId, global::System.Threading.CancellationToken.None);
        }

        /// <returns>Success.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous153>>> V1_Dimensions_GetTagsForSupplierAsync(int? page, int? page_items, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Guid dimensionId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The shared client is used and not disposed, as in the two calls above.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Expects JSON. A successful body is read back as a collection of Anonymous153
                    // tags.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/suppliers/{supplierId}/dimensions/{dimensionId}"
                    urlBuilder_.Append("v1/tenant/");
                    // The tenant and supplier ids are encoded the same way as in the other two
                    // calls.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/dimensions/");
                    // The dimension id is escaped like the other route values and becomes the last
                    // path segment before the query. Its segment is preceded by "/dimensions/",
                    // with a trailing slash, unlike the listing call.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(dimensionId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Query building matches the dimensions listing: '?' first, then "page=" and
                    // "page-items=" only for non-null values, each followed by '&'.
                    urlBuilder_.Append('?');
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // With only page_items = 10, the builder holds
                    // "…/{dimensionId}?page-items=10&", and trimming one character gives
                    // "…/{dimensionId}?page-items=10".
                    urlBuilder_.Length--;

                    // The builder is still mutable at this first hook, so changes made there reach
                    // the final URL.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the finished URL string and the request with RequestUri
                    // already set.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The body is left unread until a branch below reads it or the finally block
                    // disposes the response.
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

                        // Runs before any status check, as in the other calls.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        var status_ = (int)response_.StatusCode;
                        // Only 200 returns. Every other status, listed or not, ends in an
                        // exception.
                        if (status_ == 200)
                        {
                            // The 200 body is read as ICollection<Anonymous153>. A null object
                            // throws, while an empty collection is returned as is.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous153>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous153>>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Error bodies for this call use Response1005 through Response1009 for
                            // 400, 401, 403, 404 and 429.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1005>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1005>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1006>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1006>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // The 403 branch keeps the combined message for tenant problems and
                            // missing permissions, with Response1007 as the body.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1007>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1007>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1008>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // 404 here covers either an unknown supplier or an unknown dimension.
                            // The message does not separate the two, so only the parsed
                            // Response1008 body can tell which.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1008>("Not found. Unknown supplier or dimension.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1009>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // 429 surfaces as ApiException<Response1009>. Retrying is left to the
                            // caller.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1009>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unlisted statuses keep the raw body text and headers on a plain
                            // ApiException.
                            var responseText_ = response_.Content != null ? await response_.Content.ReadAsStringAsync().ConfigureAwait(false) : null;
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Releases the response and its connection on every exit, including the
                        // throws above.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client stays open for the class's other calls, as disposeClient_ is
                // false.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
    }
}
