namespace BillingDAO.Forms
{
    partial class FrmAjoutMissionMillesime01 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        //Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.txtNewMillesime = new System.Windows.Forms.TextBox();
            this.lblLibelleActivite = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtNewMillesime
            // 
            this.txtNewMillesime.AcceptsReturn = true;
            this.txtNewMillesime.BackColor = System.Drawing.SystemColors.Window;
            this.txtNewMillesime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNewMillesime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNewMillesime.Location = new System.Drawing.Point(128, 17);
            this.txtNewMillesime.MaxLength = 0;
            this.txtNewMillesime.Name = "txtNewMillesime";
            this.txtNewMillesime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNewMillesime.Size = new System.Drawing.Size(155, 20);
            this.txtNewMillesime.TabIndex = 97;
            // 
            // lblLibelleActivite
            // 
            this.lblLibelleActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblLibelleActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLibelleActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLibelleActivite.Location = new System.Drawing.Point(39, 17);
            this.lblLibelleActivite.Name = "lblLibelleActivite";
            this.lblLibelleActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLibelleActivite.Size = new System.Drawing.Size(76, 20);
            this.lblLibelleActivite.TabIndex = 100;
            this.lblLibelleActivite.Text = "Millésime";
            this.lblLibelleActivite.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(192, 73);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 99;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(24, 73);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 98;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmAjoutMissionMillesime01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 119);
            this.Controls.Add(this.txtNewMillesime);
            this.Controls.Add(this.lblLibelleActivite);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmAjoutMissionMillesime01";
            this.Text = "Création d\'un millésime";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public System.Windows.Forms.TextBox txtNewMillesime;
        public System.Windows.Forms.Label lblLibelleActivite;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
    }
}
