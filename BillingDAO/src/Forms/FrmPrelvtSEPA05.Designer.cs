namespace BillingDAO.Forms
{
    partial class FrmPrelvtSEPA05
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Panel panelButtons;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Label lblForNameEntite;
        internal System.Windows.Forms.Label lblEntete;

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
            this.panelButtons = new System.Windows.Forms.Panel();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.lblForNameEntite = new System.Windows.Forms.Label();
            this.lblEntete = new System.Windows.Forms.Label();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // panelButtons
            //
            this.panelButtons.Controls.Add(this.cmdAnnuler);
            this.panelButtons.Controls.Add(this.cmdValider);
            this.panelButtons.Location = new System.Drawing.Point(64, 228);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(340, 38);
            this.panelButtons.TabIndex = 5;
            //
            // cmdAnnuler
            //
            this.cmdAnnuler.Location = new System.Drawing.Point(197, 3);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 1;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            //
            // cmdValider
            //
            this.cmdValider.Location = new System.Drawing.Point(28, 3);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 0;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            //
            // lblForNameEntite
            //
            this.lblForNameEntite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblForNameEntite.Location = new System.Drawing.Point(13, 11);
            this.lblForNameEntite.Name = "lblForNameEntite";
            this.lblForNameEntite.Size = new System.Drawing.Size(456, 23);
            this.lblForNameEntite.TabIndex = 3;
            this.lblForNameEntite.Text = "Entité : ";
            //
            // lblEntete
            //
            this.lblEntete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEntete.Location = new System.Drawing.Point(13, 50);
            this.lblEntete.Name = "lblEntete";
            this.lblEntete.Size = new System.Drawing.Size(456, 163);
            this.lblEntete.TabIndex = 4;
            this.lblEntete.Text = "Explications";
            //
            // FrmPrelvtSEPA05
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 277);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.lblForNameEntite);
            this.Controls.Add(this.lblEntete);
            this.Name = "FrmPrelvtSEPA05";
            this.Text = "Affecter la référence unique de mandat (RUM) aux dossiers";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
