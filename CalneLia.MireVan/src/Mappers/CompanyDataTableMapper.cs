/*
 * Flattens the companies, their locks and the current cloud activations into one DataTable for the
 * company list. The constructor and SetDicoApplications supply the applications and the map from
 * application id to activated institution ids. CreateTable reads them on every call, so the
 * activation columns follow whatever was set last. CreateTable also records each company's group
 * in the dictionary handed to the constructor, when one was given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.MireVan.Services.Models.CompanyActivation;

namespace CalneLia.MireVan.Mappers
{
    /// <summary>
    /// Builds the company list's table: one row per company with its selection box, its lock (0 free,
    /// 1 taken), who holds it, its card fields, and one column per cloud application ("Activé", drawn
    /// as a dot, when the company is activated on it, else "Non activé").
    /// </summary>
    public class CompanyDataTableMapper
    {
        public CompanyDataTableMapper(List<ApplicationActivation> applications, Dictionary<Guid, Dictionary<Guid, Guid>> dicoApplicationsIdEtablisstCompanies,
            Dictionary<string, string> dicoGrpDossiers, ArchivLibrary archivLibra, Models.CompaniesDataSource dataSource)
        {
            // A null application list or activation map becomes an empty one, so CreateTable then
            // adds no activation columns; a null group dictionary stays null and is skipped.
            Applications = applications ?? new List<ApplicationActivation>();
            DicoApplicationsIdEtablisstCompanies = dicoApplicationsIdEtablisstCompanies ?? new Dictionary<Guid, Dictionary<Guid, Guid>>();
            DicoGrpDossiers = dicoGrpDossiers;
            ArchivLibra = archivLibra;
            DataSource = dataSource;
        }

        private List<ApplicationActivation> Applications { get; set; }
        /// <summary>
        /// The outer key is an application's id; the inner dictionary's keys are institution ids,
        /// and its values are not read here.
        /// </summary>
        private Dictionary<Guid, Dictionary<Guid, Guid>> DicoApplicationsIdEtablisstCompanies { get; set; }
        /// <summary>Company code to its group's name, filled by CreateTable.</summary>
        private Dictionary<string, string> DicoGrpDossiers { get; }
        private ArchivLibrary ArchivLibra { get; }
        private Models.CompaniesDataSource DataSource { get; }

        /// <summary>
        /// Replaces both sources; the next CreateTable builds its activation columns and values
        /// from them.
        /// </summary>
        public void SetDicoApplications(List<ApplicationActivation> applications, Dictionary<Guid, Dictionary<Guid, Guid>> dicoApplicationsIdEtablisstCompanies)
        {
            Applications = applications;
            DicoApplicationsIdEtablisstCompanies = dicoApplicationsIdEtablisstCompanies;
        }

        public DataTable CreateTable(IEnumerable<Company> companies, Dictionary<string, List<Lock>> companiesLocks, string currentCollaboratorCode)
        {
            var table = new DataTable("Companies");
            table.Columns.Add("SelectionBy", typeof(bool));
            table.Columns.Add("Locked", typeof(int));
            table.Columns.Add("LockedBy", typeof(string));
            table.Columns.Add("LockedByMe", typeof(bool));
            table.Columns.Add("LockedByExt", typeof(string));
            foreach (var name in new[] { "Code", "Name", "Group" })
                table.Columns.Add(name, typeof(string));
            table.Columns.Add("InvoicesToProcessVisible", typeof(int));
            table.Columns.Add("InvoicesToProcessInvisible", typeof(int));
            foreach (var name in new[] { "LegalForm", "FullName", "Siren", "Siret", "ClosureMonth", "SignatoryAccountant", "PersonInCharge", "Phone", "Fax", "Email", "Entrepreneur" })
                table.Columns.Add(name, typeof(string));
            table.Columns.Add("IdEtablissement", typeof(Guid));
            table.Columns.Add("CloudConnectorId", typeof(Guid));
            // Each application adds one string column named by its DataPropertyName, so these
            // names must differ from each other and from the fixed columns, or DataTable throws on
            // the duplicate.
            foreach (var application in Applications)
                table.Columns.Add(application.DataPropertyName, typeof(string));

            foreach (var company in companies)
            {
                List<Lock> locks;
                // Locks are looked up by code, and a null code is looked up as the empty string. A
                // company with no entry gets an empty list. companiesLocks itself must not be
                // null.
                companiesLocks.TryGetValue(company.Code ?? string.Empty, out locks);
                locks = locks ?? new List<Lock>();
                Guid idEtablissement;
                // An id that does not parse leaves Guid.Empty, which is stored in the row and also
                // used for the activation lookup.
                Guid.TryParse(company.IdEtablissement, out idEtablissement);

                var row = table.NewRow();
                row["SelectionBy"] = false;
                row["Locked"] = locks.Count > 0 ? 1 : 0;
                // Owners are de-duplicated: two locks by the same collaborator show one name, and
                // locks by A and B give "A, B".
                row["LockedBy"] = string.Join(", ", locks.Select(LockOwner).Distinct());
                // Codes compare ignoring case, and no lock counts as the current collaborator's
                // when the current collaborator code is null.
                row["LockedByMe"] = locks.Any(l => currentCollaboratorCode != null && string.Equals((string)l.CollaboratorCode, currentCollaboratorCode, StringComparison.OrdinalIgnoreCase));
                // Built from LockedBy above, for example "Dossier pris par A, B"; empty when the
                // company is free.
                row["LockedByExt"] = locks.Count > 0 ? "Dossier pris par " + row["LockedBy"] : string.Empty;
                row["Code"] = company.Code;
                row["Name"] = company.Name;
                row["Group"] = company.Group;
                row["InvoicesToProcessVisible"] = company.InvoicesToProcess;
                row["InvoicesToProcessInvisible"] = company.InvoicesToProcess;
                row["LegalForm"] = company.LegalForm;
                row["FullName"] = company.CorporateName;
                row["Siren"] = company.Siren;
                row["Siret"] = company.Siret;
                row["ClosureMonth"] = company.ClosureMonth;
                row["SignatoryAccountant"] = company.SignatoryAccountant ?? company.SignatoryAccountantCode;
                row["PersonInCharge"] = company.PersonInCharge ?? company.PersonInChargeCode;
                row["Phone"] = company.Phone;
                row["Fax"] = company.Fax;
                row["Email"] = company.Email;
                row["Entrepreneur"] = company.Entrepreneur;
                row["IdEtablissement"] = idEtablissement;
                row["CloudConnectorId"] = company.CloudConnectorId;
                foreach (var application in Applications)
                {
                    Dictionary<Guid, Guid> activated;
                    // "Activé" only when the application has an activation map and that map
                    // contains this company's institution id.
                    row[application.DataPropertyName] = DicoApplicationsIdEtablisstCompanies.TryGetValue(application.Application.Id, out activated) && activated.ContainsKey(idEtablissement) ? "Activé" : "Non activé";
                }
                table.Rows.Add(row);
                // A later company with the same code overwrites the group recorded for the earlier
                // one.
                if (DicoGrpDossiers != null && company.Code != null)
                    DicoGrpDossiers[company.Code] = company.Group;
            }
            return table;
        }

        private static string LockOwner(Lock l)
        {
            // Uses the full name when the lock carries a collaborator, else the lock's raw
            // collaborator code.
            return l.Collaborator != null ? (string)((Collaborator)l.Collaborator).FullName : (string)l.CollaboratorCode;
        }
    }
}
