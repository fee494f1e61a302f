using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CalneLia.Core.Exceptions.CloudConnectorService;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Gui.Forms.CloudConnector;
using CalneLia.Kernel.Gui.Forms.CloudConnector.Activation;
using CalneLia.Kernel.Model.Site;
using CalneLia.MireVan.Services.Models.Archiving;

namespace CalneLia.MireVan.Services.Models.CompanyActivation
{
    /// <summary>
    /// Activates or deactivates the selected companies on every application activated on the site,
    /// counting them on the window's label, and writes a report of the run in the connectors' folder.
    /// </summary>
    public class CompaActLibrary
    {
        public CompaActLibrary()
        {
        }

        public CompaActLibrary(Dictionary<Guid, Dictionary<Guid, Guid>> dicoApplicationsIdEtablisstCompanies, ArchivLibrary archivLibra, EnumCompaniesTypeActivation typeOperation, Label counterLabel)
        {
            DicoApplicationsIdEtablisstCompanies = dicoApplicationsIdEtablisstCompanies;
            ArchivLibra = archivLibra;
            TypeOperation = typeOperation;
            CounterLabel = counterLabel;
        }

        private Dictionary<Guid, Dictionary<Guid, Guid>> DicoApplicationsIdEtablisstCompanies { get; }
        private ArchivLibrary ArchivLibra { get; }
        private EnumCompaniesTypeActivation TypeOperation { get; }
        private Label CounterLabel { get; }

        /// <summary>The local folder where the activation reports are written.</summary>
        public string PathLocalConnecteurs()
        {
            var path = Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSiteLocal(), "Connecteurs");
            Directory.CreateDirectory(path);
            return path;
        }

        public bool ActivateCompanies(IWin32Window owner, List<CompanyActivation> companies)
        {
            return Treat(companies, true);
        }

        public bool DesactivateCompanies(IWin32Window owner, List<CompanyActivation> companies)
        {
            return Treat(companies, false);
        }

        /// <summary>
        /// Hands each application of each company that lacks (or has) it on to the site's cloud connector, which
        /// creates the company in the cloud when it has none and its contract (or deletes the contract) and writes
        /// the site's record. Companies without an institution, and those open or extracted (someone holds their
        /// folder or a part of it), are left aside. Each outcome goes in the report. True when at least one record changed.
        /// </summary>
        private bool Treat(List<CompanyActivation> companies, bool activate)
        {
            var site = SiteCoala.siteCoalaClass._LeSite();
            var connector = site.CloudConnectorService;
            var practice = connector?.GetActivatedOrganization().GetAwaiter().GetResult();
            // The applications activated on the site give the records their name, type and privacy.
            var siteApplications = new ActivationApplicationLib();
            if (activate) siteApplications.GetListApplicationActivedOnSite(TypeOperation);
            var report = new StringBuilder();
            var changed = false;
            var counter = 0;
            foreach (var company in companies)
            {
                counter++;
                if (CounterLabel != null)
                {
                    CounterLabel.Text = string.Format("{0} / {1}", counter, companies.Count);
                    CounterLabel.Refresh();
                }
                if (company.IdEtablissement == Guid.Empty)
                {
                    report.AppendLine(company.Code + "\t" + company.Name + "\tdossier sans établissement, non traité");
                    continue;
                }
                var dossier = site.DossierDeNom_(company.Code);
                if (dossier != null && site.Database._Locker.GetLockersOf_(dossier.Repertoire).Count > 0)
                {
                    report.AppendLine(company.Code + "\t" + company.Name + "\tdossier ouvert ou extrait, non traité");
                    continue;
                }
                var role = site.ContactsService.GetCompanyByInstitutionId(company.IdEtablissement.ToString());
                foreach (var application in DicoApplicationsIdEtablisstCompanies)
                {
                    var activated = application.Value.ContainsKey(company.IdEtablissement);
                    bool done;
                    if (activate && !activated)
                    {
                        var known = siteApplications.Applications.Find(a => a.Id == application.Key);
                        var record = new ApplicationEntity { ApplicationId = application.Key.ToString(), InstitutionId = company.IdEtablissement.ToString(), Name = known?.Name, Private = known?.Private ?? false, Type = known?.Type };
                        try
                        {
                            done = connector.EnableCompanyApplication(practice, role, known, record, null, null).GetAwaiter().GetResult();
                        }
                        catch (CloudConnectorCompanyCreationException)
                        {
                            done = false;
                        }
                        if (done) application.Value.Add(company.IdEtablissement, company.IdEtablissement);
                    }
                    else if (!activate && activated)
                    {
                        done = connector.DisableCompanyApplication(practice.CloudConnectorId, role?.CloudConnectorId ?? company.CloudConnectorId, application.Key, company.IdEtablissement.ToString()).GetAwaiter().GetResult();
                        if (done) application.Value.Remove(company.IdEtablissement);
                    }
                    else
                    {
                        continue;
                    }
                    changed |= done;
                    report.AppendLine(company.Code + "\t" + company.Name + "\t" + application.Key + "\t" + (done ? "" : "non ") + (activate ? "activé" : "désactivé"));
                }
            }
            var fileName = (TypeOperation == EnumCompaniesTypeActivation.ActivationCompanies ? "Activation_" : "Desactivation_")
                + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + (ArchivLibra ?? new ArchivLibrary()).GetCodeCollaboCurrent() + ".txt";
            File.WriteAllText(Path.Combine(PathLocalConnecteurs(), fileName), report.ToString(), Encoding.UTF8);
            return changed;
        }
    }
}
