// Stand-in for the maker's the maker's CalneLia.Core.CloudConnector library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.CloudConnector.LinkUp
{
    /// <summary>A failure of the LinkUp service.</summary>
    public class LinkUpServiceException : Exception
    {
        public LinkUpServiceException(string message) : base(message)
        {
        }

        public LinkUpServiceError Error { get; set; }
    }
}
