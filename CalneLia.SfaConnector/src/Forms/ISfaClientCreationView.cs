using System.Collections.Generic;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>The dialog that asks what a cloud client's new folder needs: its folder group.</summary>
    internal interface ISfaClientCreationView
    {
        string ClientName { set; }
        IEnumerable<string> FolderGroups { set; }
        string FolderGroup { get; set; }
        /// <summary>Shows the dialog; true when the user confirms.</summary>
        bool ShowDialog(IWin32Window owner);
    }
}
