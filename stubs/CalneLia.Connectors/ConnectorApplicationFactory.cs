// Stand-in for the maker's CalneLia.Connectors library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Connectors
{
    public class ConnectorApplicationFactory
    {
        /// <summary>Takes the services and settings the callers hand over; it keeps none.</summary>
        public ConnectorApplicationFactory(params object[] args)
        {
        }

        public ConnectorApplicationFactory()
        {
        }
    }
}
