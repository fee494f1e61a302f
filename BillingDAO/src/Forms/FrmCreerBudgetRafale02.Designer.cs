namespace BillingDAO.Forms
{
    partial class FrmCreerBudgetRafale02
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
            this.Label1 = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.dbcAnneeReconduction = new System.Windows.Forms.ComboBox();
            this.lblDbcAnneeReconduction = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label1.Location = new System.Drawing.Point(29, 14);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(389, 28);
            this.Label1.TabIndex = 5;
            this.Label1.Text = "Les missions sélectionnées lors de la création des budgets en rafale, auront \r\nleur date début / fin de budget comprise dans l'année choisie dans ce formulaire.";
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(236, 108);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 9;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(95, 108);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 8;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // dbcAnneeReconduction
            // 
            this.dbcAnneeReconduction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcAnneeReconduction.FormattingEnabled = true;
            this.dbcAnneeReconduction.Location = new System.Drawing.Point(194, 60);
            this.dbcAnneeReconduction.Name = "dbcAnneeReconduction";
            this.dbcAnneeReconduction.Size = new System.Drawing.Size(105, 21);
            this.dbcAnneeReconduction.TabIndex = 7;
            // 
            // lblDbcAnneeReconduction
            // 
            this.lblDbcAnneeReconduction.AutoSize = true;
            this.lblDbcAnneeReconduction.Location = new System.Drawing.Point(113, 63);
            this.lblDbcAnneeReconduction.Name = "lblDbcAnneeReconduction";
            this.lblDbcAnneeReconduction.Size = new System.Drawing.Size(38, 13);
            this.lblDbcAnneeReconduction.TabIndex = 6;
            this.lblDbcAnneeReconduction.Text = "Année";
            // 
            // FrmCreerBudgetRafale02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 151);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.dbcAnneeReconduction);
            this.Controls.Add(this.lblDbcAnneeReconduction);
            this.Name = "FrmCreerBudgetRafale02";
            this.Text = "Création des budgets en rafale : choix de l'année";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.ComboBox dbcAnneeReconduction;
        internal System.Windows.Forms.Label lblDbcAnneeReconduction;
    }
}
