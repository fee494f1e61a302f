/*
 * Deletes a supplier address and lists a supplier's bank accounts over HTTP, and exposes a create
 * overload that only forwards to a token-taking variant. Each full method follows the same path.
 * It builds the URL from _baseUrl and escaped route values, then lets PrepareRequestAsync adjust
 * it twice. It sends with the shared _httpClient, merges the response headers and passes the
 * response to ProcessResponseAsync. It then maps the status code either to a ProxyResponse or to a
 * thrown ApiException. Only the documented success code returns, and every other status ends in an
 * exception.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
	using System = global::System;
	
	internal partial class Proxy : global::CalneLia.BusinessCloud.Common.NSwag.ProxyBase
	{
	    /// <summary>
	    /// Sends DELETE to v1/tenant/{tenantId}/suppliers/{supplierId}/addresses/{addressId} and
	    /// returns only the status and headers, because a successful delete carries no body.
	    /// </summary>
	    public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Suppliers_Addresses_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Guid addressId, global::System.Threading.CancellationToken cancellationToken)
	    {
	        var client_ = _httpClient;
	        // Never set to true, so the finally block leaves the shared client open for later
	        // calls on this instance.
	        var disposeClient_ = false;
	        try
	        {
	            using (var request_ = new global::System.Net.Http.HttpRequestMessage())
	            {
	                // Rejected before anything is built or sent; an empty string passes this check
	                // and is sent as an empty header value.
	                if (x_Idempotency_Key == null)
	                    throw new global::System.ArgumentNullException("x_Idempotency_Key");
	                
	                // TryAddWithoutValidation skips the header parser's format checks, so the key
	                // is sent as given.
	                request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
	                
	                request_.Method = new global::System.Net.Http.HttpMethod("DELETE");
	                
	                var urlBuilder_ = new global::System.Text.StringBuilder();
	                // With an empty _baseUrl the result is a relative path such as
	                // "v1/tenant/...", which HttpClient can only send if the client has a
	                // BaseAddress.
	                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
	                urlBuilder_.Append("v1/tenant/");
	                // Each route value is escaped on its own so that characters in a value cannot
	                // add extra path segments.
	                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
	                urlBuilder_.Append("/suppliers/");
	                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
	                urlBuilder_.Append("/addresses/");
	                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(addressId, global::System.Globalization.CultureInfo.InvariantCulture)));
	                
	                // The first hook receives the still-editable builder, so it can rewrite the
	                // URL before it is fixed below.
	                await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
	                
	                var url_ = urlBuilder_.ToString();
	                // RelativeOrAbsolute accepts both the full form with a base URL and the bare
	                // relative path produced when _baseUrl is empty.
	                request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
	                
	                // The second hook sees the final string after RequestUri is set; editing the
	                // builder from this point has no effect on the request.
	                await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
	                
	                // ResponseHeadersRead makes SendAsync return once the headers arrive, so the
	                // body is still streaming and must be read before the response is disposed in
	                // the finally block.
	                var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
	                // Never cleared, so the response is disposed on every exit, after the body has
	                // been read into the result or the exception.
	                var disposeResponse_ = true;
	                try
	                {
	                    // Response headers and content headers are kept in separate collections,
	                    // so they are merged here to give callers and exceptions one lookup.
	                    var headers_ = global::System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
	                    if (response_.Content != null && response_.Content.Headers != null)
	                    {
	                        // The indexer overwrites instead of adding, so a content header with
	                        // the same name as a response header wins and no duplicate-key error
	                        // occurs.
	                        foreach (var item_ in response_.Content.Headers)
	                            headers_[item_.Key] = item_.Value;
	                    }
	                    
	                    // Runs before the status is checked, so the hook sees error responses as
	                    // well as successful ones.
	                    await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
	                    
	                    var status_ = (int)response_.StatusCode;
	                    // Only 204 counts as success; a 200, even one with a body, falls through
	                    // to the final else branch and throws.
	                    if (status_ == 204)
	                    {
	                        return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
	                    }
	                    else
	                    if (status_ == 400)
	                    {
	                        // Each documented error code reads its own typed body. If the body
	                        // deserializes to null, for example a literal JSON null, a plain
	                        // ApiException is thrown in place of the typed one.
	                        var objectResponse_ = await ReadObjectResponseAsync<Response1072>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        // The typed exception carries both the raw text and the parsed object,
	                        // so callers can inspect the error model without parsing it again.
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1072>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	                    }
	                    else
	                    if (status_ == 401)
	                    {
	                        var objectResponse_ = await ReadObjectResponseAsync<Response1073>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1073>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	                    }
	                    else
	                    if (status_ == 403)
	                    {
	                        var objectResponse_ = await ReadObjectResponseAsync<Response1074>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1074>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	                    }
	                    else
	                    if (status_ == 404)
	                    {
	                        var objectResponse_ = await ReadObjectResponseAsync<Response1075>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1075>("Not found. Unknown address.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	                    }
	                    else
	                    if (status_ == 429)
	                    {
	                        var objectResponse_ = await ReadObjectResponseAsync<Response1076>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1076>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	                    }
	                    else
	                    {
	                        // Undocumented codes are not deserialized; the raw body text, or null
	                        // when there is no content, goes into the exception.
	                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
	                    }
	                }
	                finally
	                {
	                    // Runs after a return or a throw alike, so the body must already be in the
	                    // result or exception by then.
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
	
	    
	    /// <summary>
	    /// Forwards with CancellationToken.None, so a call made through this overload cannot be
	    /// cancelled.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous162>>> V1_Suppliers_BankAccounts_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid supplierId)
	    {
	        return V1_Suppliers_BankAccounts_GetAsync(filter, page, page_items, orderby, tenantId, supplierId, global::System.Threading.CancellationToken.None);
	    }
	
	    /// <summary>
	    /// Sends GET to v1/tenant/{tenantId}/suppliers/{supplierId}/bank-accounts with optional
	    /// query parameters and returns the deserialized collection along with the status and
	    /// headers.
	    /// </summary>
	    public virtual async global::System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous162>>> V1_Suppliers_BankAccounts_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid supplierId, global::System.Threading.CancellationToken cancellationToken)
	    {
	        var client_ = _httpClient;
	        var disposeClient_ = false;
	        try
	        {
	            using (var request_ = new global::System.Net.Http.HttpRequestMessage())
	            {
	                request_.Method = new global::System.Net.Http.HttpMethod("GET");
	                // Asks the server for JSON, which is the format ReadObjectResponseAsync
	                // deserializes below.
	                request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
	                
	                var urlBuilder_ = new global::System.Text.StringBuilder();
	                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
	                urlBuilder_.Append("v1/tenant/");
	                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
	                urlBuilder_.Append("/suppliers/");
	                urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(supplierId, global::System.Globalization.CultureInfo.InvariantCulture)));
	                urlBuilder_.Append("/bank-accounts");
	                // The '?' is always appended; the trim after the parameters removes it when no
	                // parameter is present.
	                urlBuilder_.Append('?');
	                if (filter != null)
	                {
	                    // Uri.EscapeDataString turns "$filter" into "%24filter" on the wire, and
	                    // the filter value is escaped so that '&' or '=' inside it cannot split
	                    // the query.
	                    urlBuilder_.Append(global::System.Uri.EscapeDataString("$filter")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(filter, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
	                }
	                if (page != null)
	                {
	                    // Only null skips a parameter, so page 0 is still sent as "page=0".
	                    urlBuilder_.Append(global::System.Uri.EscapeDataString("page")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
	                }
	                if (page_items != null)
	                {
	                    // The C# name page_items is sent as the hyphenated query key "page-items".
	                    urlBuilder_.Append(global::System.Uri.EscapeDataString("page-items")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(page_items, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
	                }
	                if (orderby != null)
	                {
	                    urlBuilder_.Append(global::System.Uri.EscapeDataString("$orderby")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderby, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
	                }
	                // Drops the last character, which is either the trailing '&' or the lone '?'.
	                // For example, with only page=2 the builder holds ".../bank-accounts?page=2&"
	                // and becomes "?page=2". With every parameter null, ".../bank-accounts?"
	                // becomes ".../bank-accounts".
	                urlBuilder_.Length--;
	                
	                // The same two-step hook order as the delete method: first on the editable
	                // builder, then on the final string.
	                await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);
	                
	                var url_ = urlBuilder_.ToString();
	                request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
	                
	                await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);
	                
	                var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
	                var disposeResponse_ = true;
	                try
	                {
	                    // Built the same way as in the delete method, with content headers
	                    // overriding response headers of the same name.
	                    var headers_ = global::System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
	                    if (response_.Content != null && response_.Content.Headers != null)
	                    {
	                        foreach (var item_ in response_.Content.Headers)
	                            headers_[item_.Key] = item_.Value;
	                    }
	                    
	                    await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
	                    
	                    var status_ = (int)response_.StatusCode;
	                    // Only 200 returns data. An empty JSON array yields an empty collection
	                    // and succeeds, but a null body throws below.
	                    if (status_ == 200)
	                    {
	                        // The whole list is read into memory while the response is still open,
	                        // before the finally block disposes it.
	                        var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<Anonymous162>>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        return new global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<System.Collections.Generic.ICollection<Anonymous162>>(status_, headers_, objectResponse_.Object);
	                    }
	                    else
	                    if (status_ == 400)
	                    {
	                        // 400 and the other error codes each map to their own response type,
	                        // so a catch block must name the exact ApiException<T> it expects.
	                        var objectResponse_ = await ReadObjectResponseAsync<Response1077>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1077>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	                    }
	                    else
	                    if (status_ == 401)
	                    {
	                        var objectResponse_ = await ReadObjectResponseAsync<Response1078>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1078>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	                    }
	                    else
	                    if (status_ == 403)
	                    {
	                        var objectResponse_ = await ReadObjectResponseAsync<Response1079>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1079>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	                    }
	                    else
	                    if (status_ == 404)
	                    {
	                        var objectResponse_ = await ReadObjectResponseAsync<Response1080>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        // For this listing a 404 signals that the tenant or supplier entity is
	                        // missing, not that the list is empty.
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1080>("Not Found. Entity doesn't exist", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	                    }
	                    else
	                    if (status_ == 429)
	                    {
	                        var objectResponse_ = await ReadObjectResponseAsync<Response1081>(response_, headers_, cancellationToken).ConfigureAwait(false);
	                        if (objectResponse_.Object == null)
	                        {
	                            throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
	                        }
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response1081>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
	                    }
	                    else
	                    {
	                        // Any other status, including other 2xx codes, ends here with the raw
	                        // text in the exception.
	                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
	                        throw new global::CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
	                    }
	                }
	                finally
	                {
	                    // Disposes the response on every exit, as in the delete method.
	                    if (disposeResponse_)
	                        response_.Dispose();
	                }
	            }
	        }
	        finally
	        {
	            // disposeClient_ is never set to true, so the shared client stays open after the
	            // call.
	            if (disposeClient_)
	                client_.Dispose();
	        }
	    }
	
	    /// <summary>
	    /// Forwards to the token-taking create overload with CancellationToken.None; the
	    /// idempotency key, body and route IDs are passed through unchanged.
	    /// </summary>
	    public virtual System.Threading.Tasks.Task<global::CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous163>> V1_Suppliers_BankAccounts_CreateAsync(string x_Idempotency_Key, Anonymous36 body, global::System.Guid tenantId, global::System.Guid supplierId)
	    {
	        return V1_Suppliers_BankAccounts_CreateAsync(x_Idempotency_Key, body, tenantId, supplierId, global::System.Threading.CancellationToken.None);
	    }
	}
}
