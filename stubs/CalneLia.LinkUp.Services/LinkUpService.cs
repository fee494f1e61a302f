// Stand-in for the maker's CalneLia.LinkUp.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.LinkUp.Services
{
    public class LinkUpService
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public LinkUpService(params object[] args)
        {
        }

        public LinkUpService()
        {
        }
    }
}
