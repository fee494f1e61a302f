using System.ComponentModel;

namespace BillingDAO.Forms
{
    public partial class FrmMissionAugmentRegles01 
    {

        private IContainer components = null;

        #region " Désallocalisation mémoire de la Frm " 

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion 

        private void InitializeComponent()
        {
            Label1 = new System.Windows.Forms.Label();
            cmdAideSelectMiss = new System.Windows.Forms.Button();
            Label10 = new System.Windows.Forms.Label();
            dbcDosExpertComptable = new System.Windows.Forms.ComboBox();
            Label39 = new System.Windows.Forms.Label();
            dbcCollaborateurMission = new System.Windows.Forms.ComboBox();
            Label33 = new System.Windows.Forms.Label();
            dbcResponsableMission = new System.Windows.Forms.ComboBox();
            txtMontantRegleFiltre = new System.Windows.Forms.TextBox();
            Label5 = new System.Windows.Forms.Label();
            txtDateDebutRegle = new System.Windows.Forms.MaskedTextBox();
            Label17 = new System.Windows.Forms.Label();
            dbcDosResponsableDossier = new System.Windows.Forms.ComboBox();
            dbcCodeEntiteMiss01 = new System.Windows.Forms.ComboBox();
            txtDateFinRegle = new System.Windows.Forms.MaskedTextBox();
            Label26 = new System.Windows.Forms.Label();
            Label19 = new System.Windows.Forms.Label();
            dbcDossierClientMiss01 = new System.Windows.Forms.ComboBox();
            dbcCodeLibelleMissionMiss01 = new System.Windows.Forms.ComboBox();
            txtDateDebutMissionMiss01 = new System.Windows.Forms.MaskedTextBox();
            dbcMillesimeMiss01 = new System.Windows.Forms.ComboBox();
            Label41 = new System.Windows.Forms.Label();
            dbcCategorieRegles = new System.Windows.Forms.ComboBox();
            Label2 = new System.Windows.Forms.Label();
            cmdValider = new System.Windows.Forms.Button();
            dbcGroupeFacturationMiss01 = new System.Windows.Forms.ComboBox();
            txtDateFinMissionMiss01 = new System.Windows.Forms.MaskedTextBox();
            Label25 = new System.Windows.Forms.Label();
            Label21 = new System.Windows.Forms.Label();
            Label24 = new System.Windows.Forms.Label();
            Label22 = new System.Windows.Forms.Label();
            Label23 = new System.Windows.Forms.Label();
            cmdAnnuler = new System.Windows.Forms.Button();
            grpSelectionRegles = new System.Windows.Forms.GroupBox();
            grpSelectionMissions = new System.Windows.Forms.GroupBox();
            grpSelectionRegles.SuspendLayout();
            grpSelectionMissions.SuspendLayout();
            SuspendLayout();
            //
            //Label1
            //
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(9, 31);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(86, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Date début règle";
            //
            //cmdAideSelectMiss
            //
            cmdAideSelectMiss.Location = new System.Drawing.Point(275, 129);
            cmdAideSelectMiss.Name = "cmdAideSelectMiss";
            cmdAideSelectMiss.Size = new System.Drawing.Size(24, 19);
            cmdAideSelectMiss.TabIndex = 22;
            cmdAideSelectMiss.Text = "?";
            cmdAideSelectMiss.UseVisualStyleBackColor = true;
            //
            //Label10
            //
            Label10.AutoSize = true;
            Label10.Location = new System.Drawing.Point(14, 280);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(137, 13);
            Label10.TabIndex = 20;
            Label10.Text = "Expert comptable signataire";
            //
            //dbcDosExpertComptable
            //
            dbcDosExpertComptable.FormattingEnabled = true;
            dbcDosExpertComptable.Location = new System.Drawing.Point(199, 277);
            dbcDosExpertComptable.Name = "dbcDosExpertComptable";
            dbcDosExpertComptable.Size = new System.Drawing.Size(337, 21);
            dbcDosExpertComptable.TabIndex = 21;
            //
            //Label39
            //
            Label39.AutoSize = true;
            Label39.Location = new System.Drawing.Point(14, 253);
            Label39.Name = "Label39";
            Label39.Size = new System.Drawing.Size(106, 13);
            Label39.TabIndex = 18;
            Label39.Text = "Collaborateur mission";
            //
            //dbcCollaborateurMission
            //
            dbcCollaborateurMission.FormattingEnabled = true;
            dbcCollaborateurMission.Location = new System.Drawing.Point(199, 250);
            dbcCollaborateurMission.Name = "dbcCollaborateurMission";
            dbcCollaborateurMission.Size = new System.Drawing.Size(337, 21);
            dbcCollaborateurMission.TabIndex = 19;
            //
            //Label33
            //
            Label33.AutoSize = true;
            Label33.Location = new System.Drawing.Point(14, 226);
            Label33.Name = "Label33";
            Label33.Size = new System.Drawing.Size(106, 13);
            Label33.TabIndex = 16;
            Label33.Text = "Responsable mission";
            //
            //dbcResponsableMission
            //
            dbcResponsableMission.FormattingEnabled = true;
            dbcResponsableMission.Location = new System.Drawing.Point(199, 223);
            dbcResponsableMission.Name = "dbcResponsableMission";
            dbcResponsableMission.Size = new System.Drawing.Size(337, 21);
            dbcResponsableMission.TabIndex = 17;
            //
            //txtMontantRegleFiltre
            //
            txtMontantRegleFiltre.Location = new System.Drawing.Point(125, 54);
            txtMontantRegleFiltre.Name = "txtMontantRegleFiltre";
            txtMontantRegleFiltre.Size = new System.Drawing.Size(87, 20);
            txtMontantRegleFiltre.TabIndex = 5;
            //
            //Label5
            //
            Label5.AutoSize = true;
            Label5.BackColor = System.Drawing.SystemColors.Control;
            Label5.Cursor = System.Windows.Forms.Cursors.Default;
            Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            Label5.Location = new System.Drawing.Point(9, 57);
            Label5.Name = "Label5";
            Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label5.Size = new System.Drawing.Size(98, 13);
            Label5.TabIndex = 4;
            Label5.Text = "Montant de la règle";
            //
            //txtDateDebutRegle
            //
            txtDateDebutRegle.Location = new System.Drawing.Point(125, 28);
            txtDateDebutRegle.Mask = "00/00/0000";
            txtDateDebutRegle.Name = "txtDateDebutRegle";
            txtDateDebutRegle.Size = new System.Drawing.Size(70, 20);
            txtDateDebutRegle.TabIndex = 1;
            txtDateDebutRegle.ValidatingType = typeof(System.DateTime);
            //
            //Label17
            //
            Label17.AutoSize = true;
            Label17.Location = new System.Drawing.Point(13, 199);
            Label17.Name = "Label17";
            Label17.Size = new System.Drawing.Size(105, 13);
            Label17.TabIndex = 14;
            Label17.Text = "Responsable dossier";
            //
            //dbcDosResponsableDossier
            //
            dbcDosResponsableDossier.FormattingEnabled = true;
            dbcDosResponsableDossier.Location = new System.Drawing.Point(199, 196);
            dbcDosResponsableDossier.Name = "dbcDosResponsableDossier";
            dbcDosResponsableDossier.Size = new System.Drawing.Size(337, 21);
            dbcDosResponsableDossier.TabIndex = 15;
            //
            //dbcCodeEntiteMiss01
            //
            dbcCodeEntiteMiss01.FormattingEnabled = true;
            dbcCodeEntiteMiss01.Location = new System.Drawing.Point(150, 19);
            dbcCodeEntiteMiss01.Name = "dbcCodeEntiteMiss01";
            dbcCodeEntiteMiss01.Size = new System.Drawing.Size(228, 21);
            dbcCodeEntiteMiss01.TabIndex = 1;
            //
            //txtDateFinRegle
            //
            txtDateFinRegle.Location = new System.Drawing.Point(341, 28);
            txtDateFinRegle.Mask = "00/00/0000";
            txtDateFinRegle.Name = "txtDateFinRegle";
            txtDateFinRegle.Size = new System.Drawing.Size(70, 20);
            txtDateFinRegle.TabIndex = 3;
            txtDateFinRegle.ValidatingType = typeof(System.DateTime);
            //
            //Label26
            //
            Label26.AutoSize = true;
            Label26.Location = new System.Drawing.Point(12, 22);
            Label26.Name = "Label26";
            Label26.Size = new System.Drawing.Size(34, 13);
            Label26.TabIndex = 0;
            Label26.Text = "Entité";
            //
            //Label19
            //
            Label19.AutoSize = true;
            Label19.Location = new System.Drawing.Point(9, 83);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(52, 13);
            Label19.TabIndex = 6;
            Label19.Text = "Catégorie";
            //
            //dbcDossierClientMiss01
            //
            dbcDossierClientMiss01.FormattingEnabled = true;
            dbcDossierClientMiss01.Location = new System.Drawing.Point(150, 73);
            dbcDossierClientMiss01.Name = "dbcDossierClientMiss01";
            dbcDossierClientMiss01.Size = new System.Drawing.Size(228, 21);
            dbcDossierClientMiss01.TabIndex = 5;
            //
            //dbcCodeLibelleMissionMiss01
            //
            dbcCodeLibelleMissionMiss01.FormattingEnabled = true;
            dbcCodeLibelleMissionMiss01.Location = new System.Drawing.Point(151, 100);
            dbcCodeLibelleMissionMiss01.Name = "dbcCodeLibelleMissionMiss01";
            dbcCodeLibelleMissionMiss01.Size = new System.Drawing.Size(228, 21);
            dbcCodeLibelleMissionMiss01.TabIndex = 7;
            //
            //txtDateDebutMissionMiss01
            //
            txtDateDebutMissionMiss01.Location = new System.Drawing.Point(128, 164);
            txtDateDebutMissionMiss01.Mask = "00/00/0000";
            txtDateDebutMissionMiss01.Name = "txtDateDebutMissionMiss01";
            txtDateDebutMissionMiss01.Size = new System.Drawing.Size(70, 20);
            txtDateDebutMissionMiss01.TabIndex = 11;
            txtDateDebutMissionMiss01.ValidatingType = typeof(System.DateTime);
            //
            //dbcMillesimeMiss01
            //
            dbcMillesimeMiss01.FormattingEnabled = true;
            dbcMillesimeMiss01.Location = new System.Drawing.Point(151, 127);
            dbcMillesimeMiss01.Name = "dbcMillesimeMiss01";
            dbcMillesimeMiss01.Size = new System.Drawing.Size(108, 21);
            dbcMillesimeMiss01.TabIndex = 9;
            //
            //Label41
            //
            Label41.AutoSize = true;
            Label41.Location = new System.Drawing.Point(12, 167);
            Label41.Name = "Label41";
            Label41.Size = new System.Drawing.Size(97, 13);
            Label41.TabIndex = 10;
            Label41.Text = "Date début mission";
            //
            //dbcCategorieRegles
            //
            dbcCategorieRegles.FormattingEnabled = true;
            dbcCategorieRegles.Location = new System.Drawing.Point(125, 80);
            dbcCategorieRegles.Name = "dbcCategorieRegles";
            dbcCategorieRegles.Size = new System.Drawing.Size(257, 21);
            dbcCategorieRegles.TabIndex = 7;
            //
            //Label2
            //
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(225, 31);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(70, 13);
            Label2.TabIndex = 2;
            Label2.Text = "Date fin règle";
            //
            //cmdValider
            //
            cmdValider.Location = new System.Drawing.Point(177, 464);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new System.Drawing.Size(115, 29);
            cmdValider.TabIndex = 6;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            //
            //dbcGroupeFacturationMiss01
            //
            dbcGroupeFacturationMiss01.FormattingEnabled = true;
            dbcGroupeFacturationMiss01.Location = new System.Drawing.Point(150, 46);
            dbcGroupeFacturationMiss01.Name = "dbcGroupeFacturationMiss01";
            dbcGroupeFacturationMiss01.Size = new System.Drawing.Size(228, 21);
            dbcGroupeFacturationMiss01.TabIndex = 3;
            //
            //txtDateFinMissionMiss01
            //
            txtDateFinMissionMiss01.Location = new System.Drawing.Point(344, 164);
            txtDateFinMissionMiss01.Mask = "00/00/0000";
            txtDateFinMissionMiss01.Name = "txtDateFinMissionMiss01";
            txtDateFinMissionMiss01.Size = new System.Drawing.Size(70, 20);
            txtDateFinMissionMiss01.TabIndex = 13;
            txtDateFinMissionMiss01.ValidatingType = typeof(System.DateTime);
            //
            //Label25
            //
            Label25.AutoSize = true;
            Label25.Location = new System.Drawing.Point(12, 76);
            Label25.Name = "Label25";
            Label25.Size = new System.Drawing.Size(42, 13);
            Label25.TabIndex = 4;
            Label25.Text = "Dossier";
            //
            //Label21
            //
            Label21.AutoSize = true;
            Label21.Location = new System.Drawing.Point(228, 167);
            Label21.Name = "Label21";
            Label21.Size = new System.Drawing.Size(81, 13);
            Label21.TabIndex = 12;
            Label21.Text = "Date fin mission";
            //
            //Label24
            //
            Label24.AutoSize = true;
            Label24.Location = new System.Drawing.Point(12, 103);
            Label24.Name = "Label24";
            Label24.Size = new System.Drawing.Size(42, 13);
            Label24.TabIndex = 6;
            Label24.Text = "Mission";
            //
            //Label22
            //
            Label22.AutoSize = true;
            Label22.Location = new System.Drawing.Point(12, 49);
            Label22.Name = "Label22";
            Label22.Size = new System.Drawing.Size(110, 13);
            Label22.TabIndex = 2;
            Label22.Text = "Groupe de facturation";
            //
            //Label23
            //
            Label23.AutoSize = true;
            Label23.Location = new System.Drawing.Point(12, 130);
            Label23.Name = "Label23";
            Label23.Size = new System.Drawing.Size(49, 13);
            Label23.TabIndex = 8;
            Label23.Text = "Millésime";
            //
            //cmdAnnuler
            //
            cmdAnnuler.Location = new System.Drawing.Point(345, 464);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            cmdAnnuler.TabIndex = 7;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            //
            //grpSelectionRegles
            //
            grpSelectionRegles.Controls.Add(Label19);
            grpSelectionRegles.Controls.Add(dbcCategorieRegles);
            grpSelectionRegles.Controls.Add(txtMontantRegleFiltre);
            grpSelectionRegles.Controls.Add(Label5);
            grpSelectionRegles.Controls.Add(txtDateDebutRegle);
            grpSelectionRegles.Controls.Add(txtDateFinRegle);
            grpSelectionRegles.Controls.Add(Label1);
            grpSelectionRegles.Controls.Add(Label2);
            grpSelectionRegles.Location = new System.Drawing.Point(21, 331);
            grpSelectionRegles.Name = "grpSelectionRegles";
            grpSelectionRegles.Size = new System.Drawing.Size(608, 118);
            grpSelectionRegles.TabIndex = 5;
            grpSelectionRegles.TabStop = false;
            grpSelectionRegles.Text = "Sélection des règles de facturation";
            //
            //grpSelectionMissions
            //
            grpSelectionMissions.Controls.Add(cmdAideSelectMiss);
            grpSelectionMissions.Controls.Add(Label10);
            grpSelectionMissions.Controls.Add(dbcDosExpertComptable);
            grpSelectionMissions.Controls.Add(Label39);
            grpSelectionMissions.Controls.Add(dbcCollaborateurMission);
            grpSelectionMissions.Controls.Add(Label33);
            grpSelectionMissions.Controls.Add(dbcResponsableMission);
            grpSelectionMissions.Controls.Add(Label17);
            grpSelectionMissions.Controls.Add(dbcDosResponsableDossier);
            grpSelectionMissions.Controls.Add(dbcCodeEntiteMiss01);
            grpSelectionMissions.Controls.Add(Label26);
            grpSelectionMissions.Controls.Add(dbcDossierClientMiss01);
            grpSelectionMissions.Controls.Add(dbcCodeLibelleMissionMiss01);
            grpSelectionMissions.Controls.Add(txtDateDebutMissionMiss01);
            grpSelectionMissions.Controls.Add(dbcMillesimeMiss01);
            grpSelectionMissions.Controls.Add(Label41);
            grpSelectionMissions.Controls.Add(dbcGroupeFacturationMiss01);
            grpSelectionMissions.Controls.Add(txtDateFinMissionMiss01);
            grpSelectionMissions.Controls.Add(Label25);
            grpSelectionMissions.Controls.Add(Label21);
            grpSelectionMissions.Controls.Add(Label24);
            grpSelectionMissions.Controls.Add(Label22);
            grpSelectionMissions.Controls.Add(Label23);
            grpSelectionMissions.Location = new System.Drawing.Point(17, 12);
            grpSelectionMissions.Name = "grpSelectionMissions";
            grpSelectionMissions.Size = new System.Drawing.Size(612, 304);
            grpSelectionMissions.TabIndex = 4;
            grpSelectionMissions.TabStop = false;
            grpSelectionMissions.Text = "Sélection des missions";
            //
            //FrmMissionAugmentRegles01
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(646, 504);
            Controls.Add(cmdValider);
            Controls.Add(cmdAnnuler);
            Controls.Add(grpSelectionRegles);
            Controls.Add(grpSelectionMissions);
            Name = "FrmMissionAugmentRegles01";
            Text = "Missions : augmentation des honoraires";
            grpSelectionRegles.ResumeLayout(false);
            grpSelectionRegles.PerformLayout();
            grpSelectionMissions.ResumeLayout(false);
            grpSelectionMissions.PerformLayout();
            ResumeLayout(false);
        }
    }
}
