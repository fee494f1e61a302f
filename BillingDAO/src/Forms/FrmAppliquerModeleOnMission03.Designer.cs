namespace BillingDAO.Forms
{
    partial class FrmAppliquerModeleOnMission03 : global::System.Windows.Forms.Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdAnnuler = new global::System.Windows.Forms.Button();
            this.cmdValider = new global::System.Windows.Forms.Button();
            this.Panel3 = new global::System.Windows.Forms.Panel();
            this.lblDateFinBudget = new global::System.Windows.Forms.Label();
            this.txtDateFinBudget = new global::System.Windows.Forms.MaskedTextBox();
            this.lblDateDebutBudget = new global::System.Windows.Forms.Label();
            this.txtDateDebutBudget = new global::System.Windows.Forms.MaskedTextBox();
            this.txtDureeModele = new global::System.Windows.Forms.TextBox();
            this.chkAvecListeActivitesPrevues = new global::System.Windows.Forms.CheckBox();
            this.dbcModeleMission = new global::System.Windows.Forms.ComboBox();
            this.lblTxtDureeModele = new global::System.Windows.Forms.Label();
            this.lblModeleMission = new global::System.Windows.Forms.Label();
            this.Label20 = new global::System.Windows.Forms.Label();
            this.Panel3.SuspendLayout();
            this.SuspendLayout();
            //
            //cmdAnnuler
            //
            this.cmdAnnuler.Location = new global::System.Drawing.Point(247, 196);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new global::System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            //
            //cmdValider
            //
            this.cmdValider.Location = new global::System.Drawing.Point(79, 196);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new global::System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            //
            //Panel3
            //
            this.Panel3.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.lblDateFinBudget);
            this.Panel3.Controls.Add(this.txtDateFinBudget);
            this.Panel3.Controls.Add(this.lblDateDebutBudget);
            this.Panel3.Controls.Add(this.txtDateDebutBudget);
            this.Panel3.Controls.Add(this.txtDureeModele);
            this.Panel3.Controls.Add(this.chkAvecListeActivitesPrevues);
            this.Panel3.Controls.Add(this.dbcModeleMission);
            this.Panel3.Controls.Add(this.lblTxtDureeModele);
            this.Panel3.Controls.Add(this.lblModeleMission);
            this.Panel3.Controls.Add(this.Label20);
            this.Panel3.Location = new global::System.Drawing.Point(17, 11);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new global::System.Drawing.Size(418, 170);
            this.Panel3.TabIndex = 3;
            //
            //lblDateFinBudget
            //
            this.lblDateFinBudget.AutoSize = true;
            this.lblDateFinBudget.Location = new global::System.Drawing.Point(48, 137);
            this.lblDateFinBudget.Name = "lblDateFinBudget";
            this.lblDateFinBudget.Size = new global::System.Drawing.Size(80, 13);
            this.lblDateFinBudget.TabIndex = 8;
            this.lblDateFinBudget.Text = "Date fin budget";
            //
            //txtDateFinBudget
            //
            this.txtDateFinBudget.Location = new global::System.Drawing.Point(196, 134);
            this.txtDateFinBudget.Mask = "00/00/0000";
            this.txtDateFinBudget.Name = "txtDateFinBudget";
            this.txtDateFinBudget.Size = new global::System.Drawing.Size(71, 20);
            this.txtDateFinBudget.TabIndex = 9;
            this.txtDateFinBudget.ValidatingType = typeof(global::System.DateTime);
            //
            //lblDateDebutBudget
            //
            this.lblDateDebutBudget.AutoSize = true;
            this.lblDateDebutBudget.Location = new global::System.Drawing.Point(48, 112);
            this.lblDateDebutBudget.Name = "lblDateDebutBudget";
            this.lblDateDebutBudget.Size = new global::System.Drawing.Size(96, 13);
            this.lblDateDebutBudget.TabIndex = 6;
            this.lblDateDebutBudget.Text = "Date début budget";
            //
            //txtDateDebutBudget
            //
            this.txtDateDebutBudget.Location = new global::System.Drawing.Point(196, 109);
            this.txtDateDebutBudget.Mask = "00/00/0000";
            this.txtDateDebutBudget.Name = "txtDateDebutBudget";
            this.txtDateDebutBudget.Size = new global::System.Drawing.Size(71, 20);
            this.txtDateDebutBudget.TabIndex = 7;
            this.txtDateDebutBudget.ValidatingType = typeof(global::System.DateTime);
            //
            //txtDureeModele
            //
            this.txtDureeModele.AcceptsReturn = true;
            this.txtDureeModele.BackColor = global::System.Drawing.SystemColors.Window;
            this.txtDureeModele.Cursor = global::System.Windows.Forms.Cursors.IBeam;
            this.txtDureeModele.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtDureeModele.Location = new global::System.Drawing.Point(291, 60);
            this.txtDureeModele.MaxLength = 0;
            this.txtDureeModele.Name = "txtDureeModele";
            this.txtDureeModele.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.txtDureeModele.Size = new global::System.Drawing.Size(53, 20);
            this.txtDureeModele.TabIndex = 4;
            //
            //chkAvecListeActivitesPrevues
            //
            this.chkAvecListeActivitesPrevues.AutoSize = true;
            this.chkAvecListeActivitesPrevues.Checked = true;
            this.chkAvecListeActivitesPrevues.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkAvecListeActivitesPrevues.Location = new global::System.Drawing.Point(20, 86);
            this.chkAvecListeActivitesPrevues.Name = "chkAvecListeActivitesPrevues";
            this.chkAvecListeActivitesPrevues.Size = new global::System.Drawing.Size(322, 17);
            this.chkAvecListeActivitesPrevues.TabIndex = 5;
            this.chkAvecListeActivitesPrevues.Text = "Avec la liste des activités prévues du modèle (lettre de mission)";
            this.chkAvecListeActivitesPrevues.UseVisualStyleBackColor = true;
            //
            //dbcModeleMission
            //
            this.dbcModeleMission.FormattingEnabled = true;
            this.dbcModeleMission.Location = new global::System.Drawing.Point(139, 34);
            this.dbcModeleMission.Name = "dbcModeleMission";
            this.dbcModeleMission.Size = new global::System.Drawing.Size(257, 21);
            this.dbcModeleMission.TabIndex = 2;
            //
            //lblTxtDureeModele
            //
            this.lblTxtDureeModele.BackColor = global::System.Drawing.SystemColors.Control;
            this.lblTxtDureeModele.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblTxtDureeModele.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.lblTxtDureeModele.Location = new global::System.Drawing.Point(17, 63);
            this.lblTxtDureeModele.Name = "lblTxtDureeModele";
            this.lblTxtDureeModele.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblTxtDureeModele.Size = new global::System.Drawing.Size(272, 20);
            this.lblTxtDureeModele.TabIndex = 3;
            this.lblTxtDureeModele.Text = "Durée type du modèle pour les budgets (mois)";
            //
            //lblModeleMission
            //
            this.lblModeleMission.BackColor = global::System.Drawing.SystemColors.Control;
            this.lblModeleMission.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.lblModeleMission.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.lblModeleMission.Location = new global::System.Drawing.Point(17, 37);
            this.lblModeleMission.Name = "lblModeleMission";
            this.lblModeleMission.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.lblModeleMission.Size = new global::System.Drawing.Size(135, 20);
            this.lblModeleMission.TabIndex = 1;
            this.lblModeleMission.Text = "Nom modèle";
            //
            //Label20
            //
            this.Label20.AutoSize = true;
            this.Label20.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new global::System.Drawing.Point(3, 9);
            this.Label20.Name = "Label20";
            this.Label20.Size = new global::System.Drawing.Size(104, 13);
            this.Label20.TabIndex = 0;
            this.Label20.Text = "Import du modèle";
            //
            //FrmAppliquerModeleOnMission03
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(453, 236);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel3);
            this.Name = "FrmAppliquerModeleOnMission03";
            this.Text = "FrmAppliquerModeleOnMission03";
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private global::System.ComponentModel.IContainer components;
        internal global::System.Windows.Forms.Button cmdAnnuler;
        internal global::System.Windows.Forms.Button cmdValider;
        internal global::System.Windows.Forms.Panel Panel3;
        internal global::System.Windows.Forms.Label lblDateFinBudget;
        internal global::System.Windows.Forms.MaskedTextBox txtDateFinBudget;
        internal global::System.Windows.Forms.Label lblDateDebutBudget;
        internal global::System.Windows.Forms.MaskedTextBox txtDateDebutBudget;
        public global::System.Windows.Forms.TextBox txtDureeModele;
        internal global::System.Windows.Forms.CheckBox chkAvecListeActivitesPrevues;
        internal global::System.Windows.Forms.ComboBox dbcModeleMission;
        public global::System.Windows.Forms.Label lblTxtDureeModele;
        public global::System.Windows.Forms.Label lblModeleMission;
        internal global::System.Windows.Forms.Label Label20;
    }
}
