using System;
using Json = Newtonsoft.Json;
using System.Security.Cryptography;
using System.Text;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests
{
    /// <summary>
    /// Adds an email address to a client.
    /// </summary>
    public class CreateClientEmailRequest
    {

        /// <summary>
        /// Required, Typically this is personal or work, but can also be custom email types. If the Email Type does not exist it will be created
        /// </summary>
        public LinkedModel EmailType { get; set; } = new LinkedModel();
        /// <summary>
        /// Required, Email Address
        /// </summary>
        public string EmailAddress { get; set; }
        /// <summary>
        /// Required,
        /// </summary>
        public bool IsMainEmail { get; set; }
        /// <summary>
        /// Converts the request to the service model.
        /// </summary>
        internal V1CreateEmailAddressForAnEntityRequestModel ToRequest()
        {
            // EmailType must not be null, or reading its Id throws. It starts as an empty
            // LinkedModel.
            return new V1CreateEmailAddressForAnEntityRequestModel
            {
                EmailType = new Infrastructure.EmailType
                {
                    Id = EmailType.Id,
                },
                EmailAddress = EmailAddress,
                IsMainEmail = IsMainEmail,
            };
        }

        /// <summary>
        /// Base64 SHA-256 over the tenant id text followed by the JSON from ToString. The result
        /// changes whenever the tenant or any serialised property changes.
        /// </summary>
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
