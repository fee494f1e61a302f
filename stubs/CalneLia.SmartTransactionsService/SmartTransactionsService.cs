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

        public SmartTransactionsService()
        {
        }
    }
}
