using CalneLia.CloudConnector.Exceptions;
using CalneLia.CloudConnector.Model;
using CalneLia.CloudConnector.Model.Api;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using CalneLia.Kernel.Model.Site;
using Application = CalneLia.CloudConnector.Model.Application;

namespace CalneLia.CloudConnector.Services
{
    /// <summary>
    /// Holds no mutable state of its own: the four read-only properties set by the constructor are
    /// all it keeps, so every method builds its own request, token and cancellation source per
    /// call.
    /// </summary>
    public class CloudConnectorAzureClient
    {
        /// <summary>
        /// endPoint is used as a plain string prefix and every path appended to it begins with
        /// "/v1/", so a trailing slash in endPoint yields a double slash in each URL. No argument
        /// is checked for null here.
        /// </summary>
        public CloudConnectorAzureClient(ILogger logger, string endPoint, Core.IExternalServiceAuthenticationManager authenticationManager)
        {
            Logger = logger;
            EndPoint = endPoint;
            // One HttpClient per instance, with no base address or default headers, so each
            // request sets its own Authorization header and full absolute URL.
            HttpClient = new HttpClient();
            AuthenticationManager = authenticationManager;
        }
        private ILogger Logger { get; }
        private string EndPoint { get; }
        private HttpClient HttpClient { get; }
        /// <summary>
        /// Asked for a token on every call; this class keeps no token between calls, so any caching
        /// is up to the manager.
        /// </summary>
        private Core.IExternalServiceAuthenticationManager AuthenticationManager { get; }

        /// <summary>
        /// Turns a null or empty token into an exception, so any string this returns is non-empty;
        /// exceptions thrown by GetAccessToken itself pass through unchanged.
        /// </summary>
        private async Task<string> GetTokenOrThrow(Guid organizationId)
        {
            var token = await AuthenticationManager.GetAccessToken(organizationId).ConfigureAwait(false);
            if (string.IsNullOrEmpty(token))
            {
                // Only a message is given here, unlike the exceptions made from an HTTP response
                // in CreateApiException.
                throw new CloudConnectorAzureApiException("Can not obtain access token");
            }
            return token;
        }
        #region Application

        /// <summary>
        /// organizationId only selects the token; the URL uses applicationId alone. No cancellation
        /// token is passed, and any failure reaches the caller as a CloudConnectorAzureApiException
        /// rethrown by GetAsync.
        /// </summary>
        public async Task<Application> GetApplicationAsync(Guid organizationId, Guid applicationId)
        {
            // The lambda supplies extra structured data for the log entry; an empty anonymous
            // object means none here and in the other calls that pass one.
            Logger.Debug("Get application", () => new { });
            var url = $"{EndPoint}/v1/applications/{applicationId}";
            return await GetDataAsync<Application>(await GetTokenOrThrow(organizationId).ConfigureAwait(false), url).ConfigureAwait(false);
        }

        #endregion

        #region Application option

        /// <summary>
        /// organizationId serves both as the token key and as the accountancy practice segment of
        /// the URL. A request still running after CancellationDelay is cancelled, and GetAsync
        /// turns that cancellation into a CloudConnectorAzureApiException.
        /// </summary>
        public async Task<List<ApplicationOption>> GetOptionsAsync(Guid organizationId, Guid applicationId)
        {
            Logger.Debug($"Get options application", () => new { });
            var url = $"{EndPoint}/v1/accountancypractices/{organizationId}/applications/{applicationId}/options";
            // CancelAfter starts the countdown before the token is fetched on the next statement,
            // so the 30 seconds cover token acquisition and the request together: a token that
            // takes 10 seconds leaves 20 for the HTTP call.
            var _cancellationTokenSource = new CancellationTokenSource();
            _cancellationTokenSource.CancelAfter(CancellationDelay);

            return await GetDataAsync<List<ApplicationOption>>(await GetTokenOrThrow(organizationId).ConfigureAwait(false), url, _cancellationTokenSource.Token).ConfigureAwait(false);
        }

        /// <summary>
        /// Replaces the application's options with the whole list serialized as one JSON array by
        /// PUT; nothing is returned on success and a non-success status throws through
        /// EnsureIsSuccessStatusCode. No timeout beyond the HttpClient's own applies.
        /// </summary>
        public async Task SetOptionsAsync(Guid organizationId, Guid applicationId, List<ApplicationOption> options)
        {
            // options is formatted with List<T>.ToString, which yields the type name rather than
            // the items.
            Logger.Debug($"Set application options {organizationId} {applicationId} {options}", () => new { });
            var url = $"{EndPoint}/v1/accountancypractices/{organizationId}/applications/{applicationId}/options";

            using (var request = new HttpRequestMessage
            {
                Method = HttpMethod.Put,
                RequestUri = new Uri(url),
                Headers = { Authorization = new AuthenticationHeaderValue("Bearer", await GetTokenOrThrow(organizationId).ConfigureAwait(false)) },
                Content = new StringContent(JsonConvert.SerializeObject(options))
            })
            {

                // StringContent built from a string alone is labelled text/plain with a UTF-8
                // charset; this replaces the header with a bare application/json, without a
                // charset parameter, while the body stays UTF-8 encoded.
                request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                // The body is never read: success is all this call needs, and the using disposes
                // the response once the status is checked.
                using (var response = await HttpClient.SendAsync(request).ConfigureAwait(false))
                {
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                }
            }
        }

        #endregion

        #region Permission
        /// <summary>
        /// The URL carries no id; organizationId is used only to obtain the token, so the
        /// permissions returned depend on what the API grants that token.
        /// </summary>
        public async Task<ICollection<Permission>> GetPermissionsAsync(Guid organizationId)
        {
            var url = EndPoint + $"/v1/permissions";
            Logger.Debug("Url : " + url, () => new { });
            return await GetDataAsync<ICollection<Permission>>(await GetTokenOrThrow(organizationId).ConfigureAwait(false), url).ConfigureAwait(false);
        }

        /// <summary>
        /// The token comes from organizationId while the URL path uses accountancyPracticeId, so
        /// the two ids may differ. PostAsync sends an empty JSON body and returns the response body
        /// deserialized as an Application; errors reach the caller.
        /// </summary>
        public async Task<Application> LinkPermissionsAsync(Guid organizationId, Guid accountancyPracticeId, Guid applicationId, Guid permissionId)
        {
            var url = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}/applications/{applicationId}/permissions/{permissionId}";
            Logger.Debug("Url : " + url, () => new { });
            return await PostAsync<Application>(await GetTokenOrThrow(organizationId).ConfigureAwait(false), url).ConfigureAwait(false);
        }
        #endregion
        #region Contract

        /// <summary>
        /// An empty id returns false without any request. GetCompany returns null on any failure,
        /// so false covers a missing company, a token failure and a network error alike; the Id
        /// check also rejects a body describing a different company.
        /// </summary>
        public async Task<bool> VerifyExistingCompany(Guid accountancyPracticeId, Guid companyId)
        {
            if (accountancyPracticeId == Guid.Empty || companyId == Guid.Empty) return false;
            var company = await GetCompany(accountancyPracticeId, companyId).ConfigureAwait(false);
            return (company != null && company.Id == companyId);
        }


