/*
 * Wraps a generated HTTP proxy for a client, contact, employee, customer and supplier service, and
 * turns each service call into typed requests and results behind one exception type. Every service
 * call goes through a single proxy that is built lazily and shares the injected logger. Read calls
 * pass ids, an expand list or OData paging arguments, then map the proxy's Result with a static
 * From or FromAddress method; list calls wrap the mapped items in a paged result. Write calls map
 * the request, derive an idempotency key from its content or, for deletes, from the ids, log the
 * serialized payload at Debug level, and then send both. Client creation alone reads the service's
 * error codes and calls itself again with the rejected optional parts removed.
 */
namespace CalneLia.BusinessCloud.Erm
{
    using Common.NSwag;
    using Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Net.Http;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using BusinessCloud.Common;
    using BusinessCloud.Common.HttpClient;
    using BusinessCloud.Common.IoC;
    using BusinessCloud.Common.Result;
    using Core.Log;
    using Core.OData;
    using Filter;
    using Models;
    using Newtonsoft.Json;
    using Requests;
    using Responses;

    /// <summary>
    /// This wraps the generated service proxy. Every call logs the failure and rethrows it as an
    /// InvalidOperationException with the original as the inner exception, so callers catch one
    /// exception type.
    /// </summary>
    internal class ErmClient : IErmClient
    {
        /// <summary>
        /// The proxy is built on first use, so the HttpClient factory is not called when the client
        /// is only constructed.
        /// </summary>
        private readonly Lazy<Proxy> proxy;
        /// <summary>
        /// The proxy gets this same instance when it is built, so proxy and client messages go to
        /// one logger. Every catch block writes an Error entry here before wrapping. Write calls
        /// also add a Debug entry with their key and payload before sending.
        /// </summary>
        private readonly ILogger<SageBusinessCloud> logger;

        /// <summary>
        /// Fetches one employee from the V2 endpoint. The expand text is sent to the service as
        /// given. The default names three related collections to return with the employee.
        /// </summary>
        public async Task<GetEmployeeByIdResponse> GetEmployeeByIdAsync(Guid tenantId, Guid employeeId, CancellationToken cancellationToken, string expand = "Addresses,EmailAddresses,PhoneNumbers")
        {
            // An empty expand string passes this check. Only null is refused, and that happens
            // before any request is made.
            if (expand == null)
            {
                // This throw sits outside the try, so it reaches the caller as a plain
                // ArgumentNullException. It is not logged and not wrapped in
                // InvalidOperationException.
                throw new ArgumentNullException(nameof(expand));
            }

            // Everything after the argument check is inside this try, so all of it ends up
            // wrapped: the first creation of the proxy through proxy.Value, the HTTP call, and the
            // mapping in From.
            try
            {
                // ConfigureAwait(false) lets the rest of the method resume on any thread instead
                // of the caller's captured context. Nothing after the await needs that context.
                var result = await proxy.Value
                    .V2_Employees_GetByIdAsync(expand, tenantId, employeeId, cancellationToken)
                    .ConfigureAwait(false);

                // The proxy's Result is mapped into the public response type. If From throws while
                // mapping, the catch below wraps that exception too.
                return GetEmployeeByIdResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                // The log entry and the thrown wrapper both keep the original exception. The log
                // uses it for diagnostics, and callers reach it as InnerException.
                logger.Error("GetEmployeeByIdAsync, Error occurred while getting employee", exception);
                // catch (Exception) also catches OperationCanceledException. A cancelled call
                // therefore reaches the caller as InvalidOperationException with the cancellation
                // as InnerException, so code that watches for cancellation must look one level
                // down.
                throw new InvalidOperationException("Error occurred while getting employee", exception);
            }
        }

        /// <summary>
        /// The expression is turned into an OData filter string. A null expression sends no filter.
        /// </summary>
        public Task<IPagedResult<AddressLocale>> GetAddressLocalesAsync(Guid tenantId, Expression<Func<AddressLocale, bool>> filter, CancellationToken cancellationToken, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            // This overload is not async and runs ToODataFilter before any try. An expression that
            // cannot be translated throws straight to the caller instead of being logged and
            // wrapped.
            return GetAddressLocalesAsync(tenantId, cancellationToken, filter?.ToODataFilter(),
                orderBy, page, pageItems);
        }

        /// <summary>
        /// Page numbering starts at 1, with 25 items per page by default.
        /// </summary>
        public async Task<IPagedResult<AddressLocale>> GetAddressLocalesAsync(Guid tenantId, CancellationToken cancellationToken, string filter = null, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            try
            {
                // The proxy takes orderBy after page and pageItems, unlike this method's own
                // parameter order. Several string and int arguments sit side by side, so this
                // order is what puts each value in its own query slot. With the defaults, the
                // request asks for page 1 with 25 items.
                var response = await proxy.Value.V1_AddressLocales_GetAsync(filter, page, pageItems, orderBy, tenantId, cancellationToken);
                // The paging data comes from the response and the items are mapped one by one.
                return response.ToPagedResult(response.Result.Select(AddressLocale.From));
            }
            catch (Exception exception)
            {
                // The error entry leaves out the filter and paging values, so the log alone does
                // not show which query failed.
                logger.Error("GetAddressLocalesAsync, Error occurred while getting address locales", exception);
                throw new InvalidOperationException("Error occurred while getting address locales", exception);
            }
        }

        /// <summary>
        /// Asks the service whether one user may access one client in the tenant. The three ids go
        /// to the proxy in the same order as this method's parameters.
        /// </summary>
        public async Task<bool> GetUserHasAccessToClientAsync(Guid tenantId, Guid clientId, Guid userId, CancellationToken cancellationToken)
        {
            try
            {
                var result = await proxy.Value
                    .V2_Clients_GetUserHasAccessToClientAsync(tenantId, clientId, userId, cancellationToken)
                    .ConfigureAwait(false);

                // Only the access flag is returned. If the call fails, the result is an exception
                // rather than false.
                return result.Result.HasAccess;
            }
            catch (Exception exception)
            {
                logger.Error("GetUserHasAccessToClientAsync, Error occurred while getting user has access to client",
                    exception);
                throw new InvalidOperationException("Error occurred while getting user has access to client",
                    exception);
            }
        }

        /// <summary>
        /// Works the same way as the employee getter, against the customer endpoint. A null expand
        /// is refused before the try, and any later failure comes back wrapped.
        /// </summary>
        public async Task<GetCustomerByIdResponse> GetCustomerByIdAsync(Guid tenantId, Guid customerId, CancellationToken cancellationToken, string expand = "Addresses,EmailAddresses,PhoneNumbers")
        {
            if (expand == null)
            {
                throw new ArgumentNullException(nameof(expand));
            }

            try
            {
                var result = await proxy.Value
                    .V2_Customers_GetByIdAsync(expand, tenantId, customerId, cancellationToken)
                    .ConfigureAwait(false);

                return GetCustomerByIdResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error("GetCustomerByIdAsync, Error occurred while getting customer", exception);
                throw new InvalidOperationException("Error occurred while getting customer", exception);
            }
        }

