// Stand-in for the maker's CalneLia.Core library: only the members this project calls.
using System;
namespace CalneLia.Core.Model.Accounting
{
    /// <summary>A broken accounting rule, with the values the message names.</summary>
    public class AccountingBusinessRuleException : Exception
    {
        public AccountingBusinessRuleException(AccountingBusinessError error, params string[] arguments)
            : base(arguments == null || arguments.Length == 0 ? error.ToString() : error + " : " + string.Join(" ", arguments))
        {
            Error = error;
            Arguments = arguments;
        }

        public AccountingBusinessError Error { get; }
        public string[] Arguments { get; }
    }
}
