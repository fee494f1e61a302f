// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Invoices.Exceptions
{
    /// <summary>The company has no accounting to put invoices in.</summary>
    public class AccountingPeriodsDoesNotExistsException : Exception
    {
        public AccountingPeriodsDoesNotExistsException(string companyCode)
            : base("Pas de comptabilité pour le dossier " + companyCode)
        {
        }
    }
}
