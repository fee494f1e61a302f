// Stand-in for the maker's CalneLia.AuthService library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.AuthService
{
    public class AuthServiceConfig
    {
        public string AuthEndPoint { get; set; }
        public string TokenEndPoint { get; set; }
    }
}
