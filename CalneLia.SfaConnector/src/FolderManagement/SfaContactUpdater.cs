/*
 * Copies cloud data into the local company found by institution id and saves it through the
 * contacts service. Each public method starts from the stored company and person, or from empty
 * values when none is stored, and replaces the fields the cloud supplies. Update then saves the
 * person before the role and re-reads the company. The private value classes are mutable snapshots
 * implementing the contact interfaces, so stored values carry over unless overwritten. Typed
 * phones, numbers and addresses are found by the same type names CompanyRoleExtensions writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.SfaConnector.Migration.Folder.Extensions;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>
    /// Writes the cloud's data into the local contacts: the company of the institution id gets the
    /// cloud client's person (name, site, addresses, e-mail, phones, numbers, APE) and its id, as
    /// CompanyRoleExtensions reads them back.
    /// </summary>
    internal class SfaContactUpdater : ISfaContactUpdater
    {
        /// <summary>
        /// The only store this class reads and writes; every lookup goes by institution id.
        /// </summary>
        private readonly IContactsService contactsService;

        public SfaContactUpdater(IContactsService contactsService)
        {
            this.contactsService = contactsService;
        }

        /// <summary>
        /// Every client field listed overwrites the local one, even with null: a client with no
        /// website clears the local site, and one with no Mobile phone clears the cell phone.
        /// Fields not listed keep their stored values, such as Siren, capital, legal form, Phone2
        /// and fax. The work is synchronous and the task is already completed.
        /// </summary>
        public Task<ICompanyRole> UpdateContactFromErmClientAsync(GetClientByIdResponse client, string institutionId, bool isNewFolder, CancellationToken cancellationToken)
        {
            var company = contactsService.GetCompanyByInstitutionId(institutionId);
            // Siret prefers the typed Siret number and falls back to the client's plain
            // registration number; APE keeps only the first industry code.
            var person = new CompanyPersonValues(company?.CompanyPerson)
            {
                Name = client.Name,
                WebSite = client.Website,
                Email = client.MainEmailAddress?.EmailAddress,
                Phone1 = client.MainPhoneNumber?.Number,
                CellPhone = Phone(client, "Mobile"),
                WorkPhone = Phone(client, "Professionnel"),
                Siret = Number(client, "Siret") ?? client.RegistrationNumber,
                Rcs = Number(client, "RCS"),
                Ape = client.IndustryCodes?.FirstOrDefault()?.IndustryCode,
                TradingAddress = Address(client, "Commerciale"),
                BillingAddress = Address(client, "Facturation"),
                RegisteredAddress = Address(client, "Siège social")
            };
            // SetAddress overwrites all five flat address fields, so a client without a main
            // address clears the local main address.
            person.SetAddress(CompanyAddressValues.From(client.MainAddress));
            // The cloud client's id becomes the company's ErmId.
            return Task.FromResult(Update(company, institutionId, client.Id, person));
        }

        /// <summary>
        /// Only the name changes, plus the flat address when a main address is given; a missing
        /// business keeps the stored name. The stored ErmId is passed back unchanged, and it is
        /// null when no company is stored.
        /// </summary>
        public Task<ICompanyRole> UpdateEntityFromOrganisationClientAsync(string institutionId, GetBusinessByIdResponse business, GetMainBusinessAddressResponse mainAddress, CancellationToken cancellationToken)
        {
            var entity = contactsService.GetCompanyByInstitutionId(institutionId);
            var person = new CompanyPersonValues(entity?.CompanyPerson) { Name = business?.Name ?? entity?.CompanyPerson?.Name };
            if (mainAddress != null)
            {
                person.SetAddress(new CompanyAddressValues { Address1 = mainAddress.AddressLine1, Address2 = mainAddress.AddressLine2, ZipCode = mainAddress.PostalCode, City = mainAddress.City, Country = mainAddress.CountryCode });
            }

            return Task.FromResult(Update(entity, institutionId, entity?.ErmId, person));
        }

        public Task<bool> UpdateErmClientIdAsync(string institutionId, string ermClientId)
        {
            var company = contactsService.GetCompanyByInstitutionId(institutionId);
            // Writes nothing and returns false when no company has this institution id or the id
            // is not in Guid form. Otherwise only ErmId changes and the rest is copied from the
            // stored role.
            if (company == null || !Guid.TryParse(ermClientId, out var id))
            {
                return Task.FromResult(false);
            }

            contactsService.UpdateCompanyRole(new CompanyRoleValues(company, institutionId) { ErmId = id });
            return Task.FromResult(true);
        }

        /// <summary>
        /// Saves the person first, then the role that holds it. The re-read company is returned
        /// when the service finds one; otherwise the values built here are returned.
        /// </summary>
        private ICompanyRole Update(ICompanyRole company, string institutionId, Guid? ermId, ICompanyPerson person)
        {
            var updated = new CompanyRoleValues(company, institutionId) { ErmId = ermId, CompanyPerson = person };
            contactsService.AddOrUpdateCompanyPerson(person);
            contactsService.UpdateCompanyRole(updated);
            return contactsService.GetCompanyByInstitutionId(institutionId) ?? updated;
        }

        private static string Phone(GetClientByIdResponse client, string typeName)
        {
            var typeId = ModelsExtensions.GetNumberTypeIdFromName(typeName);
            // Takes the first other phone whose type id matches the id for the type name. It is
            // null when the list is missing or nothing matches; the main number is not searched.
            return client.OtherPhoneNumberses?.FirstOrDefault(p => p.PhoneNumberType?.Id == typeId)?.Number;
        }

        private static string Number(GetClientByIdResponse client, string typeName)
        {
            var typeId = ModelsExtensions.AdditionalRegistrationNumbersTypeIdFromName(typeName);
            // Turns the client's type id into text and compares it with the id string for the type
            // name; the first match wins, and the result is null otherwise.
            return client.AdditionalRegistrationNumbers?.FirstOrDefault(n => n.RegistrationNumberType?.Id.ToString() == typeId)?.RegistrationNumber;
        }

        private static ICompanyAddress Address(GetClientByIdResponse client, string typeName)
        {
            var typeId = ModelsExtensions.GetAddressTypeIdFromName(typeName);
            // Takes the first other address whose types include the one for the type name; when
            // none matches, null passes through From and comes back as null.
            return CompanyAddressValues.From(client.OtherAddresses?.FirstOrDefault(a => a.AddressTypes.Any(t => t.Id == typeId)));
        }

        /// <summary>A company role with some of its values replaced.</summary>
        private class CompanyRoleValues : ICompanyRole
        {
            /// <summary>
            /// A missing company gives a blank role: no Id, the given institution id, an empty
            /// connector id and both flags false. A stored institution id wins over the parameter.
            /// </summary>
            public CompanyRoleValues(ICompanyRole company, string institutionId)
            {
                Id = company?.Id;
                InstitutionId = company?.InstitutionId ?? institutionId;
                CloudConnectorId = company?.CloudConnectorId ?? Guid.Empty;
                CompanyPerson = company?.CompanyPerson;
                IsEntity = company?.IsEntity ?? false;
                ErmId = company?.ErmId;
                LinkUpEnabled = company?.LinkUpEnabled ?? false;
                DisplayName = company?.DisplayName;
            }

            public string Id { get; }
            public string InstitutionId { get; }
            public Guid CloudConnectorId { get; set; }
            public ICompanyPerson CompanyPerson { get; set; }
            public bool IsEntity { get; }
            public Guid? ErmId { get; set; }
            public bool LinkUpEnabled { get; }
            public string DisplayName { get; }
        }

        /// <summary>A company person with some of its values replaced.</summary>
        private class CompanyPersonValues : ICompanyPerson
        {
            /// <summary>
            /// A null person leaves every value null, so a new person starts empty before the
            /// caller's initializer fills it.
            /// </summary>
            public CompanyPersonValues(ICompanyPerson person)
            {
                if (person == null) return;
                Siren = person.Siren; Name = person.Name; ZipCode = person.ZipCode; WebSite = person.WebSite; Email = person.Email;
                Address1 = person.Address1; Address2 = person.Address2; City = person.City; ComplementZipCode = person.ComplementZipCode;
                Phone1 = person.Phone1; Phone2 = person.Phone2; Fax = person.Fax; Country = person.Country; Capital = person.Capital;
                LegalPerson = person.LegalPerson; LegalForm = person.LegalForm; Ape = person.Ape; Siret = person.Siret; Rcs = person.Rcs;
                CellPhone = person.CellPhone; WorkPhone = person.WorkPhone;
                TradingAddress = person.TradingAddress; BillingAddress = person.BillingAddress; RegisteredAddress = person.RegisteredAddress;
                FullName = person.FullName;
            }

            /// <summary>
            /// FullName is copied once and has no setter, so it keeps the stored value whatever
            /// else changes.
            /// </summary>
            public string FullName { get; }

            public void SetAddress(ICompanyAddress address)
            {
                // A null address clears all five fields.
                Address1 = address?.Address1; Address2 = address?.Address2; ZipCode = address?.ZipCode; City = address?.City; Country = address?.Country;
            }

            public string Siren { get; set; }
            public string Name { get; set; }
            public string ZipCode { get; set; }
            public string WebSite { get; set; }
            public string Email { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string City { get; set; }
            public string ComplementZipCode { get; set; }
            public string Phone1 { get; set; }
            public string Phone2 { get; set; }
            public string Fax { get; set; }
            public string Country { get; set; }
            public double? Capital { get; set; }
            public string LegalPerson { get; set; }
            public string LegalForm { get; set; }
            public string Ape { get; set; }
            public string Siret { get; set; }
            public string Rcs { get; set; }
            public string CellPhone { get; set; }
            public string WorkPhone { get; set; }
            public ICompanyAddress TradingAddress { get; set; }
            public ICompanyAddress BillingAddress { get; set; }
            public ICompanyAddress RegisteredAddress { get; set; }
        }

        private class CompanyAddressValues : ICompanyAddress
        {
            /// <summary>
            /// Null in, null out. The cloud's PostCode and CountryCode map to ZipCode and Country,
            /// the reverse of CompanyRoleExtensions' address builder.
            /// </summary>
            public static CompanyAddressValues From(AddressModel address) => address == null ? null : new CompanyAddressValues
            {
                Address1 = address.AddressLine1, Address2 = address.AddressLine2, ZipCode = address.PostCode, City = address.City, Country = address.CountryCode
            };

            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string ZipCode { get; set; }
            public string City { get; set; }
            public string Country { get; set; }
        }
    }
}
