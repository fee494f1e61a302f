// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Kernel.Core.Common;
using Newtonsoft.Json;

namespace CalneLia.Core.Services
{
    /// <summary>
    /// The cloud applications of the site's companies: one record per company (its institution id) and
    /// application, kept in the site's "local\applications\applications.json" (a JSON list), read when the
    /// site is first used and written at each change. Ids are compared whatever their case.
    /// </summary>
    public class SiteApplicationsService : IApplicationsService
    {
        private readonly List<ApplicationEntity> records = new List<ApplicationEntity>();
        private string fichierLu;

        private string Fichier => Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local", "applications", "applications.json");

        private List<ApplicationEntity> Records()
        {
            if (fichierLu != Fichier)
            {
                fichierLu = Fichier;
                records.Clear();
                if (File.Exists(fichierLu)) records.AddRange(JsonConvert.DeserializeObject<List<ApplicationEntity>>(File.ReadAllText(fichierLu)));
            }
            return records;
        }

        private void Enregistrer()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fichierLu));
            File.WriteAllText(fichierLu, JsonConvert.SerializeObject(records, Formatting.Indented));
        }

        private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        public void CreateCompanyApplication(IApplicationEntity application)
        {
            Records().RemoveAll(r => Same(r.InstitutionId, application.InstitutionId) && Same(r.ApplicationId, application.ApplicationId));
            records.Add(new ApplicationEntity { ApplicationId = application.ApplicationId, InstitutionId = application.InstitutionId, Name = application.Name, Private = application.Private, Type = application.Type });
            Enregistrer();
        }

        public void DeleteCompanyApplication(string institutionId, Guid applicationId)
        {
            Records().RemoveAll(r => Same(r.InstitutionId, institutionId) && Same(r.ApplicationId, applicationId.ToString()));
            Enregistrer();
        }

        /// <summary>Takes the application away from every company (the application disabled on the site).</summary>
        public void DeleteEntitiesApplication(string applicationId)
        {
            Records().RemoveAll(r => Same(r.ApplicationId, applicationId));
            Enregistrer();
        }

        public List<IApplicationEntity> GetCompanyApplications(string institutionId) { return Records().Where(r => Same(r.InstitutionId, institutionId)).ToList<IApplicationEntity>(); }
        /// <summary>The institution ids of the companies that have the application.</summary>
        public List<string> GetActivatedCompaniesByApplicationId(string applicationId) { return Records().Where(r => Same(r.ApplicationId, applicationId)).Select(r => r.InstitutionId).ToList(); }
        /// <summary>Whether the company has the application among its applications.</summary>
        public bool CheckActivatedCompanieForAnApplication(string applicationName, string companyId) { return GetCompanyApplications(companyId).Exists(a => a.Name == applicationName); }
    }
}
