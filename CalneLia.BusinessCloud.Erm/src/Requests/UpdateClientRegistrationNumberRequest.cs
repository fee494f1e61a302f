/*
 * Carries an updated registration number and verification state for a client and maps them to
 * V1UpdateRegistrationNumberForClientRequestModel. It signs the tenant id plus the JSON with
 * SHA-256.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests;

public class UpdateClientRegistrationNumberRequest
{
    private IDictionary<string, object> _additionalProperties;
    
    public string RegistrationNumber { get; set; }
    public RegistrationNumberVerification? Verified { get; set; }

    /// <summary>
    /// JsonExtensionData writes each entry as a top-level JSON property beside RegistrationNumber
    /// and Verified, and gathers unknown properties into it on deserialization. Extra entries
    /// therefore change the signature.
    /// </summary>
    [JsonExtensionData]
    public IDictionary<string, object> AdditionalProperties
    {
        get => _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>());
        set => _additionalProperties = value;
    }

    /// <summary>
    /// The nullable enum cast keeps null as null and otherwise converts by numeric value, so both
    /// enums must keep matching values.
    /// </summary>
    internal V1UpdateRegistrationNumberForClientRequestModel ToRequest()
    {
        return new V1UpdateRegistrationNumberForClientRequestModel()
        {
            RegistrationNumber = this.RegistrationNumber,
            Verified = (V1UpdateRegistrationNumberForClientRequestModelVerified?)this.Verified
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
