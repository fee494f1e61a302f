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
    /// Its contact records (persons, companies, activities, towns, roles) are kept in the site's
    /// "local\contacts\contacts.json" (a JSON object of five arrays: personnes, societes, activites, villes, roles),
    /// read when the site is first used and written at each commit.
    /// </summary>
    public class ContactsService : CalneLia.Core.Services.SiteContactsService, IContactsService
    {
        private readonly Dictionary<string, List<JObject>> listes = new[] { "personnes", "societes", "activites", "villes", "roles" }.ToDictionary(n => n, n => new List<JObject>());
        private string fichierLu;

        private string Fichier => System.IO.Path.Combine(CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local", "contacts", "contacts.json");

        private List<JObject> Liste(string nom)
        {
            if (fichierLu != Fichier)
            {
                fichierLu = Fichier;
                var json = System.IO.File.Exists(fichierLu) ? JObject.Parse(System.IO.File.ReadAllText(fichierLu)) : new JObject();
                foreach (var liste in listes)
                {
                    liste.Value.Clear();
                    liste.Value.AddRange(((json[liste.Key] as JArray) ?? new JArray()).OfType<JObject>());
                }
            }
            return listes[nom];
        }

        /// <summary>Writes the site's contact records.</summary>
        internal void Enregistrer()
        {
            Liste("personnes");
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fichierLu));
            System.IO.File.WriteAllText(fichierLu, new JObject(listes.Select(l => new JProperty(l.Key, new JArray(l.Value)))).ToString());
        }

        /// <summary>Contact persons: _id, fullName, raisonSociale, codePostal, ville, rolesPredefinis, ...</summary>
        public List<JObject> Personnes => Liste("personnes");
        /// <summary>Companies: _id, sGuid (of their permanent file) and personne (their person record).</summary>
        public List<JObject> Societes => Liste("societes");
        /// <summary>Activities: Ape, Activite.</summary>
        public List<JObject> Activites => Liste("activites");
        /// <summary>Towns: codePostal, ville, codeInsee.</summary>
        public List<JObject> Villes => Liste("villes");
        /// <summary>The persons' roles in companies: _id, idEtablissement (the company's), type (URSSAF, SIE...), personne (the person's _id).</summary>
        public List<JObject> Roles => Liste("roles");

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
