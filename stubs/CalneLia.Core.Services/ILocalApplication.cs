// Stand-in for the maker's CalneLia.Core.Services library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Core.Services
{
    /// <summary>A cloud application activated on a company.</summary>
    public interface ILocalApplication
    {
        string Name { get; }
        string LogoType { get; }
        int OpenMarketPlaceApplication { get; }

        dynamic Url { get; set; }
        dynamic Logo { get; set; }
        dynamic Description { get; set; }
    }
}
