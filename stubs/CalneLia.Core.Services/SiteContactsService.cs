// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.Core.Model.Contact;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Site;
using Newtonsoft.Json.Linq;

namespace CalneLia.Core.Services
{
    /// <summary>
    /// The site's contacts and collaborators as the site gives them. The collaborators are those of
    /// the Collaborateurs setting, the first one the main administrator; each one's person is kept in
    /// the settings FIELD.NAME (Email, CloudId, FirstName, LastName, FullName, OrgServiceUserId,
    /// LastSyncWithErm) and its administration flags among its rights (Droits.NAME). A company is one
    /// of the site's companies (its establishment id its permanent file's sGuid, its cloud ids the
    /// values ermId and cloudConnectorId of its "dossier" file), its person the contacts' record of the
    /// company; an entity is one of the site's firms (its "entites" folders), kept the same way.
    /// </summary>
    public class SiteContactsService : IContactsService, ICollaboratorsService
    {
        private static readonly string[] ChampsCollaborateur = { "Email", "CloudId", "FirstName", "LastName", "FullName", "OrgServiceUserId", "LastSyncWithErm" };

        /// <summary>The role flags and the rights (Droits.NAME) that hold them.</summary>
        private static readonly Dictionary<string, string> DroitsDesRoles = new Dictionary<string, string>
        {
            { "IsCabinetAdministrator", "AdministrateurCabinet" }, { "IsCabinetAdministratorManagementRight", "GestionAdministrateurs" },
            { "IsCabinetAdministratorPasswordRight", "GestionMotDePasse" }, { "IsCloudConnectorAdministrator", "AdministrateurConnecteurCloud" },
            { "IsLinkUpActivated", "LinkUp" }, { "IsLinkupAdministrator", "AdministrateurLinkUp" },
        };

        /// <summary>The contacts' names of the company person's values.</summary>
        private static readonly Dictionary<string, string> ChampsPersonne = new Dictionary<string, string>
        {
            { "Siren", "siren" }, { "FullName", "fullName" }, { "Name", "raisonSociale" }, { "ZipCode", "codePostal" }, { "WebSite", "siteWeb" },
            { "Email", "email" }, { "Address1", "adresse1" }, { "Address2", "adresse2" }, { "City", "ville" }, { "ComplementZipCode", "complementCodePostal" },
            { "Phone1", "telephone" }, { "Phone2", "telephone2" }, { "Fax", "fax" }, { "Country", "pays" }, { "Capital", "capital" },
            { "LegalPerson", "personnePhysique" }, { "LegalForm", "typeJuridique" }, { "Ape", "Ape" }, { "Siret", "siret" }, { "Rcs", "rcs" },
            { "CellPhone", "portable" }, { "WorkPhone", "telephoneProfessionnel" }, { "TradingAddress", "adresseCommerciale" },
            { "BillingAddress", "adresseFacturation" }, { "RegisteredAddress", "adresseSiege" },
        };

        private class Person : ICollaboratorPerson
        {
            public string Id => Code;
            public string Code { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public string CloudId { get; set; }
            public string FullName { get; set; }
            public Guid OrgServiceUserId { get; set; }
            public DateTimeOffset? LastSyncWithErm { get; set; }
        }

        private class CollaboratorRole : ICollaboratorRole
        {
            public string Id { get { return CollaboratorPerson.Code; } }
            public string DisplayName { get { return CollaboratorPerson.LastName; } }
            public ICollaboratorPerson CollaboratorPerson { get; set; }
            public bool IsCloudConnectorAdministrator { get; set; }
            public string IsCloudConnectorAdministratorKeyName { get { return "IsCloudConnectorAdministrator"; } }
            public bool IsLinkUpActivated { get; set; }
            public bool IsLinkupAdministrator { get; set; }
            public bool IsCabinetAdministrator { get; set; }
            public bool IsCabinetAdministratorManagementRight { get; set; }
            public bool IsCabinetAdministratorPasswordRight { get; set; }
        }

        private class CompanyAddress : ICompanyAddress
        {
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string ZipCode { get; set; }
            public string City { get; set; }
            public string Country { get; set; }
        }

        private class CompanyPerson : ICompanyPerson
        {
            public string Siren { get; set; }
            public string FullName { get; set; }
            public string Name { get; set; }
            public string ZipCode { get; set; }
            public string WebSite { get; set; }
            public string Email { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string City { get; set; }
            public string ComplementZipCode { get; set; }
            public string Phone1 { get; set; }
            public string Phone2 { get; set; }
            public string Fax { get; set; }
            public string Country { get; set; }
            public double? Capital { get; set; }
            public string LegalPerson { get; set; }
            public string LegalForm { get; set; }
            public string Ape { get; set; }
            public string Siret { get; set; }
            public string Rcs { get; set; }
            public string CellPhone { get; set; }
            public string WorkPhone { get; set; }
            public ICompanyAddress TradingAddress { get; set; }
            public ICompanyAddress BillingAddress { get; set; }
            public ICompanyAddress RegisteredAddress { get; set; }
        }

