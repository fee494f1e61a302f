/*
 * Shows a fixed-size sign-in window with a name box and a masked password box. OK and Enter call
 * SignIn, which asks the site to connect with the trimmed name and the password. On success it
 * sets DialogResult to OK, which closes a modal dialog. On failure it shows a stop message and
 * leaves the window open for another try. Cancel and Escape close it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Forms
{
    /// <summary>
    /// The sign-in window: the collaborator's name and password, checked by the site. OK closes it
    /// once signed in; Cancel closes it without.
    /// </summary>
    public class LoginDialog : WWindow
    {
        private readonly WText userText = new WText { Left = 120, Top = 20, Width = 200 };
        private readonly WText passwordText = new WText { Left = 120, Top = 55, Width = 200, UseSystemPasswordChar = true };

        public LoginDialog(App app)
        {
            Text = "Connexion";
            Icon = Properties.Resources.App;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(350, 140);

            var okButton = new Button { Text = "OK", Left = 160, Top = 95, Width = 75 };
            // Only Cancel carries a DialogResult on the button itself; OK has none, so a click
            // that fails to sign in does not close the window.
            var cancelButton = new Button { Text = "Annuler", Left = 245, Top = 95, Width = 75, DialogResult = DialogResult.Cancel };
            okButton.Click += (s, e) => SignIn();
            Controls.Add(new WLabel { Text = "Collaborateur", Left = 20, Top = 23, AutoSize = true });
            Controls.Add(new WLabel { Text = "Mot de passe", Left = 20, Top = 58, AutoSize = true });
            Controls.AddRange(new Control[] { userText, passwordText, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// UserName and Password read and write the text boxes directly, so a caller can fill them
        /// in before the window is shown.
        /// </summary>
        public string UserName
        {
            get => userText.Text;
            set => userText.Text = value;
        }

        public string Password
        {
            get => passwordText.Text;
            set => passwordText.Text = value;
        }

        /// <summary>Signs in with the typed name and password; the window closes with OK when it works.</summary>
        public bool SignIn()
        {
            // Only the name is trimmed; the password goes to the site exactly as typed, spaces
            // included.
            if (SiteCoala.siteCoalaClass.Connecter(UserName.Trim(), Password))
            {
                DialogResult = DialogResult.OK;
                return true;
            }
            CoalaCommonDialog.MessageStop_("Collaborateur ou mot de passe incorrect.", "Connexion");
            return false;
        }
    }
}
