using Microsoft.VisualBasic;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPrelvtSEPA04 : Form
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel panelButtons;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;
        internal System.Windows.Forms.GroupBox grpChoixModeleImpression;
        internal System.Windows.Forms.RadioButton optImprLettMissImprimee;
        internal System.Windows.Forms.Button cmdAideImprPreImprSepa;
        internal System.Windows.Forms.ComboBox dbcModelesImpressionClient;
        internal System.Windows.Forms.RadioButton optImprModeleModeleClient;
        internal System.Windows.Forms.RadioButton optBanqueDossierVirtPaye;
        internal System.Windows.Forms.RadioButton optBanqueDossierGesCab;
        internal System.Windows.Forms.RadioButton optImprModeleBanqueDossier;
        //Remarque : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        internal Label lblEntete;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.panelButtons = new System.Windows.Forms.Panel();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpChoixModeleImpression = new System.Windows.Forms.GroupBox();
            this.optImprLettMissImprimee = new System.Windows.Forms.RadioButton();
            this.cmdAideImprPreImprSepa = new System.Windows.Forms.Button();
            this.dbcModelesImpressionClient = new System.Windows.Forms.ComboBox();
            this.optImprModeleModeleClient = new System.Windows.Forms.RadioButton();
            this.optBanqueDossierVirtPaye = new System.Windows.Forms.RadioButton();
            this.optBanqueDossierGesCab = new System.Windows.Forms.RadioButton();
            this.optImprModeleBanqueDossier = new System.Windows.Forms.RadioButton();
            this.lblEntete = new System.Windows.Forms.Label();
            this.panelButtons.SuspendLayout();
            this.grpChoixModeleImpression.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.cmdAnnuler);
            this.panelButtons.Controls.Add(this.cmdValider);
            this.panelButtons.Location = new System.Drawing.Point(22, 252);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(340, 56);
            this.panelButtons.TabIndex = 5;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(196, 14);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 1;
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
            // grpChoixModeleImpression
            // 
            this.grpChoixModeleImpression.Controls.Add(this.optImprLettMissImprimee);
            this.grpChoixModeleImpression.Controls.Add(this.cmdAideImprPreImprSepa);
            this.grpChoixModeleImpression.Controls.Add(this.dbcModelesImpressionClient);
            this.grpChoixModeleImpression.Controls.Add(this.optImprModeleModeleClient);
            this.grpChoixModeleImpression.Controls.Add(this.optBanqueDossierVirtPaye);
            this.grpChoixModeleImpression.Controls.Add(this.optBanqueDossierGesCab);
            this.grpChoixModeleImpression.Controls.Add(this.optImprModeleBanqueDossier);
            this.grpChoixModeleImpression.Location = new System.Drawing.Point(38, 71);
            this.grpChoixModeleImpression.Name = "grpChoixModeleImpression";
            this.grpChoixModeleImpression.Size = new System.Drawing.Size(311, 166);
            this.grpChoixModeleImpression.TabIndex = 3;
            this.grpChoixModeleImpression.TabStop = false;
            this.grpChoixModeleImpression.Text = "Choix du modèle d\'impression";
            // 
            // optImprLettMissImprimee
            // 
            this.optImprLettMissImprimee.AutoSize = true;
            this.optImprLettMissImprimee.Location = new System.Drawing.Point(12, 88);
            this.optImprLettMissImprimee.Name = "optImprLettMissImprimee";
            this.optImprLettMissImprimee.Size = new System.Drawing.Size(222, 17);
            this.optImprLettMissImprimee.TabIndex = 4;
            this.optImprLettMissImprimee.TabStop = true;
            this.optImprLettMissImprimee.Text = "Pré-imprimé SEPA du dossier déjà imprimé";
            this.optImprLettMissImprimee.UseVisualStyleBackColor = true;
            // 
            // cmdAideImprPreImprSepa
            // 
            this.cmdAideImprPreImprSepa.Location = new System.Drawing.Point(265, 62);
            this.cmdAideImprPreImprSepa.Name = "cmdAideImprPreImprSepa";
            this.cmdAideImprPreImprSepa.Size = new System.Drawing.Size(24, 19);
            this.cmdAideImprPreImprSepa.TabIndex = 3;
            this.cmdAideImprPreImprSepa.Text = "?";
            this.cmdAideImprPreImprSepa.UseVisualStyleBackColor = true;
            // 
            // dbcModelesImpressionClient
            // 
            this.dbcModelesImpressionClient.FormattingEnabled = true;
            this.dbcModelesImpressionClient.Location = new System.Drawing.Point(33, 134);
            this.dbcModelesImpressionClient.Name = "dbcModelesImpressionClient";
            this.dbcModelesImpressionClient.Size = new System.Drawing.Size(257, 21);
            this.dbcModelesImpressionClient.TabIndex = 6;
            // 
            // optImprModeleModeleClient
            // 
            this.optImprModeleModeleClient.AutoSize = true;
            this.optImprModeleModeleClient.Location = new System.Drawing.Point(12, 111);
            this.optImprModeleModeleClient.Name = "optImprModeleModeleClient";
            this.optImprModeleModeleClient.Size = new System.Drawing.Size(91, 17);
            this.optImprModeleModeleClient.TabIndex = 5;
            this.optImprModeleModeleClient.TabStop = true;
            this.optImprModeleModeleClient.Text = "Vos modèles :";
            this.optImprModeleModeleClient.UseVisualStyleBackColor = true;
            // 
            // optBanqueDossierVirtPaye
            // 
            this.optBanqueDossierVirtPaye.AutoSize = true;
            this.optBanqueDossierVirtPaye.Location = new System.Drawing.Point(12, 65);
            this.optBanqueDossierVirtPaye.Name = "optBanqueDossierVirtPaye";
            this.optBanqueDossierVirtPaye.Size = new System.Drawing.Size(210, 17);
            this.optBanqueDossierVirtPaye.TabIndex = 2;
            this.optBanqueDossierVirtPaye.TabStop = true;
            this.optBanqueDossierVirtPaye.Text = "Modèle : banque virement paye dossier";
            this.optBanqueDossierVirtPaye.UseVisualStyleBackColor = true;
            // 
            // optBanqueDossierGesCab
            // 
            this.optBanqueDossierGesCab.AutoSize = true;
            this.optBanqueDossierGesCab.Location = new System.Drawing.Point(12, 42);
            this.optBanqueDossierGesCab.Name = "optBanqueDossierGesCab";
            this.optBanqueDossierGesCab.Size = new System.Drawing.Size(216, 17);
            this.optBanqueDossierGesCab.TabIndex = 1;
            this.optBanqueDossierGesCab.Text = "Modèle : banque gestion cabinet dossier";
            this.optBanqueDossierGesCab.UseVisualStyleBackColor = true;
            // 
            // optImprModeleBanqueDossier
            // 
            this.optImprModeleBanqueDossier.AutoSize = true;
            this.optImprModeleBanqueDossier.Checked = true;
            this.optImprModeleBanqueDossier.Location = new System.Drawing.Point(12, 19);
            this.optImprModeleBanqueDossier.Name = "optImprModeleBanqueDossier";
            this.optImprModeleBanqueDossier.Size = new System.Drawing.Size(198, 17);
            this.optImprModeleBanqueDossier.TabIndex = 0;
            this.optImprModeleBanqueDossier.TabStop = true;
            this.optImprModeleBanqueDossier.Text = "Modèle : banque dossier (par défaut)";
            this.optImprModeleBanqueDossier.UseVisualStyleBackColor = true;
            // 
            // lblEntete
            // 
            this.lblEntete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEntete.Location = new System.Drawing.Point(30, 17);
            this.lblEntete.Name = "lblEntete";
            this.lblEntete.Size = new System.Drawing.Size(327, 39);
            this.lblEntete.TabIndex = 4;
            this.lblEntete.Text = "Label1";
            // 
            // FrmPrelvtSEPA04
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 325);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.grpChoixModeleImpression);
            this.Controls.Add(this.lblEntete);
            this.Name = "FrmPrelvtSEPA04";
            this.Text = "Imprimer le pré-imprimé SEPA";
            this.panelButtons.ResumeLayout(false);
            this.grpChoixModeleImpression.ResumeLayout(false);
            this.grpChoixModeleImpression.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
