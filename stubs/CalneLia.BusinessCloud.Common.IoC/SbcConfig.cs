// Stand-in for the maker's CalneLia.BusinessCloud.Common.IoC library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.BusinessCloud.Common.IoC
{
    public class SbcConfig
    {
        public string Environment { get; set; }
        public string CloudIdStoragePartition { get; set; }
    }
}
