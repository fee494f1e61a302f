/*
 * Shows a client's name and a list of folder groups to pick from. The presenter sets ClientName
 * and FolderGroups, then preselects FolderGroup, and reads the selection back once ShowDialog
 * returns true. That happens only when Créer or Enter closes the dialog with OK.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Asks the folder group of a cloud client's new folder.</summary>
    internal class SfaClientCreationDialog : Form, ISfaClientCreationView
    {
        private readonly Label client = new Label { Left = 10, Top = 12, Width = 380 };
        /// <summary>
        /// DropDownList lets the user pick a listed group only, or leave none selected.
        /// </summary>
        private readonly ComboBox folderGroup = new ComboBox { Left = 160, Top = 45, Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };

        public SfaClientCreationDialog()
        {
            Text = "Sage for Accountants - création du dossier";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(400, 120);
            var ok = new Button { Text = "Créer", Left = 220, Top = 85, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Annuler", Left = 305, Top = 85, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { client, new Label { Text = "Groupe du dossier", Left = 10, Top = 48, Width = 145 }, folderGroup, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string ClientName
        {
            set { client.Text = value; }
        }

        public IEnumerable<string> FolderGroups
        {
            // Replaces the whole list and drops any earlier selection, so FolderGroup has to be
            // set after this.
            set { folderGroup.Items.Clear(); folderGroup.Items.AddRange(value.Cast<object>().ToArray()); }
        }

        public string FolderGroup
        {
            get { return folderGroup.SelectedItem as string; }
            // Only a value found in the list selects it. Once the list has just been refilled, an
            // unknown or null value leaves nothing selected, and the getter returns null.
            set { folderGroup.SelectedItem = value; }
        }

        public bool ShowDialog(IWin32Window owner)
        {
            // True only when the dialog closed with OK. Annuler, Escape and the close box all give
            // false.
            return base.ShowDialog(owner) == DialogResult.OK;
        }
    }
}
