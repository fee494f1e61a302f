using System;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Activation de Sage for Accountants: the user confirms, or cancels.</summary>
    internal class SfaActivationWizard : Form, ISfaActivationView
    {
        public event EventHandler Confirmed;

        public SfaActivationWizard()
        {
            Text = "Activation de Sage for Accountants";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(400, 100);
            var ok = new Button { Text = "OK", Left = 220, Top = 65, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Annuler", Left = 305, Top = 65, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Voulez-vous activer le site ?", Left = 10, Top = 20, Width = 380 }, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void OpenDialog(IWin32Window owner)
        {
            if (ShowDialog(owner) == DialogResult.OK)
                Confirmed?.Invoke(this, EventArgs.Empty);
        }
    }
}