        /// <summary>
        /// The supplier version of the customer getter, with the same default expand list, the same
        /// null check and the same wrapping.
        /// </summary>
        public async Task<GetSupplierByIdResponse> GetSupplierByIdAsync(Guid tenantId, Guid supplierId, CancellationToken cancellationToken, string expand = "Addresses,EmailAddresses,PhoneNumbers")
        {
            if (expand == null)
            {
                throw new ArgumentNullException(nameof(expand));
            }

            try
            {
                var result = await proxy.Value
                    .V2_Suppliers_GetByIdAsync(expand, tenantId, supplierId, cancellationToken)
                    .ConfigureAwait(false);

                return GetSupplierByIdResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error("GetSupplierByIdAsync, Error occurred while getting supplier", exception);
                throw new InvalidOperationException("Error occurred while getting supplier", exception);
            }
        }

        /// <summary>
        /// Unlike the other by-id getters, this one does not check expand for null. It also calls a
        /// V1 endpoint.
        /// </summary>
        public async Task<GetContactByIdResponse> GetContactByIdAsync(Guid tenantId, Guid contactId, CancellationToken cancellationToken, string expand = "Addresses,Dimensions,EmailAddresses,PhoneNumbers,Relationships")
        {
            // A null expand is passed straight to the proxy here. Any error it leads to is caught
            // and wrapped below. The default list adds dimensions and relationships to the three
            // collections the other by-id getters ask for.
            try
            {
                var result = await proxy.Value.V1_Contacts_GetByIdAsync(expand, tenantId, contactId, cancellationToken);
                return GetContactByIdResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error("GetContactByIdAsync, Error occurred while getting contact",
                    exception);
                throw new InvalidOperationException("Error occurred while getting contact",
                    exception);
            }
        }

        /// <summary>
        /// Creates a contact. Mapping to the wire model, deriving the key and serializing all run
        /// before the try. A failure in those steps, such as a null createRequest, is therefore
        /// neither logged as an error nor wrapped.
        /// </summary>
        public async Task<CreateContactResponse> CreateContactAsync(Guid tenantId, CreateContactRequest createRequest, CancellationToken cancellationToken)
        {
            // ToRequest builds the model that is both serialized for the log and sent to the
            // service. The logs therefore show what goes over the wire, not the caller's own
            // object.
            var request = createRequest.ToRequest();
            // The idempotency key comes from the request content and tenant, so an identical
            // request produces the same key.
            var idempotencyKey = createRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(request);
            // The payload is serialized before the call so that the same text can go into the
            // failure log.
            logger.Debug($"CreateContactAsync - {idempotencyKey} - {payload}");
            try
            {
                // This endpoint takes the key as a string, while the client endpoints take it as
                // it stands.
                var result = await proxy.Value.V1_Contacts_ContactAsync(idempotencyKey.ToString(), request, tenantId,
                    cancellationToken);
                // The new contact is mapped from the proxy result. The idempotency key is not part
                // of what is returned.
                return CreateContactResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                // This maps a service error code to readable text for contact creation. Some texts
                // differ from the client map for the same code, because each describes its own
                // endpoint.
                var errorDescriptionDictionary = new Dictionary<string, string>()
                {
                    {"422-5-31", "`SubTypeProperties` contains and invalid value."},
                    {"422-5-40", "The specified `SubType.Id` is an invalid entity type."},
                    {"422-5-41", "`SubTypeProperties` must specify a JSON value."},
                    {"422-5-43", "`SubLegislation.Id` must be valid for the tenant and the `SubLegislation` must have the same `LegislationId` as the `SubType.LegislationId`."},
                    {"422-7-31", "`Person` must contain either `FirstNames` or `LastNames`."},
                    {"422-8-34", "An invalid `SubType.Id` was specified."},
                    {"422-24-71", "The request exceeded the tenant's feature allowance."},
                    {"422-30-13", "`Person` and `Business` cannot both be specified."},
                    {"422-30-14", "`Person` and `Business` cannot both be null."}
                };
                // Only ApiException carries a service code. Any other exception is logged and
                // wrapped without a description.
                if (exception is ApiException apiEx && errorDescriptionDictionary.TryGetValue(apiEx.SbcErrorCode, out var errorDescription))
                {
                    // The description is written onto the original ApiException, which the wrapper
                    // below carries as InnerException, so callers read it as
                    // InnerException.SbcErrorCodeDescription. For example, SbcErrorCode
                    // "422-30-13" gets the Person-and-Business text, while a code missing from the
                    // map keeps whatever description it had.
                    apiEx.SbcErrorCodeDescription = errorDescription;
                }
                // The error entry repeats the key and payload from the earlier Debug entry. The
                // failure can then be matched to the request that was sent even when Debug logging
                // is off.
                logger.Error($"CreateContactAsync, Error occurred while creating contact - {idempotencyKey} {payload}",
                    exception);
                throw new InvalidOperationException("Error occurred while creating contact",
                    exception);
            }
        }

        /// <summary>
        /// Adds a relationship to an existing contact. As in contact creation, mapping, key
        /// derivation and serialization run before the try, and the service call runs inside it.
        /// </summary>
        public async Task<CreateContactRelationshipResponse> CreateContactRelationshipAsync(Guid tenantId, Guid contactId, CreateContactRelationshipRequest createRequest, CancellationToken cancellationToken)
        {
            var request = createRequest.ToRequest();
            // The contact id is part of the key, so the same relationship sent for two contacts
            // gets two keys.
            var idempotencyKey = createRequest.GetRequestSignature(tenantId, contactId);
            var payload = JsonConvert.SerializeObject(request);
            // The Debug entry holds both the key and the payload. The error entry below repeats
            // them, so a failed relationship can be matched to what was sent.
            logger.Debug($"CreateContactRelationshipAsync - {idempotencyKey} - {payload}");
            try
            {
                // The key is converted to a string for this endpoint, the same as in
                // CreateContactAsync. The contact id is passed both inside the key and as a route
                // argument.
                var result = await proxy.Value.V1_Contact_Relationship_CreateAsync(idempotencyKey.ToString(), request,
                    tenantId, contactId, cancellationToken);
                return CreateContactRelationshipResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error($"CreateContactRelationshipAsync, Error occurred while creating client Relationship - {idempotencyKey} {payload}",
                    exception);
                throw new InvalidOperationException("Error occurred while creating client relationship",
                    exception);
            }
        }

        /// <summary>
        /// Stores the logger at once but delays building the proxy. httpClientFactory is called the
        /// first time proxy.Value is read and then never again, so all calls share one HttpClient
        /// and one Proxy. A Lazy built from a delegate alone is thread-safe, so concurrent first
        /// calls still create a single proxy. If building the proxy throws, Lazy keeps that
        /// exception and rethrows it on every later read, and each method's catch then wraps it.
        /// </summary>
        public ErmClient(Func<HttpClient> httpClientFactory, ITokenResolver tokenResolver, string ermUrl,
            ILogger<SageBusinessCloud> logger)
        {
            // The logger is kept in a field as well as passed to the proxy, because each method
            // logs its own failures outside the proxy.
            this.logger = logger;
            // BaseUrl and ReadResponseAsString are set once, when the proxy is created.
            // ReadResponseAsString makes the proxy read the body as text before parsing.
            proxy = new Lazy<Proxy>(() =>
                new Proxy(httpClientFactory(), tokenResolver, logger)
                {
                    BaseUrl = ermUrl,
                    ReadResponseAsString = true
                });
        }

