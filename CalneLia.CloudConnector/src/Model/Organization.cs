using Newtonsoft.Json;
using System;

namespace CalneLia.CloudConnector.Model
{
    /// <summary>
    /// An organization
    /// </summary>
    public class Organization
    {
        /// <summary>
        /// Siren
        /// </summary>
        [JsonProperty("siren")]
        public string Siren { get; set; }

        /// <summary>
        /// CustomerCode
        /// </summary>
        [JsonProperty("sageClientId")]
        public string CustomerCode { get; set; }

        /// <summary>
        /// InvoiceNumber
        /// </summary>
        [JsonProperty("invoiceNumber")]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// PayrollServiceEnabled
        /// </summary>
        [JsonProperty("isServicePaieEnable")]
        public bool PayrollServiceEnabled { get; set; }

        /// <summary>
        /// BankinServiceEnabled
        /// </summary>
        [JsonProperty("isOnLineBankEnable")]
      public bool  BankinServiceEnabled { get; set; }

        /// <summary>
        /// LinkUpServiceEnabled
        /// </summary>
        [JsonProperty("isLinkUpEnable")]
        public bool LinkUpServiceEnabled { get; set; }

        /// <summary>
        /// LinkedToPriremex
        /// </summary>
        [JsonProperty("isPriremex")]
        public bool LinkedToPriremex { get; set; }

        /// <summary>
        /// AdministratorEmail
        /// </summary>
        [JsonProperty("administratorEmail")]
        public string AdministratorEmail { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public int Id{ get; set; }

        /// <summary>
        /// uid
        /// </summary>
        [JsonProperty("uniqueId")]
        public Guid UniqueId{ get; set; }
    }
}
