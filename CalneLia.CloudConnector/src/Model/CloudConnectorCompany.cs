/*
 * Company record whose id, business id and name are marked Required. Its two strings are capped at
 * 100 characters by StringLength for any validator that checks data annotations.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    public class CloudConnectorCompany
    {
        /// <summary>
        /// Unlike the other properties, this one has no DataMember name.
        /// </summary>
        public Guid AccountancyPracticeId { get; set; }

        [DataMember(Name = "id")]
        [Required]
        public Guid Id { get; set; }

        [DataMember(Name = "businessId")]
        [Required]
        [StringLength(100)]
        public string BusinessId { get; set; }

        [DataMember(Name = "name")]
        [Required]
        [StringLength(100)]
        public string Name { get; set; }

        [DataMember(Name = "isAccountancyPractice")]
        public bool IsAccountancyPractice { get; set; }

        /// <summary>
        /// Nullable, so a missing value stays null rather than becoming Guid.Empty.
        /// </summary>
        [DataMember(Name = "ermClientId")]
        public Guid? ErmClientId { get; set; }

    }
}
