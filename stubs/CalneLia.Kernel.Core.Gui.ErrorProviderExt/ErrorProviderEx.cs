// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.ErrorProviderExt
{
    /// <summary>The framework's error marker beside controls: an ErrorProvider.</summary>
    public class ErrorProviderEx : ErrorProvider
    {
    }
}
