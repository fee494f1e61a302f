// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    public static class DateHelper
    {
        /// <summary>Today as the framework's day number (as CoalaDateTime.Aujourdhui).</summary>
        public static int Aujourdhui()
        {
            return CalneLia.Kernel.Core.CoalaType.CoalaDateTime.Aujourdhui();
        }
    }
}
