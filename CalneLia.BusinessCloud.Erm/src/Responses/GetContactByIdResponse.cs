/*
 * Maps a V1GetContactByIdResponseModel into a read-only contact and derives main and other
 * addresses, phone numbers and email addresses from it. From is the only code that fills the
 * private setters. It copies scalar fields, turns each collection into an array through its
 * model's conversion method (an empty array when the source is null), and rebuilds the nested
 * person, business, sub-legislation and external parts as new objects or null. The Main and Other
 * properties read those collections on first access and keep the result in private fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Responses
{
    public class GetContactByIdResponse
    {
        public Guid Id { get; private set; }
        public string Name { get; private set; }
        public string ContactCode { get; private set; }
        public string Website { get; private set; }
        public string PrimaryEmailAddress { get; private set; }
        public string PrimaryPhoneNumber { get; private set; }
        public SubTypeModel SubType { get; private set; }
        public string SubTypeProperties { get; private set; }
        public string LocaleCode { get; private set; }
        public SubLegislation SubLegislation { get; private set; }
        public ContactPersonModel Person { get; private set; }
        public ContactBusinessModel Business { get; private set; }
        public ICollection<AddressModel> Addresses { get; private set; }
        public ICollection<PhoneNumberModel> PhoneNumbers { get; private set; }
        public ICollection<EmailAddressModel> EmailAddresses { get; private set; }
        public ICollection<Relationship> Relationships { get; private set; }
        public ICollection<Dimensions> Dimensions { get; private set; }
        public ExternalModel External { get; private set; }
        public long CreatedAt { get; private set; }
        public string CreatedBy { get; private set; }
        public long? UpdatedAt { get; private set; }
        public string UpdatedBy { get; private set; }
        public long? DeletedAt { get; private set; }
        public string DeletedBy { get; private set; }

        /// <summary>
        /// The response must be non-null, since its members are read directly. Turning null
        /// collections into empty arrays lets the Main and Other properties enumerate without null
        /// checks: a response with null Addresses yields an empty Addresses array and a null
        /// MainAddress.
        /// </summary>
        internal static GetContactByIdResponse From(V1GetContactByIdResponseModel response)
        {
            var x = new GetContactByIdResponse
            {
                Id = response.Id,
                Name = response.Name,
                ContactCode = response.ContactCode,
                Website = response.Website,
                PrimaryEmailAddress = response.PrimaryEmailAddress,
                PrimaryPhoneNumber = response.PrimaryPhoneNumber,
                SubTypeProperties = response.SubTypeProperties,
                LocaleCode = response.LocaleCode,
                CreatedAt = response.CreatedAt,
                CreatedBy = response.CreatedBy,
                UpdatedAt = response.UpdatedAt,
                UpdatedBy = response.UpdatedBy,
                DeletedAt = response.DeletedAt,
                DeletedBy = response.DeletedBy,
                Addresses = response.Addresses?.Select(AddressModel.FromAddress).ToArray() ?? Array.Empty<AddressModel>(),
                PhoneNumbers = response.PhoneNumbers?.Select(PhoneNumberModel.From).ToArray() ?? Array.Empty<PhoneNumberModel>(),
                EmailAddresses = response.EmailAddresses?.Select(EmailAddressModel.From).ToArray() ?? Array.Empty<EmailAddressModel>(),
                Relationships = response.Relationships?.Select(Relationship.From).ToArray() ?? Array.Empty<Relationship>(),
                Dimensions = response.Dimensions?.Select(Models.Dimensions.From).ToArray() ?? Array.Empty<Dimensions>(),
                SubType = response.SubType != null ? SubTypeModel.From(response.SubType) : null,
                SubLegislation = response.SubLegislation == null ? null : new SubLegislation
                {
                    Id = response.SubLegislation.Id,
                    Name = response.SubLegislation.Name
                },
                Person = response.Person == null ? null : new ContactPersonModel
                {
                    Title = response.Person.Title,
                    FirstNames = response.Person.FirstNames,
                    MiddleNames = response.Person.MiddleNames,
                    LastNames = response.Person.LastNames,
                    KnownAs = response.Person.KnownAs,
                    Suffixes = response.Person.Suffixes,
                    DateOfBirth = response.Person.DateOfBirth
                },
                Business = response.Business == null ? null : new ContactBusinessModel
                {
                    TradingName = response.Business.TradingName,
                    RegisteredName = response.Business.RegisteredName,
                    BusinessName = response.Business.BusinessName
                },
                External = response.External == null ? null : new ExternalModel
                {
                    Id = response.External.Id,
                    Source = response.External.Source
                },
            };

            return x;
        }

        /// <summary>
        /// Returns the first address that has any type with the fixed id, or null. A null result is
        /// not cached, so the search repeats on each read until a match exists.
        /// </summary>
        public AddressModel MainAddress
        {
            get
            {
                return mainAddress ?? (mainAddress = Addresses.FirstOrDefault(x=> x.AddressTypes.Any(y=> y.Id == "bdb20625-53dd-82d6-aed1-8c89c8f25877")));
            }
        }

        public IEnumerable<AddressModel> OtherAddresses
        {
            get {
                // The cache holds a deferred Where query, not a list, so the filter runs again on
                // each enumeration. An address is included when at least one of its types has an
                // id other than the main-type id.
                return otherAddresses ?? (otherAddresses = Addresses.Where(x => x.AddressTypes.Any(y => y.Id != "bdb20625-53dd-82d6-aed1-8c89c8f25877")));
            }
        }


        public PhoneNumberModel MainPhoneNumber
        {
            get
            {
                // An entry flagged IsMainNumber wins. Only when none is flagged is the first
                // number of the fixed type id chosen. For example, [A of the fixed type, B
                // flagged] yields B.
                return mainPhoneNumber ?? (mainPhoneNumber = PhoneNumbers.FirstOrDefault(x => x.IsMainNumber) ?? PhoneNumbers.FirstOrDefault(x=> x.PhoneNumberType.Id == "0e37a884-c843-eedd-6f27-402099064b33"));
            }
        }

        public IEnumerable<PhoneNumberModel> OtherPhoneNumberses
        {
            get
            {
                // Each entry is compared with MainPhoneNumber using !=, which reads and may fill
                // that cache during enumeration. When no main number exists, the comparison is
                // against null and every non-null entry is kept.
                return otherPhoneNumbers ?? (otherPhoneNumbers = PhoneNumbers.Where(x=> x != MainPhoneNumber));
            }
        }

        public EmailAddressModel MainEmailAddress
        {
            get
            {
                // Same order as MainPhoneNumber: an entry flagged IsMainEmail first, then the
                // first entry whose EmailType has the fixed id, otherwise null.
                return mainEmailAddress ?? (mainEmailAddress = EmailAddresses.FirstOrDefault(x => x.IsMainEmail) ??
                       EmailAddresses.FirstOrDefault(x=> x.EmailType.Id == "1316c18b-a865-fd91-c16e-aab0e7c9fd87"));

            }
        }

        public IEnumerable<EmailAddressModel> OtherEmailAddresses
        {
            // Deferred like OtherPhoneNumberses: the != comparison with MainEmailAddress runs on
            // each enumeration.
            get { return otherEmailAddresses ?? (otherEmailAddresses = EmailAddresses.Where(x=> x != MainEmailAddress));}
        }

        /// <summary>
        /// Only the matching getters write these caches. Null means nothing has been found or built
        /// yet, so the getter computes again on the next read.
        /// </summary>
        private AddressModel mainAddress;
        private IEnumerable<AddressModel> otherAddresses;
        private PhoneNumberModel mainPhoneNumber;
        private IEnumerable<PhoneNumberModel> otherPhoneNumbers;
        private EmailAddressModel mainEmailAddress;
        private IEnumerable<EmailAddressModel> otherEmailAddresses;
    }
}
