// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using CalneLia.Core.Model.CloudConnector;

namespace CalneLia.Core.Services
{
    /// <summary>The cloud applications of the site's companies: the site keeps none here (the cloud connector is off).</summary>
    public class SiteApplicationsService : IApplicationsService
    {
        public void CreateCompanyApplication(IApplicationEntity application) { }
        public void DeleteCompanyApplication(string institutionId, Guid applicationId) { }
        public void DeleteEntitiesApplication(string applicationId) { }
        public List<IApplicationEntity> GetCompanyApplications(string institutionId) { return new List<IApplicationEntity>(); }
        /// <summary>Whether the company has the application among its applications.</summary>
        /// <summary>The ids of the companies activated on the application: the stand-in site keeps none.</summary>
        public List<string> GetActivatedCompaniesByApplicationId(string applicationId) { return new List<string>(); }
        public bool CheckActivatedCompanieForAnApplication(string applicationName, string companyId) { return GetCompanyApplications(companyId).Exists(a => a.Name == applicationName); }
    }
}
