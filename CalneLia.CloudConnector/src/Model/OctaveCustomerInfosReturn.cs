/*
 * Result of a customer info check: the infos checked, a status, a message and a signature.
 */
using Newtonsoft.Json;

namespace CalneLia.CloudConnector.Model
{
    public class OctaveCustomerInfosReturn
    {
        public enum CustomerInfosCheckingStatus
        {
            Validated,
            Invalid,
            Unknown,
        }

        [JsonProperty("infos")]
        public OctaveCustomerInfos Infos { get; set; }

        /// <summary>
        /// Unless a string enum converter is configured, Json.NET writes this enum as a number:
        /// Validated 0, Invalid 1, Unknown 2.
        /// </summary>
        [JsonProperty("status")]
        public CustomerInfosCheckingStatus Status { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Signature has no JsonProperty attribute, so its key is the property name itself.
        /// </summary>
        public string Signature { get; set; }
    }
}
