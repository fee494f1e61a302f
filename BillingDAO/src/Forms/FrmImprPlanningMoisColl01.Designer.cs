namespace BillingDAO.Forms
{
    partial class FrmImprPlanningMoisColl01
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
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpChoixModeSortie = new System.Windows.Forms.GroupBox();
            this.optSortieExportExcel = new System.Windows.Forms.RadioButton();
            this.optSortieGenerationPDF = new System.Windows.Forms.RadioButton();
            this.optSortieImprimante = new System.Windows.Forms.RadioButton();
            this.optSortieEcran = new System.Windows.Forms.RadioButton();
            this.grpChoixCommentaire = new System.Windows.Forms.GroupBox();
            this.optSansCommentaire = new System.Windows.Forms.RadioButton();
            this.optAvecCommentaire = new System.Windows.Forms.RadioButton();
            this.grpChoixModeSortie.SuspendLayout();
            this.grpChoixCommentaire.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(158, 236);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 7;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(17, 236);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 6;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // grpChoixModeSortie
            // 
            this.grpChoixModeSortie.Controls.Add(this.optSortieExportExcel);
            this.grpChoixModeSortie.Controls.Add(this.optSortieGenerationPDF);
            this.grpChoixModeSortie.Controls.Add(this.optSortieImprimante);
            this.grpChoixModeSortie.Controls.Add(this.optSortieEcran);
            this.grpChoixModeSortie.Location = new System.Drawing.Point(55, 101);
            this.grpChoixModeSortie.Name = "grpChoixModeSortie";
            this.grpChoixModeSortie.Size = new System.Drawing.Size(181, 117);
            this.grpChoixModeSortie.TabIndex = 5;
            this.grpChoixModeSortie.TabStop = false;
            this.grpChoixModeSortie.Text = "Choix du mode de sortie";
            // 
            // optSortieExportExcel
            // 
            this.optSortieExportExcel.AutoSize = true;
            this.optSortieExportExcel.Location = new System.Drawing.Point(11, 88);
            this.optSortieExportExcel.Name = "optSortieExportExcel";
            this.optSortieExportExcel.Size = new System.Drawing.Size(84, 17);
            this.optSortieExportExcel.TabIndex = 3;
            this.optSortieExportExcel.Text = "Export Excel";
            this.optSortieExportExcel.UseVisualStyleBackColor = true;
            // 
            // optSortieGenerationPDF
            // 
            this.optSortieGenerationPDF.AutoSize = true;
            this.optSortieGenerationPDF.Location = new System.Drawing.Point(11, 65);
            this.optSortieGenerationPDF.Name = "optSortieGenerationPDF";
            this.optSortieGenerationPDF.Size = new System.Drawing.Size(101, 17);
            this.optSortieGenerationPDF.TabIndex = 2;
            this.optSortieGenerationPDF.Text = "Génération PDF";
            this.optSortieGenerationPDF.UseVisualStyleBackColor = true;
            // 
            // optSortieImprimante
            // 
            this.optSortieImprimante.AutoSize = true;
            this.optSortieImprimante.Location = new System.Drawing.Point(11, 42);
            this.optSortieImprimante.Name = "optSortieImprimante";
            this.optSortieImprimante.Size = new System.Drawing.Size(76, 17);
            this.optSortieImprimante.TabIndex = 1;
            this.optSortieImprimante.Text = "Imprimante";
            this.optSortieImprimante.UseVisualStyleBackColor = true;
            // 
            // optSortieEcran
            // 
            this.optSortieEcran.AutoSize = true;
            this.optSortieEcran.Checked = true;
            this.optSortieEcran.Location = new System.Drawing.Point(11, 19);
            this.optSortieEcran.Name = "optSortieEcran";
            this.optSortieEcran.Size = new System.Drawing.Size(53, 17);
            this.optSortieEcran.TabIndex = 0;
            this.optSortieEcran.TabStop = true;
            this.optSortieEcran.Text = "Ecran";
            this.optSortieEcran.UseVisualStyleBackColor = true;
            // 
            // grpChoixCommentaire
            // 
            this.grpChoixCommentaire.Controls.Add(this.optSansCommentaire);
            this.grpChoixCommentaire.Controls.Add(this.optAvecCommentaire);
            this.grpChoixCommentaire.Location = new System.Drawing.Point(55, 11);
            this.grpChoixCommentaire.Name = "grpChoixCommentaire";
            this.grpChoixCommentaire.Size = new System.Drawing.Size(181, 71);
            this.grpChoixCommentaire.TabIndex = 4;
            this.grpChoixCommentaire.TabStop = false;
            this.grpChoixCommentaire.Text = "Commentaires";
            // 
            // optSansCommentaire
            // 
            this.optSansCommentaire.AutoSize = true;
            this.optSansCommentaire.Checked = true;
            this.optSansCommentaire.Location = new System.Drawing.Point(11, 42);
            this.optSansCommentaire.Name = "optSansCommentaire";
            this.optSansCommentaire.Size = new System.Drawing.Size(123, 17);
            this.optSansCommentaire.TabIndex = 1;
            this.optSansCommentaire.TabStop = true;
            this.optSansCommentaire.Text = "Sans le commentaire";
            this.optSansCommentaire.UseVisualStyleBackColor = true;
            // 
            // optAvecCommentaire
            // 
            this.optAvecCommentaire.AutoSize = true;
            this.optAvecCommentaire.Location = new System.Drawing.Point(11, 19);
            this.optAvecCommentaire.Name = "optAvecCommentaire";
            this.optAvecCommentaire.Size = new System.Drawing.Size(124, 17);
            this.optAvecCommentaire.TabIndex = 0;
            this.optAvecCommentaire.Text = "Avec le commentaire";
            this.optAvecCommentaire.UseVisualStyleBackColor = true;
            // 
            // FrmImprPlanningMoisColl01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(291, 277);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.grpChoixModeSortie);
            this.Controls.Add(this.grpChoixCommentaire);
            this.Name = "FrmImprPlanningMoisColl01";
            this.Text = "Imprimer le planning du mois";
            this.grpChoixModeSortie.ResumeLayout(false);
            this.grpChoixModeSortie.PerformLayout();
            this.grpChoixCommentaire.ResumeLayout(false);
            this.grpChoixCommentaire.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.GroupBox grpChoixModeSortie;
        internal System.Windows.Forms.RadioButton optSortieExportExcel;
        internal System.Windows.Forms.RadioButton optSortieGenerationPDF;
        internal System.Windows.Forms.RadioButton optSortieImprimante;
        internal System.Windows.Forms.RadioButton optSortieEcran;
        internal System.Windows.Forms.GroupBox grpChoixCommentaire;
        internal System.Windows.Forms.RadioButton optSansCommentaire;
        internal System.Windows.Forms.RadioButton optAvecCommentaire;
    }
}
