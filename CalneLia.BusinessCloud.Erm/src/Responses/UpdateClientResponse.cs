/*
 * Converts the service's update-client reply into the public UpdateClientResponse, filling the
 * properties that GetClientByIdResponse declares. From copies scalar fields one to one. It
 * rebuilds small linked objects such as folder, tax scheme, sub legislation and external reference
 * from their Id with Name or Source. The richer parts, such as sub type, person, business and each
 * list item, are handed to the From helpers of the matching models.
 */
using System.Linq;
using Json  = Newtonsoft.Json;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Infrastructure;

namespace CalneLia.BusinessCloud.Erm.Responses
{
    /// <summary>
    /// Adds no members of its own, so it can be used wherever a GetClientByIdResponse is expected.
    /// </summary>
    public class UpdateClientResponse  : GetClientByIdResponse
    {
        /// <summary>
        /// A null nested object in the reply stays null in the result, but every null list becomes
        /// an empty array. Consumers can therefore enumerate Addresses, EmailAddresses,
        /// PhoneNumbers and the other lists without a null check. For example, a reply whose
        /// PhoneNumbers is null gives a zero-length PhoneNumbers array.
        /// </summary>
        internal static UpdateClientResponse From(Anonymous56 response)
        {
            // AuthorityDelegated is cast by numeric value, so the model enum must keep the same
            // numbers as the service enum. The reply itself must be non-null, since its members
            // are read without a check. Each list is copied into a new array with ToArray, so
            // adding or removing items in the reply's lists later does not change the result.
            var result = new UpdateClientResponse
            {
                Id            = response.Id,
                Name          = response.Name,
                Folder = response.Folder != null ? new FolderModel
                {
                    Id = response.Folder.Id,
                    Name = response.Folder.Name
                } : null,
                ClientCode= response.ClientCode,
                EngagementLetterIssued = response.EngagementLetterIssued,
                EngagementLetterSigned = response.EngagementLetterSigned,
                Website  = response.Website,
                IsActive  = response.IsActive,
                InactiveDate =  response.InactiveDate,
                Type =   response.Type,
                IsProspect = response.IsProspect,
                ContractRenewal = response.ContractRenewal,
                OrgServiceBusinessId = response.OrgServiceBusinessId,
                RegistrationNumber = response.RegistrationNumber,
                PrimaryEmailAddress = response.PrimaryEmailAddress,
                PrimaryPhoneNumber = response.PrimaryPhoneNumber,
                IsTaxRegistered = response.IsTaxRegistered,
                DateOfTaxRegistration = response.DateOfTaxRegistration,
                CountryOfRegistration = response.CountryOfRegistration,
                CountryCode = response.CountryCode,
                TaxScheme = response.TaxScheme != null ? new Models.TaxScheme
                {
                    Id = response.TaxScheme.Id,
                    Name = response.TaxScheme.Name
                } : null,
                TaxNumber = response.TaxNumber,
                AuthorityDelegated = (Models.AuthorityDelegated)response.AuthorityDelegated,
                SubType = response.SubType == null ? null : SubTypeModel.From(response.SubType),
                SubTypeProperties  = response.SubTypeProperties,
                LocaleCode = response.LocaleCode,
                SubLegislation   =  response.SubLegislation != null ? new Models.SubLegislation
                {
                    Id = response.SubLegislation.Id,
                    Name = response.SubLegislation.Name
                } : null,
                Person = response.Person == null ? null : PersonModel.From(response.Person),
                Business = response.Business == null ? null : BusinessModel.FromBusiness(response.Business),
                Addresses = response.Addresses?.Select(AddressModel.FromAddress).ToArray() ?? System.Array.Empty<AddressModel>(),
                EmailAddresses = response.EmailAddresses?.Select(EmailAddressModel.From).ToArray() ?? System.Array.Empty<EmailAddressModel>(),
                PhoneNumbers = response.PhoneNumbers?.Select(PhoneNumberModel.From).ToArray() ?? System.Array.Empty<PhoneNumberModel>(),
                AdditionalRegistrationNumbers = response.AdditionalRegistrationNumbers?.Select(RegistrationNumberModel.From).ToArray() ?? System.Array.Empty<RegistrationNumberModel>(),
                Relationships = response.Relationships?.Select(Models.Relationship.From).ToArray() ?? System.Array.Empty<Models.Relationship>(),
                Dimensions = response.Dimensions?.Select(Models.Dimensions.From).ToArray() ?? System.Array.Empty<Models.Dimensions>(),
                IndustryCodes = response.IndustryCodes?.Select(IndustryCodeModel.From).ToArray() ?? System.Array.Empty<IndustryCodeModel>(),
                External = response.External != null ? 
                new ExternalModel
                {
                    Id = response.External.Id,
                    Source = response.External.Source
                } : null,
                CreatedAt = response.CreatedAt,
                CreatedBy = response.CreatedBy,
                UpdatedAt = response.UpdatedAt,
                UpdatedBy = response.UpdatedBy,
                DeletedAt = response.DeletedAt,
                DeletedBy = response.DeletedBy,
            };
            return result;
        }

    }
}
