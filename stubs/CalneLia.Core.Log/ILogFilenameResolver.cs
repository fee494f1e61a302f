// Stand-in for the maker's the maker's CalneLia.Core.Log library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Log
{
    /// <summary>Gives the log file of a log category.</summary>
    public interface ILogFilenameResolver
    {
        string Resolve(string category);
    }
}
