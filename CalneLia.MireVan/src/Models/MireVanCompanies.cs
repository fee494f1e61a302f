using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalneLia.MireVan.Models
{
    /// <summary>The companies shown in the main window.</summary>
    [ComVisible(true)]
    public class MireVanCompanies : List<MireVanCompany>
    {
        /// <summary>The company at a position counted from 1 (as the page counts), else null.</summary>
        public MireVanCompany Item(int index)
        {
            return index >= 1 && index <= Count ? this[index - 1] : null;
        }
    }
}
