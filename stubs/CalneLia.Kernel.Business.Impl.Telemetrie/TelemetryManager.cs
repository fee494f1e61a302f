// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Business.Impl.Telemetrie
{
    public class TelemetryManager
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public TelemetryManager(params object[] args)
        {
        }

        public TelemetryManager()
        {
        }
    }
}
