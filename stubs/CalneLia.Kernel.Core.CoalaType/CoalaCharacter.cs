// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>The framework's characters.</summary>
    public static class CoalaCharacter
    {
        public const char Cr = '\r';
        public const char Tab = '\t';
    }
}