        private class EntityRole : IEntityRole
        {
            public string Id { get; set; }
            public string InstitutionId { get; set; }
            public string DisplayName { get; set; }
            public Guid CloudConnectorId { get; set; }
            public ICompanyPerson CompanyPerson { get; set; }
            public bool IsEntity { get; set; }
            public Guid? ErmId { get; set; }
            public bool LinkUpEnabled { get; set; }
            public bool CloudConnectorServiceEnabled { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string OctaveCode { get; set; }
        }

        private static IEnumerable<string> Names()
        {
            return (SiteSettings.Get("Collaborateurs") ?? "")
            .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(e => e.Split(':')[0].Trim());
        }

        private static ICollaboratorRole Role(string name)
        {
            Func<string, string> get = field => SiteSettings.Get(field + "." + name);
            var role = new CollaboratorRole
            {
                CollaboratorPerson = new Person
                {
                    Code = name, LastName = get("LastName") ?? name, FirstName = get("FirstName"), FullName = get("FullName"), Email = get("Email"), CloudId = get("CloudId"),
                    OrgServiceUserId = Guid.TryParse(get("OrgServiceUserId"), out var user) ? user : Guid.Empty,
                    LastSyncWithErm = DateTimeOffset.TryParse(get("LastSyncWithErm"), out var sync) ? sync : (DateTimeOffset?)null,
                }
            };
            var collaborateur = new Collaborateur(name, null);
            foreach (var flag in DroitsDesRoles) typeof(CollaboratorRole).GetProperty(flag.Key).SetValue(role, collaborateur.ADroit_(flag.Value));
            return role;
        }

        public IEnumerable<ICollaboratorRole> GetActiveCollaborators() => Names().Select(Role).ToList();

        /// <summary>The error of the last call: none here.</summary>
        public string ErrorMessage => null;
        /// <summary>Removes the company's contact roles (those of its establishment id) from the site's contacts.</summary>
        public void DeleteRolesCompany(string companyId, string companyCode, string companyName)
        {
            var contacts = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            contacts.Roles.RemoveAll(r => (string)r["idEtablissement"] == companyId);
            contacts.Enregistrer();
        }
        /// <summary>The company's contact roles: the site's contacts' roles of its establishment id.</summary>
        public JArray GetCompanyRoles(string companyId, string companyCode, string companyName) =>
        new JArray(SiteCoala.siteCoalaClass._LeSite().ContactsService.Roles.Where(r => companyId != null && (string)r["idEtablissement"] == companyId));
        /// <summary>Restores the company's contact roles from its archived contacts file: no part of this program writes that file, so none is restored.</summary>
        public void RestoreContactsRoleCompany(string companyCode, string companyName, string contactsFolder) { }

        public ICollaboratorRole GetCollaboratorByCode(string code) =>
        Names().Where(n => string.Equals(n, code, StringComparison.OrdinalIgnoreCase)).Select(Role).FirstOrDefault();

        /// <summary>Keeps the collaborator's person and its administration flags (as rights of Droits.NAME).</summary>
        public void UpdateCollaborator(ICollaboratorRole collaborator)
        {
            UpdateCollaboratorPerson(collaborator.CollaboratorPerson);
            var name = collaborator.CollaboratorPerson.Code;
            var rights = (SiteSettings.Get("Droits." + name) ?? "").Split(',').Select(r => r.Trim()).Where(r => r.Length > 0 && !DroitsDesRoles.ContainsValue(r)).ToList();
            if (!rights.Contains("*")) rights.AddRange(DroitsDesRoles.Where(f => (bool)typeof(ICollaboratorRole).GetProperty(f.Key).GetValue(collaborator)).Select(f => f.Value));
            Set("Droits." + name, string.Join(",", rights));
        }

        public List<ICollaboratorRole> GetAllEntitiesCollaborators() => GetActiveCollaborators().ToList();

        /// <summary>The site's companies and firms, with their establishment id.</summary>
        private static IEnumerable<CalneLia.Kernel.Model.Dossier.Dossier> Societes()
        {
            var site = SiteCoala.siteCoalaClass._LeSite();
            return site.DossiersSansChargement().Concat(site.Cabinets.OfType<CalneLia.Kernel.Model.Dossier.Dossier>());
        }

        private static Guid? Id(CalneLia.Kernel.Model.Dossier.Dossier dossier, string name) => Guid.TryParse(dossier.Valeurs[name] as string, out var id) ? id : (Guid?)null;

