using System;
using System.Runtime.InteropServices;

namespace CalneLia.MireVan.Models
{
    /// <summary>The network part of the page: what its activation button runs.</summary>
    [ComVisible(true)]
    public class MireVanNetwork
    {
        [ComVisible(false)]
        public Action Action { get; set; }

        public void Activate() => Action?.Invoke();
    }
}
