// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>The icons of the framework's windows, by name.</summary>
    public static class CoalaIcon
    {
        private static readonly Dictionary<string, Icon> icons = new Dictionary<string, Icon>();

        public static Icon Application { get; set; }

        public static void SetResourceWithName(string name, Icon icon)
        {
            icons[name] = icon;
        }
    }
}