        /// <summary>The company or firm as a contact role: its values and its person record.</summary>
        private static IEntityRole CompanyRole(CalneLia.Kernel.Model.Dossier.Dossier dossier)
        {
            if (dossier == null) return null;
            var contacts = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            var societe = contacts.GetCompany((string)dossier.Valeurs["idEtablissement"]);
            var json = contacts.GetPerson(societe);
            var person = new CompanyPerson();
            foreach (var field in ChampsPersonne.Where(f => json[f.Value] != null && json[f.Value].Type != JTokenType.Null))
            {
                var property = typeof(CompanyPerson).GetProperty(field.Key);
                property.SetValue(person, json[field.Value].ToObject(property.PropertyType == typeof(ICompanyAddress) ? typeof(CompanyAddress) : property.PropertyType));
            }
            person.FullName = person.FullName ?? person.Name ?? dossier.NomDossier();
            return new EntityRole
            {
                Id = (string)societe["_id"], InstitutionId = (string)dossier.Valeurs["idEtablissement"], DisplayName = dossier.NomDossier(), CompanyPerson = person,
                IsEntity = dossier is CalneLia.Kernel.Model.Dossier.EntiteDeFacturation, ErmId = Id(dossier, "ermId"), CloudConnectorId = Id(dossier, "cloudConnectorId") ?? Guid.Empty,
                LinkUpEnabled = Convert.ToBoolean(dossier.Valeurs["linkUpEnabled"] ?? false), CloudConnectorServiceEnabled = Convert.ToBoolean(dossier.Valeurs["cloudConnectorServiceEnabled"] ?? false),
                FirstName = (string)json["firstName"], LastName = (string)json["lastName"], OctaveCode = dossier.Valeurs["codeOctave"] as string,
            };
        }

        public ICompanyRole GetCompanyByInstitutionId(object institutionId) =>
        CompanyRole(Societes().FirstOrDefault(d => institutionId != null && (string)d.Valeurs["idEtablissement"] == institutionId.ToString()));
        public ICompanyRole GetCompanyByErmClientId(Guid ermClientId) => CompanyRole(Societes().FirstOrDefault(d => Id(d, "ermId") == ermClientId));
        public IEntityRole GetEntityByBusinessId(Guid businessId) => CompanyRole(SiteCoala.siteCoalaClass._LeSite().Cabinets.FirstOrDefault(d => Id(d, "ermId") == businessId));
        /// <summary>The collaborator whose cloud id (setting CloudId.NAME) is the auth0 id without its "auth0|" prefix, else null.</summary>
        public ICollaboratorRole GetCollaboratorByAuth0(string auth0) =>
        GetActiveCollaborators().FirstOrDefault(c => !string.IsNullOrEmpty(c.CollaboratorPerson.CloudId) && c.CollaboratorPerson.CloudId == auth0?.Replace("auth0|", ""));
        public ICollaboratorRole GetCollaboratorByEmail(string email) =>
        GetActiveCollaborators().FirstOrDefault(c => string.Equals(c.CollaboratorPerson.Email, email, StringComparison.OrdinalIgnoreCase));
        public void UpdateCollaboratorEmail(ICollaboratorRole collaborator, string email) { Set("Email." + collaborator.CollaboratorPerson.Code, email); }

        /// <summary>Keeps the collaborator's person in the settings FIELD.NAME.</summary>
        public void UpdateCollaboratorPerson(ICollaboratorPerson person)
        {
            foreach (var field in ChampsCollaborateur)
            {
                var value = typeof(ICollaboratorPerson).GetProperty(field).GetValue(person);
                Set(field + "." + person.Code, value is DateTimeOffset ? ((DateTimeOffset)value).ToString("o") : value is Guid && (Guid)value == Guid.Empty ? null : value?.ToString());
            }
        }

        /// <summary>Writes the setting when its value changes.</summary>
        private static void Set(string key, string value)
        {
            if ((SiteSettings.Get(key) ?? "") != (value ?? "")) SiteSettings.Set(key, value ?? "");
        }

        public IEntityRole GetActivatedLinkupEntity() => SiteCoala.siteCoalaClass._LeSite().Cabinets.Select(CompanyRole).FirstOrDefault(e => e.LinkUpEnabled);
        public IEntityRole GetActivatedConnectorCloudEntity() => SiteCoala.siteCoalaClass._LeSite().Cabinets.Select(CompanyRole).FirstOrDefault(e => e.CloudConnectorServiceEnabled);
        public IEntityRole GetEntityById(string entityId) => CompanyRole(SiteCoala.siteCoalaClass._LeSite().Cabinets.FirstOrDefault(d => entityId != null && (string)d.Valeurs["idEtablissement"] == entityId));

