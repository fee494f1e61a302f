// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class FinancialPeriod : AccountingObject
    {
        public string Code { get; set; }
        public string FinancialPeriodName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime FirstFinancialDate { get; set; }
        public DateTime FiscalEndOfTheFirstFiscalPeriod { get; set; }
        public int AccountLabelLength { get; set; }
        public int TradingAccountLength { get; set; }
        public int AccountingLineLabelLength { get; set; }
        public int AccountLength { get; set; }
        public bool AuthorizationAlphaAccounts { get; set; }
        public int AmountsLength { get; set; }
    }
}
