/*
 * Declares the asynchronous operations of a client for clients, contacts, address locales,
 * customers, suppliers, employees and user access. Every method takes the tenant id first and a
 * CancellationToken. List queries come in pairs: one overload takes a typed LINQ expression and
 * the other an optional filter string. Both take an optional orderBy, a page that defaults to 1
 * and a page size that defaults to 25, and both return an IPagedResult. Single-record reads take
 * an expand string whose default is a comma-separated list of sections. Client addresses, emails,
 * phone numbers and registration numbers each have their own get, create, update and delete
 * methods, keyed by client id and record id.
 */
using System;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.Result;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Requests;
using CalneLia.BusinessCloud.Erm.Responses;

namespace CalneLia.BusinessCloud.Erm
{
    public interface IErmClient
    {
        #region Clients

        /// <summary>
        /// The expand default is used only when the caller omits the argument, so passing any
        /// string replaces the whole six-item list rather than adding to it.
        /// </summary>
        Task<GetClientByIdResponse> GetClientByIdAsync(Guid tenantId, Guid clientId,
            CancellationToken cancellationToken, string expand = "AdditionalRegistrationNumbers,Addresses,Dimensions,EmailAddresses,PhoneNumbers,Relationships");

        Task<CreateClientResponse> CreateClientAsync(Guid tenantId, CreateClientRequest createClientRequest,
            CancellationToken cancellationToken);

        /// <summary>
        /// The expression is typed against ClientRelationshipsFilter, not
        /// ClientRelationshipsOverview, so it can only test the four filter properties. Here the
        /// filter comes before the CancellationToken and is required.
        /// </summary>
        Task<IPagedResult<ClientRelationshipsOverview>> GetClientRelationships(Guid tenantId, Guid clientId,
            Expression<Func<Filter.ClientRelationshipsFilter, bool>> filter, CancellationToken cancellationToken,
            string orderBy = null, int page = 1, int pageItems = 25);

        /// <summary>
        /// String-filter variant of the same query. Leaving filter, orderBy, page and pageItems out
        /// gives page 1 of 25 items with a null filter and null ordering.
        /// </summary>
        Task<IPagedResult<ClientRelationshipsOverview>> GetClientRelationships(Guid tenantId, Guid clientId,
            CancellationToken cancellationToken, string filter = null,
            string orderBy = null, int page = 1, int pageItems = 25);

        #endregion

        #region Contacts
        /// <summary>
        /// The contact expand default is the client list without AdditionalRegistrationNumbers.
        /// </summary>
        Task<GetContactByIdResponse> GetContactByIdAsync(Guid tenantId, Guid contactId,
            CancellationToken cancellationToken, string expand = "Addresses,Dimensions,EmailAddresses,PhoneNumbers,Relationships");

        Task<CreateContactResponse> CreateContactAsync(Guid tenantId, CreateContactRequest createRequest,
            CancellationToken cancellationToken);

        /// <summary>
        /// The relationship is created under the contact given by contactId, not under a client.
        /// </summary>
        Task<CreateContactRelationshipResponse> CreateContactRelationshipAsync(
            Guid tenantId, Guid contactId, CreateContactRelationshipRequest createRequest,
            CancellationToken cancellationToken);
        #endregion

        #region Address Locales
        /// <summary>
        /// Address locales are scoped by tenant only; unlike the client lists, no client id is
        /// taken. The filter expression runs over AddressLocale itself.
        /// </summary>
        Task<IPagedResult<AddressLocale>> GetAddressLocalesAsync(Guid tenantId,
            Expression<Func<AddressLocale, bool>> filter, CancellationToken cancellationToken,
            string orderBy = null, int page = 1, int pageItems = 25);

        Task<IPagedResult<AddressLocale>> GetAddressLocalesAsync(Guid tenantId,
            CancellationToken cancellationToken, string filter = null,
            string orderBy = null, int page = 1, int pageItems = 25);
        #endregion

        #region Customer-Supplier-Employee