        /// <summary>
        /// Loads the accountancy practice, then its activated applications, then for each
        /// application the contract binding it to this practice and company, and sets Enabled from
        /// that contract. Returns null if either of the first two lookups fails, otherwise every
        /// application the server listed, in server order.
        /// </summary>
        public async Task<IEnumerable<Application>> GetActivatedApplicationsForCompany(Guid accountancyPracticeId, Guid companyId)
        {
            var lstAplications = new List<Application>();
            var accountancyPractice = await GetAccountancyPracticeById(accountancyPracticeId).ConfigureAwait(false);
            // GetAccountancyPracticeById returns null on any failure; comparing the Id also
            // rejects a body for another practice or one whose Id deserialized as empty.
            if (accountancyPractice == null || accountancyPractice.Id != accountancyPracticeId)
            {
                Logger.Error($"L'entité {accountancyPracticeId} n'existe pas.");
                return null;
            }
            // Passing true adds the activated=true query string in
            // GetAccountancyPracticeApplications.
            const bool enabledApps = true;
            var apps = await GetAccountancyPracticeApplications(accountancyPracticeId, enabledApps).ConfigureAwait(false);
            // GetAccountancyPracticeApplications returns null on failure, which is passed on as null.
            if (apps == null) return null;
            foreach (var app in apps)
            {
                // The application is added before any check, so every listed application is in the
                // result even when no contract lookup happens for it.
                lstAplications.Add(app);
                // With an empty companyId no contract request is made and each application keeps
                // the Enabled value the server sent; the check is repeated for each item although
                // neither id changes inside the loop.
                if (accountancyPracticeId == System.Guid.Empty || companyId == System.Guid.Empty)
                {
                    continue;
                }
                // One contract GET per application, made one after another, each bounded by
                // CancellationDelay: five applications can mean up to five sequential 30-second
                // waits.
                var contract = await GetContractBetweenApplicationAccountancyPracticeCompany(app.Id, accountancyPracticeId, companyId).ConfigureAwait(false);
                // A null contract means not found or any failure, which the helper has already
                // logged; Enabled is then left as the server sent it.
                if (contract == null) continue;
                // Enabled becomes true only if all three ids in the contract match. For example, a
                // contract whose CompanyId differs from companyId sets Enabled to false even when
                // the server listed the application as activated.
                app.Enabled = (contract.AccountancyPracticeId == accountancyPracticeId && contract.CompanyId == companyId && contract.ApplicationId == app.Id);
            }
            return lstAplications;
        }

        /// <summary>
        /// Disabling means deleting the contract that links the application, practice and company.
        /// Returns false for any empty id, when no contract is found or the lookup fails, or when
        /// the delete fails.
        /// </summary>
        public async Task<bool> DisableCompanyApplication(Guid accountancyPracticeId, Guid companyId, Guid applicationId)
        {
            if (accountancyPracticeId == Guid.Empty || companyId == Guid.Empty || applicationId == Guid.Empty)
            {
                return false;
            }

            var contract = await GetContractBetweenApplicationAccountancyPracticeCompany(applicationId, accountancyPracticeId, companyId).ConfigureAwait(false);
            // The && short-circuits, so DeleteContractAsync runs only when a contract was found,
            // and it is addressed by the contract's own Id rather than the application id.
            var status = contract != null && (await DeleteContractAsync(accountancyPracticeId, contract.Id));
            return status;
        }

