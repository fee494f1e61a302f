/*
 * Sends requests to the tenant-scoped contact-attachment endpoints over the shared HTTP client, as
 * one part of the partial Proxy class. Each async method builds a request with headers, an
 * optional JSON body, a path with escaped ids and an optional query, then lets the two
 * PrepareRequestAsync hooks adjust it before sending. After sending, it copies response and
 * content headers into one dictionary and runs ProcessResponseAsync. It then maps the status code:
 * the one success status returns a ProxyResponse with the read body, and every other status throws
 * an ApiException, typed with an error model for most listed codes. The overloads without a token
 * pass CancellationToken.None to the overload that takes one.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using CalneLia.BusinessCloud.Common.NSwag;

namespace CalneLia.BusinessCloud.Erm.Infrastructure {
    internal partial class Proxy : ProxyBase {
        /// <summary>
        /// Upload metadata for a contact attachment.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ProxyResponse<Response1424>> V1_Contact_CreateAttachmentMetadataAsync(V1CreateContactAttachmentRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken) {
            // The client is the instance-wide _httpClient, shared by every call on this proxy, so
            // it must outlive any single request.
            var client_ = _httpClient;
            // Stays false on every path here, so the outer finally never disposes the shared
            // client.
            var disposeClient_ = false;
            try {
                // Only the request message is owned by this call; the using disposes it, with its
                // JSON content, once the response has been handled or an exception escapes.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The key is checked before any request work, so a null key fails fast with no
                    // network traffic; an empty string passes and is sent as an empty header
                    // value.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    // TryAddWithoutValidation skips the header parser, so the key is added as
                    // given and a failed add is ignored rather than thrown.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));
                    // The body is serialized with the proxy's shared JsonSerializerSettings, so
                    // naming and null handling match every other call that reads or writes models.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    var content_ = new System.Net.Http.StringContent(json_);
                    // StringContent defaults to a text/plain type with a charset, so the content
                    // type is replaced with application/json.
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    request_.Method = new System.Net.Http.HttpMethod("POST");
                    // Accept is set to application/json because every documented status here,
                    // success or error, is read as a JSON model.
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    var urlBuilder_ = new System.Text.StringBuilder();
                    // No separator is inserted, so _baseUrl is joined directly to "v1/tenant/";
                    // when it is null or empty the URL stays relative and resolves against the
                    // client's BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/contacts/{contactId}/attachments"
                    urlBuilder_.Append("v1/tenant/");
                    // Each id is escaped with EscapeDataString so it forms one path segment even
                    // if its text held a slash or other reserved character.
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contacts/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(contactId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/attachments");

                    // Hook for rewriting urlBuilder_ (e.g. adding / override query string)
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    // The URL is fixed only after the builder hook has run, so any path or query
                    // change made there is included.
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL and the relative path produced
                    // when no base URL is set.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // The second hook runs after RequestUri is set, so it sees the final address
                    // and can still change headers before sending.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead returns once headers arrive, leaving the body unread on
                    // the connection; the response must therefore stay undisposed until the chosen
                    // branch has read it.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Always true here, so the inner finally disposes the response after a return
                    // or a throw, which releases the connection.
                    var disposeResponse_ = true;
                    try {
                        // Response headers are copied first and content headers second, so if a
                        // key appears in both the content header value wins.
                        var parsedHeaders_ = new Dictionary<string, IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            parsedHeaders_[item_.Key] = item_.Value;
                        // Content and its headers are null-checked before the loop, so a response
                        // without a body still yields the dictionary of response headers.
                        if (response_.Content != null && response_.Content.Headers != null) {
                            foreach (var item_ in response_.Content.Headers)
                                parsedHeaders_[item_.Key] = item_.Value;
                        }

                        // This hook sees the response before its status is checked, so it runs for
                        // success and error codes alike.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = ((int)response_.StatusCode);
                        // Only 201 counts as success; the returned ProxyResponse carries the
                        // status, the merged headers and the read model.
                        if (status_ == 201) {
                            // ReadObjectResponseAsync returns both the parsed object and the raw
                            // text, so a failure path can still report the body as received.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1424>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            // A 201 whose body reads as null is treated as an error, so callers
                            // never receive a success response with a null model.
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            return new ProxyResponse<Response1424>(status_, parsedHeaders_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 202) {
                            // A 202 body is read as plain text, with an empty string when there is
                            // no content, and no model is parsed.
                            var responseData_ = response_.Content == null ? string.Empty : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // A 202 reaches the caller as an ApiException rather than a result, so
                            // callers that want to continue an accepted operation must catch it
                            // and use its status and headers.
                            throw new Common.HttpClient.ApiException("Request accepted. Processing.", status_, responseData_, parsedHeaders_, null);
                        }
                        else
                        if (status_ == 400) {
                            // Each listed error code reads its own error model type, so 400, 401,
                            // 403, 404, 409, 422 and 429 can be told apart by the exception's
                            // generic argument.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1425>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            // An error response with a null or empty model falls back to the
                            // untyped ApiException, still carrying the status and raw text.
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            // The typed exception carries the parsed error model beside the raw
                            // text, so callers can read structured details of a bad request.
                            throw new Common.HttpClient.ApiException<Response1425>("Bad request.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401) {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1426>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            throw new Common.HttpClient.ApiException<Response1426>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403) {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1427>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            throw new Common.HttpClient.ApiException<Response1427>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404) {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1428>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            throw new Common.HttpClient.ApiException<Response1428>("Not found. Unknown contact.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 409) {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1429>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            // A 409 uses the same key-and-body handling as the other codes; only
                            // its model type and message differ.
                            throw new Common.HttpClient.ApiException<Response1429>("Conflict.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422) {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1430>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            throw new Common.HttpClient.ApiException<Response1430>("Unprocessable entity. Unable to create record.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429) {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1431>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            // A 429 is thrown like any other error and is not retried here, so any
                            // backoff is left to the caller or to the hooks.
                            throw new Common.HttpClient.ApiException<Response1431>("Too many requests.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status not listed above lands here; its body is read as text, or
                            // left null with no content, and the code is put in the message.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, parsedHeaders_, null);
                        }
                    }
                    finally {
                        // Disposing here also closes the unread body stream left open by
                        // ResponseHeadersRead.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally {
                // The shared client is not disposed here, since disposeClient_ is never set to
                // true.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Retrieve metadata for contact attachments.
        /// </summary>
        /// <returns>Contact attachments metadata found.</returns>
        /// <exception cref="Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<ProxyResponse<System.Collections.Generic.ICollection<Anonymous199>>> V1_Contact_GetAttachmentsMetadataAsync(int? page, int? page_items, string filter, string orderby, System.Guid tenantId, System.Guid contactId)
        {
            // Passing CancellationToken.None means this call can only end by completing or
            // failing, never by cancellation.
            return V1_Contact_GetAttachmentsMetadataAsync(page, page_items, filter, orderby, tenantId, contactId, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Retrieve metadata for contact attachments.
        /// </summary>
        /// <returns>Contact attachments metadata found.</returns>
        /// <exception cref="Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<ProxyResponse<System.Collections.Generic.ICollection<Anonymous199>>> V1_Contact_GetAttachmentsMetadataAsync(int? page, int? page_items, string filter, string orderby, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken) {
            // Same shared-client setup as the create call: the client is reused across calls and
            // never disposed here.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // GET sends no body and no idempotency key; only the Accept header and the URL
                    // carry the request.
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/contacts/{contactId}/attachments"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/contacts/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(contactId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/attachments");
                    // The '?' is added even before knowing whether any query value exists, because
                    // the trim below removes it when none is present.
                    urlBuilder_.Append('?');
                    // Each parameter is appended only when not null, and each is followed by '&'
                    // so the next one can be joined without checking what came before.
                    if (page != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("page")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(page, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (page_items != null) {
                        // The wire name is "page-items" with a hyphen, unlike the underscore in
                        // the parameter name.
                        urlBuilder_.Append(System.Uri.EscapeDataString("page-items")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(page_items, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (filter != null) {
                        // Filter and order expressions are escaped as whole values, so spaces or
                        // operators in them cannot split the query string.
                        urlBuilder_.Append(System.Uri.EscapeDataString("$filter")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(filter, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (orderby != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("$orderby")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(orderby, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // This removes the last character, which is always the '?' or a trailing '&':
                    // with page 2 and page_items 50 the text ends "?page=2&page-items=50&" and
                    // becomes "?page=2&page-items=50"; with all four null, "attachments?" becomes
                    // "attachments".
                    urlBuilder_.Length--;

                    // Hook for rewriting urlBuilder_ (e.g. adding / override query string)
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    // The URL is taken after the builder hook, so query changes made there
                    // override or extend the ones built above.
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // As in the create call, this second hook sees the final RequestUri before
                    // sending.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The body is left on the connection until a branch reads it, which is why the
                    // response is only disposed in the finally below.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // The merged headers are shared by the success result and every exception,
                        // so callers see the same header set either way.
                        var parsedHeaders_ = new Dictionary<string, IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            parsedHeaders_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null) {
                            foreach (var item_ in response_.Content.Headers)
                                parsedHeaders_[item_.Key] = item_.Value;
                        }

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = ((int)response_.StatusCode);
                        // Only 200 is success here; unlike the create call there is no 202 branch,
                        // so a 202 falls through to the unexpected-status exception.
                        if (status_ == 200) {
                            // The body is read as a collection of Anonymous199 items, so a JSON
                            // array is expected for a successful list.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous199>>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            // A null collection throws, but an empty JSON array is not null, so a
                            // contact with no attachments returns an empty collection.
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            // The collection is returned as read, with no paging data beyond what
                            // the response headers carry.
                            return new ProxyResponse<System.Collections.Generic.ICollection<Anonymous199>>(status_, parsedHeaders_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400) {
                            // Error models for this call are a separate set of types from those
                            // used by the create call, even for the same status codes.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1432>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            throw new Common.HttpClient.ApiException<Response1432>("Bad request.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401) {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1433>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            throw new Common.HttpClient.ApiException<Response1433>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403) {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1434>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            throw new Common.HttpClient.ApiException<Response1434>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404) {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1435>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            throw new Common.HttpClient.ApiException<Response1435>("Not found. Unknown contact.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429) {
                            // A 429 is surfaced as a typed exception with no retry, the same as in
                            // the create call.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1436>(response_, parsedHeaders_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null) {
                                throw new Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, parsedHeaders_, null);
                            }
                            throw new Common.HttpClient.ApiException<Response1436>("Too many requests.", status_, objectResponse_.Text, parsedHeaders_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unlisted statuses, including 202, 409 and 422 for this call, end
                            // here with the raw body text or null.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, parsedHeaders_, null);
                        }
                    }
                    finally {
                        // The response is disposed after the collection has been fully read, since
                        // reading completes before the return leaves the try.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally {
                // The shared client is left open, as disposeClient_ stays false.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>
        /// Delete all attachments metadata for the contact
        /// This method can asynchronous, as the operation may require a long time to complete. Idempotency cannot be specified through HTTP header (for this method only) and use body parameter in order to reuse the generated Idempotencyguid. If this method receive a response with status code 202 (Request accepted), use retry-after response header to check the operation status. Otherwise you receive only error response, for status code different from 202.
        /// </summary>
        /// <returns>Contact attachments have been deleted.</returns>
        /// <exception cref="Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<ProxyResponse> V1_Contact_DeleteAllAttachmentsAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId)
        {
            // This overload adds no checks of its own; the idempotency key and ids go unchanged to
            // the overload that takes a token, with CancellationToken.None.
            return V1_Contact_DeleteAllAttachmentsAsync(x_Idempotency_Key, tenantId, contactId, System.Threading.CancellationToken.None);
        }
    }
}
