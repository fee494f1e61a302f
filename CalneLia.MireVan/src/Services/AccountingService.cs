using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.MireVan.Services
{
    /// <summary>The companies' accounts: their periods (their accounting's) and revision dates (their folders'); closings and totals (no file says where they are kept, so none).</summary>
    public class AccountingService
    {
        /// <summary>The company's accounting's periods as [start, end], oldest first; none when the company has no accounting.</summary>
        public List<DateTime[]> GetAccountingPeriods(string companyCode)
        {
            var accounting = Dossier(companyCode)?.Comptabilite;
            return accounting == null ? new List<DateTime[]>()
                : accounting.BasicExercices().Cast<CalneLia.Kernel.Model.Accounting.ExerciceComptable>().Select(e => new[] { e.DateDebut, e.DateFin }).ToList();
        }

        public DateTime? GetClosingDate(string companyCode)
        {
            return null;
        }

        /// <summary>The revision dates of the company's period, read from its revision folder; none when it has no such folder.</summary>
        public List<DateTime> GetRevisionDatesForPeriod(string companyCode, DateTime[] period)
        {
            var company = new CalneLia.MireVan.Models.Company { Code = companyCode, Tag = Dossier(companyCode) };
            return company.GetRevisionsDates(company, period) ?? new List<DateTime>();
        }

        /// <summary>The format the amounts are shown in.</summary>
        public string GetCurrencyFormat()
        {
            return "N2";
        }

        /// <summary>The account's totals at the date in the entity's accounting; null when it has none.</summary>
        public CalneLia.MireVan.Services.Models.Accounting.AccountTotals GetAccountTotalsAtForEntity(string entityCode, DateTime date, string accountCode)
        {
            return null;
        }

        public bool IsAccountingClosedAtDate(string companyCode, DateTime date)
        {
            var closing = GetClosingDate(companyCode);
            return closing.HasValue && date <= closing.Value;
        }

        private static CalneLia.Kernel.Model.Dossier.Dossier Dossier(string companyCode)
        {
            return CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(companyCode);
        }

        public bool CompanyHasAccounting(string companyCode)
        {
            var dossier = Dossier(companyCode);
            return dossier != null && dossier.GetComptabilitePresente() == 1;
        }

        public bool CompanyHasAnalyticsAccounting(string companyCode)
        {
            var dossier = Dossier(companyCode);
            return dossier != null && dossier.GetAnalytiquePresente() == 1;
        }

        public bool CompanyHasImmobilization(string companyCode)
        {
            var dossier = Dossier(companyCode);
            return dossier != null && dossier.GetEspaceImmosPresent() == 1;
        }

        /// <summary>A company's revisions lie in its accounting: it has them when it has its accounting.</summary>
        public bool CompanyHasRevision(string companyCode)
        {
            return CompanyHasAccounting(companyCode);
        }

        public bool CompanyHasAdvice(string companyCode)
        {
            var dossier = Dossier(companyCode);
            return dossier != null && dossier.GetConseilsPresents() == 1;
        }

        public bool CompanyHasTimeBudget(string companyCode)
        {
            var dossier = Dossier(companyCode);
            return dossier != null && dossier.GetBudgetsPresents() == 1;
        }

        /// <summary>The revision dates of every accounting period of the company.</summary>
        public List<DateTime> GetRevisionDates(string companyCode)
        {
            return GetAccountingPeriods(companyCode).SelectMany(p => GetRevisionDatesForPeriod(companyCode, p)).ToList();
        }
    }
}
