/*
 * Two small data contracts whose GUIDs are nullable, so keys missing from the JSON stay null
 * instead of becoming Guid.Empty.
 */
using System;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class SxpCompanyInfo
    {
        [DataMember(Name = "ermClientId")]
        public Guid? ErmClientId { get; set; }
    }

    [DataContract]
    public class SxpAccountancyPracticeInfo
    {
        /// <summary>
        /// BusinessId is a Guid here, while the company and practice classes hold BusinessId as a
        /// string.
        /// </summary>
        [DataMember(Name = "businessId")]
        public Guid? BusinessId { get; set; }

        [DataMember(Name = "accountId")]
        public Guid? AccountId { get; set; }
    }
}
