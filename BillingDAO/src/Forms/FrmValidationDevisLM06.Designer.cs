namespace BillingDAO.Forms
{
	partial class FrmValidationDevisLM06
	{
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.GroupBox grpChoixTraitement;
        internal System.Windows.Forms.RadioButton optPropagerDebutTrimCivil;
        internal System.Windows.Forms.RadioButton optPropagerFinTrimCivil;
        internal System.Windows.Forms.RadioButton optPropagerJusqueDateFinMission;
        internal System.Windows.Forms.RadioButton optPropagerSur18Mois;
        internal System.Windows.Forms.RadioButton optPropagerSur24Mois;
        internal System.Windows.Forms.RadioButton optPropagerSur12mois;
        internal System.Windows.Forms.Button cmdAideChkPrendreEnCompteLibelleRegle;
        internal System.Windows.Forms.CheckBox chkPrendreEnCompteLibelleRegle;
        public System.Windows.Forms.Label lblExplicatif;
        internal System.Windows.Forms.CheckBox chkMettreNumeroLibelleRegles;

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
            this.optPropagerDebutTrimCivil = new System.Windows.Forms.RadioButton();
            this.optPropagerFinTrimCivil = new System.Windows.Forms.RadioButton();
            this.optPropagerJusqueDateFinMission = new System.Windows.Forms.RadioButton();
            this.optPropagerSur18Mois = new System.Windows.Forms.RadioButton();
            this.optPropagerSur24Mois = new System.Windows.Forms.RadioButton();
            this.optPropagerSur12mois = new System.Windows.Forms.RadioButton();
            this.cmdAideChkPrendreEnCompteLibelleRegle = new System.Windows.Forms.Button();
            this.chkPrendreEnCompteLibelleRegle = new System.Windows.Forms.CheckBox();
            this.lblExplicatif = new System.Windows.Forms.Label();
            this.chkMettreNumeroLibelleRegles = new System.Windows.Forms.CheckBox();
            this.grpChoixTraitement.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(227, 232);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 12;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(59, 232);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 11;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // grpChoixTraitement
            // 
            this.grpChoixTraitement.Controls.Add(this.optPropagerDebutTrimCivil);
            this.grpChoixTraitement.Controls.Add(this.optPropagerFinTrimCivil);
            this.grpChoixTraitement.Controls.Add(this.optPropagerJusqueDateFinMission);
            this.grpChoixTraitement.Controls.Add(this.optPropagerSur18Mois);
            this.grpChoixTraitement.Controls.Add(this.optPropagerSur24Mois);
            this.grpChoixTraitement.Controls.Add(this.optPropagerSur12mois);
            this.grpChoixTraitement.Location = new System.Drawing.Point(12, 11);
            this.grpChoixTraitement.Name = "grpChoixTraitement";
            this.grpChoixTraitement.Size = new System.Drawing.Size(388, 164);
            this.grpChoixTraitement.TabIndex = 7;
            this.grpChoixTraitement.TabStop = false;
            this.grpChoixTraitement.Text = "Traitement";
            // 
            // optPropagerDebutTrimCivil
            // 
            this.optPropagerDebutTrimCivil.AutoSize = true;
            this.optPropagerDebutTrimCivil.Location = new System.Drawing.Point(11, 111);
            this.optPropagerDebutTrimCivil.Name = "optPropagerDebutTrimCivil";
            this.optPropagerDebutTrimCivil.Size = new System.Drawing.Size(176, 17);
            this.optPropagerDebutTrimCivil.TabIndex = 4;
            this.optPropagerDebutTrimCivil.Text = "Propager début de trimestre civil";
            this.optPropagerDebutTrimCivil.UseVisualStyleBackColor = true;
            // 
            // optPropagerFinTrimCivil
            // 
            this.optPropagerFinTrimCivil.AutoSize = true;
            this.optPropagerFinTrimCivil.Location = new System.Drawing.Point(11, 134);
            this.optPropagerFinTrimCivil.Name = "optPropagerFinTrimCivil";
            this.optPropagerFinTrimCivil.Size = new System.Drawing.Size(160, 17);
            this.optPropagerFinTrimCivil.TabIndex = 5;
            this.optPropagerFinTrimCivil.Text = "Propager fin de trimestre civil";
            this.optPropagerFinTrimCivil.UseVisualStyleBackColor = true;
            // 
            // optPropagerJusqueDateFinMission
            // 
            this.optPropagerJusqueDateFinMission.AutoSize = true;
            this.optPropagerJusqueDateFinMission.Location = new System.Drawing.Point(11, 88);
            this.optPropagerJusqueDateFinMission.Name = "optPropagerJusqueDateFinMission";
            this.optPropagerJusqueDateFinMission.Size = new System.Drawing.Size(205, 17);
            this.optPropagerJusqueDateFinMission.TabIndex = 3;
            this.optPropagerJusqueDateFinMission.Text = "Propager jusqu'à la date fin de mission";
            this.optPropagerJusqueDateFinMission.UseVisualStyleBackColor = true;
            // 
            // optPropagerSur18Mois
            // 
            this.optPropagerSur18Mois.AutoSize = true;
            this.optPropagerSur18Mois.Location = new System.Drawing.Point(11, 42);
            this.optPropagerSur18Mois.Name = "optPropagerSur18Mois";
            this.optPropagerSur18Mois.Size = new System.Drawing.Size(124, 17);
            this.optPropagerSur18Mois.TabIndex = 1;
            this.optPropagerSur18Mois.Text = "Propager sur 18 mois";
            this.optPropagerSur18Mois.UseVisualStyleBackColor = true;
            // 
            // optPropagerSur24Mois
            // 
            this.optPropagerSur24Mois.AutoSize = true;
            this.optPropagerSur24Mois.Location = new System.Drawing.Point(11, 65);
            this.optPropagerSur24Mois.Name = "optPropagerSur24Mois";
            this.optPropagerSur24Mois.Size = new System.Drawing.Size(124, 17);
            this.optPropagerSur24Mois.TabIndex = 2;
            this.optPropagerSur24Mois.Text = "Propager sur 24 mois";
            this.optPropagerSur24Mois.UseVisualStyleBackColor = true;
            // 
            // optPropagerSur12mois
            // 
            this.optPropagerSur12mois.AutoSize = true;
            this.optPropagerSur12mois.Checked = true;
            this.optPropagerSur12mois.Location = new System.Drawing.Point(11, 19);
            this.optPropagerSur12mois.Name = "optPropagerSur12mois";
            this.optPropagerSur12mois.Size = new System.Drawing.Size(124, 17);
            this.optPropagerSur12mois.TabIndex = 0;
            this.optPropagerSur12mois.TabStop = true;
            this.optPropagerSur12mois.Text = "Propager sur 12 mois";
            this.optPropagerSur12mois.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkPrendreEnCompteLibelleRegle
            // 
            this.cmdAideChkPrendreEnCompteLibelleRegle.Location = new System.Drawing.Point(284, 203);
            this.cmdAideChkPrendreEnCompteLibelleRegle.Name = "cmdAideChkPrendreEnCompteLibelleRegle";
            this.cmdAideChkPrendreEnCompteLibelleRegle.Size = new System.Drawing.Size(24, 19);
            this.cmdAideChkPrendreEnCompteLibelleRegle.TabIndex = 10;
            this.cmdAideChkPrendreEnCompteLibelleRegle.Text = "?";
            this.cmdAideChkPrendreEnCompteLibelleRegle.UseVisualStyleBackColor = true;
            // 
            // chkPrendreEnCompteLibelleRegle
            // 
            this.chkPrendreEnCompteLibelleRegle.AutoSize = true;
            this.chkPrendreEnCompteLibelleRegle.Location = new System.Drawing.Point(39, 204);
            this.chkPrendreEnCompteLibelleRegle.Name = "chkPrendreEnCompteLibelleRegle";
            this.chkPrendreEnCompteLibelleRegle.Size = new System.Drawing.Size(208, 17);
            this.chkPrendreEnCompteLibelleRegle.TabIndex = 9;
            this.chkPrendreEnCompteLibelleRegle.Text = "Prendre en compte le libellé de la règle";
            this.chkPrendreEnCompteLibelleRegle.UseVisualStyleBackColor = true;
            // 
            // lblExplicatif
            // 
            this.lblExplicatif.BackColor = System.Drawing.SystemColors.Control;
            this.lblExplicatif.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExplicatif.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExplicatif.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExplicatif.Location = new System.Drawing.Point(12, 276);
            this.lblExplicatif.Name = "lblExplicatif";
            this.lblExplicatif.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblExplicatif.Size = new System.Drawing.Size(388, 46);
            this.lblExplicatif.TabIndex = 13;
            this.lblExplicatif.Text = "Ce traitement modifie le plan de facturation de la mission. \r\nPour enregistrer ces modifications, il faut cliquer sur le bouton\r\n\"Enregistrer\" du tableau du plan de facturation.";
            // 
            // chkMettreNumeroLibelleRegles
            // 
            this.chkMettreNumeroLibelleRegles.AutoSize = true;
            this.chkMettreNumeroLibelleRegles.Location = new System.Drawing.Point(39, 181);
            this.chkMettreNumeroLibelleRegles.Name = "chkMettreNumeroLibelleRegles";
            this.chkMettreNumeroLibelleRegles.Size = new System.Drawing.Size(226, 17);
            this.chkMettreNumeroLibelleRegles.TabIndex = 8;
            this.chkMettreNumeroLibelleRegles.Text = "Mettre un numéro dans le libellé des règles";
            this.chkMettreNumeroLibelleRegles.UseVisualStyleBackColor = true;
            // 
            // FrmValidationDevisLM06
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 332);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.grpChoixTraitement);
            this.Controls.Add(this.cmdAideChkPrendreEnCompteLibelleRegle);
            this.Controls.Add(this.chkPrendreEnCompteLibelleRegle);
            this.Controls.Add(this.lblExplicatif);
            this.Controls.Add(this.chkMettreNumeroLibelleRegles);
            this.Name = "FrmValidationDevisLM06";
            this.Text = "Propagation des règles";
            this.grpChoixTraitement.ResumeLayout(false);
            this.grpChoixTraitement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