        /// <summary>
        /// The customer, supplier and employee reads share the same three-section expand default.
        /// </summary>
        Task<GetCustomerByIdResponse> GetCustomerByIdAsync(Guid tenantId, Guid customerId,
            CancellationToken cancellationToken, string expand = "Addresses,EmailAddresses,PhoneNumbers");

        Task<GetSupplierByIdResponse> GetSupplierByIdAsync(Guid tenantId, Guid supplierId,
            CancellationToken cancellationToken, string expand = "Addresses,EmailAddresses,PhoneNumbers");

        Task<GetEmployeeByIdResponse> GetEmployeeByIdAsync(Guid tenantId, Guid employeeId,
            CancellationToken cancellationToken, string expand = "Addresses,EmailAddresses,PhoneNumbers");
        #endregion

        #region Users

        /// <summary>
        /// Answers with a plain bool for the given user, client and tenant rather than with a
        /// response object.
        /// </summary>
        Task<bool> GetUserHasAccessToClientAsync(Guid tenantId, Guid clientId, Guid userId,
            CancellationToken cancellationToken);

        #endregion

        #region Update Client
        /// <summary>
        /// Updates the client record itself. The four methods that follow update one sub-record
        /// each and return that record's model type instead of a response wrapper.
        /// </summary>
        Task<UpdateClientResponse> UpdateClientAsync(Guid tenantId, Guid clientId, UpdateClientRequest updateClientRequest,
            CancellationToken cancellationToken);

        Task<AddressModel> UpdateClientAddressAsync(Guid tenantId, Guid clientId, Guid addressId,
            UpdateClientAddressRequest updateAddressForClientRequest, CancellationToken cancellationToken);

        Task<EmailAddressModel> UpdateClientEmailAsync(Guid tenantId, Guid clientId, Guid emailId,
            UpdateClientEmailRequest updateEmailForClientRequest, CancellationToken cancellationToken);

        Task<PhoneNumberModel> UpdateClientPhoneNumberAsync(Guid tenantId, Guid clientId, Guid phoneNumberId,
            UpdateClientPhoneNumberRequest updatePhoneNumberForClientRequest, CancellationToken cancellationToken);

        Task<RegistrationNumberModel> UpdateClientRegistrationNumberAsync(Guid tenantId, Guid clientId,
            Guid registrationNumberId, UpdateClientRegistrationNumberRequest updateRegistrationNumberForClientRequest,
            CancellationToken cancellationToken);
        #endregion

        #region Delete Client
        /// <summary>
        /// The delete methods return a plain Task with no result value; the sub-record is named by
        /// its own id together with the client id.
        /// </summary>
        Task DeleteClientAddressAsync(Guid tenantId, Guid clientId, Guid addressId, CancellationToken cancellationToken);

        Task DeleteClientEmailAsync(Guid tenantId, Guid clientId, Guid emailId, CancellationToken cancellationToken);

        Task DeleteClientPhoneNumberAsync(Guid tenantId, Guid clientId, Guid phoneNumberId, CancellationToken cancellationToken);

        Task DeleteClientRegistrationNumberAsync(Guid tenantId, Guid clientId, Guid registrationNumberId,
            CancellationToken cancellationToken);
        #endregion

        #region Get Client
        /// <summary>
        /// Expression overloads in this region have no Async suffix, while the string overloads do,
        /// for example GetClientAddresses versus GetClientAddressesAsync. Both return the same
        /// paged AddressModel result.
        /// </summary>
        Task<IPagedResult<AddressModel>> GetClientAddresses(Guid tenantId, Guid clientId,
            Expression<Func<AddressModel, bool>> filter, CancellationToken cancellationToken,
            string orderBy = null, int page = 1, int pageItems = 25);

        Task<IPagedResult<AddressModel>> GetClientAddressesAsync(Guid tenantId, Guid clientId,
            CancellationToken cancellationToken, string filter = null,
            string orderBy = null, int page = 1, int pageItems = 25);

