/*
 * Wraps a remote REST service behind ICloudConnectorClient. Each public method builds a URL from
 * the configured endpoint, sends a JSON body serialized with Newtonsoft.Json over one lazily
 * created HttpClient, and deserializes the reply. Every call passes its response through
 * EnsureIsSuccessStatusCode, which logs the request and status and turns any non-success status
 * into a CloudConnectorApiException carrying the response body. The customer-information check
 * returns an X-Hub-Signature header, and ActivateOrganizationAsync takes that value as its
 * signature argument and sends it back in the same header.
 */
using Newtonsoft.Json;
using CalneLia.Core.Log;
using CalneLia.CloudConnector.Exceptions;
using CalneLia.CloudConnector.Model;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.CloudConnector.Services
{
    public class CloudConnectorClient : ICloudConnectorClient
    {
        /// <summary>
        /// The HttpClient is created on the first Value access, so the factory runs once, when the
        /// first request is sent. That client is then shared by every call on this instance.
        /// </summary>
        private readonly Lazy<HttpClient> httpClient;

        /// <summary>
        /// Stores the logger and endpoint without checking them. The endpoint is prepended verbatim
        /// to each path, so an endpoint X gives X + "/organizations".
        /// </summary>
        public CloudConnectorClient(ILogger logger, string endPoint,Func<HttpClient> httpClientFactory)
        {
            Logger = logger;
            EndPoint = endPoint;
            httpClient = new Lazy<HttpClient>(() =>
            {
                return httpClientFactory();
            });
        }

        private string EndPoint { get;  }
        private ILogger Logger { get; }

        /// <summary>
        /// Posts the customer information and returns the parsed verdict. The X-Hub-Signature
        /// response header is copied into result.Signature only when the status is Validated, and
        /// an empty value raises CloudConnectorApiException even though the HTTP call succeeded.
        /// </summary>
        public async Task<OctaveCustomerInfosReturn> CheckOctaveInformationsAsync(OctaveCustomerInfos data, CancellationToken cancellationToken = default)
        {
            string url = EndPoint + "/organizations/$service/checkCustomerInfos";
            Logger.Debug($"POST {url}", () => { });
            var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
            var response = await httpClient.Value.PostAsync(url, content, cancellationToken).ConfigureAwait(false);
            await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
            var result = JsonConvert.DeserializeObject<OctaveCustomerInfosReturn>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            if (result.Status == OctaveCustomerInfosReturn.CustomerInfosCheckingStatus.Validated)
            {
                // FirstOrDefault yields null when the header lists no values, and the following
                // check treats null the same as an empty string.
                string signature = response.Headers.GetValues("X-Hub-Signature").FirstOrDefault();
                if (string.IsNullOrEmpty(signature))
                {
                    throw new CloudConnectorApiException("Erreur de récupération de la signature", response);
                }
                result.Signature = signature;
            }
            return result;
        }

        /// <summary>
        /// Builds an explicit HttpRequestMessage rather than calling PostAsync, so the signature
        /// travels as a request header and stays out of the JSON body. The created organization is
        /// deserialized from the reply.
        /// </summary>
        public async Task<Organization> ActivateOrganizationAsync(Organization organization, string signature, CancellationToken cancellationToken = default)
        {
            string url = EndPoint + "/organizations";
            Logger.Debug($"POST {url}", () => { });
            var jsonOrganization = new StringContent(JsonConvert.SerializeObject(organization), Encoding.UTF8, "application/json");
            var request = new HttpRequestMessage
            {
                RequestUri = new Uri(url),
                Method = HttpMethod.Post,
                Content = jsonOrganization,
                Headers = { { "X-Hub-Signature", signature } }
            };
            var response = await httpClient.Value.SendAsync(request, cancellationToken).ConfigureAwait(false);
            await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
            return JsonConvert.DeserializeObject<Organization>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        }

        /// <summary>
        /// EnsureIsSuccessStatusCode throws before IsSuccessStatusCode is returned, so a call that
        /// completes always yields true. The same holds for EnableApplicationAsync and
        /// DisableApplicationAsync.
        /// </summary>
        public async Task<bool> AddOrganizationAdministratorAsync(Guid organizationId, Collaborator collaborator, CancellationToken cancellationToken = default)
        {
            // Ids are embedded in key syntax, for example organizations('<guid>')/collaborators,
            // with the Guid in its default hyphenated form.
            string url = $"{EndPoint}/organizations('{organizationId}')/collaborators";
            Logger.Debug($"Url : {url}", () => { });
            var jsonCollaborator = new StringContent(JsonConvert.SerializeObject(collaborator), Encoding.UTF8, "application/json");
            var response = await httpClient.Value.PostAsync(url, jsonCollaborator, cancellationToken).ConfigureAwait(false);
            await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
            return response.IsSuccessStatusCode;
        }

        public async Task<Application> CreatePrivateApplicationAsync(Guid organizationId, ApplicationAndContact applicationAndContact, CancellationToken cancellationToken = default)
        {
            Logger.Debug($"Creating private application", () => { });
            string url = $"{EndPoint}/organizations('{organizationId}')/applications";
            return await PostDataAsync<Application, ApplicationAndContact>(url, applicationAndContact, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Enabling posts the terms object to the application's own URL, while
        /// DisableApplicationAsync sends DELETE to the same URL shape. Here applicationId is a
        /// Guid; there it is a string inserted as given.
        /// </summary>
        public async Task<bool> EnableApplicationAsync(Guid organizationId, Guid applicationId, PrivateApplicationCgu privateApplicationCgu, CancellationToken cancellationToken = default)
        {
            string url = $"{EndPoint}/organizations('{organizationId}')/applications('{applicationId}')";
            Logger.Debug($"Url : {url}", () => { });
            var content = new StringContent(JsonConvert.SerializeObject(privateApplicationCgu), Encoding.UTF8, "application/json");
            var response = await httpClient.Value.PostAsync(url, content, cancellationToken).ConfigureAwait(false);
            await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> DisableApplicationAsync(Guid organizationId, string applicationId, CancellationToken cancellationToken = default)
        {
            string url = $"{EndPoint}/organizations('{organizationId}')/applications('{applicationId}')";
            Logger.Debug($"Url : {url}", () => { });
            var response = await httpClient.Value.DeleteAsync(url, cancellationToken).ConfigureAwait(false);
            await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
            return response.IsSuccessStatusCode;
        }

        public async Task<IEnumerable<Application>> GetApplicationsAsync(Guid organizationId, CancellationToken cancellationToken = default)
        {
            string url = $"{EndPoint}/organizations('{organizationId}')/applications";
            Logger.Debug($"Url : {url}", () => { });
            var response = await httpClient.Value.GetAsync(url, cancellationToken).ConfigureAwait(false);
            await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
            // TypeNameHandling.None keeps type metadata in the JSON from choosing which types are
            // instantiated, and null members leave defaults untouched. Nesting deeper than 256
            // levels makes deserialization throw.
            return JsonConvert.DeserializeObject<IEnumerable<Application>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.None,
                NullValueHandling = NullValueHandling.Ignore,
                MaxDepth = 256
            });
        }

        /// <summary>
        /// Shared by every request method. It logs the original request URI and status, then throws
        /// the built exception for any status outside 200–299, so no caller goes on to parse a
        /// failed response's body.
        /// </summary>
        private async Task EnsureIsSuccessStatusCode(HttpResponseMessage response)
        {
            Logger.Debug($"Req : {response.RequestMessage.RequestUri.OriginalString}, Response : {response.StatusCode}");
            if (!response.IsSuccessStatusCode)
            {
                throw await CreateApiException(response).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Reads the whole error body as the exception message and passes the response into the
        /// exception along with it.
        /// </summary>
        private async Task<CloudConnectorApiException> CreateApiException(HttpResponseMessage response)
        {
            string msg = await response.Content.ReadAsStringAsync();
            Logger.Debug($"Response : {response.StatusCode}, Content : {msg}");
            return new CloudConnectorApiException(msg, response);
        }

        /// <summary>
        /// The siren is concatenated into the key without escaping. The body is expected to be a
        /// JSON string such as "&lt;guid&gt;", and the quotes are trimmed before parsing. An
        /// unparsable body returns Guid.Empty instead of throwing, so callers must test for
        /// Guid.Empty.
        /// </summary>
        public async Task<Guid> GetOrganizationGuidAsync(string siren, CancellationToken cancellationToken = default)
        {
            string url = EndPoint + "/operatingcompanies('" + siren + "')/guid";
            Logger.Debug($"Url : {url}", () => { });
            HttpResponseMessage response = await httpClient.Value.GetAsync(url, cancellationToken).ConfigureAwait(false);
            await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
            if (Guid.TryParse(response.Content.ReadAsStringAsync().Result.ToString().Trim('\"'), out Guid guid))
                return guid;
            return Guid.Empty;
        }

        /// <summary>
        /// Posts the report and returns nothing; success is signalled only by the absence of an
        /// exception.
        /// </summary>
        public async Task PublishReportAsync(IntegrationReportTransportHolder report, CancellationToken cancellationToken = default)
        {
            string url = EndPoint + "/imports/report/$publish";
            Logger.Debug($"Url : {url}", () => { });            
            var content = new StringContent(JsonConvert.SerializeObject(report), Encoding.UTF8, "application/json");
            var response = await httpClient.Value.PostAsync(url, content, cancellationToken).ConfigureAwait(false);
            await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
        }

        /// <summary>
        /// Generic helper used by CreatePrivateApplicationAsync. It serializes TIn as the JSON
        /// body, sends it, and deserializes the reply as T. The request and response are disposed
        /// once the body has been read.
        /// </summary>
        private async Task<T> PostDataAsync<T,TIn>(string url, TIn data, CancellationToken cancellationToken = default)
        {
            Logger?.Debug($"POST {url}", () => { });
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                using (var response = await httpClient.Value.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }          
        }

    }
}