        /// <summary>
        /// This client getter has the longest default expand list: it adds registration numbers,
        /// dimensions and relationships. Like the other V2 getters, it refuses a null expand before
        /// the try.
        /// </summary>
        public async Task<GetClientByIdResponse> GetClientByIdAsync(Guid tenantId, Guid clientId, CancellationToken cancellationToken, string expand = "AdditionalRegistrationNumbers,Addresses,Dimensions,EmailAddresses,PhoneNumbers,Relationships")
        {
            if (expand == null)
            {
                throw new ArgumentNullException(nameof(expand));
            }

            try
            {
                var result = await proxy.Value
                    .V2_Clients_GetByIdAsync(expand, tenantId, clientId, cancellationToken)
                    .ConfigureAwait(false);

                return GetClientByIdResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error("GetClientByIdAsync, Error occurred while getting client", exception);
                throw new InvalidOperationException("Error occurred while getting client", exception);
            }
        }

        /// <summary>
        /// Creates a client. When the service rejects only optional parts, it removes those parts
        /// from createClientRequest and tries again by calling itself. Mapping, key derivation and
        /// serialization happen before the try on every attempt, so each attempt writes its own
        /// Debug entry.
        /// </summary>
        public async Task<CreateClientResponse> CreateClientAsync(Guid tenantId, CreateClientRequest createClientRequest, CancellationToken cancellationToken)
        {
            // The wire model is taken before anything is stripped. The catch edits
            // createClientRequest itself, not this model, so the changes reach the service only on
            // the next attempt, where ToRequest runs again.
            var request = createClientRequest.ToRequest();
            // The key is computed before any retry changes. A retry calls back in and computes a
            // new key from the reduced request.
            var idempotencyKey = createClientRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(request);
            logger.Debug($"CreateClientAsync - {idempotencyKey} - {payload}");

            try
            {
                // A successful call returns at once. Errors from the service go to the catch,
                // where a retry can be made.
                var result = await proxy.Value.V2_Clients_CreateAsync(idempotencyKey, request, tenantId,
                    cancellationToken);
                // Both a first attempt and a retry return from here when they succeed. A
                // successful retry's result then passes back through each outer call unchanged.
                return CreateClientResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                // These are the detail codes the service rejects because of optional parts
                // (trading dates, registration numbers, emails, phones, addresses) that can be
                // dropped so the client is still created. Every code here must belong to a group
                // that has a case in the switch below.
                var correctableExceptions = new List<string>(){
                    "422-1-32",
                    "422-1-33",
                    "422-11-31",
                    "422-11-32",
                    "422-11-33",
                    "422-13-32",
                    "422-13-33",
                    "422-13-34",
                    "422-15-31",
                    "422-15-34",
                    "422-15-35",
                    "422-17-15",
                    "422-17-16",
                    "422-17-17", 
                    "422-17-18", 
                    "422-17-19",
                    "422-17-20",
                    "422-17-21",
                    "422-17-22"
                    };
                // These descriptions are attached to the exception for display. Codes that are not
                // listed keep whatever description the exception already had.
                var errorDescriptionDictionary = new Dictionary<string, string>()
                {
                    {"422-1-32", "`Business.DateTradingCommenced` must be specified when `Business.DateTradingCeased` is supplied."},
                    {"422-1-33", "`Business.DateTradingCommenced` must be before `Business.DateTradingCeased`."},
                    {"422-2-32", "`EngagementLetterIssued` date cannot be null when `EngagementLetterSigned` date is specified."},
                    {"422-2-33", "`EngagementLetterIssued` date cannot be after `EngagementLetterSigned` date."},
                    {"422-2-71", "The request exceeds the tenant's feature allowance."},
                    {"422-5-31", "`SubTypeProperties` cannot be null."},
                    {"422-5-41", "`SubTypeProperties` must specify a JSON value."},
                    {"422-5-43", "`SubLegislation.Id` must be valid for the tenant and the `SubLegislation` must have the same `LegislationId` as the `SubType.LegislationId`."},
                    {"422-7-31", "Either `Person.FirstNames` or `Person.LastNames` must be provided."},
                    {"422-8-34", "`SubType.Id` could not be found."},
                    {"422-11-31", "`AdditionalRegistrationNumbers.RegistrationNumber` is incompatible with the `AdditionalRegistrationNumbers.RegistrationNumberType` specified."},
                    {"422-11-32", "One or more `AdditionalRegistrationNumbers.RegistrationNumberType.Id` are invalid."},
                    {"422-11-33", "Duplicate `AdditionalRegistrationNumbers.RegistrationNumberType` have been specified."},
                    {"422-13-32", "An invalid `EmailAddresses.EmailType` has been specified."},
                    {"422-13-33", "`EmailAddresses.EmailType.Id` is incompatible with the entity's specified `SubType.Id`."},
                    {"422-13-34", "Only one email address per client can be `EmailAddresses.IsMainEmail: true`."},
                    {"422-15-31", "Invalid `PhoneNumbers.Number` specified."},
                    {"422-15-34", "Invalid `PhoneNumbers.PhoneNumberType.Id` specified."},
                    {"422-15-35", "Only one phone number per client can be `PhoneNumbers.IsMainNumber`: `true`."},
                    {"422-17-15", "Invalid `Addresses.AddressTypes.Id` specified."},
                    {"422-17-16", "Invalid `Addresses.CountryCode` specified."},
                    {"422-17-17", "Invalid `Addresses.Locale.Id` specified."},
                    {"422-17-18", "Duplicate `Addresses.AddressTypes` specified."},
                    {"422-17-19", "Duplicate `LinkedAddresses.AddressTypes.Id` specified."},
                    {"422-17-20", "Invalid `AddressType` specified."},
                    {"422-17-21", "The address type in `Addresses.AddressType.Id` is incompatible with the subtype in `SubType.Id`."},
                    {"422-17-22", "The address type specified does not accept multiple addresses."},
                    {"422-18-35", "The current user has reached their user assignment limit."},
                    {"422-18-39", "The client cannot be created because there are pending user assignment changes."},
                    {"422-25-34", "The specified `Folder.Id` cannot be found."},
                    {"422-25-35", "The `Folder.Id` specified belongs to another classification."},
                    {"422-30-13", "A client cannot contain both `Person` and `Business` entities."},
                    {"422-30-14", "The request must contain either `Person` or `Business` entities."}
                };

                // Retry only when the service returned per-field error details and every one of
                // their codes is in correctableExceptions. If even one code is not correctable,
                // nothing is changed and the error is described and rethrown below; so is it when
                // the corrections leave the request unchanged.
                if (exception is ApiException correctableException && correctableException.SbcErrorCodeDetails != null)
                    if (correctableException.SbcErrorCodeDetails.All(c => correctableExceptions.Contains(c.Code)))
                    {
                        // Each detail code drops one part of the request, so several codes in one
                        // family clear the same part more than once. The changes are made on the
                        // caller's createClientRequest object, so the caller sees the stripped
                        // request afterwards.
                        foreach (var sbcErrorCode in correctableException.SbcErrorCodeDetails
                            .Select(by => by.Code))
                        {
                            // Codes have the form "status-group-item", as in "422-17-21". The
                            // first two parts pick the branch, so every item in a group is handled
                            // the same way.
                            var errorCodeElements = sbcErrorCode.Split('-');
                            // The key keeps its trailing dash, so "422-1-" does not match
                            // "422-11-" or "422-13-" by prefix. Only exact group keys reach a
                            // case. A correctable code with no case here is left unchanged.
                            switch ($"{errorCodeElements[0]}-{errorCodeElements[1]}-")
                            {
                                // Every code that reaches the switch comes from
                                // correctableExceptions, so each has three dash-separated parts
                                // and index 1 exists. For example, "422-1-33" splits into "422",
                                // "1" and "33", which gives the key "422-1-".
                                case "422-1-":
                                    // Clearing the ceased date answers both "422-1-32" (commenced
                                    // date missing) and "422-1-33" (commenced date not before
                                    // ceased date). The commenced date is kept.
                                    createClientRequest.Business.DateTradingCeased = default;
                                    // This is logged at Info, not Error, because the failure is
                                    // being handled by a retry. The payload in the entry is the
                                    // one sent on the failed attempt, from before this change.
                                    logger.Info(
                                        $"CreateClientAsync, Error occurred while creating client - {idempotencyKey} - {payload}{Environment.NewLine}Another test is carried out by deleting Business.DateTradingCeased");
                                    // continue moves on to the next detail code; since nothing
                                    // follows the switch inside the loop, it works like break
                                    // here. Example: details "422-13-32" and "422-17-16" both pass
                                    // the All check, so EmailAddresses and then Addresses are
                                    // cleared and the signature changes. Details "422-13-32" and
                                    // "422-18-35" fail the check, so nothing is cleared.
                                    continue;
                                // Each detail code in this group removes at most one matching
                                // entry. Two "422-11-" codes in one response can remove two such
                                // entries, and a later attempt that fails the same way removes the
                                // next one, each time giving a new signature and so another
                                // attempt.
                                case "422-11-":
                                    // Only the first registration number whose type id equals this
                                    // fixed id is removed. Other registration numbers are sent
                                    // again unchanged; with none of that type, nothing is removed.
                                    createClientRequest.AdditionalRegistrationNumbers.Remove(createClientRequest
                                        .AdditionalRegistrationNumbers.FirstOrDefault(by =>
                                            by.RegistrationNumberType.Id == "02fdb001-877f-f964-c069-506b8de8bf2e"));
                                    // An Info entry is written for each detail code that lands in
                                    // a case. Two registration-number codes therefore give two
                                    // entries for one failed attempt.
                                    logger.Info(
                                        $"CreateClientAsync, Error occurred while creating client - {idempotencyKey} - {payload}{Environment.NewLine}Another test is carried out by deleting AdditionalRegistrationNumbersTypeId.Siret");
                                    continue;
                                // Every "422-13-" code sets the same null, so a second email code
                                // in the same response changes nothing more. If a later attempt
                                // failed with an email code again, the signature would stay the
                                // same and the retries would stop.
                                case "422-13-":
                                    // Any email error drops every email address on the client, not
                                    // just the one that failed.
                                    createClientRequest.EmailAddresses = null;
                                    logger.Info(
                                        $"CreateClientAsync, Error occurred while creating client - {idempotencyKey} - {payload}{Environment.NewLine}Another test is carried out by deleting EmailAddresses");
                                    continue;
                                // Example: details "422-15-31" and "422-15-35" both land here.
                                // PhoneNumbers is null after the first and stays null after the
                                // second, and each code still writes its own Info entry.
                                case "422-15-":
                                    // Any phone error drops every phone number on the client.
                                    createClientRequest.PhoneNumbers = null;
                                    logger.Info(
                                        $"CreateClientAsync, Error occurred while creating client - {idempotencyKey} - {payload}{Environment.NewLine}Another test is carried out by deleting PhoneNumbers");
                                    continue;
                                // All eight "422-17-" codes in the list, numbered 15 to 22, come
                                // here, whether the rejected part is a type, a country code, a
                                // locale or a duplicate.
                                case "422-17-":
                                    // Any address error drops every address on the client.
                                    createClientRequest.Addresses = null;
                                    logger.Info(
                                        $"CreateClientAsync, Error occurred while creating client - {idempotencyKey} - {payload}{Environment.NewLine}Another test is carried out by deleting Addresses");
                                    continue;
                            }
                        }

                        // The stripped request is sent again through this same method, unless the
                        // corrections changed nothing (same signature as the key), as it would fail
                        // the same way. A new idempotency key and payload are built from it, and the
                        // same retry rules apply to its own failure.
                        if (createClientRequest.GetRequestSignature(tenantId) != idempotencyKey)
                            return await CreateClientAsync(tenantId, createClientRequest, cancellationToken);
                    }

                // This runs only when no retry was made. The description comes from the top-level
                // SbcErrorCode, not from the detail codes checked above.
                if (exception is ApiException apiEx && errorDescriptionDictionary.TryGetValue(apiEx.SbcErrorCode, out var errorDescription))
                {
                    // The description is stored on the ApiException that becomes InnerException
                    // below. A top-level code such as "422-18-35", which has a description but is
                    // not correctable, gets its text here and is thrown with no retry.
                    apiEx.SbcErrorCodeDescription = errorDescription;
                }
                // This line is also reached when SbcErrorCodeDetails is an empty list. All over no
                // elements is true, the loop changes nothing, the signature still equals the key,
                // and so no retry is made. The key and payload logged are those of the attempt
                // that just failed, which on a retry are the stripped ones.
                logger.Error($"CreateClientAsync, Error occurred while creating client - {idempotencyKey} - {payload}",
                    exception);
                // When a retry fails, its own InvalidOperationException is thrown from inside this
                // catch block, so this try does not catch it again. The caller gets one wrapper
                // from the last attempt, not one per attempt.
                throw new InvalidOperationException("Error occurred while creating client",
                    exception);
            }
        }

