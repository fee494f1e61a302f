// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.CoalaType
{
    public class ValueStack : System.Collections.ArrayList
    {
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic PushString(params object[] args)
        {
            return null;
        }
        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic PushBool(params object[] args)
        {
            return null;
        }
    }
}
