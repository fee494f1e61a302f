using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>The connector's settings dialog.</summary>
    internal interface ISfaParametersView
    {
        SfaParameters Parameters { get; set; }
        IEnumerable<string> FolderGroups { set; }
        /// <summary>Shows the dialog; true when the user confirms.</summary>
        bool ShowDialog(IWin32Window owner);
        void ShowErrors(IEnumerable<string> errors);
    }
}
