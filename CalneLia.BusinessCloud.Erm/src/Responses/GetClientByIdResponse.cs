/*
 * Turns an infrastructure client record into a public response whose values are set only inside
 * the assembly, then derives convenience views from it. From copies scalar fields, rebuilds nested
 * objects, and replaces any null source collection with an empty array. The derived properties
 * pick main and other addresses, phone numbers and email addresses by flags or fixed type ids, and
 * keep what they find in private fields. They read the collections From filled, so they are meant
 * to be read after From has run, and ToClientModel projects a smaller client model from the same
 * values.
 */
using CalneLia.BusinessCloud.Erm.Models;
using System;
using System.Collections.Generic;
using System.Linq;
namespace CalneLia.BusinessCloud.Erm.Responses
{
    public class GetClientByIdResponse
    {
        /// <summary>
        /// Internal setters keep these values fixed for callers outside the assembly, and in the
        /// code shown From is what fills them.
        /// </summary>
        public Guid Id { get; internal set; }
        public string Name { get; internal set; }
        public FolderModel Folder { get; internal set; }
        public string ClientCode { get; internal set; }
        public DateTimeOffset? EngagementLetterIssued { get; internal set; }
        public DateTimeOffset? EngagementLetterSigned { get; internal set; }
        public string Website { get; internal set; }
        public bool IsActive { get; internal set; }
        public DateTimeOffset? InactiveDate { get; internal set; }
        public string Type { get; internal set; }
        public bool IsProspect { get; internal set; }
        public DateTimeOffset? ContractRenewal { get; internal set; }
        public Guid? OrgServiceBusinessId { get; internal set; }
        public string RegistrationNumber { get; internal set; }
        public string PrimaryEmailAddress { get; internal set; }
        public string PrimaryPhoneNumber { get; internal set; }
        public bool IsTaxRegistered { get; internal set; }
        public DateTimeOffset? DateOfTaxRegistration { get; internal set; }
        public string CountryOfRegistration { get; internal set; }
        public string CountryCode { get; internal set; }
        public TaxScheme TaxScheme { get; internal set; }
        public string TaxNumber { get; internal set; }
        public AuthorityDelegated AuthorityDelegated { get; internal set; }
        public SubTypeModel SubType { get; internal set; }
        public string SubTypeProperties { get; internal set; }
        public string LocaleCode { get; internal set; }
        public SubLegislation SubLegislation { get; internal set; }
        public PersonModel Person { get; internal set; }
        public BusinessModel Business { get; internal set; }
        public ICollection<AddressModel> Addresses { get; internal set; }
        public ICollection<EmailAddressModel> EmailAddresses { get; internal set; }
        public ICollection<PhoneNumberModel> PhoneNumbers { get; internal set; }
        public ICollection<RegistrationNumberModel> AdditionalRegistrationNumbers { get; internal set; }
        public ICollection<Relationship> Relationships { get; internal set; }
        public ICollection<Dimensions> Dimensions { get; internal set; }
        public ExternalModel External { get; internal set; }
        /// <summary>
        /// CreatedAt is read as Unix milliseconds by CreatedAtDateTimeOffset, while UpdatedAt and
        /// DeletedAt stay raw and are null when the source has none.
        /// </summary>
        public Int64 CreatedAt { get; internal set; }
        public String CreatedBy { get; internal set; }
        public Int64? UpdatedAt { get; internal set; }
        public String UpdatedBy { get; internal set; }
        public Int64? DeletedAt { get; internal set; }
        public String DeletedBy { get; internal set; }
        public ICollection<IndustryCodeModel> IndustryCodes { get; internal set; }
        /// <summary>
        /// RegistrationNumber is the first AdditionalRegistrationNumbers entry whose type id equals
        /// the fixed GUID literal, or null when the list is null or nothing matches. The literal is
        /// parsed for each entry tested, and a failed parse would compare against Guid.Empty.
        /// Nested objects become null when their source is null, so Folder, Person, Business and
        /// the others need null checks.
        /// </summary>
        internal static GetClientByIdResponse From(Infrastructure.V2GetClientByIdResponseModel response)
        {
            // Every collection becomes a new array, empty rather than null when the source list is
            // missing, so the properties below can enumerate without null checks.
            var r = new GetClientByIdResponse
            {
                Id = response.Id,
                Name = response.Name,
                CreatedAt = response.CreatedAt,
                CreatedBy = response.CreatedBy,
                UpdatedAt = response.UpdatedAt,
                UpdatedBy = response.UpdatedBy,
                DeletedAt = response.DeletedAt,
                DeletedBy = response.DeletedBy,
                ClientCode = response.ClientCode,
                EngagementLetterIssued = response.EngagementLetterIssued,
                EngagementLetterSigned = response.EngagementLetterSigned,
                Website = response.Website,
                IsActive = response.IsActive,
                InactiveDate = response.InactiveDate,
                Type = response.Type,
                IsProspect = response.IsProspect,
                ContractRenewal = response.ContractRenewal,
                OrgServiceBusinessId = response.OrgServiceBusinessId,
                RegistrationNumber = response.AdditionalRegistrationNumbers?.Where(x => x.RegistrationNumberType.Id == (Guid.TryParse("02fdb001-877f-f964-c069-506b8de8bf2e", out var parsedVatId) ? parsedVatId : Guid.Empty)).FirstOrDefault()?.RegistrationNumber,
                PrimaryEmailAddress = response.PrimaryEmailAddress,
                PrimaryPhoneNumber = response.PrimaryPhoneNumber,
                IsTaxRegistered = response.IsTaxRegistered,
                DateOfTaxRegistration = response.DateOfTaxRegistration,
                CountryOfRegistration = response.CountryOfRegistration,
                CountryCode = response.CountryCode,
                TaxNumber = response.TaxNumber,
                AuthorityDelegated = (AuthorityDelegated)response.AuthorityDelegated,
                SubTypeProperties = response.SubTypeProperties,
                LocaleCode = response.LocaleCode,
                Folder = response.Folder != null ? new FolderModel { Id = response.Folder.Id, Name = response.Folder.Name } : null,
                TaxScheme = response.TaxScheme != null ? new Models.TaxScheme { Id = response.TaxScheme.Id, Name = response.TaxScheme.Name } : null,
                SubType = response.SubType == null ? null : SubTypeModel.From(response.SubType),
                SubLegislation = response.SubLegislation != null ? new SubLegislation { Id = response.SubLegislation.Id, Name = response.SubLegislation .Name } : null,
                Person = response.Person == null ? null : PersonModel.From(response.Person),
                Business = response.Business == null ? null : BusinessModel.FromBusiness(response.Business),
                External = response.External != null ? new ExternalModel { Id = response.External.Id, Source = response.External.Source } : null,
                Addresses = response.Addresses?.Select(AddressModel.FromAddress).ToArray() ?? Array.Empty<AddressModel>(),
                EmailAddresses = response.EmailAddresses?.Select(EmailAddressModel.From).ToArray() ?? Array.Empty<EmailAddressModel>(),
                PhoneNumbers = response.PhoneNumbers?.Select(PhoneNumberModel.From).ToArray() ?? Array.Empty<PhoneNumberModel>(),
                AdditionalRegistrationNumbers = response.AdditionalRegistrationNumbers?.Select(RegistrationNumberModel.From).ToArray() ?? Array.Empty<RegistrationNumberModel>(),
                Relationships = response.Relationships?.Select(Models.Relationship.From).ToArray() ?? Array.Empty<Models.Relationship>(),
                Dimensions = response.Dimensions?.Select(Models.Dimensions.From).ToArray() ?? Array.Empty<Models.Dimensions>(),
                IndustryCodes = response.IndustryCodes?.Select(IndustryCodeModel.From).ToArray() ?? Array.Empty<IndustryCodeModel>(),
            };
            return r;
        }

