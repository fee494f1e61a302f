namespace BillingDAO.Forms
{
    partial class FrmValidationDevisLM02
    {
        private System.ComponentModel.IContainer components = null;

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
            this.chkAfficherAllDatasDevisPM = new System.Windows.Forms.CheckBox();
            this.optStatutDevisInvalidesTous = new System.Windows.Forms.RadioButton();
            this.optStatutDevisInvalidesNon = new System.Windows.Forms.RadioButton();
            this.grpDevisInvalides = new System.Windows.Forms.GroupBox();
            this.optStatutDevisInvalidesOui = new System.Windows.Forms.RadioButton();
            this.optStatutDevisExpiresTous = new System.Windows.Forms.RadioButton();
            this.optStatutDevisExpiresNon = new System.Windows.Forms.RadioButton();
            this.optStatutDevisExpiresOui = new System.Windows.Forms.RadioButton();
            this.optAfficherDevisWithPRIBERELNonCreeFrm = new System.Windows.Forms.RadioButton();
            this.optAfficherDevisAllDevis = new System.Windows.Forms.RadioButton();
            this.optAfficherDevisNonValides = new System.Windows.Forms.RadioButton();
            this.optAfficherDevisValidesEtSignes = new System.Windows.Forms.RadioButton();
            this.optAfficherDevisValides = new System.Windows.Forms.RadioButton();
            this.grpDevisExpires = new System.Windows.Forms.GroupBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.optAfficherDevisWithMissionNonCreeFrm = new System.Windows.Forms.RadioButton();
            this.Label12 = new System.Windows.Forms.Label();
            this.dbcDossierClientOld = new System.Windows.Forms.ComboBox();
            this.dbcCodeEntiteOld = new System.Windows.Forms.ComboBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.dbcMillesimeOld = new System.Windows.Forms.ComboBox();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpDevisInvalides.SuspendLayout();
            this.grpDevisExpires.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAfficherAllDatasDevisPM
            // 
            this.chkAfficherAllDatasDevisPM.AutoSize = true;
            this.chkAfficherAllDatasDevisPM.Location = new System.Drawing.Point(12, 397);
            this.chkAfficherAllDatasDevisPM.Name = "chkAfficherAllDatasDevisPM";
            this.chkAfficherAllDatasDevisPM.Size = new System.Drawing.Size(371, 17);
            this.chkAfficherAllDatasDevisPM.TabIndex = 5;
            this.chkAfficherAllDatasDevisPM.Text = "Afficher toutes les données des prestations et dimensionnement du travail";
            this.chkAfficherAllDatasDevisPM.UseVisualStyleBackColor = true;
            // 
            // optStatutDevisInvalidesTous
            // 
            this.optStatutDevisInvalidesTous.AutoSize = true;
            this.optStatutDevisInvalidesTous.Location = new System.Drawing.Point(11, 65);
            this.optStatutDevisInvalidesTous.Name = "optStatutDevisInvalidesTous";
            this.optStatutDevisInvalidesTous.Size = new System.Drawing.Size(102, 17);
            this.optStatutDevisInvalidesTous.TabIndex = 2;
            this.optStatutDevisInvalidesTous.TabStop = true;
            this.optStatutDevisInvalidesTous.Text = "Invalidés ou pas";
            this.optStatutDevisInvalidesTous.UseVisualStyleBackColor = true;
            // 
            // optStatutDevisInvalidesNon
            // 
            this.optStatutDevisInvalidesNon.AutoSize = true;
            this.optStatutDevisInvalidesNon.Location = new System.Drawing.Point(11, 42);
            this.optStatutDevisInvalidesNon.Name = "optStatutDevisInvalidesNon";
            this.optStatutDevisInvalidesNon.Size = new System.Drawing.Size(89, 17);
            this.optStatutDevisInvalidesNon.TabIndex = 1;
            this.optStatutDevisInvalidesNon.TabStop = true;
            this.optStatutDevisInvalidesNon.Text = "Non invalidés";
            this.optStatutDevisInvalidesNon.UseVisualStyleBackColor = true;
            // 
            // grpDevisInvalides
            // 
            this.grpDevisInvalides.Controls.Add(this.optStatutDevisInvalidesTous);
            this.grpDevisInvalides.Controls.Add(this.optStatutDevisInvalidesNon);
            this.grpDevisInvalides.Controls.Add(this.optStatutDevisInvalidesOui);
            this.grpDevisInvalides.Location = new System.Drawing.Point(14, 267);
            this.grpDevisInvalides.Name = "grpDevisInvalides";
            this.grpDevisInvalides.Size = new System.Drawing.Size(162, 92);
            this.grpDevisInvalides.TabIndex = 7;
            this.grpDevisInvalides.TabStop = false;
            this.grpDevisInvalides.Text = "Devis invalidés";
            // 
            // optStatutDevisInvalidesOui
            // 
            this.optStatutDevisInvalidesOui.AutoSize = true;
            this.optStatutDevisInvalidesOui.Location = new System.Drawing.Point(11, 19);
            this.optStatutDevisInvalidesOui.Name = "optStatutDevisInvalidesOui";
            this.optStatutDevisInvalidesOui.Size = new System.Drawing.Size(67, 17);
            this.optStatutDevisInvalidesOui.TabIndex = 0;
            this.optStatutDevisInvalidesOui.TabStop = true;
            this.optStatutDevisInvalidesOui.Text = "Invalidés";
            this.optStatutDevisInvalidesOui.UseVisualStyleBackColor = true;
            // 
            // optStatutDevisExpiresTous
            // 
            this.optStatutDevisExpiresTous.AutoSize = true;
            this.optStatutDevisExpiresTous.Location = new System.Drawing.Point(11, 65);
            this.optStatutDevisExpiresTous.Name = "optStatutDevisExpiresTous";
            this.optStatutDevisExpiresTous.Size = new System.Drawing.Size(94, 17);
            this.optStatutDevisExpiresTous.TabIndex = 2;
            this.optStatutDevisExpiresTous.TabStop = true;
            this.optStatutDevisExpiresTous.Text = "Expirés ou pas";
            this.optStatutDevisExpiresTous.UseVisualStyleBackColor = true;
            // 
            // optStatutDevisExpiresNon
            // 
            this.optStatutDevisExpiresNon.AutoSize = true;
            this.optStatutDevisExpiresNon.Location = new System.Drawing.Point(11, 42);
            this.optStatutDevisExpiresNon.Name = "optStatutDevisExpiresNon";
            this.optStatutDevisExpiresNon.Size = new System.Drawing.Size(81, 17);
            this.optStatutDevisExpiresNon.TabIndex = 1;
            this.optStatutDevisExpiresNon.TabStop = true;
            this.optStatutDevisExpiresNon.Text = "Non expirés";
            this.optStatutDevisExpiresNon.UseVisualStyleBackColor = true;
            // 
            // optStatutDevisExpiresOui
            // 
            this.optStatutDevisExpiresOui.AutoSize = true;
            this.optStatutDevisExpiresOui.Location = new System.Drawing.Point(11, 19);
            this.optStatutDevisExpiresOui.Name = "optStatutDevisExpiresOui";
            this.optStatutDevisExpiresOui.Size = new System.Drawing.Size(59, 17);
            this.optStatutDevisExpiresOui.TabIndex = 0;
            this.optStatutDevisExpiresOui.TabStop = true;
            this.optStatutDevisExpiresOui.Text = "Expirés";
            this.optStatutDevisExpiresOui.UseVisualStyleBackColor = true;
            // 
            // optAfficherDevisWithPRIBERELNonCreeFrm
            // 
            this.optAfficherDevisWithPRIBERELNonCreeFrm.AutoSize = true;
            this.optAfficherDevisWithPRIBERELNonCreeFrm.Location = new System.Drawing.Point(11, 40);
            this.optAfficherDevisWithPRIBERELNonCreeFrm.Name = "optAfficherDevisWithPRIBERELNonCreeFrm";
            this.optAfficherDevisWithPRIBERELNonCreeFrm.Size = new System.Drawing.Size(312, 17);
            this.optAfficherDevisWithPRIBERELNonCreeFrm.TabIndex = 1;
            this.optAfficherDevisWithPRIBERELNonCreeFrm.TabStop = true;
            this.optAfficherDevisWithPRIBERELNonCreeFrm.Text = "N'afficher que les devis ayant des budgets des temps à créer";
            this.optAfficherDevisWithPRIBERELNonCreeFrm.UseVisualStyleBackColor = true;
            // 
            // optAfficherDevisAllDevis
            // 
            this.optAfficherDevisAllDevis.AutoSize = true;
            this.optAfficherDevisAllDevis.Location = new System.Drawing.Point(11, 132);
            this.optAfficherDevisAllDevis.Name = "optAfficherDevisAllDevis";
            this.optAfficherDevisAllDevis.Size = new System.Drawing.Size(128, 17);
            this.optAfficherDevisAllDevis.TabIndex = 5;
            this.optAfficherDevisAllDevis.TabStop = true;
            this.optAfficherDevisAllDevis.Text = "Afficher tous les devis";
            this.optAfficherDevisAllDevis.UseVisualStyleBackColor = true;
            // 
            // optAfficherDevisNonValides
            // 
            this.optAfficherDevisNonValides.AutoSize = true;
            this.optAfficherDevisNonValides.Location = new System.Drawing.Point(11, 109);
            this.optAfficherDevisNonValides.Name = "optAfficherDevisNonValides";
            this.optAfficherDevisNonValides.Size = new System.Drawing.Size(162, 17);
            this.optAfficherDevisNonValides.TabIndex = 4;
            this.optAfficherDevisNonValides.TabStop = true;
            this.optAfficherDevisNonValides.Text = "Afficher les devis non validés";
            this.optAfficherDevisNonValides.UseVisualStyleBackColor = true;
            // 
            // optAfficherDevisValidesEtSignes
            // 
            this.optAfficherDevisValidesEtSignes.AutoSize = true;
            this.optAfficherDevisValidesEtSignes.Location = new System.Drawing.Point(11, 86);
            this.optAfficherDevisValidesEtSignes.Name = "optAfficherDevisValidesEtSignes";
            this.optAfficherDevisValidesEtSignes.Size = new System.Drawing.Size(186, 17);
            this.optAfficherDevisValidesEtSignes.TabIndex = 3;
            this.optAfficherDevisValidesEtSignes.TabStop = true;
            this.optAfficherDevisValidesEtSignes.Text = "Afficher les devis validés et signés";
            this.optAfficherDevisValidesEtSignes.UseVisualStyleBackColor = true;
            // 
            // optAfficherDevisValides
            // 
            this.optAfficherDevisValides.AutoSize = true;
            this.optAfficherDevisValides.Location = new System.Drawing.Point(11, 63);
            this.optAfficherDevisValides.Name = "optAfficherDevisValides";
            this.optAfficherDevisValides.Size = new System.Drawing.Size(141, 17);
            this.optAfficherDevisValides.TabIndex = 2;
            this.optAfficherDevisValides.TabStop = true;
            this.optAfficherDevisValides.Text = "Afficher les devis validés";
            this.optAfficherDevisValides.UseVisualStyleBackColor = true;
            // 
            // grpDevisExpires
            // 
            this.grpDevisExpires.Controls.Add(this.optStatutDevisExpiresTous);
            this.grpDevisExpires.Controls.Add(this.optStatutDevisExpiresNon);
            this.grpDevisExpires.Controls.Add(this.optStatutDevisExpiresOui);
            this.grpDevisExpires.Location = new System.Drawing.Point(199, 267);
            this.grpDevisExpires.Name = "grpDevisExpires";
            this.grpDevisExpires.Size = new System.Drawing.Size(162, 92);
            this.grpDevisExpires.TabIndex = 8;
            this.grpDevisExpires.TabStop = false;
            this.grpDevisExpires.Text = "Devis expirés";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.grpDevisExpires);
            this.GroupBox2.Controls.Add(this.grpDevisInvalides);
            this.GroupBox2.Controls.Add(this.GroupBox1);
            this.GroupBox2.Controls.Add(this.Label12);
            this.GroupBox2.Controls.Add(this.dbcDossierClientOld);
            this.GroupBox2.Controls.Add(this.dbcCodeEntiteOld);
            this.GroupBox2.Controls.Add(this.Label13);
            this.GroupBox2.Controls.Add(this.Label15);
            this.GroupBox2.Controls.Add(this.dbcMillesimeOld);
            this.GroupBox2.Location = new System.Drawing.Point(12, 12);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(381, 375);
            this.GroupBox2.TabIndex = 4;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Sélection des devis";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.optAfficherDevisWithPRIBERELNonCreeFrm);
            this.GroupBox1.Controls.Add(this.optAfficherDevisAllDevis);
            this.GroupBox1.Controls.Add(this.optAfficherDevisNonValides);
            this.GroupBox1.Controls.Add(this.optAfficherDevisValidesEtSignes);
            this.GroupBox1.Controls.Add(this.optAfficherDevisValides);
            this.GroupBox1.Controls.Add(this.optAfficherDevisWithMissionNonCreeFrm);
            this.GroupBox1.Location = new System.Drawing.Point(14, 100);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(347, 161);
            this.GroupBox1.TabIndex = 6;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Statut du devis";
            // 
            // optAfficherDevisWithMissionNonCreeFrm
            // 
            this.optAfficherDevisWithMissionNonCreeFrm.AutoSize = true;
            this.optAfficherDevisWithMissionNonCreeFrm.Location = new System.Drawing.Point(11, 19);
            this.optAfficherDevisWithMissionNonCreeFrm.Name = "optAfficherDevisWithMissionNonCreeFrm";
            this.optAfficherDevisWithMissionNonCreeFrm.Size = new System.Drawing.Size(262, 17);
            this.optAfficherDevisWithMissionNonCreeFrm.TabIndex = 0;
            this.optAfficherDevisWithMissionNonCreeFrm.TabStop = true;
            this.optAfficherDevisWithMissionNonCreeFrm.Text = "N'afficher que les devis ayant des missions à créer";
            this.optAfficherDevisWithMissionNonCreeFrm.UseVisualStyleBackColor = true;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(11, 22);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(34, 13);
            this.Label12.TabIndex = 0;
            this.Label12.Text = "Entité";
            // 
            // dbcDossierClientOld
            // 
            this.dbcDossierClientOld.FormattingEnabled = true;
            this.dbcDossierClientOld.Location = new System.Drawing.Point(87, 46);
            this.dbcDossierClientOld.Name = "dbcDossierClientOld";
            this.dbcDossierClientOld.Size = new System.Drawing.Size(268, 21);
            this.dbcDossierClientOld.TabIndex = 3;
            // 
            // dbcCodeEntiteOld
            // 
            this.dbcCodeEntiteOld.FormattingEnabled = true;
            this.dbcCodeEntiteOld.Location = new System.Drawing.Point(87, 19);
            this.dbcCodeEntiteOld.Name = "dbcCodeEntiteOld";
            this.dbcCodeEntiteOld.Size = new System.Drawing.Size(268, 21);
            this.dbcCodeEntiteOld.TabIndex = 1;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(11, 49);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(42, 13);
            this.Label13.TabIndex = 2;
            this.Label13.Text = "Dossier";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(11, 76);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(49, 13);
            this.Label15.TabIndex = 4;
            this.Label15.Text = "Millésime";
            // 
            // dbcMillesimeOld
            // 
            this.dbcMillesimeOld.FormattingEnabled = true;
            this.dbcMillesimeOld.Location = new System.Drawing.Point(87, 73);
            this.dbcMillesimeOld.Name = "dbcMillesimeOld";
            this.dbcMillesimeOld.Size = new System.Drawing.Size(93, 21);
            this.dbcMillesimeOld.TabIndex = 5;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(221, 420);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 7;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(53, 420);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 6;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmValidationDevisLM02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 461);
            this.Controls.Add(this.chkAfficherAllDatasDevisPM);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmValidationDevisLM02";
            this.Text = "Choix des devis";
            this.grpDevisInvalides.ResumeLayout(false);
            this.grpDevisInvalides.PerformLayout();
            this.grpDevisExpires.ResumeLayout(false);
            this.grpDevisExpires.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.CheckBox chkAfficherAllDatasDevisPM;
        internal System.Windows.Forms.RadioButton optStatutDevisInvalidesTous;
        internal System.Windows.Forms.RadioButton optStatutDevisInvalidesNon;
        internal System.Windows.Forms.GroupBox grpDevisInvalides;
        internal System.Windows.Forms.RadioButton optStatutDevisInvalidesOui;
        internal System.Windows.Forms.RadioButton optStatutDevisExpiresTous;
        internal System.Windows.Forms.RadioButton optStatutDevisExpiresNon;
        internal System.Windows.Forms.RadioButton optStatutDevisExpiresOui;
        internal System.Windows.Forms.RadioButton optAfficherDevisWithPRIBERELNonCreeFrm;
        internal System.Windows.Forms.RadioButton optAfficherDevisAllDevis;
        internal System.Windows.Forms.RadioButton optAfficherDevisNonValides;
        internal System.Windows.Forms.RadioButton optAfficherDevisValidesEtSignes;
        internal System.Windows.Forms.RadioButton optAfficherDevisValides;
        internal System.Windows.Forms.GroupBox grpDevisExpires;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.RadioButton optAfficherDevisWithMissionNonCreeFrm;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.ComboBox dbcDossierClientOld;
        internal System.Windows.Forms.ComboBox dbcCodeEntiteOld;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.ComboBox dbcMillesimeOld;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
    }
}
