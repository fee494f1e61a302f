// Stand-in for the maker's LanvaFen.Http.ClientStad2 library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanvaFen.Http.ClientStad2
{
    public static class ClientStadOpener
    {
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public static dynamic Open(params object[] args)
        {
            return null;
        }
    }
}
