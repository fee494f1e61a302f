// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.Model.CloudConnector;
namespace CalneLia.Core.Services
{
    public interface IApplicationsService
    {
        void CreateCompanyApplication(IApplicationEntity application);
        void DeleteCompanyApplication(string institutionId, Guid applicationId);
        void DeleteEntitiesApplication(string applicationId);
        List<IApplicationEntity> GetCompanyApplications(string institutionId);
        bool CheckActivatedCompanieForAnApplication(string applicationName, string companyId);
    }
}
