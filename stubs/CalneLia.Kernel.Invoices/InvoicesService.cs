// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Invoices
{
    /// <summary>The invoices service.</summary>
    public class InvoicesService
    {
        public InvoicesService(CalneLia.Core.Log.ILogger logger, InvoicesServiceConfig config, CalneLia.Kernel.Invoices.Repositories.InvoicesRepository repository)
        {
            Config = config;
        }

        public InvoicesServiceConfig Config { get; }
    }
}
