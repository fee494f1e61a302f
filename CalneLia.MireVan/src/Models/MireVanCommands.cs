using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalneLia.MireVan.Models
{
    /// <summary>The commands (tiles) of the main window, in display order.</summary>
    [ComVisible(true)]
    public class MireVanCommands : List<MireVanCommand>
    {
        /// <summary>The item at a position counted from 1 (as the page counts), else null.</summary>
        public MireVanCommand Item(int index)
        {
            return index >= 1 && index <= Count ? this[index - 1] : null;
        }
    }
}
