// Stand-in for the maker's CalneLia.Json.ExporterBySchema library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Json.ExporterBySchema
{
    public class PayloadGeneratorFactory
    {
    }
}
