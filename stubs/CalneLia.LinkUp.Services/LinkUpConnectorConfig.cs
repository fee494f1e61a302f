// Stand-in for the maker's CalneLia.LinkUp.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.LinkUp.Services
{
    public class LinkUpConnectorConfig
    {
        public string FrontEndPoint { get; set; }
        public string EndPoint { get; set; }
        public string BankinEndPoint { get; set; }
        public string Environment { get; set; }
        public string CloudIdStoragePartition { get; set; }
    }
}
