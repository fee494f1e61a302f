// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Business.Impl.Telemetrie
{
    public class TelemetryLogger
    {
        /// <summary>Sets the log file of the telemetry: the stand-in sends no telemetry, so it writes nothing there.</summary>
        public void Initialize(string logPath)
        {
        }
    }
}
