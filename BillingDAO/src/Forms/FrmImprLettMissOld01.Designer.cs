namespace BillingDAO.Forms
{
    partial class FrmImprLettMissOld01 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        #region Dispose contrôles
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region CODE GÉNÉRÉ PAR CONCEPTEUR WINDOWS FORMS

        /// <summary>
        /// Initialisation des contrôles
        /// </summary>
        void InitializeComponent()
        {
            this.panelButtons = new System.Windows.Forms.Panel();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.cmdAideImprLettMissOld = new System.Windows.Forms.Button();
            this.optImprLettMissImprimee = new System.Windows.Forms.RadioButton();
            this.dbcModelesImpressionClient = new System.Windows.Forms.ComboBox();
            this.optImprModeleModeleClient = new System.Windows.Forms.RadioButton();
            this.optImprModeleAutres = new System.Windows.Forms.RadioButton();
            this.optImprModeleAudit = new System.Windows.Forms.RadioButton();
            this.optImprModeleSociale = new System.Windows.Forms.RadioButton();
            this.grpChkBoxesImprAnnexe = new System.Windows.Forms.GroupBox();
            this.cmdAideImprAnnexes = new System.Windows.Forms.Button();
            this.chkAnnexeActiviteTravauxMiss = new System.Windows.Forms.CheckBox();
            this.chkAnnexeObligationsLegales = new System.Windows.Forms.CheckBox();
            this.optImprModeleExamen = new System.Windows.Forms.RadioButton();
            this.optImprModelePresentation = new System.Windows.Forms.RadioButton();
            this.grpChoixModeleImpression = new System.Windows.Forms.GroupBox();
            this.panelButtons.SuspendLayout();
            this.grpChkBoxesImprAnnexe.SuspendLayout();
            this.grpChoixModeleImpression.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.cmdAnnuler);
            this.panelButtons.Controls.Add(this.cmdValider);
            this.panelButtons.Location = new System.Drawing.Point(26, 331);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(340, 56);
            this.panelButtons.TabIndex = 5;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(196, 14);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 3;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(28, 14);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 0;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // cmdAideImprLettMissOld
            // 
            this.cmdAideImprLettMissOld.Location = new System.Drawing.Point(297, 63);
            this.cmdAideImprLettMissOld.Name = "cmdAideImprLettMissOld";
            this.cmdAideImprLettMissOld.Size = new System.Drawing.Size(24, 19);
            this.cmdAideImprLettMissOld.TabIndex = 3;
            this.cmdAideImprLettMissOld.Text = "?";
            this.cmdAideImprLettMissOld.UseVisualStyleBackColor = true;
            // 
            // optImprLettMissImprimee
            // 
            this.optImprLettMissImprimee.AutoSize = true;
            this.optImprLettMissImprimee.Location = new System.Drawing.Point(11, 134);
            this.optImprLettMissImprimee.Name = "optImprLettMissImprimee";
            this.optImprLettMissImprimee.Size = new System.Drawing.Size(222, 17);
            this.optImprLettMissImprimee.TabIndex = 6;
            this.optImprLettMissImprimee.TabStop = true;
            this.optImprLettMissImprimee.Text = "Lettre de mission du dossier déjà imprimée";
            this.optImprLettMissImprimee.UseVisualStyleBackColor = true;
            // 
            // dbcModelesImpressionClient
            // 
            this.dbcModelesImpressionClient.FormattingEnabled = true;
            this.dbcModelesImpressionClient.Location = new System.Drawing.Point(32, 180);
            this.dbcModelesImpressionClient.Name = "dbcModelesImpressionClient";
            this.dbcModelesImpressionClient.Size = new System.Drawing.Size(257, 21);
            this.dbcModelesImpressionClient.TabIndex = 8;
            // 
            // optImprModeleModeleClient
            // 
            this.optImprModeleModeleClient.AutoSize = true;
            this.optImprModeleModeleClient.Location = new System.Drawing.Point(11, 157);
            this.optImprModeleModeleClient.Name = "optImprModeleModeleClient";
            this.optImprModeleModeleClient.Size = new System.Drawing.Size(91, 17);
            this.optImprModeleModeleClient.TabIndex = 7;
            this.optImprModeleModeleClient.TabStop = true;
            this.optImprModeleModeleClient.Text = "Vos modèles :";
            this.optImprModeleModeleClient.UseVisualStyleBackColor = true;
            // 
            // optImprModeleAutres
            // 
            this.optImprModeleAutres.AutoSize = true;
            this.optImprModeleAutres.Location = new System.Drawing.Point(11, 111);
            this.optImprModeleAutres.Name = "optImprModeleAutres";
            this.optImprModeleAutres.Size = new System.Drawing.Size(99, 17);
            this.optImprModeleAutres.TabIndex = 5;
            this.optImprModeleAutres.TabStop = true;
            this.optImprModeleAutres.Text = "Modèle : Autres";
            this.optImprModeleAutres.UseVisualStyleBackColor = true;
            // 
            // optImprModeleAudit
            // 
            this.optImprModeleAudit.AutoSize = true;
            this.optImprModeleAudit.Location = new System.Drawing.Point(11, 88);
            this.optImprModeleAudit.Name = "optImprModeleAudit";
            this.optImprModeleAudit.Size = new System.Drawing.Size(93, 17);
            this.optImprModeleAudit.TabIndex = 4;
            this.optImprModeleAudit.TabStop = true;
            this.optImprModeleAudit.Text = "Modèle : Audit";
            this.optImprModeleAudit.UseVisualStyleBackColor = true;
            // 
            // optImprModeleSociale
            // 
            this.optImprModeleSociale.AutoSize = true;
            this.optImprModeleSociale.Location = new System.Drawing.Point(11, 65);
            this.optImprModeleSociale.Name = "optImprModeleSociale";
            this.optImprModeleSociale.Size = new System.Drawing.Size(98, 17);
            this.optImprModeleSociale.TabIndex = 2;
            this.optImprModeleSociale.TabStop = true;
            this.optImprModeleSociale.Text = "Modèle : Social";
            this.optImprModeleSociale.UseVisualStyleBackColor = true;
            // 
            // grpChkBoxesImprAnnexe
            // 
            this.grpChkBoxesImprAnnexe.Controls.Add(this.cmdAideImprAnnexes);
            this.grpChkBoxesImprAnnexe.Controls.Add(this.chkAnnexeActiviteTravauxMiss);
            this.grpChkBoxesImprAnnexe.Controls.Add(this.chkAnnexeObligationsLegales);
            this.grpChkBoxesImprAnnexe.Location = new System.Drawing.Point(26, 242);
            this.grpChkBoxesImprAnnexe.Name = "grpChkBoxesImprAnnexe";
            this.grpChkBoxesImprAnnexe.Size = new System.Drawing.Size(340, 72);
            this.grpChkBoxesImprAnnexe.TabIndex = 4;
            this.grpChkBoxesImprAnnexe.TabStop = false;
            this.grpChkBoxesImprAnnexe.Text = "Imprimer les annexes";
            // 
            // cmdAideImprAnnexes
            // 
            this.cmdAideImprAnnexes.Location = new System.Drawing.Point(297, 30);
            this.cmdAideImprAnnexes.Name = "cmdAideImprAnnexes";
            this.cmdAideImprAnnexes.Size = new System.Drawing.Size(24, 19);
            this.cmdAideImprAnnexes.TabIndex = 4;
            this.cmdAideImprAnnexes.Text = "?";
            this.cmdAideImprAnnexes.UseVisualStyleBackColor = true;
            // 
            // chkAnnexeActiviteTravauxMiss
            // 
            this.chkAnnexeActiviteTravauxMiss.AutoSize = true;
            this.chkAnnexeActiviteTravauxMiss.Location = new System.Drawing.Point(17, 19);
            this.chkAnnexeActiviteTravauxMiss.Name = "chkAnnexeActiviteTravauxMiss";
            this.chkAnnexeActiviteTravauxMiss.Size = new System.Drawing.Size(179, 17);
            this.chkAnnexeActiviteTravauxMiss.TabIndex = 0;
            this.chkAnnexeActiviteTravauxMiss.Text = "Activités et travaux de la mission";
            this.chkAnnexeActiviteTravauxMiss.UseVisualStyleBackColor = true;
            // 
            // chkAnnexeObligationsLegales
            // 
            this.chkAnnexeObligationsLegales.AutoSize = true;
            this.chkAnnexeObligationsLegales.Location = new System.Drawing.Point(17, 42);
            this.chkAnnexeObligationsLegales.Name = "chkAnnexeObligationsLegales";
            this.chkAnnexeObligationsLegales.Size = new System.Drawing.Size(114, 17);
            this.chkAnnexeObligationsLegales.TabIndex = 0;
            this.chkAnnexeObligationsLegales.Text = "Obligations légales";
            this.chkAnnexeObligationsLegales.UseVisualStyleBackColor = true;
            // 
            // optImprModeleExamen
            // 
            this.optImprModeleExamen.AutoSize = true;
            this.optImprModeleExamen.Location = new System.Drawing.Point(11, 42);
            this.optImprModeleExamen.Name = "optImprModeleExamen";
            this.optImprModeleExamen.Size = new System.Drawing.Size(133, 17);
            this.optImprModeleExamen.TabIndex = 1;
            this.optImprModeleExamen.Text = "Modèle : Examen limité";
            this.optImprModeleExamen.UseVisualStyleBackColor = true;
            // 
            // optImprModelePresentation
            // 
            this.optImprModelePresentation.AutoSize = true;
            this.optImprModelePresentation.Checked = true;
            this.optImprModelePresentation.Location = new System.Drawing.Point(11, 19);
            this.optImprModelePresentation.Name = "optImprModelePresentation";
            this.optImprModelePresentation.Size = new System.Drawing.Size(128, 17);
            this.optImprModelePresentation.TabIndex = 0;
            this.optImprModelePresentation.TabStop = true;
            this.optImprModelePresentation.Text = "Modèle : Présentation";
            this.optImprModelePresentation.UseVisualStyleBackColor = true;
            // 
            // grpChoixModeleImpression
            // 
            this.grpChoixModeleImpression.Controls.Add(this.cmdAideImprLettMissOld);
            this.grpChoixModeleImpression.Controls.Add(this.optImprLettMissImprimee);
            this.grpChoixModeleImpression.Controls.Add(this.dbcModelesImpressionClient);
            this.grpChoixModeleImpression.Controls.Add(this.optImprModeleModeleClient);
            this.grpChoixModeleImpression.Controls.Add(this.optImprModeleAutres);
            this.grpChoixModeleImpression.Controls.Add(this.optImprModeleAudit);
            this.grpChoixModeleImpression.Controls.Add(this.optImprModeleSociale);
            this.grpChoixModeleImpression.Controls.Add(this.optImprModeleExamen);
            this.grpChoixModeleImpression.Controls.Add(this.optImprModelePresentation);
            this.grpChoixModeleImpression.Location = new System.Drawing.Point(26, 12);
            this.grpChoixModeleImpression.Name = "grpChoixModeleImpression";
            this.grpChoixModeleImpression.Size = new System.Drawing.Size(340, 215);
            this.grpChoixModeleImpression.TabIndex = 3;
            this.grpChoixModeleImpression.TabStop = false;
            this.grpChoixModeleImpression.Text = "Choix du modèle / document pour l\'impression";
            // 
            // FrmImprLettMissOld01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 399);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.grpChkBoxesImprAnnexe);
            this.Controls.Add(this.grpChoixModeleImpression);
            this.Name = "FrmImprLettMissOld01";
            this.Text = "Imprimer la lettre de mission";
            this.panelButtons.ResumeLayout(false);
            this.grpChkBoxesImprAnnexe.ResumeLayout(false);
            this.grpChkBoxesImprAnnexe.PerformLayout();
            this.grpChoixModeleImpression.ResumeLayout(false);
            this.grpChoixModeleImpression.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        internal System.Windows.Forms.Panel panelButtons;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.Button cmdAideImprLettMissOld;
        internal System.Windows.Forms.RadioButton optImprLettMissImprimee;
        internal System.Windows.Forms.ComboBox dbcModelesImpressionClient;
        internal System.Windows.Forms.RadioButton optImprModeleModeleClient;
        internal System.Windows.Forms.RadioButton optImprModeleAutres;
        internal System.Windows.Forms.RadioButton optImprModeleAudit;
        internal System.Windows.Forms.RadioButton optImprModeleSociale;
        internal System.Windows.Forms.GroupBox grpChkBoxesImprAnnexe;
        internal System.Windows.Forms.Button cmdAideImprAnnexes;
        internal System.Windows.Forms.CheckBox chkAnnexeActiviteTravauxMiss;
        internal System.Windows.Forms.CheckBox chkAnnexeObligationsLegales;
        internal System.Windows.Forms.RadioButton optImprModeleExamen;
        internal System.Windows.Forms.RadioButton optImprModelePresentation;
        internal System.Windows.Forms.GroupBox grpChoixModeleImpression;
    }
}
