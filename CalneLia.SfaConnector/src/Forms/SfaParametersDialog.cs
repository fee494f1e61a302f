/*
 * Edits the connector's settings in a modal dialog with a free-text profile box and an editable
 * folder-group box. The presenter loads the groups and Parameters and shows the dialog. On OK it
 * reads Parameters back, and while they fail validation it calls ShowErrors and shows the dialog
 * again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>The connector's settings: profile of the users it creates and group of the folders it creates.</summary>
    internal class SfaParametersDialog : Form, ISfaParametersView
    {
        private readonly TextBox profile = new TextBox { Left = 160, Top = 15, Width = 220 };
        /// <summary>
        /// Keeps the default DropDown style, unlike the client creation dialog, so any typed text
        /// is accepted as the group, not only a listed one.
        /// </summary>
        private readonly ComboBox folderGroup = new ComboBox { Left = 160, Top = 45, Width = 220 };

        public SfaParametersDialog()
        {
            Text = "Sage for Accountants";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(400, 120);
            var ok = new Button { Text = "OK", Left = 220, Top = 85, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Annuler", Left = 305, Top = 85, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Profil des utilisateurs", Left = 10, Top = 18, Width = 145 }, profile,
                new Label { Text = "Groupe des dossiers", Left = 10, Top = 48, Width = 145 }, folderGroup,
                ok, cancel
            });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public SfaParameters Parameters
        {
            // Builds a new object from the current texts on every read. An empty box gives an
            // empty string, not null.
            get { return new SfaParameters { DefaultUserProfile = profile.Text, DefaultFolderGroup = folderGroup.Text }; }
            // A null value empties both boxes.
            set { profile.Text = value?.DefaultUserProfile; folderGroup.Text = value?.DefaultFolderGroup; }
        }

        public IEnumerable<string> FolderGroups
        {
            set { folderGroup.Items.Clear(); folderGroup.Items.AddRange(value.Cast<object>().ToArray()); }
        }

        public bool ShowDialog(IWin32Window owner)
        {
            return base.ShowDialog(owner) == DialogResult.OK;
        }

        public void ShowErrors(IEnumerable<string> errors)
        {
            // Puts all messages in a single warning box, one per line, owned by this dialog and
            // titled with its caption.
            MessageBox.Show(this, string.Join("\n", errors), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
