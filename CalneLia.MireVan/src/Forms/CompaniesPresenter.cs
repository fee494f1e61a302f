/*
 * Drives a companies list view: each time the view raises Load, the presenter switches the
 * companies service to the view's data source, then gathers companies, locks, collaborators and
 * invoice counts. It enriches each company with names, invoice counts and missing SIREN/SIRET
 * values, then turns the list into a DataTable for the view through a mapper built once from view
 * state. The rest serves the view's menus. Feature availability combines a permission from the
 * rights service with checks that the company is not a prospect. Open actions raise
 * application-wide events, and Excel export and external invoice import report their outcome back
 * through the view.
 */
using CalneLia.MireVan.Legacy.PortableMode;
using CalneLia.Core.Log;
using CalneLia.MireVan.Events;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Resources;
using CalneLia.MireVan.Services;
using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Reports;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Invoices;
using CalneLia.Kernel.Invoices.Models.InvoiceEntity;
using CalneLia.Kernel.Invoices.Repositories;
using CalneLia.Tools.Invoice.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CalneLia.Core.Services;
using CalneLia.MireVan.Models;
using CalneLia.SfaConnector;

namespace CalneLia.MireVan.Forms
{
    public class CompaniesPresenter : Presenter<ICompaniesView>
    {
        private AccountingService AccountingService { get; }
        private PayrollService PayrollService { get; }
        private RightsManagementService RightsManagementService { get; }
        private PortableModeService PortableModeService { get; }
        public CompaniesService Service { get; }
        private CompanyDataTableMapper Mapper { get; }
        private LockerService LockerService { get; }
        private CollaboratorsService CollaboratorsService { get; }
        private InvoicesRepository InvoicesRepository { get; }
        private IInvoicesIntegrationService InvoicesIntegrationService { get; }

        /// <summary>
        /// Every service is created here, and none is injected, so all presenters work on their own
        /// instances.
        /// </summary>
        public CompaniesPresenter(ICompaniesView view) : base(view)
        {
            RightsManagementService = new RightsManagementService();
            PortableModeService = new PortableModeService(AdaptateurPortableNG.LAdaptateur);
            AccountingService = new AccountingService();
            PayrollService = new PayrollService();
            Service = new CompaniesService();
            LockerService = new LockerService();
            CollaboratorsService = new CollaboratorsService();
            // The invoice repository and the integration service share one logger, which writes to
            // Invoices.log in the temporary directory from EnvironementHelper.
            var loggerInvoice = new Log4NetLogger("FileLogger", Path.Combine(EnvironementHelper.NomRepertoireTemp(), "Invoices.log"));
            InvoicesRepository = new InvoicesRepository(loggerInvoice);
            InvoicesIntegrationService = new InvoicesIntegrationService(SiteCoala.siteCoalaClass._LeSite().InvoicesService as InvoicesService, loggerInvoice);
            // LoadData runs on every Load of the view. Any exception it does not catch itself
            // surfaces in this event handler.
            View.Load += (s, e) => LoadData();
            // The mapper gets the view's values as they are at construction. Later application
            // data reaches it only through SetDicoApplicationsToMapper.
            Mapper = new CompanyDataTableMapper(View.Applications, View.DicoApplicationsIdEtablisstCompanies, view.DicoGrpDossiers, view.ArchivLibra, view.DataSource);
        }

        public void SetDicoApplicationsToMapper(List<Services.Models.CompanyActivation.ApplicationActivation> applications, Dictionary<Guid, Dictionary<Guid, Guid>> dicoApplicationsIdEtablisstCompanies)
        {
            Mapper.SetDicoApplications(applications, dicoApplicationsIdEtablisstCompanies);
        }

        /// <summary>
        /// Tries an exact key, then the all-lowercase form, then the all-uppercase form. With code
        /// "abc" and a stored key "ABC", the first two lookups miss and the third hits. A
        /// mixed-case key such as "Abc" is found only by the exact lookup. If nothing matches, the
        /// code itself is returned, so the view shows the code instead of a blank. Callers must not
        /// pass null, since ContainsKey throws on a null key.
        /// </summary>
        private string GetFullNameCollaborator(Dictionary<string, Collaborator> collaborators, string codeColl)
        {
            var value = codeColl;
            if (collaborators.ContainsKey(codeColl))
            {
                value = collaborators[codeColl].FullName;
            }
            // dans le cas où le code du collaborateur est stocké en minuscule ou majuscule dans le dictionnaire
            else if (collaborators.ContainsKey(codeColl.ToLower()))
            {
                value = collaborators[codeColl.ToLower()].FullName;
            }
            else if (collaborators.ContainsKey(codeColl.ToUpper()))
            {
                value = collaborators[codeColl.ToUpper()].FullName;
            }

            return value;
        }


