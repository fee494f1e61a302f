using System.Runtime.InteropServices;

namespace CalneLia.MireVan.Models
{
    /// <summary>A company shown in the main window, open or not.</summary>
    [ComVisible(true)]
    public class MireVanCompany
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsOpen { get; set; }

        /// <summary>What a click on the company runs.</summary>
        [ComVisible(false)]
        public System.Action Action { get; set; }

        public void Execute() => Action?.Invoke();
    }
}
