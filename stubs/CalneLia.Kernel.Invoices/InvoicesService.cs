// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia.Core.Model.RecordResults;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Invoices.Exceptions;
using CalneLia.Kernel.Invoices.Models;
using CalneLia.Kernel.Invoices.Models.Entry;
using CalneLia.Kernel.Invoices.Models.Invoice.Report;
using CalneLia.Kernel.Invoices.Models.InvoiceEntity;
using CalneLia.Kernel.Invoices.Repositories;
using Newtonsoft.Json;

namespace CalneLia.Kernel.Invoices
{
    /// <summary>
    /// The host's invoice service. Small working replacement: invoices are kept in the site's
    /// "factures" folder (list and documents), each company's invoice entries and entry models in
    /// its own folder (dossiers/&lt;code&gt;/factures). Entries are built from the invoice's totals:
    /// a TTC line on the third party, an HT and a VAT line for each rate.
    /// </summary>
    public class InvoicesService : IInvoicesService
    {
        private bool originalInvoiceView = SiteSettings.Get("OriginalInvoiceView", "false") == "true";

        public InvoicesService()
            : this(null, null, new InvoicesRepository(null))
        {
        }

        public InvoicesService(CalneLia.Core.Log.ILogger logger, InvoicesServiceConfig config, InvoicesRepository repository)
        {
            Config = config;
            Repository = repository ?? new InvoicesRepository(logger);
            Repository.Deleted += invoice => DeleteInvoiceEntries(invoice.Id);
        }

        public InvoicesServiceConfig Config { get; }

        public List<CalneLia.Kernel.Invoices.Models.Invoice.Invoice> Invoices { get; } = new List<CalneLia.Kernel.Invoices.Models.Invoice.Invoice>();

        private InvoicesRepository Repository { get; }

        public IInvoicesRepository InvoicesRepository => Repository;

        public IAccountingService AccountingService { get; set; } = new AccountingService();

        private string SiteFolder => Config?.SiteFolder ?? ConfigurerCoala.configurerCoalaClass._RepertoireSite();

        private string CompanyFolder(Company company) => Path.Combine(SiteFolder, "dossiers", company.Code ?? string.Empty);

        private string EntriesFile(Company company) => Path.Combine(CompanyFolder(company), "factures", "ecritures.json");

        private string ModelsFile(Company company) => Path.Combine(CompanyFolder(company), "factures", "modeles.json");

        public List<string> GetSmartCompanies()
        {
            return new List<string>();
        }

        #region Invoices

        /// <summary>
        /// Stores the invoice (its data, and its PDF when given) and marks the report as a success.
        /// The invoice belongs to the site's company that is its own party (the seller of a sale,
        /// the buyer of a purchase), whose entry is then built; an invoice of no known company
        /// stays unattached, and its report says so.
        /// </summary>
        public bool CreateInvoice(CalneLia.Kernel.Invoices.Models.Invoice.Invoice invoice, ref InvoiceIntegrationReport report, string pdfFile)
        {
            var companies = SiteCompanies();
            var company = companies.FirstOrDefault(c => IsParty(c, invoice.SupplierParty)) ?? companies.FirstOrDefault(c => IsParty(c, invoice.CustomerParty));
            var entity = StoreInvoice(invoice, company?.InstitutionId ?? Guid.Empty, pdfFile);
            this.Invoices.Add(invoice);
            report.Status = InvoiceIntegrationStatus.SUCCESS;
            report.ProcessedDate = DateTime.Now;
            report.FormatedReport = $"Facture {invoice.Number} créée ({entity.Id})";
            if (company == null)
            {
                report.FormatedReport += " : aucun dossier du site n'a le SIREN/SIRET de son vendeur ou de son acheteur, elle n'est rattachée à aucun dossier";
                return true;
            }
            var result = CreateInvoiceEntriesForCompanies(new List<Company> { company }, new List<string> { entity.Id }).Single();
            report.FormatedReport += $" pour le dossier {company.Code}" + (result.IsSuccess ? ", écriture créée" : " : " + result.Message);
            return true;
        }

