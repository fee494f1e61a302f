using System;
using System.Collections.ObjectModel;
using System.Linq;
using Json = Newtonsoft.Json;
using System.Text;
using System.Security.Cryptography;
using CalneLia.BusinessCloud.Erm.Infrastructure;
using CalneLia.BusinessCloud.Erm.Models;
using System.Collections.Generic;

namespace CalneLia.BusinessCloud.Erm.Requests
{

    /// <summary>
    /// Adds an address to a client.
    /// </summary>
    public class CreateClientAddressRequest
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
        /// AddressTypes and Locale must not be null here, or this throws. They are initialised to
        /// empty values, so this holds unless a caller sets them to null. Only the Id of each
        /// linked model is sent.
        /// </summary>
        internal V2CreateAddressForClientRequestModel ToRequest()
        {
            return new V2CreateAddressForClientRequestModel
            {
                AddressTypes = AddressTypes.Select(x => new AddressTypes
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
                Locale = new Locale
                {
                    Id = Locale.Id,
                },
            };
        }
        
        /// <summary>
        /// The tenant id is prepended to the JSON before hashing. The same request for two tenants
        /// therefore gives two different signatures. For example, the hash input is the tenant Guid
        /// in "D" format followed directly by the JSON text.
        /// </summary>
        public string GetRequestSignature(Guid tenantId)
        {
            using (var sha256Hash = SHA256.Create())
            {
                // The signature comes from ToString, so overriding or changing ToString changes
                // every signature.
                var json = ToString();
                return System.Convert.ToBase64String(sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(tenantId.ToString() + json)));
            }
        }

        /// <summary>
        /// Serialises all public properties, including the fields that ToRequest ignores. The
        /// output is used as the signature input.
        /// </summary>
        public override string ToString()
        {
            return Json.JsonConvert.SerializeObject(this);
        }
    }
}
