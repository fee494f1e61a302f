/*
 * Carries an updated email address for a client and maps it to
 * V1UpdateEmailAddressForClientRequestModel. It is signed with SHA-256 over the tenant id followed
 * by the request's JSON.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests;

public class UpdateClientEmailRequest
{
    private IDictionary<string, object> _additionalProperties;
    
    public LinkedModel EmailType { get; set; } = new LinkedModel();
    public string EmailAddress { get; set; }
    public bool IsMainEmail { get; set; }

    /// <summary>
    /// The getter creates an empty dictionary on first read, so it never returns null. Assigning
    /// null only defers that until the next read.
    /// </summary>
    public IDictionary<string, object> AdditionalProperties
    {
        get => _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>());
        set => _additionalProperties = value;
    }

    /// <summary>
    /// EmailType must be non-null because its Id is read directly. The dictionary is not part of
    /// the mapped model, but as a public property it is part of the signed JSON.
    /// </summary>
    internal V1UpdateEmailAddressForClientRequestModel ToRequest()
    {
        return new V1UpdateEmailAddressForClientRequestModel()
        {
            EmailType = new EmailType2
            {
                Id = this.EmailType.Id
            },
            EmailAddress = this.EmailAddress,
            IsMainEmail = this.IsMainEmail,
        };
    }

    public string GetRequestSignature(Guid tenantId)
    {
        using var sha = SHA256.Create();
        var json = ToString();
        return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(tenantId.ToString() + json)));
    }

    public override string ToString() => JsonConvert.SerializeObject(this);
}
