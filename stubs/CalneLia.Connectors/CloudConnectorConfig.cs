// Stand-in for the maker's CalneLia.Connectors library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Connectors
{
    public class CloudConnectorConfig
    {
        public dynamic EndPoint { get; set; }
        public dynamic UserName { get; set; }
        public dynamic UserPassword { get; set; }
        public dynamic RootDirectory { get; set; }
        public dynamic AzureEndPoint { get; set; }
        public dynamic MaxWaitingBatches { get; set; }
    }
}
