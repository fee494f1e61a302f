namespace BillingDAO.Forms
{
    partial class FrmRelevesRelances04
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

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Label13 = new System.Windows.Forms.Label();
            this.dbcDossierClientOld = new System.Windows.Forms.ComboBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtDateFin = new System.Windows.Forms.MaskedTextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtDateDebut = new System.Windows.Forms.MaskedTextBox();
            this.dbcCodeEntiteSelMis = new System.Windows.Forms.ComboBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(239, 181);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(70, 181);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.Label13);
            this.Panel1.Controls.Add(this.dbcDossierClientOld);
            this.Panel1.Controls.Add(this.Label12);
            this.Panel1.Controls.Add(this.txtDateFin);
            this.Panel1.Controls.Add(this.Label11);
            this.Panel1.Controls.Add(this.txtDateDebut);
            this.Panel1.Controls.Add(this.dbcCodeEntiteSelMis);
            this.Panel1.Controls.Add(this.Label20);
            this.Panel1.Controls.Add(this.Label19);
            this.Panel1.Location = new System.Drawing.Point(17, 12);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(392, 153);
            this.Panel1.TabIndex = 3;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(19, 68);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(42, 13);
            this.Label13.TabIndex = 2;
            this.Label13.Text = "Dossier";
            // 
            // dbcDossierClientOld
            // 
            this.dbcDossierClientOld.FormattingEnabled = true;
            this.dbcDossierClientOld.Location = new System.Drawing.Point(110, 65);
            this.dbcDossierClientOld.Name = "dbcDossierClientOld";
            this.dbcDossierClientOld.Size = new System.Drawing.Size(267, 21);
            this.dbcDossierClientOld.TabIndex = 3;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(19, 119);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(44, 13);
            this.Label12.TabIndex = 6;
            this.Label12.Text = "Date fin";
            // 
            // txtDateFin
            // 
            this.txtDateFin.Location = new System.Drawing.Point(110, 116);
            this.txtDateFin.Mask = "00/00/0000";
            this.txtDateFin.Name = "txtDateFin";
            this.txtDateFin.Size = new System.Drawing.Size(71, 20);
            this.txtDateFin.TabIndex = 7;
            this.txtDateFin.ValidatingType = typeof(System.DateTime);
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(19, 94);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(60, 13);
            this.Label11.TabIndex = 4;
            this.Label11.Text = "Date début";
            // 
            // txtDateDebut
            // 
            this.txtDateDebut.Location = new System.Drawing.Point(110, 91);
            this.txtDateDebut.Mask = "00/00/0000";
            this.txtDateDebut.Name = "txtDateDebut";
            this.txtDateDebut.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebut.TabIndex = 5;
            this.txtDateDebut.ValidatingType = typeof(System.DateTime);
            // 
            // dbcCodeEntiteSelMis
            // 
            this.dbcCodeEntiteSelMis.FormattingEnabled = true;
            this.dbcCodeEntiteSelMis.Location = new System.Drawing.Point(110, 38);
            this.dbcCodeEntiteSelMis.Name = "dbcCodeEntiteSelMis";
            this.dbcCodeEntiteSelMis.Size = new System.Drawing.Size(267, 21);
            this.dbcCodeEntiteSelMis.TabIndex = 1;
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(11, 10);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(60, 13);
            this.Label20.TabIndex = 0;
            this.Label20.Text = "Sélection";
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(19, 41);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(34, 13);
            this.Label19.TabIndex = 0;
            this.Label19.Text = "Entité";
            // 
            // FrmRelevesRelances04
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 222);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel1);
            this.Name = "FrmRelevesRelances04";
            this.Text = "Imprimer les envois des relevés-relances par mail";
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.ComboBox dbcDossierClientOld;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.MaskedTextBox txtDateFin;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.MaskedTextBox txtDateDebut;
        internal System.Windows.Forms.ComboBox dbcCodeEntiteSelMis;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.Label Label19;
    }
}
