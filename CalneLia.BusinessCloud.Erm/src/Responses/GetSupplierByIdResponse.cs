/*
 * Builds a read-only supplier snapshot from a supplier model through the internal From factory,
 * which alone assigns the properties because their setters are private. Plain and audit values are
 * copied unchanged. Nested objects are converted through their model factories when present and
 * left null otherwise. Null source collections are replaced by empty arrays, so consumers never
 * see a null Addresses, EmailAddresses or PhoneNumbers after From.
 */
namespace CalneLia.BusinessCloud.Erm.Responses
{
    using CalneLia.BusinessCloud.Erm.Infrastructure;
    using CalneLia.BusinessCloud.Erm.Models;
    using System;
    using System.Linq;

    /// <summary>
    /// Once From returns, the instance cannot be changed from outside this class.
    /// </summary>
    public class GetSupplierByIdResponse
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

        public string SupplierCode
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
        /// A null response throws NullReferenceException at the first member read. No step reads a
        /// value set by an earlier step, so the order of the assignments can change freely.
        /// </summary>
        internal static GetSupplierByIdResponse From(V1CreateSupplierRequestModel response)
        {
            GetSupplierByIdResponse result = new GetSupplierByIdResponse()
            {
                Id = response.Id,
                Name = response.Name,
                IsActive = response.IsActive
            };

            // SubType, Business and Person are passed to their factories only when non-null; a
            // null source stays null.
            result.SubType = response.SubType == null ? null : SubTypeModel.From(response.SubType);

            // The cast maps by underlying value without checking that it names a defined
            // EntityType member.
            result.Type = (EntityType)(response.Type);

            // ToArray forces AddressModel.FromAddress over every element here, so conversion
            // failures happen inside From. A null list gives an empty array, and Add or Remove on
            // the array through ICollection throws NotSupportedException.
            result.Addresses = response.Addresses?.Select(Models.AddressModel.FromAddress).ToArray() ?? Array.Empty<AddressModel>();

            result.Business = response.Business == null ? null : BusinessModel.FromBusiness(response.Business);

            result.SupplierCode = response.SupplierCode;

            result.EmailAddresses = response.EmailAddresses?.Select(Models.EmailAddressModel.From).ToArray() ?? Array.Empty<EmailAddressModel>();

            // External is rebuilt by copying Id and Source into a fresh ExternalModel; a null
            // source yields null.
            result.External = response.External != null ? new ExternalModel
            {
                Id = response.External.Id,
                Source = response.External.Source
            } : null;

            // Everything from here to the return is a direct copy with nulls preserved, so missing
            // dates such as UpdatedAt or DeletedAt remain null.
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
