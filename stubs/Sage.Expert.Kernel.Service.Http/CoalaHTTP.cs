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
        /// <summary>Registers the processor of the HTTP service's commands: the stand-in host runs no HTTP service, so it is not kept.</summary>
        public static void RegisterCommandHandlerProcessor(object processor)
        {
        }
    }
}
