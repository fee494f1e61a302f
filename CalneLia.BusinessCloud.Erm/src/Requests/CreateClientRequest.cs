/*
 * Holds the fields a caller sets to create a client and maps them onto the internal
 * V2CreateClientRequestModel. ToRequest copies scalars directly and wraps each linked reference in
 * its own small id type. It hands nested models and collections to their own conversion methods.
 * GetRequestSignature and ToString share the same Newtonsoft serialization, so the signature
 * changes whenever any serialized property changes, including the contents of nested collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests;

public class CreateClientRequest
{
    public string Name { get; set; }
    public string ClientCode { get; set; }
    public LinkedModel Folder { get; set; }
    /// <summary>
    /// Starts non-null, so ToRequest sends a SubType object carrying the default Id unless the
    /// caller assigns null explicitly.
    /// </summary>
    public LinkedModel SubType { get; set; } = new LinkedModel();
    public DateTimeOffset? EngagementLetterSigned { get; set; }
    public DateTimeOffset? EngagementLetterIssued { get; set; }
    public string SubTypeProperties { get; set; }
    public Guid? OrgServiceBusinessId { get; set; }
    public string Website { get; set; }
    public bool IsTaxRegistered { get; set; }
    public LinkedModel TaxScheme { get; set; }
    public DateTimeOffset? DateOfTaxRegistration { get; set; }
    public string TaxNumber { get; set; }
    public string CountryOfRegistration { get; set; }
    public string CountryCode { get; set; }
    public bool IsProspect { get; set; }
    public DateTimeOffset? ContractRenewal { get; set; }
    public string LocaleCode { get; set; }
    public LinkedModel SubLegislation { get; set; }
    public PersonModel Person { get; set; }
    public BusinessModel Business { get; set; }
    public ExternalModel External { get; set; }
    public ICollection<AddressModel> Addresses { get; set; } = new List<AddressModel>();
    public ICollection<LinkedAddressModel> LinkedAddresses { get; set; } = new List<LinkedAddressModel>();
    public ICollection<PhoneNumberModel> PhoneNumbers { get; set; } = new List<PhoneNumberModel>();
    public ICollection<EmailAddressModel> EmailAddresses { get; set; } = new List<EmailAddressModel>();
    public ICollection<AdditionalRegistrationNumberModel> AdditionalRegistrationNumbers { get; set; } = new List<AdditionalRegistrationNumberModel>();
    public ICollection<IndustryCodeModel> IndustryCodes { get; set; } = new List<IndustryCodeModel>();

    /// <summary>
    /// A null reference maps to null. Folder and TaxScheme ids are parsed with new Guid(string),
    /// which throws FormatException on text that is not a GUID and ArgumentNullException on a null
    /// Id. SubType and SubLegislation ids are passed through unchanged.
    /// </summary>
    internal V2CreateClientRequestModel ToRequest()
    {
        var model = new V2CreateClientRequestModel
        {
            Name = this.Name,
            ClientCode = this.ClientCode,
            Folder = this.Folder != null ? new Folder
            {
                Id = new Guid(this.Folder.Id)
            } : null,
            SubType = this.SubType != null ? new SubType
            {
                Id = this.SubType.Id
            } : null,
            EngagementLetterSigned = this.EngagementLetterSigned,
            SubTypeProperties = this.SubTypeProperties,
            OrgServiceBusinessId = this.OrgServiceBusinessId,
            Website = this.Website,
            IsTaxRegistered = this.IsTaxRegistered,
            TaxScheme = this.TaxScheme != null ? new TaxScheme
            {
                Id = new Guid(this.TaxScheme.Id)
            } : null,
            DateOfTaxRegistration = this.DateOfTaxRegistration,
            TaxNumber = this.TaxNumber,
            CountryOfRegistration = this.CountryOfRegistration,
            CountryCode = this.CountryCode,
            IsProspect = this.IsProspect,
            ContractRenewal = this.ContractRenewal,
            LocaleCode = this.LocaleCode,
            SubLegislation = this.SubLegislation != null ? new SubLegislation
            {
                Id = this.SubLegislation.Id
            } : null,
            EngagementLetterIssued = this.EngagementLetterIssued,
        };

        // Nested models and collections are converted after the initializer. A null source gives a
        // null target, and an empty collection gives an empty list, or an empty array for
        // AdditionalRegistrationNumbers.
        model.Person = this.Person?.ToPerson();
        model.Business = this.Business?.ToBusiness();
        model.External = this.External?.ToClientExternal();
        model.Addresses = this.Addresses?.Select(x => x.ToClientAddress()).ToList();
        model.LinkedAddresses = this.LinkedAddresses?.Select(x => x.ToClientLinkedAddresses()).ToList();
        model.PhoneNumbers = this.PhoneNumbers?.Select(x => x.ToClientPhoneNumbers()).ToList();
        model.EmailAddresses = this.EmailAddresses?.Select(x => x.ToClientEmailAddresses()).ToList();
        model.AdditionalRegistrationNumbers = this.AdditionalRegistrationNumbers?.Select(x => x.ToAdditionalRegistrationNumber()).ToArray();
        model.IndustryCodes = this.IndustryCodes?.Select(x => x.ToIndustryCode()).ToList();

        return model;
    }

    /// <summary>
    /// Prefixes the JSON with the tenant id in its default 36-character hyphenated form, hashes the
    /// UTF-8 bytes with SHA-256, and Base64-encodes the 32-byte digest into a 44-character string.
    /// The same body under two tenants therefore signs differently.
    /// </summary>
    public string GetRequestSignature(Guid tenantId)
    {
        using var sha = SHA256.Create();
        var json = ToString();
        return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(tenantId.ToString() + json)));
    }

    /// <summary>
    /// Serializes every public property, so this text is the signed body; adding, renaming or
    /// reordering properties alters the signatures of otherwise identical requests.
    /// </summary>
    public override string ToString() => JsonConvert.SerializeObject(this);
}
