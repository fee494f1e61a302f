/*
 * Holds a new registration number for a client. ToRequest builds the service's create model.
 * GetRequestSignature returns a Base64 SHA-256 hash over the tenant id followed by the JSON that
 * ToString produces, so the signature changes whenever the tenant or any property value changes.
 */
using System;
using Infra = CalneLia.BusinessCloud.Erm.Infrastructure;
using Json = Newtonsoft.Json;
using System.Security.Cryptography;
using System.Text;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests
{
    public class CreateClientRegistrationNumberRequest
    {

        /// <summary>
        /// Required, The type of the registration number.
        /// </summary>
        public LinkedModel RegistrationNumberType { get; set; } = new LinkedModel();
        /// <summary>
        /// Required, Registration Number
        /// </summary>
        public string RegistrationNumber { get; set; }
        /// <summary>
        /// Required,
        /// </summary>
        public RegistrationNumberVerification? Verified { get; set; }
        /// <summary>
        /// Converts the request to the service model.
        /// </summary>
        internal V2CreateRegistrationNumberAnEntityRequestModel ToRequest()
        {
            // Verified.Value requires Verified to be set, otherwise InvalidOperationException is
            // thrown before the model is built. The enum cast keeps the numeric value, so both
            // enums must share their numbering. RegistrationNumberType must also be non-null,
            // because its Id is read without a check.
            return new V2CreateRegistrationNumberAnEntityRequestModel
            {
                RegistrationNumber = RegistrationNumber,
                Verified = (V2CreateRegistrationNumberAnEntityRequestModelVerified)Verified.Value,
                RegistrationNumberType = new Infrastructure.RegistrationNumberType
                {
                    Id = RegistrationNumberType.Id,
                },
            };
        }

        public string GetRequestSignature(Guid tenantId)
        {
            using (var sha256Hash = SHA256.Create())
            {
                var json = ToString();
                return System.Convert.ToBase64String(sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(tenantId.ToString() + json)));
            }
        }

        public override string ToString()
        {
            return Json.JsonConvert.SerializeObject(this);
        }
    }
}
