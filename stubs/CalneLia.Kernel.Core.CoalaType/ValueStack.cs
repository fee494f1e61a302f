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
        /// <summary>Pushes a text argument.</summary>
        public void PushString(string value)
        {
            Add(value);
        }
        /// <summary>Pushes a true/false argument.</summary>
        public void PushBool(bool value)
        {
            Add(value);
        }
    }
}