        /// <summary>
        /// The site's companies with their SIREN and SIRET (the SIREN being the SIRET's first nine
        /// digits when only the SIRET is known) and their id: their establishment's (as the company list
        /// gives it), else the sGuid of their permanent file (as a company's e-invoicing tile gives it).
        /// </summary>
        private static List<Company> SiteCompanies()
        {
            var today = CalneLia.Kernel.Core.CoalaType.CoalaDateTime.Aujourdhui();
            return CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossiersSansChargement().Select(d =>
            {
                var siret = d.Siret() ?? d.DossierPermanent?.GetPerformedValue("Siret", -30007, int.MinValue, today) as string;
                var siren = d.GetSiren() ?? d.DossierPermanent?.GetPerformedValue("Siren", -30007, int.MinValue, today) as string;
                if (!Guid.TryParse(d.Valeurs["idEtablissement"] as string, out var id))
                    Guid.TryParse(d.DossierPermanent?.Valeurs["sGuid"]?.ToString(), out id);
                return new Company { Code = d.Code, Name = d.Nom, InstitutionId = id, Siret = siret, Siren = string.IsNullOrEmpty(siren) && siret?.Length >= 9 ? siret.Substring(0, 9) : siren };
            }).ToList();
        }

        private static string SirenOf(CalneLia.Kernel.Invoices.Models.Invoice.Party party) => party?.PartyIdentification?.Siren ?? (party?.PartyIdentification?.Siret?.Length >= 9 ? party.PartyIdentification.Siret.Substring(0, 9) : null);

        private static bool IsParty(Company company, CalneLia.Kernel.Invoices.Models.Invoice.Party party)
        {
            return (!string.IsNullOrEmpty(company.Siren) && company.Siren == SirenOf(party))
                || (!string.IsNullOrEmpty(company.Siret) && company.Siret == party?.PartyIdentification?.Siret);
        }

        private InvoiceEntity StoreInvoice(CalneLia.Kernel.Invoices.Models.Invoice.Invoice invoice, Guid institutionId, string pdfFile)
        {
            var entity = new InvoiceEntity
            {
                Id = Guid.NewGuid().ToString("N"),
                InstitutionId = institutionId,
                Date = invoice.IssueDate ?? DateTime.Today,
                Reference = invoice.Number,
                Status = "Reçue",
                InternalStatus = InvoiceInternalStatus.InvoiceReceived.ToString(),
                SupplierSiren = SirenOf(invoice.SupplierParty),
                CustomerSiren = SirenOf(invoice.CustomerParty),
            };
            Directory.CreateDirectory(Repository.Folder);
            File.WriteAllText(Path.Combine(Repository.Folder, entity.Id + ".json"), JsonConvert.SerializeObject(invoice, Formatting.Indented));
            if (!string.IsNullOrEmpty(pdfFile) && File.Exists(pdfFile))
            {
                entity.PdfFile = Path.Combine(Repository.Folder, entity.Id + ".pdf");
                File.Copy(pdfFile, entity.PdfFile, true);
            }
            Repository.AddInvoice(entity);
            return entity;
        }

        /// <summary>The invoice's data; null when the store has no such invoice.</summary>
        public StoredInvoice GetInvoice(string invoiceId)
        {
            var file = Path.Combine(Repository.Folder, invoiceId + ".json");
            return File.Exists(file) ? JsonConvert.DeserializeObject<StoredInvoice>(File.ReadAllText(file)) : null;
        }

        /// <summary>Generates that many sales invoices a month for the company, from the start of the year to today.</summary>
        public void CreateFakeInvoicesForCompany(Company company, int countPerMonth)
        {
            var today = DateTime.Today;
            CreateInvoicesForCompany(company, new CreateInvoicesParameters
            {
                StartDate = new DateTime(today.Year, 1, 1),
                EndDate = today,
                InvoicesPerMonth = countPerMonth,
            });
        }

