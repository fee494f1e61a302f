/*
 * Builds a read-only customer snapshot from a customer model through the internal From factory.
 * From is the only code that writes the properties, since every setter is private. Plain and audit
 * fields are copied as they are. Nested objects go through their own model factories and stay null
 * when the source is null. Null source collections become empty arrays, so callers can enumerate
 * them without null checks.
 */
namespace CalneLia.BusinessCloud.Erm.Responses
{
    using CalneLia.BusinessCloud.Erm.Infrastructure;
    using CalneLia.BusinessCloud.Erm.Models;
    using System;
    using System.Linq;

    /// <summary>
    /// Private setters fix an instance once From returns; only code inside this class can change
    /// it.
    /// </summary>
    public class GetCustomerByIdResponse
    {
        public Guid Id
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public string CustomerCode
        {
            get;
            private set;
        }

        public bool IsActive
        {
            get;
            private set;
        }

        public SubTypeModel SubType
        {
            get;
            private set;
        }

        public EntityType Type
        {
            get;
            private set;
        }

        public System.Collections.Generic.ICollection<AddressModel> Addresses
        {
            get;
            private set;
        }

        public BusinessModel Business
        {
            get;
            private set;
        }

        public System.Collections.Generic.ICollection<EmailAddressModel> EmailAddresses
        {
            get;
            private set;
        }

        public ExternalModel External
        {
            get;
            private set;
        }

        public System.Nullable<System.DateTimeOffset> InactiveDate
        {
            get;
            private set;
        }

        public string LocaleCode
        {
            get;
            private set;
        }

        public System.Nullable<System.Guid> OrgServiceBusinessId
        {
            get;
            private set;
        }

        public PersonModel Person
        {
            get;
            private set;
        }

        public System.Collections.Generic.ICollection<PhoneNumberModel> PhoneNumbers
        {
            get;
            private set;
        }

        public string PrimaryEmailAddress
        {
            get;
            private set;
        }

        public string PrimaryPhoneNumber
        {
            get;
            private set;
        }

        public string SubTypeProperties
        {
            get;
            private set;
        }

        public string Website
        {
            get;
            private set;
        }

        public System.DateTimeOffset CreatedAt
        {
            get;
            private set;
        }

        public string CreatedBy
        {
            get;
            private set;
        }

        public System.Nullable<System.DateTimeOffset> UpdatedAt
        {
            get;
            private set;
        }

        public string UpdatedBy
        {
            get;
            private set;
        }

        public System.Nullable<System.DateTimeOffset> DeletedAt
        {
            get;
            private set;
        }

        public string DeletedBy
        {
            get;
            private set;
        }

        /// <summary>
        /// Expects a non-null response, because reading response.Id throws NullReferenceException
        /// otherwise. Each assignment reads only the source, so the order of the steps carries no
        /// dependency.
        /// </summary>
        internal static GetCustomerByIdResponse From(V1CreateCustomerRequestModel response)
        {
            GetCustomerByIdResponse result = new GetCustomerByIdResponse()
            {
                Id = response.Id,
                Name = response.Name,
                IsActive = response.IsActive
            };

            // A null SubType stays null instead of reaching SubTypeModel.From; Business and Person
            // below use the same guard.
            result.SubType = response.SubType == null ? null : SubTypeModel.From(response.SubType);

            // The explicit cast converts by underlying value and does not check that the value is
            // a defined EntityType member, so an unknown value passes through unchanged.
            result.Type = (EntityType)(response.Type);

            // ToArray runs AddressModel.FromAddress on every element right away, so a conversion
            // failure surfaces inside From rather than later during enumeration. A null list
            // becomes an empty array. Because the result is an array, Add or Remove through
            // ICollection throws NotSupportedException.
            result.Addresses = response.Addresses?.Select(Models.AddressModel.FromAddress).ToArray() ?? Array.Empty<AddressModel>();

            result.Business = response.Business == null ? null : BusinessModel.FromBusiness(response.Business);

            result.CustomerCode = response.CustomerCode;

            result.EmailAddresses = response.EmailAddresses?.Select(Models.EmailAddressModel.From).ToArray() ?? Array.Empty<EmailAddressModel>();

            // External is copied field by field into a new ExternalModel rather than through a
            // factory; a null source gives null.
            result.External = response.External != null ? new ExternalModel
            {
                Id = response.External.Id,
                Source = response.External.Source
            } : null;

            // Dates, codes and audit fields from here on are copied directly with nulls kept, so
            // an absent InactiveDate or DeletedAt stays null.
            result.InactiveDate = response.InactiveDate;

            result.LocaleCode = response.LocaleCode;

            result.OrgServiceBusinessId = response.OrgServiceBusinessId;

            result.Person = response.Person == null ? null : PersonModel.From(response.Person);

            result.PhoneNumbers = response.PhoneNumbers?.Select(Models.PhoneNumberModel.From).ToArray() ?? Array.Empty<PhoneNumberModel>();

            result.PrimaryEmailAddress = response.PrimaryEmailAddress;

            result.PrimaryPhoneNumber = response.PrimaryPhoneNumber;

            result.SubTypeProperties = response.SubTypeProperties;

            result.Website = response.Website;

            result.CreatedAt = response.CreatedAt;

            result.CreatedBy = response.CreatedBy;

            result.UpdatedAt = response.UpdatedAt;

            result.UpdatedBy = response.UpdatedBy;

            result.DeletedAt = response.DeletedAt;

            result.DeletedBy = response.DeletedBy;

            return result;
        }
    }
}
