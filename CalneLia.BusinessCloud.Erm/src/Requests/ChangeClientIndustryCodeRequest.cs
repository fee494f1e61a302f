using System.Collections.Generic;
using System.Linq;
using Json = Newtonsoft.Json;
using System.Text;
using System.Security.Cryptography;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;


namespace CalneLia.BusinessCloud.Erm.Requests
{
    /// <summary>
    /// Replaces the set of industry codes linked to a client.
    /// </summary>
    public   class ChangeClientIndustryCodeRequest
    {
        /// <summary>
        /// Optional, List of Industry Code to be linked to the client
        /// </summary>
        public ICollection<IndustryCodeModel> IndustryCodes { get; set; }

        /// <summary>
        /// A null IndustryCodes gives null rather than an empty list. An empty collection gives an
        /// empty list, which may mean something different to the service.
        /// </summary>
        internal ICollection<Anonymous3> ToRequest()
        {
            return IndustryCodes?.Select(x => x.ToAnonymous3()).ToList();
        }

        /// <summary>
        ///  Compute the signature of the request
        /// </summary>
        /// <returns>The signature of the request</returns>
        internal string GetRequestSignature()
        {
            // The signature is a Base64 SHA-256 of this object's JSON. Any added, renamed or
            // reordered property changes the signature.
            using (var sha256Hash = SHA256.Create())
            {
                var json = Json.JsonConvert.SerializeObject(this);
                return System.Convert.ToBase64String(sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(json)));
            }
        }
    }
}
