// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using CalneLia.Core.Model.Accounting;
using CalneLia.Kernel.Invoices.Models;

namespace CalneLia.Kernel.Invoices
{
    /// <summary>Plain stand-in: the host's accounting files are not read here, so no period is known.</summary>
    internal class AccountingService : IAccountingService
    {
        public IAccountingPeriod GetPeriodAt(string companyCode, DateTime date)
        {
            return null;
        }

        public Tuple<DateTime, NextOpenFollowingPeriodError> GetFirstOpenAccountingPeriod(string companyCode, DateTime date)
        {
            return null;
        }
    }
}
