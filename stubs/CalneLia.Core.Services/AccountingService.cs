// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>The companies' accounts: their periods and closings (none known here).</summary>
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

        public bool IsAccountingClosedAtDate(string companyCode, DateTime date)
        {
            var closing = GetClosingDate(companyCode);
            return closing.HasValue && date <= closing.Value;
        }
    }
}
