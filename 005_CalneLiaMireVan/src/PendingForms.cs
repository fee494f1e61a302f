// TEMPORARY placeholders until the real forms land from the other helpers; the lead deletes this file at merge.
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.MireVan.Services.Models.EInvoicing;

namespace CalneLia.MireVan.Forms
{
    public class CompaniesForm : WWindow
    {
        public CompaniesForm(CompaniesDataSource dataSource) { }
    }

    public class CompaActForm : WWindow
    {
        public CompaActForm(CompaniesDataSource dataSource) { }
    }
}
