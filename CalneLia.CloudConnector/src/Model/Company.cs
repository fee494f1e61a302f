/*
 * Company record mapped to JSON through Json.NET JsonProperty names, several of which differ from
 * the property names, such as "uniqueId" for Id. Country and Capital are nullable, so absent
 * values stay null instead of becoming zero.
 */
using Newtonsoft.Json;
using System;

namespace CalneLia.CloudConnector.Model
{
    /// <summary>
    /// Company.
    /// </summary>
    public class Company
    {
        [JsonProperty("siren")]
        public string Siren { get; set; }

        /// <summary>
        /// Id is read from "uniqueId", not from "id".
        /// </summary>
        [JsonProperty("uniqueId")]
        public Guid Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("address1")]
        public string Address1 { get; set; }

        [JsonProperty("address2")]
        public string Address2 { get; set; }

        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }

        [JsonProperty("complementCP")]
        public string ComplementCP { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// Country is carried as a nullable integer code, not as a name.
        /// </summary>
        [JsonProperty("country")]
        public int? Country { get; set; }

        [JsonProperty("phone1")]
        public string Phone1 { get; set; }

        [JsonProperty("phone2")]
        public string Phone2 { get; set; }

        [JsonProperty("fax")]
        public string Fax { get; set; }

        [JsonProperty("website")]
        public string WebSite { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("capital")]
        public decimal? Capital { get; set; }

        /// <summary>
        /// IsDeleted is an int, not a bool, so the payload carries a number; nothing here limits
        /// its values.
        /// </summary>
        [JsonProperty("isDeleted")]
        public int IsDeleted { get; set; }

        /// <summary>
        /// This key is written in upper case, unlike the camel-case keys around it.
        /// </summary>
        [JsonProperty("NOCONTRACT")]
        public bool NoContract { get; set; }
    }
}
