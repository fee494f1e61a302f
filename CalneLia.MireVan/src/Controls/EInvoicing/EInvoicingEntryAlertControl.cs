/*
 * Builds a fixed-height row from docked child controls. Each property reads or writes a child
 * control directly, and ticks of the approval box are raised again as this control's
 * CheckedChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.MireVan.Controls.EInvoicing
{
    /// <summary>
    /// One alert or error of an invoice entry: its image, where it stands, its text and help, and
    /// a box to approve it when it is an alert.
    /// </summary>
    public class EInvoicingEntryAlertControl : UserControl
    {
        /// <summary>
        /// The fixed widths of 32, 80 and 90 pixels for the image, the location and the box leave
        /// the rest of the row to the text panel.
        /// </summary>
        private readonly PictureBox typePictureBox = new PictureBox { Dock = DockStyle.Left, Width = 32, SizeMode = PictureBoxSizeMode.CenterImage };
        private readonly Label locationLabel = new Label { Dock = DockStyle.Left, Width = 80, TextAlign = ContentAlignment.MiddleLeft };
        private readonly CheckBox approvedCheckBox = new CheckBox { Dock = DockStyle.Right, Width = 90, Text = "Approuver" };
        private readonly Label descriptionLabel = new Label { Dock = DockStyle.Top, AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private readonly Label help1Label = new Label { Dock = DockStyle.Top, AutoSize = true };
        private readonly Label help2Label = new Label { Dock = DockStyle.Top, AutoSize = true };

        public EInvoicingEntryAlertControl()
        {
            // Controls are added in the reverse of their on-screen order because docking is laid
            // out from the last added to the first. The picture takes the left edge first, then
            // the location, then the box takes the right edge, and the text panel, added first,
            // fills what is left. In the same way, inside the panel the description ends up on
            // top, with help 1 and help 2 below it.
            var textPanel = new Panel { Dock = DockStyle.Fill };
            textPanel.Controls.Add(help2Label);
            textPanel.Controls.Add(help1Label);
            textPanel.Controls.Add(descriptionLabel);
            Controls.Add(textPanel);
            Controls.Add(approvedCheckBox);
            Controls.Add(locationLabel);
            Controls.Add(typePictureBox);
            Height = 60;
            // The sender becomes this control rather than the inner box, so handlers can tell
            // which alert row changed.
            approvedCheckBox.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
        }

        public event EventHandler CheckedChanged;

        public string Description { get => descriptionLabel.Text; set => descriptionLabel.Text = value; }

        public string Help1 { get => help1Label.Text; set => help1Label.Text = value; }

        public string Help2 { get => help2Label.Text; set => help2Label.Text = value; }

        public string LocationText { get => locationLabel.Text; set => locationLabel.Text = value; }

        public Image TypeImage { get => typePictureBox.Image; set => typePictureBox.Image = value; }

        /// <summary>Only an alert can be approved: for an error the box is hidden.</summary>
        public bool Checkable { get => approvedCheckBox.Visible; set => approvedCheckBox.Visible = value; }

        public bool Checked { get => approvedCheckBox.Checked; set => approvedCheckBox.Checked = value; }
    }
}
