// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Invoices
{
    /// <summary>The invoices' documents, under the site folder.</summary>
    public class InvoicesDocumentsService
    {
        public InvoicesDocumentsService(string siteFolder)
        {
            SiteFolder = siteFolder;
        }

        public string SiteFolder { get; }
    }
}
