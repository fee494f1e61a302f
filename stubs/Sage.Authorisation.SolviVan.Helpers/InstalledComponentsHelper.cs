// Stand-in for the maker's the maker's SolviVan authorisation helpers: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sage.Authorisation.SolviVan.Helpers
{
    /// <summary>Which outside components are installed: the WebView2 runtime is looked for beside the program (WebView2Runtime folder).</summary>
    public static class InstalledComponentsHelper
    {
        public static bool IsWebView2VersionInstalled()
        {
            return System.IO.Directory.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebView2Runtime"));
        }
    }
}
