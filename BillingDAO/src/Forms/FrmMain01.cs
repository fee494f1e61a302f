using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    /// <summary>
    /// The status window of a billing job: lblCompteur shows how far the job has gone.
    /// </summary>
    public class FrmMain01 : Form
    {
        public Label lblCompteur;

        public FrmMain01()
        {
            this.lblCompteur = new Label();
            this.SuspendLayout();
            this.lblCompteur.Dock = DockStyle.Fill;
            this.lblCompteur.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCompteur.Name = "lblCompteur";
            this.ClientSize = new Size(420, 90);
            this.Controls.Add(this.lblCompteur);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FrmMain01";
            this.ResumeLayout(false);
        }
    }
}