        /// <summary>
        /// Returns the contract for the three ids, or null on every failure: token problems,
        /// timeouts after CancellationDelay, non-success statuses and deserialization errors are
        /// all caught below.
        /// </summary>
        private async Task<CloudConnectorContract> GetContractBetweenApplicationAccountancyPracticeCompany(Guid applicationId, Guid accountancyPracticeId, Guid companyId)
        {
            var requestUrl = $"{EndPoint}/v1/applications/{applicationId}/accountancypractices/{accountancyPracticeId}/companies/{companyId}/contract";
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUrl))
            {
                try
                {
                    Logger.Debug("GET " + requestUrl, () => new { });
                    string token = null;
                    // The token gets its own try so its failure is logged with a distinct message;
                    // GetResult waits synchronously for the token on the current thread before the
                    // async request starts.
                    try
                    {
                        token = GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                           $"Get contract between application, accountancyPractice and Company failed {applicationId}, {accountancyPracticeId}, {companyId} : Can not get token", ex, () => new { });
                        return null;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    var _cancellationTokenSource = new CancellationTokenSource();
                    _cancellationTokenSource.CancelAfter(CancellationDelay);
                    // The cancellation source starts its 30-second countdown just before the send,
                    // so here the token fetch is not counted.
                    var response = await HttpClient.SendAsync(requestMessage, _cancellationTokenSource.Token).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<CloudConnectorContract>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
                catch (Exception exception)
                {
                    // A failure whose message contains "Contract not found" is treated as the
                    // normal absent case and logged only at debug level; every other failure is
                    // logged as an error. Both return null, so callers cannot tell them apart.
                    if (exception.Message.Contains("Contract not found")) Logger.Debug("Contract not found.");
                    else
                    {
                        Logger.Error(
                            $"Get contract between application, accountancyPractice and Company failed : Exception",
                            exception, () => new { });
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Lists the applications of an accountancy practice, only the activated ones when
        /// enabledApps is true. Returns null on any failure, including a missing token or a
        /// non-success status; no timeout beyond the HttpClient's own applies.
        /// </summary>
        private async Task<ICollection<Application>> GetAccountancyPracticeApplications(Guid accountancyPracticeId, bool enabledApps)
        {
            // Always overwritten by one of the two branches below; the empty string is never used
            // as a URL.
            var requestUrl = string.Empty;
            if (enabledApps)
            {
                requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}/applications?activated=true";
            }
            else
            {
                requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}/applications";
            }

            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUrl))
            {
                try
                {
                    Logger.Debug("GET " + requestUrl, () => new { });
                    string token = null;
                    try
                    {
                        // Waits synchronously for the token inside this async method, as the other
                        // practice and company helpers do.
                        token = GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            $"Get a list of application for accountancy practice with the given identifier failed {accountancyPracticeId} : Can not get token", ex, () => new { });
                        return null;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    var response = await HttpClient.SendAsync(requestMessage).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    // The whole body is read as a string and deserialized; a body that is the JSON
                    // literal null also yields null here.
                    return JsonConvert.DeserializeObject<ICollection<Application>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
                catch (Exception exception)
                {
                    Logger.Error(
                        $"Get a list of application for accountancy practice with the given identifier failed {accountancyPracticeId} : Exception", exception, () => new { });
                    return null;
                }
            }
        }


        /// <summary>
        /// Fetches one accountancy practice by id, returning null on any failure and logging it.
        /// Both UpdateAccountancyPracticeById and GetActivatedApplicationsForCompany use it as
        /// their first step and compare the returned Id with the one asked for.
        /// </summary>
        private async Task<CloudConnectorAccountancyPractice> GetAccountancyPracticeById(Guid accountancyPracticeId)
        {
            var requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}";
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUrl))
            {
                try
                {
                    Logger.Debug("GET " + requestUrl, () => new { });
                    string token = null;
                    try
                    {
                        token = GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            $"Get an accountancy practice with the given identifier failed {accountancyPracticeId} : Can not get token", ex, () => new { });
                        return null;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    var response = await HttpClient.SendAsync(requestMessage).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<CloudConnectorAccountancyPractice>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
                catch (Exception exception)
                {
                    Logger.Error(
                        $"Get an accountancy practice with the given identifier failed {accountancyPracticeId} : Exception", exception, () => new { });
                    return null;
                }
            }
        }
        /// <summary>
        /// Sends the whole practice object by PUT and returns the server's copy, or null on
        /// failure. accountancyPractice.Id is read before the try block, so a null argument throws
        /// NullReferenceException to the caller instead of returning null.
        /// </summary>
        private async Task<CloudConnectorAccountancyPractice> UpdateAccountancyPractice(CloudConnectorAccountancyPractice accountancyPractice)
        {
            var requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPractice.Id}";
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Put, requestUrl))
            {
                try
                {
                    Logger.Debug("GET " + requestUrl, () => new { });
                    string token = null;
                    try
                    {
                        token = GetTokenOrThrow(accountancyPractice.Id).ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            $"Update an accountancy practice with the given identifier failed {accountancyPractice.Id} : Can not get token", ex, () => new { });
                        return null;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    // This overload labels the body application/json with a UTF-8 charset, unlike
                    // SetOptionsAsync, which drops the charset.
                    requestMessage.Content = new StringContent(JsonConvert.SerializeObject(accountancyPractice), System.Text.Encoding.UTF8, "application/json");
                    var response = await HttpClient.SendAsync(requestMessage).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<CloudConnectorAccountancyPractice>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
                catch (Exception exception)
                {
                    Logger.Error(
                        $"Update an accountancy practice with the given identifier failed {accountancyPractice.Id} : Exception", exception, () => new { });
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads the sxpinfo sub-resource of a practice; the token is awaited here rather than
        /// waited on synchronously, but failures are still caught and turned into null.
        /// </summary>
        private async Task<SxpAccountancyPracticeInfo> GetSxpAccountancyPracticeInfoByIdAsync(Guid accountancyPracticeId)
        {
            var requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}/sxpinfo";
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUrl))
            {
                try
                {
                    Logger.Debug("GET " + requestUrl, () => new { });
                    string token = null;
                    try
                    {
                        token = await GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            $"Get the sxpinfo for an accountancy practice with the given identifier failed {accountancyPracticeId} : Can not get token", ex, () => new { });
                        return null;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    var response = await HttpClient.SendAsync(requestMessage).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<SxpAccountancyPracticeInfo>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
                catch (Exception exception)
                {
                    Logger.Error(
                        $"Get the sxpinfo for an accountancy practice with the given identifier failed {accountancyPracticeId} : Exception", exception, () => new { });
                    return null;
                }
            }
        }
        /// <summary>
        /// Writes the sxpinfo sub-resource by PUT and returns what the server echoes back, or null
        /// on any failure, so the caller can compare the echo with what it sent.
        /// </summary>
        private async Task<SxpAccountancyPracticeInfo> UpdateSxpAccountancyPracticeInfoAsync(Guid accountancyPracticeId, SxpAccountancyPracticeInfo sxpInfo)
        {
            var requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}/sxpinfo";
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Put, requestUrl))
            {
                try
                {
                    Logger.Debug("GET " + requestUrl, () => new { });
                    string token = null;
                    try
                    {
                        token = await GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            $"Update sxpinfo for an accountancy practice with the given identifier failed {accountancyPracticeId} : Can not get token", ex, () => new { });
                        return null;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    requestMessage.Content = new StringContent(JsonConvert.SerializeObject(sxpInfo), System.Text.Encoding.UTF8, "application/json");
                    var response = await HttpClient.SendAsync(requestMessage).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<SxpAccountancyPracticeInfo>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
                catch (Exception exception)
                {
                    Logger.Error(
                        $"Update sxpinfo for an accountancy practice with the given identifier failed {accountancyPracticeId} : Exception", exception, () => new { });
                    return null;
                }
            }
        }

        /// <summary>
        /// Runs two independent updates and returns a single flag: first the customer code, when
        /// the practice has none, then the sxpinfo ids, when IsSfaActivated is true and either
        /// stored id is missing. The second step overwrites the first step's result, and when
        /// neither step runs the method returns false even though nothing failed.
        /// </summary>
        public async Task<bool> UpdateAccountancyPracticeById(Guid accountancyPracticeId, string customerCode)
        {
            // The full object is fetched first because its current CustomerCode decides whether to
            // update, and the PUT sends the whole object back.
            var retreivedAccountancyPractice = await GetAccountancyPracticeById(accountancyPracticeId).ConfigureAwait(false);
            if (retreivedAccountancyPractice == null ||
                retreivedAccountancyPractice.Id != accountancyPracticeId)
            {
                Logger.Error($"Problème lors de la récupération de l'entité {accountancyPracticeId}.");
                return false;
            }

            var accountancyPracticeUpdated = false;

            // Traitement standard ESW
            if (string.IsNullOrEmpty(retreivedAccountancyPractice.CustomerCode))
            {
                // Only an empty or null code is filled in; an existing customer code is never
                // replaced by the one passed in.
                retreivedAccountancyPractice.CustomerCode = customerCode;
                var updatedAccountancyPractice = await UpdateAccountancyPractice(retreivedAccountancyPractice).ConfigureAwait(false);
                Logger.Info($"Mise à jour de l'entité : {accountancyPracticeId}.");
                // A failed PUT gives null through the null-conditional, so the flag is false
                // unless customerCode was itself null: then both sides are null and the flag is
                // true without a successful update.
                accountancyPracticeUpdated = retreivedAccountancyPractice.CustomerCode == updatedAccountancyPractice?.CustomerCode;
            }

            // Traitement SxP (mais sur départment ESW)
            var sxpInfo = await GetSxpAccountancyPracticeInfoByIdAsync(accountancyPracticeId).ConfigureAwait(false);

            // The site is looked up through _LeSite().GetSite() twice; if the site or its
            // SageBusinessCloudInfo is missing, both ids are null and are sent as null below.
            var businessId = SiteCoala.siteCoalaClass._LeSite().GetSite()?.SageBusinessCloudInfo?.BusinessId;
            var accountId = SiteCoala.siteCoalaClass._LeSite().GetSite()?.SageBusinessCloudInfo?.AccountId;

            // The sxpinfo update depends only on IsSfaActivated; the sxpinfo read above happens
            // regardless, and its result is unused when this is false.
            if (SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated())
            {
                // check if we need to update ermIds on backend
                if (sxpInfo == null ||
                    sxpInfo.AccountId == null ||
                    (sxpInfo.AccountId == System.Guid.Empty) ||
                    sxpInfo.BusinessId == null ||
                    (sxpInfo.BusinessId == Guid.Empty))
                {
                    // Any missing or empty id triggers a fresh object with only AccountId and
                    // BusinessId set from the site, so the fetched sxpinfo is replaced rather than
                    // patched; other properties go out at their defaults.
                    sxpInfo = new SxpAccountancyPracticeInfo
                    {
                        AccountId = accountId,
                        BusinessId = businessId
                    };

                    var updatedSxpInfo = await UpdateSxpAccountancyPracticeInfoAsync(accountancyPracticeId, sxpInfo);
                    Logger.Info($"Mise à jour des informations sxp de l'entité : {accountancyPracticeId}.");
                    // Compares the echoed ids with those sent. If the PUT fails, the echo is null,
                    // so the flag is true only when both site ids were themselves null, and false
                    // otherwise.
                    accountancyPracticeUpdated = businessId == updatedSxpInfo?.BusinessId && accountId == updatedSxpInfo?.AccountId;
                }
            }
            return accountancyPracticeUpdated;
        }

        /// <summary>
        /// Returns true without any request when IsSfaActivated is false or the company already has
        /// a non-empty ErmClientId; otherwise writes companyRole.ErmId and returns whether the
        /// server echoed it back. companyRole is read only in that branch.
        /// </summary>
        public async Task<bool> UpdateCompanyByIdAsync(Guid accountancyPracticeId, Guid companyId, Core.Model.Contact.ICompanyRole companyRole)
        {
            // Traitement standard ESW : pour l'instant inutile de gérer la mise à jour de la company car il n'y a pas grand chose dans company

            // Traitement SxP (mais sur départment ESW)

            if (CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().SfaService.IsSfaActivated())
            {
                // GetSxpCompanyInfoAsync returns null both when the record is missing and when the
                // request fails, so a failed read also leads to the write below.
                var sxpInfo = await GetSxpCompanyInfoAsync(accountancyPracticeId, companyId).ConfigureAwait(false);
                if (sxpInfo == null ||
                    (sxpInfo.ErmClientId == null) ||
                    (sxpInfo.ErmClientId == Guid.Empty))
                {
                    // Unlike the practice update, a fetched object is reused here, so its other
                    // properties are sent back unchanged and only ErmClientId is set.
                    if (sxpInfo == null) sxpInfo = new SxpCompanyInfo();
                    sxpInfo.ErmClientId = companyRole.ErmId;
                    var updatedCompanySxpInfo = await UpdateSxpCompanyInfoAsync(accountancyPracticeId, companyId, sxpInfo).ConfigureAwait(false);
                    Logger.Info($"Mise à jour des informations sxp de la company : {companyId}.");
                    // A failed PUT yields null; the result is then false unless companyRole.ErmId
                    // was null too, in which case null equals null and the method returns true.
                    return updatedCompanySxpInfo?.ErmClientId == sxpInfo.ErmClientId;
                }
            }

            return true;
        }

        /// <summary>
        /// Fetches one company under an accountancy practice, or null on any failure;
        /// VerifyExistingCompany is its only caller shown and compares the returned Id.
        /// </summary>
        private async Task<CloudConnectorCompany> GetCompany(Guid accountancyPracticeId, Guid companyId)
        {
            var requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}/companies/{companyId}";
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUrl))
            {
                try
                {
                    Logger.Debug("GET " + requestUrl, () => new { });
                    string token = null;
                    try
                    {
                        token = GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            $"Get an company with the given identifier failed {accountancyPracticeId} : Can not get token", ex, () => new { });
                        return null;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    var response = await HttpClient.SendAsync(requestMessage).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<CloudConnectorCompany>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
                catch (Exception exception)
                {
                    Logger.Error(
                        $"Get an company with the given identifier failed {accountancyPracticeId} : Exception", exception, () => new { });
                    return null;
                }
            }
        }
        /// <summary>
        /// Reads a company's sxpinfo sub-resource, returning null when the request fails as well as
        /// when none exists, since both end in the catch.
        /// </summary>
        private async Task<SxpCompanyInfo> GetSxpCompanyInfoAsync(Guid accountancyPracticeId, Guid companyId)
        {
            var requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}/companies/{companyId}/sxpinfo";
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUrl))
            {
                try
                {
                    Logger.Debug("GET " + requestUrl, () => new { });
                    string token = null;
                    try
                    {
                        token = await GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            $"Get sxpinfo for a company with the given identifier failed {accountancyPracticeId}/{companyId} : Can not get token", ex, () => new { });
                        return null;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    var response = await HttpClient.SendAsync(requestMessage).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<SxpCompanyInfo>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
                catch (Exception exception)
                {
                    Logger.Error(
                        $"Get sxpinfo of a company with the given identifier failed {accountancyPracticeId}/{companyId} : Exception", exception, () => new { });
                    return null;
                }
            }
        }
        /// <summary>
        /// Writes a company's sxpinfo by PUT and returns the server's echo, or null on any failure;
        /// UpdateCompanyByIdAsync compares that echo's ErmClientId with what it sent.
        /// </summary>
        private async Task<SxpCompanyInfo> UpdateSxpCompanyInfoAsync(Guid accountancyPracticeId, Guid companyId, SxpCompanyInfo sxpCompanyInfo)
        {
            var requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}/companies/{companyId}/sxpinfo";
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Put, requestUrl))
            {
                try
                {
                    Logger.Debug("PUT " + requestUrl, () => new { });
                    string token = null;
                    try
                    {
                        token = await GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            $"Update sxpinfo for a company with the given identifier failed {companyId} : Can not get token", ex, () => new { });
                        return null;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    requestMessage.Content = new StringContent(JsonConvert.SerializeObject(sxpCompanyInfo), System.Text.Encoding.UTF8, "application/json");
                    var response = await HttpClient.SendAsync(requestMessage).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<SxpCompanyInfo>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
                catch (Exception exception)
                {
                    Logger.Error(
                        $"Update sxpinfo for a company with the given identifier failed {companyId} : Exception", exception, () => new { });
                    return null;
                }
            }
        }

        /// <summary>
        /// Deletes one contract under an accountancy practice, with a CancellationDelay timeout.
        /// Returns false on a token failure, a timeout or any non-success status, all logged, and
        /// never throws for those cases.
        /// </summary>
        public async Task<bool> DeleteContractAsync(Guid accountancyPracticeId, Guid contractId)
        {
            var requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}/contracts/{contractId}";
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Delete, requestUrl))
            {
                try
                {
                    Logger.Debug("DELETE " + requestUrl, () => new { });
                    string token = null;
                    try
                    {
                        token = GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                              $"Delete contract failed for accountancyPracticeId : {accountancyPracticeId}, contractId : {contractId} : Can not get token", ex, () => new { });
                        return false;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    var _cancellationTokenSource = new CancellationTokenSource();
                    _cancellationTokenSource.CancelAfter(CancellationDelay);
                    var response = await HttpClient.SendAsync(requestMessage, _cancellationTokenSource.Token).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    // EnsureIsSuccessStatusCode has already thrown for any non-success status,
                    // which the catch turns into false, so when this line is reached the value is
                    // true.
                    return response.IsSuccessStatusCode;
                }
                catch (Exception exception)
                {
                    Logger.Error(
                        $"Delete contract failed for accountancyPracticeId : {accountancyPracticeId}, contractId : {contractId} : Exception",
                        exception, () => new { });
                    return false;
                }
            }
        }

        /// <summary>
        /// Posts a new contract as JSON and returns true on success, false on any caught failure.
        /// The URL uses contract.AccountancyPracticeId while the token and log messages use the
        /// accountancyPracticeId argument, so the two can differ.
        /// </summary>
        public async Task<bool> CreateContractAsync(Guid accountancyPracticeId, CloudConnectorContract contract)
        {
            // Serialization and the URL are built before the try block, so a null contract throws
            // NullReferenceException from the next line to the caller instead of returning false.
            var contractJson = JsonConvert.SerializeObject(contract);
            var requestUrl = $"{EndPoint}/v1/accountancypractices/{contract.AccountancyPracticeId}/contracts";
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUrl))
            {
                try
                {
                    Logger.Debug("POST " + requestUrl, () => new { });
                    string token = null;
                    try
                    {
                        // The token is waited on synchronously; its failure returns false and no
                        // request is sent.
                        token = GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                           $"Create contract failed for : {accountancyPracticeId} : Can not get token", ex, () => new { });
                        return false;
                    }
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    requestMessage.Content = new StringContent(contractJson, System.Text.Encoding.UTF8, "application/json");
                    var _cancellationTokenSource = new CancellationTokenSource();
                    _cancellationTokenSource.CancelAfter(CancellationDelay);
                    var response = await HttpClient.SendAsync(requestMessage, _cancellationTokenSource.Token).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return response.IsSuccessStatusCode;
                }
                catch (Exception exception)
                {
                    Logger.Error(
                        $"Create contract failed for : {accountancyPracticeId} : Exception",
                        exception, () => new { });
                    return false;
                }
            }
        }

        #endregion

        #region Company

        /// <summary>
        /// Posts the whole company as JSON to its URL under the practice and returns true only on a
        /// success status. company.Id is read for the log before any try block, so a null company
        /// throws to the caller.
        /// </summary>
        public async Task<bool> ActivateCompany(Guid accountancyPracticeId, CloudConnectorCompany company)
        {
            Logger.Debug($"Activation company {company.Id}, for organization {accountancyPracticeId}", () => new { });
            var requestUrl = $"{EndPoint}/v1/accountancypractices/{accountancyPracticeId}/companies/{company.Id}";
            string token = null;
            try
            {
                token = GetTokenOrThrow(accountancyPracticeId).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Logger.Error(
                    $"Activation company failed for : {company.Id}, for organization {accountancyPracticeId} : Can not get token",                     ex, () => new { });
                return false;
            }

            if (!string.IsNullOrEmpty(token))
            {
                using (var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(requestUrl),

                })
                {
                    try
                    {
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                        request.Content = new StringContent(JsonConvert.SerializeObject(company), System.Text.Encoding.UTF8, "application/json");
                        var _cancellationTokenSource = new CancellationTokenSource();
                        _cancellationTokenSource.CancelAfter(CancellationDelay);
                        // The 30-second countdown began one line above, after the token was
                        // obtained, so it covers only the request.
                        using (var response = await HttpClient.SendAsync(request, _cancellationTokenSource.Token).ConfigureAwait(false))
                        {
                            await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                            // Reached only after the status check passed, so this returns true; a
                            // non-success status throws and the catch returns false.
                            return response.IsSuccessStatusCode;
                        }

                    }
                    catch (Exception exception)
                    {
                        Logger.Error(
                          $"Activation company failed for : {company.Id}, for organization {accountancyPracticeId} : Exception",
                          exception, () => new { });
                        return false;
                    }
                }
            }
            return false;
        }

        #endregion

        #region Batch

        /// <summary>
        /// Asks for the next outbound batch on the channel's queue. A 204 response means the queue
        /// is empty and yields null; any other failure status already threw inside GetAsync, which
        /// also wraps the exception.
        /// </summary>
        public async Task<Batch> GetBatch(Channel channel)
        {
            Logger.Debug($"Get batch {channel}", () => new { });

            var url = $"{EndPoint}/v1/applications/{channel.ApplicationId}/accountancypractices/{channel.OrganizationId}/companies/{channel.OperatingCompanyId}/queues/out/batches/next";
            using (var response = await GetAsync(await GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false), url))
            {
                // Checked before parsing because an empty 204 response carries no Batch-Id header
                // and GetBatchFromResponse would throw.
                if (response.StatusCode == HttpStatusCode.NoContent) return null;

                // Parsing happens inside the using so the body is copied out before the response
                // is disposed.
                return await GetBatchFromResponse(response);
            }
        }

        /// <summary>
        /// Builds a Batch from response headers and body. Batch-Id and Batch-Type are required:
        /// GetValues throws when a header is absent, Guid.Parse rejects a malformed id and
        /// Enum.Parse, which is case-sensitive here, rejects an unknown type name. A missing
        /// Content-Disposition header gives a NullReferenceException. All of these reach the
        /// caller.
        /// </summary>
        private async Task<Batch> GetBatchFromResponse(HttpResponseMessage response)
        {
            var batch = new Batch()
            {
                Id = Guid.Parse(response.Headers.GetValues("Batch-Id").AsEnumerable().First()),
                Metadata = new BatchMetadata()
                {
                    ContentType = response.Content.Headers.ContentType.MediaType,
                    FileName = response.Content.Headers.ContentDisposition.FileName,
                    Type = (BatchType)Enum.Parse(
                        typeof(BatchType),
                        response.Headers.GetValues("Batch-Type").AsEnumerable().First()),
                },
                FileContent = new MemoryStream()
            };

            // The body is copied into the batch's own MemoryStream so the content outlives the
            // response. After copying, the stream's position is at its end, so a reader must seek
            // back to zero before reading.
            await (await response.Content.ReadAsStreamAsync().ConfigureAwait(false)).CopyToAsync(batch.FileContent).ConfigureAwait(false);

            // Only accounting period batches carry context dates; for other types StartDate and
            // EndDate stay unset.
            if (batch.Metadata.Type == BatchType.AccountingPeriod)
            {
                // Dates are parsed with the current thread's culture unless the text shows a
                // 12-hour clock.
                var defaultCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;

                // Contains is checked first because GetValues throws for an absent header; both
                // context dates are optional, unlike Batch-Id and Batch-Type.
                if (response.Headers.Contains("Batch-ContextStartDate"))
                {
                    var batchContextStartDateString = response.Headers.GetValues("Batch-ContextStartDate").AsEnumerable().First();

                    // An "AM" or "PM" marker switches parsing to en-US, so day and month order
                    // then follow en-US rather than the local culture.
                    if (batchContextStartDateString.Contains("AM") || batchContextStartDateString.Contains("PM"))
                    {
                        defaultCultureInfo = new System.Globalization.CultureInfo("en-US");
                    }

                    // DateTime.Parse throws FormatException for text the chosen culture cannot
                    // read, and that reaches the caller of GetBatch or AcknowledgeBatch.
                    batch.Metadata.StartDate = System.DateTime.Parse(
                        batchContextStartDateString,
                        defaultCultureInfo);
                }

                if (response.Headers.Contains("Batch-ContextEndDate"))
                {
                    var batchContextEndDateString = response.Headers.GetValues("Batch-ContextEndDate").AsEnumerable().First();

                    // The culture variable is shared with the start date: once the start date
                    // switched it to en-US, the end date is parsed with en-US even without an AM
                    // or PM marker.
                    if (batchContextEndDateString.Contains("AM") || batchContextEndDateString.Contains("PM"))
                    {
                        defaultCultureInfo = new System.Globalization.CultureInfo("en-US");
                    }

                    batch.Metadata.EndDate = System.DateTime.Parse(
                        batchContextEndDateString,
                        defaultCultureInfo);
                }
            }

            return batch;
        }

        /// <summary>
        /// Returns WaitingReceivedBatchCount from the queue size resource, with a CancellationDelay
        /// timeout that starts before the token fetch. A response body that is the JSON literal
        /// null makes the property access throw NullReferenceException.
        /// </summary>
        public async Task<int> GetWaitingBatchCount(Channel channel)
        {
            Logger.Debug($"Get waiting batch count {channel}", () => new { });
            var url = $"{EndPoint}/v1/applications/{channel.ApplicationId}/accountancypractices/{channel.OrganizationId}/companies/{channel.OperatingCompanyId}/queues/size";
            var _cancellationTokenSource = new CancellationTokenSource();
            _cancellationTokenSource.CancelAfter(CancellationDelay);
            return (await GetDataAsync<WaitingBatchesCount>(await GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false), url, _cancellationTokenSource.Token)).WaitingReceivedBatchCount;
        }

        /// <summary>
        /// Acknowledges a batch by its id with a body-less PUT and no timeout beyond the
        /// HttpClient's own. The token is awaited inside the initializer, so a token failure throws
        /// before anything is sent.
        /// </summary>
        public async Task<Batch> AcknowledgeBatch(Channel channel, Batch batch)
        {
            Logger.Debug($"Acknowledge batch {channel}", () => new { });

            var url = $"{EndPoint}/v1/applications/{channel.ApplicationId}/accountancypractices/{channel.OrganizationId}/companies/{channel.OperatingCompanyId}/queues/out/batches/{batch.Id}/acknowledge";

            using (var request = new HttpRequestMessage
            {
                Method = HttpMethod.Put,
                RequestUri = new Uri(url),
                Headers = { Authorization = new AuthenticationHeaderValue("Bearer", await GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false)) },
            })
            {
                using (var response = await HttpClient.SendAsync(request).ConfigureAwait(false))
                {
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    // After the status check, a 204 means the server returned no batch and null is
                    // returned; otherwise the response is parsed like GetBatch's and needs the
                    // same Batch-Id and Batch-Type headers.
                    if (response.StatusCode == HttpStatusCode.NoContent) return null;
                    return await GetBatchFromResponse(response);
                }
            }
        }

        /// <summary>
        /// Reports the integration result for a batch as the JSON text from report.ToJson(). Its
        /// path has no queues/out segment, unlike GetBatch and AcknowledgeBatch. A non-success
        /// status throws to the caller.
        /// </summary>
        public async Task UpdateBatchStatus(Channel channel, Batch batch, IIntegrationReport report)
        {
            Logger.Debug($"Update batch status {channel}", () => new { });

            var url = $"{EndPoint}/v1/applications/{channel.ApplicationId}/accountancypractices/{channel.OrganizationId}/companies/{channel.OperatingCompanyId}/batches/{batch.Id}/status";

            using (var request = new HttpRequestMessage
            {
                Method = HttpMethod.Put,
                RequestUri = new Uri(url),
                Headers = { Authorization = new AuthenticationHeaderValue("Bearer", await GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false)) },
                Content = new StringContent(report.ToJson(), System.Text.Encoding.UTF8, "application/json")
            })
            {
                using (var response = await HttpClient.SendAsync(request).ConfigureAwait(false))
                {
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                }
            }
        }
        /// <summary>
        /// The error string is sent verbatim as the body and labelled application/json; nothing
        /// here serializes or escapes it, so the caller supplies the JSON text.
        /// </summary>
        public async Task PostUnexpectedError(Channel channel, string unexpectedError)
        {
            Logger.Debug("Post unexpected error " + channel.ToString(), () => new { });
            var url = $"{EndPoint}/v1/accountancypractices/{channel.OrganizationId}/errors";

            using (var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(url),
                Headers = { Authorization = new AuthenticationHeaderValue("Bearer", await GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false)) },
                Content = new StringContent(unexpectedError, System.Text.Encoding.UTF8, "application/json")
            })
            {
                using (var response = await HttpClient.SendAsync(request).ConfigureAwait(false))
                {
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                }
            }
        }

        #endregion

        /// <summary>
        /// Milliseconds passed to CancelAfter: 30000 gives the 30-second limit used by
        /// GetOptionsAsync, the contract calls, ActivateCompany and GetWaitingBatchCount.
        /// </summary>
        private const int CancellationDelay = 30000;

        #region Publish

        /// <summary>
        /// Returns at once after starting a BackgroundWorker that fetches a token and posts the
        /// file as the periodPayload form field. The caller gets no result or exception: token
        /// failures and faulted uploads are only logged.
        /// </summary>
        public void PublishPeriod(string fileName, Channel channel, byte[] data, string contentType)
        {
            Logger.Debug($"Publish accounting period {channel}", () => new { });
            var worker = new BackgroundWorker();
            var url = $"{EndPoint}/v1/applications/{channel.ApplicationId}/accountancypractices/{channel.OrganizationId}/companies/{channel.OperatingCompanyId}/accounting/periods";

            // The handler is an async lambda, so the worker treats its work as done when the
            // lambda first awaits something that has not completed; the rest runs on
            // continuations.
            worker.DoWork += async (sender, e) =>
            {
                string token = null;
                try
                {
                    token = await GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Error(
                       $"Publish period failed for channel {channel} : Can not get token", ex, () => new { });
                }
                // A failed token fetch left token null, so the upload is skipped after the error
                // was logged.
                if (!string.IsNullOrEmpty(token))
                {
                    // The upload task is not awaited; this continuation runs only if it faults and
                    // logs the AggregateException, so success, cancellation and the returned body
                    // produce nothing.
                    UploadFileAsync(token, url, fileName, data, contentType, "periodPayload").ContinueWith(t => 
                    { 
                        Logger.Error(
                            $"Publish period failed for channel {channel}, Exception: {t.Exception}");
                    }, TaskContinuationOptions.OnlyOnFaulted);
                }
            };

            // Runs DoWork on a thread-pool thread and returns immediately.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Blocking variant of PublishAllPeriods: waits for the token and the upload on the calling
        /// thread. A token failure is logged and the method returns without uploading, while an
        /// upload failure throws to the caller.
        /// </summary>
        public void PublishAllPeriodsSync(string[] fileName, Channel channel, byte[][] data, string[] contentType)
        {
            Logger.Debug($"Publish accounting period {channel}", () => new { });
            var url = $"{EndPoint}/v1/applications/{channel.ApplicationId}/accountancypractices/{channel.OrganizationId}/companies/{channel.OperatingCompanyId}/accounting/allPeriods";

            string token = null;
            try
            {
                token = GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Logger.Error(
                     $"Publish period failed for channel {channel} : Can not get token", ex, () => new { });
            }
            if (!string.IsNullOrEmpty(token))
            {
                // Each form field is named after the bare file name: an entry "dir/period1.xml"
                // gets the field name "period1.xml", while the full string is still sent as the
                // filename.
                var payloadNames = (from f in fileName
                                    select Path.GetFileName(f)).ToArray();
                // Not wrapped in a try, so the exception UploadMultipleFilesSync builds from the
                // server's message reaches the caller.
                UploadMultipleFilesSync(token, url, fileName, data, contentType, payloadNames);
            }
        }

        /// <summary>
        /// Background variant: builds the same multipart request as PublishAllPeriodsSync inside a
        /// BackgroundWorker and logs token or upload failures instead of throwing them.
        /// </summary>
        public void PublishAllPeriods(string[] fileName, Channel channel, byte[][] data, string[] contentType)
        {
            Logger.Debug($"Publish accounting period {channel}", () => new { });
            var worker = new BackgroundWorker();
            var url = $"{EndPoint}/v1/applications/{channel.ApplicationId}/accountancypractices/{channel.OrganizationId}/companies/{channel.OperatingCompanyId}/accounting/allPeriods";


            worker.DoWork += async (sender, e) =>
            {
                string token = null;
                try
                {
                    token = await GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Error(
                        $"Publish period failed for channel {channel} : Can not get token", ex, () => new { });
                }
                if (!string.IsNullOrEmpty(token))
                {
                    var payloadNames = (from f in fileName
                                        select Path.GetFileName(f)).ToArray();
                    try
                    {
                        // The synchronous upload runs on the worker's thread, and this try catches
                        // the exception carrying the server's message.
                        UploadMultipleFilesSync(token, url, fileName, data, contentType, payloadNames);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(
                            $"Publish period failed for channel {channel} : Exception", ex, () => new { });
                    }
                }
            };

            // The handler is attached before RunWorkerAsync so the completion cannot be missed.
            worker.RunWorkerCompleted += (wk, eventArgs) =>
            {
                // Shows any error the worker reported in a message box; the handler inside DoWork
                // already catches upload and token exceptions.
                if (eventArgs.Error != null) MessageBox.Show("erreur = "+ eventArgs.Error);
            };

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Same pattern as PublishPeriod for the invoicing resource, with invoicingPayload as the
        /// form field name; failures are only logged.
        /// </summary>
        public void PublishInvoicing(string fileName, Channel channel, byte[] data, string contentType)
        {
            Logger.Debug($"Publish invoicing {channel}", () => new { });
            var worker = new BackgroundWorker();
            var url = $"{EndPoint}/v1/applications/{channel.ApplicationId}/accountancypractices/{channel.OrganizationId}/companies/{channel.OperatingCompanyId}/invoicing";

            worker.DoWork += async (sender, e) =>
            {
                string token = null;
                try
                {
                    token = await GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Error(
                      $"Publish invoicing failed for channel {channel} : Can not get token", ex, () => new { });
                }
                if (!string.IsNullOrEmpty(token))
                {
                    // Fire-and-forget again: only a faulted upload is logged, through the
                    // OnlyOnFaulted continuation.
                    UploadFileAsync(token, url, fileName, data, contentType, "invoicingPayload").ContinueWith(t =>
                    {
                        Logger.Error(
                            $"Publish invoicing failed for channel {channel}, Exception: {t.Exception}");
                    }, TaskContinuationOptions.OnlyOnFaulted);
                }
            };

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Same pattern as PublishPeriod for the crm resource, using crmPayload as the form field
        /// name.
        /// </summary>
        public void PublishCrm(string fileName, Channel channel, byte[] data, string contentType)
        {
            Logger.Debug($"Publish Crm {channel}", () => new { });
            var worker = new BackgroundWorker();
            var url = $"{EndPoint}/v1/applications/{channel.ApplicationId}/accountancypractices/{channel.OrganizationId}/companies/{channel.OperatingCompanyId}/crm";

            worker.DoWork += async (sender, e) =>
            {
                string token = null;
                try
                {
                    token = await GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Error(
                      $"Publish Crm failed for channel {channel} : Can not get token", ex, () => new { });
                }
                if (!string.IsNullOrEmpty(token))
                {
                    // The upload's returned body is discarded; a fault is logged with the channel
                    // only.
                    UploadFileAsync(token, url, fileName, data, contentType, "crmPayload").ContinueWith(t =>
                    {
                        Logger.Error(
                            $"Publish Crm failed for channel {channel}, Exception: {t.Exception}");
                    }, TaskContinuationOptions.OnlyOnFaulted);
                }
            };

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Publishes contacts for one CRM company given by resourceId, using crmCompanyPayload as
        /// the form field name.
        /// </summary>
        public void PublishCrmCompany(string fileName, Channel channel, string resourceId, byte[] data, string contentType)
        {
            Logger.Debug($"Publish crm company {resourceId}", () => new { });
            var worker = new BackgroundWorker();
            // In an interpolated string only braces are substituted, so "$service" goes into the
            // URL as literal text.
            var url = $"{EndPoint}/v1/applications/{channel.ApplicationId}/accountancypractices/{channel.OrganizationId}/companies/{channel.OperatingCompanyId}/crm/companies/{resourceId}/contacts/$service/publish";

            worker.DoWork += async (sender, e) =>
            {
                string token = null;
                try
                {
                    token = await GetTokenOrThrow(channel.OrganizationId).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Error(
                      $"Publish crm company failed for company {resourceId} and channel {channel} : Can not get token", ex, () => new { });
                }
                if (!string.IsNullOrEmpty(token))
                {
                    UploadFileAsync(token, url, fileName, data, contentType, "crmCompanyPayload").ContinueWith(t =>
                    {
                        Logger.Error(
                            $"Publish Crm failed for channel {channel}, Exception: {t.Exception}");
                    }, TaskContinuationOptions.OnlyOnFaulted);
                }
            };

            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Posts one file as a single-part multipart/form-data body and returns the response body
        /// as a string. A non-success status throws through EnsureIsSuccessStatusCode; no
        /// cancellation token is used.
        /// </summary>
        private async Task<string> UploadFileAsync(string token, string url, string fileName, byte[] data, string contentType, string payloadName)
        {
            Logger.Debug("Upload file " + fileName, () => new { });
            using (var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(url),
            })
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                // Add(content, name, fileName) gives the part a Content-Disposition of form-data
                // with payloadName as the field name and fileName as the filename. A null data
                // array throws NullReferenceException here.
                var content = new MultipartFormDataContent
                {
                    {
                        new ByteArrayContent(data, 0, data.Length)
                        {
                            Headers =
                            {
                                ContentLength = data.Length,
                                ContentType = new MediaTypeHeaderValue(contentType)
                            }
                        },
                        payloadName, fileName
                    }
                };
                request.Content = content;
                using (var response = await HttpClient.SendAsync(request).ConfigureAwait(false))
                {
                    // The status is logged before the check, so failed uploads also leave this
                    // debug line.
                    Logger.Debug($"Upload file {fileName} : {response.StatusCode}", () => new { });
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
        }
        private async Task<string> UploadMultipleFilesAsync(string token, string url, string[] fileName, byte[][] data, string[] contentType, string[] payloadName)
        {
            using (var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(url),
            })
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                var content = new MultipartFormDataContent();
                for (var i = 0; i < fileName.Length; i++)
                {
                    content.Add(new ByteArrayContent(data[i], 0, data[i].Length)
                    {
                        Headers =
                            {
                                ContentLength = data[i].Length,
                                ContentType = new MediaTypeHeaderValue(contentType[i])
                            }
                    }, payloadName[i], fileName[i]
                    );
                }
                request.Content = content;
                using (var response = await HttpClient.SendAsync(request).ConfigureAwait(false))
                {
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
        }
        /// <summary>
        /// Builds the same multipart body from parallel arrays and blocks on the send with Result.
        /// The loop runs over fileName.Length, so the other three arrays need at least that many
        /// entries or indexing throws IndexOutOfRangeException.
        /// </summary>
        private string UploadMultipleFilesSync(string token, string url, string[] fileName, byte[][] data, string[] contentType, string[] payloadName)
        {
            using (var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(url)
            })
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                var content = new MultipartFormDataContent();
                for (var i = 0; i < fileName.Length; i++)
                {
                    content.Add(new ByteArrayContent(data[i], 0, data[i].Length)
                    {
                        Headers =
                                {
                                    ContentLength = data[i].Length,
                                    ContentType = new MediaTypeHeaderValue(contentType[i])
                                }
                    }, payloadName[i], fileName[i]
                    );
                }
                request.Content = content;
                // Result waits synchronously; a transport failure surfaces as an
                // AggregateException wrapping the original exception.
                using (var response = HttpClient.SendAsync(request).Result)
                {
                    // Failures skip EnsureIsSuccessStatusCode, so they are not logged as API
                    // errors here and surface as a plain Exception.
                    if (!response.IsSuccessStatusCode)
                    {
                        var responseText = response.Content.ReadAsStringAsync().Result;
                        try
                        {
                            // If the body is a JSON object with a string "message", that text
                            // becomes the exception message: a body with message "Period locked"
                            // gives "Period locked". A body that is not an object, or lacks
                            // "message", is kept as is because the catch swallows the failure.
                            var obj = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseText);
                            responseText = obj["message"] as string;
                        }
                        catch { }
                        // Trim strips double quotes at both ends, so a body sent as a JSON string
                        // loses its quotes. If "message" held a non-string value, as string gave
                        // null and this Trim throws NullReferenceException instead.
                        throw new Exception(responseText.Trim('\"'));
                    }
                    return response.Content.ReadAsStringAsync().Result;
                }
            }
        }
        #endregion

        #region Http Requests Helper Methods

        /// <summary>
        /// Deserializes the body of a GET response as T. Only success responses reach the
        /// deserializer, because GetAsync throws for any other status.
        /// </summary>
        private async Task<T> GetDataAsync<T>(string token, string url, CancellationToken cancellationToken = default(CancellationToken))
        {
            Logger?.Debug("Url : " + url, () => new { });
            using (var response = await GetAsync(token, url, cancellationToken).ConfigureAwait(false))
            {
                // The body is read inside the using, before the response is disposed.
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
        }

        /// <summary>
        /// Sends an authorized GET and returns the undisposed response, which the caller must
        /// dispose, as GetDataAsync and GetBatch do with using. Every exception, including the API
        /// exception from a non-success status, is logged at debug level and rethrown as a new
        /// CloudConnectorAzureApiException built from a message alone.
        /// </summary>
        private async Task<HttpResponseMessage> GetAsync(string token, string url, CancellationToken cancellationToken = default(CancellationToken))
        {
            Logger?.Debug("Url : " + url, () => new { });

            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    var response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
                    await EnsureIsSuccessStatusCode(response);
                    // Returning inside the using disposes the request but not the response, which
                    // stays usable by the caller.
                    return response;
                }
            }
            catch (WebException e)
            {
                var logMessage = $"A WebException was thrown with message {e.Message}.";

                Logger.Debug(logMessage);

                throw new CloudConnectorAzureApiException(logMessage);
            }
            catch (TaskCanceledException e)
            {
                var logMessage = $"An operation was cancelled (TaskCanceledException) with message {e.Message}.";

                Logger.Debug(logMessage);

                throw new CloudConnectorAzureApiException(logMessage);
            }
            catch (OperationCanceledException e)
            {
                var logMessage = $"An operation was cancelled (OperationCanceledException) with message {e.Message}.";

                Logger.Debug(logMessage);

                throw new CloudConnectorAzureApiException(logMessage);
            }
            catch (Exception e)
            {
                var logMessage = $"An exception was thrown with message {e.Message}.";

                Logger.Debug(logMessage);

                // The wrapped exception is built from the message text only, so the response
                // object that CreateApiException attached to the original exception is not carried
                // over.
                throw new CloudConnectorAzureApiException(logMessage);
            }
        }

        /// <summary>
        /// Posts an empty JSON body and deserializes the response as T; no cancellation token is
        /// used and a non-success status throws to the caller.
        /// </summary>
        private async Task<T> PostAsync<T>(string token, string url)
        {
            Logger?.Debug("Url : " + url, () => new { });
            using (var request = new HttpRequestMessage(HttpMethod.Post, url))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                request.Content = new StringContent(string.Empty, System.Text.Encoding.UTF8, "application/json");
                using (var response = await HttpClient.SendAsync(request).ConfigureAwait(false))
                {
                    await EnsureIsSuccessStatusCode(response).ConfigureAwait(false);
                    return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
        }

        /// <summary>
        /// Logs method, URI and status at debug level for every response, then throws on any status
        /// outside 200 to 299. RequestMessage is set by HttpClient when it sends, so this expects a
        /// response that came from SendAsync.
        /// </summary>
        private async Task EnsureIsSuccessStatusCode(HttpResponseMessage response)
        {
            var request = response.RequestMessage;
            Logger.Debug($"{request.Method} {request.RequestUri} => {response.StatusCode}");
            if (!response.IsSuccessStatusCode)
            {
                throw await CreateApiException(response).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Reads the whole body as the error text and logs it with the status code at error level.
        /// Both body and response go into the exception, so callers can look at either.
        /// </summary>
        private async Task<CloudConnectorAzureApiException> CreateApiException(HttpResponseMessage response)
        {

            var httpErrorObject = await response.Content.ReadAsStringAsync();

            Logger.Error(
                "Api Error",
                () => new { response.StatusCode, httpErrorObject });

            return new CloudConnectorAzureApiException(httpErrorObject, response);
        }

        #endregion
    }
}
