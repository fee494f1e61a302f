/*
 * Maps a local company role onto the parts of a cloud client: the client's name and site, its main
 * and typed addresses, its e-mail, its phones and its registration numbers. Each method reads
 * CompanyPerson through null-conditional access. A company without a person therefore yields null
 * for every part except the client model, which then has a null name and site. Each part's cloud
 * type id is looked up from a fixed type name. SfaContactUpdater searches for the same names
 * (Commerciale, Facturation, Siège social, Mobile, Professionnel, Siret, RCS) when it reads a
 * client back.
 */
using System;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Responses.Extensions;
using CalneLia.Core.Model.Contact;
using CalneLia.SfaConnector.Migration;
using CalneLia.SfaConnector.Migration.Folder.Extensions;

namespace CalneLia.SfaConnector.FolderManagement.Extensions
{
    /// <summary>
    /// A local company as the cloud client models: each part is null when the company holds none
    /// of it, so that a part removed locally is removed from the client.
    /// </summary>
    internal static class CompanyRoleExtensions
    {
        /// <summary>
        /// Always returns a model, even without a person; a blank or whitespace site becomes null
        /// instead of being sent as text.
        /// </summary>
        public static ClientModel ToClientModel(this ICompanyRole company)
        {
            var person = company.CompanyPerson;
            return new ClientModel
            {
                Name = person?.Name,
                Website = string.IsNullOrWhiteSpace(person?.WebSite) ? null : person.WebSite
            };
        }

        public static AddressModel ToAddressModel(this ICompanyRole company, MigrationLookups migrationLookups)
        {
            var person = company.CompanyPerson;
            // The main address is built from the person's own flat fields, not from an address
            // object, under the type name Principale.
            return person == null ? null : ToAddressModel(person.Address1, person.Address2, person.ZipCode, person.City, person.Country, "Principale", migrationLookups);
        }

        public static AddressModel ToTradingAddressModel(this ICompanyRole company, MigrationLookups migrationLookups)
        {
            // Null when the person or its trading address is missing; the shared builder below can
            // still return null for an address with no content.
            return ToAddressModel(company.CompanyPerson?.TradingAddress, "Commerciale", migrationLookups);
        }

        public static AddressModel ToBillingAddressModel(this ICompanyRole company, MigrationLookups migrationLookups)
        {
            return ToAddressModel(company.CompanyPerson?.BillingAddress, "Facturation", migrationLookups);
        }

        public static AddressModel ToRegisteredAddressModel(this ICompanyRole company, MigrationLookups migrationLookups)
        {
            return ToAddressModel(company.CompanyPerson?.RegisteredAddress, "Siège social", migrationLookups);
        }

        public static EmailAddressModel ToEmailAddressModel(this ICompanyRole company)
        {
            var email = company.CompanyPerson?.Email;
            // A blank or whitespace e-mail gives null; a present one is always flagged as the main
            // e-mail, with the Main type.
            return string.IsNullOrWhiteSpace(email) ? null : new EmailAddressModel
            {
                EmailType = new LinkedModel { Id = ModelsExtensions.GetEmailTypeIdFromName("Main") },
                EmailAddress = email,
                IsMainEmail = true
            };
        }

        public static PhoneNumberModel ToPhoneNumberModel(this ICompanyRole company)
        {
            // Phone1 is the only number sent as the main number; the cell and work numbers pass
            // false.
            return ToPhoneNumberModel(company.CompanyPerson?.Phone1, "Main", true);
        }

        public static PhoneNumberModel ToCellPhoneNumberModel(this ICompanyRole company)
        {
            return ToPhoneNumberModel(company.CompanyPerson?.CellPhone, "Mobile", false);
        }

        public static PhoneNumberModel ToWorkPhoneNumberModel(this ICompanyRole company)
        {
            return ToPhoneNumberModel(company.CompanyPerson?.WorkPhone, "Professionnel", false);
        }

        public static RegistrationNumberModel ToSiretRegistrationNumberModel(this ICompanyRole company)
        {
            return ToRegistrationNumberModel(company.CompanyPerson?.Siret, "Siret");
        }

        public static RegistrationNumberModel ToRcsRegistrationNumberModel(this ICompanyRole company)
        {
            return ToRegistrationNumberModel(company.CompanyPerson?.Rcs, "RCS");
        }

        private static AddressModel ToAddressModel(ICompanyAddress address, string typeName, MigrationLookups migrationLookups)
        {
            return address == null ? null : ToAddressModel(address.Address1, address.Address2, address.ZipCode, address.City, address.Country, typeName, migrationLookups);
        }

        /// <summary>
        /// Shared builder for the main address and the typed addresses; the caller's type name
        /// picks the single address type attached.
        /// </summary>
        private static AddressModel ToAddressModel(string address1, string address2, string postCode, string city, string country, string typeName, MigrationLookups migrationLookups)
        {
            if (string.IsNullOrWhiteSpace(address1) && string.IsNullOrWhiteSpace(postCode) && string.IsNullOrWhiteSpace(city))
            {
                return null;
            }

            var countryCode = string.IsNullOrWhiteSpace(country) ? "FR" : country;
            var model = new AddressModel
            {
                AddressLine1 = address1,
                AddressLine2 = string.IsNullOrWhiteSpace(address2) ? null : address2,
                PostCode = postCode,
                City = city,
                CountryCode = countryCode
            };
            model.AddressTypes.Add(new LinkedModel { Id = ModelsExtensions.GetAddressTypeIdFromName(typeName) });
            // The locale is optional: with no lookups, no locale table or no match for the
            // country, the model goes out without one.
            var locale = migrationLookups?.AddressLocales?.GetByCountryCodeOrDefault(countryCode);
            if (locale != null)
            {
                model.Locale = new LinkedModel { Id = locale.Id.ToString() };
            }

            return model;
        }

        private static PhoneNumberModel ToPhoneNumberModel(string number, string typeName, bool isMain)
        {
            // A blank number gives null, so a missing phone is left out instead of being sent
            // empty.
            return string.IsNullOrWhiteSpace(number) ? null : new PhoneNumberModel
            {
                Number = number,
                IsMainNumber = isMain,
                PhoneNumberType = new LinkedModel { Id = ModelsExtensions.GetNumberTypeIdFromName(typeName) }
            };
        }

        private static RegistrationNumberModel ToRegistrationNumberModel(string number, string typeName)
        {
            // A blank number gives no model, the same rule as for phones.
            if (string.IsNullOrWhiteSpace(number))
            {
                return null;
            }

            var model = new RegistrationNumberModel { RegistrationNumber = number };
            // Guid.Parse throws if the id found for the type name is null or not in Guid form, so
            // that failure surfaces here instead of as a model.
            model.RegistrationNumberType.Id = Guid.Parse(ModelsExtensions.AdditionalRegistrationNumbersTypeIdFromName(typeName));
            return model;
        }
    }
}