        /// <summary>
        /// Converts the filter expression to OData and passes it to the string overload. As with
        /// the other expression overloads, a conversion error is thrown to the caller directly
        /// rather than wrapped.
        /// </summary>
        public Task<IPagedResult<ClientRelationshipsOverview>> GetClientRelationships(Guid tenantId, Guid clientId, Expression<Func<ClientRelationshipsFilter, bool>> filter, CancellationToken cancellationToken, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            return GetClientRelationships(tenantId, clientId, cancellationToken, filter?.ToODataFilter(),
                orderBy, page, pageItems);
        }

        /// <summary>
        /// Pages through the relationships of one client. The proxy takes the paging arguments
        /// first, with orderBy after page and pageItems, and then the tenant and client ids.
        /// </summary>
        public async Task<IPagedResult<ClientRelationshipsOverview>> GetClientRelationships(Guid tenantId, Guid clientId, CancellationToken cancellationToken, string filter = null, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            try
            {
                var response = await proxy.Value.V2_Clients_Relationships_GetAsync(filter, page, pageItems, orderBy,
                    tenantId, clientId, cancellationToken);
                return response.ToPagedResult(response.Result.Select(ClientRelationshipsOverview.From));
            }
            catch (Exception exception)
            {
                logger.Error("GetClientRelationships, Error occurred while getting client relationships", exception);
                throw new InvalidOperationException("Error occurred while getting client relationships", exception);
            }
        }