        /// <summary>
        /// Works in two phases. First it selects the service mode, and an unsupported source stops
        /// everything before any query. Then it loads and enriches the data and hands the mapped
        /// table to the view.
        /// </summary>
        public void LoadData()
        {
            try
            {
                switch (View.DataSource)
                {
                    case Models.CompaniesDataSource.Mongo:
                        Service.EnsureMongoMode();
                        break;
                    case Models.CompaniesDataSource.Sos:
                        Service.EnsureSosMode();
                        break;
                    // Any data source other than Mongo or Sos, including values added to the enum
                    // later, falls back to SQL mode.
                    default:
                        Service.EnsureSqlMode();
                        break;
                }
            }
            catch (NotSupportedException)
            {
                View.NotifyDataSourceNotSupported();
                return;
            }
            try
            {
                var companies = Service.GetCompanies();
                // Combining the two lock flags fetches card locks and financial-outstanding locks
                // in a single call, across the logical paths of every group.
                var lockTypes = LockTypes.CompanyCard | LockTypes.CompanyFinancialOutstanding;
                var companiesLocks = LockerService.GetAllLockedCompaniesClusters(lockTypes, Service.GetGroups().Select(g => g.LogicalPath).ToList());
                var collaborators = CollaboratorsService.GetAllGroupedByCode();
                // Counts cover every status except InvoiceValidatedUnlocked. They are keyed by the
                // establishment id as a string.
                var companiesInvoicesCount = InvoicesRepository.GetCompaniesInvoicesCountAllExceptAStatus(InvoiceInternalStatus.InvoiceValidatedUnlocked.ToString());
                // When collaborators is null, all enrichment is skipped: lock owners, names,
                // invoice counts and SIREN/SIRET. Companies are then mapped exactly as the service
                // returned them.
                if (collaborators != null)
                {
                    foreach (var cl in companiesLocks.Values)
                    {
                        // Lock owners are matched by exact code only, without the case fallback
                        // used for names. A lock whose code is not found gets a null Collaborator.
                        cl.ForEach(l => l.Collaborator = collaborators.ContainsKey(l.CollaboratorCode) ? collaborators[l.CollaboratorCode] : null);
                    }

                    foreach (var c in companies)
                    {
                        if (!string.IsNullOrEmpty(c.PersonInChargeCode))
                        {
                            c.PersonInCharge = GetFullNameCollaborator(collaborators, c.PersonInChargeCode);
                        }

                        if (!string.IsNullOrEmpty(c.SignatoryAccountantCode))
                        {
                            c.SignatoryAccountant = GetFullNameCollaborator(collaborators, c.SignatoryAccountantCode);
                        }

                        // The lookup uses IdEtablissement.ToString(), so a company is matched only
                        // if the repository keys use the same text form. Companies without an
                        // entry keep their existing InvoicesToProcess value.
                        if (companiesInvoicesCount.ContainsKey(c.IdEtablissement.ToString()))
                        {
                            c.InvoicesToProcess = companiesInvoicesCount[c.IdEtablissement.ToString()];
                        }

                        // The dossier is consulted only when both identifiers are empty. A company
                        // with just one of them keeps that value untouched.
                        if (string.IsNullOrEmpty(c.Siren) && string.IsNullOrEmpty(c.Siret))
                        {
                            var dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(c.Code) as Kernel.Model.Dossier.Dossier;
                            // The `as` cast yields null when the site returns no dossier or a
                            // different type. Dossiers whose directory is missing on disk are
                            // skipped.
                            if (dossier != null && Directory.Exists(dossier.Repertoire))
                            {
                                var dossierPent = dossier.DossierPermanent as DossierPermanent;
                                // Both identifiers are read from the permanent dossier with the
                                // same arguments and as of today's date. A result that is not a
                                // string becomes null.
                                var siret = dossierPent.GetPerformedValue("Siret", -30007, int.MinValue, CoalaDateTime.Aujourdhui()) as string;
                                var siren = dossierPent.GetPerformedValue("Siren", -30007, int.MinValue, CoalaDateTime.Aujourdhui()) as string;

                                // Siret is normalised to an empty string, but Siren may stay null
                                // here.
                                c.Siret = siret ?? "";
                                c.Siren = siren;
                                // A missing Siren is derived from the first nine characters of the
                                // Siret. For example, Siret "12345678900012" gives Siren
                                // "123456789". A Siret shorter than nine characters leaves Siren
                                // empty.
                                if (string.IsNullOrEmpty(c.Siren) && !string.IsNullOrEmpty(siret) && siret.Length >= 9)
                                {
                                    c.Siren = siret.Substring(0, 9);
                                }
                                if (!string.IsNullOrEmpty(siret))
                                {
                                    // The Siret found is also written back onto the dossier
                                    // object.
                                    dossier.Siret_(siret);
                                }
                            }
                        }
                    }
                }
                // The current collaborator's code goes to the mapper along with the companies and
                // locks.
                var dataTable = Mapper.CreateTable(companies, companiesLocks, CollaboratorsService.GetCurrentCollaboratorCode());
                
                View.SetCompanies(dataTable);
                View.SetSettingsLoad();
            }
            catch (NotImplementedException)
            {
                View.NotifyDataSourceNotSupported();
            }
        }

