namespace BillingDAO.Forms
{
	partial class FrmValidationDevisLM05
	{
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.GroupBox grpChoixTraitement;
        internal System.Windows.Forms.RadioButton optSelectionnerPropagerCodeStatistique;
        internal System.Windows.Forms.ComboBox dbcChoixCodeStatistique;
        internal System.Windows.Forms.RadioButton optSelectionnerCodeStatistique;
        internal System.Windows.Forms.RadioButton optPropagerCodeStatistique;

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
            this.grpChoixTraitement = new System.Windows.Forms.GroupBox();
            this.optSelectionnerPropagerCodeStatistique = new System.Windows.Forms.RadioButton();
            this.dbcChoixCodeStatistique = new System.Windows.Forms.ComboBox();
            this.optSelectionnerCodeStatistique = new System.Windows.Forms.RadioButton();
            this.optPropagerCodeStatistique = new System.Windows.Forms.RadioButton();
            this.grpChoixTraitement.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(261, 136);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 8;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(93, 136);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 7;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // grpChoixTraitement
            // 
            this.grpChoixTraitement.Controls.Add(this.optSelectionnerPropagerCodeStatistique);
            this.grpChoixTraitement.Controls.Add(this.dbcChoixCodeStatistique);
            this.grpChoixTraitement.Controls.Add(this.optSelectionnerCodeStatistique);
            this.grpChoixTraitement.Controls.Add(this.optPropagerCodeStatistique);
            this.grpChoixTraitement.Location = new System.Drawing.Point(12, 11);
            this.grpChoixTraitement.Name = "grpChoixTraitement";
            this.grpChoixTraitement.Size = new System.Drawing.Size(455, 119);
            this.grpChoixTraitement.TabIndex = 6;
            this.grpChoixTraitement.TabStop = false;
            this.grpChoixTraitement.Text = "Traitement";
            // 
            // optSelectionnerPropagerCodeStatistique
            // 
            this.optSelectionnerPropagerCodeStatistique.AutoSize = true;
            this.optSelectionnerPropagerCodeStatistique.Location = new System.Drawing.Point(11, 42);
            this.optSelectionnerPropagerCodeStatistique.Name = "optSelectionnerPropagerCodeStatistique";
            this.optSelectionnerPropagerCodeStatistique.Size = new System.Drawing.Size(366, 17);
            this.optSelectionnerPropagerCodeStatistique.TabIndex = 1;
            this.optSelectionnerPropagerCodeStatistique.Text = "Sélectionner et propager un code statistique sur les règles de même type";
            this.optSelectionnerPropagerCodeStatistique.UseVisualStyleBackColor = true;
            // 
            // dbcChoixCodeStatistique
            // 
            this.dbcChoixCodeStatistique.FormattingEnabled = true;
            this.dbcChoixCodeStatistique.Location = new System.Drawing.Point(55, 88);
            this.dbcChoixCodeStatistique.Name = "dbcChoixCodeStatistique";
            this.dbcChoixCodeStatistique.Size = new System.Drawing.Size(257, 21);
            this.dbcChoixCodeStatistique.TabIndex = 3;
            this.dbcChoixCodeStatistique.Visible = false;
            // 
            // optSelectionnerCodeStatistique
            // 
            this.optSelectionnerCodeStatistique.AutoSize = true;
            this.optSelectionnerCodeStatistique.Location = new System.Drawing.Point(11, 65);
            this.optSelectionnerCodeStatistique.Name = "optSelectionnerCodeStatistique";
            this.optSelectionnerCodeStatistique.Size = new System.Drawing.Size(281, 17);
            this.optSelectionnerCodeStatistique.TabIndex = 2;
            this.optSelectionnerCodeStatistique.Text = "Sélectionner un code statistique pour la ligne courante";
            this.optSelectionnerCodeStatistique.UseVisualStyleBackColor = true;
            // 
            // optPropagerCodeStatistique
            // 
            this.optPropagerCodeStatistique.AutoSize = true;
            this.optPropagerCodeStatistique.Checked = true;
            this.optPropagerCodeStatistique.Location = new System.Drawing.Point(11, 19);
            this.optPropagerCodeStatistique.Name = "optPropagerCodeStatistique";
            this.optPropagerCodeStatistique.Size = new System.Drawing.Size(385, 17);
            this.optPropagerCodeStatistique.TabIndex = 0;
            this.optPropagerCodeStatistique.TabStop = true;
            this.optPropagerCodeStatistique.Text = "Propager le code statistique de la ligne courante sur les règles de même type";
            this.optPropagerCodeStatistique.UseVisualStyleBackColor = true;
            // 
            // FrmValidationDevisLM05
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 176);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.grpChoixTraitement);
            this.Name = "FrmValidationDevisLM05";
            this.Text = "Choix du code statistique";
            this.grpChoixTraitement.ResumeLayout(false);
            this.grpChoixTraitement.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}
