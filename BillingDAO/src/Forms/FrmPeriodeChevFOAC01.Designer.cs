namespace BillingDAO.Forms
{
    partial class FrmPeriodeChevFOAC01
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPeriodeChevFOAC01));
            this.cmdAide = new System.Windows.Forms.Button();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.lblTextErreur = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmdAide
            // 
            this.cmdAide.Location = new System.Drawing.Point(338, 154);
            this.cmdAide.Name = "cmdAide";
            this.cmdAide.Size = new System.Drawing.Size(115, 29);
            this.cmdAide.TabIndex = 72;
            this.cmdAide.Text = "Aide";
            this.cmdAide.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(182, 154);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 71;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(36, 154);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 70;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(38, 128);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(228, 13);
            this.Label2.TabIndex = 69;
            this.Label2.Text = "Confirmez-vous l\'enregistrement des données ?";
            // 
            // lblTextErreur
            // 
            this.lblTextErreur.AutoSize = true;
            this.lblTextErreur.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTextErreur.Location = new System.Drawing.Point(43, 16);
            this.lblTextErreur.Name = "lblTextErreur";
            this.lblTextErreur.Size = new System.Drawing.Size(410, 93);
            this.lblTextErreur.TabIndex = 68;
            this.lblTextErreur.Text = resources.GetString("lblTextErreur.Text");
            // 
            // FrmPeriodeChevFOAC01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 198);
            this.Controls.Add(this.cmdAide);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.lblTextErreur);
            this.Name = "FrmPeriodeChevFOAC01";
            this.Text = "Chevauchement de périodes";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button cmdAide;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label lblTextErreur;
    }
}
