// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>A failure of the contacts service.</summary>
    public class ContactsServiceException : Exception
    {
        public ContactsServiceException(string message) : base(message)
        {
        }

        public ContactsServiceError Error { get; set; }
    }
}
