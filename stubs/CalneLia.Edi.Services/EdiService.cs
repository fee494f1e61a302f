// Stand-in for the maker's CalneLia.Edi.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Edi.Services
{
    public class EdiService
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public EdiService(params object[] args)
        {
        }

        public EdiService()
        {
        }

        public Func<string, string> LogicalPathResolver { get; set; }
        public Func<string, string> DataPathResolver { get; set; }
    }
}
