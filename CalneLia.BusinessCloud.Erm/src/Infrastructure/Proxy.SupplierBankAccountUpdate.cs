/*
 * Calls a tenant-scoped HTTP API for supplier bank accounts and supplier registration numbers,
 * using the shared `_httpClient`, `_baseUrl` and `JsonSerializerSettings` inherited from
 * `ProxyBase`. The full async methods all follow one sequence. They check the idempotency key,
 * build an `HttpRequestMessage`, compose the URL from escaped GUID path segments, run the
 * `PrepareRequestAsync` hooks and send the request. They then collect headers, run
 * `ProcessResponseAsync`, and map the status code to a `ProxyResponse` or a thrown `ApiException`.
 * Overloads without a token forward to the full version with `CancellationToken.None`. The success
 * status and the set of mapped error statuses differ per operation, and each error status has its
 * own response type.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
#pragma warning disable
// ReSharper disable InconsistentNaming

    internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <summary>Update a supplier bank account record</summary>
        /// <returns>Status 200</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous165>> V1_Suppliers_BankAccounts_UpdateAsync(Anonymous37 body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Guid bankAccountId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client is the shared instance from the base class. `disposeClient_` stays false,
            // so the outer finally never disposes it and the client outlives each call.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The using block disposes the request, together with any content attached to it,
                // when the block exits, whether the method returns or throws.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Only null is rejected, and this happens before any URL or network work. An
                    // empty string passes this check and is still added as the header value.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    // `TryAddWithoutValidation` skips header-format checks, so the converted key
                    // text is sent as is rather than rejected for unusual characters.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                
                    // The body is serialized with the shared Newtonsoft settings. A null body
                    // serializes to the JSON literal null and is still sent as a PATCH payload.
                    var content_ = new global::System.Net.Http.StringContent(global::Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
                    // This replaces the `StringContent` default of text/plain with
                    // application/json. The parsed value carries no charset parameter.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    // The method is built from its string name. Any change here must still match
                    // the route, which accepts PATCH for updates.
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v1/tenant/");
                    // `EscapeDataString` keeps each converted id inside a single path segment, so
                    // characters such as '/' or '?' in the text could not split or end the path.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/bank-accounts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(bankAccountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The first hook receives the still-editable `StringBuilder`, so it can
                    // rewrite the URL. Builder changes made after `ToString` on the next line
                    // would not reach the request.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    var url_ = urlBuilder_.ToString();
                    // `RelativeOrAbsolute` accepts both an absolute URL (base URL set) and a
                    // relative one (empty base). `RequestUri` is set before the second hook runs.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    // The second hook sees the final string URL with `RequestUri` already
                    // assigned. It can still change headers or the URI on the request itself.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
                    // `ResponseHeadersRead` makes `SendAsync` return once headers arrive. The body
                    // is read later by the status branches, so the response must stay alive until
                    // the finally below.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Nothing in this method clears `disposeResponse_`, so the finally disposes
                    // the response on every path, after any body read or exception.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers and content headers are merged into one dictionary,
                        // which uses the default case-sensitive string keys. Content headers are
                        // copied second, so they overwrite any same-named response header entry.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
                        
                        // This hook runs after the header snapshot but before the status code is
                        // examined, so it sees every response, including error ones.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        // The enum is cast to int so that any numeric code, including ones with no
                        // named `HttpStatusCode` member, can be compared and reported.
                        var status_ = (int)response_.StatusCode;
                        // Only 200 counts as success for the update. A 201 or 204 from the server
                        // falls through to the unexpected-status branch and throws.
                        if(status_ == 200)
                        {
                            // `ReadObjectResponseAsync` supplies both the deserialized `Object`
                            // and the raw `Text`. The text is what gets attached to any exception
                            // built from this branch.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous165>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 response whose body yields no object is treated as an error,
                            // not returned as an empty success. The raw text is kept for
                            // diagnosis.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The success result bundles the status code, the merged header
                            // dictionary and the deserialized `Anonymous165` payload.
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous165>(status_, headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            // Each error status deserializes into its own response type.
                            // `Response1092` is used only for a 400 from the update call.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1092>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The generic `ApiException` carries the parsed error object. When the
                            // body did not deserialize, the check above throws the non-generic
                            // type instead, so catching only the generic form misses that case.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1092>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1093>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The 401, 403, 404 and 429 branches repeat the 400 pattern, each with
                            // its own response type and message. Only the status code and the
                            // error type distinguish them for callers.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1093>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1094>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1094>("Forbidden. Tenant or client is unknown/not active or caller does not have permission.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1095>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1095>("Not found. Unknown bank account.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1096>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1096>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status not matched above ends here. The body is read as plain
                            // text when content exists, for example producing the message "The
                            // HTTP status code of the response was not expected (500)."
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposing the response here releases the streamed connection. This is
                        // safe because every branch has finished reading the body before control
                        // reaches the finally.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // `disposeClient_` is never set to true in this method, so the shared client is
                // left open for later calls.
                if (disposeClient_)
                    client_.Dispose();
            }
        }




        /// <summary>Delete a supplier bank account record</summary>
        /// <returns>Status 204</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual  global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Suppliers_BankAccounts_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Guid bankAccountId)
        {
            // The forwarded call passes `CancellationToken.None`, so a delete started through this
            // overload cannot be cancelled by the caller.
            return V1_Suppliers_BankAccounts_DeleteAsync(x_Idempotency_Key, tenantId, supplierId, bankAccountId, global::System.Threading.CancellationToken.None);
        }

        /// <summary>Delete a supplier bank account record</summary>
        /// <returns>Status 204</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Suppliers_BankAccounts_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Guid bankAccountId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The delete follows the same client handling as the update: the shared client is used
            // and never disposed by the method.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // As with the update, a null key throws before any request setup, while an
                    // empty key is sent.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                
                    // A DELETE is sent with no content, so no body or content type is set on the
                    // request.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The URL rules match the update exactly: the base must end with '/', and each
                    // GUID becomes one escaped path segment under tenant, suppliers and
                    // bank-accounts.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v1/tenant/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/suppliers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/bank-accounts/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(bankAccountId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    // The hook order is the same: the builder hook first, then the URL is frozen
                    // and the string hook runs with `RequestUri` already set.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
                    // Headers-only completion applies here too. Error branches read the body
                    // afterwards, before the finally disposes the response.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Same header merge as the update: content headers written last win on
                        // duplicate keys.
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
                        // Only 204 is success for the delete. The body is never read and the
                        // result carries just the status and headers, while a 200 from the server
                        // would throw as unexpected.
                        if(status_ == 204)
                        {
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                        }
                        else
                        if (status_ == 400)
                        {
                            // The delete's error types are distinct from the update's.
                            // `Response1097` is used only for a 400 here.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1097>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1097>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1098>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1098>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1099>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The 403 message differs from the update's, which also mentions an
                            // unknown client. Both are fixed strings chosen per operation.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1099>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1100>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1100>("Not found. Unknown bank account.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 409)
                        {
                            // 409 is mapped only for the delete. It signals that the server
                            // refused to remove this bank account, and its body is parsed into
                            // `Response1101`.
                            var objectResponse_ = await ReadObjectResponseAsync<Response1101>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // Callers that need to distinguish a refused delete from other
                            // failures can catch `ApiException<Response1101>` or check the status
                            // code for 409.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1101>("Conflict. Bank account cannot be deleted.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response1102>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1102>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Unmapped statuses, including 200 for a delete, read the body as text
                            // if present and throw with the code in the message.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is always disposed here, after the error body has been
                        // consumed or when the 204 result is returned.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // As in the update, this condition never holds, so the client survives the call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }




        /// <summary>List supplier registration number records</summary>
        /// <returns>Status 200</returns>
        /// <exception cref="global::CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual  global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous166>>> V1_Suppliers_RegistrationNumbers_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid supplierId)
        {
            // The filter, paging and ordering arguments are forwarded unchanged, nulls included,
            // with `CancellationToken.None`. The overload adds no defaults of its own.
            return V1_Suppliers_RegistrationNumbers_GetAsync(filter, page, page_items, orderby, tenantId, supplierId, global::System.Threading.CancellationToken.None);
        }
    }

#pragma warning restore 1591
// ReSharper restore InconsistentNaming
}
