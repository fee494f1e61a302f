#pragma warning disable 1591

namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    // Operations that ErmClient calls and that the other pieces lack.
    internal partial class Proxy
    {
        /// <summary>
        /// Returns the address locales of the tenant.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<V1GetAddressLocalesResponseModel>>> V1_AddressLocales_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Fetches one page of the tenant's address locales as a collection. All four query
            // arguments are optional. Each non-null one becomes a query pair, and with all four
            // null the request goes to the bare path. Status 200 with a non-null body is the only
            // success; every other outcome throws ApiException.
            var client_ = _httpClient;
            // Nothing in this method sets the flag to true, so the outer finally leaves
            // _httpClient open; the client is the instance's shared one and outlives each request.
            var disposeClient_ = false;
            // The outer try is there so the client-disposal check in its finally runs even when
            // building, sending or reading throws.
            try
            {
                // Every return and throw below happens inside this block, so the request message
                // is disposed only after the response has been fully handled or rejected.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // HttpMethod compares by its method string, so this instance built from "GET"
                    // is equal to HttpMethod.Get.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks the server for a JSON response.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    // The URL is assembled piece by piece in this builder, and it stays mutable
                    // until ToString is called after the first PrepareRequestAsync.
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // No separator is inserted between _baseUrl and "v1/tenant/", so a base
                    // without a trailing slash runs straight into "v1". A null or empty base is
                    // skipped and leaves a relative URL, which HttpClient can only send when it
                    // has a BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/address-locales"
                    urlBuilder_.Append("v1/tenant/");
                    // The tenant Guid goes through ConvertToString with the invariant culture and
                    // is then escaped. If it comes out in the usual hyphenated hex form, escaping
                    // leaves it unchanged, because hex digits and hyphens are unreserved
                    // characters.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/address-locales");
                    // The '?' is always written, even when no pair follows; the Length-- further
                    // down removes it again in that case.
                    urlBuilder_.Append('?');
                    // Each optional pair is written only when its argument is not null, and each
                    // ends with '&' so the next pair can follow without tracking which one came
                    // first. A null filter sends no $filter key at all, while an empty string
                    // sends the key with an empty value.
                    if (filter != null)
                    {
                        // EscapeDataString turns the key "$filter" into "%24filter", because '$'
                        // is not an unreserved character. The value is escaped the same way, so a
                        // filter reading a eq 1 goes out as a%20eq%201.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // page is an int?, so a page of 0 is still sent, and only a null page is left
                    // out.
                    if (page != null)
                    {
                        // The invariant culture keeps the number free of locale-specific
                        // formatting. If ConvertToString renders 2 as "2", this appends "page=2&".
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The C# parameter uses an underscore, but the query key is written as
                    // "page-items". The hyphen is unreserved, so escaping leaves the key as it is.
                    if (page_items != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The ordering expression is escaped like the filter, and its key goes out as
                    // "%24orderby".
                    if (orderby != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character, which is either the '&' after the final pair or,
                    // when every argument was null, the lone '?'. With page 2 and page_items 50
                    // the builder ends in "address-locales?page=2&page-items=50&" and loses only
                    // the '&'; with no arguments it ends in "address-locales?" and loses the '?'.
                    urlBuilder_.Length--;

                    // This first call gets the builder before it is frozen, so anything it appends
                    // or changes becomes part of the URL on the next line; it has to stay before
                    // ToString.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // From here on the URL is a fixed string, and later changes to the builder no
                    // longer reach the request.
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL and the relative form left when
                    // _baseUrl is empty.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second call sees the final string, and the request already has its
                    // RequestUri, method and Accept header set.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead makes SendAsync return as soon as the headers arrive,
                    // leaving the body unread on the connection. That is why the response is
                    // disposed in the finally below. Cancelling the token aborts the send or the
                    // wait for headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // This stays true on every path in the method, so the finally always disposes
                    // the response.
                    var disposeResponse_ = true;
                    try
                    {
                        // All headers are gathered into one dictionary that goes to the returned
                        // ProxyResponse or to ApiException, so callers can inspect them on success
                        // and on failure alike.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        // General response headers are copied first.
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers are copied second, and the indexer overwrites, so a key
                        // present in both sets keeps the content header's value. The null checks
                        // cover responses that carry no content object.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // This runs for every response before the status is looked at, so it sees
                        // error responses as well as successes. If it throws, no status branch
                        // runs.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // The enum is cast to int, so the branches compare plain numbers, and
                        // codes with no enum name still reach the final else.
                        var status_ = (int)response_.StatusCode;
                        // 200 is the only success. Another 2xx code such as 204 falls to the
                        // unexpected-status branch and throws.
                        if (status_ == 200)
                        {
                            // Reads the body into a collection of
                            // V1GetAddressLocalesResponseModel, passing along the merged headers
                            // and the caller's token.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<V1GetAddressLocalesResponseModel>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // An empty list counts as a valid result, but a null object does not.
                            // The raw text read from the body is attached to the exception so the
                            // caller can see what arrived.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Wraps the status, the headers and the list. The dictionary is
                            // exposed through its read-only interface type.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<V1GetAddressLocalesResponseModel>>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // For each documented error status the body is read as text for the
                            // exception. A response with no content gives an empty string, not
                            // null.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message is fixed for each status; the server's own explanation,
                            // if any, is only in the response text argument.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 gets its own branch and message, so callers can tell an
                            // authentication failure apart from the 403 below by the status on the
                            // exception.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is reported separately from 401, with the same body-text
                            // handling.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 on this list operation is thrown as an error; the method never
                            // turns it into an empty collection.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // Too-many-requests is thrown like the other errors. No retry or delay
                            // happens in this method, so any backoff is up to the caller.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Every status not listed above ends here, including other 2xx and 3xx
                            // codes. Unlike the documented errors, a response with no content
                            // gives null text here rather than an empty string.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The status number is written into the message, so a 500 reads "The
                            // HTTP status code of the response was not expected (500)."
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposing releases the connection that ResponseHeadersRead left open. It
                        // runs after the return value or the exception has been built, so nothing
                        // reads the body afterwards.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The flag is still false at this point, so the shared client is not disposed.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Creates a relationship for a contact.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<RecordCreated>> V1_Contact_Relationship_CreateAsync(string x_Idempotency_Key, V1CreateContactRelationshipRequestModel body, global::System.Guid tenantId, global::System.Guid contactId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Creates a relationship under one contact by POSTing the JSON body, and returns the
            // created-record body on 201. The idempotency key is required. A null key throws
            // ArgumentNullException before any request object exists, while an empty string passes
            // this check and is sent as an empty header value.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // Takes the instance's shared client; the false flag below keeps this call from
            // disposing it.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // Serialization, sending and reading all happen inside this using block, so the
                // request and the content attached to it are disposed on every path.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // TryAddWithoutValidation adds the key without checking it against header
                    // grammar, so the string from ConvertToString is sent as it is.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The body is serialized with the class-wide JsonSerializerSettings, so
                    // property naming and null handling follow those shared settings. Json.NET
                    // serializes a null body as the literal null.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // StringContent encodes the JSON text as UTF-8 by default.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // Replaces StringContent's default text/plain type with application/json. The
                    // parsed value has no charset parameter, so the UTF-8 charset is not stated in
                    // the header.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    // The method is set after the content. HttpRequestMessage does not depend on
                    // this order; both only have to be set before SendAsync.
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");
                    // Asks for a JSON reply, which on 201 carries the created record.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // As in every operation here, the base must end in a slash, because
                    // "v1/tenant/" is appended directly after it.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/contacts/{contactId}/relationships"
                    urlBuilder_.Append("v1/tenant/");
                    // The tenant id comes first and the contact id second. Both are Guids, so
                    // swapping them still compiles and still builds a well-formed URL; the caller
                    // has to pass them in the declared order.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contacts/");
                    // The contact Guid is escaped like the tenant id.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(contactId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // This POST builds no query string, so there is no '?' and nothing to trim
                    // before the URL is frozen.
                    urlBuilder_.Append("/relationships");

                    // The first hook gets the builder with the idempotency header and JSON content
                    // already attached to the request.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // Sets the final address on the request, which now has its method, headers and
                    // content too.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // Runs with the final URI, method, headers and JSON content all in place.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends with the caller's token. A cancelled send throws before any status
                    // handling, and both finally blocks still run.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Same merge as the other operations: response headers first, then content
                        // headers overwriting any shared key.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check, for created and rejected responses alike.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 201 counts as success. A server answering 200 for this POST lands
                        // in the unexpected-status branch and throws.
                        if (status_ == 201)
                        {
                            // Reads the RecordCreated body that describes the new record.
                            var objectResponse_ = await ReadObjectResponseAsync<RecordCreated>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 201 that yields no object is treated as an error, so on return the
                            // caller always has a non-null RecordCreated.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns status 201, the merged headers and the created-record
                            // object.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<RecordCreated>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is reported with whatever detail the server put in the body
                            // text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 for this write is thrown with the body text attached.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 keeps its own fixed message; the body text holds any server
                            // detail.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is documented for this operation and has its own branch and
                            // message.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 is documented for this POST and surfaces with its own message;
                            // any detail the server sends is in the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown, not retried. Sending the request again, with the same
                            // idempotency key or a new one, is up to the caller.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Undocumented statuses, such as 409 or 500, end here; a response with
                            // no content passes null text.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The exception message embeds the raw status number; the body text
                            // and headers travel alongside it.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Always disposes the response, which releases the connection left open by
                        // ResponseHeadersRead.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Still false, so the shared client stays usable for the next call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Creates a contact.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous179>> V1_Contacts_ContactAsync(string x_Idempotency_Key, V1CreateContactRequestModel body, global::System.Guid tenantId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Creates a contact at tenant scope with a POST and returns the Anonymous179 body on
            // 201. Unlike the relationship call above, this operation has no 404 branch, so a 404
            // falls to the generic branch and its message reads "not expected (404)". A null
            // idempotency key throws ArgumentNullException before any request is built.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The shared client field is used as it is; nothing in this method disposes it.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request and its JSON content are disposed when this block ends, after the
                // status has been handled.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The key header is attached first, so it is already present when both
                    // PrepareRequestAsync calls run.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // A serialization failure in the body throws here, inside the using block,
                    // before any network call is made.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // Without this line the content would go out labelled text/plain, the
                    // StringContent default.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    // POST is set here; the path carries only the tenant segment, because the new
                    // contact has no id yet.
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");
                    // Requests JSON for the created-contact reply.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The same base-URL rule applies here: the base needs a trailing slash for
                    // "v1/tenant/" to start a new segment.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/contacts"
                    urlBuilder_.Append("v1/tenant/");
                    // The tenant id is the only path variable for this operation.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The path ends at the contacts collection, and no query string follows.
                    urlBuilder_.Append("/contacts");

                    // The first hook runs while the builder can still be changed.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // The frozen string becomes the RequestUri; a relative string works only when
                    // the client has a BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the finished request just before it is sent.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Returns once the headers are in; the Anonymous179 body is read only in the
                    // 201 branch, and the error branches read it as plain text.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Merges response and content headers, with content headers winning on a
                        // shared key.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // This hook runs before the status check, for every status.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 201 is the single success; a 200 or 204 is reported as unexpected.
                        if (status_ == 201)
                        {
                            // Reads the body into Anonymous179.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous179>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 201 whose body gives no object is rejected, with the raw text
                            // attached to the exception.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns status 201, the headers and the Anonymous179 body.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous179>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 for a contact create is thrown with the server's body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 surfaces with the body text and headers attached.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown with its own message; the status tells it apart from
                            // 401.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 is documented for this create and gets its own message.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown without any wait or retry.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // This fallback also takes 404 for this operation, since no 404 branch
                            // exists above. With no content the text passed is null.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message gives the number, for example "(404)" for a missing
                            // tenant path.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response on every path, including the thrown ones.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client is left open, since the flag was never set.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns a contact by its identifier.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetContactByIdResponseModel>> V1_Contacts_GetByIdAsync(string expand, global::System.Guid tenantId, global::System.Guid contactId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Fetches one contact by id with a required $expand value. A null expand throws
            // ArgumentNullException before any request is built, so every request that is sent
            // carries the parameter. On 200 the body comes back as V1GetContactByIdResponseModel.
            if (expand == null)
                throw new global::System.ArgumentNullException("expand");

            // Uses the shared client without taking ownership of it.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request lives until the response has been handled inside this block.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This operation is a GET with no body.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for a JSON representation of the contact.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base is appended as given, so it must end with a slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/contacts/{contactId}"
                    urlBuilder_.Append("v1/tenant/");
                    // The tenant Guid is the first path variable.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contacts/");
                    // The contact Guid is the second path variable and is escaped the same way.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(contactId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The '?' is written here, and one pair always follows, because expand cannot
                    // be null past the guard.
                    urlBuilder_.Append('?');
                    // Once the guard above has passed this is always true, so the branch runs on
                    // every call that gets this far.
                    if (expand != null)
                    {
                        // The key goes out as "%24expand". EscapeDataString also escapes a comma,
                        // so an expand of a,b is sent as a%2Cb.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$expand")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(expand, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removes the '&' after the $expand pair. The '?' always survives here,
                    // because a pair was always written; an empty expand leaves the URL ending in
                    // "?%24expand=".
                    urlBuilder_.Length--;

                    // The first hook may still change the builder, including the query string.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute lets an empty base produce a relative request URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the final URL with the expand value included.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Waits only for the headers; the contact body is streamed and read later.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // The merged headers reach both the returned ProxyResponse and any
                        // ApiException.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // The content header loop overwrites entries taken from the general
                        // headers when a name repeats.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs for every response before branching on the status.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 is the one success status for this read.
                        if (status_ == 200)
                        {
                            // Reads the body into V1GetContactByIdResponseModel with the caller's
                            // token.
                            var objectResponse_ = await ReadObjectResponseAsync<V1GetContactByIdResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body gives no object throws instead of returning an
                            // empty wrapper.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the status, the headers and the contact model.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetContactByIdResponseModel>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 covers a request the server rejected, for example a value it
                            // does not accept for $expand.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown with the body text attached.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown separately from 401.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A missing contact is reported by throwing, never by returning null.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 propagates to the caller as ApiException.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Any other status, 500 for example, is thrown with null text when
                            // there is no content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The status number appears in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed whether the method returned or threw.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Not reached with true, so the client remains open.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns the email addresses of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous69>>> V2_Client_EmailAddresses_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Lists the email addresses of one client under a v2 path. It takes the same four
            // optional query arguments as the address-locale list, then the tenant and client ids.
            // Success is status 200 with a non-null collection of Anonymous69.
            var client_ = _httpClient;
            // As in every operation here, the client is borrowed and never disposed.
            var disposeClient_ = false;
            try
            {
                // Disposal of the request waits until the status has been handled below.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET, so no body or idempotency key is involved.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for a JSON list.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash because "v2/tenant/" follows directly.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/email-addresses"
                    urlBuilder_.Append("v2/tenant/");
                    // The tenant Guid is escaped into the first path segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // The client Guid follows "/clients/".
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/email-addresses");
                    // Starts the query; if every optional argument is null, the trim below removes
                    // this '?'.
                    urlBuilder_.Append('?');
                    // Only a non-null filter adds a pair; null leaves the key out, while an empty
                    // string sends "%24filter=".
                    if (filter != null)
                    {
                        // The $filter key and its value are both escaped; a filter such as x eq
                        // 'y' has its space and apostrophes escaped as %20 and %27.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // A page value of 0 is still sent; only null is left out.
                    if (page != null)
                    {
                        // Each pair ends with '&' so the next one can be appended without a
                        // separator check.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // page_items maps to the query key "page-items".
                    if (page_items != null)
                    {
                        // The hyphen in "page-items" is unreserved, so the key goes out unchanged.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // orderby adds "%24orderby" when not null.
                    if (orderby != null)
                    {
                        // The order expression is escaped, so spaces in a value like name desc
                        // become %20.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // With filter null, page 1 and the rest null, the builder ends in "?page=1&",
                    // and this turns it into "?page=1".
                    urlBuilder_.Length--;

                    // The first hook can still edit the builder before it becomes a string.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // The URL is frozen here.
                    var url_ = urlBuilder_.ToString();
                    // The string becomes the request URI, relative or absolute.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook receives the final string and the request with its URI set.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Returns once the headers arrive, leaving the body for the 200 branch or the
                    // error reads.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Holds the headers for whichever result or exception follows.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers are merged last and win on a repeated name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs ahead of the status branches on every response.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Success requires exactly 200.
                        if (status_ == 200)
                        {
                            // Deserializes into a collection of Anonymous69.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous69>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // An empty JSON array is accepted; only a null result throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the list together with the status and headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous69>>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown with the server's body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown with its own message.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown with its own message.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 on this list is an error, never an empty list.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is surfaced without retrying.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Unlisted codes reach this branch; no content means null text.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message includes the status number, such as 503.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is always disposed here.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client is kept alive.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns a collection of client business addresses.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous71>>> V2_Clients_Addresses_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Lists one client's business addresses, with the same optional filter, paging and
            // ordering arguments as the other v2 list calls. On 200 the result is a non-null
            // collection of Anonymous71; every other status throws ApiException.
            var client_ = _httpClient;
            // The flag is never raised in this method, so the shared client survives the call.
            var disposeClient_ = false;
            try
            {
                // The request stays alive until the response has been handled.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET, and no body is attached.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for JSON.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // A base that lacks a trailing slash fuses with "v2".
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/addresses"
                    urlBuilder_.Append("v2/tenant/");
                    // The tenant id is escaped into the first segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // The client id is escaped into the segment after "/clients/".
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The collection segment follows the client id directly.
                    urlBuilder_.Append("/addresses");
                    // The '?' is always appended; the trim below handles the no-argument case.
                    urlBuilder_.Append('?');
                    // A null filter is left out of the URL.
                    if (filter != null)
                    {
                        // The filter key and value are escaped before being joined with '='.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // page goes in whenever it has a value, zero included.
                    if (page != null)
                    {
                        // Each pair ends with '&'.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // page_items is written under the key "page-items".
                    if (page_items != null)
                    {
                        // The page size is converted with the invariant culture.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // orderby is optional like the others.
                    if (orderby != null)
                    {
                        // The ordering value is escaped before it is appended.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removes either the final '&' or the lone '?'. With only orderby set to city,
                    // the builder ends in "addresses?%24orderby=city&" and then ends in "city".
                    urlBuilder_.Length--;

                    // The first hook can still change the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Converts the builder to the final URL string.
                    var url_ = urlBuilder_.ToString();
                    // Accepts a relative URL when the base is empty.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the final URI.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Returns at the headers; the address list is read only on 200.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects headers for the result or the exception.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override general ones on a shared name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Sees every response before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 200 is accepted.
                        if (status_ == 200)
                        {
                            // Reads the body as a collection of Anonymous71.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous71>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null result throws with the raw text attached.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the addresses, the status and the headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous71>>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown rather than returning nothing.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown; any retry belongs to the caller.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Unlisted statuses land here, with null text when the response has no
                            // content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The raw status number goes into the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response on all paths.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The client is not disposed.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Creates an address for a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<RecordCreated>> V2_Clients_Addresses_CreateAsync(string x_Idempotency_Key, V2CreateAddressForClientRequestModel body, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Adds an address to a client with a POST and returns RecordCreated on 201. The
            // idempotency key is checked before anything else, and a null key throws
            // ArgumentNullException. The documented errors are 400, 401, 403, 404, 422 and 429.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The client is borrowed, not owned.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request and its content are disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The idempotency key goes out unvalidated under "X-Idempotency-Key".
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Serializes the V2CreateAddressForClientRequestModel with the shared
                    // settings; a null body is sent as JSON null.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // The JSON text is wrapped as UTF-8 string content.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // Labels the content as JSON instead of the text/plain default.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Attaches the content before the method is chosen; the order has no effect.
                    request_.Content = content_;
                    // POST to the client's address collection.
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");
                    // Asks for a JSON reply.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base is used as given and needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/addresses"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment; it follows "/clients/".
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The path ends at the collection and has no query string.
                    urlBuilder_.Append("/addresses");

                    // The first hook runs with the body and key already attached.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // The URL is final from here.
                    var url_ = urlBuilder_.ToString();
                    // The request URI is set from the final string.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends and waits only for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Merges the headers for the outcome.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers, if any, overwrite general ones with the same name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs for every status before the branches.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 201 is the only success.
                        if (status_ == 201)
                        {
                            // Reads the RecordCreated body.
                            var objectResponse_ = await ReadObjectResponseAsync<RecordCreated>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 201 with no usable object is an error.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns 201 with the created record and the headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<RecordCreated>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown with the server's text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown with the server's text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown with the server's text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 here concerns the tenant or client named in the path, which is
                            // the only target this call addresses.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 is documented for this create and has its own message.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is not retried here.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Everything else, 200 included, reaches this branch; no content means
                            // null text.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message shows the unexpected number.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Always disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Leaves the shared client open.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Deletes an address of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Clients_Addresses_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid addressId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Deletes one address of a client. Success is 204, which returns a ProxyResponse
            // holding only the status and headers, with no body read. A null idempotency key
            // throws ArgumentNullException before the request is built.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The shared client is used and kept.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request message has no content for this DELETE.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Only the idempotency header is added; this request sets no Accept header.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // DELETE is set from its string name.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // Requires a trailing slash on the base.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/addresses/{addressId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The collection segment ends in a slash, so the address id follows directly.
                    urlBuilder_.Append("/addresses/");
                    // The address Guid closes the path, and no query string is added.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(addressId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook can change the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Fixes the URL string.
                    var url_ = urlBuilder_.ToString();
                    // Sets it on the request as relative or absolute.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the complete DELETE request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends the DELETE and returns at the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers are still gathered, since the 204 result carries them.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Merges content headers when a content object is present.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 204 No Content is the only success; a 200 from the server is treated as
                        // unexpected.
                        if (status_ == 204)
                        {
                            // Uses the non-generic ProxyResponse, because there is no body to
                            // deserialize.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown with any body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown with any body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown with any body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404, such as an address id that does not exist, throws instead of
                            // counting as an already-deleted success.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown without retry.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Other statuses fall here; null text when there is no content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message carries the raw status number.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Does not dispose the shared client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns an address of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetClientAddressResponseModel>> V2_Clients_Addresses_GetByIdAsync(global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid addressId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Fetches one address of a client by its three ids. It has no query parameters and no
            // idempotency key, so no argument can be rejected before the request is sent. On 200
            // the body is returned as V2GetClientAddressResponseModel.
            var client_ = _httpClient;
            // The flag stays false, so the client is kept.
            var disposeClient_ = false;
            try
            {
                // Request disposal waits for the response handling inside.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET with no content.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Requests JSON.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base must end with a slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/addresses/{addressId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Adds the address collection and a trailing slash for the id.
                    urlBuilder_.Append("/addresses/");
                    // The address Guid completes the path; no '?' is written, so there is nothing
                    // to trim.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(addressId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook can still adjust the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Assigns it to the request.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs with the URI set.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Headers-only completion; the body is read in the 200 branch.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Shared header dictionary for the result or the error.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override on a repeated name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Sees every response.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 only.
                        if (status_ == 200)
                        {
                            // Deserializes into V2GetClientAddressResponseModel.
                            var objectResponse_ = await ReadObjectResponseAsync<V2GetClientAddressResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null object throws with the raw text.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the address model, status and headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetClientAddressResponseModel>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A missing address throws as 404.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Unlisted codes; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message shows the status.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Updates an address of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous73>> V2_Clients_Addresses_UpdateAsync(V2UpdateAddressForClientRequestModel body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid addressId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Updates one address of a client with a PATCH. Here the body comes first in the
            // parameter list and the key second, unlike the create calls. A null key throws
            // ArgumentNullException before any request is built. On 200 the Anonymous73 body is
            // returned.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The shared client is not owned by this call.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request and the PATCH content are disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The key header is added before the content.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Serializes the V2UpdateAddressForClientRequestModel with the shared
                    // settings, so those settings decide whether null properties are written or
                    // omitted in the patch.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // The JSON is wrapped as UTF-8 string content.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // Sets application/json, replacing text/plain.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Attaches the patch body.
                    request_.Content = content_;
                    // PATCH is built from its string name.
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
                    // Asks for a JSON reply.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/addresses/{addressId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The address collection, followed by a slash.
                    urlBuilder_.Append("/addresses/");
                    // The address id ends the path.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(addressId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook gets the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // The URL is frozen.
                    var url_ = urlBuilder_.ToString();
                    // The request URI is assigned.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The PATCH is sent and the method waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers are collected for the outcome.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers win on a shared name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status branches.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // This update succeeds only with 200; a 204 reply would throw as
                        // unexpected.
                        if (status_ == 200)
                        {
                            // Reads the updated representation into Anonymous73.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous73>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null result throws with the raw text attached.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the Anonymous73 body with the status and headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous73>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 is documented for this PATCH and has its own message.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown without retry.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Remaining statuses; null text when there is no content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // Includes the number in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Leaves the client open.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Changes the sub type of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Clients_ChangeSubTypeAsync(string x_Idempotency_Key, V2ChangeClientSubTypeRequestModel body, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Changes a client's sub type with a PUT and expects 204, so the result holds only the
            // status and headers. A null idempotency key throws ArgumentNullException first.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // Borrowed client; the flag never changes.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request carries JSON content and is disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The idempotency key header is attached.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Serializes the V2ChangeClientSubTypeRequestModel with the shared settings.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // The text is wrapped as UTF-8 content.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // Marks the content as JSON.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Attaches the content to the request.
                    request_.Content = content_;
                    // PUT is set, and no Accept header is added, since success carries no body to
                    // read.
                    request_.Method = new global::System.Net.Http.HttpMethod("PUT");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base must end with a slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/sub-type"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The fixed "/sub-type" segment ends the path; no query string is added.
                    urlBuilder_.Append("/sub-type");

                    // The first hook runs with the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends the PUT and waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // The headers end up in the result or the exception.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Merges content headers when present.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 204 is the only success; a 200 with a body would be reported as
                        // unexpected.
                        if (status_ == 204)
                        {
                            // Returns the status and headers only.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 is documented for this PUT and surfaces with its own message.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Anything else lands here; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message includes the status.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the shared client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Creates a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2CreateClientResponseModel>> V2_Clients_CreateAsync(string x_Idempotency_Key, V2CreateClientRequestModel body, global::System.Guid tenantId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Creates a client at tenant scope and returns V2CreateClientResponseModel on 201. The
            // errors listed are 400, 401, 403, 422 and 429, with no 404, so a 404 goes to the
            // generic branch. A null key throws ArgumentNullException before any request exists.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // Uses the shared client without disposing it.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request and the JSON content are disposed when the block ends.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Adds the idempotency key as given.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Serializes the V2CreateClientRequestModel with the shared settings; null
                    // becomes the JSON literal null.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // UTF-8 string content holding the JSON.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // Content type application/json, replacing the default.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Attaches the body.
                    request_.Content = content_;
                    // This create is a POST.
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");
                    // Asks for the JSON reply.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // Base followed directly by "v2/tenant/".
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients"
                    urlBuilder_.Append("v2/tenant/");
                    // The tenant id is the only path variable.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Ends at the clients collection, with no query string.
                    urlBuilder_.Append("/clients");

                    // The first hook gets the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Builds the final string.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs on the finished request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends and returns at the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Header dictionary for the outcome.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers overwrite general ones on a shared name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status branches.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 201 is success.
                        if (status_ == 201)
                        {
                            // Reads V2CreateClientResponseModel.
                            var objectResponse_ = await ReadObjectResponseAsync<V2CreateClientResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // Rejects a null result, attaching the raw text.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the created-client model with status and headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2CreateClientResponseModel>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 is documented for client creation and has its own message.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown without retry.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // This branch also takes 404 here, since none is listed above; null
                            // text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // A 404 would read "not expected (404)".
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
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
        /// Returns a client by its identifier.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetClientByIdResponseModel>> V2_Clients_GetByIdAsync(string expand, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Fetches a client by id with a required $expand argument, which is rejected when null
            // before any request is built. On 200 the body comes back as
            // V2GetClientByIdResponseModel.
            if (expand == null)
                throw new global::System.ArgumentNullException("expand");

            // Shared client, never disposed here.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request is disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET with no content.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for JSON.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base must end with a slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment; the query string follows it directly.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The '?' is always followed by the $expand pair.
                    urlBuilder_.Append('?');
                    // Always true past the guard, so $expand is always sent.
                    if (expand != null)
                    {
                        // An expand of a,b goes out as "%24expand=a%2Cb&".
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$expand")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(expand, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Strips the '&' after the expand pair and keeps the '?'.
                    urlBuilder_.Length--;

                    // The first hook may still edit the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Assigns it.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the final URL.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Waits for the headers; the client body is read later.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Gathers the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs for every status.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 is the only success.
                        if (status_ == 200)
                        {
                            // Deserializes into V2GetClientByIdResponseModel.
                            var objectResponse_ = await ReadObjectResponseAsync<V2GetClientByIdResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null object throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the client model.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetClientByIdResponseModel>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400, which can come from an $expand value the server rejects, is
                            // thrown with its text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // An unknown client id throws as 404.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Other statuses; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The status is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Creates a phone number for a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<RecordCreated>> V2_Clients_PhoneNumbers_CreateAsync(string x_Idempotency_Key, V1CreatePhoneNumberForAnEntityRequestModel body, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Adds a phone number to a client with a POST of
            // V1CreatePhoneNumberForAnEntityRequestModel and returns RecordCreated on 201. A null
            // key throws ArgumentNullException before any work. The documented errors are 400,
            // 401, 403, 404, 422 and 429.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The client is borrowed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request and the content are disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Adds the idempotency key without header validation.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Serializes the phone-number model with the shared settings.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // UTF-8 string content.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // JSON content type.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Attaches the body.
                    request_.Content = content_;
                    // POST to the phone-number collection.
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");
                    // Asks for the JSON reply.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/phone-numbers"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The collection segment ends the path; no query string.
                    urlBuilder_.Append("/phone-numbers");

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends and waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers win on shared names.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 201 only.
                        if (status_ == 201)
                        {
                            // Reads RecordCreated.
                            var objectResponse_ = await ReadObjectResponseAsync<RecordCreated>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null result throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the created record.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<RecordCreated>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown with the body text.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 has its own message for this create.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others, 200 included; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The status appears in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Deletes a phone number of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Clients_PhoneNumbers_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid phoneNumberId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Deletes one phone number of a client and expects 204, returning only the status and
            // headers. A null key throws ArgumentNullException before the request is built.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The shared client is not disposed here.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request has no content.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Idempotency header only; this request sets no Accept header.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // DELETE method.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // Base with a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/phone-numbers/{phoneNumberId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The phone-number collection, with a trailing slash for the id.
                    urlBuilder_.Append("/phone-numbers/");
                    // The phone-number Guid ends the path.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(phoneNumberId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs on the finished DELETE.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends and waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers for the result.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Merges content headers if present.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 204 is the only success.
                        if (status_ == 204)
                        {
                            // Non-generic result; no body is read.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A number that does not exist throws as 404.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Other statuses; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number goes into the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Leaves the client open.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns the phone numbers of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous74>>> V2_Clients_PhoneNumbers_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Lists a client's phone numbers, with optional filter, paging and ordering, as a
            // collection of Anonymous74 on 200. A null optional argument simply leaves its key out
            // of the query.
            var client_ = _httpClient;
            // The client is kept for reuse.
            var disposeClient_ = false;
            try
            {
                // The request is disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for a JSON list.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/phone-numbers"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The collection segment.
                    urlBuilder_.Append("/phone-numbers");
                    // Begins the query; the trim removes the '?' when it stays empty.
                    urlBuilder_.Append('?');
                    // Adds $filter only when it is not null.
                    if (filter != null)
                    {
                        // Escapes the key to "%24filter" and escapes the value.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // A page value of 0 is sent.
                    if (page != null)
                    {
                        // Invariant-culture page number followed by '&'.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Page size under "page-items".
                    if (page_items != null)
                    {
                        // The size value is escaped and followed by '&'.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Optional ordering.
                    if (orderby != null)
                    {
                        // Sends "%24orderby=" with the escaped expression.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // With page 3 and page_items 10, the builder ends in
                    // "phone-numbers?page=3&page-items=10&", and this removes the final '&'.
                    urlBuilder_.Length--;

                    // The first hook can still change the query.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Assigns the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the final URL.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Headers-only completion.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Gathers the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers overwrite on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before branching.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 only.
                        if (status_ == 200)
                        {
                            // Reads a collection of Anonymous74.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous74>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // An empty list is fine, but null throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the list with status and headers.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous74>>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown rather than returning an empty list.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Unlisted statuses; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message names the number.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns a phone number of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetClientPhoneNumberResponseModel>> V2_Clients_PhoneNumbers_GetByIdAsync(global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid phoneNumberId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Fetches one phone number of a client by tenant, client and phone-number ids,
            // returning V1GetClientPhoneNumberResponseModel on 200. No argument is checked before
            // the request, since none is nullable.
            var client_ = _httpClient;
            // The flag stays false.
            var disposeClient_ = false;
            try
            {
                // The request is disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for JSON.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/phone-numbers/{phoneNumberId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Collection segment with a trailing slash.
                    urlBuilder_.Append("/phone-numbers/");
                    // The phone-number id ends the path, and no query string is written.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(phoneNumberId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers win on a shared name.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs for every status.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 only.
                        if (status_ == 200)
                        {
                            // Deserializes into V1GetClientPhoneNumberResponseModel.
                            var objectResponse_ = await ReadObjectResponseAsync<V1GetClientPhoneNumberResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null result throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the model.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetClientPhoneNumberResponseModel>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // An unknown id throws as 404.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The status is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Updates a phone number of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous76>> V2_Clients_PhoneNumbers_UpdateAsync(V1UpdatePhoneNumberForClientRequestModel body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid phoneNumberId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Updates one phone number of a client with a PATCH of
            // V1UpdatePhoneNumberForClientRequestModel, and returns Anonymous76 on 200. The body
            // comes before the key in the parameter list. A null key throws ArgumentNullException.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The shared client is not owned by this call.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request and its content are disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Adds the idempotency key.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Serializes the update model with the shared settings.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // UTF-8 content.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // JSON content type.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Attaches the body.
                    request_.Content = content_;
                    // PATCH method.
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
                    // Asks for a JSON reply.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/phone-numbers/{phoneNumberId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Collection segment with a slash.
                    urlBuilder_.Append("/phone-numbers/");
                    // The phone-number id ends the path.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(phoneNumberId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends the PATCH and waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 200; a 204 is treated as unexpected.
                        if (status_ == 200)
                        {
                            // Reads Anonymous76.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous76>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null object throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the updated body.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous76>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 has its own message for this update.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Other statuses; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message includes the number.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Replaces the industry codes of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Clients_PutIndustryCodesAsync(string x_Idempotency_Key, global::System.Collections.Generic.ICollection<Anonymous3> body, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Sends a client's full list of industry codes with a PUT and expects 204. The body is
            // a collection of Anonymous3 serialized as a JSON array, so an empty collection goes
            // out as [] and a null one as null. A null key throws ArgumentNullException first.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The client is borrowed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request and its content are disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Adds the idempotency key.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Serializes the whole collection in one call; element order in the array
                    // follows the collection's enumeration order.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // UTF-8 content.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // JSON content type.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Attaches the array body.
                    request_.Content = content_;
                    // PUT, with no Accept header, because success returns no body.
                    request_.Method = new global::System.Net.Http.HttpMethod("PUT");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/industry-codes"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The fixed "/industry-codes" segment ends the path.
                    urlBuilder_.Append("/industry-codes");

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends the PUT and waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 204 only.
                        if (status_ == 204)
                        {
                            // Status and headers, no body.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 has its own message, for example when the server rejects a code
                            // in the array.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Other statuses; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number goes into the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Creates a registration number for a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<RecordCreated>> V2_Clients_RegistrationNumbers_CreateAsync(string x_Idempotency_Key, V2CreateRegistrationNumberAnEntityRequestModel body, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Adds a registration number to a client with a POST of
            // V2CreateRegistrationNumberAnEntityRequestModel and returns RecordCreated on 201. A
            // null key throws ArgumentNullException. The documented errors are 400, 401, 403, 404,
            // 422 and 429.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // Shared client; the flag stays false.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request and its content are disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Adds the idempotency key.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Serializes the model with the shared settings.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // UTF-8 content.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // JSON content type.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Attaches the body.
                    request_.Content = content_;
                    // POST method.
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");
                    // Asks for the JSON reply.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/registration-numbers"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The collection segment ends the path.
                    urlBuilder_.Append("/registration-numbers");

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends and waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 201 only.
                        if (status_ == 201)
                        {
                            // Reads RecordCreated.
                            var objectResponse_ = await ReadObjectResponseAsync<RecordCreated>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null result throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the created record.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<RecordCreated>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 has its own message for this create.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others, 200 included; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The status is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Deletes a registration number of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Clients_RegistrationNumbers_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid registrationNumberId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Deletes one registration number of a client and expects 204. A null key throws
            // ArgumentNullException before any request exists.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The client is not disposed here.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request has no content.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Only the idempotency header is set, with no Accept header.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // DELETE method.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/registration-numbers/{registrationNumberId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Collection segment with a slash.
                    urlBuilder_.Append("/registration-numbers/");
                    // The registration-number id ends the path.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(registrationNumberId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends and waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers merged if present.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 204 only.
                        if (status_ == 204)
                        {
                            // Status and headers only.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown, even when the goal was only to make sure the record
                            // is gone.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns the registration numbers of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous82>>> V2_Clients_RegistrationNumbers_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Lists a client's registration numbers, with optional filter, paging and ordering, as
            // a collection of Anonymous82 on 200.
            var client_ = _httpClient;
            // Shared client, kept.
            var disposeClient_ = false;
            try
            {
                // The request is disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for a JSON list.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/registration-numbers"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Collection segment.
                    urlBuilder_.Append("/registration-numbers");
                    // Query start; removed by the trim when no pair follows.
                    urlBuilder_.Append('?');
                    // A null filter adds nothing.
                    if (filter != null)
                    {
                        // The key and value are escaped.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // A page of 0 is still sent.
                    if (page != null)
                    {
                        // The page pair ends with '&'.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Page size under "page-items".
                    if (page_items != null)
                    {
                        // The size pair ends with '&'.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Optional ordering.
                    if (orderby != null)
                    {
                        // Adds the escaped "%24orderby" pair.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // With no arguments the builder ends in "registration-numbers?", and this
                    // removes the '?'.
                    urlBuilder_.Length--;

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 only.
                        if (status_ == 200)
                        {
                            // Reads a collection of Anonymous82.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<Anonymous82>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // Null throws; an empty list does not.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the list.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous82>>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns a registration number of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetClientRegistrationNumberResponseModel>> V2_Clients_RegistrationNumbers_GetByIdAsync(global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid registrationNumberId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Fetches one registration number of a client by its three ids, returning
            // V1GetClientRegistrationNumberResponseModel on 200.
            var client_ = _httpClient;
            // The flag stays false.
            var disposeClient_ = false;
            try
            {
                // The request is disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for JSON.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/registration-numbers/{registrationNumberId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Collection segment with a slash.
                    urlBuilder_.Append("/registration-numbers/");
                    // The registration-number id ends the path; there is no query string.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(registrationNumberId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers win on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 only.
                        if (status_ == 200)
                        {
                            // Deserializes into V1GetClientRegistrationNumberResponseModel.
                            var objectResponse_ = await ReadObjectResponseAsync<V1GetClientRegistrationNumberResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null result throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the model.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetClientRegistrationNumberResponseModel>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Updates a registration number of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous84>> V2_Clients_RegistrationNumbers_UpdateAsync(V1UpdateRegistrationNumberForClientRequestModel body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid registrationNumberId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Updates one registration number of a client with a PATCH of
            // V1UpdateRegistrationNumberForClientRequestModel, and returns Anonymous84 on 200. The
            // body is the first parameter and the key the second. A null key throws
            // ArgumentNullException.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The shared client is borrowed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request and its content are disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Adds the idempotency key.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Serializes the update model with the shared settings.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // UTF-8 content.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // JSON content type.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Attaches the body.
                    request_.Content = content_;
                    // PATCH method.
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
                    // Asks for a JSON reply.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/registration-numbers/{registrationNumberId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Collection segment with a slash.
                    urlBuilder_.Append("/registration-numbers/");
                    // The registration-number id ends the path.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(registrationNumberId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends and waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 200; a 204 would throw as unexpected.
                        if (status_ == 200)
                        {
                            // Reads Anonymous84.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous84>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null object throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the updated body.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous84>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 has its own message for this update.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns the relationships of a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<V2GetClientRelationshipsResponseModel>>> V2_Clients_Relationships_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Lists a client's relationships, with optional filter, paging and ordering, as a
            // collection of V2GetClientRelationshipsResponseModel on 200.
            var client_ = _httpClient;
            // The client is kept.
            var disposeClient_ = false;
            try
            {
                // The request is disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for a JSON list.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/relationships"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // Client segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Collection segment.
                    urlBuilder_.Append("/relationships");
                    // Query start; trimmed away when empty.
                    urlBuilder_.Append('?');
                    // A null filter is left out.
                    if (filter != null)
                    {
                        // The filter key and value are escaped.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // A page of 0 is still sent.
                    if (page != null)
                    {
                        // The page pair ends with '&'.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Page size under "page-items".
                    if (page_items != null)
                    {
                        // The size pair ends with '&'.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Optional ordering.
                    if (orderby != null)
                    {
                        // Adds "%24orderby" with the escaped value.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // With only filter set to type eq 1, the builder ends in
                    // "relationships?%24filter=type%20eq%201&", and this drops the '&'.
                    urlBuilder_.Length--;

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 only.
                        if (status_ == 200)
                        {
                            // Reads the relationship collection.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<V2GetClientRelationshipsResponseModel>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // Null throws; an empty list is returned as it is.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the list.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<V2GetClientRelationshipsResponseModel>>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Updates a client.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous56>> V2_Clients_UpdateAsync(V1UpdateClientRequestModel body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid clientId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Updates a client with a PATCH of V1UpdateClientRequestModel and returns Anonymous56
            // on 200. The body is the first parameter. A null key throws ArgumentNullException
            // before any request is built.
            if (x_Idempotency_Key == null)
                throw new global::System.ArgumentNullException("x_Idempotency_Key");

            // The shared client is borrowed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request and its content are disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Adds the idempotency key.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Serializes the update model with the shared settings.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // UTF-8 content.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // JSON content type.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    // Attaches the body.
                    request_.Content = content_;
                    // PATCH method.
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
                    // Asks for a JSON reply.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // The client id ends the path; no query string follows.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Sends and waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 only.
                        if (status_ == 200)
                        {
                            // Reads Anonymous56.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous56>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null object throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the updated client body.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous56>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 has its own message for this update.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unprocessable entity.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns a customer by its identifier.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1CreateCustomerRequestModel>> V2_Customers_GetByIdAsync(string expand, global::System.Guid tenantId, global::System.Guid customerId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Fetches a customer by id with a required $expand. A null expand throws
            // ArgumentNullException before the request is built. On 200 the body is deserialized
            // into V1CreateCustomerRequestModel, the type this method declares as its result.
            if (expand == null)
                throw new global::System.ArgumentNullException("expand");

            // The client is borrowed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request is disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for JSON.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/customers/{customerId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/customers/");
                    // The customer id segment is followed by the query string.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(customerId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The '?' always has the expand pair after it.
                    urlBuilder_.Append('?');
                    // Always true past the guard.
                    if (expand != null)
                    {
                        // The key is sent as "%24expand", with the value escaped.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$expand")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(expand, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removes the trailing '&' and leaves the '?'.
                    urlBuilder_.Length--;

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers override on duplicates.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 only.
                        if (status_ == 200)
                        {
                            // Deserializes into V1CreateCustomerRequestModel.
                            var objectResponse_ = await ReadObjectResponseAsync<V1CreateCustomerRequestModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null result throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the customer body.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1CreateCustomerRequestModel>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // An unknown customer throws as 404.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns an employee by its identifier.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetEmployeeResponseModel>> V2_Employees_GetByIdAsync(string expand, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Fetches an employee by id with a required $expand, which throws
            // ArgumentNullException when null. On 200 the body comes back as
            // V2GetEmployeeResponseModel.
            if (expand == null)
                throw new global::System.ArgumentNullException("expand");

            // The shared client is borrowed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request is disposed after handling.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for JSON.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/employees/{employeeId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    // The employee id segment is followed by the query.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(employeeId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // '?' always followed by the expand pair.
                    urlBuilder_.Append('?');
                    // Always true once past the guard.
                    if (expand != null)
                    {
                        // The key is escaped to "%24expand", and the value is escaped.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$expand")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(expand, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the trailing '&'.
                    urlBuilder_.Length--;

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 only.
                        if (status_ == 200)
                        {
                            // Reads V2GetEmployeeResponseModel.
                            var objectResponse_ = await ReadObjectResponseAsync<V2GetEmployeeResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null result throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the employee model.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetEmployeeResponseModel>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // 404 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Keeps the client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Returns a supplier by its identifier.
        /// </summary>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1CreateSupplierRequestModel>> V2_Suppliers_GetByIdAsync(string expand, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Fetches a supplier by id with a required $expand, rejected when null before any
            // request is built. On 200 the body is deserialized into V1CreateSupplierRequestModel,
            // the declared result type.
            if (expand == null)
                throw new global::System.ArgumentNullException("expand");

            // The shared client is borrowed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This is a GET.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks for JSON.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base needs a trailing slash.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/suppliers/{supplierId}"
                    urlBuilder_.Append("v2/tenant/");
                    // Tenant segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    // The supplier id segment is followed by the query.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The '?' always has the expand pair after it.
                    urlBuilder_.Append('?');
                    // Always true past the guard.
                    if (expand != null)
                    {
                        // Adds the escaped expand pair.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("$expand")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(expand, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the trailing '&' and leaves the '?'.
                    urlBuilder_.Length--;

                    // The first hook runs on the builder.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // Freezes the URL.
                    var url_ = urlBuilder_.ToString();
                    // Sets the URI.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook runs before the send.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Waits for the headers.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects the headers.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            // Content headers override on duplicates.
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status check.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 200 only.
                        if (status_ == 200)
                        {
                            // Deserializes into V1CreateSupplierRequestModel.
                            var objectResponse_ = await ReadObjectResponseAsync<V1CreateSupplierRequestModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null result throws.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            // Returns the supplier body.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1CreateSupplierRequestModel>(status_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // 400 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Bad request.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // 401 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Unauthorized. Caller is not authenticated with SolviVan.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // 403 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // An unknown supplier throws as 404.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Not found.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // 429 is thrown.
                            string responseText_ = (response_.Content == null) ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Too many requests.", status_, responseText_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                        else
                        {
                            // Others; null text without content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The number is in the message.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, (global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.IEnumerable<string>>)headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response on every path.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The flag was never set, so the shared client stays open for later calls.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
    }
}

#pragma warning restore 1591
