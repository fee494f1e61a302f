using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.MireVan.Services
{
    /// <summary>The companies' accounts: their periods, closings and totals (no accounting file is read here: none known).</summary>
    public class AccountingService
    {
        public List<DateTime[]> GetAccountingPeriods(string companyCode)
        {
            return new List<DateTime[]>();
        }

        public DateTime? GetClosingDate(string companyCode)
        {
            return null;
        }

        public List<DateTime> GetRevisionDatesForPeriod(string companyCode, DateTime[] period)
        {
            return new List<DateTime>();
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
