using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Gives the window the connector's dialogs open over.</summary>
    internal interface ISageControlOwnerResolver
    {
        IWin32Window ResolveOwner();
    }
}
