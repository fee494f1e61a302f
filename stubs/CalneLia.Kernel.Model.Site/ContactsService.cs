// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Core.Model.Contact;
using CalneLia.Kernel.DataLayer;
using CalneLia.Kernel.Model.Contact;
using Newtonsoft.Json.Linq;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// The site's contacts service (the settings' collaborators): its admin log goes to standard error.
    /// Its contact records (persons, companies, activities, towns) are held in memory, empty at start.
    /// </summary>
    public class ContactsService : CalneLia.Core.Services.SiteContactsService, IContactsService
    {
        /// <summary>Contact persons: _id, fullName, raisonSociale, codePostal, ville, rolesPredefinis, ...</summary>
        public List<JObject> Personnes { get; } = new List<JObject>();
        /// <summary>Companies: _id, sGuid (of their permanent file) and personne (their person record).</summary>
        public List<JObject> Societes { get; } = new List<JObject>();
        /// <summary>Activities: Ape, Activite.</summary>
        public List<JObject> Activites { get; } = new List<JObject>();
        /// <summary>Towns: codePostal, ville, codeInsee.</summary>
        public List<JObject> Villes { get; } = new List<JObject>();

        public void WriteLogAdminCabinetReferenceLog(string user, string source, string collaborateur, string name, string code, string change)
        {
            Console.Error.WriteLine(string.Join(" ", user, source, collaborateur, name, code, change));
        }

        public IEnumerable<IContactActivity> GetActivitiesCollection() => Activites.Select(a => (IContactActivity)new ContactActivity(a)).ToList();

        public IEnumerable<IContactVille> GetVillesCollection() => Villes.Select(v => (IContactVille)new ContactVille(v)).ToList();

        public object GetProperty(JObject json, string name)
        {
            var token = json?[name];
            return token == null || token.Type == JTokenType.Null ? null : token.ToString();
        }

        /// <summary>The company of that sGuid; a new file's company is recorded on its first read.</summary>
        public JObject GetCompany(string sGuid)
        {
            var company = Societes.FirstOrDefault(s => (string)s["sGuid"] == sGuid);
            if (company == null)
            {
                company = new JObject { { "_id", MongoEntity.CreateId() }, { "sGuid", sGuid }, { "personne", new JObject { { "_id", MongoEntity.CreateId() } } } };
                Societes.Add(company);
            }
            return company;
        }

        public JObject GetPerson(JObject company)
        {
            return (JObject)company["personne"];
        }

        public void UpdateDossier(JObject person, string name, string value)
        {
            person[name] = value;
        }

        public List<JObject> GetPersonList(string role, string codePostal, bool parDepartement)
        {
            return Personnes.Where(p => ((string)p["rolesPredefinis"] ?? "").Contains(role)
                && (string.IsNullOrEmpty(codePostal) || (parDepartement
                    ? ((string)p["codePostal"] ?? "").StartsWith(codePostal.Substring(0, Math.Min(2, codePostal.Length)))
                    : (string)p["codePostal"] == codePostal))).ToList();
        }
    }
}
