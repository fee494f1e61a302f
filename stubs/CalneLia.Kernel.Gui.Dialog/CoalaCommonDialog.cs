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
        /// <summary>Each message is also written to the standard error, so runs without a screen can be followed.</summary>
        private static void Trace(string kind, string caption, string message)
        {
            Console.Error.WriteLine("[" + kind + "] " + caption + ": " + message);
        }

        public static void MessageInfo_(string message, string caption = "Information")
        {
            Trace("MessageInfo_", caption, message);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void MessageStop_(string message, string caption = "Erreur")
        {
            Trace("MessageStop_", caption, message);
            MessageBox.Show(message, caption ?? "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public static void MessageStop_(string message, string caption, IWin32Window owner)
        {
            Trace("MessageStop_", caption, message);
            MessageBox.Show(owner, message, caption ?? "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public static void MessageWarning_(string message, string caption = "Attention")
        {
            Trace("MessageWarning_", caption, message);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void MessageExclam_(string message, string caption = "Attention")
        {
            Trace("MessageExclam_", caption, message);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static DialogResult Show(string message, string caption = null)
        {
            Trace("Show", caption, message);
            return MessageBox.Show(message, caption);
        }

        public static bool ChoiceYesNo_(string message, string caption = "Question")
        {
            Trace("ChoiceYesNo_", caption, message);
            return MessageBox.Show(message, caption ?? "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>Yes/No question; the default button is Yes when defaultYes, else No.</summary>
        public static bool ChoiceYesNo_(string message, string caption, bool defaultYes)
        {
            Trace("ChoiceYesNo_", caption, message);
            return MessageBox.Show(message, caption ?? "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultYes ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        public static void MessageInfo_(string message, string caption, IWin32Window owner)
        {
            Trace("MessageInfo_", caption, message);
            MessageBox.Show(owner, message, caption ?? "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void MessageExclam_(string message, string caption, IWin32Window owner)
        {
            Trace("MessageExclam_", caption, message);
            MessageBox.Show(owner, message, caption ?? "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>Yes, No or Cancel (null); with the flag, Yes is the default button.</summary>
        public static bool? ChoiceYesNoCancel(string message, string caption = "Question", bool defaultYes = true)
        {
            Trace("ChoiceYesNoCancel", caption, message);
            var answer = MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, defaultYes ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2);
            return answer == DialogResult.Cancel ? (bool?)null : answer == DialogResult.Yes;
        }

        public static bool ChoiceOkCancel_(string message, string caption = "Question")
        {
            Trace("ChoiceOkCancel_", caption, message);
            return MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>Asks the user for a text: the text typed, or null when the dialog is cancelled.</summary>
        public static string Request_(string prompt)
        {
            using (var form = new Form { Text = Application.ProductName, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, Width = 360, Height = 140, MinimizeBox = false, MaximizeBox = false })
            {
                var label = new Label { Text = prompt, Left = 10, Top = 10, Width = 330 };
                var box = new TextBox { Left = 10, Top = 32, Width = 330 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 184, Top = 62 };
                var cancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Left = 265, Top = 62 };
                form.Controls.AddRange(new Control[] { label, box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }

        /// <summary>Asks for a text, showing the initial answer; null when cancelled.</summary>
        public static string Request_initialAnswer_(string message, string initialAnswer)
        {
            Trace("Request_initialAnswer_", "", message);
            using (var form = new Form { Text = Application.ProductName, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(360, 100), MinimizeBox = false, MaximizeBox = false })
            {
                var label = new Label { Text = message, Location = new Point(10, 10), AutoSize = true };
                var text = new TextBox { Text = initialAnswer, Location = new Point(10, 35), Width = 340 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 65) };
                var cancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Location = new Point(275, 65) };
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? text.Text : null;
            }
        }

        /// <summary>Asks to choose one of the items; null when cancelled.</summary>
        public static string Choice_inList_(string message, System.Collections.ArrayList items)
        {
            Trace("Choice_inList_", "", message);
            using (var form = new Form { Text = Application.ProductName, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(360, 250), MinimizeBox = false, MaximizeBox = false })
            {
                var label = new Label { Text = message, Location = new Point(10, 10), AutoSize = true };
                var list = new ListBox { Location = new Point(10, 35), Size = new Size(340, 175) };
                foreach (var item in items) list.Items.Add(item);
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 215) };
                var cancel = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Location = new Point(275, 215) };
                form.Controls.AddRange(new Control[] { label, list, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? list.SelectedItem?.ToString() : null;
            }
        }
    }
}
