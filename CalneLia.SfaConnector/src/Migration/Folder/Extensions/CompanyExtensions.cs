/*
 * Builds the cloud client creation request for one site company. The request carries the name (or
 * the code when the name is blank), the client code, France as country, and a subtype chosen by
 * whether the company is a physical person. When the company has an establishment identifier and
 * the contacts service finds its contact, the request also gets website, addresses, phone numbers,
 * e-mail, registration numbers and APE code. Otherwise it goes out with the basic fields only, and
 * an info line is logged.
 */
using System;
using System.Linq;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Requests;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.SfaConnector.FolderManagement.Extensions;

namespace CalneLia.SfaConnector.Migration.Folder.Extensions
{
    /// <summary>The cloud client to create for a company of the site, from its contact when it has one.</summary>
    internal static class CompanyExtensions
    {
        public static CreateClientRequest ToCreateClientRequest(this Company company, MigrationLookups migrationLookups, ILogger logger, IContactsService contactsService)
        {
            // For example, a company with code C01 and a blank name is created under the name C01.
            // Any LegalPerson other than PhysicalPerson gets the second subtype identifier.
            var request = new CreateClientRequest
            {
                Name = string.IsNullOrWhiteSpace(company.Name) ? company.Code : company.Name,
                ClientCode = company.Code,
                CountryCode = "FR",
                CountryOfRegistration = "FR",
                SubType = new LinkedModel
                {
                    Id = company.LegalPerson == ModelsExtensions.PhysicalPerson ? "e09ab723-0ffc-a307-6695-98dd23c694cc" : "b63bc1f8-e201-3b11-166e-f926763585b4"
                }
            };

            // No lookup is made when there is no establishment identifier.
            var contact = string.IsNullOrEmpty(company.IdEtablissement) ? null : contactsService.GetCompanyByInstitutionId(company.IdEtablissement);
            if (contact == null)
            {
                logger.Info($"No contact for company {company.IdEtablissement}/{company.Code}: the client is created with its name only.");
                return request;
            }

            request.Website = contact.ToClientModel().Website;
            // Each address converter may return null. Only non-null addresses are added, in the
            // order main, trading, billing, registered.
            foreach (var address in new[] { contact.ToAddressModel(migrationLookups), contact.ToTradingAddressModel(migrationLookups), contact.ToBillingAddressModel(migrationLookups), contact.ToRegisteredAddressModel(migrationLookups) }.Where(a => a != null))
            {
                request.Addresses.Add(address);
            }

            // Null phone numbers are skipped, and the rest are added in the order landline,
            // mobile, work.
            foreach (var phone in new[] { contact.ToPhoneNumberModel(), contact.ToCellPhoneNumberModel(), contact.ToWorkPhoneNumberModel() }.Where(p => p != null))
            {
                request.PhoneNumbers.Add(phone);
            }

            var email = contact.ToEmailAddressModel();
            if (email != null)
            {
                request.EmailAddresses.Add(email);
            }

            foreach (var number in new[] { contact.ToSiretRegistrationNumberModel(), contact.ToRcsRegistrationNumberModel() }.Where(n => n != null))
            {
                // Each number's type identifier is sent in its string form.
                request.AdditionalRegistrationNumbers.Add(new AdditionalRegistrationNumberModel
                {
                    RegistrationNumberType = new LinkedModel { Id = number.RegistrationNumberType.Id.ToString() },
                    RegistrationNumber = number.RegistrationNumber
                });
            }

            // A blank or missing APE code adds no industry code.
            if (!string.IsNullOrWhiteSpace(contact.CompanyPerson?.Ape))
            {
                request.IndustryCodes.Add(new IndustryCodeModel { IndustryCode = contact.CompanyPerson.Ape });
            }

            return request;
        }
    }
}
