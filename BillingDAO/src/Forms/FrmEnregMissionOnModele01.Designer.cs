namespace BillingDAO.Forms
{
    partial class FrmEnregMissionOnModele01
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.chkAvecListeActivitesBudget = new System.Windows.Forms.CheckBox();
            this.chkAvecAttributsDuBudget = new System.Windows.Forms.CheckBox();
            this.txtDureeModele = new System.Windows.Forms.MaskedTextBox();
            this.lblTxtDureeModele = new System.Windows.Forms.Label();
            this.lblCodeActivite = new System.Windows.Forms.Label();
            this.txtNomModele = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.Panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(247, 165);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(79, 165);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel3
            // 
            this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.chkAvecListeActivitesBudget);
            this.Panel3.Controls.Add(this.chkAvecAttributsDuBudget);
            this.Panel3.Controls.Add(this.txtDureeModele);
            this.Panel3.Controls.Add(this.lblTxtDureeModele);
            this.Panel3.Controls.Add(this.lblCodeActivite);
            this.Panel3.Controls.Add(this.txtNomModele);
            this.Panel3.Controls.Add(this.Label20);
            this.Panel3.Location = new System.Drawing.Point(17, 12);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(418, 138);
            this.Panel3.TabIndex = 3;
            // 
            // chkAvecListeActivitesBudget
            // 
            this.chkAvecListeActivitesBudget.AutoSize = true;
            this.chkAvecListeActivitesBudget.Checked = true;
            this.chkAvecListeActivitesBudget.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecListeActivitesBudget.Location = new System.Drawing.Point(20, 108);
            this.chkAvecListeActivitesBudget.Name = "chkAvecListeActivitesBudget";
            this.chkAvecListeActivitesBudget.Size = new System.Drawing.Size(283, 17);
            this.chkAvecListeActivitesBudget.TabIndex = 6;
            this.chkAvecListeActivitesBudget.Text = "Avec la liste d'activités budget des temps de la mission";
            this.chkAvecListeActivitesBudget.UseVisualStyleBackColor = true;
            // 
            // chkAvecAttributsDuBudget
            // 
            this.chkAvecAttributsDuBudget.AutoSize = true;
            this.chkAvecAttributsDuBudget.Checked = true;
            this.chkAvecAttributsDuBudget.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecAttributsDuBudget.Location = new System.Drawing.Point(20, 86);
            this.chkAvecAttributsDuBudget.Name = "chkAvecAttributsDuBudget";
            this.chkAvecAttributsDuBudget.Size = new System.Drawing.Size(257, 17);
            this.chkAvecAttributsDuBudget.TabIndex = 5;
            this.chkAvecAttributsDuBudget.Text = "Avec les attributs budget des temps de la mission";
            this.chkAvecAttributsDuBudget.UseVisualStyleBackColor = true;
            // 
            // txtDureeModele
            // 
            this.txtDureeModele.Location = new System.Drawing.Point(295, 60);
            this.txtDureeModele.Mask = "99";
            this.txtDureeModele.Name = "txtDureeModele";
            this.txtDureeModele.Size = new System.Drawing.Size(27, 20);
            this.txtDureeModele.TabIndex = 4;
            // 
            // lblTxtDureeModele
            // 
            this.lblTxtDureeModele.BackColor = System.Drawing.SystemColors.Control;
            this.lblTxtDureeModele.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTxtDureeModele.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTxtDureeModele.Location = new System.Drawing.Point(17, 63);
            this.lblTxtDureeModele.Name = "lblTxtDureeModele";
            this.lblTxtDureeModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTxtDureeModele.Size = new System.Drawing.Size(272, 20);
            this.lblTxtDureeModele.TabIndex = 3;
            this.lblTxtDureeModele.Text = "Durée type du modèle pour les budgets (mois)";
            // 
            // lblCodeActivite
            // 
            this.lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodeActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeActivite.Location = new System.Drawing.Point(17, 37);
            this.lblCodeActivite.Name = "lblCodeActivite";
            this.lblCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCodeActivite.Size = new System.Drawing.Size(135, 20);
            this.lblCodeActivite.TabIndex = 1;
            this.lblCodeActivite.Text = "Nom modèle";
            // 
            // txtNomModele
            // 
            this.txtNomModele.AcceptsReturn = true;
            this.txtNomModele.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomModele.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomModele.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomModele.Location = new System.Drawing.Point(192, 34);
            this.txtNomModele.MaxLength = 0;
            this.txtNomModele.Name = "txtNomModele";
            this.txtNomModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomModele.Size = new System.Drawing.Size(188, 20);
            this.txtNomModele.TabIndex = 2;
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(3, 9);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(153, 13);
            this.Label20.TabIndex = 0;
            this.Label20.Text = "Enregistrement du modèle";
            // 
            // FrmEnregMissionOnModele01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 207);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel3);
            this.Name = "FrmEnregMissionOnModele01";
            this.Text = "Enregistrement comme modèle de la mission";
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Panel Panel3;
        internal System.Windows.Forms.CheckBox chkAvecListeActivitesBudget;
        internal System.Windows.Forms.CheckBox chkAvecAttributsDuBudget;
        internal System.Windows.Forms.MaskedTextBox txtDureeModele;
        public System.Windows.Forms.Label lblTxtDureeModele;
        public System.Windows.Forms.Label lblCodeActivite;
        public System.Windows.Forms.TextBox txtNomModele;
        internal System.Windows.Forms.Label Label20;
    }
}
