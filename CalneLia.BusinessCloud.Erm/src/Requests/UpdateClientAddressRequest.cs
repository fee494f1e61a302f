using System;
using System.Collections.Generic;
using Json = Newtonsoft.Json;
using System.Linq;
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using System.Text;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;

namespace CalneLia.BusinessCloud.Erm.Requests
{

    /// <summary>
    /// Replaces the details of an existing client address.
    /// </summary>
    public class UpdateClientAddressRequest 
    {
        /// <summary>
        /// Required, is used to describe the intent of the address. The type also indicates which information items must be brought in with the request
        /// </summary>
        public ICollection<LinkedModel> AddressTypes { get; set; } = new Collection<LinkedModel>();
        /// <summary>
        /// Required, It is the first line of the address.
        /// </summary>
        public string AddressLine1 { get; set; }
        /// <summary>
        /// Optional, It is the second line of the address. If this is provided it forms an extension of the address1 field
        /// </summary>
        public string AddressLine2 { get; set; }
        /// <summary>
        /// Optional, is used to define the provinces . Applicable only for some countries like Canada
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// Required, It is the town these details are about
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// Optional, This should be used to specify the area more finely. Typically, the city or town is not enough to identify a single meeting point, but a sub-urb can do that. You can also include this information as part of address 2.
        /// </summary>
        public string Suburb { get; set; }
        /// <summary>
        /// Optional, Also known as zip code, this is the post code for a town or street.
        /// </summary>
        public string PostCode { get; set; }
        /// <summary>
        /// Required, This is the country where these details are about. Should be a valid countrycode from the get services
        /// </summary>
        public string CountryCode { get; set; }
        /// <summary>
        /// Required, This should contain a string, which identifies the address to a user. Typically, it is the full version of the address.
        /// If omitted the name of the address will be the Adress, City and PostCode
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Required, Refers to the locale used for the address. /infrastructure/v1/locales/legislation
        /// </summary>
        public LinkedModel Locale { get; set; } = new LinkedModel();
        /// <summary>
        /// Optional, to handle any new release property, which is not added in request.
        /// </summary>
        public IDictionary<string, object> AdditionalProperties
        {
            // Creates the dictionary on first read, so this getter never returns null. Setting
            // null resets it, and the next read makes a new empty dictionary. Reading it before
            // serialising means it is present in the JSON.
            get => _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>());
            set => _additionalProperties = value;
        }
        private IDictionary<string, object> _additionalProperties;

        /// <summary>
        /// AdditionalProperties is not copied into the service model. Its contents only affect the
        /// signature and ToString. AddressTypes and Locale must not be null, or this throws.
        /// </summary>
        internal V2UpdateAddressForClientRequestModel ToRequest()
        {
            return new V2UpdateAddressForClientRequestModel
            {
                AddressTypes = AddressTypes.Select(x => new AddressTypes2
                {
                    Id = x.Id,
                }).ToArray(),
                AddressLine1 = AddressLine1,
                AddressLine2 = AddressLine2,
                Province = Province,
                City = City,
                Suburb = Suburb,
                PostCode = PostCode,
                CountryCode = CountryCode,
                Name = Name,
                Locale = new Locale2
                {
                    Id = Locale.Id,
                },
            };

        }

        /// <summary>
        /// Base64 SHA-256 over the tenant id text followed by the JSON from ToString. Because
        /// AdditionalProperties is serialised, extra entries change the signature.
        /// </summary>
        public string GetRequestSignature(Guid tenantId)
        {
            using (var sha256Hash = SHA256.Create())
            {
                var json = ToString();
                return System.Convert.ToBase64String(sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(tenantId.ToString() + json)));
            }
        }

        /// <summary>
        /// The serialised output includes AdditionalProperties, which is always an object and never
        /// null.
        /// </summary>
        public override string ToString()
        {
            return Json.JsonConvert.SerializeObject(this);
        }
    }
}
