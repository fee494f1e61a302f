// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>The host's automation server, which answers script commands: none runs beside this program.</summary>
    public class ServeurOleCoala
    {
        /// <summary>The server's answer to the command: no server, no answer.</summary>
        public string Request_(string command)
        {
            return null;
        }
    }
}