        private AddressModel mainAddress;
        /// <summary>
        /// Returns the first address whose AddressTypes include the fixed main type id string. The
        /// result is cached, so a later change to Addresses does not change it. A null result is
        /// not cached, so when no address matches, the search runs again on each read.
        /// </summary>
        public AddressModel MainAddress
        {
            get
            {
                if (mainAddress == null)
                {
                    mainAddress = Addresses.FirstOrDefault(x => x.AddressTypes.Any(y => y.Id == "bdb20625-53dd-82d6-aed1-8c89c8f25877"));
                }

                return mainAddress;
            }
        }

        /// <summary>
        /// Holds the deferred query, not its results, so each enumeration re-filters the Addresses
        /// collection that was current when the query was built.
        /// </summary>
        private IEnumerable<AddressModel> otherAddresses;
        /// <summary>
        /// An address qualifies when any of its types differs from the main type id. An address
        /// tagged with both the main type and another type therefore appears here and in
        /// MainAddress, and one with no types appears in neither.
        /// </summary>
        public IEnumerable<AddressModel> OtherAddresses
        {
            get
            {
                if (otherAddresses == null)
                {
                    otherAddresses = Addresses.Where(x => x.AddressTypes.Any(y => y.Id != "bdb20625-53dd-82d6-aed1-8c89c8f25877"));
                }

                return otherAddresses; 
            }
        }

