// Stand-in for the maker's CalneLia.SmartTransactionsService library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.SmartTransactionsService
{
    public class SmartTransactionsService
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public SmartTransactionsService(params object[] args)
        {
        }

        /// <summary>The companies activated for the invoice automation: the host service holds none here.</summary>
        public System.Collections.Generic.List<SmartTransactionsCompany> GetSmartTransactionsCompanies() { return new System.Collections.Generic.List<SmartTransactionsCompany>(); }

        public SmartTransactionsService()
        {
        }
    }
}
