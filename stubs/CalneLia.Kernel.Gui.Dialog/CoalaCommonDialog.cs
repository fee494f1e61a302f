// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Dialog
{
    /// <summary>The framework's message dialogs, over MessageBox.</summary>
    public static class CoalaCommonDialog
    {
        public static void MessageInfo_(string message, string caption = "Information")
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void MessageStop_(string message, string caption = "Erreur")
        {
            MessageBox.Show(message, caption ?? "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public static void MessageStop_(string message, string caption, IWin32Window owner)
        {
            MessageBox.Show(owner, message, caption ?? "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public static void MessageWarning_(string message, string caption = "Attention")
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void MessageExclam_(string message, string caption = "Attention")
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static DialogResult Show(string message, string caption)
        {
            return MessageBox.Show(message, caption);
        }

        public static bool ChoiceYesNo_(string message, string caption = "Question")
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static DialogResult ChoiceYesNoCancel(string message, string caption = "Question")
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static bool ChoiceOkCancel_(string message, string caption = "Question")
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }
    }
}
