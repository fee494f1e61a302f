/*
 * Sends employee requests to a remote HTTP API over a shared HttpClient and turns each reply into
 * a ProxyResponse or an ApiException. Each async method builds an HttpRequestMessage, appends
 * escaped route values to _baseUrl, and hands the request to PrepareRequestAsync twice, first with
 * the URL builder and then with the final URL. It then sends the request, gathers response and
 * content headers, calls ProcessResponseAsync, and branches on the status code. Each operation has
 * one success status that returns: 204 for the employee update and 200 for reading a setting.
 * Every listed error status reads a typed body and throws, and any other status throws with the
 * raw text. The overloads without a CancellationToken forward to the full ones with
 * CancellationToken.None.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <summary>Update an employee.</summary>
        /// <returns>Successfully updated the employee.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V2_Employees_PutAsync(V2PutEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken)
        {
            // The client comes from the shared _httpClient field, and disposeClient_ stays false,
            // so the outer finally leaves it open for later calls; this method never takes
            // ownership of the client.
            var httpClient_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The using block disposes the request, and with it the StringContent attached
                // below, on every exit path, including the exceptions thrown for error statuses.
                using (var httpRequestMessage_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The idempotency key is required: null throws ArgumentNullException before
                    // anything is sent, while an empty string is not rejected here.
                    // TryAddWithoutValidation adds the header without format checks.
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    else
                        httpRequestMessage_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));

                    // The body is serialized with Newtonsoft.Json using the class's
                    // JsonSerializerSettings. The Content-Type is then set to application/json,
                    // replacing the text/plain with charset header that StringContent sets by
                    // default; the text is still encoded as UTF-8.
                    var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    httpRequestMessage_.Content = content_;
                    // Unlike the setting read, this request sets no Accept header.
                    httpRequestMessage_.Method = new System.Net.Http.HttpMethod("PUT");

                    var urlBuilder_ = new System.Text.StringBuilder();
                    // _baseUrl is prepended as it stands with no separator, and the path below has
                    // no leading slash, so a base must end in a slash to join correctly. If
                    // _baseUrl is null or empty, the result is a relative URL such as
                    // v2/tenant/{tenantId}/employees/{employeeId}.
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v2/tenant/{tenantId}/employees/{employeeId}"
                    urlBuilder_.Append("v2/tenant/");
                    // EscapeDataString percent-encodes each route value so it stays a single path
                    // segment; the text comes from ConvertToString with the invariant culture, so
                    // it does not vary with the thread's culture.
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(employeeId, System.Globalization.CultureInfo.InvariantCulture)));

                    // The first PrepareRequestAsync call gets the StringBuilder while the URL can
                    // still change, so anything it appends or edits ends up in the request URI.
                    // Edits made to the builder after ToString below would be lost.
                    await PrepareRequestAsync(httpClient_, httpRequestMessage_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both forms: an absolute URL when _baseUrl holds a
                    // scheme and host, or otherwise a relative one that HttpClient resolves
                    // against its BaseAddress when sending.
                    httpRequestMessage_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // The second PrepareRequestAsync overload sees the final URL string after
                    // RequestUri is set, so it can adjust the message but no longer the builder.
                    await PrepareRequestAsync(httpClient_, httpRequestMessage_, url_, cancellationToken).ConfigureAwait(false);

                    // With ResponseHeadersRead, SendAsync returns as soon as headers arrive and
                    // leaves the body unread on the connection. The response must stay alive until
                    // a branch below has read the body, which is why disposal waits for the
                    // finally block.
                    var response_ = await httpClient_.SendAsync(httpRequestMessage_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Nothing in this method sets the flag to false, so the finally below always
                    // disposes the response.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers are copied first and content headers second into one
                        // dictionary. The indexer overwrites, so a name present in both keeps the
                        // content header's values.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content or its headers may be absent, and then only the response headers
                        // are collected.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync runs on every response, errors included, after
                        // headers are collected and before the status code is read.
                        await ProcessResponseAsync(httpClient_, response_, cancellationToken).ConfigureAwait(false);
                        var status_ = (int)response_.StatusCode;

                        // Only 204 counts as success for this update, and the result carries
                        // status and headers with no body. Any other 2xx, such as 200, falls
                        // through to the final branch and throws.
                        if (status_ == 204)
                        {
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // For 400 the body is read as Response726. If the object comes back
                            // null, a plain ApiException is thrown with the raw text; otherwise
                            // ApiException<Response726> carries the parsed object. The 401, 403,
                            // 404, 422 and 429 branches below repeat this pattern with their own
                            // body types and messages.
                            var objectResponse_ = await ReadObjectResponseAsync<Response726>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response726>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response727>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response727>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response728>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response728>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response729>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response729>("Not found. Unknown employee.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            // 422 has its own branch in this update, unlike the setting read
                            // below, where a 422 goes to the fallback.
                            var objectResponse_ = await ReadObjectResponseAsync<Response730>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response730>("Unprocessable entity. Unable to update the employee.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response731>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response731>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status not listed above, for example 500, reads the body as
                            // plain text, or null when there is no content. It throws an
                            // ApiException whose message includes the code, giving "(500)" in that
                            // case.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // This runs after any return or throw in the branches above, so the
                        // streamed response is released in every case.
                        if (disposeResponse_) response_.Dispose();
                    }
                }
            }
            finally
            {
                // With disposeClient_ left false, this check never disposes the shared client.
                if (disposeClient_) httpClient_.Dispose();
            }
        }

        /// <summary>Get an employee setting.</summary>
        /// <param name="key">Key of the setting.</param>
        /// <returns>Setting object.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetEmployeeSettingByKeyResponseModel>> V1_Employees_GetSettingByKeyAsync(System.Guid tenantId, System.Guid employeeId, string key)
        {
            // Forwards with CancellationToken.None, so a call through this overload cannot be
            // cancelled by the caller.
            return V1_Employees_GetSettingByKeyAsync(tenantId, employeeId, key, System.Threading.CancellationToken.None);
        }

        /// <summary>Get an employee setting.</summary>
        /// <param name="key">Key of the setting.</param>
        /// <returns>Setting object.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetEmployeeSettingByKeyResponseModel>> V1_Employees_GetSettingByKeyAsync(System.Guid tenantId, System.Guid employeeId, string key, System.Threading.CancellationToken cancellationToken)
        {
            // Unlike the idempotency key check in the update, key is validated before the client
            // is read or a request is built, so a null key throws without any network activity. An
            // empty key is not rejected.
            if (key == null)
                throw new System.ArgumentNullException("key");

            var httpClient_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var httpRequestMessage_ = new System.Net.Http.HttpRequestMessage())
                {
                    // This request has no body, so no Content-Type is set; only Accept asks for
                    // JSON.
                    httpRequestMessage_.Method = new System.Net.Http.HttpMethod("GET");
                    httpRequestMessage_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    // The same joining rule as the update applies: _baseUrl needs a trailing
                    // slash, and an empty base yields a relative URL.
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/setting/{key}"
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(employeeId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/setting/");
                    // The key is escaped too, so a key containing a slash or a question mark is
                    // sent as %2F or %3F inside the setting segment instead of changing the route
                    // or starting a query.
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(key, System.Globalization.CultureInfo.InvariantCulture)));

                    // This is the same two-stage preparation as the update: the builder can still
                    // be edited here, and after ToString only the final string is passed on.
                    await PrepareRequestAsync(httpClient_, httpRequestMessage_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    httpRequestMessage_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(httpClient_, httpRequestMessage_, url_, cancellationToken).ConfigureAwait(false);

                    // Headers-only completion again means the body stays unread until a branch
                    // reads it, so the response is disposed only in the finally block.
                    var response_ = await httpClient_.SendAsync(httpRequestMessage_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Content headers are merged after response headers, so on a duplicate
                        // name the content header's values win.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // ProcessResponseAsync sees every response before the status is checked,
                        // errors included.
                        await ProcessResponseAsync(httpClient_, response_, cancellationToken).ConfigureAwait(false);
                        var status_ = (int)response_.StatusCode;

                        // 200 is the only success here. The body is read as
                        // V1GetEmployeeSettingByKeyResponseModel, and if the read yields a null
                        // object the method throws instead of returning a ProxyResponse without a
                        // value.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<V1GetEmployeeSettingByKeyResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetEmployeeSettingByKeyResponseModel>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // The error statuses 400, 401, 403, 404 and 429 follow the same
                            // typed-body pattern as the update, using Response732 through
                            // Response736. There is no 422 branch here, so a 422 reaches the
                            // fallback.
                            var objectResponse_ = await ReadObjectResponseAsync<Response732>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response732>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response733>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response733>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response734>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response734>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            // A 404 uses one body type whether the employee or the setting is
                            // missing; callers have to inspect the parsed object or the text to
                            // tell the two apart.
                            var objectResponse_ = await ReadObjectResponseAsync<Response735>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response735>("Not found. Unknown employee or setting.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response736>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response736>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unlisted statuses, including 204 or 422, read the raw text and throw
                            // an ApiException naming the code.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // This runs on return and on every throw, so the streamed response is
                        // always released.
                        if (disposeResponse_) response_.Dispose();
                    }
                }
            }
            finally
            {
                // disposeClient_ is never set to true, so the shared client stays open here as
                // well.
                if (disposeClient_) httpClient_.Dispose();
            }
        }

        /// <summary>Update an employee setting.</summary>
        /// <returns>Successfully updated employee setting.</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Employees_UpdateSettingAsync(V1UpdateEmployeeSettingByKeyRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, string key)
        {
            // Forwards to the overload that also takes a CancellationToken, passing
            // CancellationToken.None, so the call cannot be cancelled from this entry point.
            return V1_Employees_UpdateSettingAsync(body, x_Idempotency_Key, tenantId, employeeId, key, System.Threading.CancellationToken.None);
        }
    }
}
