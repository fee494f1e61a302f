/*
 * Asks for one value in a modal dialog whose kind decides whether a browse button appears, which
 * chooser it opens and whether an integer is required. OK runs the checks and closes the dialog
 * only when they pass, while Cancel or Esc closes it at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.MireVan.Forms.Archiving
{
    /// <summary>
    /// The archiving settings' input dialog: a message, a text box (with a folder or file chooser for
    /// the path kinds), OK and Cancel. ShowDialogBox gives the value entered, or an empty text when
    /// cancelled; a mandatory value must be entered (or cancelled).
    /// </summary>
    public class InputBox : Form
    {
        private readonly EnumInputBox kind;
        private readonly Label messageLabel = new Label { AutoSize = false, Location = new Point(12, 12), Size = new Size(460, 60) };
        private readonly TextBox valueTextBox = new TextBox { Location = new Point(12, 80), Size = new Size(380, 20) };
        private readonly Button browseButton = new Button { Text = "...", Location = new Point(400, 78), Size = new Size(72, 23) };
        private readonly Button okButton = new Button { Text = "OK", Location = new Point(316, 112), Size = new Size(75, 23) };
        /// <summary>
        /// Only Cancel carries a DialogResult. OK has none, so the dialog stays open until
        /// OkButton_Click sets one.
        /// </summary>
        private readonly Button cancelButton = new Button { Text = "Annuler", Location = new Point(397, 112), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };

        public InputBox(string title, EnumInputBox kind)
        {
            this.kind = kind;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(484, 147);
            browseButton.Visible = kind == EnumInputBox.ChoicePath || kind == EnumInputBox.ChoicePathUncNotDosinact || kind == EnumInputBox.ChoicePathFileName;
            browseButton.Click += BrowseButton_Click;
            okButton.Click += OkButton_Click;
            Controls.AddRange(new Control[] { messageLabel, valueTextBox, browseButton, okButton, cancelButton });
            // Enter clicks OK, so the same checks run; Esc clicks Cancel.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public bool IsMandatoryValue { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>
        /// A null DefaultValue starts the box empty. The result is trimmed, so "  12 " gives "12",
        /// and cancelling and an empty entry both give an empty text.
        /// </summary>
        public string ShowDialogBox(string message)
        {
            messageLabel.Text = message;
            valueTextBox.Text = DefaultValue ?? string.Empty;
            return ShowDialog() == DialogResult.OK ? valueTextBox.Text.Trim() : string.Empty;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            var value = valueTextBox.Text.Trim();
            int number;
            // The mandatory check comes first. An empty value then skips the number check, so an
            // integer box that is not mandatory may be left empty.
            if (IsMandatoryValue && value.Length == 0)
            {
                MessageBox.Show(this, "Une valeur est obligatoire.", Text);
                return;
            }
            // int.TryParse rejects "1.5" and any value outside the int range, such as
            // "3000000000".
            if (kind == EnumInputBox.EnterValueNumericInteger && value.Length > 0 && !int.TryParse(value, out number))
            {
                MessageBox.Show(this, "Saisissez un nombre entier.", Text);
                return;
            }
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            // The file kind opens a file chooser and the other path kinds a folder chooser, each
            // starting from the current text; cancelling the chooser leaves the text as it was.
            if (kind == EnumInputBox.ChoicePathFileName)
            {
                using (var dialog = new OpenFileDialog { FileName = valueTextBox.Text })
                    if (dialog.ShowDialog(this) == DialogResult.OK) valueTextBox.Text = dialog.FileName;
            }
            else
            {
                using (var dialog = new FolderBrowserDialog { SelectedPath = valueTextBox.Text })
                    if (dialog.ShowDialog(this) == DialogResult.OK) valueTextBox.Text = dialog.SelectedPath;
            }
        }
    }
}
