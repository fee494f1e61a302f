using Json = Newtonsoft.Json;
using System.Text;
using System.Security.Cryptography;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;


namespace CalneLia.BusinessCloud.Erm.Requests
{
    /// <summary>
    /// Changes a client's sub type and its custom properties.
    /// </summary>
    public class ChangeClientSubTypeRequest
    {
        /// <summary>
        /// Optional, Client SubType for better reporting.
        /// </summary>
        public LinkedModel SubType { get; set; }

        /// <summary>
        /// Optional, (JSON String Escaped) containing client additional information which is custom to the sub type.
        /// </summary>
        public string SubTypeProperties { get; set; }

        /// <summary>
        /// Only the sub type Id is sent. A null SubType is sent as null.
        /// </summary>
        internal V2ChangeClientSubTypeRequestModel ToRequest()
        {
           return new V2ChangeClientSubTypeRequestModel()
            {
                SubType = SubType != null ? new SubType2
                {
                    Id = SubType.Id,
                }: null,
                SubTypeProperties = SubTypeProperties
            };
        }

        /// <summary>
        ///  Compute the signature of the request
        /// </summary>
        /// <returns>The signature of the request</returns>
        internal string GetRequestSignature()
        {
            // Unlike the create and update requests, no tenant id goes into the hash. The same
            // request therefore signs the same for every tenant.
            using (var sha256Hash = SHA256.Create())
            {
                var json = Json.JsonConvert.SerializeObject(this);
                return System.Convert.ToBase64String(sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(json)));
            }
        }
    }
}
