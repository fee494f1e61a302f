// Stand-in for the maker's Sage.Expert.Kernel.Service.Http library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sage.Expert.Kernel.Service.Http
{
    public static class CoalaHTTP
    {
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public static dynamic RegisterCommandHandlerProcessor(params object[] args)
        {
            return null;
        }
    }
}
