// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using CalneLia.Core.Model.Accounting;

namespace CalneLia.Kernel.Invoices.Models.Accounting
{
    /// <summary>Looks accounts up in a company's accounting, for the entries' account cells.</summary>
    public class AccountingDataQueryEngine
    {
        public AccountingDataQueryEngine(IAccountingService accountingService)
        {
            AccountingService = accountingService;
        }

        public IAccountingService AccountingService { get; }

        /// <summary>The account of that code in the company's period at the date; null when there is none.</summary>
        public IAccountingAccount FindAccount(string companyCode, DateTime date, string accountCode)
        {
            return AccountingService?.GetPeriodAt(companyCode, date)?.FindAccount(accountCode);
        }
    }
}
