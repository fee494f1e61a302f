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
    }
}
