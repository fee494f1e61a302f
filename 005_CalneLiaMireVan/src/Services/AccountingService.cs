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
    }
}
