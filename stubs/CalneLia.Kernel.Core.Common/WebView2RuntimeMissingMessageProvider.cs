// Stand-in for the maker's CalneLia.Core.CloudId library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    public class WebView2RuntimeMissingMessageProvider : CalneLia.Core.CloudId.ICloudIdMessageProvider
    {
    }
}
