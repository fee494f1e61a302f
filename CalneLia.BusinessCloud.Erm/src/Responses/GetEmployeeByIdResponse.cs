/*
 * Builds a read-only employee snapshot from an employee response model through the internal From
 * factory, which is the only writer because every setter is private. Plain, date and audit fields
 * are copied directly. Nested objects and collections are converted element by element through
 * each model's own From method, and each collection that From fills becomes an empty array when
 * the source list is null. A missing IsActive flag is read as active.
 */
namespace CalneLia.BusinessCloud.Erm.Responses
{
    using CalneLia.BusinessCloud.Erm.Infrastructure;
    using CalneLia.BusinessCloud.Erm.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class GetEmployeeByIdResponse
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

        public string EmployeeCode
        {
            get;
            private set;
        }

        public bool IsActive
        {
            get;
            private set;
        }

        public ICollection<AddressModel> Addresses
        {
            get;
            private set;
        }

        public ICollection<EmailAddressModel> EmailAddresses
        {
            get;
            private set;
        }

        public ExternalModel External
        {
            get;
            private set;
        }

        public DateTimeOffset? InactiveDate
        {
            get;
            private set;
        }

        public string LocaleCode
        {
            get;
            private set;
        }

        public Guid? OrgServiceBusinessId
        {
            get;
            private set;
        }

        public PersonModel Person
        {
            get;
            private set;
        }

        public ICollection<PhoneNumberModel> PhoneNumbers
        {
            get;
            private set;
        }

        public ICollection<RegistrationNumberModel> AdditionalRegistrationNumbers
        {
            get;
            private set;
        }

        public ICollection<Dimensions> Dimensions
        {
            get;
            private set;
        }

        public ICollection<BankAccountModel> BankAccounts
        {
            get;
            private set;
        }

        public DateTimeOffset? LastPayRun
        {
            get;
            private set;
        }

        public bool? PayrollRecordComplete
        {
            get;
            private set;
        }

        public string Position
        {
            get;
            private set;
        }

        public ICollection<SettingModel> Settings
        {
            get;
            private set;
        }

        public string TerminationCode
        {
            get;
            private set;
        }

        public string TerminationReason
        {
            get;
            private set;
        }

        public DateTimeOffset? WorkEndDate
        {
            get;
            private set;
        }

        public DateTimeOffset? WorkStartDate
        {
            get;
            private set;
        }

        public DateTimeOffset CreatedAt
        {
            get;
            private set;
        }

        public string CreatedBy
        {
            get;
            private set;
        }

        public DateTimeOffset? UpdatedAt
        {
            get;
            private set;
        }

        public string UpdatedBy
        {
            get;
            private set;
        }

        public DateTimeOffset? DeletedAt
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
        /// Requires a non-null response, because reading response.Id throws NullReferenceException
        /// otherwise. Addresses are converted inside the object initializer and the other fields
        /// afterwards; no assignment depends on another.
        /// </summary>
        internal static GetEmployeeByIdResponse From(V2GetEmployeeResponseModel response)
        {
            // IsActive ?? true counts a null flag as active: null gives true, while false and true
            // are kept. Addresses follows the same empty-array rule as the collections below.
            GetEmployeeByIdResponse result = new GetEmployeeByIdResponse()
            {
                Id = response.Id,
                Name = response.Name,
                IsActive = response.IsActive ?? true,
                Addresses = response.Addresses?.Select(Models.AddressModel.FromAddress).ToArray() ?? Array.Empty<AddressModel>()
            };

            result.EmployeeCode = response.EmployeeCode;

            // ToArray converts each email address at once, so errors surface inside From. Add or
            // Remove on the resulting array throws NotSupportedException.
            result.EmailAddresses = response.EmailAddresses?.Select(Models.EmailAddressModel.From).ToArray() ?? Array.Empty<EmailAddressModel>();

            // External is rebuilt field by field into a new ExternalModel; a null source gives
            // null.
            result.External = response.External != null ? new ExternalModel
            {
                Id = response.External.Id,
                Source = response.External.Source
            } : null;

            result.InactiveDate = response.InactiveDate;

            result.LocaleCode = response.LocaleCode;

            // A null Person stays null instead of being passed to PersonModel.From.
            result.Person = response.Person == null ? null : PersonModel.From(response.Person);

            result.PhoneNumbers = response.PhoneNumbers?.Select(Models.PhoneNumberModel.From).ToArray() ?? Array.Empty<PhoneNumberModel>();

            // Registration numbers, dimensions, bank accounts and settings each map element by
            // element and become empty arrays when the source list is null.
            result.AdditionalRegistrationNumbers = response.AdditionalRegistrationNumbers?.Select(Models.RegistrationNumberModel.From).ToArray() ?? Array.Empty<RegistrationNumberModel>();

            // Models.Dimensions is qualified because, inside this class, the bare name Dimensions
            // binds to the property of type ICollection<Dimensions>, which has no From method.
            result.Dimensions = response.Dimensions?.Select(Models.Dimensions.From).ToArray() ?? Array.Empty<Dimensions>();

            result.BankAccounts = response.BankAccounts?.Select(Models.BankAccountModel.From).ToArray() ?? Array.Empty<BankAccountModel>();

            result.LastPayRun = response.LastPayRun;

            // PayrollRecordComplete keeps null, unlike IsActive, so a caller can tell an unknown
            // status from false.
            result.PayrollRecordComplete = response.PayrollRecordComplete;

            result.Position = response.Position;

            result.Settings = response.Settings?.Select(Models.SettingModel.From).ToArray() ?? Array.Empty<SettingModel>();

            result.TerminationCode = response.TerminationCode;

            result.TerminationReason = response.TerminationReason;

            // Work, pay-run and audit dates are copied with nulls kept. From neither checks that
            // WorkEndDate falls after WorkStartDate nor fills in a missing date.
            result.WorkEndDate = response.WorkEndDate;

            result.WorkStartDate = response.WorkStartDate;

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
