/*
 * Copies the six fields of a generated address model one for one into a public response, so
 * callers of GetMainBusinessAddressAsync never see the Infrastructure type.
 */
using System;

namespace CalneLia.BusinessCloud.Organisation.Response
{
    /// <summary>
    /// The main address of a business.
    /// </summary>
    public class GetMainBusinessAddressResponse
    {
        public Guid Id { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string City { get; set; }

        public string PostalCode { get; set; }

        public string CountryCode { get; set; }

        /// <summary>
        /// Strings are copied as they are, so a line absent from the JSON, such as AddressLine2,
        /// stays null rather than becoming empty.
        /// </summary>
        internal static GetMainBusinessAddressResponse From(Infrastructure.V1GetBusinessAddressResponseModel address)
        {
            return new GetMainBusinessAddressResponse
            {
                Id = address.Id,
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                City = address.City,
                PostalCode = address.PostalCode,
                CountryCode = address.CountryCode
            };
        }
    }
}
