/*
 * Data contract for an accountancy practice. Two of its properties have names that differ from
 * their JSON keys.
 */
using CalneLia.CloudConnector.Model;
using System;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class CloudConnectorAccountancyPractice
    {
        [DataMember(Name = "id")]
        public Guid Id { get; set; }

        [DataMember(Name = "businessId")]
        public string BusinessId { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The property name differs from its JSON key, so the key in the attribute, not the
        /// property name, must match the payload.
        /// </summary>
        [DataMember(Name = "originSageApplication")]
        public Guid OriginApplicationId { get; set; }

        [DataMember(Name = "contactEmail")]
        public string ContactEmail { get; set; }

        /// <summary>
        /// CustomerCode is read from a client-id key. The value stays null when that key is absent.
        /// </summary>
        [DataMember(Name = "sageClientId")]
        public string CustomerCode { get; set; }
    }
}
