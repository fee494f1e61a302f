namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
    {
        /// <summary>
        /// v2_Client_EmailAddresses_Create
        /// </summary>
        /// <summary>
        /// Create a new email address for a client. The success response provides a URL to the client profile where the email address can be further managed.
        /// </summary>
        /// <returns>Successful operation. The response provides a URL pointing to where the client can be viewed and managed.</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response131&gt;">Bad request.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response132&gt;">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response133&gt;">Forbidden. Tenant is unknown or inactive, or caller does not have permissions.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response134&gt;">Unprocessable entity. Unable to create record.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response135&gt;">Too many requests.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<RecordCreated>> V2_Client_EmailAddresses_CreateAsync(string x_Idempotency_Key, V1CreateEmailAddressForAnEntityRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    if (x_Idempotency_Key == null)
                        throw new System.ArgumentNullException("x_Idempotency_Key");
                    
                    request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));
                    
                    var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings));
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    request_.Content = content_;
                    request_.Method = new System.Net.Http.HttpMethod("POST");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v2/tenant/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(clientId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/email-addresses");

                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = ((int)response_.StatusCode);
                        if (status_ == 201)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<RecordCreated>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<RecordCreated>(status_, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response131>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response131>("Bad request.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response132>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response132>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response133>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response133>("Forbidden. Tenant is unknown or inactive, or caller does not have permissions.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 422)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response134>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response134>("Unprocessable entity. Unable to create record.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response135>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response135>("Too many requests.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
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

        /// <summary>
        /// v2_Client_EmailAddresses_GetById
        /// </summary>
        /// <summary>
        /// Retrieve the details of an email address based on the email address identifier
        /// </summary>
        /// <returns>Successful operation</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response136&gt;">Bad request.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response137&gt;">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response138&gt;">Forbidden. Tenant is unknown or inactive, or caller does not have permission.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response139&gt;">Not found. Unknown email address.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response140&gt;">Too many requests.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetClientEmailAddressResponseModel>> V2_Client_EmailAddresses_GetByIdAsync(System.Guid tenantId, System.Guid clientId, System.Guid emailAddressId)
        {
            return V2_Client_EmailAddresses_GetByIdAsync(tenantId, clientId, emailAddressId, System.Threading.CancellationToken.None);
        }

        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <summary>
        /// Retrieve the details of an email address based on the email address identifier
        /// </summary>
        /// <returns>Successful operation</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response136&gt;">Bad request.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response137&gt;">Unauthorized. Caller is not authenticated with SolviVan.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response138&gt;">Forbidden. Tenant is unknown or inactive, or caller does not have permission.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response139&gt;">Not found. Unknown email address.</exception>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException&lt;Response140&gt;">Too many requests.</exception>
        public virtual async System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetClientEmailAddressResponseModel>> V2_Client_EmailAddresses_GetByIdAsync(System.Guid tenantId, System.Guid clientId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("v2/tenant/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/clients/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(clientId, System.Globalization.CultureInfo.InvariantCulture)));
                    urlBuilder_.Append("/email-addresses/");
                    urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(emailAddressId, System.Globalization.CultureInfo.InvariantCulture)));

                    await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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

                        await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

                        var status_ = ((int)response_.StatusCode);
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<V1GetClientEmailAddressResponseModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<V1GetClientEmailAddressResponseModel>(status_, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object);
                        }
                        else
                        if (status_ == 400)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response136>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response136>("Bad request.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 401)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response137>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response137>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 403)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response138>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response138>("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 404)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response139>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response139>("Not found. Unknown email address.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object, null);
                        }
                        else
                        if (status_ == 429)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<Response140>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
                            }
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response140>("Too many requests.", status_, objectResponse_.Text, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, objectResponse_.Object, null);
                        }
                        else
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", status_, responseData_, (System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>>)headers_, null);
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

        /// <summary>
        /// v2_Client_EmailAddresses_Update
        /// </summary>
        /// <summary>
        /// Replace the details of an email address for a client. Any parameters that have default values must be specified, even if not making changes to them. Failure to do so will result in them being replaced with the default values
        /// </summary>
        /// <returns>Successful operation</returns>
        /// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous70>> V2_Client_EmailAddresses_UpdateAsync(V1UpdateEmailAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid emailAddressId)
        {
            return V2_Client_EmailAddresses_UpdateAsync(body, x_Idempotency_Key, tenantId, clientId, emailAddressId, System.Threading.CancellationToken.None);
        }
    }
}
