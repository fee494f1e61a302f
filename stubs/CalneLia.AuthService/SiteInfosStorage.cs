// Stand-in for the maker's CalneLia.AuthService library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.AuthService
{
    public class SiteInfosStorage
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public SiteInfosStorage(params object[] args)
        {
        }

        public SiteInfosStorage()
        {
        }
    }
}
