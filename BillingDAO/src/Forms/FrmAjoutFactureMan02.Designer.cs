namespace BillingDAO.Forms
{
    partial class FrmAjoutFactureMan02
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
            this.Label2 = new System.Windows.Forms.Label();
            this.dbcMillesimeSelMis = new System.Windows.Forms.ComboBox();
            this.dbcCodeLibelleMissionSelMis = new System.Windows.Forms.ComboBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.grpDatasPHFAddFactMan = new System.Windows.Forms.GroupBox();
            this.dbcModeReglement = new System.Windows.Forms.ComboBox();
            this.LblModeReglement = new System.Windows.Forms.Label();
            this.txtTauxTVA = new System.Windows.Forms.TextBox();
            this.lblTauxTVA = new System.Windows.Forms.Label();
            this.txtMontantEcheanceAcomptePHF = new System.Windows.Forms.TextBox();
            this.chkVerrouOnAcomptePHF = new System.Windows.Forms.CheckBox();
            this.lblDateEcheanceAcomptePHF = new System.Windows.Forms.Label();
            this.txtDateEcheancePHF = new System.Windows.Forms.MaskedTextBox();
            this.lblMontantEcheanceAcomptePHF = new System.Windows.Forms.Label();
            this.panelButtonsValiderAnnulerAddFactMan = new System.Windows.Forms.Panel();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMoisFacturation = new System.Windows.Forms.TextBox();
            this.dbcGroupeFacturationFacture = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtJourFacturation = new System.Windows.Forms.MaskedTextBox();
            this.lblJourFacturation = new System.Windows.Forms.Label();
            this.txtEntiteFacturation = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.dbcGroupeFacturationSelMis = new System.Windows.Forms.ComboBox();
            this.dbcDossierClientSelMis = new System.Windows.Forms.ComboBox();
            this.grpChoixMission = new System.Windows.Forms.GroupBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.grpDatasPHFAddFactMan.SuspendLayout();
            this.panelButtonsValiderAnnulerAddFactMan.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.grpChoixMission.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(11, 75);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(172, 13);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Groupe de facturation de la facture";
            // 
            // dbcMillesimeSelMis
            // 
            this.dbcMillesimeSelMis.FormattingEnabled = true;
            this.dbcMillesimeSelMis.Location = new System.Drawing.Point(70, 100);
            this.dbcMillesimeSelMis.Name = "dbcMillesimeSelMis";
            this.dbcMillesimeSelMis.Size = new System.Drawing.Size(108, 21);
            this.dbcMillesimeSelMis.TabIndex = 7;
            // 
            // dbcCodeLibelleMissionSelMis
            // 
            this.dbcCodeLibelleMissionSelMis.FormattingEnabled = true;
            this.dbcCodeLibelleMissionSelMis.Location = new System.Drawing.Point(70, 73);
            this.dbcCodeLibelleMissionSelMis.Name = "dbcCodeLibelleMissionSelMis";
            this.dbcCodeLibelleMissionSelMis.Size = new System.Drawing.Size(362, 21);
            this.dbcCodeLibelleMissionSelMis.TabIndex = 5;
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(11, 23);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(42, 13);
            this.Label18.TabIndex = 0;
            this.Label18.Text = "Dossier";
            // 
            // grpDatasPHFAddFactMan
            // 
            this.grpDatasPHFAddFactMan.Controls.Add(this.dbcModeReglement);
            this.grpDatasPHFAddFactMan.Controls.Add(this.LblModeReglement);
            this.grpDatasPHFAddFactMan.Controls.Add(this.txtTauxTVA);
            this.grpDatasPHFAddFactMan.Controls.Add(this.lblTauxTVA);
            this.grpDatasPHFAddFactMan.Controls.Add(this.txtMontantEcheanceAcomptePHF);
            this.grpDatasPHFAddFactMan.Controls.Add(this.chkVerrouOnAcomptePHF);
            this.grpDatasPHFAddFactMan.Controls.Add(this.lblDateEcheanceAcomptePHF);
            this.grpDatasPHFAddFactMan.Controls.Add(this.txtDateEcheancePHF);
            this.grpDatasPHFAddFactMan.Controls.Add(this.lblMontantEcheanceAcomptePHF);
            this.grpDatasPHFAddFactMan.Location = new System.Drawing.Point(12, 298);
            this.grpDatasPHFAddFactMan.Name = "grpDatasPHFAddFactMan";
            this.grpDatasPHFAddFactMan.Size = new System.Drawing.Size(513, 92);
            this.grpDatasPHFAddFactMan.TabIndex = 6;
            this.grpDatasPHFAddFactMan.TabStop = false;
            this.grpDatasPHFAddFactMan.Text = "Prélèvement hors facture";
            // 
            // dbcModeReglement
            // 
            this.dbcModeReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcModeReglement.FormattingEnabled = true;
            this.dbcModeReglement.Location = new System.Drawing.Point(140, 60);
            this.dbcModeReglement.Name = "dbcModeReglement";
            this.dbcModeReglement.Size = new System.Drawing.Size(149, 21);
            this.dbcModeReglement.TabIndex = 6;
            // 
            // LblModeReglement
            // 
            this.LblModeReglement.BackColor = System.Drawing.SystemColors.Control;
            this.LblModeReglement.Cursor = System.Windows.Forms.Cursors.Default;
            this.LblModeReglement.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LblModeReglement.Location = new System.Drawing.Point(15, 60);
            this.LblModeReglement.Name = "LblModeReglement";
            this.LblModeReglement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LblModeReglement.Size = new System.Drawing.Size(115, 20);
            this.LblModeReglement.TabIndex = 5;
            this.LblModeReglement.Text = "Mode de règlement";
            // 
            // txtTauxTVA
            // 
            this.txtTauxTVA.Location = new System.Drawing.Point(423, 44);
            this.txtTauxTVA.Name = "txtTauxTVA";
            this.txtTauxTVA.Size = new System.Drawing.Size(71, 20);
            this.txtTauxTVA.TabIndex = 8;
            // 
            // lblTauxTVA
            // 
            this.lblTauxTVA.AutoSize = true;
            this.lblTauxTVA.BackColor = System.Drawing.SystemColors.Control;
            this.lblTauxTVA.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTauxTVA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTauxTVA.Location = new System.Drawing.Point(300, 47);
            this.lblTauxTVA.Name = "lblTauxTVA";
            this.lblTauxTVA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTauxTVA.Size = new System.Drawing.Size(70, 13);
            this.lblTauxTVA.TabIndex = 7;
            this.lblTauxTVA.Text = "Taux de TVA";
            // 
            // txtMontantEcheanceAcomptePHF
            // 
            this.txtMontantEcheanceAcomptePHF.Location = new System.Drawing.Point(140, 19);
            this.txtMontantEcheanceAcomptePHF.Name = "txtMontantEcheanceAcomptePHF";
            this.txtMontantEcheanceAcomptePHF.Size = new System.Drawing.Size(87, 20);
            this.txtMontantEcheanceAcomptePHF.TabIndex = 1;
            // 
            // chkVerrouOnAcomptePHF
            // 
            this.chkVerrouOnAcomptePHF.AutoSize = true;
            this.chkVerrouOnAcomptePHF.Location = new System.Drawing.Point(18, 47);
            this.chkVerrouOnAcomptePHF.Name = "chkVerrouOnAcomptePHF";
            this.chkVerrouOnAcomptePHF.Size = new System.Drawing.Size(130, 17);
            this.chkVerrouOnAcomptePHF.TabIndex = 4;
            this.chkVerrouOnAcomptePHF.Text = "Prélèvement verrouillé";
            this.chkVerrouOnAcomptePHF.UseVisualStyleBackColor = true;
            // 
            // lblDateEcheanceAcomptePHF
            // 
            this.lblDateEcheanceAcomptePHF.AutoSize = true;
            this.lblDateEcheanceAcomptePHF.Location = new System.Drawing.Point(300, 21);
            this.lblDateEcheanceAcomptePHF.Name = "lblDateEcheanceAcomptePHF";
            this.lblDateEcheanceAcomptePHF.Size = new System.Drawing.Size(89, 13);
            this.lblDateEcheanceAcomptePHF.TabIndex = 2;
            this.lblDateEcheanceAcomptePHF.Text = "Date d'échéance";
            // 
            // txtDateEcheancePHF
            // 
            this.txtDateEcheancePHF.BackColor = System.Drawing.SystemColors.Window;
            this.txtDateEcheancePHF.Location = new System.Drawing.Point(423, 18);
            this.txtDateEcheancePHF.Mask = "00/00/0000";
            this.txtDateEcheancePHF.Name = "txtDateEcheancePHF";
            this.txtDateEcheancePHF.Size = new System.Drawing.Size(71, 20);
            this.txtDateEcheancePHF.TabIndex = 3;
            this.txtDateEcheancePHF.ValidatingType = typeof(System.DateTime);
            // 
            // lblMontantEcheanceAcomptePHF
            // 
            this.lblMontantEcheanceAcomptePHF.AutoSize = true;
            this.lblMontantEcheanceAcomptePHF.BackColor = System.Drawing.SystemColors.Control;
            this.lblMontantEcheanceAcomptePHF.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMontantEcheanceAcomptePHF.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMontantEcheanceAcomptePHF.Location = new System.Drawing.Point(15, 22);
            this.lblMontantEcheanceAcomptePHF.Name = "lblMontantEcheanceAcomptePHF";
            this.lblMontantEcheanceAcomptePHF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMontantEcheanceAcomptePHF.Size = new System.Drawing.Size(84, 13);
            this.lblMontantEcheanceAcomptePHF.TabIndex = 0;
            this.lblMontantEcheanceAcomptePHF.Text = "Montant prélevé";
            // 
            // panelButtonsValiderAnnulerAddFactMan
            // 
            this.panelButtonsValiderAnnulerAddFactMan.Controls.Add(this.cmdAnnuler);
            this.panelButtonsValiderAnnulerAddFactMan.Controls.Add(this.cmdValider);
            this.panelButtonsValiderAnnulerAddFactMan.Location = new System.Drawing.Point(12, 396);
            this.panelButtonsValiderAnnulerAddFactMan.Name = "panelButtonsValiderAnnulerAddFactMan";
            this.panelButtonsValiderAnnulerAddFactMan.Size = new System.Drawing.Size(513, 36);
            this.panelButtonsValiderAnnulerAddFactMan.TabIndex = 7;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(283, 2);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 1;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(97, 2);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 0;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.txtMoisFacturation);
            this.GroupBox1.Controls.Add(this.dbcGroupeFacturationFacture);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Controls.Add(this.txtJourFacturation);
            this.GroupBox1.Controls.Add(this.lblJourFacturation);
            this.GroupBox1.Controls.Add(this.txtEntiteFacturation);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Location = new System.Drawing.Point(12, 13);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(513, 130);
            this.GroupBox1.TabIndex = 4;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Données d'entête de la facture";
            // 
            // txtMoisFacturation
            // 
            this.txtMoisFacturation.Location = new System.Drawing.Point(150, 46);
            this.txtMoisFacturation.Name = "txtMoisFacturation";
            this.txtMoisFacturation.ReadOnly = true;
            this.txtMoisFacturation.Size = new System.Drawing.Size(97, 20);
            this.txtMoisFacturation.TabIndex = 3;
            // 
            // dbcGroupeFacturationFacture
            // 
            this.dbcGroupeFacturationFacture.Enabled = false;
            this.dbcGroupeFacturationFacture.FormattingEnabled = true;
            this.dbcGroupeFacturationFacture.Location = new System.Drawing.Point(204, 72);
            this.dbcGroupeFacturationFacture.Name = "dbcGroupeFacturationFacture";
            this.dbcGroupeFacturationFacture.Size = new System.Drawing.Size(244, 21);
            this.dbcGroupeFacturationFacture.TabIndex = 5;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(10, 22);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(102, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Entité de facturation";
            // 
            // txtJourFacturation
            // 
            this.txtJourFacturation.Location = new System.Drawing.Point(204, 99);
            this.txtJourFacturation.Mask = "99";
            this.txtJourFacturation.Name = "txtJourFacturation";
            this.txtJourFacturation.Size = new System.Drawing.Size(28, 20);
            this.txtJourFacturation.TabIndex = 7;
            // 
            // lblJourFacturation
            // 
            this.lblJourFacturation.AutoSize = true;
            this.lblJourFacturation.Location = new System.Drawing.Point(10, 102);
            this.lblJourFacturation.Name = "lblJourFacturation";
            this.lblJourFacturation.Size = new System.Drawing.Size(89, 13);
            this.lblJourFacturation.TabIndex = 6;
            this.lblJourFacturation.Text = "Jour de la facture";
            // 
            // txtEntiteFacturation
            // 
            this.txtEntiteFacturation.Location = new System.Drawing.Point(150, 19);
            this.txtEntiteFacturation.Name = "txtEntiteFacturation";
            this.txtEntiteFacturation.ReadOnly = true;
            this.txtEntiteFacturation.Size = new System.Drawing.Size(344, 20);
            this.txtEntiteFacturation.TabIndex = 1;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(10, 49);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(97, 13);
            this.Label3.TabIndex = 2;
            this.Label3.Text = "Mois de facturation";
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(11, 50);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(110, 13);
            this.Label16.TabIndex = 2;
            this.Label16.Text = "Groupe de facturation";
            // 
            // dbcGroupeFacturationSelMis
            // 
            this.dbcGroupeFacturationSelMis.FormattingEnabled = true;
            this.dbcGroupeFacturationSelMis.Location = new System.Drawing.Point(129, 47);
            this.dbcGroupeFacturationSelMis.Name = "dbcGroupeFacturationSelMis";
            this.dbcGroupeFacturationSelMis.Size = new System.Drawing.Size(303, 21);
            this.dbcGroupeFacturationSelMis.TabIndex = 3;
            // 
            // dbcDossierClientSelMis
            // 
            this.dbcDossierClientSelMis.FormattingEnabled = true;
            this.dbcDossierClientSelMis.Location = new System.Drawing.Point(70, 20);
            this.dbcDossierClientSelMis.Name = "dbcDossierClientSelMis";
            this.dbcDossierClientSelMis.Size = new System.Drawing.Size(362, 21);
            this.dbcDossierClientSelMis.TabIndex = 1;
            // 
            // grpChoixMission
            // 
            this.grpChoixMission.Controls.Add(this.dbcGroupeFacturationSelMis);
            this.grpChoixMission.Controls.Add(this.Label16);
            this.grpChoixMission.Controls.Add(this.dbcMillesimeSelMis);
            this.grpChoixMission.Controls.Add(this.dbcCodeLibelleMissionSelMis);
            this.grpChoixMission.Controls.Add(this.Label18);
            this.grpChoixMission.Controls.Add(this.dbcDossierClientSelMis);
            this.grpChoixMission.Controls.Add(this.Label14);
            this.grpChoixMission.Controls.Add(this.Label15);
            this.grpChoixMission.Location = new System.Drawing.Point(12, 161);
            this.grpChoixMission.Name = "grpChoixMission";
            this.grpChoixMission.Size = new System.Drawing.Size(513, 129);
            this.grpChoixMission.TabIndex = 5;
            this.grpChoixMission.TabStop = false;
            this.grpChoixMission.Text = "Mission de la première ligne de facture";
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(11, 76);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(42, 13);
            this.Label14.TabIndex = 4;
            this.Label14.Text = "Mission";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(11, 103);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(49, 13);
            this.Label15.TabIndex = 6;
            this.Label15.Text = "Millésime";
            // 
            // FrmAjoutFactureMan02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 445);
            this.Controls.Add(this.grpDatasPHFAddFactMan);
            this.Controls.Add(this.panelButtonsValiderAnnulerAddFactMan);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.grpChoixMission);
            this.Name = "FrmAjoutFactureMan02";
            this.Text = "Ajouter une facture manuelle";
            this.grpDatasPHFAddFactMan.ResumeLayout(false);
            this.grpDatasPHFAddFactMan.PerformLayout();
            this.panelButtonsValiderAnnulerAddFactMan.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.grpChoixMission.ResumeLayout(false);
            this.grpChoixMission.PerformLayout();
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox dbcMillesimeSelMis;
        internal System.Windows.Forms.ComboBox dbcCodeLibelleMissionSelMis;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.GroupBox grpDatasPHFAddFactMan;
        internal System.Windows.Forms.ComboBox dbcModeReglement;
        public System.Windows.Forms.Label LblModeReglement;
        internal System.Windows.Forms.TextBox txtTauxTVA;
        public System.Windows.Forms.Label lblTauxTVA;
        internal System.Windows.Forms.TextBox txtMontantEcheanceAcomptePHF;
        internal System.Windows.Forms.CheckBox chkVerrouOnAcomptePHF;
        internal System.Windows.Forms.Label lblDateEcheanceAcomptePHF;
        internal System.Windows.Forms.MaskedTextBox txtDateEcheancePHF;
        public System.Windows.Forms.Label lblMontantEcheanceAcomptePHF;
        internal System.Windows.Forms.Panel panelButtonsValiderAnnulerAddFactMan;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.TextBox txtMoisFacturation;
        internal System.Windows.Forms.ComboBox dbcGroupeFacturationFacture;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.MaskedTextBox txtJourFacturation;
        internal System.Windows.Forms.Label lblJourFacturation;
        internal System.Windows.Forms.TextBox txtEntiteFacturation;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.ComboBox dbcGroupeFacturationSelMis;
        internal System.Windows.Forms.ComboBox dbcDossierClientSelMis;
        internal System.Windows.Forms.GroupBox grpChoixMission;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label Label15;
    }
}
