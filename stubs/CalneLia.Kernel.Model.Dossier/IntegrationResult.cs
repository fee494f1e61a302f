// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>The result of posting one e-invoice entry.</summary>
    public class IntegrationResult
    {
        public bool IsSuccess { get; set; }
        public List<IntegrationError> Errors { get; } = new List<IntegrationError>();
    }
}
