using System;

namespace CalneLia.SfaConnector.Models
{
    /// <summary>A cloud product instance the site is linked to.</summary>
    public class ProductInstanceInfo
    {
        public Guid Id { get; set; }
        public Guid TenantId { get; set; }
        public string ProductCode { get; set; }
    }
}