        /// <summary>
        /// The ById reads take the client id as well as the record id.
        /// </summary>
        Task<AddressModel> GetClientAddressByIdAsync(Guid tenantId, Guid clientId, Guid addressId,
            CancellationToken cancellationToken);

        Task<IPagedResult<EmailAddressModel>> GetClientEmailAddresses(Guid tenantId, Guid clientId,
            Expression<Func<EmailAddressModel, bool>> filter, CancellationToken cancellationToken,
            string orderBy = null, int page = 1, int pageItems = 25);

        Task<IPagedResult<EmailAddressModel>> GetClientEmailAddressesAsync(Guid tenantId, Guid clientId,
            CancellationToken cancellationToken, string filter = null,
            string orderBy = null, int page = 1, int pageItems = 25);

        Task<EmailAddressModel> GetClientEmailAddressByIdAsync(Guid tenantId, Guid clientId, Guid emailId,
            CancellationToken cancellationToken);

        Task<IPagedResult<PhoneNumberModel>> GetClientPhoneNumbers(Guid tenantId, Guid clientId,
            Expression<Func<PhoneNumberModel, bool>> filter, CancellationToken cancellationToken,
            string orderBy = null, int page = 1, int pageItems = 25);

        Task<IPagedResult<PhoneNumberModel>> GetClientPhoneNumbersAsync(Guid tenantId, Guid clientId,
            CancellationToken cancellationToken, string filter = null,
            string orderBy = null, int page = 1, int pageItems = 25);

        Task<PhoneNumberModel> GetClientPhoneNumberByIdAsync(Guid tenantId, Guid clientId, Guid phoneNumberId,
            CancellationToken cancellationToken);

        Task<IPagedResult<RegistrationNumberModel>> GetClientRegistrationNumbers(Guid tenantId, Guid clientId,
            Expression<Func<RegistrationNumberModel, bool>> filter, CancellationToken cancellationToken,
            string orderBy = null, int page = 1, int pageItems = 25);

        Task<IPagedResult<RegistrationNumberModel>> GetClientRegistrationNumbersAsync(Guid tenantId, Guid clientId,
            CancellationToken cancellationToken, string filter = null,
            string orderBy = null, int page = 1, int pageItems = 25);

        Task<RegistrationNumberModel> GetClientRegistrationNumberByIdAsync(Guid tenantId, Guid clientId,
            Guid registrationNumberId, CancellationToken cancellationToken);
        #endregion

        #region Create Client
        /// <summary>
        /// The create methods return a Guid rather than a model.
        /// </summary>
        Task<Guid> CreateClientAddressAsync(Guid tenantId, Guid clientId,
            CreateClientAddressRequest createClientAddressRequest, CancellationToken cancellationToken);

        Task<Guid> CreateClientEmailAsync(Guid tenantId, Guid clientId,
            CreateClientEmailRequest createClientEmailRequest, CancellationToken cancellationToken);

        Task<Guid> CreateClientPhoneNumberAsync(Guid tenantId, Guid clientId,
            CreateClientPhoneNumberRequest createClientPhoneNumberRequest, CancellationToken cancellationToken);

        Task<Guid> CreateClientRegistrationNumberAsync(Guid tenantId, Guid clientId,
            CreateClientRegistrationNumberRequest createClientRegistrationNumberRequest, CancellationToken cancellationToken);
        #endregion

        #region Change Client
        /// <summary>
        /// The change methods return a plain Task; any result must be read back through
        /// GetClientByIdAsync.
        /// </summary>
        Task ChangeClientSubTypeAsync(Guid tenantId, Guid clientId, ChangeClientSubTypeRequest changeClientSubTypeRequest,
            CancellationToken cancellationToken);

        Task ChangeClientIndustryCodeAsync(Guid tenantId, Guid clientId,
            ChangeClientIndustryCodeRequest changeClientIndustryCodeRequest, CancellationToken cancellationToken);
        #endregion
    }
}
