// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;
using CalneLia.Core.Model.Accounting;
using CalneLia.Kernel.Invoices.Models;

namespace CalneLia.Kernel.Invoices
{
    /// <summary>The companies' accounting as the invoices service reaches it.</summary>
    public interface IAccountingService
    {
        /// <summary>The period of the company that holds the date; null when there is none.</summary>
        IAccountingPeriod GetPeriodAt(string companyCode, DateTime date);

        /// <summary>The first open date from the date on, and how it was found; null when unknown.</summary>
        Tuple<DateTime, NextOpenFollowingPeriodError> GetFirstOpenAccountingPeriod(string companyCode, DateTime date);
    }
}
