/*
 * Identifies a channel by three GUIDs: application, organization and operating company.
 */
namespace CalneLia.CloudConnector.Model
{
    using System;

    public class Channel
    {
        /// <summary>
        /// Leaves all three ids at Guid.Empty.
        /// </summary>
        public Channel()
        {
        }

        public Channel(Guid applicationId, Guid organizationId, Guid operatingCompanyId)
        {
            this.ApplicationId = applicationId;
            this.OrganizationId = organizationId;
            this.OperatingCompanyId = operatingCompanyId;
        }

        public Guid ApplicationId { get; set; }

        public Guid OrganizationId { get; set; }

        public Guid OperatingCompanyId { get; set; }

        public override string ToString()
        {
            // Produces text such as "ApplicationId:<guid> | OrganizationId:<guid> |
            // OperatingCompanyId:<guid>", in the same order as the constructor arguments.
            return $"ApplicationId:{ApplicationId} | OrganizationId:{OrganizationId} | OperatingCompanyId:{OperatingCompanyId}";
        }
    }
}
