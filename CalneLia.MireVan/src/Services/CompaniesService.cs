/*
 * Lists the site's companies by walking each group of companies and each company in it. Every
 * company becomes a Company whose values are copied from the company's named values, and whose
 * Group is the group's name. GetCompanyByCode rebuilds that whole list on each call.
 * IsProspectCompany instead asks the site for the one company directly. GetGroups reads the same
 * groups without their companies, and the three Ensure methods do nothing.
 */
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

        /// <summary>The site's companies are read from the site in every mode.</summary>
        public void EnsureSosMode()
        {
        }

        /// <summary>The site's companies are read from the site in every mode.</summary>
        public void EnsureSqlMode()
        {
        }

        /// <summary>
        /// A company listed in two groups gives two entries, one for each group, in the site's
        /// group order.
        /// </summary>
        public IEnumerable<Company> GetCompanies()
        {
            var companies = new List<Company>();
            foreach (GroupeDeDossiers groupe in SiteCoala.siteCoalaClass._LeSite().GroupesDossiers)
                foreach (Dossier dossier in groupe.Dossiers)
                {
                    var company = ToCompany(dossier);
                    // Only a null name falls back to the group's code; an empty name is kept as it
                    // is.
                    company.Group = groupe.Nom ?? groupe.Code;
                    companies.Add(company);
                }
            return companies;
        }

        /// <summary>The site's groups of companies.</summary>
        public List<CompaniesGroup> GetGroups()
        {
            var groups = new List<CompaniesGroup>();
            foreach (GroupeDeDossiers groupe in SiteCoala.siteCoalaClass._LeSite().GroupesDossiers)
                groups.Add(new CompaniesGroup { Code = groupe.Code, Name = groupe.Nom, LogicalPath = groupe.Repertoire });
            return groups;
        }

        public bool IsProspectCompany(string companyCode)
        {
            var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode);
            // False when the site finds no company for the code; otherwise the company's own
            // prospect flag decides.
            return dossier != null && dossier.EstProspect() == true;
        }

        public Company GetCompanyByCode(string code)
        {
            // Matches the code exactly, case included, and returns the first entry in group order,
            // or null when none matches.
            return GetCompanies().FirstOrDefault(c => c.Code == code);
        }

        private static Company ToCompany(Dossier dossier)
        {
            // One out variable serves both GUID parses. A value that is not a string or not a GUID
            // gives Guid.Empty. For example, a number stored under ermId becomes null through the
            // as cast, TryParse then fails, and ErmId is Guid.Empty.
            Guid ermId;
            return new Company
            {
                Code = dossier.Code,
                Name = dossier.NomDossier(),
                IdEtablissement = dossier.Valeurs["idEtablissement"] as string,
                ErmId = Guid.TryParse(dossier.Valeurs["ermId"] as string, out ermId) ? ermId : Guid.Empty,
                LegalPerson = dossier.Valeurs["personneJuridique"] as string,
                CorporateName = dossier.Valeurs["raisonSociale"] as string,
                LegalForm = dossier.Valeurs["formeJuridique"] as string,
                Siren = dossier.Valeurs["siren"] as string,
                Siret = dossier.Valeurs["siret"] as string,
                ClosureMonth = dossier.Valeurs["moisCloture"] as string,
                PersonInChargeCode = dossier.Valeurs["responsable"] as string,
                SignatoryAccountantCode = dossier.Valeurs["expertSignataire"] as string,
                Phone = dossier.Valeurs["telephone"] as string,
                Fax = dossier.Valeurs["fax"] as string,
                Email = dossier.Valeurs["email"] as string,
                Entrepreneur = dossier.Valeurs["dirigeant"] as string,
                CloudConnectorId = Guid.TryParse(dossier.Valeurs["cloudConnectorId"] as string, out ermId) ? ermId : Guid.Empty,
            };
        }
    }
}
