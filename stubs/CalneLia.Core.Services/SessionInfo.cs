// Stand-in for the maker's the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>What is known of a program session: whether it runs, its session file and its HTTP port.</summary>
    public class SessionInfo
    {
        public bool IsSessionAlreadyRunning { get; set; }
        public string SessionFile { get; set; }
        public int? SessionHttpPort { get; set; }
    }
}
