// Stand-in for the maker's CalneLia.Core.Net.Http library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Net.Http
{
    public class HttpClient
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public HttpClient(params object[] args)
        {
        }

        public HttpClient()
        {
        }

        public dynamic ThrowAuthorizationException { get; set; }
    }
}
