/*
 * Holds the fields for adding a phone number to a client. ToRequest copies them into the service's
 * create model. GetRequestSignature hashes the tenant id together with the JSON from ToString, so
 * equal values for the same tenant give the same signature.
 */
using System;
using Json = Newtonsoft.Json;
using System.Security.Cryptography;
using System.Text;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests
{
    public class CreateClientPhoneNumberRequest
    {

        /// <summary>
        /// Required, The type of the phone number.
        /// </summary>
        public LinkedModel PhoneNumberType { get; set; } = new LinkedModel();
        /// <summary>
        /// Required, Phone Number
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// Required,
        /// </summary>
        public bool? IsMainNumber { get; set; }
        /// <summary>
        /// Converts the request to the service model.
        /// </summary>
        internal V1CreatePhoneNumberForAnEntityRequestModel ToRequest()
        {
            // PhoneNumberType is read without a null check, so it must not be null, and only its
            // Id is sent. A null IsMainNumber is passed on unchanged.
            return new V1CreatePhoneNumberForAnEntityRequestModel
            {
                PhoneNumberType = new PhoneNumberType
                {
                    Id = PhoneNumberType.Id,
                },
                Number = Number,
                IsMainNumber = IsMainNumber,
            };
        }

        public string GetRequestSignature(Guid tenantId)
        {
            using (var sha256Hash = SHA256.Create())
            {
                var json = ToString();
                // The tenant's Guid text is placed directly before the JSON with no separator. The
                // Base64 of the 32-byte SHA-256 digest is always 44 characters long.
                return System.Convert.ToBase64String(sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(tenantId.ToString() + json)));
            }
        }

        public override string ToString()
        {
            return Json.JsonConvert.SerializeObject(this);
        }
    }
}