        /// <summary>
        /// Updates a client's main record. The mapped model and the key are built before the try,
        /// so a failure there is not wrapped. The service call and the mapping of its result are
        /// inside the try.
        /// </summary>
        public async Task<UpdateClientResponse> UpdateClientAsync(Guid tenantId, Guid clientId, UpdateClientRequest updateClientRequest, CancellationToken cancellationToken)
        {
            var v1UpdateClientRequestModel = updateClientRequest.ToRequest();
            // The key uses the tenant but not clientId, so the same change sent to two clients
            // gives the same key.
            var idempotencyKey = updateClientRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(v1UpdateClientRequestModel);
            logger.Debug($"UpdateClientAsync - {idempotencyKey} - {payload}");

            try
            {
                // Update endpoints take the model before the key, the reverse of the create
                // endpoints, so the argument order differs between the two groups of calls.
                var result = await proxy.Value
                    .V2_Clients_UpdateAsync(v1UpdateClientRequestModel, idempotencyKey, tenantId, clientId, cancellationToken)
                    .ConfigureAwait(false);

                return UpdateClientResponse.From(result.Result);
            }
            catch (Exception exception)
            {
                // Unlike the create path, this error entry leaves out the key and payload. The
                // Debug entry written before the call is the only record of what was sent.
                logger.Error("UpdateClientAsync, Error occurred while updating client", exception);
                throw new InvalidOperationException("Error occurred while updating client", exception);
            }
        }

