// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>A failure of the LinkUp account.</summary>
    public class LinkUpManagerException : Exception
    {
        public LinkUpManagerException(string message) : base(message)
        {
        }

        public LinkUpManagerError Error { get; set; }
    }
}
