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
        public string EndPoint { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public string RootDirectory { get; set; }
        public string AzureEndPoint { get; set; }
        public int MaxWaitingBatches { get; set; }
    }
}