        /// <summary>
        /// Replaces one address of a client and returns it mapped with FromAddress, the same
        /// mapping the address getters use.
        /// </summary>
        public async Task<AddressModel> UpdateClientAddressAsync(Guid tenantId, Guid clientId, Guid addressId, UpdateClientAddressRequest updateAddressForClientRequest, CancellationToken cancellationToken)
        {
            var v2UpdateAddressForClientRequestModel = updateAddressForClientRequest.ToRequest();
            // The key does not include clientId or addressId.
            var idempotencyKey = updateAddressForClientRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(v2UpdateAddressForClientRequestModel);
            logger.Debug($"UpdateClientAddressAsync - {idempotencyKey} - {payload}");

            try
            {
                // The client and address ids are passed only as route arguments to the proxy, in
                // the order tenant, client, address.
                var result = await proxy.Value
                    .V2_Clients_Addresses_UpdateAsync(v2UpdateAddressForClientRequestModel, idempotencyKey, tenantId, clientId, addressId, cancellationToken)
                    .ConfigureAwait(false);

                return AddressModel.FromAddress(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error("UpdateClientAddressAsync, Error occurred while updating client address", exception);
                throw new InvalidOperationException("Error occurred while updating client address", exception);
            }
        }

        /// <summary>
        /// The email version of the address update, with the same steps. The result is mapped by
        /// EmailAddressModel.From, as in the email getters.
        /// </summary>
        public async Task<EmailAddressModel> UpdateClientEmailAsync(Guid tenantId, Guid clientId, Guid emailId, UpdateClientEmailRequest updateEmailForClientRequest, CancellationToken cancellationToken)
        {
            var v1UpdateEmailAddressForClientRequestModel = updateEmailForClientRequest.ToRequest();
            // The key does not include clientId or emailId.
            var idempotencyKey = updateEmailForClientRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(v1UpdateEmailAddressForClientRequestModel);
            logger.Debug($"UpdateClientEmailAsync - {idempotencyKey} - {payload}");

            try
            {
                // The model comes before the key here, as with the other update endpoints.
                var result = await proxy.Value
                    .V2_Client_EmailAddresses_UpdateAsync(v1UpdateEmailAddressForClientRequestModel, idempotencyKey, tenantId, clientId, emailId, cancellationToken)
                    .ConfigureAwait(false);

                return EmailAddressModel.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error("UpdateClientEmailAsync, Error occurred while updating client email", exception);
                throw new InvalidOperationException("Error occurred while updating client email", exception);
            }
        }

        /// <summary>
        /// The phone-number version of the address update. Mapping, key derivation and
        /// serialization run before the try, and the call and result mapping run inside it.
        /// </summary>
        public async Task<PhoneNumberModel> UpdateClientPhoneNumberAsync(Guid tenantId, Guid clientId, Guid phoneNumberId, UpdateClientPhoneNumberRequest updatePhoneNumberForClientRequest, CancellationToken cancellationToken)
        {
            var v1UpdatePhoneNumberForClientRequestModel = updatePhoneNumberForClientRequest.ToRequest();
            // The key does not include clientId or phoneNumberId.
            var idempotencyKey = updatePhoneNumberForClientRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(v1UpdatePhoneNumberForClientRequestModel);
            logger.Debug($"UpdateClientPhoneNumberAsync - {idempotencyKey} - {payload}");

            try
            {
                var result = await proxy.Value
                    .V2_Clients_PhoneNumbers_UpdateAsync(v1UpdatePhoneNumberForClientRequestModel, idempotencyKey, tenantId, clientId, phoneNumberId, cancellationToken)
                    .ConfigureAwait(false);

                return PhoneNumberModel.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error("UpdateClientPhoneNumberAsync, Error occurred while updating client phone number", exception);
                throw new InvalidOperationException("Error occurred while updating client phone number", exception);
            }
        }

        /// <summary>
        /// The registration-number version of the address update, with the same steps. The result
        /// is mapped with the same From as the registration-number getters.
        /// </summary>
        public async Task<RegistrationNumberModel> UpdateClientRegistrationNumberAsync(Guid tenantId, Guid clientId, Guid registrationNumberId, UpdateClientRegistrationNumberRequest updateRegistrationNumberForClientRequest, CancellationToken cancellationToken)
        {
            var v1UpdateRegistrationNumberForClientRequestModel = updateRegistrationNumberForClientRequest.ToRequest();
            // The key does not include clientId or registrationNumberId.
            var idempotencyKey = updateRegistrationNumberForClientRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(v1UpdateRegistrationNumberForClientRequestModel);
            logger.Debug($"UpdateClientRegistrationNumberAsync - {idempotencyKey} - {payload}");

            try
            {
                var result = await proxy.Value
                    .V2_Clients_RegistrationNumbers_UpdateAsync(v1UpdateRegistrationNumberForClientRequestModel, idempotencyKey, tenantId, clientId, registrationNumberId, cancellationToken)
                    .ConfigureAwait(false);

                return RegistrationNumberModel.From(result.Result);
            }
            catch (Exception exception)
            {
                logger.Error("UpdateClientRegistrationNumberAsync, Error occurred while updating client registration number", exception);
                throw new InvalidOperationException("Error occurred while updating client registration number", exception);
            }
        }

        /// <summary>
        /// Removes one address from a client and returns nothing. Success is a completed task, and
        /// any failure is an InvalidOperationException.
        /// </summary>
        public async Task DeleteClientAddressAsync(Guid tenantId, Guid clientId, Guid addressId, CancellationToken cancellationToken)
        {
            // Deletes log only the method name, because there is no payload.
            logger.Debug($"DeleteClientAddressAsync");

            try
            {
                // The key is built from tenant, client and address, so repeating the same delete
                // sends the same key.
                var idempotencyKey = GetRequestSignature(tenantId, clientId, addressId);

                // The key is the first argument here, as with the create endpoints. There is no
                // model to send.
                await proxy.Value
                    .V2_Clients_Addresses_DeleteAsync(idempotencyKey, tenantId, clientId, addressId, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // The address id appears here and nowhere else in this method's logs, so this
                // entry is the one that shows which object the delete targeted.
                logger.Error($"DeleteClientAddressAsync, Error occurred while deleting client address {addressId}", exception);
                throw new InvalidOperationException("Error occurred while deleting client address", exception);
            }
        }

        /// <summary>
        /// Works the same way as the address delete, for an email address. The key is built inside
        /// the try, so an error while hashing is wrapped as well.
        /// </summary>
        public async Task DeleteClientEmailAsync(Guid tenantId, Guid clientId, Guid emailId, CancellationToken cancellationToken)
        {
            logger.Debug($"DeleteClientEmailAsync");

            try
            {
                // The key is built from tenant, client and email.
                var idempotencyKey = GetRequestSignature(tenantId, clientId, emailId);

                await proxy.Value
                    .V2_Client_EmailAddresses_DeleteAsync(idempotencyKey, tenantId, clientId, emailId, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                logger.Error($"DeleteClientEmailAsync, Error occurred while deleting client email {emailId}", exception);
                throw new InvalidOperationException("Error occurred while deleting client email", exception);
            }
        }

        /// <summary>
        /// Works the same way as the address delete, for a phone number. Repeating it with the same
        /// three ids sends the same key.
        /// </summary>
        public async Task DeleteClientPhoneNumberAsync(Guid tenantId, Guid clientId, Guid phoneNumberId, CancellationToken cancellationToken)
        {
            logger.Debug($"DeleteClientPhoneNumberAsync");

            try
            {
                // The key is built from tenant, client and phone number.
                var idempotencyKey = GetRequestSignature(tenantId, clientId, phoneNumberId);

                await proxy.Value
                    .V2_Clients_PhoneNumbers_DeleteAsync(idempotencyKey, tenantId, clientId, phoneNumberId, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                logger.Error($"DeleteClientPhoneNumberAsync, Error occurred while deleting client phone number {phoneNumberId}", exception);
                throw new InvalidOperationException("Error occurred while deleting client phone number", exception);
            }
        }

        /// <summary>
        /// Works the same way as the address delete, for a registration number. The id of the
        /// targeted number goes into the error entry.
        /// </summary>
        public async Task DeleteClientRegistrationNumberAsync(Guid tenantId, Guid clientId, Guid registrationNumberId, CancellationToken cancellationToken)
        {
            logger.Debug($"DeleteClientRegistrationNumberAsync");

            try
            {
                // The key is built from tenant, client and registration number.
                var idempotencyKey = GetRequestSignature(tenantId, clientId, registrationNumberId);

                await proxy.Value
                    .V2_Clients_RegistrationNumbers_DeleteAsync(idempotencyKey, tenantId, clientId, registrationNumberId, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                logger.Error($"DeleteClientRegistrationNumberAsync, Error occurred while deleting client registration number {registrationNumberId}", exception);
                throw new InvalidOperationException("Error occurred while deleting client registration number", exception);
            }
        }

        /// <summary>
        /// This overload has no Async suffix and forwards to GetClientAddressesAsync with the
        /// expression converted to OData.
        /// </summary>
        public Task<IPagedResult<AddressModel>> GetClientAddresses(Guid tenantId, Guid clientId, Expression<Func<AddressModel, bool>> filter, CancellationToken cancellationToken, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            // Forwards to the async overload, passing clientId together with the converted filter
            // and the paging values in that overload's parameter order.
            return GetClientAddressesAsync(tenantId, clientId, cancellationToken, filter?.ToODataFilter(),
                orderBy, page, pageItems);
        }

        /// <summary>
        /// Lists one page of a client's addresses. The items are mapped with FromAddress, the same
        /// mapping used for single addresses.
        /// </summary>
        public async Task<IPagedResult<AddressModel>> GetClientAddressesAsync(Guid tenantId, Guid clientId, CancellationToken cancellationToken, string filter = null, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            try
            {
                // The arguments follow the same order as the other list calls: filter, page,
                // pageItems, orderBy, then the tenant and client ids.
                var response = await proxy.Value.V2_Clients_Addresses_GetAsync(filter, page, pageItems,
                    orderBy,
                    tenantId, clientId, cancellationToken).ConfigureAwait(false);
                return response.ToPagedResult(response.Result.Select(AddressModel.FromAddress));
            }
            catch (Exception exception)
            {
                logger.Error("GetClientAddressesAsync, Error occurred while getting client addresses", exception);
                throw new InvalidOperationException("Error occurred while getting client addresses", exception);
            }
        }

        /// <summary>
        /// The response is mapped with FromAddress, the same mapper used by the list and update
        /// calls.
        /// </summary>
        public async Task<AddressModel> GetClientAddressByIdAsync(Guid tenantId, Guid clientId, Guid addressId, CancellationToken cancellationToken)
        {
            try
            {
                // No expand argument is sent here; only the three ids go to the endpoint.
                var gatewayResponse = await proxy.Value.V2_Clients_Addresses_GetByIdAsync(tenantId, clientId, addressId, cancellationToken).ConfigureAwait(false);
                return AddressModel.FromAddress(gatewayResponse.Result);
            }
            catch (Exception exception)
            {
                // The address id is included in the entry so the failing lookup can be identified.
                logger.Error($"GetClientAddressByIdAsync, Error occurred while getting client address by id {addressId}", exception);
                throw new InvalidOperationException("Error occurred while getting client address by Id", exception);
            }
        }

        /// <summary>
        /// The email version of GetClientAddresses. The expression is converted to OData before any
        /// try.
        /// </summary>
        public Task<IPagedResult<EmailAddressModel>> GetClientEmailAddresses(Guid tenantId, Guid clientId, Expression<Func<EmailAddressModel, bool>> filter, CancellationToken cancellationToken, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            return GetClientEmailAddressesAsync(tenantId, clientId, cancellationToken, filter?.ToODataFilter(),
                orderBy, page, pageItems);
        }

        /// <summary>
        /// Lists one page of a client's email addresses, each mapped with EmailAddressModel.From,
        /// with paging values in the same order as the other list calls.
        /// </summary>
        public async Task<IPagedResult<EmailAddressModel>> GetClientEmailAddressesAsync(Guid tenantId, Guid clientId, CancellationToken cancellationToken, string filter = null, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            try
            {
                var response = await proxy.Value.V2_Client_EmailAddresses_GetAsync(filter, page, pageItems,
                    orderBy,
                    tenantId, clientId, cancellationToken).ConfigureAwait(false);
                return response.ToPagedResult(response.Result.Select(EmailAddressModel.From));
            }
            catch (Exception exception)
            {
                logger.Error("GetClientEmailAddressesAsync, Error occurred while getting client email addresses", exception);
                throw new InvalidOperationException("Error occurred while getting client email addresses", exception);
            }
        }

        /// <summary>
        /// Looks up a single email address by id and maps it with the same From used by the list
        /// and update calls.
        /// </summary>
        public async Task<EmailAddressModel> GetClientEmailAddressByIdAsync(Guid tenantId, Guid clientId, Guid emailId, CancellationToken cancellationToken)
        {
            try
            {
                var gatewayResponse = await proxy.Value.V2_Client_EmailAddresses_GetByIdAsync(tenantId, clientId, emailId, cancellationToken).ConfigureAwait(false);
                return EmailAddressModel.From(gatewayResponse.Result);
            }
            catch (Exception exception)
            {
                logger.Error($"GetClientEmailAddressByIdAsync, Error occurred while getting client email address by id {emailId}", exception);
                throw new InvalidOperationException("Error occurred while getting client email address by Id", exception);
            }
        }

        /// <summary>
        /// The phone-number version of GetClientAddresses. Converting the expression happens
        /// outside any try.
        /// </summary>
        public Task<IPagedResult<PhoneNumberModel>> GetClientPhoneNumbers(Guid tenantId, Guid clientId, Expression<Func<PhoneNumberModel, bool>> filter, CancellationToken cancellationToken, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            return GetClientPhoneNumbersAsync(tenantId, clientId, cancellationToken, filter?.ToODataFilter(),
                orderBy, page, pageItems);
        }

        /// <summary>
        /// Lists one page of a client's phone numbers, each mapped with PhoneNumberModel.From.
        /// </summary>
        public async Task<IPagedResult<PhoneNumberModel>> GetClientPhoneNumbersAsync(Guid tenantId, Guid clientId, CancellationToken cancellationToken, string filter = null, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            try
            {
                var response = await proxy.Value.V2_Clients_PhoneNumbers_GetAsync(filter, page, pageItems,
                    orderBy,
                    tenantId, clientId, cancellationToken).ConfigureAwait(false);
                return response.ToPagedResult(response.Result.Select(PhoneNumberModel.From));
            }
            catch (Exception exception)
            {
                logger.Error("GetClientPhoneNumbersAsync, Error occurred while getting client phone numbers", exception);
                throw new InvalidOperationException("Error occurred while getting client phone numbers", exception);
            }
        }

        /// <summary>
        /// Looks up a single phone number by id. Only the three ids are sent.
        /// </summary>
        public async Task<PhoneNumberModel> GetClientPhoneNumberByIdAsync(Guid tenantId, Guid clientId, Guid phoneNumberId, CancellationToken cancellationToken)
        {
            try
            {
                var gatewayResponse = await proxy.Value.V2_Clients_PhoneNumbers_GetByIdAsync(tenantId, clientId, phoneNumberId, cancellationToken).ConfigureAwait(false);
                return PhoneNumberModel.From(gatewayResponse.Result);
            }
            catch (Exception exception)
            {
                logger.Error($"GetClientPhoneNumberByIdAsync, Error occurred while getting client phone number by id {phoneNumberId}", exception);
                throw new InvalidOperationException("Error occurred while getting client phone number by Id", exception);
            }
        }

        /// <summary>
        /// The registration-number version of GetClientAddresses. A null expression becomes a null
        /// filter string.
        /// </summary>
        public Task<IPagedResult<RegistrationNumberModel>> GetClientRegistrationNumbers(Guid tenantId, Guid clientId, Expression<Func<RegistrationNumberModel, bool>> filter, CancellationToken cancellationToken, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            return GetClientRegistrationNumbersAsync(tenantId, clientId, cancellationToken, filter?.ToODataFilter(),
                orderBy, page, pageItems);
        }

        /// <summary>
        /// Lists one page of a client's registration numbers, each mapped with
        /// RegistrationNumberModel.From.
        /// </summary>
        public async Task<IPagedResult<RegistrationNumberModel>> GetClientRegistrationNumbersAsync(Guid tenantId, Guid clientId, CancellationToken cancellationToken, string filter = null, string orderBy = null,
            int page = 1, int pageItems = 25)
        {
            try
            {
                var response = await proxy.Value.V2_Clients_RegistrationNumbers_GetAsync(filter, page, pageItems,
                    orderBy,
                    tenantId, clientId, cancellationToken).ConfigureAwait(false);
                return response.ToPagedResult(response.Result.Select(RegistrationNumberModel.From));
            }
            catch (Exception exception)
            {
                logger.Error("GetClientRegistrationNumbersAsync, Error occurred while getting client registration numbers", exception);
                throw new InvalidOperationException("Error occurred while getting client registration numbers", exception);
            }
        }

        /// <summary>
        /// Looks up a single registration number by id. The id goes into the error entry when the
        /// lookup fails.
        /// </summary>
        public async Task<RegistrationNumberModel> GetClientRegistrationNumberByIdAsync(Guid tenantId, Guid clientId, Guid registrationNumberId, CancellationToken cancellationToken)
        {
            try
            {
                var gatewayResponse = await proxy.Value.V2_Clients_RegistrationNumbers_GetByIdAsync(tenantId, clientId, registrationNumberId, cancellationToken).ConfigureAwait(false);
                return RegistrationNumberModel.From(gatewayResponse.Result);
            }
            catch (Exception exception)
            {
                logger.Error($"GetClientRegistrationNumberByIdAsync, Error occurred while getting client registration number by id {registrationNumberId}", exception);
                throw new InvalidOperationException("Error occurred while getting client registration number by Id", exception);
            }
        }

        /// <summary>
        /// Adds an address to a client. Because clientId is not part of the key, adding the same
        /// address to two clients of one tenant produces the same key for both calls.
        /// </summary>
        public async Task<Guid> CreateClientAddressAsync(Guid tenantId, Guid clientId, CreateClientAddressRequest createClientAddressRequest, CancellationToken cancellationToken)
        {
            var v2CreateAddressForClientRequestModel = createClientAddressRequest.ToRequest();
            // The key uses only the tenant and the request content.
            var idempotencyKey = createClientAddressRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(v2CreateAddressForClientRequestModel);
            logger.Debug($"CreateClientAddressAsync - {idempotencyKey} - {payload}");

            try
            {
                // Create endpoints take the key first and the model second, then the tenant and
                // client ids.
                var result = await proxy.Value
                    .V2_Clients_Addresses_CreateAsync(idempotencyKey, v2CreateAddressForClientRequestModel, tenantId, clientId, cancellationToken);

                // Only the id of the new address is returned.
                return result.Result.Id;
            }
            catch (Exception exception)
            {
                // This error entry has neither the key nor the payload; both appear only in the
                // Debug entry above.
                logger.Error("CreateClientAddressAsync, Error occurred while creating client address", exception);
                throw new InvalidOperationException("Error occurred while creating client address", exception);
            }
        }

        /// <summary>
        /// The email version of the address create. The key comes from the tenant and the request
        /// content, so the same email added to two clients in one tenant shares a key.
        /// </summary>
        public async Task<Guid> CreateClientEmailAsync(Guid tenantId, Guid clientId, CreateClientEmailRequest createClientEmailRequest, CancellationToken cancellationToken)
        {
            var v1CreateEmailAddressForAnEntityRequestModel = createClientEmailRequest.ToRequest();
            var idempotencyKey = createClientEmailRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(v1CreateEmailAddressForAnEntityRequestModel);
            logger.Debug($"CreateClientEmailAsync - {idempotencyKey} - {payload}");

            try
            {
                var result = await proxy.Value
                    .V2_Client_EmailAddresses_CreateAsync(idempotencyKey, v1CreateEmailAddressForAnEntityRequestModel, tenantId, clientId, cancellationToken);

                // Only the id of the new email address is returned.
                return result.Result.Id;
            }
            catch (Exception exception)
            {
                logger.Error("CreateClientEmailAsync, Error occurred while creating client email", exception);
                throw new InvalidOperationException("Error occurred while creating client email", exception);
            }
        }

        /// <summary>
        /// The phone-number version of the address create. It returns only the new id, and the key
        /// again leaves out clientId.
        /// </summary>
        public async Task<Guid> CreateClientPhoneNumberAsync(Guid tenantId, Guid clientId, CreateClientPhoneNumberRequest createClientPhoneNumberRequest, CancellationToken cancellationToken)
        {
            var v1CreatePhoneNumberForAnEntityRequestModel = createClientPhoneNumberRequest.ToRequest();
            var idempotencyKey = createClientPhoneNumberRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(v1CreatePhoneNumberForAnEntityRequestModel);
            logger.Debug($"CreateClientPhoneNumberAsync - {idempotencyKey} - {payload}");

            try
            {
                var result = await proxy.Value
                    .V2_Clients_PhoneNumbers_CreateAsync(idempotencyKey, v1CreatePhoneNumberForAnEntityRequestModel, tenantId, clientId, cancellationToken);

                // Only the id of the new phone number is returned.
                return result.Result.Id;
            }
            catch (Exception exception)
            {
                logger.Error("CreateClientPhoneNumberAsync, Error occurred while creating client phone number", exception);
                throw new InvalidOperationException("Error occurred while creating client phone number", exception);
            }
        }

        /// <summary>
        /// The registration-number version of the address create. Mapping, key derivation and
        /// serialization run before the try, as in the other creates.
        /// </summary>
        public async Task<Guid> CreateClientRegistrationNumberAsync(Guid tenantId, Guid clientId, CreateClientRegistrationNumberRequest createClientRegistrationNumberRequest, CancellationToken cancellationToken)
        {
            var v2CreateRegistrationNumberAnEntityRequestModel = createClientRegistrationNumberRequest.ToRequest();
            var idempotencyKey = createClientRegistrationNumberRequest.GetRequestSignature(tenantId);
            var payload = JsonConvert.SerializeObject(v2CreateRegistrationNumberAnEntityRequestModel);
            logger.Debug($"CreateClientRegistrationNumberAsync - {idempotencyKey} - {payload}");

            try
            {
                var result = await proxy.Value
                    .V2_Clients_RegistrationNumbers_CreateAsync(idempotencyKey, v2CreateRegistrationNumberAnEntityRequestModel, tenantId, clientId, cancellationToken);

                // Only the id of the new registration number is returned.
                return result.Result.Id;
            }
            catch (Exception exception)
            {
                logger.Error("CreateClientRegistrationNumberAsync, Error occurred while creating client registration number", exception);
                throw new InvalidOperationException("Error occurred while creating client registration number", exception);
            }
        }

        /// <summary>
        /// Changes the sub type of one client. Nothing is returned, so success means only that no
        /// exception was thrown.
        /// </summary>
        public async Task ChangeClientSubTypeAsync(Guid tenantId, Guid clientId, ChangeClientSubTypeRequest changeClientSubTypeRequest, CancellationToken cancellationToken)
        {
            var v2ChangeClientSubTypeRequestModel = changeClientSubTypeRequest.ToRequest();
            // The key here comes from the request alone, with no tenant and no client.
            var idempotencyKey = changeClientSubTypeRequest.GetRequestSignature();
            var payload = JsonConvert.SerializeObject(v2ChangeClientSubTypeRequestModel);
            logger.Debug($"ChangeClientSubTypeAsync - {idempotencyKey} - {payload}");

            try
            {
                // The key goes first, then the model, then the tenant and client ids.
                await proxy.Value
                    .V2_Clients_ChangeSubTypeAsync(idempotencyKey, v2ChangeClientSubTypeRequestModel, tenantId, clientId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // The client id goes into the error entry. The key and payload appear only in the
                // Debug entry.
                logger.Error($"ChangeClientSubTypeAsync, Error occurred while changing client sub type {clientId}", exception);
                throw new InvalidOperationException("Error occurred while changing client sub type", exception);
            }
        }

        /// <summary>
        /// Sends one client's industry codes. As with the sub type change, nothing is returned and
        /// the key does not depend on which client is targeted.
        /// </summary>
        public async Task ChangeClientIndustryCodeAsync(Guid tenantId, Guid clientId, ChangeClientIndustryCodeRequest changeClientIndustryCodeRequest, CancellationToken cancellationToken)
        {
            var v2ClientIndustryCodeList = changeClientIndustryCodeRequest.ToRequest();
            // The key comes from the request alone, so the same code list sent for any client or
            // tenant gives the same key.
            var idempotencyKey = changeClientIndustryCodeRequest.GetRequestSignature();
            var payload = JsonConvert.SerializeObject(v2ClientIndustryCodeList);
            logger.Debug($"ChangeClientIndustryCodeAsync - {idempotencyKey} - {payload}");

            try
            {
                await proxy.Value
                    .V2_Clients_PutIndustryCodesAsync(idempotencyKey, v2ClientIndustryCodeList, tenantId, clientId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                logger.Error($"ChangeClientIndustryCodeAsync, Error occurred while changing client industry code {clientId}", exception);
                throw new InvalidOperationException("Error occurred while changing client industry code", exception);
            }
        }
        /// <summary>
        /// This builds an idempotency key for deletes as a Base64 SHA-256 of the tenant, client and
        /// object ids.
        /// </summary>
        public string GetRequestSignature(Guid tenantId, Guid clientId, Guid objectId)
        {
            // using var disposes the SHA256 instance when the method returns. The hash is
            // deterministic, so the same three ids always give the same key. Order matters:
            // swapping clientId and objectId changes the hashed text and therefore the key.
            using var crypto = SHA256.Create();
            // The Guids are concatenated in their default "D" format with no separator. Each is 36
            // characters, so the hashed text is always 108 characters and UTF-8 gives 108 bytes.
            var hashedRequest = crypto.ComputeHash(Encoding.UTF8.GetBytes(tenantId + clientId.ToString() + objectId));
            // A 32-byte hash becomes a 44-character Base64 string, including one '=' of padding.
            return Convert.ToBase64String(hashedRequest);
        }
    }
}
