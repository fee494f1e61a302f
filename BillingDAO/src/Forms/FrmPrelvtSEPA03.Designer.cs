using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPrelvtSEPA03
    {
        private System.ComponentModel.IContainer components = null;
        internal GroupBox grpTraitementModeleLocal;
        internal RadioButton optTraitModLocalRenommer;
        internal TextBox txtFileNameModeleLocal;
        internal RadioButton optTraitModLocalSupprimer;
        internal RadioButton optTraitModLocalOuvrir;
        internal Panel panelButtons;
        internal Button cmdAnnuler;
        internal Button cmdValider;
        internal GroupBox grpChoixModeleImpression;
        internal Button cmdAideImprPreImprSepa;
        internal ComboBox dbcModelesImpressionClient;
        internal RadioButton optImprModeleModeleClient;
        internal RadioButton optBanqueDossierVirtPaye;
        internal RadioButton optBanqueDossierGesCab;
        internal RadioButton optImprModeleBanqueDossier;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            grpTraitementModeleLocal = new GroupBox();
            optTraitModLocalRenommer = new RadioButton();
            txtFileNameModeleLocal = new TextBox();
            optTraitModLocalSupprimer = new RadioButton();
            optTraitModLocalOuvrir = new RadioButton();
            panelButtons = new Panel();
            cmdAnnuler = new Button();
            cmdValider = new Button();
            grpChoixModeleImpression = new GroupBox();
            cmdAideImprPreImprSepa = new Button();
            dbcModelesImpressionClient = new ComboBox();
            optImprModeleModeleClient = new RadioButton();
            optBanqueDossierVirtPaye = new RadioButton();
            optBanqueDossierGesCab = new RadioButton();
            optImprModeleBanqueDossier = new RadioButton();
            grpTraitementModeleLocal.SuspendLayout();
            panelButtons.SuspendLayout();
            grpChoixModeleImpression.SuspendLayout();
            SuspendLayout();
            // 
            // grpTraitementModeleLocal
            // 
            grpTraitementModeleLocal.Controls.Add(optTraitModLocalRenommer);
            grpTraitementModeleLocal.Controls.Add(txtFileNameModeleLocal);
            grpTraitementModeleLocal.Controls.Add(optTraitModLocalSupprimer);
            grpTraitementModeleLocal.Controls.Add(optTraitModLocalOuvrir);
            grpTraitementModeleLocal.Location = new System.Drawing.Point(349, 27);
            grpTraitementModeleLocal.Name = "grpTraitementModeleLocal";
            grpTraitementModeleLocal.Size = new System.Drawing.Size(228, 122);
            grpTraitementModeleLocal.TabIndex = 7;
            grpTraitementModeleLocal.TabStop = false;
            grpTraitementModeleLocal.Text = "Traitement sur le modèle local";
            // 
            // optTraitModLocalRenommer
            // 
            optTraitModLocalRenommer.AutoSize = true;
            optTraitModLocalRenommer.Location = new System.Drawing.Point(19, 69);
            optTraitModLocalRenommer.Name = "optTraitModLocalRenommer";
            optTraitModLocalRenommer.Size = new System.Drawing.Size(76, 17);
            optTraitModLocalRenommer.TabIndex = 2;
            optTraitModLocalRenommer.Text = "Renommer";
            optTraitModLocalRenommer.UseVisualStyleBackColor = true;
            // 
            // txtFileNameModeleLocal
            // 
            txtFileNameModeleLocal.Enabled = false;
            txtFileNameModeleLocal.Location = new System.Drawing.Point(6, 19);
            txtFileNameModeleLocal.Name = "txtFileNameModeleLocal";
            txtFileNameModeleLocal.ReadOnly = true;
            txtFileNameModeleLocal.Size = new System.Drawing.Size(216, 20);
            txtFileNameModeleLocal.TabIndex = 0;
            // 
            // optTraitModLocalSupprimer
            // 
            optTraitModLocalSupprimer.AutoSize = true;
            optTraitModLocalSupprimer.Location = new System.Drawing.Point(19, 92);
            optTraitModLocalSupprimer.Name = "optTraitModLocalSupprimer";
            optTraitModLocalSupprimer.Size = new System.Drawing.Size(72, 17);
            optTraitModLocalSupprimer.TabIndex = 3;
            optTraitModLocalSupprimer.Text = "Supprimer";
            optTraitModLocalSupprimer.UseVisualStyleBackColor = true;
            // 
            // optTraitModLocalOuvrir
            // 
            optTraitModLocalOuvrir.AutoSize = true;
            optTraitModLocalOuvrir.Checked = true;
            optTraitModLocalOuvrir.Location = new System.Drawing.Point(19, 46);
            optTraitModLocalOuvrir.Name = "optTraitModLocalOuvrir";
            optTraitModLocalOuvrir.Size = new System.Drawing.Size(53, 17);
            optTraitModLocalOuvrir.TabIndex = 1;
            optTraitModLocalOuvrir.TabStop = true;
            optTraitModLocalOuvrir.Text = "Ouvrir";
            optTraitModLocalOuvrir.UseVisualStyleBackColor = true;
            // 
            // panelButtons
            // 
            panelButtons.Controls.Add(cmdAnnuler);
            panelButtons.Controls.Add(cmdValider);
            panelButtons.Location = new System.Drawing.Point(120, 174);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new System.Drawing.Size(340, 56);
            panelButtons.TabIndex = 8;
            // 
            // cmdAnnuler
            // 
            cmdAnnuler.Location = new System.Drawing.Point(196, 14);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 1;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            cmdValider.Location = new System.Drawing.Point(28, 14);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 0;
            cmdValider.Text = "Lancer";
            cmdValider.UseVisualStyleBackColor = true;
            // 
            // grpChoixModeleImpression
            // 
            grpChoixModeleImpression.Controls.Add(cmdAideImprPreImprSepa);
            grpChoixModeleImpression.Controls.Add(dbcModelesImpressionClient);
            grpChoixModeleImpression.Controls.Add(optImprModeleModeleClient);
            grpChoixModeleImpression.Controls.Add(optBanqueDossierVirtPaye);
            grpChoixModeleImpression.Controls.Add(optBanqueDossierGesCab);
            grpChoixModeleImpression.Controls.Add(optImprModeleBanqueDossier);
            grpChoixModeleImpression.Location = new System.Drawing.Point(17, 17);
            grpChoixModeleImpression.Name = "grpChoixModeleImpression";
            grpChoixModeleImpression.Size = new System.Drawing.Size(311, 151);
            grpChoixModeleImpression.TabIndex = 6;
            grpChoixModeleImpression.TabStop = false;
            grpChoixModeleImpression.Text = "Modification du modèle d'impression";
            // 
            // cmdAideImprPreImprSepa
            // 
            cmdAideImprPreImprSepa.Location = new System.Drawing.Point(265, 62);
            cmdAideImprPreImprSepa.Name = "cmdAideImprPreImprSepa";
            cmdAideImprPreImprSepa.Size = new System.Drawing.Size(24, 19);
            cmdAideImprPreImprSepa.TabIndex = 7;
            cmdAideImprPreImprSepa.Text = "?";
            cmdAideImprPreImprSepa.UseVisualStyleBackColor = true;
            // 
            // dbcModelesImpressionClient
            // 
            dbcModelesImpressionClient.FormattingEnabled = true;
            dbcModelesImpressionClient.Location = new System.Drawing.Point(32, 111);
            dbcModelesImpressionClient.Name = "dbcModelesImpressionClient";
            dbcModelesImpressionClient.Size = new System.Drawing.Size(257, 21);
            dbcModelesImpressionClient.TabIndex = 6;
            // 
            // optImprModeleModeleClient
            // 
            optImprModeleModeleClient.AutoSize = true;
            optImprModeleModeleClient.Location = new System.Drawing.Point(11, 88);
            optImprModeleModeleClient.Name = "optImprModeleModeleClient";
            optImprModeleModeleClient.Size = new System.Drawing.Size(91, 17);
            optImprModeleModeleClient.TabIndex = 5;
            optImprModeleModeleClient.TabStop = true;
            optImprModeleModeleClient.Text = "Vos modèles :";
            optImprModeleModeleClient.UseVisualStyleBackColor = true;
            // 
            // optBanqueDossierVirtPaye
            // 
            optBanqueDossierVirtPaye.AutoSize = true;
            optBanqueDossierVirtPaye.Location = new System.Drawing.Point(11, 65);
            optBanqueDossierVirtPaye.Name = "optBanqueDossierVirtPaye";
            optBanqueDossierVirtPaye.Size = new System.Drawing.Size(210, 17);
            optBanqueDossierVirtPaye.TabIndex = 2;
            optBanqueDossierVirtPaye.TabStop = true;
            optBanqueDossierVirtPaye.Text = "Modèle : banque virement paye dossier";
            optBanqueDossierVirtPaye.UseVisualStyleBackColor = true;
            // 
            // optBanqueDossierGesCab
            // 
            optBanqueDossierGesCab.AutoSize = true;
            optBanqueDossierGesCab.Location = new System.Drawing.Point(11, 42);
            optBanqueDossierGesCab.Name = "optBanqueDossierGesCab";
            optBanqueDossierGesCab.Size = new System.Drawing.Size(216, 17);
            optBanqueDossierGesCab.TabIndex = 1;
            optBanqueDossierGesCab.Text = "Modèle : banque gestion cabinet dossier";
            optBanqueDossierGesCab.UseVisualStyleBackColor = true;
            // 
            // optImprModeleBanqueDossier
            // 
            optImprModeleBanqueDossier.AutoSize = true;
            optImprModeleBanqueDossier.Checked = true;
            optImprModeleBanqueDossier.Location = new System.Drawing.Point(11, 19);
            optImprModeleBanqueDossier.Name = "optImprModeleBanqueDossier";
            optImprModeleBanqueDossier.Size = new System.Drawing.Size(198, 17);
            optImprModeleBanqueDossier.TabIndex = 0;
            optImprModeleBanqueDossier.TabStop = true;
            optImprModeleBanqueDossier.Text = "Modèle : banque dossier (par défaut)";
            optImprModeleBanqueDossier.UseVisualStyleBackColor = true;
            // 
            // FrmPrelvtSEPA03
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(595, 247);
            Controls.Add(grpTraitementModeleLocal);
            Controls.Add(panelButtons);
            Controls.Add(grpChoixModeleImpression);
            Name = "FrmPrelvtSEPA03";
            Text = "Pré-imprimé SEPA : modifier un modèle d'impression";
            grpTraitementModeleLocal.ResumeLayout(false);
            grpTraitementModeleLocal.PerformLayout();
            panelButtons.ResumeLayout(false);
            grpChoixModeleImpression.ResumeLayout(false);
            grpChoixModeleImpression.PerformLayout();
            ResumeLayout(false);
        }
    }
}
