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
        public dynamic FrontEndPoint { get; set; }
        public dynamic EndPoint { get; set; }
        public dynamic BankinEndPoint { get; set; }
        public dynamic Environment { get; set; }
        public dynamic CloudIdStoragePartition { get; set; }
    }
}
