using System;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>The wizard that activates the site's registered link to Sage for Accountants.</summary>
    internal interface ISfaActivationView
    {
        /// <summary>Raised when the user ends the wizard with OK.</summary>
        event EventHandler Confirmed;
        void OpenDialog(IWin32Window owner);
    }
}
