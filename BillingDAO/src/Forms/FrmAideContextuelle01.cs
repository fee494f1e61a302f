/*
 * Shows a read-only, multiline help text that the caller supplies through aszContenuAide before
 * the form is shown; the Load handler copies it into the text box and puts focus on the OK button.
 * The user can copy the whole text to the clipboard, or close the form with the OK button or by
 * pressing any key while the OK button or the text box has focus.
 */
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmAideContextuelle01 : Form
    {

        /// <summary>
        /// Read only once, in the Load handler, so it must be set before the form is shown; later
        /// changes are not displayed.
        /// </summary>
        public string aszContenuAide;

        public FrmAideContextuelle01()
        {
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            Load += FrmAideContextuelle01_Load;
            cmdCopyClipboard.Click += cmdCopyClipboard_Click;
            cmdCopyClipboard.MouseHover += cmdCopyClipboard_MouseHover;
            cmdQuitter.Click += cmdQuitter_Click;
            cmdQuitter.KeyDown += cmdQuitter_KeyDown;
            txtContenuAide.KeyDown += txtContenuAide_KeyDown;
        }

        private void FrmAideContextuelle01_Load(object sender, EventArgs e)
        {
            txtContenuAide.Text = aszContenuAide;
            // Focus starts on OK, so the first key press reaches cmdQuitter_KeyDown and closes the
            // form.
            cmdQuitter.Select();
        }

        // ======================================================================================================
        
        private void AbortAndCloseForm()
        {
            this.Close();
        }

        private void cmdCopyClipboard_Click(object sender, EventArgs e)
        {
            // Copies the full text, whatever part of it is selected.
            Clipboard.SetText(txtContenuAide.Text);
        }

        private void infoBulleButtonCopyClipboard(object sender, EventArgs e)
        {
            // A new balloon tooltip with a 150 ms automatic delay is built on each hover and
            // attached to the hovered control.
            ToolTip toolTip1 = new ToolTip() { IsBalloon = true, ToolTipTitle = "Copier vers le presse-papier", AutomaticDelay = 150 };
            toolTip1.SetToolTip(((Control)sender), "Copier le contenu de l'aide vers le presse-papier");
        }

        private void cmdCopyClipboard_MouseHover(object sender, EventArgs e)
        {
            infoBulleButtonCopyClipboard(sender, e);
        }

        private void cmdQuitter_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { AbortAndCloseForm(); }
        }

        private void cmdQuitter_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key closes the form, not only Escape or Enter.
            AbortAndCloseForm();
        }

        private void txtContenuAide_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed in the read-only text box also closes the form.
            AbortAndCloseForm();
        }

    }
}
