using System;

namespace CalneLia.BusinessCloud.Erm.Responses
{
    /// <summary>
    /// An address layout of the tenant, named after the country or region it serves ("FR",
    /// "Europe", "Other").
    /// </summary>
    public class AddressLocale
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        internal static AddressLocale From(Infrastructure.V1GetAddressLocalesResponseModel locale) => new AddressLocale
        {
            Id = locale.Id,
            Name = locale.Name
        };
    }
}
