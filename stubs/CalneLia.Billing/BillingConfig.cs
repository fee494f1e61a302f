// Stand-in for the maker's CalneLia.Billing library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Billing
{
    public class BillingConfig
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public BillingConfig(params object[] args)
        {
        }

        public BillingConfig()
        {
        }
    }
}
