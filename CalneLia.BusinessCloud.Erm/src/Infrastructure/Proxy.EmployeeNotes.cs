/*
 * Calls a tenant-scoped HTTP API for employee data: it clears an employee's assignments under one
 * dimension, pages through an employee's notes, creates a note, and forwards a delete-all-notes
 * call. Each full method builds an HttpRequestMessage and assembles the URL from `_baseUrl` and
 * escaped path segments. It passes the request through both PrepareRequestAsync overloads, sends
 * it on the shared `_httpClient`, copies the headers and runs ProcessResponseAsync before
 * branching on the status code. The success code returns a ProxyResponse, each listed error code
 * decodes a per-operation body and throws ApiException<T>, and any other code throws a plain
 * ApiException with the raw text.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 612 // Disable "CS0612 '...' is obsolete"
#pragma warning disable 649 // Disable "CS0649 Field is never assigned to, and will always have its default value null"
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"
    internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <summary>Clears all dimensions for the given employee and dimension.</summary>

        /// <returns>Success.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Bad request.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Forbidden. Tenant is unknown or inactive, or caller does not have permissions.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Not found. Unknown employee or dimension.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Too many requests.</exception>
        public virtual async System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Dimensions_UnassignAllemployee_Async(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken)
        {
            // Uses the instance's `_httpClient` instead of creating a client, so every call in
            // this class sends through the same client and whatever handlers and defaults were
            // configured on it.
            var httpClient_ = _httpClient;
            // The flag is set to false and nothing in this method changes it, so the outer finally
            // leaves the shared client open; only the request and response are released per call.
            var disposeHttpClient_ = false;
            try
            {
                // `using var` disposes the request, including the empty StringContent attached
                // below, when the outer try block exits, whether it exits by return or by
                // exception.
                using var httpRequestMessage_ = new System.Net.Http.HttpRequestMessage();
                // A null key throws ArgumentNullException before any URL is built or anything is
                // sent. An empty string passes this check. The header is added without format
                // validation, so the value goes out as ConvertToString renders it.
                if (x_Idempotency_Key == null)
                    throw new System.ArgumentNullException("x_Idempotency_Key");
                else
                    httpRequestMessage_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));
                // The POST has no payload but still gets a StringContent with UTF-8 and
                // "application/json", so the request carries a Content-Type of "application/json;
                // charset=utf-8" with a zero-length body.
                httpRequestMessage_.Content = new System.Net.Http.StringContent(string.Empty, System.Text.Encoding.UTF8, "application/json");
                httpRequestMessage_.Method = new System.Net.Http.HttpMethod("POST");
                var urlBuilder_ = new System.Text.StringBuilder();
                // `_baseUrl` must end with '/' because the path below is appended without a
                // leading slash; a base ending in "api" would fuse with the path into
                // "apiv1/tenant/...". With no base URL the builder holds only a relative path, and
                // HttpClient must then resolve it against its BaseAddress. If there is no
                // BaseAddress, SendAsync throws InvalidOperationException.
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/dimensions/{dimensionId}/unassign-all"
                urlBuilder_.Append("v1/tenant/").Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append("/employees/").Append(System.Uri.EscapeDataString(ConvertToString(employeeId, System.Globalization.CultureInfo.InvariantCulture))).Append("/dimensions/").Append(System.Uri.EscapeDataString(ConvertToString(dimensionId, System.Globalization.CultureInfo.InvariantCulture))).Append("/unassign-all");
                // This first hook receives the still-mutable StringBuilder, so anything it appends
                // or rewrites becomes part of the final URL; it has to run before the ToString
                // call below.
                await PrepareRequestAsync(httpClient_, httpRequestMessage_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                var url_ = urlBuilder_.ToString();
                // RelativeOrAbsolute accepts both a full URL, when `_baseUrl` was set, and a bare
                // relative path, so constructing the Uri does not throw when the base is empty.
                httpRequestMessage_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                // The second hook sees the finished string after RequestUri is set; editing the
                // StringBuilder at this point would no longer change the request.
                await PrepareRequestAsync(httpClient_, httpRequestMessage_, url_, cancellationToken).ConfigureAwait(false);
                // ResponseHeadersRead makes SendAsync return as soon as the headers arrive,
                // leaving the body unread on the connection. That is why the response is disposed
                // in the finally block below even when a branch throws. A cancelled token surfaces
                // as an exception from this await, and no status handling runs.
                var response_ = await httpClient_.SendAsync(httpRequestMessage_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                // Set to true and never cleared here, so every path out of the inner try disposes
                // the response.
                var disposeResponse_ = true;
                try
                {
                    // The headers are copied into a plain dictionary so that the returned
                    // ProxyResponse or the thrown ApiException keeps them after the response is
                    // disposed.
                    var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    // Content headers such as Content-Type and Content-Length sit on
                    // response_.Content, not on response_.Headers. They are merged second, so a
                    // name present in both collections ends up with the content header's values.
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    // Runs after the headers are collected but before the status check, so an
                    // exception from it takes the place of the status-based result, and the
                    // response is still disposed by the finally.
                    await ProcessResponseAsync(httpClient_, response_, cancellationToken).ConfigureAwait(false);

                    // The numeric code is compared as text: HttpStatusCode.NoContent casts to 204
                    // and becomes "204". A code with no branch of its own, such as 200 or 500,
                    // falls through to the final else.
                    var status_ = ((int)response_.StatusCode).ToString();
                    // Success for this operation is 204 only. No body is read, and the result
                    // holds just the status code and the copied headers.
                    if (status_ == "204")
                    {
                        return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse((int)response_.StatusCode, headers_);
                    }
                    else
                    if (status_ == "400")
                    {
                        // The 400 body is decoded as Response530, and its raw text is kept in
                        // objectResponse_.Text so it can travel with whichever exception is thrown
                        // next.
                        var objectResponse_ = await ReadObjectResponseAsync<Response530>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        // When decoding yields no object, a plain ApiException is thrown instead
                        // of the typed one, so a catch for ApiException<Response530> does not see
                        // this case and only the raw text is available.
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        // The exception carries the decoded Response530, the raw text, the status
                        // as an int (400 here) and the copied headers.
                        throw new Common.HttpClient.ApiException<Response530>("Bad request.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "401")
                    {
                        // 401 decodes into its own type, Response531. Each error status in this
                        // method maps to a distinct type, from Response530 through Response534, so
                        // a catch block has to name the type that matches the status it handles.
                        var objectResponse_ = await ReadObjectResponseAsync<Response531>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response531>("Unauthorized. Caller is not authenticated with SolviVan.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "403")
                    {
                        // A 403 body decodes as Response532; the same null check applies before
                        // the typed exception is thrown.
                        var objectResponse_ = await ReadObjectResponseAsync<Response532>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response532>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "404")
                    {
                        // Here 404 covers an unknown employee or an unknown dimension, and both
                        // decode as Response533; the status alone does not say which identifier
                        // was not found.
                        var objectResponse_ = await ReadObjectResponseAsync<Response533>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response533>("Not found. Unknown employee or dimension.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "429")
                    {
                        // A 429 is decoded as Response534 and thrown at once; nothing here waits
                        // or retries, so any backoff falls to the caller.
                        var objectResponse_ = await ReadObjectResponseAsync<Response534>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response534>("Too many requests.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    {
                        // An unexpected code reads the body as a plain string with no decoding;
                        // when Content is null the exception's response text is null.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // The message embeds the number, so a 500 produces "The HTTP status code
                        // of the response was not expected (500)."
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseData_, headers_, null);
                    }
                }
                finally
                {
                    // Disposing here also releases the connection that ResponseHeadersRead kept
                    // open for an unread body.
                    if (disposeResponse_)
                        response_.Dispose();
                }
            }
            finally
            {
                // Stays false for the whole call, so the shared client outlives this request.
                if (disposeHttpClient_)
                    httpClient_.Dispose();
            }
        }


        /// <summary>Retrieves a list of all notes associated with the given employee.</summary>
        /// <param name="page">The page number to retrieve.</param>
        /// <param name="page_items">The amount of items to retrieve per page.</param>
        /// <returns>Success.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Bad request.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Forbidden. Tenant is unknown or inactive, or caller does not have permissions.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Not found. Unknown employee.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Too many requests.</exception>
        public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous101>>> V1_Notes_GetNotesForemployee_Async(int? page, int? page_items, System.Guid tenantId, System.Guid employeeId)
        {
            // Forwards with CancellationToken.None, so a caller of this overload cannot cancel the
            // request once it has started.
            return V1_Notes_GetNotesForemployee_Async(page, page_items, tenantId, employeeId, System.Threading.CancellationToken.None);
        }

        /// <summary>Retrieves a list of all notes associated with the given employee.</summary>
        /// <param name="page">The page number to retrieve.</param>
        /// <param name="page_items">The amount of items to retrieve per page.</param>
        /// <returns>Success.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Bad request.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Forbidden. Tenant is unknown or inactive, or caller does not have permissions.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Not found. Unknown employee.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Too many requests.</exception>
        public virtual async System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous101>>> V1_Notes_GetNotesForemployee_Async(int? page, int? page_items, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken)
        {
            // Same shared-client setup as the unassign call, but this GET sends no idempotency key
            // and no request body.
            var httpClient_ = _httpClient;
            var disposeHttpClient_ = false;
            try
            {
                using var httpRequestMessage_ = new System.Net.Http.HttpRequestMessage();
                httpRequestMessage_.Method = new System.Net.Http.HttpMethod("GET");
                // Asks for JSON through the Accept header because the 200 response body is
                // decoded; the unassign call sets no Accept header, since it reads no success
                // body.
                httpRequestMessage_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var urlBuilder_ = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/Notes"
                urlBuilder_.Append("v1/tenant/").Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append("/employees/").Append(System.Uri.EscapeDataString(ConvertToString(employeeId, System.Globalization.CultureInfo.InvariantCulture))).Append("/Notes?");
                // The path was closed with '?' before any parameter was known, and each parameter
                // that is present appends "name=value&". A null page is left out entirely rather
                // than sent as an empty value.
                if (page != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("page")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(page, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (page_items != null)
                {
                    // The parameter named page_items in C# is sent under the query key
                    // "page-items".
                    urlBuilder_.Append(System.Uri.EscapeDataString("page-items")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(page_items, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // Drops the last character, which is either the trailing '&' after the last
                // parameter or the lone '?' when no parameter was added. With page 2 and
                // page_items null, "…/Notes?page=2&" becomes "…/Notes?page=2"; with both null,
                // "…/Notes?" becomes "…/Notes".
                urlBuilder_.Length--;
                // This hook runs after the trim, so it sees the query string in its final form and
                // can still append to it.
                await PrepareRequestAsync(httpClient_, httpRequestMessage_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                var url_ = urlBuilder_.ToString();
                httpRequestMessage_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                await PrepareRequestAsync(httpClient_, httpRequestMessage_, url_, cancellationToken).ConfigureAwait(false);
                // The GET is sent in the same way as the other calls; the body is decoded only on
                // the branches below.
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

                    var status_ = ((int)response_.StatusCode).ToString();
                    // Success here is 200 with the body decoded as a collection of Anonymous101. A
                    // non-null but empty collection passes the null check and is returned as it
                    // is, while a body that decodes to null throws.
                    if (status_ == "200")
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous101>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        // Returns the status, the copied headers and the decoded collection; to
                        // read further pages, the caller calls again with the next page number.
                        return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous101>>((int)response_.StatusCode, headers_, objectResponse_.Object);
                    }
                    else
                    if (status_ == "400")
                    {
                        // A 400 here decodes as Response535. This method's error types run from
                        // Response535 through Response539, separate from the types of the other
                        // operations even where the message text is the same.
                        var objectResponse_ = await ReadObjectResponseAsync<Response535>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response535>("Bad request.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "401")
                    {
                        // A 401 decodes as Response536 and is thrown only when decoding produced
                        // an object.
                        var objectResponse_ = await ReadObjectResponseAsync<Response536>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response536>("Unauthorized. Caller is not authenticated with SolviVan.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "403")
                    {
                        // A 403 decodes as Response537, with the same untyped fallback when the
                        // object is null.
                        var objectResponse_ = await ReadObjectResponseAsync<Response537>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response537>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "404")
                    {
                        // Unlike the unassign call, 404 here can only mean an unknown employee,
                        // since no dimension is involved; the body decodes as Response538.
                        var objectResponse_ = await ReadObjectResponseAsync<Response538>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response538>("Not found. Unknown employee.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "429")
                    {
                        // A 429 decodes as Response539, and the exception is thrown without any
                        // wait or retry.
                        var objectResponse_ = await ReadObjectResponseAsync<Response539>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response539>("Too many requests.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    {
                        // The body of any other status is kept as raw text, or null when there is
                        // no Content, for the exception below.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseData_, headers_, null);
                    }
                }
                finally
                {
                    // Releases the response, and with it the connection held open by
                    // ResponseHeadersRead, on every exit from the inner try.
                    if (disposeResponse_)
                        response_.Dispose();
                }
            }
            finally
            {
                // Never true here; the client in `_httpClient` stays available for later calls.
                if (disposeHttpClient_)
                    httpClient_.Dispose();
            }
        }


        /// <summary>Creates a new note associated with the given employee.
        /// Returns the created note.</summary>
        /// <returns>Created. Note resource created.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Request accepted. Processing.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Bad request.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Forbidden. Tenant is unknown or inactive, or caller does not have permissions.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unprocessable entity. Unable to create note.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Too many requests.</exception>
        public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response540>> V1_NotesEmployee_CreateAsync(string x_Idempotency_Key, Anonymous6 body, System.Guid tenantId, System.Guid employeeId)
        {
            // Forwards the key, body and identifiers with CancellationToken.None, so this overload
            // cannot be cancelled by the caller.
            return V1_NotesEmployee_CreateAsync(x_Idempotency_Key, body, tenantId, employeeId, System.Threading.CancellationToken.None);
        }

        /// <summary>Creates a new note associated with the given employee.
        /// Returns the created note.</summary>
        /// <returns>Created. Note resource created.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Request accepted. Processing.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Bad request.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Forbidden. Tenant is unknown or inactive, or caller does not have permissions.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unprocessable entity. Unable to create note.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Too many requests.</exception>
        public virtual async System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response540>> V1_NotesEmployee_CreateAsync(string x_Idempotency_Key, Anonymous6 body, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken)
        {
            // Same shared-client setup as the other full methods, and the client is again never
            // disposed by this call.
            var httpClient_ = _httpClient;
            var disposeHttpClient_ = false;
            try
            {
                using var httpRequestMessage_ = new System.Net.Http.HttpRequestMessage();
                // The idempotency key is required here as well, and a null key throws before the
                // body is serialized or anything is sent.
                if (x_Idempotency_Key == null)
                    throw new System.ArgumentNullException("x_Idempotency_Key");
                else
                    httpRequestMessage_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));
                // The body is serialized with Newtonsoft.Json using the class's
                // JsonSerializerSettings. A null body becomes the JSON text "null" and is still
                // sent.
                var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
                // StringContent starts with "text/plain; charset=utf-8". Replacing the header sets
                // "application/json" with no charset parameter, while the bytes stay UTF-8.
                content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                httpRequestMessage_.Content = content_;
                // A POST to the same collection path that the notes listing reads with GET.
                httpRequestMessage_.Method = new System.Net.Http.HttpMethod("POST");
                // Accepts JSON because a 201 response carries the created note.
                httpRequestMessage_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var urlBuilder_ = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/Notes"
                urlBuilder_.Append("v1/tenant/").Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append("/employees/").Append(System.Uri.EscapeDataString(ConvertToString(employeeId, System.Globalization.CultureInfo.InvariantCulture))).Append("/Notes");
                // No query string is built for this call, so nothing is trimmed before this hook
                // receives the builder.
                await PrepareRequestAsync(httpClient_, httpRequestMessage_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                var url_ = urlBuilder_.ToString();
                httpRequestMessage_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                await PrepareRequestAsync(httpClient_, httpRequestMessage_, url_, cancellationToken).ConfigureAwait(false);
                // Sends the serialized note; the request content is disposed along with the
                // request when the outer try exits.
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

                    var status_ = ((int)response_.StatusCode).ToString();
                    // 201 is the only success for creation; the created note decodes as
                    // Response540 and is returned with the status and headers.
                    if (status_ == "201")
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Response540>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Response540>((int)response_.StatusCode, headers_, objectResponse_.Object);
                    }
                    else
                    if (status_ == "202")
                    {
                        // A 202 means the server accepted the request without finishing it, yet it
                        // is thrown as an ApiException carrying status 202. A caller has to catch
                        // it to tell "still processing" apart from a failure. Its text is an empty
                        // string when Content is null, unlike the final else branch, which passes
                        // null.
                        var responseData_ = response_.Content == null ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Request accepted. Processing.", (int)response_.StatusCode, responseData_, headers_, null);
                    }
                    else
                    if (status_ == "400")
                    {
                        // A 400 decodes as Response541. This method's error types run from
                        // Response541 through Response545, following the Response540 success type.
                        var objectResponse_ = await ReadObjectResponseAsync<Response541>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response541>("Bad request.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "401")
                    {
                        // A 401 decodes as Response542 and is thrown with the raw text and
                        // headers.
                        var objectResponse_ = await ReadObjectResponseAsync<Response542>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response542>("Unauthorized. Caller is not authenticated with SolviVan.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "403")
                    {
                        // A 403 decodes as Response543, with the untyped fallback when decoding
                        // yields no object.
                        var objectResponse_ = await ReadObjectResponseAsync<Response543>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response543>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "422")
                    {
                        // 422 is the branch only creation has: the request passed the earlier
                        // checks, but the note could not be created. The body decodes as
                        // Response544.
                        var objectResponse_ = await ReadObjectResponseAsync<Response544>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response544>("Unprocessable entity. Unable to create note.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    if (status_ == "429")
                    {
                        // A 429 decodes as Response545 and is thrown without any retry.
                        var objectResponse_ = await ReadObjectResponseAsync<Response545>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        }
                        throw new Common.HttpClient.ApiException<Response545>("Too many requests.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                    }
                    else
                    {
                        // Any status not listed above, including 200 and 204, ends here and is
                        // reported with the raw body text.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseData_, headers_, null);
                    }
                }
                finally
                {
                    // Disposes the response on every path, including the 201 return, once the
                    // decoded note has been taken out of it.
                    if (disposeResponse_)
                        response_.Dispose();
                }
            }
            finally
            {
                // Never true; creation leaves the shared client open like the other calls.
                if (disposeHttpClient_)
                    httpClient_.Dispose();
            }
        }


        /// <summary>Deletes all notes associated with the given employee.</summary>

        /// <returns>Success.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Bad request.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Forbidden. Tenant is unknown or inactive, or caller does not have permissions.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Not found. Unknown employee.</exception>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">Too many requests.</exception>
        public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_NotesEmployee_DeleteAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId)
        {
            // Forwards the idempotency key, tenant and employee with CancellationToken.None, so a
            // caller of this overload cannot cancel the delete once it has started.
            return V1_NotesEmployee_DeleteAllAsync(x_Idempotency_Key, tenantId, employeeId, System.Threading.CancellationToken.None);
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 1573
#pragma warning restore 472
#pragma warning restore 108
#pragma warning restore 114
#pragma warning restore 649
#pragma warning restore 1587
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
