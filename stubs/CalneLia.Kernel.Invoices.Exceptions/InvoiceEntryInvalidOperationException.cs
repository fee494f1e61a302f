// Stand-in for the maker's CalneLia.Kernel.Invoices library: only the members this project calls.
using System;

namespace CalneLia.Kernel.Invoices.Exceptions
{
    /// <summary>A change an entry refuses: 1 last TTC line, 2 last HT line, 3 last VAT line.</summary>
    public class InvoiceEntryInvalidOperationException : InvalidOperationException
    {
        public InvoiceEntryInvalidOperationException(int operationCode)
        {
            OperationCode = operationCode;
        }

        public int OperationCode { get; }
    }
}