        /// <summary>
        /// Generates sales invoices of the company (one VAT rate of 20 %) on each month of the
        /// range; the company must have its folder (its accounting) on the site.
        /// </summary>
        public List<string> CreateInvoicesForCompany(Company company, CreateInvoicesParameters parameters)
        {
            if (!Directory.Exists(CompanyFolder(company)))
            {
                throw new AccountingPeriodsDoesNotExistsException(company.Code);
            }
            var ids = new List<string>();
            var number = Repository.ReadAll().Count;
            for (var month = new DateTime(parameters.StartDate.Year, parameters.StartDate.Month, 1); month <= parameters.EndDate; month = month.AddMonths(1))
            {
                for (int i = 0; i < parameters.InvoicesPerMonth; i++)
                {
                    number++;
                    var day = new DateTime(month.Year, month.Month, Math.Min(1 + i % 28, DateTime.DaysInMonth(month.Year, month.Month)));
                    decimal net = 100m * (1 + number % 10);
                    var invoice = new CalneLia.Kernel.Invoices.Models.Invoice.Invoice
                    {
                        Number = $"{company.Code}-{number:D5}",
                        TypeCode = "380",
                        IssueDate = day,
                        CurrencyCode = "EUR",
                    };
                    invoice.SupplierParty.PartyName.Name = company.Name;
                    invoice.SupplierParty.PartyName.CommercialName = company.CorporateName ?? company.Name;
                    invoice.SupplierParty.PartyIdentification.Siren = company.Siren;
                    invoice.SupplierParty.PartyIdentification.Siret = company.Siret;
                    invoice.CustomerParty.PartyName.Name = $"Client {number % 5 + 1}";
                    invoice.CustomerParty.PartyName.CommercialName = invoice.CustomerParty.PartyName.Name;
                    invoice.Lines.Add(new CalneLia.Kernel.Invoices.Models.Invoice.InvoiceLine { LineId = "1", ItemName = "Prestation", Quantity = 1, UnitPrice = net, NetAmount = net, VatCategory = "S", VatRate = 20m });
                    invoice.TaxSubtotals.Add(new CalneLia.Kernel.Invoices.Models.Invoice.TaxSubtotal { CategoryCode = "S", Rate = 20m, BasisAmount = net, TaxAmount = net * 0.2m });
                    invoice.Totals.LineTotal = net;
                    invoice.Totals.TaxBasisTotal = net;
                    invoice.Totals.TaxTotal = net * 0.2m;
                    invoice.Totals.GrandTotal = net * 1.2m;
                    invoice.Totals.DuePayable = net * 1.2m;
                    ids.Add(StoreInvoice(invoice, company.InstitutionId, null).Id);
                }
            }
            return ids;
        }

        public bool GetAssetOriginalInvoiceViewSettings()
        {
            return originalInvoiceView;
        }

        public void SetAssetOriginalInvoiceViewSettings(bool originalInvoiceView)
        {
            this.originalInvoiceView = originalInvoiceView;
        }

        /// <summary>Every change is written when made: nothing waits to be saved.</summary>
        public void Save()
        {
        }

        #endregion

        #region Entries

        private List<InvoiceEntry> ReadEntries(Company company)
        {
            var file = EntriesFile(company);
            return File.Exists(file) ? JsonConvert.DeserializeObject<List<InvoiceEntry>>(File.ReadAllText(file)) ?? new List<InvoiceEntry>() : new List<InvoiceEntry>();
        }