        private PhoneNumberModel mainPhoneNumber;
        public PhoneNumberModel MainPhoneNumber
        {
            get
            {
                if(mainPhoneNumber == null)
                {
                    // Prefers the first number flagged IsMainNumber and falls back to the first
                    // whose PhoneNumberType id equals the fixed string. With A (that type, not
                    // flagged) and B (flagged), B wins, and with only A, A is returned. A null
                    // result is not cached.
                    mainPhoneNumber = PhoneNumbers.FirstOrDefault(x => x.IsMainNumber) ?? PhoneNumbers.FirstOrDefault(x => x.PhoneNumberType.Id == "0e37a884-c843-eedd-6f27-402099064b33");
                }

                return mainPhoneNumber;
            }
        }

        private IEnumerable<PhoneNumberModel> otherPhoneNumbers;
        /// <summary>
        /// Every phone number except MainPhoneNumber, compared with !=, and all numbers when there
        /// is no main one.
        /// </summary>
        public IEnumerable<PhoneNumberModel> OtherPhoneNumberses
        {
            get
            {
                if (otherPhoneNumbers == null)
                {
                    // The lambda reads MainPhoneNumber for each element during enumeration, not
                    // when the query is built.
                    otherPhoneNumbers = PhoneNumbers.Where(x =>x!=MainPhoneNumber);
                }

                return otherPhoneNumbers;
            }
        }
        private EmailAddressModel mainEmailAddress;
        public EmailAddressModel MainEmailAddress
        {
            get
            {
                if (mainEmailAddress == null)
                {
                    // Same rule as MainPhoneNumber: the first address flagged IsMainEmail,
                    // otherwise the first whose EmailType id equals the fixed string, otherwise
                    // null, which is not cached.
                    mainEmailAddress = EmailAddresses.FirstOrDefault(x => x.IsMainEmail) ?? EmailAddresses.FirstOrDefault(x => x.EmailType.Id == "1316c18b-a865-fd91-c16e-aab0e7c9fd87");
                }

                return mainEmailAddress;
            }
        }

        private IEnumerable<EmailAddressModel> otherEmailAddresses;
        public IEnumerable<EmailAddressModel> OtherEmailAddresses
        {
            get
            {
                if (otherEmailAddresses == null)
                {
                    // Deferred like OtherPhoneNumberses, so each enumeration leaves out whatever
                    // MainEmailAddress returns at that time.
                    otherEmailAddresses = EmailAddresses.Where(x => x != MainEmailAddress);
                }

                return otherEmailAddresses;
            }
        }
        
        /// <summary>
        /// Gives zero offset, so 1500 means one and a half seconds after the Unix epoch. Values
        /// outside what DateTimeOffset supports throw ArgumentOutOfRangeException.
        /// </summary>
        public DateTimeOffset CreatedAtDateTimeOffset => DateTimeOffset.FromUnixTimeMilliseconds(CreatedAt);
        /// <summary>
        /// Copies identity, naming, country and locale values into a new ClientModel. Person and
        /// Business are shared references, not copies, so changes to them show in both objects.
        /// </summary>
        public Models.ClientModel ToClientModel()
        {
            return new Models.ClientModel() 
            {
                Id = Id,
                Name = Name,
                ClientCode = ClientCode,
                OrgServiceBusinessId = OrgServiceBusinessId,
                Website = Website,
                CountryOfRegistration = CountryOfRegistration,
                CountryCode = CountryCode,
                LocaleCode = LocaleCode,
                Person = Person,
                Business = Business
            };
        }
    }
}
