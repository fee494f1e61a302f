/*
 * Collects the fields for creating a contact and maps them onto V1CreateContactRequestModel.
 * Nested person, business, external and collection models are converted through their
 * contact-specific methods. The signature is SHA-256 over the tenant id followed by this request's
 * JSON. It therefore reflects every serialized field, including External, which starts as an empty
 * ExternalModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests;

public class CreateContactRequest
{
    public string Name { get; set; }
    public string ContactCode { get; set; }
    /// <summary>
    /// Defaults to an instance, so a SubType with the default Id is sent unless this is set to
    /// null.
    /// </summary>
    public LinkedModel SubType { get; set; } = new LinkedModel();
    public string SubTypeProperties { get; set; }
    public string Website { get; set; }
    public string LocaleCode { get; set; }
    public LinkedModel SubLegislation { get; set; }
    public ContactPersonModel Person { get; set; }
    public ContactBusinessModel Business { get; set; }
    public ICollection<AddressModel> Addresses { get; set; } = new Collection<AddressModel>();
    public ICollection<LinkedAddressModel> LinkedAddresses { get; set; } = new List<LinkedAddressModel>();
    public ICollection<PhoneNumberModel> PhoneNumbers { get; set; } = new Collection<PhoneNumberModel>();
    public ICollection<EmailAddressModel> EmailAddresses { get; set; } = new List<EmailAddressModel>();
    /// <summary>
    /// Because this is initialised, ToRequest calls ToContactExternal by default instead of leaving
    /// External null.
    /// </summary>
    public ExternalModel External { get; set; } = new ExternalModel();

    internal V1CreateContactRequestModel ToRequest()
    {
        var model = new V1CreateContactRequestModel
        {
            Name = this.Name,
            ContactCode = this.ContactCode,
            SubType = this.SubType != null ? new SubType6
            {
                Id = this.SubType.Id
            } : null,
            SubTypeProperties = this.SubTypeProperties,
            Website = this.Website,
            LocaleCode = this.LocaleCode,
            SubLegislation = this.SubLegislation != null ? new SubLegislation3
            {
                Id = this.SubLegislation.Id
            } : null,
        };

        // Null sources map to null. Collections, including empty ones, become arrays here, unlike
        // the lists used in the client request.
        model.Person = this.Person?.ToContactPerson();
        model.Business = this.Business?.ToBusiness();
        model.Addresses = this.Addresses?.Select(x => x.ToContactAddress()).ToArray();
        model.LinkedAddresses = this.LinkedAddresses?.Select(x => x.ToContactLinkedAddresses()).ToArray();
        model.PhoneNumbers = this.PhoneNumbers?.Select(x => x.ToContactPhoneNumbers()).ToArray();
        model.EmailAddresses = this.EmailAddresses?.Select(x => x.ToContactEmailAddresses()).ToArray();
        model.External = this.External?.ToContactExternal();

        return model;
    }

    /// <summary>
    /// The tenant id text is prepended to the JSON before hashing, and the 32-byte digest becomes a
    /// 44-character Base64 string.
    /// </summary>
    public string GetRequestSignature(Guid tenantId)
    {
        using var sha = SHA256.Create();
        var json = ToString();
        return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(tenantId.ToString() + json)));
    }

    public override string ToString() => JsonConvert.SerializeObject(this);
}
