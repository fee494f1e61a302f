using System.Collections.Generic;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services
{
    /// <summary>The site's companies, read from the store the service is switched to.</summary>
    public interface ICompaniesService
    {
        void EnsureMongoMode();
        IEnumerable<Company> GetCompanies();
        Company GetCompanyByCode(string code);
    }
}
