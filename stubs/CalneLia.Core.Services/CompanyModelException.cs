// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    public class CompanyModelException : Exception
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public CompanyModelException(params object[] args)
        {
        }

        public CompanyModelException()
        {
        }
    }
}
