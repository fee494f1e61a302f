/*
 * Sends single calls to a tenant-scoped HTTP API, one method per operation, and each method takes
 * a CancellationToken. Each method follows the same path: reject a null required string, build the
 * request (headers, an optional JSON body and the verb), assemble the URL from _baseUrl, escaped
 * path segments and an optional query string, then hand the request to PrepareRequestAsync twice.
 * It then sends through the shared _httpClient, copies the response headers, calls
 * ProcessResponseAsync and maps the numeric status either to a ProxyResponse or to a thrown
 * ApiException. The request and the response are disposed before each method returns. The shared
 * client is never disposed here.
 */
#pragma warning disable 1591

namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    // Cancellable forms of the overloads that the other pieces hold without them.
    internal partial class Proxy
    {
        /// <summary>
        /// Delete all attachments metadata for the contact.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Contact_DeleteAllAttachmentsAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid contactId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The check runs before any request object exists, so a null idempotency key fails
            // with ArgumentNullException and nothing is sent. Only null is rejected; any other
            // string reaches the header as it is.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The client comes from the shared _httpClient field rather than being built for this
            // call. disposeClient_ starts false and nothing in the method sets it, so the outer
            // finally leaves the client open for later calls.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The using block disposes the request message on every exit from it, whether the
                // method returns a ProxyResponse or throws.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // TryAddWithoutValidation stores the value without parsing it against header
                    // syntax. Its boolean result is not checked.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // This is a DELETE with no body: request_.Content is never assigned, so it
                    // stays null.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // _baseUrl is appended as it is, with no separator added, so the path below
                    // joins correctly only when the base ends in a slash. A base of "api/" gives
                    // "api/v1/tenant/...", but "api" would give "apiv1/tenant/...". When _baseUrl
                    // is null or empty, nothing is appended and the URL stays relative.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/contacts/{contactId}/attachments"
                    urlBuilder_.Append("v1/tenant/");
                    // The Guid is turned into text by ConvertToString with the invariant culture,
                    // then passed through Uri.EscapeDataString. Whatever text results therefore
                    // fills exactly one path segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contacts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(contactId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // No query string is added for this operation, so the builder ends at
                    // "/attachments" and needs no trailing-character trim.
                    urlBuilder_.Append("/attachments");

                    // This first PrepareRequestAsync overload receives the StringBuilder itself
                    // before it becomes a string. Anything that call appends or changes in the
                    // builder ends up in the URL that is sent.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both forms. When the URL is relative, HttpClient
                    // resolves it against its BaseAddress at send time.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second overload runs after RequestUri is set, so it sees the final URL
                    // string and the complete request just before it is sent.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // With ResponseHeadersRead, SendAsync completes once the headers arrive and
                    // leaves the body unread. That is why the response is disposed in the finally
                    // below, including on the 204 path, which never touches the body. If SendAsync
                    // itself throws, for example on cancellation, response_ is never assigned and
                    // only the request is disposed.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The flag is set true and never cleared, so every exit from the following
                    // try, whether by return or by throw, disposes the response.
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers are copied into a plain dictionary so they stay available in the
                        // returned ProxyResponse or in the ApiException after the response is
                        // disposed. The dictionary uses the default string comparer, so lookups by
                        // callers are ordinal and case-sensitive.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers are copied after the message headers through the
                        // indexer. If a name appears in both sets, the content header's values
                        // replace the earlier entry instead of causing a duplicate-key error.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync runs before the status is examined, so it sees
                        // every response, successful or not. An exception it throws leaves through
                        // both finally blocks, with the response and the request disposed.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // The status is compared as a plain int. Only 204 counts as success, so
                        // any other 2xx code, 200 for instance, falls through to the final branch
                        // and is thrown as an ApiException.
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 204)
                        {
                            // The body is not read on this path; the ProxyResponse carries only
                            // the status code and the collected headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // For each mapped error status the body is read as a string, or
                            // becomes string.Empty when there is no content. It is passed to
                            // ApiException with a fixed message and the collected headers, so
                            // callers can inspect the server's reply.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Unlike the mapped branches, this catch-all keeps null rather than
                            // string.Empty when there is no content. It puts the number into the
                            // message, so a 500 produces "The HTTP status code of the response was
                            // not expected (500)."
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is already fully handled at this point: the 204 path
                        // returns only headers, and every error path has read the body into a
                        // string first.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // disposeClient_ is still false here, so the shared HttpClient survives the call.
                // Only the request and response created for this call have been released.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Delete an email address for a specific customer.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Customer_EmailAddresses_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid customerId, global::System.Guid emailAddressId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Only the idempotency key needs a null check. The three identifiers are Guid structs
            // and cannot be null, so they go straight into the URL.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The client is taken from the shared field and not owned by this call. The flag below
            // stays false, so the finally at the end of the method never disposes it.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request is created inside using so that it is disposed after SendAsync, even
                // when a status branch throws.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The idempotency header and the verb are set before the URL exists. Nothing
                    // is sent until SendAsync, so their order relative to the URL steps does not
                    // matter.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The verb is DELETE and no content is attached, so the request goes out with
                    // no body and no Accept header.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // Three path segments follow the base, giving the shape
                    // "v1/tenant/{tenantId}/customers/{customerId}/email-addresses/{emailAddressId}".
                    // There is no query part, so the builder is not trimmed.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/customers/{customerId}/email-addresses/{emailAddressId}"
                    urlBuilder_.Append("v1/tenant/");
                    // Each of the three ids is escaped on its own with Uri.EscapeDataString, so a
                    // slash inside the converted text could not create an extra segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/customers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(customerId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/email-addresses/");
                    // The email address id is the last segment and no trailing slash is added
                    // after it.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(emailAddressId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The builder is passed while it can still change, before ToString fixes the
                    // URL.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // A URL without a scheme is kept as relative here and is completed from the
                    // client's BaseAddress when the request is sent.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // This call gets the finished string and the request with RequestUri already
                    // set, after the first call's chance to alter the builder.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The token only reaches SendAsync; the later ReadAsStringAsync calls are made
                    // without it. Because the body is left unread until a branch needs it, the
                    // response has to be disposed explicitly.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The flag is never cleared, so the response is always disposed when the try
                    // block is left.
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers are copied before ProcessResponseAsync and before the status
                        // checks, so both the success result and every ApiException receive the
                        // same header set.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // The null checks guard the case of a response with no content object,
                        // where only the message headers are collected.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // This awaited call comes before the status switch, so any handling it
                        // performs applies to error responses as well as to the 204.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // Casting StatusCode to int lets codes that have no named enum member be
                        // compared and reported by number.
                        var status_ = (int)response_.StatusCode;
                        // Only 204 No Content counts as success for this delete. Any other 2xx
                        // code is reported as unexpected.
                        if (status_ == 204)
                        {
                            // The result has no payload; the status and headers are all a caller
                            // receives from a successful delete.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // A 400 reply's body is read in full and attached to the exception.
                            // When there is no content, string.Empty is attached instead.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // A 401 is handled like the other mapped codes: the body text, the
                            // status and the headers all go into the thrown ApiException.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // A 403 keeps the server's body text too, so a caller can tell from it
                            // why access was refused.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 is thrown rather than returned, so a caller that treats an
                            // already-missing address as done has to catch ApiException and check
                            // its status.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 is thrown like the other errors, with the response headers
                            // attached for a caller that wants to read them.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Any status not listed above, including other 2xx and 5xx codes, ends
                            // here. The body becomes null rather than an empty string when no
                            // content exists.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed after the branch has returned or thrown, so the
                        // ProxyResponse and ApiException may hold only the copied headers and
                        // strings, not the live response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The client is left open because the flag was never set. Disposing the shared
                // _httpClient here would break every later call on this Proxy.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns all employee phone numbers for the provided tenantId and employeeId based on the pagination provided.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous118>>> V1_Employees_PhoneNumbers_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Threading.CancellationToken cancellationToken)
        {
            // There is no argument check because every string parameter is optional, and a null
            // only removes its query parameter.
            var client_ = _httpClient;
            // The client is borrowed from the field; it is not owned by this call and is not
            // disposed at the end.
            var disposeClient_ = false;
            try
            {
                // The request is disposed when the using block ends, whichever status branch runs.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // GET sends no body; only the Accept header below is added.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // The Accept header asks for JSON, matching the ReadObjectResponseAsync call
                    // that parses the 200 body.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // As in the other methods, the base needs its own trailing slash for the
                    // "v1/tenant/" path to join correctly.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/phone-numbers"
                    urlBuilder_.Append("v1/tenant/");
                    // The tenant and employee ids are escaped separately, so each stays in its own
                    // path segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(employeeId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/phone-numbers");
                    // '?' is always appended, even when no query parameter follows. The Length--
                    // step below removes it in that case.
                    urlBuilder_.Append('?');
                    // Each optional value is written as name=value followed by '&', and only when
                    // it is non-null. The names and the values both go through EscapeDataString.
                    if (filter != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // page is an int? and is added only when it has a value. A zero is still
                    // non-null, so page=0 is sent.
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The wire name is "page-items" with a hyphen, while the C# parameter uses an
                    // underscore.
                    if (page_items != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // orderby is sent under the name "$orderby", and filter above under "$filter".
                    // The names are escaped like the values.
                    if (orderby != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removing one character drops either the last '&' or the bare '?'. With page
                    // 2 and page_items 50 the builder holds
                    // "...phone-numbers?page=2&page-items=50&" and becomes
                    // "...phone-numbers?page=2&page-items=50". With every argument null it holds
                    // "...phone-numbers?" and becomes "...phone-numbers".
                    urlBuilder_.Length--;

                    // The builder reaches this call after the trim, so the call sees a URL with no
                    // trailing separator.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // The final URL, query string included, is set as a relative or absolute Uri
                    // depending on _baseUrl.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second call sees the completed request, including the query string and
                    // the Accept header.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The headers are read first and the JSON body stays unread until
                    // ReadObjectResponseAsync or an error branch reads it.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // The dictionary outlives the response, so the returned collection result
                        // can still expose the headers after disposal.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers such as Content-Type are merged in when a content object
                        // exists, replacing any message header with the same key.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Awaited before any body is read, so this call runs while the body is
                        // still unread on the response.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 200 is treated as success for this list call; any other success
                        // code lands in the final branch.
                        if (status_ == 200)
                        {
                            // The body is read and parsed into a collection of Anonymous118 items.
                            // The call returns both the parsed Object and the raw Text, which is
                            // used if parsing yields nothing.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous118>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null Object is rejected even with status 200. An empty collection
                            // is not null, so a page with zero phone numbers is returned as an
                            // empty result rather than thrown.
                            if (objectResponse_.Object == null)
                            {
                                // The raw Text from the read result is attached here, so a caller
                                // can see what the server actually returned.
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // The parsed collection is returned with the status and headers. The
                            // response is disposed right after by the finally below.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous118>>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Error bodies are read as plain text and not parsed, so the exception
                            // keeps exactly what the server sent.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // A 401 on a list call throws rather than returning an empty
                            // collection.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // A 403 is reported with its body text and headers, like the other
                            // mapped statuses.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 here throws instead of returning an empty list, so callers
                            // must tell "no such employee" apart from "no phone numbers".
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // The headers attached to the 429 exception are the ones copied before
                            // ProcessResponseAsync ran.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Statuses outside the list, such as 204 on this GET, end here with
                            // the number in the message.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The disposal runs after the return value has been built, so the returned
                        // collection no longer depends on the response stream.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client is kept for later calls because disposeClient_ was never set.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Update an employee setting.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Employees_UpdateSettingAsync(V1UpdateEmployeeSettingByKeyRequestModel body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId, string key, global::System.Threading.CancellationToken cancellationToken)
        {
            // Both string path and header inputs are checked before anything else. The body is not
            // checked, and a null body would be serialized by Json.NET as the JSON literal null.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // key becomes the last path segment, so a null key is rejected here before any URL is
            // built.
            if (key == null)
                throw new global::System.ArgumentNullException("key");

            // The client is borrowed from the field and, as in the other methods, not disposed at
            // the end.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // Inside the using block the request also owns the StringContent assigned below,
                // and disposing the request releases that content too.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The idempotency header is added before the body, but both are only sent at
                    // SendAsync, so the order does not change the request.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The body is serialized with the class's JsonSerializerSettings, so its
                    // naming and null handling follow those settings.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // StringContent encodes the JSON as UTF-8 and sets a text/plain content type.
                    // The next line replaces that with application/json.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // Replacing ContentType with the parsed application/json value removes the
                    // charset parameter that StringContent had set.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    // The verb is PUT and no Accept header is added, since success is a 204 with
                    // no body to parse.
                    request_.Method = new global::System.Net.Http.HttpMethod("PUT");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base is appended without a separator and must end in a slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/settings/{key}"
                    urlBuilder_.Append("v1/tenant/");
                    // The tenant and employee ids are escaped into their own segments.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(employeeId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/settings/");
                    // EscapeDataString encodes the key fully, so a key like "a/b" becomes "a%2Fb"
                    // and stays one segment instead of adding a path level.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(key, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The builder's final form, after this call, is what becomes the request URL.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // The request URI is fixed only after the first prepare call.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second call sees the finished request, body and headers included, just
                    // before it is sent.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The token cancels the send and the wait for headers. The body of an error
                    // reply is read later without it.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The flag is never cleared, so the response is always released when the try
                    // block is left.
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers are copied before any branch so the 204 result and every
                        // exception carry them.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Headers of the response content are merged in after the message headers,
                        // and the later entry wins on a name clash.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status switch, for the 204 and for every error status.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 204 is success for this PUT; a 200 with a body would be thrown as
                        // unexpected.
                        if (status_ == 204)
                        {
                            // The body is never read on success, and the result holds only the
                            // status and headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // A 400 keeps the body text, or string.Empty when there is no content.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // A 401 throws with the body text and headers attached.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // A 403 throws with the server's text so the reason for refusal can be
                            // read.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 throws, which covers the case where the server does not
                            // recognise the id or key in the path.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 is mapped only in the methods that send a JSON body. The
                            // server's reply text is attached so a caller can see which part of
                            // the setting was refused.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 throws with the response headers attached.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Every status not handled above ends here. A missing body gives null
                            // rather than an empty string.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed after the branch, so the result and the
                        // exceptions hold only copied strings and headers.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client stays open for later calls.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Deletes all notes associated with the given employee.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_NotesEmployee_DeleteAllAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The null check comes first, so a missing key throws before the request, the URL or
            // any network call is made.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The shared client is used and not owned by this call.
            var client_ = _httpClient;
            // The flag stays false throughout, so the outer finally is a no-op for the client.
            var disposeClient_ = false;
            try
            {
                // The request is disposed when the using block ends, on success or when a status
                // branch throws.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The header value passes through ConvertToString with the invariant culture
                    // before being added without validation.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // This DELETE has no content and no Accept header; success is signalled only
                    // by the status.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // An empty or null base leaves a relative URL starting at "v1/tenant/".
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/notes"
                    urlBuilder_.Append("v1/tenant/");
                    // The escaped tenant id fills the first variable segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    // The employee id is escaped into the second variable segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(employeeId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The path ends at "/notes" with no query, so no trimming is needed.
                    urlBuilder_.Append("/notes");

                    // Changes this call makes to the builder carry into the URL, since ToString
                    // runs only afterwards.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // The Uri is built from the final text, and a relative result depends on the
                    // client's BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The completed request is offered to the second overload before sending.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Only the headers are awaited here. The 204 path never reads the body, and
                    // the finally below disposes the response.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Every path out of the following try disposes the response.
                    var disposeResponse_ = true;
                    try
                    {
                        // The copied headers stay available after disposal for the ProxyResponse
                        // or the exception.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers are merged only when a content object and its header
                        // collection exist.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Awaited before branching, so it runs for the success status and for the
                        // error statuses alike.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 204 is the only success; any other code, including 200, reaches an
                        // exception branch.
                        if (status_ == 204)
                        {
                            // No payload is returned for the bulk delete, only the status and
                            // headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // A 400 attaches the body text, or string.Empty when there is no
                            // content.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // A 401 throws with the text and headers.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // A 403 throws with the server's text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 throws rather than being treated as "nothing to delete".
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 throws with the headers attached.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Unlisted statuses throw with the number in the message; a missing
                            // body gives null.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed before the result or the exception leaves the
                        // method.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Only the objects made for this call are released; the shared client stays.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Create a bank account for a supplier.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous163>> V1_Suppliers_BankAccounts_CreateAsync(string x_Idempotency_Key, Anonymous36 body, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Only the idempotency key is checked. The body is serialized whatever it is, and a
            // null body becomes the JSON literal null.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The shared client is used without taking ownership.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // Disposing the request also releases the JSON content attached to it.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The idempotency header is added first; its order relative to the body does
                    // not matter before SendAsync.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The body is serialized with the class's shared JsonSerializerSettings.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // The text/plain type that StringContent set is replaced with
                    // application/json, without a charset.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    // POST is used and, unlike the delete and update calls, an Accept header
                    // follows because a JSON body is expected back.
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");
                    // The Accept header matches the JSON parse of the 201 body below.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash for the path to join.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/suppliers/{supplierId}/bank-accounts"
                    urlBuilder_.Append("v1/tenant/");
                    // The tenant id is escaped into one segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    // The supplier id is escaped into the segment after "/suppliers/".
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The path ends at "/bank-accounts" and there is no query string.
                    urlBuilder_.Append("/bank-accounts");

                    // The builder can still be altered by this call before it becomes the URL.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // The final text becomes the request URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second call sees the request with the URI, the body and both headers
                    // set.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Only the headers are awaited; the created record is read later by
                    // ReadObjectResponseAsync.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The response is disposed on every path out of the following try.
                    var disposeResponse_ = true;
                    try
                    {
                        // The headers are copied so they remain readable after disposal.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers overwrite message headers with the same name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the 201 body is parsed and before any error body is read.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 201 Created is the only success code. A 200 from the server goes to the
                        // unexpected-status branch and throws.
                        if (status_ == 201)
                        {
                            // The 201 body is parsed into Anonymous163. The read result carries
                            // both the Object and the raw Text.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous163>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null Object is treated as an error even with status 201. The raw
                            // Text is kept for the exception.
                            if (objectResponse_.Object == null)
                            {
                                // The exception keeps the 201 status and the text, so a caller can
                                // see that the server did report success.
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // The created item is returned with the status and headers; the
                            // response is disposed right after.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous163>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // A 400 throws with the body text, or string.Empty.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // A 401 throws with the text and headers.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // A 403 throws with the server's text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 throws; the tenant or supplier in the path may be unknown to
                            // the server.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 is mapped here because the call sends a body. The server's text
                            // is attached so the refused fields can be read.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 throws with the headers.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Other codes throw with the number in the message; a missing body
                            // gives null.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed whether the created item was returned or an
                        // exception was thrown.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client is left open.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// List supplier registration number records.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous166>>> V1_Suppliers_RegistrationNumbers_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Threading.CancellationToken cancellationToken)
        {
            // All query inputs are optional, so there is no argument check; only the two Guids
            // form the path.
            var client_ = _httpClient;
            // The client is borrowed from the field and is never disposed by this method.
            var disposeClient_ = false;
            try
            {
                // The request lives only inside the using block.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // GET with no body.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // JSON is requested to match the parse of the 200 body.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base is prepended as it is, and no slash is added.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/suppliers/{supplierId}/registration-numbers"
                    urlBuilder_.Append("v1/tenant/");
                    // The tenant id is escaped.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    // The supplier id is escaped into its own segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/registration-numbers");
                    // '?' is always written; the Length-- step removes it if nothing follows.
                    urlBuilder_.Append('?');
                    // The filter goes out under "$filter" only when it is non-null. An empty
                    // string is not null and is still sent as a name with an empty value.
                    if (filter != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The page number is added whenever the nullable has a value.
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The page size uses the hyphenated wire name "page-items".
                    if (page_items != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The sort expression is escaped, so spaces and commas in it are
                    // percent-encoded.
                    if (orderby != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the final '&' or the bare '?'. With only orderby set,
                    // "...registration-numbers?$orderby=x&" loses its trailing '&'; the escaped
                    // form of the names is what is actually sent.
                    urlBuilder_.Length--;

                    // The trimmed builder is offered for changes before ToString.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // The URI is created from the trimmed text.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second call sees the finished query and headers.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Only the headers are awaited; the list body is read later.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The response is disposed on every path out of the following try.
                    var disposeResponse_ = true;
                    try
                    {
                        // The headers are copied for use after disposal.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers such as Content-Type are merged in.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status switch and before the list is parsed.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 200 returns data.
                        if (status_ == 200)
                        {
                            // The 200 body is parsed into a collection of Anonymous166 items, and
                            // the raw Text is kept alongside.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous166>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null Object throws, while an empty collection is returned
                            // normally.
                            if (objectResponse_.Object == null)
                            {
                                // The raw text is attached so a body that parses to nothing can be
                                // inspected.
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // The parsed list is returned; the finally then disposes the response.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous166>>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // A 400 throws with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // A 401 throws with the text and headers.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // A 403 throws with the server's text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 throws and is not turned into an empty list.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 throws with the headers.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Unlisted codes throw with the number in the message; a missing body
                            // gives null.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is released after the result has been built.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The client outlives the call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns the current user assignment(s) of a client to a user in the tenant.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous211>>> V2_Clients_GetUserAssignmentsAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid userInvitedUserId, global::System.Threading.CancellationToken cancellationToken)
        {
            // All query arguments may be null, so nothing is checked before the request is built.
            var client_ = _httpClient;
            // The client is borrowed and is not disposed.
            var disposeClient_ = false;
            try
            {
                // The request is disposed at the end of the using block.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // GET with no body.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // JSON is requested to match the parse of the 200 body.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // Same base handling: it is prepended only when non-empty and must end with a
                    // slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/users/{userInvitedUserId}/client-assignments"
                    urlBuilder_.Append("v2/tenant/");
                    // This operation's path starts with "v2/tenant/" rather than "v1/tenant/". The
                    // tenant id fills the segment after it.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/users/");
                    // userInvitedUserId is escaped into the segment after "/users/".
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userInvitedUserId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The fixed tail "/client-assignments" comes before the query string.
                    urlBuilder_.Append("/client-assignments");
                    // '?' is added unconditionally and removed again by the trim if no parameter
                    // follows.
                    urlBuilder_.Append('?');
                    // Each optional parameter is written with a trailing '&' only when it is
                    // non-null.
                    if (filter != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // page is formatted with the invariant culture and escaped.
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The page size goes out under "page-items".
                    if (page_items != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // orderby is written last, so when it is set its '&' is the one the trim
                    // removes.
                    if (orderby != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // With filter "x" only, the URL ends "client-assignments?$filter=x&" before
                    // this line and "client-assignments?$filter=x" after it, shown unescaped. With
                    // no arguments only the '?' is dropped.
                    urlBuilder_.Length--;

                    // The trimmed builder may still be changed here.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // The final text becomes the request URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second call receives the completed request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Only the headers are awaited; the body is read later by a branch.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The response is always disposed on leaving the try block.
                    var disposeResponse_ = true;
                    try
                    {
                        // The headers are copied so they survive disposal.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers are merged in and win on duplicate names.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before branching on the status.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 200 yields data.
                        if (status_ == 200)
                        {
                            // The 200 body is parsed into a collection of Anonymous211 items, and
                            // the raw Text is kept.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous211>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null Object throws; a collection with no assignments is non-null
                            // and is returned.
                            if (objectResponse_.Object == null)
                            {
                                // The exception carries the 200 status and the raw text.
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // The assignments are returned with the status and headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous211>>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // A 400 throws with the body text, or string.Empty.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // A 401 throws with the text and headers.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // A 403 throws with the server's text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 throws; the user id in the path may be unknown to the server.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 throws with the headers.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Other codes throw with the number in the message; a missing body
                            // gives null.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is released after the result or exception is built.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client is not disposed.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Get customers.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous150>>> V2_Customer_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Only tenantId is required, and it is a Guid, so no null check is needed. The four
            // query inputs are optional.
            var client_ = _httpClient;
            // The client is borrowed and never disposed here.
            var disposeClient_ = false;
            try
            {
                // The request is disposed when the using block ends.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // GET with no body.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // JSON is requested for the customer list.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base handling is the same as elsewhere: prepended only if non-empty,
                    // with no slash added.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/customers"
                    urlBuilder_.Append("v2/tenant/");
                    // This is the only variable path segment here:
                    // "v2/tenant/{tenantId}/customers".
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The path ends at "/customers", and the query string follows.
                    urlBuilder_.Append("/customers");
                    // '?' is always appended and removed again when no parameter is present.
                    urlBuilder_.Append('?');
                    // The filter is sent under "$filter" only when non-null.
                    if (filter != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // page is added when it has a value, zero included.
                    if (page != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The page size is sent as "page-items".
                    if (page_items != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The sort expression is sent as "$orderby" when non-null.
                    if (orderby != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removes the last character: the trailing '&' after the last parameter, or
                    // the lone '?'. Passing page 1 alone gives "customers?page=1" rather than
                    // "customers?page=1&".
                    urlBuilder_.Length--;

                    // The trimmed builder is passed before it becomes a string.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // The URI comes from the final text.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second call sees the finished request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Only the headers are awaited here.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The response is always disposed on leaving the try block.
                    var disposeResponse_ = true;
                    try
                    {
                        // The headers are copied before the branches, so they are available to
                        // every outcome.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers are merged when a content object exists.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check and before the body is read.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 200 returns customers.
                        if (status_ == 200)
                        {
                            // The body is parsed into a collection of Anonymous150 items, and the
                            // raw Text is kept.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous150>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null Object throws; an empty page of customers is returned as an
                            // empty collection.
                            if (objectResponse_.Object == null)
                            {
                                // The raw text goes into the exception so the unparsed reply can
                                // be seen.
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // The customer collection is returned, and the finally then disposes
                            // the response.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous150>>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // A 400 throws with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // A 401 throws with the text and headers.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // A 403 throws with the server's text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 throws; with only a tenant id in the path, the unknown item
                            // can only be the tenant or the route.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 throws with the headers.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Unlisted codes throw with the number in the message; a missing body
                            // gives null.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed once the branch has finished.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client stays open after the final call in this part of the class.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
    }
}

#pragma warning restore 1591
