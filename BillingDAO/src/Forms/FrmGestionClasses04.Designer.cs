namespace BillingDAO.Forms
{
    partial class FrmGestionClasses04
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
            this.grpChoixVersionCoala = new System.Windows.Forms.GroupBox();
            this.optCoaVersionPlusUn = new System.Windows.Forms.RadioButton();
            this.optCoaVersionClient = new System.Windows.Forms.RadioButton();
            this.optCoaVersionParc = new System.Windows.Forms.RadioButton();
            this.optCoaVersionDev = new System.Windows.Forms.RadioButton();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpChoixVersionCoala.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpChoixVersionCoala
            // 
            this.grpChoixVersionCoala.Controls.Add(this.optCoaVersionPlusUn);
            this.grpChoixVersionCoala.Controls.Add(this.optCoaVersionClient);
            this.grpChoixVersionCoala.Controls.Add(this.optCoaVersionParc);
            this.grpChoixVersionCoala.Controls.Add(this.optCoaVersionDev);
            this.grpChoixVersionCoala.Location = new System.Drawing.Point(17, 20);
            this.grpChoixVersionCoala.Name = "grpChoixVersionCoala";
            this.grpChoixVersionCoala.Size = new System.Drawing.Size(341, 116);
            this.grpChoixVersionCoala.TabIndex = 79;
            this.grpChoixVersionCoala.TabStop = false;
            this.grpChoixVersionCoala.Text = "Version Sage Production Experts";
            // 
            // optCoaVersionPlusUn
            // 
            this.optCoaVersionPlusUn.AutoSize = true;
            this.optCoaVersionPlusUn.Location = new System.Drawing.Point(11, 88);
            this.optCoaVersionPlusUn.Name = "optCoaVersionPlusUn";
            this.optCoaVersionPlusUn.Size = new System.Drawing.Size(97, 17);
            this.optCoaVersionPlusUn.TabIndex = 3;
            this.optCoaVersionPlusUn.TabStop = true;
            this.optCoaVersionPlusUn.Text = "Version plus un";
            this.optCoaVersionPlusUn.UseVisualStyleBackColor = true;
            // 
            // optCoaVersionClient
            // 
            this.optCoaVersionClient.AutoSize = true;
            this.optCoaVersionClient.Location = new System.Drawing.Point(11, 65);
            this.optCoaVersionClient.Name = "optCoaVersionClient";
            this.optCoaVersionClient.Size = new System.Drawing.Size(88, 17);
            this.optCoaVersionClient.TabIndex = 2;
            this.optCoaVersionClient.TabStop = true;
            this.optCoaVersionClient.Text = "Version client";
            this.optCoaVersionClient.UseVisualStyleBackColor = true;
            // 
            // optCoaVersionParc
            // 
            this.optCoaVersionParc.AutoSize = true;
            this.optCoaVersionParc.Location = new System.Drawing.Point(11, 42);
            this.optCoaVersionParc.Name = "optCoaVersionParc";
            this.optCoaVersionParc.Size = new System.Drawing.Size(84, 17);
            this.optCoaVersionParc.TabIndex = 1;
            this.optCoaVersionParc.TabStop = true;
            this.optCoaVersionParc.Text = "Version parc";
            this.optCoaVersionParc.UseVisualStyleBackColor = true;
            // 
            // optCoaVersionDev
            // 
            this.optCoaVersionDev.AutoSize = true;
            this.optCoaVersionDev.Location = new System.Drawing.Point(11, 19);
            this.optCoaVersionDev.Name = "optCoaVersionDev";
            this.optCoaVersionDev.Size = new System.Drawing.Size(81, 17);
            this.optCoaVersionDev.TabIndex = 0;
            this.optCoaVersionDev.TabStop = true;
            this.optCoaVersionDev.Text = "Version dev";
            this.optCoaVersionDev.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(210, 157);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 81;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(42, 157);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 80;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmGestionClasses04
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 207);
            this.Controls.Add(this.grpChoixVersionCoala);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmGestionClasses04";
            this.Text = "Choix de la version Sage Production Experts";
            this.grpChoixVersionCoala.ResumeLayout(false);
            this.grpChoixVersionCoala.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox grpChoixVersionCoala;
        internal System.Windows.Forms.RadioButton optCoaVersionPlusUn;
        internal System.Windows.Forms.RadioButton optCoaVersionClient;
        internal System.Windows.Forms.RadioButton optCoaVersionParc;
        internal System.Windows.Forms.RadioButton optCoaVersionDev;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
    }
}
