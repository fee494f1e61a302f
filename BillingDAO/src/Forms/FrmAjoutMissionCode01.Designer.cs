namespace BillingDAO.Forms
{
    partial class FrmAjoutMissionCode01 : System.Windows.Forms.Form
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
            this.cmdAideCodeProduit = new System.Windows.Forms.Button();
            this.txtLibelleActivite = new System.Windows.Forms.TextBox();
            this.lblLibelleActivite = new System.Windows.Forms.Label();
            this.txtCodeActivite = new System.Windows.Forms.TextBox();
            this.lblCodeActivite = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdAideCodeProduit
            // 
            this.cmdAideCodeProduit.Location = new System.Drawing.Point(215, 102);
            this.cmdAideCodeProduit.Name = "cmdAideCodeProduit";
            this.cmdAideCodeProduit.Size = new System.Drawing.Size(24, 19);
            this.cmdAideCodeProduit.TabIndex = 92;
            this.cmdAideCodeProduit.Text = "?";
            this.cmdAideCodeProduit.UseVisualStyleBackColor = true;
            // 
            // txtLibelleActivite
            // 
            this.txtLibelleActivite.AcceptsReturn = true;
            this.txtLibelleActivite.BackColor = System.Drawing.SystemColors.Window;
            this.txtLibelleActivite.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLibelleActivite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLibelleActivite.Location = new System.Drawing.Point(42, 40);
            this.txtLibelleActivite.MaxLength = 0;
            this.txtLibelleActivite.Name = "txtLibelleActivite";
            this.txtLibelleActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLibelleActivite.Size = new System.Drawing.Size(261, 20);
            this.txtLibelleActivite.TabIndex = 90;
            // 
            // lblLibelleActivite
            // 
            this.lblLibelleActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblLibelleActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLibelleActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLibelleActivite.Location = new System.Drawing.Point(39, 17);
            this.lblLibelleActivite.Name = "lblLibelleActivite";
            this.lblLibelleActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLibelleActivite.Size = new System.Drawing.Size(264, 20);
            this.lblLibelleActivite.TabIndex = 96;
            this.lblLibelleActivite.Text = "Libellé";
            // 
            // txtCodeActivite
            // 
            this.txtCodeActivite.AcceptsReturn = true;
            this.txtCodeActivite.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodeActivite.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCodeActivite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodeActivite.Location = new System.Drawing.Point(42, 101);
            this.txtCodeActivite.MaxLength = 0;
            this.txtCodeActivite.Name = "txtCodeActivite";
            this.txtCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodeActivite.Size = new System.Drawing.Size(158, 20);
            this.txtCodeActivite.TabIndex = 91;
            // 
            // lblCodeActivite
            // 
            this.lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodeActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeActivite.Location = new System.Drawing.Point(39, 78);
            this.lblCodeActivite.Name = "lblCodeActivite";
            this.lblCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCodeActivite.Size = new System.Drawing.Size(264, 20);
            this.lblCodeActivite.TabIndex = 95;
            this.lblCodeActivite.Text = "Code";
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(198, 149);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 94;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(30, 149);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 93;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmAjoutMissionCode01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 195);
            this.Controls.Add(this.cmdAideCodeProduit);
            this.Controls.Add(this.txtLibelleActivite);
            this.Controls.Add(this.lblLibelleActivite);
            this.Controls.Add(this.txtCodeActivite);
            this.Controls.Add(this.lblCodeActivite);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmAjoutMissionCode01";
            this.Text = "Création d\'un libellé de mission";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal System.Windows.Forms.Button cmdAideCodeProduit;
        public System.Windows.Forms.TextBox txtLibelleActivite;
        public System.Windows.Forms.Label lblLibelleActivite;
        public System.Windows.Forms.TextBox txtCodeActivite;
        public System.Windows.Forms.Label lblCodeActivite;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
    }
}
