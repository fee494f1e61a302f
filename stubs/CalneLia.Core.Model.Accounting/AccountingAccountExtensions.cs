// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
namespace CalneLia.Core.Model.Accounting
{
    /// <summary>Short forms over the account's and period's own members.</summary>
    public static class AccountingAccountExtensions
    {
        public static string GetSiren(this IAccountingAccount account) => account.GetStringValue("siren");

        public static string GetSiret(this IAccountingAccount account) => account.GetStringValue("siret");

        public static IAccountingAccount CreateAccount(this IAccountingPeriod period, string code, string label)
            => period.CreateAccount(code, label, System.Guid.NewGuid(), true);
    }
}