        private void WriteEntries(Company company, List<InvoiceEntry> entries)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(EntriesFile(company)));
            File.WriteAllText(EntriesFile(company), JsonConvert.SerializeObject(entries, Formatting.Indented));
        }

        private void DeleteInvoiceEntries(string invoiceId)
        {
            var companies = Path.Combine(SiteFolder, "dossiers");
            if (!Directory.Exists(companies))
                return;
            foreach (var folder in Directory.GetDirectories(companies))
            {
                var company = new Company { Code = Path.GetFileName(folder) };
                var entries = ReadEntries(company);
                if (entries.RemoveAll(e => e.InvoiceId == invoiceId) > 0)
                    WriteEntries(company, entries);
            }
        }

        /// <summary>Changes one entry of the company (found by invoice and date), stores it and gives it back.</summary>
        private InvoiceEntry ChangeEntry(Company company, string invoiceId, DateTime date, Action<InvoiceEntry> change)
        {
            var entries = ReadEntries(company);
            var entry = entries.FirstOrDefault(e => e.InvoiceId == invoiceId && e.Date.Date == date.Date);
            if (entry == null)
                throw new InvalidOperationException($"Pas d'écriture pour la facture {invoiceId} au {date:d}");
            change(entry);
            Check(entry);
            WriteEntries(company, entries);
            return entry;
        }

        /// <summary>Builds (again) the entries of those invoices, each for the company it belongs to.</summary>
        public List<RecordResult> CreateInvoiceEntriesForCompanies(List<Company> companies, List<string> invoiceIds)
        {
            var results = new List<RecordResult>();
            // A company given without its SIREN (the window gives none) has the one the site holds.
            var site = SiteCompanies();
            foreach (var c in (companies ?? new List<Company>()).Where(c => string.IsNullOrEmpty(c.Siren)))
                c.Siren = site.FirstOrDefault(s => s.Code == c.Code)?.Siren;
            foreach (var invoiceId in invoiceIds)
            {
                var entity = Repository.GetInvoiceById(invoiceId) as InvoiceEntity;
                var invoice = GetInvoice(invoiceId);
                var company = entity == null ? null : companies?.FirstOrDefault(c => c.InstitutionId == entity.InstitutionId && entity.InstitutionId != Guid.Empty)
                    ?? companies?.FirstOrDefault(c => !string.IsNullOrEmpty(c.Siren) && (c.Siren == entity.SupplierSiren || c.Siren == entity.CustomerSiren));
                if (invoice == null || company == null)
                {
                    results.Add(new RecordResult(invoiceId, false, "Facture ou dossier introuvable"));
                    continue;
                }
                var entries = ReadEntries(company);
                entries.RemoveAll(e => e.InvoiceId == invoiceId && e.Status != InvoiceEntryStatus.Recorded);
                if (entries.Any(e => e.InvoiceId == invoiceId))
                {
                    results.Add(new RecordResult(invoiceId, false, "Ecriture déjà comptabilisée"));
                    continue;
                }
                entries.Add(BuildEntry(company, entity, invoice));
                WriteEntries(company, entries);
                entity.InstitutionId = company.InstitutionId;
                entity.InternalStatus = InvoiceInternalStatus.InvoiceEntryCreated.ToString();
                Repository.UpdateInvoice(entity);
                results.Add(new RecordResult(invoiceId, true));
            }
            return results;
        }

        private InvoiceEntry BuildEntry(Company company, InvoiceEntity entity, CalneLia.Kernel.Invoices.Models.Invoice.Invoice invoice)
        {
            var type = !string.IsNullOrEmpty(company.Siren) && company.Siren == entity.CustomerSiren ? InvoiceEntryType.Purchase
                : company.Siren == entity.SupplierSiren || company.InstitutionId == entity.InstitutionId ? InvoiceEntryType.Sale : InvoiceEntryType.Undefined;
            var sale = type != InvoiceEntryType.Purchase;
            var thirdParty = sale ? invoice.CustomerParty : invoice.SupplierParty;
            var entry = new InvoiceEntry
            {
                InvoiceId = entity.Id,
                InstitutionId = company.InstitutionId,
                Date = entity.Date,
                Type = type,
                JournalCode = sale ? "VT" : "HA",
                Reference = invoice.Number,
                ThirdPartyName = thirdParty?.PartyName?.CommercialName ?? thirdParty?.PartyName?.Name,
            };
            var model = ReadModels(company).FirstOrDefault(m => m.ThirdPartyName == entry.ThirdPartyName && m.Type == type);
            int id = 0;
            decimal total = invoice.Totals?.GrandTotal ?? 0m;
            entry.Lines.Add(NewLine(++id, InvoiceEntryLineType.TTC, sale ? "411000" : "401000", entry.ThirdPartyName, sale ? total : 0m, sale ? 0m : total, null));
            foreach (var tax in invoice.TaxSubtotals)
            {
                decimal basis = tax.BasisAmount ?? 0m, amount = tax.TaxAmount ?? 0m;
                entry.Lines.Add(NewLine(++id, InvoiceEntryLineType.HT, model?.AccountCode, entry.ThirdPartyName, sale ? 0m : basis, sale ? basis : 0m, tax.Rate));
                entry.Lines.Add(NewLine(++id, InvoiceEntryLineType.TVA, sale ? "445710" : "445660", "TVA " + tax.Rate + " %", sale ? 0m : amount, sale ? amount : 0m, tax.Rate));
            }
            Check(entry);
            return entry;
        }

        private static InvoiceEntryLine NewLine(int id, InvoiceEntryLineType type, string account, string label, decimal debit, decimal credit, decimal? rate)
        {
            return new InvoiceEntryLine { Id = id.ToString(), Type = type, AccountCode = account, Label = label, Debit = debit, Credit = credit, Rate = rate };
        }

        /// <summary>
        /// Works the entry's alerts and status out again: a line with no account or an unbalanced
        /// entry is an error (incomplete), an undefined type an alert (to check) until approved.
        /// Approvals already given are kept.
        /// </summary>
        private static void Check(InvoiceEntry entry)
        {
            var approved = new HashSet<string>(entry.Alerts.Where(a => a.Checked).Select(a => a.Code));
            entry.Alerts.Clear();
            if (entry.Type == InvoiceEntryType.Undefined)
                entry.Alerts.Add(new InvoiceEntryAlert { Code = "TYPE", Type = InvoiceEntryErrorType.Alert, Message = "Le dossier n'est ni le fournisseur ni le client de la facture", Help = "Vérifiez le sens de l'écriture" });
            for (int i = 0; i < entry.Lines.Count; i++)
            {
                if (string.IsNullOrEmpty(entry.Lines[i].AccountCode))
                    entry.Alerts.Add(new InvoiceEntryAlert { Code = "ACCOUNT" + i, Type = InvoiceEntryErrorType.Error, Message = "Compte non renseigné", Help = "Saisissez le compte de la ligne", Location = new InvoiceEntryAlertLocation { Type = InvoiceEntryAlertLocationType.Line, LocationIndex = i } });
            }
            if (entry.Lines.Sum(l => l.Debit) != entry.Lines.Sum(l => l.Credit))
                entry.Alerts.Add(new InvoiceEntryAlert { Code = "BALANCE", Type = InvoiceEntryErrorType.Error, Message = "L'écriture n'est pas équilibrée", Help = "Corrigez les montants" });
            foreach (var alert in entry.Alerts)
                alert.Checked = alert.Type == InvoiceEntryErrorType.Alert && approved.Contains(alert.Code);
            if (entry.Status == InvoiceEntryStatus.Recorded)
                return;
            entry.Status = entry.Alerts.Any(a => a.Type == InvoiceEntryErrorType.Error) ? InvoiceEntryStatus.Rejected
                : entry.Alerts.Any(a => !a.Checked) ? InvoiceEntryStatus.Warning : InvoiceEntryStatus.Accepted;
        }

        /// <summary>The entries of those companies that the filter lets through.</summary>
        public List<InvoiceEntry> GetInvoiceEntriesForCompaniesByInstitutionId(List<Company> companies, InvoiceEntryTypeStatusFilter filter)
        {
            return (companies ?? new List<Company>())
                .SelectMany(ReadEntries)
                .Where(e => filter == null || filter.Matches(e))
                .ToList();
        }

        /// <summary>Records the accepted entries of those invoices in the accounting; the others fail.</summary>
        public List<RecordResult> RecordInvoiceEntriesForCompanies(List<Company> companies, List<string> invoiceIds)
        {
            var results = new List<RecordResult>();
            foreach (var company in companies ?? new List<Company>())
            {
                var entries = ReadEntries(company);
                var changed = false;
                foreach (var entry in entries.Where(e => invoiceIds.Contains(e.InvoiceId)))
                {
                    var ok = entry.Status == InvoiceEntryStatus.Accepted;
                    if (ok)
                    {
                        entry.Status = InvoiceEntryStatus.Recorded;
                        changed = true;
                        if (Repository.GetInvoiceById(entry.InvoiceId) is InvoiceEntity entity)
                        {
                            entity.InternalStatus = InvoiceInternalStatus.InvoiceValidatedUnlocked.ToString();
                            Repository.UpdateInvoice(entity);
                        }
                    }
                    results.Add(new RecordResult(entry.InvoiceId, ok));
                }
                if (changed)
                    WriteEntries(company, entries);
            }
            return results;
        }

        /// <summary>Changes one field of the entry (no line id) or of one of its lines.</summary>
        public InvoiceEntry UpdateInvoiceEntryForCompany(Company company, string invoiceId, DateTime date, string lineId, string fieldName, object fieldValue)
        {
            return ChangeEntry(company, invoiceId, date, entry =>
            {
                var line = entry.Lines.FirstOrDefault(l => l.Id == lineId);
                switch (fieldName)
                {
                    case "Date": entry.Date = Convert.ToDateTime(fieldValue); break;
                    case "Comment": entry.Comment = fieldValue?.ToString(); break;
                    case "Type": entry.Type = (InvoiceEntryType)Enum.Parse(typeof(InvoiceEntryType), fieldValue.ToString()); break;
                    case "AccountCode": line.AccountCode = fieldValue?.ToString(); break;
                    case "Label": line.Label = fieldValue?.ToString(); break;
                    case "Debit": line.Debit = Convert.ToDecimal(fieldValue); break;
                    case "Credit": line.Credit = Convert.ToDecimal(fieldValue); break;
                    default: throw new ArgumentException("Champ inconnu : " + fieldName, nameof(fieldName));
                }
            });
        }

        /// <summary>
        /// Removes the line (a TTC, HT or VAT line that is the last of its type is refused), or adds
        /// after it the line that the editor gives from the invoice's rates and the current HT and
        /// VAT lines (none added when it gives none).
        /// </summary>
        public InvoiceEntry UpdateInvoiceEntrySchemaForCompany(Company company, string invoiceId, DateTime date, string lineId, bool remove, Func<List<decimal>, InvoiceEntryLine, InvoiceEntryLine, InvoiceEntryLine> editNewLine)
        {
            return ChangeEntry(company, invoiceId, date, entry =>
            {
                var index = entry.Lines.FindIndex(l => l.Id == lineId);
                var line = index < 0 ? null : entry.Lines[index];
                if (remove)
                {
                    if (line == null)
                        return;
                    if (entry.Lines.Count(l => l.Type == line.Type) == 1)
                        throw new InvoiceEntryInvalidOperationException(line.Type == InvoiceEntryLineType.TTC ? 1 : line.Type == InvoiceEntryLineType.HT ? 2 : 3);
                    entry.Lines.RemoveAt(index);
                    return;
                }
                var rates = entry.Lines.Where(l => l.Rate.HasValue).Select(l => l.Rate.Value).Distinct().ToList();
                var excludingTax = entry.Lines.LastOrDefault(l => l.Type == InvoiceEntryLineType.HT);
                var tax = entry.Lines.LastOrDefault(l => l.Type == InvoiceEntryLineType.TVA);
                var newLine = editNewLine?.Invoke(rates, excludingTax, tax);
                if (newLine == null)
                    return;
                newLine.Id = (entry.Lines.Select(l => int.TryParse(l.Id, out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1).ToString();
                entry.Lines.Insert(index < 0 ? entry.Lines.Count : index + 1, newLine);
            });
        }

        /// <summary>Moves the entry of the invoice from the old date to the new one; false when it has none there.</summary>
        public bool ChangeDraftForInvoice(Company company, string invoiceId, DateTime newDate, DateTime oldDate)
        {
            var entries = ReadEntries(company);
            var entry = entries.FirstOrDefault(e => e.InvoiceId == invoiceId && e.Date.Date == oldDate.Date);
            if (entry == null || entry.Status == InvoiceEntryStatus.Recorded)
                return false;
            entry.Date = newDate;
            WriteEntries(company, entries);
            return true;
        }

        public List<InvoiceEntryAlert> GetInvoiceEntryAlerts(Company company, string invoiceId, DateTime date)
        {
            return ReadEntries(company).FirstOrDefault(e => e.InvoiceId == invoiceId && e.Date.Date == date.Date)?.Alerts;
        }

        /// <summary>Keeps the approvals given on the alerts (by their place in the list) and checks the entry again.</summary>
        public InvoiceEntry UpdateInvoiceEntryAlerts(Company company, string invoiceId, DateTime date, List<InvoiceEntryAlert> alerts)
        {
            return ChangeEntry(company, invoiceId, date, entry =>
            {
                for (int i = 0; i < entry.Alerts.Count && i < alerts.Count; i++)
                    entry.Alerts[i].Checked = alerts[i].Checked;
            });
        }

        #endregion

        #region Entry models

        /// <summary>An entry model: the HT account used for a third party's invoices of a type.</summary>
        public class InvoiceEntryModel
        {
            public string ThirdPartyName { get; set; }
            public InvoiceEntryType Type { get; set; }
            public string AccountCode { get; set; }
        }

        private List<InvoiceEntryModel> ReadModels(Company company)
        {
            var file = ModelsFile(company);
            return File.Exists(file) ? JsonConvert.DeserializeObject<List<InvoiceEntryModel>>(File.ReadAllText(file)) ?? new List<InvoiceEntryModel>() : new List<InvoiceEntryModel>();
        }

        /// <summary>
        /// Keeps the HT account of the invoice's entry as the model of its third party; with the
        /// check, only an entry with no error may become a model.
        /// </summary>
        public RecordResult RecordInvoiceEntryModel(Company company, string invoiceId, InvoiceEntryTypeStatusFilter filter, bool withCheck)
        {
            var entry = ReadEntries(company).FirstOrDefault(e => e.InvoiceId == invoiceId);
            var account = entry?.Lines.FirstOrDefault(l => l.Type == InvoiceEntryLineType.HT)?.AccountCode;
            if (string.IsNullOrEmpty(account) || (withCheck && entry.Status == InvoiceEntryStatus.Rejected))
                return new RecordResult(invoiceId, false);
            var models = ReadModels(company);
            models.RemoveAll(m => m.ThirdPartyName == entry.ThirdPartyName && m.Type == entry.Type);
            models.Add(new InvoiceEntryModel { ThirdPartyName = entry.ThirdPartyName, Type = entry.Type, AccountCode = account });
            Directory.CreateDirectory(Path.GetDirectoryName(ModelsFile(company)));
            File.WriteAllText(ModelsFile(company), JsonConvert.SerializeObject(models, Formatting.Indented));
            return new RecordResult(invoiceId, true);
        }

        /// <summary>Gives the account to the HT lines of the company's unrecorded entries (that the filter lets through) of the same third party.</summary>
        public void UpdateInvoiceEntriesForCompaniesByInstitutionIdAndAccount(Company company, InvoiceEntryTypeStatusFilter filter, string invoiceId, string accountCode)
        {
            var entries = ReadEntries(company);
            var source = entries.FirstOrDefault(e => e.InvoiceId == invoiceId);
            if (source == null)
                return;
            foreach (var entry in entries.Where(e => e.ThirdPartyName == source.ThirdPartyName && e.Type == source.Type && e.Status != InvoiceEntryStatus.Recorded && (filter == null || filter.Matches(e))))
            {
                foreach (var line in entry.Lines.Where(l => l.Type == InvoiceEntryLineType.HT))
                    line.AccountCode = accountCode;
                Check(entry);
            }
            WriteEntries(company, entries);
        }

        #endregion
    }
}
