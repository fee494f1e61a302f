// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Common
{
    public static class CoalaIniHelper
    {
        /// <summary>The site's Coala.ini: local\bin\Coala.ini under the site folder.</summary>
        public static string CheminCoalaIni()
        {
            return System.IO.Path.Combine(ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local", "bin", "Coala.ini");
        }
    }
}
