/*
 * Shows a fixed-size modal notice with an error line and OK and Annuler buttons. OK does not close
 * the dialog by itself: it raises Confirmed, and the dialog closes with OK only when no handler
 * set Cancel. A handler can therefore refuse, call ShowError and leave the dialog open.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Activation de Sage for Accountants: the user confirms that the site's companies become cloud clients, or cancels.</summary>
    internal class SfaActivationWizard : Form, ISfaActivationView
    {
        private readonly Label error = new Label { Name = "error", Left = 10, Top = 45, Width = 380, Height = 30, ForeColor = System.Drawing.Color.Red };

        /// <summary>
        /// Raised by OK only. A handler that sets e.Cancel keeps the dialog open. With no handler,
        /// the dialog closes with OK.
        /// </summary>
        public event CancelEventHandler Confirmed;

        public SfaActivationWizard()
        {
            Text = "Activation de Sage for Accountants";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(400, 110);
            var ok = new Button { Name = "ok", Text = "OK", Left = 220, Top = 80 };
            var cancel = new Button { Text = "Annuler", Left = 305, Top = 80, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                var args = new CancelEventArgs();
                Confirmed?.Invoke(this, args);
                if (!args.Cancel) DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { new Label { Text = "Les dossiers du site vont être créés dans Sage for Accountants.", Left = 10, Top = 15, Width = 380 }, error, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void ShowError(string message)
        {
            error.Text = message;
        }

        public void OpenDialog(IWin32Window owner)
        {
            // The dialog result is discarded, so callers learn of a confirmation only through
            // Confirmed.
            ShowDialog(owner);
        }
    }
}
