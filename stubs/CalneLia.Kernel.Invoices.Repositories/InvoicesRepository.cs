// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Invoices.Repositories
{
    /// <summary>The invoices' store.</summary>
    public class InvoicesRepository
    {
        public InvoicesRepository(CalneLia.Core.Log.ILogger logger)
        {
        }

        /// <summary>The number of invoices of each establishment (by id) whose status is not that one: the stand-in store holds no invoice.</summary>
        public Dictionary<string, int> GetCompaniesInvoicesCountAllExceptAStatus(string status)
        {
            return new Dictionary<string, int>();
        }
    }
}
