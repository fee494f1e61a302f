using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.Services.Models;

namespace CalneLia.MireVan.Services
{
    /// <summary>The site's companies, read from the site's groups of companies.</summary>
    public class CompaniesService : ICompaniesService
    {
        /// <summary>The site's companies are kept in the site's own store, which serves the Mongo reads.</summary>
        public void EnsureMongoMode()
        {
        }

        public IEnumerable<Company> GetCompanies()
        {
            var companies = new List<Company>();
            foreach (GroupeDeDossiers groupe in SiteCoala.siteCoalaClass._LeSite().GroupesDossiers)
                foreach (Dossier dossier in groupe.Dossiers)
                    companies.Add(ToCompany(dossier));
            return companies;
        }

        public Company GetCompanyByCode(string code)
        {
            return GetCompanies().FirstOrDefault(c => c.Code == code);
        }

        private static Company ToCompany(Dossier dossier)
        {
            Guid ermId;
            return new Company
            {
                Code = dossier.Code,
                Name = dossier.NomDossier(),
                IdEtablissement = dossier.Valeurs["idEtablissement"] as string,
                ErmId = Guid.TryParse(dossier.Valeurs["ermId"] as string, out ermId) ? ermId : Guid.Empty,
                LegalPerson = dossier.Valeurs["personneJuridique"] as string,
            };
        }
    }
}
