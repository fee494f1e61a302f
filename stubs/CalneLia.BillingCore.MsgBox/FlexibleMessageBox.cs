// Stand-in for the third-party FlexibleMessageBox dialog (kept by the maker under CalneLia.BillingCore.MsgBox): only the members this project calls.
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.BillingCore.MsgBox
{
    /// <summary>A resizable message box; here the plain Windows Forms MessageBox.</summary>
    public class FlexibleMessageBox
    {
        /// <summary>Font of the message text (the plain MessageBox uses the system font).</summary>
        public static Font FONT = SystemFonts.MessageBoxFont;

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
