/*
 * Blocks the caller until MainForm signals that the control is ready, then returns the
 * application's main form as owner window.
 */
using CalneLia.MireVan.Forms;
using CalneLia.SfaConnector.Forms;
using System.Windows.Forms;

namespace CalneLia.MireVan.Controls.Ready
{
    internal class SageControlReadyService : ISageControlOwnerResolver
    {
        public IWin32Window ResolveOwner()
        {
            MainForm.MireVanControlReadyEvent.Wait();
            return App.Instance.MainForm;
        }
    }
}
