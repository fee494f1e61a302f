namespace BillingDAO.Forms
{
    partial class FrmRepartBudget02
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
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.dbcCollaborateur = new System.Windows.Forms.ComboBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.lblActiviteSelectLibelle = new System.Windows.Forms.Label();
            this.dbcActiviteSelectLibelle = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.dbcPeriodicitePRIBEREL = new System.Windows.Forms.ComboBox();
            this.lblActiviteSelectCode = new System.Windows.Forms.Label();
            this.dbcActiviteSelectCode = new System.Windows.Forms.ComboBox();
            this.panelOtherCtrls = new System.Windows.Forms.Panel();
            this.panelOtherCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(246, 62);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(105, 62);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // dbcCollaborateur
            // 
            this.dbcCollaborateur.FormattingEnabled = true;
            this.dbcCollaborateur.Location = new System.Drawing.Point(117, 4);
            this.dbcCollaborateur.Name = "dbcCollaborateur";
            this.dbcCollaborateur.Size = new System.Drawing.Size(335, 21);
            this.dbcCollaborateur.TabIndex = 1;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(19, 7);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(69, 13);
            this.Label19.TabIndex = 0;
            this.Label19.Text = "Collaborateur";
            // 
            // lblActiviteSelectLibelle
            // 
            this.lblActiviteSelectLibelle.AutoSize = true;
            this.lblActiviteSelectLibelle.Location = new System.Drawing.Point(23, 39);
            this.lblActiviteSelectLibelle.Name = "lblActiviteSelectLibelle";
            this.lblActiviteSelectLibelle.Size = new System.Drawing.Size(74, 13);
            this.lblActiviteSelectLibelle.TabIndex = 7;
            this.lblActiviteSelectLibelle.Text = "Libellé activité";
            // 
            // dbcActiviteSelectLibelle
            // 
            this.dbcActiviteSelectLibelle.FormattingEnabled = true;
            this.dbcActiviteSelectLibelle.Location = new System.Drawing.Point(121, 36);
            this.dbcActiviteSelectLibelle.Name = "dbcActiviteSelectLibelle";
            this.dbcActiviteSelectLibelle.Size = new System.Drawing.Size(335, 21);
            this.dbcActiviteSelectLibelle.TabIndex = 8;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(19, 34);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(56, 13);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Périodicité";
            // 
            // dbcPeriodicitePRIBEREL
            // 
            this.dbcPeriodicitePRIBEREL.FormattingEnabled = true;
            this.dbcPeriodicitePRIBEREL.Location = new System.Drawing.Point(117, 31);
            this.dbcPeriodicitePRIBEREL.Name = "dbcPeriodicitePRIBEREL";
            this.dbcPeriodicitePRIBEREL.Size = new System.Drawing.Size(335, 21);
            this.dbcPeriodicitePRIBEREL.TabIndex = 3;
            // 
            // lblActiviteSelectCode
            // 
            this.lblActiviteSelectCode.AutoSize = true;
            this.lblActiviteSelectCode.Location = new System.Drawing.Point(23, 12);
            this.lblActiviteSelectCode.Name = "lblActiviteSelectCode";
            this.lblActiviteSelectCode.Size = new System.Drawing.Size(69, 13);
            this.lblActiviteSelectCode.TabIndex = 5;
            this.lblActiviteSelectCode.Text = "Code activité";
            // 
            // dbcActiviteSelectCode
            // 
            this.dbcActiviteSelectCode.FormattingEnabled = true;
            this.dbcActiviteSelectCode.Location = new System.Drawing.Point(121, 9);
            this.dbcActiviteSelectCode.Name = "dbcActiviteSelectCode";
            this.dbcActiviteSelectCode.Size = new System.Drawing.Size(335, 21);
            this.dbcActiviteSelectCode.TabIndex = 6;
            // 
            // panelOtherCtrls
            // 
            this.panelOtherCtrls.Controls.Add(this.cmdAnnuler);
            this.panelOtherCtrls.Controls.Add(this.Label2);
            this.panelOtherCtrls.Controls.Add(this.cmdValider);
            this.panelOtherCtrls.Controls.Add(this.dbcPeriodicitePRIBEREL);
            this.panelOtherCtrls.Controls.Add(this.dbcCollaborateur);
            this.panelOtherCtrls.Controls.Add(this.Label19);
            this.panelOtherCtrls.Location = new System.Drawing.Point(4, 63);
            this.panelOtherCtrls.Name = "panelOtherCtrls";
            this.panelOtherCtrls.Size = new System.Drawing.Size(461, 99);
            this.panelOtherCtrls.TabIndex = 9;
            // 
            // FrmRepartBudget02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 170);
            this.Controls.Add(this.lblActiviteSelectLibelle);
            this.Controls.Add(this.dbcActiviteSelectLibelle);
            this.Controls.Add(this.lblActiviteSelectCode);
            this.Controls.Add(this.dbcActiviteSelectCode);
            this.Controls.Add(this.panelOtherCtrls);
            this.Name = "FrmRepartBudget02";
            this.Text = "Budget : ajout d'une activité";
            this.panelOtherCtrls.ResumeLayout(false);
            this.panelOtherCtrls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.ComboBox dbcCollaborateur;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.Label lblActiviteSelectLibelle;
        internal System.Windows.Forms.ComboBox dbcActiviteSelectLibelle;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.ComboBox dbcPeriodicitePRIBEREL;
        internal System.Windows.Forms.Label lblActiviteSelectCode;
        internal System.Windows.Forms.ComboBox dbcActiviteSelectCode;
        internal System.Windows.Forms.Panel panelOtherCtrls;
    }
}
