using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmExportExcel01 : Form
    {
        internal Button cmdAnnuler;
        internal Button cmdValider;


        public ToolTip ToolTip1;
        public Button cmdChoixPathXls;
        public TextBox txtPathXls;
        public TextBox txtNomFichierXls;
        public Label lblPathMdb;
        public Label lblTableACopier;



        //Required by the Windows Form Designer
        private IContainer components;


        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                    new System.ComponentModel.ComponentResourceManager(
                            typeof(FrmExportExcel01));
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            cmdChoixPathXls = new System.Windows.Forms.Button();
            txtPathXls = new System.Windows.Forms.TextBox();
            txtNomFichierXls = new System.Windows.Forms.TextBox();
            lblPathMdb = new System.Windows.Forms.Label();
            lblTableACopier = new System.Windows.Forms.Label();
            cmdAnnuler = new System.Windows.Forms.Button();
            cmdValider = new System.Windows.Forms.Button();
            SuspendLayout();
            //
            //cmdChoixPathXls
            //
            cmdChoixPathXls.BackColor = System.Drawing.SystemColors.Control;
            cmdChoixPathXls.Cursor = System.Windows.Forms.Cursors.Default;
            cmdChoixPathXls.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChoixPathXls.Location = new System.Drawing.Point(504, 24);
            cmdChoixPathXls.Name = "cmdChoixPathXls";
            cmdChoixPathXls.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdChoixPathXls.Size = new System.Drawing.Size(17, 17);
            cmdChoixPathXls.TabIndex = 1;
            cmdChoixPathXls.Text = "...";
            cmdChoixPathXls.UseVisualStyleBackColor = false;

            //
            //txtPathXls
            //
            txtPathXls.AcceptsReturn = true;
            txtPathXls.BackColor = System.Drawing.SystemColors.Window;
            txtPathXls.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtPathXls.ForeColor = System.Drawing.SystemColors.WindowText;
            txtPathXls.Location = new System.Drawing.Point(112, 24);
            txtPathXls.MaxLength = 0;
            txtPathXls.Name = "txtPathXls";
            txtPathXls.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtPathXls.Size = new System.Drawing.Size(385, 19);
            txtPathXls.TabIndex = 0;
            //
            //txtNomFichierXls
            //
            txtNomFichierXls.AcceptsReturn = true;
            txtNomFichierXls.BackColor = System.Drawing.SystemColors.Window;
            txtNomFichierXls.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNomFichierXls.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNomFichierXls.Location = new System.Drawing.Point(112, 48);
            txtNomFichierXls.MaxLength = 0;
            txtNomFichierXls.Name = "txtNomFichierXls";
            txtNomFichierXls.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNomFichierXls.Size = new System.Drawing.Size(273, 19);
            txtNomFichierXls.TabIndex = 2;
            //
            //lblPathMdb
            //
            lblPathMdb.BackColor = System.Drawing.SystemColors.Control;
            lblPathMdb.Cursor = System.Windows.Forms.Cursors.Default;
            lblPathMdb.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPathMdb.Location = new System.Drawing.Point(16, 24);
            lblPathMdb.Name = "lblPathMdb";
            lblPathMdb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblPathMdb.Size = new System.Drawing.Size(81, 17);
            lblPathMdb.TabIndex = 4;
            lblPathMdb.Text = "Chemin";
            //
            //lblTableACopier
            //
            lblTableACopier.BackColor = System.Drawing.SystemColors.Control;
            lblTableACopier.Cursor = System.Windows.Forms.Cursors.Default;
            lblTableACopier.ForeColor = System.Drawing.SystemColors.ControlText;
            lblTableACopier.Location = new System.Drawing.Point(16, 48);
            lblTableACopier.Name = "lblTableACopier";
            lblTableACopier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblTableACopier.Size = new System.Drawing.Size(89, 17);
            lblTableACopier.TabIndex = 3;
            lblTableACopier.Text = "Nom du fichier";
            //
            //cmdAnnuler
            //
            cmdAnnuler.Location = new System.Drawing.Point(296, 89);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 6;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            //
            //cmdValider
            //
            cmdValider.Location = new System.Drawing.Point(128, 89);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 5;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            //
            //frmExportExcel01
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(558, 133);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            Controls.Add(cmdChoixPathXls);
            Controls.Add(txtPathXls);
            Controls.Add(txtNomFichierXls);
            Controls.Add(lblPathMdb);
            Controls.Add(lblTableACopier);
            Cursor = System.Windows.Forms.Cursors.Default;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Location = new System.Drawing.Point(4, 23);
            Name = "frmExportExcel01";
            RightToLeft = System.Windows.Forms.RightToLeft.No;
            Text = "Export vers Excel : chemin et nom de fichier";
            ResumeLayout(false);
        }
    }
}
