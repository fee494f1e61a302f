namespace BillingDAO.Forms
{
    partial class FrmModifTauxTVA01
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.MaskedTextBox txtTauxTVASaisi;
        internal System.Windows.Forms.RadioButton optMissTxTVATauxSaisi;
        internal System.Windows.Forms.RadioButton optMissTxTVAToutesMissions;
        internal System.Windows.Forms.RadioButton optMissTxTVATauxNull;
        internal System.Windows.Forms.GroupBox grpChoixMissions;
        internal System.Windows.Forms.RadioButton optMissTxTVATauxRenseigne;
        internal System.Windows.Forms.RadioButton optChoixTauxTVANormal;
        internal System.Windows.Forms.RadioButton optChoixTauxTVAReduit;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.RadioButton optChoixGroupeFactUnGroupe;
        internal System.Windows.Forms.GroupBox grpChoixTauxTVA;
        internal System.Windows.Forms.RadioButton optChoixGroupeFactTousGroupes;
        internal System.Windows.Forms.GroupBox grpChoixGroupeFacturation;
        internal System.Windows.Forms.ComboBox dbcGroupeFacturationSelMis;
        public System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.TextBox txtEntiteFacturation;
        internal System.Windows.Forms.Label Label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModifTauxTVA01));
            this.txtTauxTVASaisi = new System.Windows.Forms.MaskedTextBox();
            this.optMissTxTVATauxSaisi = new System.Windows.Forms.RadioButton();
            this.optMissTxTVAToutesMissions = new System.Windows.Forms.RadioButton();
            this.optMissTxTVATauxNull = new System.Windows.Forms.RadioButton();
            this.grpChoixMissions = new System.Windows.Forms.GroupBox();
            this.optMissTxTVATauxRenseigne = new System.Windows.Forms.RadioButton();
            this.optChoixTauxTVANormal = new System.Windows.Forms.RadioButton();
            this.optChoixTauxTVAReduit = new System.Windows.Forms.RadioButton();
            this.Label16 = new System.Windows.Forms.Label();
            this.optChoixGroupeFactUnGroupe = new System.Windows.Forms.RadioButton();
            this.grpChoixTauxTVA = new System.Windows.Forms.GroupBox();
            this.optChoixGroupeFactTousGroupes = new System.Windows.Forms.RadioButton();
            this.grpChoixGroupeFacturation = new System.Windows.Forms.GroupBox();
            this.dbcGroupeFacturationSelMis = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.txtEntiteFacturation = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.grpChoixMissions.SuspendLayout();
            this.grpChoixTauxTVA.SuspendLayout();
            this.grpChoixGroupeFacturation.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTauxTVASaisi
            // 
            this.txtTauxTVASaisi.Location = new System.Drawing.Point(252, 62);
            this.txtTauxTVASaisi.Mask = "99.99";
            this.txtTauxTVASaisi.Name = "txtTauxTVASaisi";
            this.txtTauxTVASaisi.Size = new System.Drawing.Size(50, 20);
            this.txtTauxTVASaisi.TabIndex = 114;
            // 
            // optMissTxTVATauxSaisi
            // 
            this.optMissTxTVATauxSaisi.AutoSize = true;
            this.optMissTxTVATauxSaisi.Location = new System.Drawing.Point(15, 65);
            this.optMissTxTVATauxSaisi.Name = "optMissTxTVATauxSaisi";
            this.optMissTxTVATauxSaisi.Size = new System.Drawing.Size(210, 17);
            this.optMissTxTVATauxSaisi.TabIndex = 3;
            this.optMissTxTVATauxSaisi.TabStop = true;
            this.optMissTxTVATauxSaisi.Text = "Missions ayant le taux de TVA suivant :";
            this.optMissTxTVATauxSaisi.UseVisualStyleBackColor = true;
            // 
            // optMissTxTVAToutesMissions
            // 
            this.optMissTxTVAToutesMissions.AutoSize = true;
            this.optMissTxTVAToutesMissions.Location = new System.Drawing.Point(15, 88);
            this.optMissTxTVAToutesMissions.Name = "optMissTxTVAToutesMissions";
            this.optMissTxTVAToutesMissions.Size = new System.Drawing.Size(116, 17);
            this.optMissTxTVAToutesMissions.TabIndex = 2;
            this.optMissTxTVAToutesMissions.TabStop = true;
            this.optMissTxTVAToutesMissions.Text = "Toutes les missions";
            this.optMissTxTVAToutesMissions.UseVisualStyleBackColor = true;
            // 
            // optMissTxTVATauxNull
            // 
            this.optMissTxTVATauxNull.AutoSize = true;
            this.optMissTxTVATauxNull.Location = new System.Drawing.Point(15, 19);
            this.optMissTxTVATauxNull.Name = "optMissTxTVATauxNull";
            this.optMissTxTVATauxNull.Size = new System.Drawing.Size(188, 17);
            this.optMissTxTVATauxNull.TabIndex = 0;
            this.optMissTxTVATauxNull.TabStop = true;
            this.optMissTxTVATauxNull.Text = "Missions ayant un taux de TVA nul";
            this.optMissTxTVATauxNull.UseVisualStyleBackColor = true;
            // 
            // grpChoixMissions
            // 
            this.grpChoixMissions.Controls.Add(this.txtTauxTVASaisi);
            this.grpChoixMissions.Controls.Add(this.optMissTxTVATauxSaisi);
            this.grpChoixMissions.Controls.Add(this.optMissTxTVAToutesMissions);
            this.grpChoixMissions.Controls.Add(this.optMissTxTVATauxRenseigne);
            this.grpChoixMissions.Controls.Add(this.optMissTxTVATauxNull);
            this.grpChoixMissions.Location = new System.Drawing.Point(17, 292);
            this.grpChoixMissions.Name = "grpChoixMissions";
            this.grpChoixMissions.Size = new System.Drawing.Size(308, 115);
            this.grpChoixMissions.TabIndex = 113;
            this.grpChoixMissions.TabStop = false;
            this.grpChoixMissions.Text = "Choix des missions";
            // 
            // optMissTxTVATauxRenseigne
            // 
            this.optMissTxTVATauxRenseigne.AutoSize = true;
            this.optMissTxTVATauxRenseigne.Location = new System.Drawing.Point(15, 42);
            this.optMissTxTVATauxRenseigne.Name = "optMissTxTVATauxRenseigne";
            this.optMissTxTVATauxRenseigne.Size = new System.Drawing.Size(220, 17);
            this.optMissTxTVATauxRenseigne.TabIndex = 1;
            this.optMissTxTVATauxRenseigne.TabStop = true;
            this.optMissTxTVATauxRenseigne.Text = "Missions ayant un taux de TVA renseigné";
            this.optMissTxTVATauxRenseigne.UseVisualStyleBackColor = true;
            // 
            // optChoixTauxTVANormal
            // 
            this.optChoixTauxTVANormal.AutoSize = true;
            this.optChoixTauxTVANormal.Location = new System.Drawing.Point(11, 42);
            this.optChoixTauxTVANormal.Name = "optChoixTauxTVANormal";
            this.optChoixTauxTVANormal.Size = new System.Drawing.Size(83, 17);
            this.optChoixTauxTVANormal.TabIndex = 1;
            this.optChoixTauxTVANormal.TabStop = true;
            this.optChoixTauxTVANormal.Text = "Taux normal";
            this.optChoixTauxTVANormal.UseVisualStyleBackColor = true;
            // 
            // optChoixTauxTVAReduit
            // 
            this.optChoixTauxTVAReduit.AutoSize = true;
            this.optChoixTauxTVAReduit.Location = new System.Drawing.Point(11, 19);
            this.optChoixTauxTVAReduit.Name = "optChoixTauxTVAReduit";
            this.optChoixTauxTVAReduit.Size = new System.Drawing.Size(78, 17);
            this.optChoixTauxTVAReduit.TabIndex = 0;
            this.optChoixTauxTVAReduit.TabStop = true;
            this.optChoixTauxTVAReduit.Text = "Taux réduit";
            this.optChoixTauxTVAReduit.UseVisualStyleBackColor = true;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(29, 65);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(110, 13);
            this.Label16.TabIndex = 23;
            this.Label16.Text = "Groupe de facturation";
            // 
            // optChoixGroupeFactUnGroupe
            // 
            this.optChoixGroupeFactUnGroupe.AutoSize = true;
            this.optChoixGroupeFactUnGroupe.Location = new System.Drawing.Point(15, 42);
            this.optChoixGroupeFactUnGroupe.Name = "optChoixGroupeFactUnGroupe";
            this.optChoixGroupeFactUnGroupe.Size = new System.Drawing.Size(113, 17);
            this.optChoixGroupeFactUnGroupe.TabIndex = 1;
            this.optChoixGroupeFactUnGroupe.TabStop = true;
            this.optChoixGroupeFactUnGroupe.Text = "Choisir un groupe :";
            this.optChoixGroupeFactUnGroupe.UseVisualStyleBackColor = true;
            // 
            // grpChoixTauxTVA
            // 
            this.grpChoixTauxTVA.Controls.Add(this.optChoixTauxTVANormal);
            this.grpChoixTauxTVA.Controls.Add(this.optChoixTauxTVAReduit);
            this.grpChoixTauxTVA.Location = new System.Drawing.Point(347, 301);
            this.grpChoixTauxTVA.Name = "grpChoixTauxTVA";
            this.grpChoixTauxTVA.Size = new System.Drawing.Size(148, 73);
            this.grpChoixTauxTVA.TabIndex = 112;
            this.grpChoixTauxTVA.TabStop = false;
            this.grpChoixTauxTVA.Text = "Choix du taux de TVA";
            // 
            // optChoixGroupeFactTousGroupes
            // 
            this.optChoixGroupeFactTousGroupes.AutoSize = true;
            this.optChoixGroupeFactTousGroupes.Location = new System.Drawing.Point(15, 19);
            this.optChoixGroupeFactTousGroupes.Name = "optChoixGroupeFactTousGroupes";
            this.optChoixGroupeFactTousGroupes.Size = new System.Drawing.Size(106, 17);
            this.optChoixGroupeFactTousGroupes.TabIndex = 0;
            this.optChoixGroupeFactTousGroupes.TabStop = true;
            this.optChoixGroupeFactTousGroupes.Text = "Tous les groupes";
            this.optChoixGroupeFactTousGroupes.UseVisualStyleBackColor = true;
            // 
            // grpChoixGroupeFacturation
            // 
            this.grpChoixGroupeFacturation.Controls.Add(this.Label16);
            this.grpChoixGroupeFacturation.Controls.Add(this.optChoixGroupeFactUnGroupe);
            this.grpChoixGroupeFacturation.Controls.Add(this.optChoixGroupeFactTousGroupes);
            this.grpChoixGroupeFacturation.Controls.Add(this.dbcGroupeFacturationSelMis);
            this.grpChoixGroupeFacturation.Location = new System.Drawing.Point(17, 193);
            this.grpChoixGroupeFacturation.Name = "grpChoixGroupeFacturation";
            this.grpChoixGroupeFacturation.Size = new System.Drawing.Size(339, 93);
            this.grpChoixGroupeFacturation.TabIndex = 111;
            this.grpChoixGroupeFacturation.TabStop = false;
            this.grpChoixGroupeFacturation.Text = "Groupe de facturation";
            // 
            // dbcGroupeFacturationSelMis
            // 
            this.dbcGroupeFacturationSelMis.FormattingEnabled = true;
            this.dbcGroupeFacturationSelMis.Location = new System.Drawing.Point(160, 62);
            this.dbcGroupeFacturationSelMis.Name = "dbcGroupeFacturationSelMis";
            this.dbcGroupeFacturationSelMis.Size = new System.Drawing.Size(173, 21);
            this.dbcGroupeFacturationSelMis.TabIndex = 22;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(17, 14);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(506, 88);
            this.Label3.TabIndex = 110;
            this.Label3.Text = resources.GetString("Label3.Text");
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(297, 434);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 109;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(129, 434);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 108;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.txtEntiteFacturation);
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Location = new System.Drawing.Point(17, 128);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(506, 41);
            this.Panel1.TabIndex = 107;
            // 
            // txtEntiteFacturation
            // 
            this.txtEntiteFacturation.Location = new System.Drawing.Point(179, 9);
            this.txtEntiteFacturation.Name = "txtEntiteFacturation";
            this.txtEntiteFacturation.ReadOnly = true;
            this.txtEntiteFacturation.Size = new System.Drawing.Size(298, 20);
            this.txtEntiteFacturation.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(11, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(102, 13);
            this.Label1.TabIndex = 6;
            this.Label1.Text = "Entité de facturation";
            // 
            // FrmModifTauxTVA01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 477);
            this.Controls.Add(this.grpChoixMissions);
            this.Controls.Add(this.grpChoixTauxTVA);
            this.Controls.Add(this.grpChoixGroupeFacturation);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel1);
            this.Name = "FrmModifTauxTVA01";
            this.Text = "Affectation du taux de TVA de l'entité aux missions";
            this.grpChoixMissions.ResumeLayout(false);
            this.grpChoixMissions.PerformLayout();
            this.grpChoixTauxTVA.ResumeLayout(false);
            this.grpChoixTauxTVA.PerformLayout();
            this.grpChoixGroupeFacturation.ResumeLayout(false);
            this.grpChoixGroupeFacturation.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
