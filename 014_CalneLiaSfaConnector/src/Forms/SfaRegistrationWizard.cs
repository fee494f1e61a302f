using System;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Inscription du site à Sage for Accountants: the user confirms, or cancels.</summary>
    internal class SfaRegistrationWizard : Form, ISfaRegistrationView
    {
        public event EventHandler Confirmed;

        public SfaRegistrationWizard()
        {
            Text = "Inscription du site à Sage for Accountants";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(400, 100);
            var ok = new Button { Text = "OK", Left = 220, Top = 65, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Annuler", Left = 305, Top = 65, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Voulez-vous inscrire le site ?", Left = 10, Top = 20, Width = 380 }, ok, cancel });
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
