using System.Runtime.InteropServices;

namespace CalneLia.MireVan.Models
{
    /// <summary>A named group of tiles of the main window.</summary>
    [ComVisible(true)]
    public class MireVanGroup
    {
        public MireVanGroup(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public MireVanCommands Commands { get; } = new MireVanCommands();
    }
}
