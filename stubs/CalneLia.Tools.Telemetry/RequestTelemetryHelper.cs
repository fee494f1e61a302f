// Stand-in for the maker's CalneLia.Tools.Telemetry library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Tools.Telemetry
{
    /// <summary>Telemetry: nothing is sent.</summary>
    public static class RequestTelemetryHelper
    {
        public static void SendException(Exception exception)
        {
        }
    }
}
