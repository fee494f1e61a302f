/*
 * Sends update and delete requests for an employee's registration number to a tenant-scoped REST
 * endpoint, and turns each HTTP reply into a typed result or an exception. Each call builds one
 * HttpRequestMessage and appends the base URL and escaped path segments. It lets the two
 * PrepareRequestAsync hooks adjust the request, then sends it on the shared _httpClient. Response
 * and content headers are copied into one dictionary that goes into every result and exception.
 * Only the documented success code returns a ProxyResponse; every other status, including ones the
 * code does not expect, ends in an ApiException carrying the status, the raw body text when read,
 * and the headers.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    using System = global::System;

    internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <param name="x_Idempotency_Key">Required to be set when using POST, PUT or DELETE methods.</param>
        /// <param name="tenantId">The unique identifier of the tenant.</param>
        /// <param name="employeeId">The unique identifier of the employee.</param>
        /// <param name="registrationNumberId">The unique identifier of the registration number.</param>
        /// <returns>Update successful. Returns the updated registration number.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous117>> V1_Employees_RegistrationNumbers_UpdateAsync(Anonymous12 body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Guid registrationNumberId, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client is the proxy's shared field, not a per-call instance; disposeClient_ is
            // set to false here and not changed, so the outer finally leaves the client open for
            // later calls.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The using block disposes the request message when the call ends, whether it
                // returns or throws; disposing the message also disposes the JSON content attached
                // to it.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // A null key fails at once with ArgumentNullException, before any
                    // serialization, URL building or network traffic; an empty string passes this
                    // check.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    // TryAddWithoutValidation skips header-format checks and reports failure by
                    // returning false instead of throwing; that return value is not checked here.
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // The body is serialized with the proxy's shared JsonSerializerSettings; a
                    // null body becomes the JSON literal null and is still sent.
                    var json_ = Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
                    var content_ = new global::System.Net.Http.StringContent(json_);
                    // StringContent defaults to a text/plain media type, so the content type is
                    // replaced with application/json for the server to read the payload as JSON.
                    content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    // Method, content and Accept header are all set before the URL is built, so
                    // the first PrepareRequestAsync hook already sees a complete request apart
                    // from its URI.
                    request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The base URL is appended as is, with no separator added, so it needs a
                    // trailing slash. For example, a base of "api/" yields "api/v1/tenant/...",
                    // while a base of "api" would yield "apiv1/tenant/...".
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/registration-numbers/{registrationNumberId}"
                    urlBuilder_.Append("v1/tenant/");
                    // Each id is formatted with the invariant culture and then escaped, so a
                    // segment can't add extra path separators or a query string to the route.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(employeeId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/registration-numbers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(registrationNumberId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // This first hook receives the mutable StringBuilder, so it can still edit the
                    // URL before it is turned into a string and a Uri.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts a relative URL when _baseUrl is null or empty;
                    // HttpClient then resolves it against its own BaseAddress when sending.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the final URL string and a request whose RequestUri is
                    // already set.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // ResponseHeadersRead makes SendAsync return once the headers arrive, leaving
                    // the body to be read later by ReadObjectResponseAsync or ReadAsStringAsync.
                    // The response therefore stays open until the finally block below.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // The flag stays true on every path in this method, so the response is
                    // disposed after success, after a typed error and after any exception.
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers are keyed by name. Content headers are copied after the response
                        // headers, so a name present in both keeps the content header's value.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // The null checks let a response with no content still produce a header
                        // dictionary.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // The hook runs before the status is read, so it sees every response,
                        // successful or not, and can throw before any body parsing.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        var status_ = (int)response_.StatusCode;
                        // 200 is the only success code for the update. A 204 No Content reply, for
                        // example, passes every check below and ends in the final
                        // unexpected-status exception.
                        if (status_ == 200)
                        {
                            // ReadObjectResponseAsync returns both the parsed object and the raw
                            // text; the text is kept so exceptions can carry the original body.
                            var objectResponse_ = await ReadObjectResponseAsync<Anonymous117>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 reply with no parsed object is treated as a failure instead of
                            // returning a ProxyResponse that holds null.
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The result carries the status code, the merged headers and the
                            // updated registration number.
                            var result_ = new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous117>(status_, headers_, objectResponse_.Object);
                            return result_;
                        }
                        // Each error code is parsed into its own response type. If parsing yields
                        // no object, a plain ApiException with the raw text is thrown instead of
                        // the typed one, so handlers catching ApiException<Response660> do not see
                        // that case.
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response660>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The typed exception exposes the parsed error object alongside the
                            // status, raw text and headers.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response660>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response661>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response661>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response662>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response662>("Forbidden. Tenant or client is unknown/not active or caller does not have permission.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response663>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response663>("Not found. Unknown registration number.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        // 422 is mapped only for the update; the delete method has no branch for
                        // it.
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response664>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response664>("Unprocessable entity. Unable to update the registration number.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response665>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response665>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Although this else belongs to the 429 check, every earlier branch
                            // returns or throws, so any other status ends here. A 500 reply, for
                            // example, gives the message "The HTTP status code of the response was
                            // not expected (500)." along with the body read as plain text, or null
                            // when there is no content.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on every exit. A returned ProxyResponse keeps
                        // only the status, headers and parsed object, not the open response.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The flag is false, so the shared client is not disposed here.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <param name="x_Idempotency_Key">Required to be set when using POST, PUT or DELETE methods.</param>
        /// <param name="tenantId">The unique identifier of the tenant.</param>
        /// <param name="employeeId">The unique identifier of the employee.</param>
        /// <param name="registrationNumberId">The unique identifier of the registration number.</param>
        /// <returns>Delete successful.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Employees_RegistrationNumbers_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Guid registrationNumberId)
        {
            // This overload forwards with CancellationToken.None, so a call made through it cannot
            // be cancelled by the caller.
            return V1_Employees_RegistrationNumbers_DeleteAsync(x_Idempotency_Key, tenantId, employeeId, registrationNumberId, global::System.Threading.CancellationToken.None);
        }

        /// <param name="x_Idempotency_Key">Required to be set when using POST, PUT or DELETE methods.</param>
        /// <param name="tenantId">The unique identifier of the tenant.</param>
        /// <param name="employeeId">The unique identifier of the employee.</param>
        /// <param name="registrationNumberId">The unique identifier of the registration number.</param>
        /// <returns>Delete successful.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Employees_RegistrationNumbers_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid employeeId, global::System.Guid registrationNumberId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Client handling matches the update method: the shared field is used and the flag
            // keeps it from being disposed.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The same null check on the idempotency key runs before anything is sent; an
                    // empty key still passes.
                    if (x_Idempotency_Key == null)
                        throw new global::System.ArgumentNullException("x_Idempotency_Key");
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, global::System.Globalization.CultureInfo.InvariantCulture));
                    // DELETE sends no content and sets no Accept header, unlike the update, which
                    // sends a JSON body and asks for JSON back.
                    request_.Method = new global::System.Net.Http.HttpMethod("DELETE");

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // The same base URL rule applies: a base without a trailing slash runs
                    // straight into "v1/tenant/".
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "v1/tenant/{tenantId}/employees/{employeeId}/registration-numbers/{registrationNumberId}"
                    urlBuilder_.Append("v1/tenant/");
                    // Tenant, employee and registration-number ids form the same path as the
                    // update, so both operations address the same resource.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/employees/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(employeeId, global::System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/registration-numbers/");
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(registrationNumberId, global::System.Globalization.CultureInfo.InvariantCulture)));

                    // The first hook can still change the URL through the StringBuilder before it
                    // is fixed.
                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    // A relative URL is allowed here too and is resolved by HttpClient against its
                    // BaseAddress.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // The second hook sees the final URL and a request with RequestUri set.
                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    // The body is not buffered; the finally block below disposes the response once
                    // the status has been handled.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Content headers overwrite response headers that share a name, as in the
                        // update method.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        // The response hook runs before any status check, for every reply.
                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);
                        var status_ = (int)response_.StatusCode;
                        // 204 is the only success code for the delete. A 200 reply, even with a
                        // body, passes every check below and ends in the final unexpected-status
                        // exception. The success result holds only the status and headers; no body
                        // is read.
                        if (status_ == 204)
                        {
                            // ProxyResponse without a type argument is used because the delete
                            // returns no object.
                            var result_ = new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse(status_, headers_);
                            return result_;
                        }
                        // Error mapping mirrors the update but uses its own response types, even
                        // where the messages match, and has no 422 branch.
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response666>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // When the 400 body parses, callers get the typed error object;
                            // otherwise the plain ApiException above carries the raw text.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response666>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response667>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response667>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response668>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            // The 403 text differs from the update's wording, but the parsing and
                            // the throw follow the same pattern.
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response668>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response669>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response669>("Not found. Unknown registration number.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response670>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response670>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            // Any status without a branch ends here. A 422 from the delete, for
                            // example, gives "The HTTP status code of the response was not
                            // expected (422)." with the raw body text.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed after a success, a typed error or an unexpected
                        // status alike.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The shared client stays open because the flag is false.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <param name="tenantId">The unique identifier of the tenant.</param>
        /// <param name="employeeId">The unique identifier of the employee.</param>
        /// <returns>Retrieve successful. Returns all employee phone numbers for the provided tenantId and employeeId based on the pagination provided.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<global::System.Collections.Generic.ICollection<Anonymous118>>> V1_Employees_PhoneNumbers_GetAsync(string filter, int? page, int? page_items, string orderby, global::System.Guid tenantId, global::System.Guid employeeId)
        {
            // This overload passes CancellationToken.None to the overload that takes a token, with
            // filter, page, page_items and orderby forwarded unchanged.
            return V1_Employees_PhoneNumbers_GetAsync(filter, page, page_items, orderby, tenantId, employeeId, global::System.Threading.CancellationToken.None);
        }
    }
}
