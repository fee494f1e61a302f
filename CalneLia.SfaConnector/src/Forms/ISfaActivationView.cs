using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>The wizard that activates the site's registered link to Sage for Accountants.</summary>
    internal interface ISfaActivationView
    {
        /// <summary>Raised when the user ends the wizard with OK; cancelled, the wizard stays open.</summary>
        event CancelEventHandler Confirmed;
        void ShowError(string message);
        void OpenDialog(IWin32Window owner);
    }
}
