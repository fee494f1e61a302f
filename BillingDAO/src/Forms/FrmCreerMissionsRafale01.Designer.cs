namespace BillingDAO.Forms
{
    partial class FrmCreerMissionsRafale01
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        private void InitializeComponent()
        {
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation = new System.Windows.Forms.CheckBox();
            this.chkAjoutMissAvecListeActivitesPrevuesFacturation = new System.Windows.Forms.CheckBox();
            this.chkAjoutMissAvecActivitesPrevuesLettMissModele = new System.Windows.Forms.CheckBox();
            this.chkAjoutMissAvecPlanFacturationModele = new System.Windows.Forms.CheckBox();
            this.chkAjoutMissAvecActivitesBudgetModele = new System.Windows.Forms.CheckBox();
            this.chkAjoutMissAvecAttributsBudgetModele = new System.Windows.Forms.CheckBox();
            this.chkAjoutMissAvecAttributsFacturationModele = new System.Windows.Forms.CheckBox();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation);
            this.GroupBox1.Controls.Add(this.chkAjoutMissAvecListeActivitesPrevuesFacturation);
            this.GroupBox1.Controls.Add(this.chkAjoutMissAvecActivitesPrevuesLettMissModele);
            this.GroupBox1.Controls.Add(this.chkAjoutMissAvecPlanFacturationModele);
            this.GroupBox1.Controls.Add(this.chkAjoutMissAvecActivitesBudgetModele);
            this.GroupBox1.Controls.Add(this.chkAjoutMissAvecAttributsBudgetModele);
            this.GroupBox1.Controls.Add(this.chkAjoutMissAvecAttributsFacturationModele);
            this.GroupBox1.Location = new System.Drawing.Point(12, 13);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(452, 195);
            this.GroupBox1.TabIndex = 3;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Options de création";
            // 
            // chkAjoutMissAvecReferentielActivitesPrevuesFacturation
            // 
            this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.AutoSize = true;
            this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Location = new System.Drawing.Point(17, 166);
            this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Name = "chkAjoutMissAvecReferentielActivitesPrevuesFacturation";
            this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Size = new System.Drawing.Size(385, 17);
            this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.TabIndex = 6;
            this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Text = "Avec les attributs du référentiel des activités prévues - facturation du modèle";
            this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.UseVisualStyleBackColor = true;
            // 
            // chkAjoutMissAvecListeActivitesPrevuesFacturation
            // 
            this.chkAjoutMissAvecListeActivitesPrevuesFacturation.AutoSize = true;
            this.chkAjoutMissAvecListeActivitesPrevuesFacturation.Location = new System.Drawing.Point(17, 141);
            this.chkAjoutMissAvecListeActivitesPrevuesFacturation.Name = "chkAjoutMissAvecListeActivitesPrevuesFacturation";
            this.chkAjoutMissAvecListeActivitesPrevuesFacturation.Size = new System.Drawing.Size(297, 17);
            this.chkAjoutMissAvecListeActivitesPrevuesFacturation.TabIndex = 5;
            this.chkAjoutMissAvecListeActivitesPrevuesFacturation.Text = "Avec la liste des activités prévues - facturation du modèle";
            this.chkAjoutMissAvecListeActivitesPrevuesFacturation.UseVisualStyleBackColor = true;
            // 
            // chkAjoutMissAvecActivitesPrevuesLettMissModele
            // 
            this.chkAjoutMissAvecActivitesPrevuesLettMissModele.AutoSize = true;
            this.chkAjoutMissAvecActivitesPrevuesLettMissModele.Location = new System.Drawing.Point(17, 118);
            this.chkAjoutMissAvecActivitesPrevuesLettMissModele.Name = "chkAjoutMissAvecActivitesPrevuesLettMissModele";
            this.chkAjoutMissAvecActivitesPrevuesLettMissModele.Size = new System.Drawing.Size(322, 17);
            this.chkAjoutMissAvecActivitesPrevuesLettMissModele.TabIndex = 4;
            this.chkAjoutMissAvecActivitesPrevuesLettMissModele.Text = "Avec la liste des activités prévues du modèle (lettre de mission)";
            this.chkAjoutMissAvecActivitesPrevuesLettMissModele.UseVisualStyleBackColor = true;
            // 
            // chkAjoutMissAvecPlanFacturationModele
            // 
            this.chkAjoutMissAvecPlanFacturationModele.AutoSize = true;
            this.chkAjoutMissAvecPlanFacturationModele.Location = new System.Drawing.Point(17, 95);
            this.chkAjoutMissAvecPlanFacturationModele.Name = "chkAjoutMissAvecPlanFacturationModele";
            this.chkAjoutMissAvecPlanFacturationModele.Size = new System.Drawing.Size(205, 17);
            this.chkAjoutMissAvecPlanFacturationModele.TabIndex = 3;
            this.chkAjoutMissAvecPlanFacturationModele.Text = "Avec le plan de facturation du modèle";
            this.chkAjoutMissAvecPlanFacturationModele.UseVisualStyleBackColor = true;
            // 
            // chkAjoutMissAvecActivitesBudgetModele
            // 
            this.chkAjoutMissAvecActivitesBudgetModele.AutoSize = true;
            this.chkAjoutMissAvecActivitesBudgetModele.Location = new System.Drawing.Point(17, 72);
            this.chkAjoutMissAvecActivitesBudgetModele.Name = "chkAjoutMissAvecActivitesBudgetModele";
            this.chkAjoutMissAvecActivitesBudgetModele.Size = new System.Drawing.Size(284, 17);
            this.chkAjoutMissAvecActivitesBudgetModele.TabIndex = 2;
            this.chkAjoutMissAvecActivitesBudgetModele.Text = "Avec la liste des activités budget des temps du modèle";
            this.chkAjoutMissAvecActivitesBudgetModele.UseVisualStyleBackColor = true;
            // 
            // chkAjoutMissAvecAttributsBudgetModele
            // 
            this.chkAjoutMissAvecAttributsBudgetModele.AutoSize = true;
            this.chkAjoutMissAvecAttributsBudgetModele.Location = new System.Drawing.Point(17, 49);
            this.chkAjoutMissAvecAttributsBudgetModele.Name = "chkAjoutMissAvecAttributsBudgetModele";
            this.chkAjoutMissAvecAttributsBudgetModele.Size = new System.Drawing.Size(246, 17);
            this.chkAjoutMissAvecAttributsBudgetModele.TabIndex = 1;
            this.chkAjoutMissAvecAttributsBudgetModele.Text = "Avec les attributs budget des temps du modèle";
            this.chkAjoutMissAvecAttributsBudgetModele.UseVisualStyleBackColor = true;
            // 
            // chkAjoutMissAvecAttributsFacturationModele
            // 
            this.chkAjoutMissAvecAttributsFacturationModele.AutoSize = true;
            this.chkAjoutMissAvecAttributsFacturationModele.Location = new System.Drawing.Point(17, 26);
            this.chkAjoutMissAvecAttributsFacturationModele.Name = "chkAjoutMissAvecAttributsFacturationModele";
            this.chkAjoutMissAvecAttributsFacturationModele.Size = new System.Drawing.Size(227, 17);
            this.chkAjoutMissAvecAttributsFacturationModele.TabIndex = 0;
            this.chkAjoutMissAvecAttributsFacturationModele.Text = "Avec les attributs de facturation du modèle";
            this.chkAjoutMissAvecAttributsFacturationModele.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(253, 226);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(85, 226);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmCreerMissionsRafale01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 269);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmCreerMissionsRafale01";
            this.Text = "Création des missions";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.CheckBox chkAjoutMissAvecReferentielActivitesPrevuesFacturation;
        internal System.Windows.Forms.CheckBox chkAjoutMissAvecListeActivitesPrevuesFacturation;
        internal System.Windows.Forms.CheckBox chkAjoutMissAvecActivitesPrevuesLettMissModele;
        internal System.Windows.Forms.CheckBox chkAjoutMissAvecPlanFacturationModele;
        internal System.Windows.Forms.CheckBox chkAjoutMissAvecActivitesBudgetModele;
        internal System.Windows.Forms.CheckBox chkAjoutMissAvecAttributsBudgetModele;
        internal System.Windows.Forms.CheckBox chkAjoutMissAvecAttributsFacturationModele;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
    }
}
