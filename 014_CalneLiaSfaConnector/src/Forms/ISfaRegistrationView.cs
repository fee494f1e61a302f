using System;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>The wizard that registers the site to Sage for Accountants.</summary>
    internal interface ISfaRegistrationView
    {
        /// <summary>Raised when the user ends the wizard with OK.</summary>
        event EventHandler Confirmed;
        void OpenDialog(IWin32Window owner);
    }
}
