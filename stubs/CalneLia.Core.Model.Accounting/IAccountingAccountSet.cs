// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System.Collections.Generic;
namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingAccountSet
    {
        IEnumerable<IAccountingAccount> Accounts { get; }
        int AccountLabelLength { get; }
        int TradingAccountLength { get; }
        int AccountingLineLabelLength { get; }
        int AccountLength { get; }
        bool AlphaAccountEnabled { get; }
        int AmountsLength { get; }
    }
}
