/*
 * Wraps three tenant-scoped HTTP endpoints in typed async calls on the shared proxy: a check of a
 * user's access to a client, a read of a user's client creation status, and a PUT that marks a
 * user's assignment changes complete, plus a forwarding overload for an assignment listing. Each
 * full method builds a path from escaped GUID segments appended to _baseUrl, passes the builder
 * and then the finished string to PrepareRequestAsync, sends through _httpClient, and calls
 * ProcessResponseAsync before reading the status code. Only one status per method produces a
 * return value: 200 for the reads and 204 for the PUT. Every other status ends in an ApiException,
 * typed with a per-status body model for the listed codes and untyped for the rest.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <summary>Returns wether the Users entitlements allow Access to a client / clients</summary>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2DetermineWhetherUserHasAccessToClientResponseModel>> V2_Clients_GetUserHasAccessToClientAsync(global::System.Guid tenantId, global::System.Guid clientId, global::System.Guid userId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The proxy's shared HttpClient is used as-is, so the request inherits that instance's
            // base address, handlers and default headers.
            var client_ = _httpClient;
            // Stays false on every path here, so the outer finally block never disposes the shared
            // client and it remains usable for later calls on this proxy.
            var disposeClient_ = false;
            // This outer try exists only so its finally block can honour the client-disposal flag,
            // whether the call returns or throws.
            try
            {
                // The request message is disposed when this block exits, which happens after the
                // response has been turned into a result or an exception.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The method is set before the URL is known; the RequestUri is only assigned
                    // after the first preparation hook has had its chance to edit the builder.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // Asks the server for JSON; both the 200 body and each listed error body are
                    // then read through ReadObjectResponseAsync into typed models.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    // The URL is assembled piece by piece in this builder so the
                    // PrepareRequestAsync overload below can still change it before it becomes a
                    // string.
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // _baseUrl is prepended with no separator added, so it has to end in a slash
                    // for the path to join, e.g. a base ending in /api would produce
                    // /apiv2/tenant/...; when it is null or empty the URL stays relative and the
                    // client's own BaseAddress must supply the host.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/{clientId}/users/{userId}/has-access"
                    urlBuilder_.Append("v2/tenant/");
                    // Each GUID is converted to text with the invariant culture and then
                    // percent-escaped with Uri.EscapeDataString, so any reserved characters in
                    // that text cannot split or alter the path segments.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    // The client identifier fills the second variable segment, between the clients
                    // and users literals.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(clientId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/users/");
                    // The user identifier is the last variable segment; the fixed has-access
                    // suffix follows it.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // For tenant T, client C and user U the builder now holds the base followed by
                    // v2/tenant/T/clients/C/users/U/has-access.
                    urlBuilder_.Append("/has-access");

                    // This first hook receives the StringBuilder itself, so an override can still
                    // append to or rewrite the URL before it is frozen into a string on the next
                    // lines.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    // From here on the URL is fixed; later edits to urlBuilder_ would no longer
                    // reach the request.
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts either a full URL, when _baseUrl supplied one, or
                    // a bare relative path that HttpClient resolves against its BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the request with RequestUri already assigned, so it can
                    // adjust headers or the URI object itself rather than the builder.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead makes SendAsync complete once the headers arrive and
                    // leaves the body unread on the connection, which is why the response must
                    // stay undisposed until the body has been consumed below.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Never cleared in this method, so the finally block disposes the response on
                    // every exit, including the success return and each thrown ApiException.
                    var disposeResponse_ = true;
                    // Everything that touches the response sits inside this try so the connection
                    // is released even when parsing fails or an exception is thrown on purpose.
                    try
                    {
                        // Headers are copied out because the response is disposed before the
                        // caller sees the result; the copy goes into the returned ProxyResponse or
                        // the thrown ApiException.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        // Assigning through the indexer means a repeated name keeps the last value
                        // seen instead of throwing on a duplicate key.
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content headers such as Content-Type live on the content object rather
                        // than on response.Headers; merging them second means a name present in
                        // both ends up with the content value.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // Runs before the status is inspected, so an override sees every response,
                        // successful or not, before it is mapped to a result or an exception.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // Casting the enum yields the raw numeric code, so codes without a named
                        // HttpStatusCode value still compare correctly and fall through to the
                        // final else.
                        var status_ = (int)response_.StatusCode;
                        // Only 200 yields a result; 400, 401, 403, 404 and 429 each read their own
                        // error model, and any other code, including other 2xx codes such as 204,
                        // is reported with the raw body text.
                        if (status_ == 200)
                        {
                            // The body is deserialized into the access model while the response
                            // stream is still open, before the finally block disposes it.
                            var objectResponse_ = await ReadObjectResponseAsync<V2DetermineWhetherUserHasAccessToClientResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body parses to null is treated as a failure, so callers
                            // never receive a successful result whose payload is null.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // Wraps the status, the merged headers and the parsed model; the
                            // response itself is disposed by the finally block right after this
                            // return.
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2DetermineWhetherUserHasAccessToClientResponseModel>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Error bodies are parsed into a model specific to this status and
                            // endpoint, so callers can catch the generic ApiException of that
                            // model type to read the server's details.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1593>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                // The same null guard as the success path: when the error body
                                // parses to null, an untyped ApiException carrying only the raw
                                // text is thrown instead of the typed one below.
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // This branch always throws; the parsed model travels as the
                            // exception's payload alongside the raw text and the headers.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1593>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // A 401 body is read into its own model type, so handlers can tell it
                            // apart from the 403 case by exception type as well as by status.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1594>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // The status code on the exception stays 401, so callers can branch on
                            // StatusCode without inspecting the payload.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1594>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // A 403 is read the same way with its own model; the message covers
                            // both an unknown or inactive tenant and missing permissions, so the
                            // payload is what separates those causes.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1595>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1595>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 gets its own model type, distinct from every other status on
                            // this endpoint.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1596>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1596>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 is surfaced as an exception like the others; no retry or delay
                            // happens here, so any backoff is up to the caller or a handler on the
                            // client.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1597>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1597>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Content may be null, in which case the exception carries null text;
                            // otherwise the whole body is read as a string, which works even when
                            // the server did not send JSON.
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message embeds the numeric code, e.g. a 500 produces a message
                            // ending in (500).
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Always true here, so the response is released whichever branch above
                        // returned or threw.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Guarded by the flag set at the top; since it stays false, this call leaves the
                // shared client open.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>Returns client creation statuses for a given user in the tenant</summary>
        /// <param name="tenantId">Identifies your tenant within Business Cloud. This is assigned by the Sage Business Cloud API Program.</param>
        /// <param name="userInvitedUserId">Invited User Id</param>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetUserClientCreationStatusResponseModel>> V2_Clients_GetUserAssignmentStatusAsync(global::System.Guid tenantId, global::System.Guid userInvitedUserId)
        {
            // Forwards CancellationToken.None, so a call made through this overload cannot be
            // cancelled once started.
            return V2_Clients_GetUserAssignmentStatusAsync(tenantId, userInvitedUserId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>Returns client creation statuses for a given user in the tenant</summary>
        /// <param name="tenantId">Identifies your tenant within Business Cloud. This is assigned by the Sage Business Cloud API Program.</param>
        /// <param name="userInvitedUserId">Invited User Id</param>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetUserClientCreationStatusResponseModel>> V2_Clients_GetUserAssignmentStatusAsync(global::System.Guid tenantId, global::System.Guid userInvitedUserId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Uses the same shared client and disposal rules as the access check above.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // JSON is requested again; the 200 body is read into the creation status
                    // model.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The same base URL rule applies: the value is prepended verbatim, so it needs
                    // a trailing slash or must be empty for a relative URL.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/users/{userInvitedUserId}/status"
                    urlBuilder_.Append("v2/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // Unlike the access check, no client segment appears here; the clients and
                    // users literals sit next to each other and only the invited user identifier
                    // follows.
                    urlBuilder_.Append("/clients/users/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userInvitedUserId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // For tenant T and invited user U the builder now holds the base followed by
                    // v2/tenant/T/clients/users/U/status.
                    urlBuilder_.Append("/status");

                    // The builder-based hook runs before the string is produced, exactly as in the
                    // access check, so the order of the two hooks is the same for every call.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute again allows either a full URL or a path resolved against
                    // the client's BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The body is left unbuffered by ResponseHeadersRead, so the response has to
                    // outlive the body read below and is disposed only in the finally block.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        // Response headers are copied first and content headers second, so on a
                        // name clash the content header wins.
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // The processing hook sees the response before any status mapping, success
                        // or failure alike.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // The status mapping matches the access check; only the payload types
                        // differ, with a separate error model for each listed code.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<V2GetUserClientCreationStatusResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null parsed body on 200 is rejected with an untyped ApiException
                            // rather than returned.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // The returned wrapper holds the model; the underlying response is
                            // disposed immediately afterwards by the finally block.
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2GetUserClientCreationStatusResponseModel>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // The 400 body for this endpoint is read into its own model, distinct
                            // from the access check's 400 model.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1598>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // Always throws, carrying the parsed model, the raw text and the
                            // headers.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1598>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // The 401 path reads its own model and throws with status 401
                            // preserved on the exception.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1599>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1599>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // The 403 model is specific to this endpoint; the message is shared
                            // with the other methods.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1600>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1600>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 is read into this endpoint's own model before throwing.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1601>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1601>("Not found.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 becomes an exception here too; nothing in this method waits or
                            // retries.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1602>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1602>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // A null content gives null text; otherwise the raw body string is
                            // kept so unexpected responses can still be inspected.
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response on every exit from the inner try, matching the
                        // access check.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The flag is still false, so the shared client is not disposed by this call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>Changes in assignment have succeeded</summary>
        /// <param name="x_Idempotency_Key">A Client generated GUID. If not passed a new key will be 'generated'</param>
        /// <param name="tenantId">Identifies your tenant within Business Cloud. This is assigned by the Sage Business Cloud API Program.</param>
        /// <param name="userId">The ID of the user</param>
        /// <returns>No Content</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Clients_UserAssignmentChangesCompleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid userId)
        {
            // The token-less overload forwards CancellationToken.None and passes the idempotency
            // key through unchanged, so the null check in the full overload still applies.
            return V2_Clients_UserAssignmentChangesCompleteAsync(x_Idempotency_Key, tenantId, userId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>Changes in assignment have succeeded</summary>
        /// <param name="x_Idempotency_Key">A Client generated GUID. If not passed a new key will be 'generated'</param>
        /// <param name="tenantId">Identifies your tenant within Business Cloud. This is assigned by the Sage Business Cloud API Program.</param>
        /// <param name="userId">The ID of the user</param>
        /// <returns>No Content</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Clients_UserAssignmentChangesCompleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid userId, global::System.Threading.CancellationToken cancellationToken)
        {
            // A null key fails before any request is built or sent; any non-null string, including
            // an empty one, passes this check.
            if (x_Idempotency_Key == null)
                throw new System.ArgumentNullException("x_Idempotency_Key");

            // Client handling matches the two reads: the shared instance is used and never
            // disposed here.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // TryAddWithoutValidation skips header value parsing, so the key is sent as
                    // given without checking that it is a GUID, and the method's bool result is
                    // discarded.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // An empty body is still attached so the PUT carries a Content-Type of
                    // application/json with a UTF-8 charset.
                    request_.Content = new global::System.Net.Http.StringContent(string.Empty, global::System.Text.Encoding.UTF8, "application/json");

                    // No Accept header is added for this call, unlike the two reads.
                    request_.Method = new global::System.Net.Http.HttpMethod("PUT");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base URL is prepended verbatim here as well, so it needs a trailing
                    // slash when it is not empty.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/users/{userId}/changes-complete"
                    urlBuilder_.Append("v2/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/users/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(userId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // For tenant T and user U the builder now holds the base followed by
                    // v2/tenant/T/clients/users/U/changes-complete.
                    urlBuilder_.Append("/changes-complete");

                    // The hooks run in the same order as for the reads, so a PrepareRequestAsync
                    // override also sees this PUT and its idempotency header.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Headers-only completion again means the response stays open until the error
                    // bodies below are read, and is then disposed in the finally block.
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

                        // ProcessResponseAsync runs before the 204 check, so it sees successful
                        // and failed completions alike.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Success is 204 No Content, so no body is read and the ProxyResponse
                        // carries only the status and headers; a 200 from this endpoint falls to
                        // the final else and throws.
                        if (status_ == 204)
                        {
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // A 400 body is parsed into this endpoint's own error model.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1603>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1603>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            // The 401 handling matches the reads, with a model type specific to
                            // this endpoint.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1604>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1604>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            // The 403 model is specific to this endpoint; the message covers both
                            // tenant state and permissions.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1605>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1605>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1606>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            // The parsed 422 model rides on the exception so callers can read the
                            // server's reason for refusing the change.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1606>("Unprocessable entity.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            // A 429 on this PUT is thrown like any other error; no retry happens
                            // here.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1607>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }

                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1607>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // For unlisted codes the raw body text is read when content exists,
                            // otherwise null is passed.
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Releases the response whichever branch returned or threw.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The flag never becomes true, so this leaves the shared client alive.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>Returns the current user assignment(s) of a client to a user in the tenant</summary>
        /// <param name="tenantId">Identifies your tenant within Business Cloud. This is assigned by the Sage Business Cloud API Program.</param>
        /// <param name="userInvitedUserId">Invited User Id</param>
        /// <returns>OK</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous211>>> V2_Clients_GetUserAssignmentsAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid userInvitedUserId)
        {
            // Forwards filter, paging and ordering values unchanged with CancellationToken.None,
            // so a call through this overload cannot be cancelled once started.
            return V2_Clients_GetUserAssignmentsAsync(filter, page, page_items, orderby, tenantId, userInvitedUserId, global::System.Threading.CancellationToken.None);
        }
    }
}
