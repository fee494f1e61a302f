/*
 * Carries an updated phone number for a client and maps it to
 * V1UpdatePhoneNumberForClientRequestModel. It is signed with a SHA-256 hash of the tenant id
 * followed by this request's JSON.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests;

public class UpdateClientPhoneNumberRequest
{
    private IDictionary<string, object> _additionalProperties;
    
    public LinkedModel PhoneNumberType { get; set; } = new LinkedModel();
    public string Number { get; set; }
    /// <summary>
    /// Nullable, so an unset value maps as null rather than false.
    /// </summary>
    public bool? IsMainNumber { get; set; }

    public IDictionary<string, object> AdditionalProperties
    {
        // Lazily creates an empty dictionary, so serializing for the signature writes an empty
        // object instead of null.
        get => _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>());
        set => _additionalProperties = value;
    }

    /// <summary>
    /// PhoneNumberType must be non-null since its Id is read directly. AdditionalProperties is not
    /// copied into the mapped model.
    /// </summary>
    internal V1UpdatePhoneNumberForClientRequestModel ToRequest()
    {
        return new V1UpdatePhoneNumberForClientRequestModel()
        {
            PhoneNumberType = new PhoneNumberType2
            {
                Id = this.PhoneNumberType.Id
            },
            Number = this.Number,
            IsMainNumber = this.IsMainNumber,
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