        public bool HasCompanyManagementRight(string companyCode)
        {
            return RightsManagementService.HasCompanyManagementRight(companyCode);
        }

        public bool HasCompanyGedRight()
        {
            return RightsManagementService.HasCompanyGedRight();
        }

        /// <summary>
        /// This and the similar checks below deny the feature for prospect companies, even when the
        /// rights service grants it.
        /// </summary>
        public bool HasAccountingRight(string companyCode)
        {
            return RightsManagementService.HasAccountingRight(companyCode) && !Service.IsProspectCompany(companyCode);
        }

        public bool HasAnalyticsAccountingRight(string companyCode)
        {
            return RightsManagementService.HasAnalyticsAccountingRight(companyCode) && !Service.IsProspectCompany(companyCode);
        }

        public bool HasImmobilizationRight(string companyCode)
        {
            return RightsManagementService.HasImmobilizationRight(companyCode) && !Service.IsProspectCompany(companyCode);
        }

        public bool HasRevisionRight(string companyCode)
        {
            return RightsManagementService.HasRevisionRight(companyCode) && !Service.IsProspectCompany(companyCode);
        }

        public bool HasAdviceRight(string companyCode)
        {
            return RightsManagementService.HasAdviceRight(companyCode) && !Service.IsProspectCompany(companyCode);
        }

        public bool HasPayrollRight(string companyCode)
        {
            return RightsManagementService.HasPayrollRight(companyCode) && !Service.IsProspectCompany(companyCode);
        }

        public bool HasTimeBudgetRight(string companyCode)
        {
            return RightsManagementService.HasTimeBudgetRight(companyCode) && !Service.IsProspectCompany(companyCode);
        }

        public bool HasLinkUpRight(string companyCode)
        {
            return RightsManagementService.HasLinkUpRight();
        }

        public bool HasEdiOversightRight()
        {
            return RightsManagementService.HasEdiOversightRight();
        }

        /// <summary>
        /// All four conditions must hold. The user needs the right, the company must not be a
        /// prospect, the app must not be in disconnected portable mode, and a SQL Server name must
        /// be configured. A null SqlServerConfig makes the `?.` yield null, so the check fails.
        /// </summary>
        public bool HasFinancialOutstandingRight(string companyCode)
        {
            return RightsManagementService.HasCompanyFinancialOutstandingRight()
                   && !Service.IsProspectCompany(companyCode)
                   && !PortableModeService.IsInDeconnectedPortableMode()
                   && !string.IsNullOrEmpty(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.Server);
        }

        public bool IsInConnectedPortableMode()
        {
            return PortableModeService.IsInConnectedPortableMode();
        }

        public bool IsInDeconnectedPortableMode()
        {
            return PortableModeService.IsInDeconnectedPortableMode();
        }

        public void NotifyErrorInPortableMode()
        {
            View.NotifyErrorInPortableMode();
        }

        /// <summary>
        /// The Has* methods without "Right" ask whether the company's data for a module exists.
        /// Permission is answered separately by the matching Has*Right method.
        /// </summary>
        public bool HasAccounting(string companyCode)
        {
            return AccountingService.CompanyHasAccounting(companyCode);
        }

        public bool HasAnalyticsAccounting(string companyCode)
        {
            return AccountingService.CompanyHasAnalyticsAccounting(companyCode);
        }

        public bool HasImmobilization(string companyCode)
        {
            return AccountingService.CompanyHasImmobilization(companyCode);
        }

        public bool HasRevision(string companyCode)
        {
            return AccountingService.CompanyHasRevision(companyCode);
        }

