using Newtonsoft.Json;

namespace CalneLia.CloudConnector.Model
{
    /// <summary>
    /// A Collaborator
    /// </summary>
    public class Collaborator
    {
        /// <summary>
        /// Firstname
        /// </summary>
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Lastename
        /// </summary>
        [JsonProperty("name")]
        public string LastName { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        [JsonProperty("userName")]
        public string Email { get; set; }

        /// <summary>
        /// Administrator
        /// </summary>
        [JsonProperty("isAdmin")]
        public bool IsAdministrator { get; set; }

        /// <summary>
        /// Adress1
        /// </summary>
        [JsonProperty("adress1")]
        public string Adress1 { get; set; }

        /// <summary>
        /// Adress2
        /// </summary>
        [JsonProperty("adress2")]
        public string Adress2 { get; set; }

        /// <summary>
        /// ZipCode
        /// </summary>
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }

        /// <summary>
        /// City
        /// </summary>
        [JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// Phone1
        /// </summary>
        [JsonProperty("phone1")]
        public string Phone1 { get; set; }

        /// <summary>
        /// Phone2
        /// </summary>
        [JsonProperty("phone2")]
        public string Phone2 { get; set; }

        /// <summary>
        /// Fax
        /// </summary>
        [JsonProperty("fax")]
        public string Fax { get; set; }
    }
}