        /// <summary>Keeps the company's (or firm's) cloud ids and flags in its values, and its person in its contacts' record.</summary>
        public void UpdateCompanyRole(ICompanyRole company)
        {
            var dossier = Societes().FirstOrDefault(d => company.InstitutionId != null && (string)d.Valeurs["idEtablissement"] == company.InstitutionId);
            if (dossier == null) return;
            dossier.Valeurs["ermId"] = company.ErmId?.ToString();
            dossier.Valeurs["cloudConnectorId"] = company.CloudConnectorId == Guid.Empty ? null : company.CloudConnectorId.ToString();
            if (company is IEntityRole) dossier.Valeurs["cloudConnectorServiceEnabled"] = ((IEntityRole)company).CloudConnectorServiceEnabled;
            dossier.SetTouch_(true);
            dossier.Enregistrer();
            var contacts = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            if (company.CompanyPerson != null) Ecrire(company.CompanyPerson, contacts.GetPerson(contacts.GetCompany(company.InstitutionId)));
            contacts.Enregistrer();
        }

        /// <summary>
        /// Keeps the person in the contacts: the person of the site's company that bears its SIRET (else its
        /// name) gets its values. A company's person is its company's (UpdateCompanyRole records it), so a
        /// person no company bears is not added on its own.
        /// </summary>
        public void AddOrUpdateCompanyPerson(ICompanyPerson person)
        {
            var contacts = SiteCoala.siteCoalaClass._LeSite().ContactsService;
            var key = person.Siret != null ? "siret" : "raisonSociale";
            var value = person.Siret ?? person.Name;
            var json = contacts.Societes.Select(contacts.GetPerson).FirstOrDefault(p => value != null && (string)p[key] == value);
            if (json == null) return;
            Ecrire(person, json);
            contacts.Enregistrer();
        }

        private static void Ecrire(ICompanyPerson person, JObject json)
        {
            foreach (var field in ChampsPersonne)
            {
                var value = typeof(ICompanyPerson).GetProperty(field.Key).GetValue(person);
                if (value == null) json.Remove(field.Value); else json[field.Value] = JToken.FromObject(value);
            }
        }

        /// <summary>The first collaborator of the settings.</summary>
        public ICollaboratorRole GetMainAdministratorCollaborator() => Names().Select(Role).FirstOrDefault();
        public ICollaboratorRole GetCollaboratorById(string collaboratorId) => GetCollaboratorByCode(collaboratorId);

        /// <summary>The admin log of the firm's reference data goes to standard error.</summary>
        public void WriteLogAdminCabinetReferenceLog(string source, string code, string person, string collaboratorId, string change)
        {
            Console.Error.WriteLine(string.Join(" ", source, code, person, collaboratorId, change));
        }
        public void DeleteDuplicatedCollaborators(IContactsMaintenanceReport report) { }
        public bool HaveDuplicatedPersonsCollaborator(IContactsMaintenanceReport report) => false;
        public Tuple<bool, object> HaveDuplicatedContacts(object collaborators) => Tuple.Create(false, (object)null);

        /// <summary>The active collaborators by their name as the site keeps it (lower case), the administrators those with the right Administration.</summary>
        IEnumerable<CalneLia.Core.Model.Collaborators.Collaborator> ICollaboratorsService.GetActiveCollaborators() =>
        Names().Select(n => new CalneLia.Core.Model.Collaborators.Collaborator { Name = n.ToLowerInvariant(), IsAdministrator = new Collaborateur(n, null).DroitAdministration() == 2 }).ToList();

        public void ResetCollaboratorCloudId(string code) { Set("CloudId." + code, null); }

        /// <summary>Keeps the collaborator's new e-mail (setting Email.NAME); refused for a collaborator the site does not hold.</summary>
        public (bool success, CollaboratorServiceErrorCode errorCode) ChangeCollaboratorEmail(string code, string email)
        {
            if (GetCollaboratorByCode(code) == null) return (false, CollaboratorServiceErrorCode.CollaboratorNotFound);
            Set("Email." + code, email);
            return (true, CollaboratorServiceErrorCode.None);
        }

        /// <summary>Archives the collaborator: it leaves the site's active collaborators (setting Collaborateurs).</summary>
        public (bool success, CollaboratorServiceErrorCode errorCode) ArchiveCollaborator(string code)
        {
            var entries = (SiteSettings.Get("Collaborateurs") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (entries.RemoveAll(e => string.Equals(e.Split(':')[0].Trim(), code, StringComparison.OrdinalIgnoreCase)) == 0) return (false, CollaboratorServiceErrorCode.CollaboratorNotFound);
            SiteSettings.Set("Collaborateurs", string.Join(";", entries));
            return (true, CollaboratorServiceErrorCode.None);
        }
    }
}
