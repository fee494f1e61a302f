namespace BillingDAO.Forms
{
    partial class FrmQuantiemePriberel01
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

        #region "Code généré par le Concepteur Windows Form"

        private void InitializeComponent()
        {
            this.grpChoixDebFinTrimestreCivil = new System.Windows.Forms.GroupBox();
            this.optFinTrimestreCivil = new System.Windows.Forms.RadioButton();
            this.optDebutTrimestreCivil = new System.Windows.Forms.RadioButton();
            this.Label3 = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpChoixDebFinTrimestreCivil.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpChoixDebFinTrimestreCivil
            // 
            this.grpChoixDebFinTrimestreCivil.Controls.Add(this.optFinTrimestreCivil);
            this.grpChoixDebFinTrimestreCivil.Controls.Add(this.optDebutTrimestreCivil);
            this.grpChoixDebFinTrimestreCivil.Location = new System.Drawing.Point(12, 68);
            this.grpChoixDebFinTrimestreCivil.Name = "grpChoixDebFinTrimestreCivil";
            this.grpChoixDebFinTrimestreCivil.Size = new System.Drawing.Size(218, 76);
            this.grpChoixDebFinTrimestreCivil.TabIndex = 34;
            this.grpChoixDebFinTrimestreCivil.TabStop = false;
            this.grpChoixDebFinTrimestreCivil.Text = "Choix...";
            // 
            // optFinTrimestreCivil
            // 
            this.optFinTrimestreCivil.AutoSize = true;
            this.optFinTrimestreCivil.Location = new System.Drawing.Point(11, 40);
            this.optFinTrimestreCivil.Name = "optFinTrimestreCivil";
            this.optFinTrimestreCivil.Size = new System.Drawing.Size(117, 17);
            this.optFinTrimestreCivil.TabIndex = 1;
            this.optFinTrimestreCivil.TabStop = true;
            this.optFinTrimestreCivil.Text = "Fin de trimestre civil";
            this.optFinTrimestreCivil.UseVisualStyleBackColor = true;
            // 
            // optDebutTrimestreCivil
            // 
            this.optDebutTrimestreCivil.AutoSize = true;
            this.optDebutTrimestreCivil.Location = new System.Drawing.Point(11, 17);
            this.optDebutTrimestreCivil.Name = "optDebutTrimestreCivil";
            this.optDebutTrimestreCivil.Size = new System.Drawing.Size(132, 17);
            this.optDebutTrimestreCivil.TabIndex = 0;
            this.optDebutTrimestreCivil.TabStop = true;
            this.optDebutTrimestreCivil.Text = "Début de trimestre civil";
            this.optDebutTrimestreCivil.UseVisualStyleBackColor = true;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(12, 21);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(325, 33);
            this.Label3.TabIndex = 37;
            this.Label3.Text = "La ligne de budget a une périodicité trimestrielle.\r\nVous pouvez modifier les dates début et fin de budget.";
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(197, 164);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 36;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(29, 164);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 35;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmQuantiemePriberel01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 214);
            this.Controls.Add(this.grpChoixDebFinTrimestreCivil);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmQuantiemePriberel01";
            this.Text = "Modification des dates de budget";
            this.grpChoixDebFinTrimestreCivil.ResumeLayout(false);
            this.grpChoixDebFinTrimestreCivil.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.GroupBox grpChoixDebFinTrimestreCivil;
        internal System.Windows.Forms.RadioButton optFinTrimestreCivil;
        internal System.Windows.Forms.RadioButton optDebutTrimestreCivil;
        public System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
    }
}
