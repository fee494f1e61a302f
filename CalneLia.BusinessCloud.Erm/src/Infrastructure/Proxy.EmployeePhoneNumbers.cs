/*
 * Sends three employee operations to a tenant-scoped REST API over the HttpClient held in
 * _httpClient. The first updates part of a phone number with PATCH and a JSON body, and a 200
 * returns the updated object. The second deletes a phone number with DELETE, and the third
 * activates an employee with POST and an empty body; both succeed only on 204. Each operation has
 * a short overload that passes CancellationToken.None to the full one. The full overloads run in
 * one fixed order: check the idempotency key, set headers, body and method, build the URL, call
 * the base request hook twice, send, merge headers, call the base response hook, then map the
 * status code to a result or a typed ApiException.
 */
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 162 // Disable "CS0162 Unreachable code"
#pragma warning disable 219 // Disable "CS0219 Unreachable code"
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member"
#pragma warning disable 1573 // Disable "CS1573 Parameter has no matching param tag in the XML comment"
#pragma warning disable 465 // Disable "CS0465 Introducing a 'Finalize' method can interfere with destructor invocation."

#pragma warning disable 8603 // Possible null reference return.
#pragma warning disable 8625 // Cannot convert null literal to non-nullable reference type.

namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    internal partial class Proxy: global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {

        /// <summary>Updates an employee's phone number (partial).</summary>
        /// <returns>Phone number updated.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous121>> V1_Employees_PhoneNumbers_UpdateAsync(Anonymous14 body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Guid phoneNumberId)
        {
            // Passes CancellationToken.None, so the caller cannot cancel this request once it has
            // started.
            return V1_Employees_PhoneNumbers_UpdateAsync(body, x_Idempotency_Key, tenantId, employeeId, phoneNumberId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>Updates an employee's phone number (partial).</summary>
        /// <returns>Phone number updated.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous121>> V1_Employees_PhoneNumbers_UpdateAsync(Anonymous14 body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Guid phoneNumberId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client is borrowed from the proxy and not created here. disposeClient_ keeps its
            // false value in this method, so the outer finally leaves the shared client open for
            // later calls.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request is disposed when this using block ends. That happens after the
                // response has been handled, because every return and throw below sits inside the
                // block.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // This method is async, so the ArgumentNullException surfaces through the
                    // returned task when it is awaited, not at the call site. No header, body or
                    // network work has happened by then. Only null is rejected here.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");

                    // TryAddWithoutValidation adds the key without parsing it as a typed header
                    // value. Its boolean result is not checked, so a rejected add goes unnoticed.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // Newtonsoft turns a null body into the JSON literal null, which is still
                    // sent. The proxy's JsonSerializerSettings apply to every call, so body
                    // formatting is set in one place.
                    var json_ = global::Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    // StringContent defaults to text/plain with a UTF-8 charset, and the bytes are
                    // written in UTF-8.
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // Replacing ContentType with a bare application/json drops the charset
                    // parameter that StringContent added. The body bytes are still UTF-8.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
                    // The Accept header asks for JSON, which is what ReadObjectResponseAsync
                    // deserializes further down.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl); 
                    // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/phone-numbers/{phoneNumberId}"
                    urlBuilder_.Append("v1/tenant/");
                    // Each id is converted with the invariant culture and then escaped, so its
                    // text always forms exactly one path segment. Any reserved character in the
                    // converted text cannot split or end the segment.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(employeeId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/phone-numbers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(phoneNumberId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // This first hook receives the builder before the URL is fixed. Anything it
                    // appends or changes is therefore part of the string taken on the next line;
                    // moving the call after ToString would lose such edits.
                    await base.PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // With RelativeOrAbsolute an absolute URL is used as is. A relative one, which
                    // happens when _baseUrl is empty, is resolved by HttpClient against its
                    // BaseAddress, and the send fails if that is not set.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the final URL string and a request that already has its
                    // RequestUri, method, headers and content. This is the last point before
                    // sending.
                    await base.PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // With ResponseHeadersRead, SendAsync completes once the headers arrive and
                    // leaves the body as an unread stream. The response must therefore stay open
                    // until ReadObjectResponseAsync or ReadAsStringAsync below has consumed it.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The flag is set straight after the send, so the finally below sees it on
                    // every exit, whether by return or by exception.
                    var disposeResponse_ = true;
                    try
                    {
                        // The merged headers go into both the success result and every exception,
                        // so callers can inspect values such as rate-limit headers on failures
                        // too.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        // The indexer assignment replaces any earlier entry with the same name.
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            // Content headers are copied second, so a name present in both sets
                            // keeps the content-header value. Content-Type and Content-Length
                            // normally arrive here and not in response_.Headers.
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // The base response hook runs after the headers are merged and before the
                        // status is examined, so it sees every response, error codes included. If
                        // it throws, the finally still disposes the response.
                        await base.ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // The enum is cast to int so the branches compare plain numbers. For
                        // example, HttpStatusCode.OK becomes 200 and an unlisted 502 falls through
                        // to the last else.
                        var status_ = (int)response_.StatusCode;
                        // Only 200 counts as success for this update. A 204 or 201 from the server
                        // reaches the final branch and raises "The HTTP status code of the
                        // response was not expected (204)."
                        if (status_ == 200)
                        {
                            // ReadObjectResponseAsync returns both the deserialized Object and the
                            // raw Text. The Text is what gets passed to the exceptions below.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous121>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body deserializes to null, such as the JSON literal
                            // null, is treated as a failure rather than returned as an empty
                            // success.
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The result carries the status, the merged headers and the body
                            // object, but not the HttpResponseMessage, which is disposed right
                            // after.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous121>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each documented error code has its own payload type. The typed
                            // ApiException<Response685> carries the parsed object, so callers can
                            // catch a specific status by its type.
                            var objectResponse_ = await ReadObjectResponseAsync<Response685>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                // If an error body does not deserialize to an object, the untyped
                                // ApiException is thrown instead. A catch for
                                // ApiException<Response685> alone would miss this case.
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The message text is fixed for each status. The server's own detail
                            // travels in the Text and Object arguments.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response685>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response686>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response686>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response687>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response687>("Forbidden. Tenant or client is unknown/not active or caller does not have permission.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response688>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // A 404 here is described as an unknown phone number, even though the
                            // path also carries the tenant and employee ids.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response688>("Not found. Unknown phone number.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response689>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // 422 has a branch only in this update call. The delete and activate
                            // calls have no 422 branch and treat it as an unexpected status.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response689>("Unprocessable entity. Unable to update the phone number.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response690>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // A 429 is thrown like the other errors and nothing is retried here.
                            // Any backoff, for example based on the merged headers, is up to the
                            // caller.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response690>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unlisted statuses are not deserialized. The body is read as raw
                            // text, or left null when there is no content, so the exception still
                            // shows what the server sent.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The status number is built into the message; a 500, for example,
                            // gives "…was not expected (500)."
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on every path, after its body has been read in
                        // the branches above.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The borrowed client is left open here because disposeClient_ is false.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>Deletes the given phone number.</summary>
        /// <returns>Phone number deleted.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Employees_PhoneNumbers_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Guid phoneNumberId)
        {
            // Same delegation as the update call: a request started this way cannot be cancelled
            // by the caller.
            return V1_Employees_PhoneNumbers_DeleteAsync(x_Idempotency_Key, tenantId, employeeId, phoneNumberId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>Deletes the given phone number.</summary>
        /// <returns>Phone number deleted.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Employees_PhoneNumbers_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Guid phoneNumberId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The same borrowed client is used. As in the update call, disposeClient_ stays false,
            // so the client survives the outer finally.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // As in the update call, a null key faults the returned task before any
                    // request data is built.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");

                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // DELETE is sent with no content, so the request has no Content-Type or body.
                    // Only the Accept-less method, path and key header reach the server.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The URL is built exactly as in the update call. Only the method, the missing
                    // body and the accepted success code differ.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl); 
                    // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/phone-numbers/{phoneNumberId}"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(employeeId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/phone-numbers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(phoneNumberId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The builder hook runs before the URL is read, so its edits still count.
                    await base.PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The final-URL hook runs with the method and key header already set.
                    await base.PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // Headers-only completion again; the finally below must dispose the response
                    // once any error body has been read.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // A 204 often has content without a body, so this copy may add only a few
                        // headers or none.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // The base hook sees the response before the status decides its outcome,
                        // including a successful 204.
                        await base.ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // 204 is the only success code here. A 200 carrying a body is not accepted
                        // and ends in the unexpected-status exception.
                        if (status_ == 204)
                        {
                            // The non-generic ProxyResponse holds just the status and headers. Any
                            // body sent with the 204 is never read.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Delete errors use their own payload types, Response691 to
                            // Response695, separate from the update's types even for the same
                            // status.
                            var objectResponse_ = await ReadObjectResponseAsync<Response691>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                // An error body that deserializes to null falls back to the
                                // untyped ApiException, as in the update call.
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response691>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response692>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response692>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response693>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // For this call the 403 message names an unknown or inactive tenant
                            // and missing permissions, and does not mention the client.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response693>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response694>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The 404 message names the phone number, the last segment of the
                            // path.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response694>("Not found. Unknown phone number.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response695>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // As with update, there is no retry; the 429 surfaces to the caller as
                            // a typed exception.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response695>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // A status such as 409 or 500 lands here, and its raw text is kept in
                            // the exception.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed before the method returns or its exception
                        // propagates.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client stays open because disposeClient_ is false.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <summary>Activates the given employee. Idempotent.</summary>
        /// <returns>Employee activated.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Employees_ActivateAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId)
        {
            // Delegates with CancellationToken.None, so a caller who needs to cancel must use the
            // full overload.
            return V1_Employees_ActivateAsync(x_Idempotency_Key, tenantId, employeeId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>Activates the given employee. Idempotent.</summary>
        /// <returns>Employee activated.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Employees_ActivateAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Borrowed client again; this method never disposes it.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The key check comes first, as in the other calls, so a null key sends
                    // nothing.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");

                    // The same X-Idempotency-Key header is sent as with update and delete, with
                    // the value passed in unchanged.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The POST carries an empty body, and StringContent with a media type sends
                    // "application/json; charset=utf-8" with a length of zero. Unlike the update
                    // call, no Accept header is added.
                    request_.Content = new global::System.Net.Http.StringContent(string.Empty, global::System.Text.Encoding.UTF8, "application/json");
                    request_.Method = new global::System.Net.Http.HttpMethod("POST");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The same _baseUrl rule applies: it must end in '/' for "v1/tenant/" to join
                    // correctly.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl); 
                    // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/activate"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(employeeId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The activate path has only the tenant and employee segments plus a fixed
                    // "/activate" suffix, with no phone-number segment.
                    urlBuilder_.Append("/activate");

                    // The builder hook can still change the path before it is read on the next
                    // line.
                    await base.PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the final activate URL and the empty JSON content.
                    await base.PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The response returns as soon as its headers arrive, and its body is read
                    // only in the error branches.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // The headers are merged as before, with content headers winning on
                        // duplicate names.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // The response hook runs before the status check, so it also sees a
                        // successful activation.
                        await base.ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = (int)response_.StatusCode;
                        // Only 204 means activated. A 200, even with a body, is reported as an
                        // unexpected status.
                        if (status_ == 204)
                        {
                            // Only the status and headers are returned; nothing from the body is
                            // read on success.
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Activate errors map to Response696 through Response700, one type per
                            // documented status.
                            var objectResponse_ = await ReadObjectResponseAsync<Response696>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response696>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response697>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response697>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response698>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The 403 message matches the delete call's wording: unknown or
                            // inactive tenant, or missing permissions.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response698>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response699>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // For this call the 404 message says "Unknown entity" and does not
                            // name which id in the path was not found.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response699>("Not found. Unknown entity.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response700>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // A 429 ends in a typed exception; the request is not resent here.
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response700>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // For unlisted statuses the raw body, or null when there is no
                            // content, is kept so the caller still sees the server's reply.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on every exit, including the typed throws
                        // above.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // disposeClient_ is still false here, so the shared client remains usable for the
                // next call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
    }
}

#pragma warning restore  1591
#pragma warning restore  1573
#pragma warning restore  472
#pragma warning restore  114
#pragma warning restore  219
#pragma warning restore  1573
#pragma warning restore  162
#pragma warning restore  465
#pragma warning restore  108
#pragma warning restore  3016
#pragma warning restore  8603
#pragma warning restore  8625
