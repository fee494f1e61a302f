/*
 * Data contract linking an application, an accountancy practice and a company, from StartDate to
 * an optional EndDate.
 */
using CalneLia.CloudConnector.Model;
using System;
using System.Runtime.Serialization;

namespace CalneLia.CloudConnector.Model
{
    [DataContract]
    public class CloudConnectorContract
    {
        [DataMember(Name = "id")]
        public Guid Id { get; set; }

        [DataMember(Name = "applicationId")]
        public Guid ApplicationId { get; set; }

        [DataMember(Name = "accountancyPracticeId")]
        public Guid AccountancyPracticeId { get; set; }

        [DataMember(Name = "companyId")]
        public Guid CompanyId { get; set; }

        [DataMember(Name = "startDate")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Null when no end date is given.
        /// </summary>
        [DataMember(Name = "endDate")]
        public DateTime? EndDate { get; set; }
    }
}
