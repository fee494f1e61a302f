/*
 * Hashes any derived model by serializing its runtime type to JSON with Newtonsoft, then applying
 * SHA-256 to the UTF-8 bytes, returned as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace CalneLia.BusinessCloud.Erm.Models;

public abstract class BaseModel
{
    public string ComputeHash()
    {
        using var sha = SHA256.Create();
        var json = JsonConvert.SerializeObject(this);
        return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(json)));
    }
}
