using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.BusinessCloud.Organisation.Models;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>The wizard that registers the site to Sage for Accountants: the practice's business and its product instances.</summary>
    internal interface ISfaRegistrationView
    {
        /// <summary>Raised when the user asks for the product instances of the business entered.</summary>
        event EventHandler ProductInstancesRequested;
        /// <summary>Raised when the user ends the wizard with OK; cancelled, the wizard stays open.</summary>
        event CancelEventHandler Confirmed;
        /// <summary>The cloud id of the practice's business, as the user typed it.</summary>
        string BusinessId { get; set; }
        IEnumerable<BusinessProductInstanceV2> ProductInstances { set; }
        BusinessProductInstanceV2 ClientManagementProductInstance { get; }
        BusinessProductInstanceV2 DesktopProductInstance { get; }
        void ShowError(string message);
        void OpenDialog(IWin32Window owner);
    }
}
