// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class SharedAccountingPeriod
    {
        public AccountingFeed OperatingCompanyFeed { get; set; }
        public AccountingFeed FinancialPeriodFeed { get; set; }
        public AccountingFeed FinancialAccountJournalFeed { get; set; }
        public AccountingFeed FinancialAccountFeed { get; set; }
        public AccountingFeed TradingAccountFeed { get; set; }
        public AccountingFeed FinancialAccountJournalLineFeed { get; set; }
    }
}
