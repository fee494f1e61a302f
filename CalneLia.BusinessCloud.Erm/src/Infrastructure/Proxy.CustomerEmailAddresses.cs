/*
 * Sends HTTP requests that read, update and delete a single email address of a customer within a
 * tenant, as members of the partial Proxy class. Each full method builds a URL from the shared
 * _baseUrl plus a path holding three escaped ids. It passes the request to PrepareRequestAsync
 * twice, sends it through the shared _httpClient, lets ProcessResponseAsync see the response, and
 * then maps the status code either to a returned ProxyResponse or to a thrown ApiException. Update
 * serializes its body with the shared JsonSerializerSettings and requires an idempotency key
 * header. The overloads without a token forward to the full ones with CancellationToken.None.
 */
namespace CalneLia.BusinessCloud.Erm.Infrastructure
{
	using System = global::System;

	internal partial class Proxy : CalneLia.BusinessCloud.Common.NSwag.ProxyBase
	{
		/// <summary>
		/// Gets an email address for a specific customer
		/// </summary>
		/// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
		public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous130>> V1_Customer_EmailAddresses_GetByIdAsync(global::System.Guid tenantId, global::System.Guid customerId, global::System.Guid emailAddressId, global::System.Threading.CancellationToken cancellationToken)
		{
			// The client comes from the shared _httpClient field and disposeClient_ stays false,
			// so the outer finally block leaves it open for later calls on the same proxy.
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				// The request message is disposed when this block ends, which is after the
				// response has been fully handled.
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					request_.Method = new global::System.Net.Http.HttpMethod("GET");
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var urlBuilder_ = new global::System.Text.StringBuilder();
						if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					// Operation Path: "v1/tenant/{tenantId}/customers/{customerId}/email-addresses/{emailAddressId}"
					urlBuilder_.Append("v1/tenant/");
					// Each id is converted with the invariant culture and then escaped as one path
					// segment, so any '/' or '?' in the converted text cannot split the path or
					// start a query.
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture))).Append("/");
					urlBuilder_.Append("customers/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(customerId, global::System.Globalization.CultureInfo.InvariantCulture))).Append("/");
					urlBuilder_.Append("email-addresses/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(emailAddressId, global::System.Globalization.CultureInfo.InvariantCulture)));

					// This hook runs while the URL is still a builder, so anything it appends
					// becomes part of url_. The second call below runs after RequestUri is set and
					// sees the final string.
					await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

					var url_ = urlBuilder_.ToString();
					// RelativeOrAbsolute accepts the relative URL produced when _baseUrl is empty;
					// HttpClient then resolves it against its BaseAddress.
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

					await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

					// ResponseHeadersRead makes SendAsync return as soon as the headers arrive,
					// leaving the body unread. The response must therefore stay undisposed until a
					// status branch below has read it.
					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					// Always true here; the finally block uses it to dispose the response on every
					// exit path, including each throw.
					var disposeResponse_ = true;
					try
					{
						var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;
						// Content headers are copied after the response headers using indexer
						// assignment, so a name present in both keeps the content header's values.
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						// Runs before the status code is inspected, so it sees every response,
						// including the error responses that end in an exception.
						await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

						var status_ = (int)response_.StatusCode;
						// Only 200 returns normally. For example, a 404 whose body parses to a
						// Response807 throws ApiException<Response807> with "Not found. Unknown
						// email address.", status 404, the raw text, the headers and the parsed
						// object.
						if (status_ == 200)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Anonymous130>(response_, headers_, cancellationToken).ConfigureAwait(false);
							// A 200 whose body yields no object is treated as an error, so callers
							// never receive a ProxyResponse with a null payload.
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous130>(status_, headers_, objectResponse_.Object);
						}
						else
						if (status_ == 400)
						{
							// Each listed error code parses the body into its own type and throws
							// ApiException<T>, so callers can catch by type and read the server's
							// error object. If parsing yields no object, a plain ApiException
							// carrying the raw text is thrown instead.
							var objectResponse_ = await ReadObjectResponseAsync<Response804>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response804>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 401)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response805>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response805>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 403)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response806>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response806>("Forbidden. Tenant is unknown or inactive, or caller does not have permission.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 404)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response807>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response807>("Not found. Unknown email address.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 429)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response808>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response808>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						{
							// Any status not listed above, such as 204 or 500, lands here: the raw
							// body is read as text and the exception message embeds the code, e.g.
							// "The HTTP status code of the response was not expected (500).".
							// Success codes other than 200 also throw.
							var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
						}
					}
					finally
					{
						// Disposing here releases the connection that ResponseHeadersRead kept
						// open for the body.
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
		/// Update an email address for a specific customer
		/// </summary>
		/// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous131>> V1_Customer_EmailAddresses_UpdateAsync(Anonymous19 body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid customerId, global::System.Guid emailAddressId)
		{
			// Passes CancellationToken.None, so a call made through this overload cannot be
			// cancelled by the caller and ends only on completion, failure or the HttpClient
			// timeout.
			return V1_Customer_EmailAddresses_UpdateAsync(body, x_Idempotency_Key, tenantId, customerId, emailAddressId, global::System.Threading.CancellationToken.None);
		}

		/// <summary>
		/// Update an email address for a specific customer
		/// </summary>
		/// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
		public virtual async global::System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous131>> V1_Customer_EmailAddresses_UpdateAsync(Anonymous19 body, string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid customerId, global::System.Guid emailAddressId, global::System.Threading.CancellationToken cancellationToken)
		{
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{

						// Checked before the body is serialized or anything is sent, so a null key
						// throws ArgumentNullException without any network traffic. An empty
						// string passes this check.
						if (x_Idempotency_Key == null)
							throw new System.ArgumentNullException("x_Idempotency_Key");
						
						// TryAddWithoutValidation skips header format checks and does not throw;
						// its boolean result is ignored, so a key the header collection rejects is
						// silently left out.
						request_.Headers.TryAddWithoutValidation("X-Idempotency-Key", ConvertToString(x_Idempotency_Key, System.Globalization.CultureInfo.InvariantCulture));
						
					// Uses the same shared settings as the rest of the proxy. A null body
					// serializes to the JSON text "null", and that text is still sent.
					var json_ = global::Newtonsoft.Json.JsonConvert.SerializeObject(body, JsonSerializerSettings);
					var content_ = new global::System.Net.Http.StringContent(json_);
					// Replaces the text/plain type that StringContent sets by default. The parsed
					// value carries no charset parameter, although StringContent still encodes the
					// body as UTF-8.
					content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
					request_.Content = content_;
					// PATCH sends only the fields present in the serialized body; which of them
					// the server applies is decided by the server.
					request_.Method = new global::System.Net.Http.HttpMethod("PATCH");
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var urlBuilder_ = new global::System.Text.StringBuilder();
						if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					// Operation Path: "v1/tenant/{tenantId}/customers/{customerId}/email-addresses/{emailAddressId}"
					urlBuilder_.Append("v1/tenant/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(tenantId, global::System.Globalization.CultureInfo.InvariantCulture))).Append("/");
					urlBuilder_.Append("customers/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(customerId, global::System.Globalization.CultureInfo.InvariantCulture))).Append("/");
					urlBuilder_.Append("email-addresses/");
					urlBuilder_.Append(global::System.Uri.EscapeDataString(ConvertToString(emailAddressId, global::System.Globalization.CultureInfo.InvariantCulture)));

					// Same hook as in the GET path: it can still change the URL here, while the
					// second call sees the final string.
					await PrepareRequestAsync(client_, request_, urlBuilder_, cancellationToken).ConfigureAwait(false);

					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

					await PrepareRequestAsync(client_, request_, url_, cancellationToken).ConfigureAwait(false);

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

						await ProcessResponseAsync(client_, response_, cancellationToken).ConfigureAwait(false);

						var status_ = (int)response_.StatusCode;
						// The status mapping mirrors GetById but uses different error types
						// (Response809 to Response814) and adds a 422 case.
						if (status_ == 200)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Anonymous131>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return new CalneLia.BusinessCloud.Common.NSwag.ProxyResponse<Anonymous131>(status_, headers_, objectResponse_.Object);
						}
						else
						if (status_ == 400)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response809>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response809>("Bad request.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 401)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response810>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response810>("Unauthorized. Caller is not authenticated with SolviVan.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 403)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response811>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response811>("Forbidden. Tenant or client is unknown/not active or caller does not have permission.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 404)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response812>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response812>("Not found. Unknown ID in the URL,", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 422)
						{
							// A 422 means the request was well formed but the update was refused;
							// the parsed Response813 travels in the thrown exception.
							var objectResponse_ = await ReadObjectResponseAsync<Response813>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response813>("Unprocessable entity. Unable to update the email address.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						if (status_ == 429)
						{
							var objectResponse_ = await ReadObjectResponseAsync<Response814>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException<Response814>("Too many requests.", status_, objectResponse_.Text, headers_, objectResponse_.Object, null);
						}
						else
						{
							// As in GetById, any unlisted status, including a 204, throws with the
							// raw body text and the code in the message.
							var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new CalneLia.BusinessCloud.Common.HttpClient.ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
		/// Delete an email address for a specific customer
		/// </summary>
		/// <exception cref="CalneLia.BusinessCloud.Common.HttpClient.ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<CalneLia.BusinessCloud.Common.NSwag.ProxyResponse> V1_Customer_EmailAddresses_DeleteAsync(string x_Idempotency_Key, global::System.Guid tenantId, global::System.Guid customerId, global::System.Guid emailAddressId)
		{
			// Forwards with CancellationToken.None, so a delete made through this overload cannot
			// be cancelled by the caller; the idempotency key is passed through unchanged.
			return V1_Customer_EmailAddresses_DeleteAsync(x_Idempotency_Key, tenantId, customerId, emailAddressId, global::System.Threading.CancellationToken.None);
		}
}

}

#pragma warning restore  1591
