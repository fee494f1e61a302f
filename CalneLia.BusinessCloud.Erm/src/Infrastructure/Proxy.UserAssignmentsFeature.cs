/*
 * Partial Proxy members that call tenant-scoped REST operations over the shared _httpClient: a PUT
 * that changes the user assignments feature status, a GET that reads that status, a paginated GET
 * of user summaries, and a forwarder for a user-to-client access check. Each full overload follows
 * the same path. It builds an HttpRequestMessage and joins _baseUrl with an escaped tenant path
 * and any query. It passes the builder and then the finished URL to PrepareRequestAsync, sends,
 * merges response and content headers into one map, hands the response to ProcessResponseAsync,
 * and only then branches on status. A documented success code returns a ProxyResponse. Each
 * documented error code is read into its own Response type and thrown as ApiException<T>, and any
 * other code throws a plain ApiException with the raw body text.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System.Linq;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using CalneLia.BusinessCloud.Common.NSwag;

    internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <param name="x_Idempotency_Key">A unique identifier for the request.</param>
        /// <returns>Success</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Clients_UpdateUserAssignmentsFeatureStatusAsync(V1ChangeStatusOfAssignUsersFeatureRequestModel body, string x_Idempotency_Key, System.Guid tenantId)
        {
            // Forwards to the cancellable overload with CancellationToken.None, so this call ends
            // only by completing or throwing. Because that overload is virtual, an override of it
            // also serves this one.
            return V2_Clients_UpdateUserAssignmentsFeatureStatusAsync(body, x_Idempotency_Key, tenantId, System.Threading.CancellationToken.None);
        }

        /// <param name="x_Idempotency_Key">A unique identifier for the request.</param>
        /// <returns>Success</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Clients_UpdateUserAssignmentsFeatureStatusAsync(V1ChangeStatusOfAssignUsersFeatureRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Threading.CancellationToken cancellationToken)
        {
            // The client comes from the _httpClient field and is shared with every other call on
            // this Proxy. It is borrowed for this request, not owned by it.
            var client_ = _httpClient;
            // Stays false throughout, so the outer finally never disposes the shared client and it
            // remains usable for later calls. Only the per-call request and response are released
            // here.
            var disposeClient_ = false;
            try
            {
                // The using block disposes the request message, together with the StringContent
                // attached to it below, whether the method returns or throws.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The key is checked before anything is serialized or sent, so a null key
                    // fails fast with ArgumentNullException and no request goes out. An empty
                    // string passes this check and is sent as is.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    
                    // TryAddWithoutValidation skips HttpClient's header-value parsing, so the key
                    // goes out exactly as ConvertToString renders it under the invariant culture.
                    // The bool it returns is not checked.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));
                    // Newtonsoft serializes the body with the JsonSerializerSettings member. A
                    // null body is not rejected here and is sent as the JSON literal null.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // StringContent encodes the JSON text as UTF-8 and starts out with a
                    // text/plain content type, which the next line replaces.
                    var content_ = new System.Net.Http.StringContent(json_);
                    // The replacement header is plain application/json with no charset parameter,
                    // while the bytes stay UTF-8.
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    // The same URL is used with GET by
                    // V2_Clients_GetUserAssignmentsFeatureStatusAsync below, so the verb alone
                    // separates the update from the read.
                    request_.Method = new System.Net.Http.HttpMethod("PUT");
                    
                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/user-assignments"
                    urlBuilder_.Append("v2/tenant/");
                    // The tenant id is rendered under the invariant culture and percent-escaped,
                    // so its text fills exactly one path segment.
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/user-assignments");
    
                    // This first PrepareRequestAsync receives the still-mutable builder before
                    // ToString runs. Any change it makes to the builder becomes part of the final
                    // URL.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts the relative form produced when _baseUrl is
                    // empty. HttpClient then resolves it against its BaseAddress and refuses to
                    // send if none is set.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // The second PrepareRequestAsync runs after RequestUri is set and receives the
                    // fixed URL string. From here on, edits to the builder no longer reach the
                    // request.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead makes SendAsync complete once headers arrive, leaving
                    // the body unread on the connection. The response therefore has to stay
                    // undisposed until the branch below has read its body.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Always true here, so the finally releases the response on every path,
                    // including every throw. Any body content that outlives the call must already
                    // have been read into an object or a string.
                    var disposeResponse_ = true;
                    try
                    {
                        // Message headers and content headers go into one map. A name present in
                        // both ends with the content header's values, because the second loop
                        // assigns over the first. The dictionary uses the default case-sensitive
                        // string comparer.
                        var headers_ = new Dictionary<string, IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // When the response has no content, or the content has no headers, only
                        // the message-level headers are collected.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
    
                        // ProcessResponseAsync sees every response, error statuses included,
                        // before any status branch runs. An exception from it ends the call before
                        // the body is read.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        
                        // 204 No Content is the only success status for this PUT. The result
                        // carries the status and headers but no body. A 200 or any other 2xx falls
                        // through to the unexpected-status exception at the end.
                        if (response_.StatusCode == System.Net.HttpStatusCode.NoContent)
                        {
                            
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse((int)response_.StatusCode, headers_);
                        }
                        else
                        if (response_.StatusCode == System.Net.HttpStatusCode.BadRequest)
                        {
                            // For 400 the body is read as Response1578. Every documented error
                            // below follows the same two steps, each with its own Response type.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1578>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // If the body yields no object, for example an empty body or the JSON
                            // literal null, a plain ApiException with the raw text is thrown
                            // instead of the typed one. A handler that catches only
                            // ApiException<Response1578> will not see it.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            // The typed exception carries the raw text, the parsed object and the
                            // merged headers, so a handler can use whichever form it needs. The
                            // last argument passes no inner exception.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1578>("Bad request.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (response_.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                        {
                            // 401 uses Response1579. Like every error branch it throws, so the 204
                            // branch is the only normal return of this method.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1579>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1579>("Unauthorized. Caller is not authenticated with SolviVan.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (response_.StatusCode == System.Net.HttpStatusCode.Forbidden)
                        {
                            // 403 uses Response1580. Its message covers an unknown or inactive
                            // tenant as well as missing permissions, so the status alone does not
                            // tell these cases apart.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1580>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1580>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if ((int)response_.StatusCode == 422)
                        {
                            // 422 is compared as an int rather than through a named HttpStatusCode
                            // member. The 429 check below is written the same way.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1581>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1581>("Unprocessable entity. Unable to update the user assignments feature status.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if ((int)response_.StatusCode == 429)
                        {
                            // 429 is thrown as ApiException<Response1582>, and the merged response
                            // headers travel with it to the caller.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1582>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1582>("Too many requests.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // For any status not listed above, the body is read as a plain string,
                            // or left null when there is no content, and stored in the exception.
                            // A 500, for example, gives the message "The HTTP status code of the
                            // response was not expected (500)."
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // This finally runs after the result or exception has been built, so the
                        // body has already been consumed when the response is released.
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

        /// <summary>Retrieves the current status of the user assignment feature for the specified tenant.</summary>
        /// <returns>Success</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetCurrentStatusOfAssignUsersFeatureResponseModel>> V2_Clients_GetUserAssignmentsFeatureStatusAsync(System.Guid tenantId)
        {
            // Same forwarding as the PUT: CancellationToken.None means the read cannot be
            // cancelled through this overload.
            return V2_Clients_GetUserAssignmentsFeatureStatusAsync(tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>Retrieves the current status of the user assignment feature for the specified tenant.</summary>
        /// <returns>Success</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetCurrentStatusOfAssignUsersFeatureResponseModel>> V2_Clients_GetUserAssignmentsFeatureStatusAsync(System.Guid tenantId, System.Threading.CancellationToken cancellationToken)
        {
            // The shared client is borrowed here exactly as in the PUT, and disposeClient_ again
            // stays false.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    // Unlike the PUT, there is no body and no idempotency key. The Accept header
                    // asks for JSON, which the 200 branch deserializes.
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new System.Text.StringBuilder();
                    // The same trailing-slash rule for _baseUrl applies. The resulting path is
                    // identical to the one the PUT above targets.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/user-assignments"
                    urlBuilder_.Append("v2/tenant/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/user-assignments");
    
                    // The builder-then-string order of the two prepare calls matches the PUT, so a
                    // single PrepareRequestAsync pair serves both verbs.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The body is left on the connection until a branch below reads it, so the
                    // response stays alive through the status checks.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new Dictionary<string, IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
    
                        // Response processing again runs ahead of the status dispatch, so it sees
                        // successes and errors alike.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        
                        // Only 200 OK succeeds here. A 204 falls to the unexpected-status
                        // exception, because this method must return a body.
                        if (response_.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            
                            // The JSON body is read into
                            // V1GetCurrentStatusOfAssignUsersFeatureResponseModel using the same
                            // reader that the error branches use.
                            var objectResponse_ = await ReadObjectResponseAsync<V1GetCurrentStatusOfAssignUsersFeatureResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body yields no object is raised as an error rather than
                            // returned as null. A ProxyResponse returned from here always carries
                            // a non-null object.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            // The result bundles the numeric status, the merged header map and the
                            // parsed status model.
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetCurrentStatusOfAssignUsersFeatureResponseModel>((int)response_.StatusCode, headers_, objectResponse_.Object);
                        }
                        else
                        if (response_.StatusCode == System.Net.HttpStatusCode.BadRequest)
                        {
                            // The error branches mirror the PUT but use Response1583 through
                            // Response1586. There is no 422 branch here, so a 422 ends in the
                            // unexpected-status exception.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1583>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1583>("Bad request.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (response_.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1584>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1584>("Unauthorized. Caller is not authenticated with SolviVan.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (response_.StatusCode == System.Net.HttpStatusCode.Forbidden)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1585>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1585>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if ((int)response_.StatusCode == 429)
                        {
                            // 429 is matched as an int, exactly as in the PUT.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1586>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1586>("Too many requests.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // An unlisted status, including a 404 for this read, ends here with
                            // the raw text, or null when there is no content.
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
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

        /// <summary>Retrieves a summary list of all users for the specified tenant. The response is paginated and supports the OData query parameter &#x60;$orderby&#x60; to control result ordering.</summary>
        /// <param name="tenantId">The unique identifier of the tenant.</param>
        /// <returns>Success</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous210>>> V2_Clients_GetAllUsersSummaryAsync(string orderby, int? page, int? page_items, System.Guid tenantId)
        {
            // Forwards all three optional query values unchanged. Passing null for any of them
            // leaves that parameter out of the URL.
            return V2_Clients_GetAllUsersSummaryAsync(orderby, page, page_items, tenantId, System.Threading.CancellationToken.None);
        }

        /// <summary>Retrieves a summary list of all users for the specified tenant. The response is paginated and supports the OData query parameter &#x60;$orderby&#x60; to control result ordering.</summary>
        /// <param name="tenantId">The unique identifier of the tenant.</param>
        /// <returns>Success</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous210>>> V2_Clients_GetAllUsersSummaryAsync(string orderby, int? page, int? page_items, System.Guid tenantId, System.Threading.CancellationToken cancellationToken)
        {
            // Same shared, never-disposed client as the two methods above.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    // Only an Accept header is set. This GET carries no body.
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new System.Text.StringBuilder();
                    // The trailing-slash rule for _baseUrl applies here as well.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/clients/users"
                    urlBuilder_.Append("v2/tenant/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    // This path ends in /clients/users, which is distinct from the
                    // user-assignments path of the other two methods.
                    urlBuilder_.Append("/clients/users");
                    // The '?' is appended unconditionally. Each parameter that has a value adds
                    // "name=value&", and the Length-- below removes whichever character ends up
                    // last.
                    urlBuilder_.Append('?');
                    // Only null omits a parameter. An empty orderby string is still sent as
                    // "%24orderby=".
                    if (orderby != null)
                    {
                        // Uri.EscapeDataString escapes the key too, so "$orderby" goes out as
                        // "%24orderby". The value is escaped as well: "name desc" becomes
                        // "name%20desc".
                        urlBuilder_.Append(System.Uri.EscapeDataString("$orderby")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(orderby, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page != null)
                    {
                        // page is sent whenever it has a value, zero and negative numbers
                        // included. No range is checked here.
                        urlBuilder_.Append(System.Uri.EscapeDataString("page")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(page, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null)
                    {
                        // The C# parameter page_items is sent under the key "page-items".
                        urlBuilder_.Append(System.Uri.EscapeDataString("page-items")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(page_items, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Trace: orderby "name", page 2 and page_items null give
                    // "...users?%24orderby=name&page=2&", and dropping the last character yields
                    // "...users?%24orderby=name&page=2". With all three null the builder ends in
                    // "...users?", so the '?' itself is removed and the URL ends in "...users".
                    urlBuilder_.Length--;
    
                    // The first prepare call sees the builder with the query already trimmed.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The response is read headers-first as in the methods above, so disposal
                    // waits for the branch below.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new Dictionary<string, IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
    
                        // Response processing runs before the status dispatch here too.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        
                        // Only 200 OK returns normally for this listing.
                        if (response_.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            
                            // The 200 body is read as a collection of Anonymous210. An empty JSON
                            // array gives an empty collection, which is returned normally, while a
                            // body that yields no object throws below.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous210>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            // The returned collection holds only the rows the server sent for the
                            // requested page. The header map is passed along with it.
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous210>>((int)response_.StatusCode, headers_, objectResponse_.Object);
                        }
                        else
                        if (response_.StatusCode == System.Net.HttpStatusCode.BadRequest)
                        {
                            // This operation documents the widest set of errors in the file: 400,
                            // 401, 403, 404, 422 and 429, mapped in that order to Response1587
                            // through Response1592.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1587>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1587>("Bad request.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (response_.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1588>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            // The 401 body is kept in typed form, just as in the other methods.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1588>("Unauthorized. Caller is not authenticated with SolviVan.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (response_.StatusCode == System.Net.HttpStatusCode.Forbidden)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1589>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1589>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (response_.StatusCode == System.Net.HttpStatusCode.NotFound)
                        {
                            // 404 is handled only for this listing. In the two user-assignments
                            // methods, a 404 ends in the unexpected-status exception.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1590>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1590>("Not found.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if ((int)response_.StatusCode == 422)
                        {
                            // 422 is compared as an int. Its message here is the generic
                            // "Unprocessable entity." rather than the feature-specific text used
                            // by the PUT.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1591>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1591>("Unprocessable entity.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if ((int)response_.StatusCode == 429)
                        {
                            // 429 is handled as in the other methods, with the merged headers
                            // attached to the thrown exception.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1592>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1592>("Too many requests.", (int)response_.StatusCode, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // An unlisted status gets the raw body text or null, as in the methods
                            // above.
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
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
                // The shared client is never disposed here, because disposeClient_ was never set.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>Determines if the user has access to a client.</summary>
        /// <returns>Success</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V2DetermineWhetherUserHasAccessToClientResponseModel>> V2_Clients_GetUserHasAccessToClientAsync(System.Guid tenantId, System.Guid clientId, System.Guid userId)
        {
            // Forwards to the overload that takes a CancellationToken, passing
            // CancellationToken.None, so this access check cannot be cancelled through this
            // overload.
            return V2_Clients_GetUserHasAccessToClientAsync(tenantId, clientId, userId, System.Threading.CancellationToken.None);
        }
    }

}