        public bool HasAdvice(string companyCode)
        {
            return AccountingService.CompanyHasAdvice(companyCode);
        }

        public bool HasPayroll(string companyCode)
        {
            return PayrollService.CompanyHasPayroll(companyCode);
        }

        public bool HasTimeBudget(string companyCode)
        {
            return AccountingService.CompanyHasTimeBudget(companyCode);
        }

        /// <summary>
        /// Returns a tri-state value. Null means the activation state could not be determined
        /// because the manager threw LinkUpManagerException.
        /// </summary>
        public bool? HasLinkUp(string companyCode)
        {
            try
            {
                return LinkUpManager.Instance.IsActivatedCompany(companyCode);
            }
            catch (LinkUpManagerException)
            {
                return null;
            }
        }

        public List<DateTime[]> GetAccountingPeriods(string companyCode)
        {
            return AccountingService.GetAccountingPeriods(companyCode);
        }

        public List<DateTime> GetRevisionDates(string companyCode)
        {
            return AccountingService.GetRevisionDates(companyCode);
        }

        public void OpenCompany(string companyCode)
        {
            // Opening is delegated to App through an event. The presenter does not open any form
            // itself.
            App.Instance.OnOpeningCompany(new OpeningFormEventArgs(companyCode, false));
        }

        public void OpenCompanyCard(string companyCode)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.CompanyCard));
        }

        public void OpenContacts(string companyCode)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.Contacts));
        }

        /// <summary>
        /// The start date picks which accounting period opens. Callers take it from the arrays
        /// returned by GetAccountingPeriods.
        /// </summary>
        public void OpenCompanyAccountingPeriod(string companyCode, DateTime startDate)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.AccountingPeriod, startDate));
        }

        public void OpenAnalytics(string companyCode)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.Analytics));
        }

        public void OpenImmobilization(string companyCode)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.Immobilization));
        }

        /// <summary>
        /// The revision date picks which revision opens. Callers take it from GetRevisionDates.
        /// </summary>
        public void OpenRevision(string companyCode, DateTime revisionDate)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.Revision, revisionDate));
        }

        public void OpenAdvice(string companyCode)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.Advice));
        }

        public void OpenPay(string companyCode)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.Pay));
        }

        public void OpenTimeBudget(string companyCode)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.TimeBudget));
        }

        public void OpenLinkUp(string companyCode)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.LinkUp));
        }

        public void OpenEdiOversight(string companyCode)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.EdiOversight));
        }

        public void OpenFinancialOutstanding(string companyCode)
        {
            App.Instance.OnOpeningCompanyApplication(new OpeningCompanyApplicationEventArgs(companyCode, CompanyApplication.FinancialOutstanding));
        }

        /// <summary>
        /// An empty or null file name means the user cancelled the save dialog, so nothing happens.
        /// </summary>
        public void ExportToExcel()
        {
            try
            {
                var savedFileName = View.GetSavedFileName();
                if (String.IsNullOrEmpty(savedFileName))
                {
                    return;
                }
                // Deletes an existing file first so the report writes a new one. A file locked by
                // another program makes the delete throw IOException, which the first catch
                // handles.
                if (File.Exists(savedFileName))
                {
                    File.Delete(savedFileName);
                }

                // DefaultView.ToTable() exports the rows in the view's current filter and sort
                // order, not the raw table.
                var companiesReport = new CompaniesExcelReport(View.GetCompanies().DefaultView.ToTable(), savedFileName, View.DicoCodeTitleExportXls);

                // The file is offered for opening only when the report says it succeeded.
                // question: true passes a flag to the view's OpenFileName.
                if (companiesReport.ExportToExcel())
                {
                    View.OpenFileName(savedFileName, question: true);
                }
            }
            catch (IOException)
            {
                View.NotifyIOExceptionOnExcelExport();
            }

            catch (Exception ex)
            {
                View.NotifyErrorOnExcelExport(ex);
            }
        }
        
        /// <summary>
        /// Imports invoices from the chosen path and reports the number imported. Zero, or any
        /// value below it, gives the no-import notice. Exceptions from the integration service are
        /// not caught here.
        /// </summary>
        public void InvoicesProcessing(string selectedPath)
        {
            var nbOfInvoices = InvoicesIntegrationService.InvoicesProcess(selectedPath);
            if (nbOfInvoices > 0)
            {
                View.NotifyImportInvoicesExternal(nbOfInvoices);
            }
            else
            {
                View.NotifyNoImportInvoicesExternal();
            }
        }
    }
}
