// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
namespace CalneLia.Core.Services
{
    public interface ICloudConnectorService
    {
        bool ServiceEnabled { get; }
        bool DisconnectedMode { get; }
        System.Threading.Tasks.Task<CalneLia.Core.Model.Contact.IEntityRole> GetActivatedOrganization();
        System.Threading.Tasks.Task<IEnumerable<CalneLia.Core.Model.CloudConnector.IApplication>> GetApplicationsAsync(Guid entityId);
        IEnumerable<ILocalApplication> GetLocalApplications(Guid companyId);
        System.Threading.Tasks.Task<bool> EnableCompanyApplication(CalneLia.Core.Model.Contact.IEntityRole accountancyPractice, CalneLia.Core.Model.Contact.ICompanyRole company, CalneLia.Core.Model.CloudConnector.IApplication application, CalneLia.Core.Model.CloudConnector.IApplicationEntity applicationEntity, string textCgu, string versionCgu);
        System.Threading.Tasks.Task<bool> DisableCompanyApplication(Guid accountancyPracticeId, Guid companyId, Guid applicationId, string institutionId);
    }
}
