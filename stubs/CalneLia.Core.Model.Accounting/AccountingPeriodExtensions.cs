// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Accounting
{
    public static class AccountingPeriodExtensions
    {
        /// <summary>The accounting (all the financial years) of the period's company.</summary>
        public static CompanyAccounting GetAccounting(this IAccountingPeriod accountingPeriod)
        {
            return CompanyAccounting.Of(accountingPeriod);
        }
    }
}
