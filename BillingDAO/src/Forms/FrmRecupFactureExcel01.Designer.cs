using System;
using System.Windows.Forms;


namespace BillingDAO.Forms
{


    public partial class FrmRecupFactureExcel01
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer adds no component that needs disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        internal Label lblCodeCategorieDefaut;
        internal Label lblCodeGrpDefaut;
        internal TextBox txtLibelleMissionDefaut;
        internal GroupBox grpRepriseANouveaux;
        internal RadioButton optGiveValueOfFieldFacRepriseAN;
        internal RadioButton optFacturesSerontReprisesAN;
        internal Label lblLibelleMissionDefaut;
        internal TextBox txtCodeEntiteDefaut;
        /// <summary>
        /// Passed by ref in cmdLancer_Click, so it must stay a field; a property cannot be passed
        /// by ref.
        /// </summary>
        internal CheckBox chkDatasDateEchModRegNumPieceNonObligatoires;
        internal GroupBox grpFactureManuelle;
        internal RadioButton optGiveValueOfFieldFacManuelle;
        internal RadioButton optFacturesSerontManuelles;
        internal TextBox txtCodeGroupeFacturationDefaut;
        internal Label lblCodeEntiteDefaut;
        internal TextBox txtCodeMillesimeDefaut;
        internal Label lblCodeMillesimeDefaut;
        internal Label lblCodeMissionDefaut;
        internal Button cmdQuitter;
        internal Label Label2;
        internal GroupBox grpChoixFileExcel;
        internal TextBox txtNameFeuilleExcel;
        internal Label lblTxtNameFeuilleExcel;
        internal Label lblPathFileNameExcel;
        /// <summary>
        /// Public, unlike the other controls, so code outside the assembly can reach it; the same
        /// holds for cmdChoixFileXml.
        /// </summary>
        public Button cmdChoixFileExcel;
        internal Label Label1;
        internal TextBox txtPathFileNameExcel;
        internal GroupBox grpLancerTraitement;
        /// <summary>
        /// The only radio button checked by the designer. The two option pairs in Panel1 get their
        /// default in the Load handler instead.
        /// </summary>
        internal RadioButton optTraitDepuisFileXml;
        internal RadioButton optTraitDepuisFileExcel;
        internal Button cmdAide;
        internal Button cmdLancer;
        internal GroupBox grpChoixFileXml;
        internal Label lblTxtPathFileNameXml;
        public Button cmdChoixFileXml;
        internal TextBox txtPathFileNameXml;
        internal TextBox txtCodeMissionDefaut;
        internal Panel panelValeursDefaut;
        internal TextBox txtCodeCategorieDefaut;
        internal Panel Panel1;
        /// <summary>
        /// Mask 00/00/0000; cmdLancer_Click converts its text as a day/month/year date.
        /// </summary>
        internal MaskedTextBox txtDateDebutRecupDatas;
        internal Label Label13;
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblCodeCategorieDefaut = new Label();
            lblCodeGrpDefaut = new Label();
            txtLibelleMissionDefaut = new TextBox();
            grpRepriseANouveaux = new GroupBox();
            optGiveValueOfFieldFacRepriseAN = new RadioButton();
            optFacturesSerontReprisesAN = new RadioButton();
            lblLibelleMissionDefaut = new Label();
            txtCodeEntiteDefaut = new TextBox();
            chkDatasDateEchModRegNumPieceNonObligatoires = new CheckBox();
            grpFactureManuelle = new GroupBox();
            optGiveValueOfFieldFacManuelle = new RadioButton();
            optFacturesSerontManuelles = new RadioButton();
            txtCodeGroupeFacturationDefaut = new TextBox();
            lblCodeEntiteDefaut = new Label();
            txtCodeMillesimeDefaut = new TextBox();
            lblCodeMillesimeDefaut = new Label();
            lblCodeMissionDefaut = new Label();
            cmdQuitter = new Button();
            Label2 = new Label();
            grpChoixFileExcel = new GroupBox();
            txtNameFeuilleExcel = new TextBox();
            lblTxtNameFeuilleExcel = new Label();
            lblPathFileNameExcel = new Label();
            cmdChoixFileExcel = new Button();
            Label1 = new Label();
            txtPathFileNameExcel = new TextBox();
            grpLancerTraitement = new GroupBox();
            optTraitDepuisFileXml = new RadioButton();
            optTraitDepuisFileExcel = new RadioButton();
            cmdAide = new Button();
            cmdLancer = new Button();
            grpChoixFileXml = new GroupBox();
            lblTxtPathFileNameXml = new Label();
            cmdChoixFileXml = new Button();
            txtPathFileNameXml = new TextBox();
            txtCodeMissionDefaut = new TextBox();
            panelValeursDefaut = new Panel();
            txtCodeCategorieDefaut = new TextBox();
            Panel1 = new Panel();
            txtDateDebutRecupDatas = new MaskedTextBox();
            Label13 = new Label();
            grpRepriseANouveaux.SuspendLayout();
            grpFactureManuelle.SuspendLayout();
            grpChoixFileExcel.SuspendLayout();
            grpLancerTraitement.SuspendLayout();
            grpChoixFileXml.SuspendLayout();
            panelValeursDefaut.SuspendLayout();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblCodeCategorieDefaut
            // 
            lblCodeCategorieDefaut.AutoSize = true;
            lblCodeCategorieDefaut.Location = new System.Drawing.Point(10, 42);
            lblCodeCategorieDefaut.Name = "lblCodeCategorieDefaut";
            lblCodeCategorieDefaut.Size = new System.Drawing.Size(130, 13);
            lblCodeCategorieDefaut.TabIndex = 6;
            lblCodeCategorieDefaut.Text = "Code catégorie par défaut";
            // 
            // lblCodeGrpDefaut
            // 
            lblCodeGrpDefaut.AutoSize = true;
            lblCodeGrpDefaut.Location = new System.Drawing.Point(553, 42);
            lblCodeGrpDefaut.Name = "lblCodeGrpDefaut";
            lblCodeGrpDefaut.Size = new System.Drawing.Size(187, 13);
            lblCodeGrpDefaut.TabIndex = 10;
            lblCodeGrpDefaut.Text = "Code groupe de facturation par défaut";
            // 
            // txtLibelleMissionDefaut
            // 
            txtLibelleMissionDefaut.Location = new System.Drawing.Point(426, 13);
            txtLibelleMissionDefaut.Name = "txtLibelleMissionDefaut";
            txtLibelleMissionDefaut.Size = new System.Drawing.Size(91, 20);
            txtLibelleMissionDefaut.TabIndex = 3;
            // 
            // grpRepriseANouveaux
            // 
            grpRepriseANouveaux.Controls.Add(optGiveValueOfFieldFacRepriseAN);
            grpRepriseANouveaux.Controls.Add(optFacturesSerontReprisesAN);
            grpRepriseANouveaux.Location = new System.Drawing.Point(12, 276);
            grpRepriseANouveaux.Name = "grpRepriseANouveaux";
            grpRepriseANouveaux.Size = new System.Drawing.Size(287, 70);
            grpRepriseANouveaux.TabIndex = 4;
            grpRepriseANouveaux.TabStop = false;
            grpRepriseANouveaux.Text = "Reprise d'à nouveaux";
            // 
            // optGiveValueOfFieldFacRepriseAN
            // 
            optGiveValueOfFieldFacRepriseAN.AutoSize = true;
            optGiveValueOfFieldFacRepriseAN.Location = new System.Drawing.Point(16, 42);
            optGiveValueOfFieldFacRepriseAN.Name = "optGiveValueOfFieldFacRepriseAN";
            optGiveValueOfFieldFacRepriseAN.Size = new System.Drawing.Size(224, 17);
            optGiveValueOfFieldFacRepriseAN.TabIndex = 1;
            optGiveValueOfFieldFacRepriseAN.TabStop = true;
            optGiveValueOfFieldFacRepriseAN.Text = "Prendre la valeur du champ facRepriseAN";
            optGiveValueOfFieldFacRepriseAN.UseVisualStyleBackColor = true;
            // 
            // optFacturesSerontReprisesAN
            // 
            optFacturesSerontReprisesAN.AutoSize = true;
            optFacturesSerontReprisesAN.Location = new System.Drawing.Point(16, 19);
            optFacturesSerontReprisesAN.Name = "optFacturesSerontReprisesAN";
            optFacturesSerontReprisesAN.Size = new System.Drawing.Size(241, 17);
            optFacturesSerontReprisesAN.TabIndex = 0;
            optFacturesSerontReprisesAN.TabStop = true;
            optFacturesSerontReprisesAN.Text = "Les factures seront des reprises d'à nouveaux";
            optFacturesSerontReprisesAN.UseVisualStyleBackColor = true;
            // 
            // lblLibelleMissionDefaut
            // 
            lblLibelleMissionDefaut.AutoSize = true;
            lblLibelleMissionDefaut.Location = new System.Drawing.Point(262, 16);
            lblLibelleMissionDefaut.Name = "lblLibelleMissionDefaut";
            lblLibelleMissionDefaut.Size = new System.Drawing.Size(125, 13);
            lblLibelleMissionDefaut.TabIndex = 2;
            lblLibelleMissionDefaut.Text = "Libellé mission par défaut";
            // 
            // txtCodeEntiteDefaut
            // 
            txtCodeEntiteDefaut.Location = new System.Drawing.Point(746, 13);
            txtCodeEntiteDefaut.Name = "txtCodeEntiteDefaut";
            txtCodeEntiteDefaut.Size = new System.Drawing.Size(91, 20);
            txtCodeEntiteDefaut.TabIndex = 5;
            // 
            // chkDatasDateEchModRegNumPieceNonObligatoires
            // 
            chkDatasDateEchModRegNumPieceNonObligatoires.AutoSize = true;
            chkDatasDateEchModRegNumPieceNonObligatoires.Location = new System.Drawing.Point(28, 352);
            chkDatasDateEchModRegNumPieceNonObligatoires.Name = "chkDatasDateEchModRegNumPieceNonObligatoires";
            chkDatasDateEchModRegNumPieceNonObligatoires.Size = new System.Drawing.Size(385, 17);
            chkDatasDateEchModRegNumPieceNonObligatoires.TabIndex = 9;
            chkDatasDateEchModRegNumPieceNonObligatoires.Text = "Date échéance, mode règlement, numéro facture : données non obligatoires";
            chkDatasDateEchModRegNumPieceNonObligatoires.UseVisualStyleBackColor = true;
            // 
            // grpFactureManuelle
            // 
            grpFactureManuelle.Controls.Add(optGiveValueOfFieldFacManuelle);
            grpFactureManuelle.Controls.Add(optFacturesSerontManuelles);
            grpFactureManuelle.Location = new System.Drawing.Point(323, 276);
            grpFactureManuelle.Name = "grpFactureManuelle";
            grpFactureManuelle.Size = new System.Drawing.Size(261, 70);
            grpFactureManuelle.TabIndex = 5;
            grpFactureManuelle.TabStop = false;
            grpFactureManuelle.Text = "Facture manuelle";
            // 
            // optGiveValueOfFieldFacManuelle
            // 
            optGiveValueOfFieldFacManuelle.AutoSize = true;
            optGiveValueOfFieldFacManuelle.Location = new System.Drawing.Point(16, 42);
            optGiveValueOfFieldFacManuelle.Name = "optGiveValueOfFieldFacManuelle";
            optGiveValueOfFieldFacManuelle.Size = new System.Drawing.Size(216, 17);
            optGiveValueOfFieldFacManuelle.TabIndex = 1;
            optGiveValueOfFieldFacManuelle.TabStop = true;
            optGiveValueOfFieldFacManuelle.Text = "Prendre la valeur du champ facManuelle";
            optGiveValueOfFieldFacManuelle.UseVisualStyleBackColor = true;
            // 
            // optFacturesSerontManuelles
            // 
            optFacturesSerontManuelles.AutoSize = true;
            optFacturesSerontManuelles.Location = new System.Drawing.Point(16, 19);
            optFacturesSerontManuelles.Name = "optFacturesSerontManuelles";
            optFacturesSerontManuelles.Size = new System.Drawing.Size(165, 17);
            optFacturesSerontManuelles.TabIndex = 0;
            optFacturesSerontManuelles.TabStop = true;
            optFacturesSerontManuelles.Text = "Les factures seront manuelles";
            optFacturesSerontManuelles.UseVisualStyleBackColor = true;
            // 
            // txtCodeGroupeFacturationDefaut
            // 
            txtCodeGroupeFacturationDefaut.Location = new System.Drawing.Point(746, 39);
            txtCodeGroupeFacturationDefaut.Name = "txtCodeGroupeFacturationDefaut";
            txtCodeGroupeFacturationDefaut.Size = new System.Drawing.Size(91, 20);
            txtCodeGroupeFacturationDefaut.TabIndex = 11;
            // 
            // lblCodeEntiteDefaut
            // 
            lblCodeEntiteDefaut.AutoSize = true;
            lblCodeEntiteDefaut.Location = new System.Drawing.Point(553, 16);
            lblCodeEntiteDefaut.Name = "lblCodeEntiteDefaut";
            lblCodeEntiteDefaut.Size = new System.Drawing.Size(112, 13);
            lblCodeEntiteDefaut.TabIndex = 4;
            lblCodeEntiteDefaut.Text = "Code entité par défaut";
            // 
            // txtCodeMillesimeDefaut
            // 
            txtCodeMillesimeDefaut.Location = new System.Drawing.Point(426, 39);
            txtCodeMillesimeDefaut.Name = "txtCodeMillesimeDefaut";
            txtCodeMillesimeDefaut.Size = new System.Drawing.Size(91, 20);
            txtCodeMillesimeDefaut.TabIndex = 9;
            // 
            // lblCodeMillesimeDefaut
            // 
            lblCodeMillesimeDefaut.AutoSize = true;
            lblCodeMillesimeDefaut.Location = new System.Drawing.Point(262, 42);
            lblCodeMillesimeDefaut.Name = "lblCodeMillesimeDefaut";
            lblCodeMillesimeDefaut.Size = new System.Drawing.Size(127, 13);
            lblCodeMillesimeDefaut.TabIndex = 8;
            lblCodeMillesimeDefaut.Text = "Code millésime par défaut";
            // 
            // lblCodeMissionDefaut
            // 
            lblCodeMissionDefaut.AutoSize = true;
            lblCodeMissionDefaut.Location = new System.Drawing.Point(10, 16);
            lblCodeMissionDefaut.Name = "lblCodeMissionDefaut";
            lblCodeMissionDefaut.Size = new System.Drawing.Size(120, 13);
            lblCodeMissionDefaut.TabIndex = 0;
            lblCodeMissionDefaut.Text = "Code mission par défaut";
            // 
            // cmdQuitter
            // 
            cmdQuitter.Location = new System.Drawing.Point(665, 417);
            cmdQuitter.Name = "cmdQuitter";
            cmdQuitter.Size = new System.Drawing.Size(115, 29);
            cmdQuitter.TabIndex = 9;
            cmdQuitter.Text = "&Quitter";
            cmdQuitter.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(34, 11);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(322, 13);
            Label2.TabIndex = 0;
            Label2.Text = "Zones obligatoires : toutes les valeurs par défaut (sauf le millésime).";
            // 
            // grpChoixFileExcel
            // 
            grpChoixFileExcel.Controls.Add(txtNameFeuilleExcel);
            grpChoixFileExcel.Controls.Add(lblTxtNameFeuilleExcel);
            grpChoixFileExcel.Controls.Add(lblPathFileNameExcel);
            grpChoixFileExcel.Controls.Add(cmdChoixFileExcel);
            grpChoixFileExcel.Controls.Add(Label1);
            grpChoixFileExcel.Controls.Add(txtPathFileNameExcel);
            grpChoixFileExcel.Location = new System.Drawing.Point(12, 36);
            grpChoixFileExcel.Name = "grpChoixFileExcel";
            grpChoixFileExcel.Size = new System.Drawing.Size(648, 95);
            grpChoixFileExcel.TabIndex = 1;
            grpChoixFileExcel.TabStop = false;
            grpChoixFileExcel.Text = "Choix du fichier Excel";
            // 
            // txtNameFeuilleExcel
            // 
            txtNameFeuilleExcel.Location = new System.Drawing.Point(209, 65);
            txtNameFeuilleExcel.Name = "txtNameFeuilleExcel";
            txtNameFeuilleExcel.Size = new System.Drawing.Size(133, 20);
            txtNameFeuilleExcel.TabIndex = 5;
            // 
            // lblTxtNameFeuilleExcel
            // 
            lblTxtNameFeuilleExcel.AutoSize = true;
            lblTxtNameFeuilleExcel.Location = new System.Drawing.Point(37, 68);
            lblTxtNameFeuilleExcel.Name = "lblTxtNameFeuilleExcel";
            lblTxtNameFeuilleExcel.Size = new System.Drawing.Size(114, 13);
            lblTxtNameFeuilleExcel.TabIndex = 4;
            lblTxtNameFeuilleExcel.Text = "Nom de la feuille Excel";
            // 
            // lblPathFileNameExcel
            // 
            lblPathFileNameExcel.AutoSize = true;
            lblPathFileNameExcel.Location = new System.Drawing.Point(37, 43);
            lblPathFileNameExcel.Name = "lblPathFileNameExcel";
            lblPathFileNameExcel.Size = new System.Drawing.Size(143, 13);
            lblPathFileNameExcel.TabIndex = 1;
            lblPathFileNameExcel.Text = "Chemin+nom du fichier Excel";
            // 
            // cmdChoixFileExcel
            // 
            cmdChoixFileExcel.BackColor = System.Drawing.SystemColors.Control;
            cmdChoixFileExcel.Cursor = Cursors.Default;
            cmdChoixFileExcel.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChoixFileExcel.Location = new System.Drawing.Point(602, 40);
            cmdChoixFileExcel.Name = "cmdChoixFileExcel";
            cmdChoixFileExcel.RightToLeft = RightToLeft.No;
            cmdChoixFileExcel.Size = new System.Drawing.Size(28, 20);
            cmdChoixFileExcel.TabIndex = 3;
            cmdChoixFileExcel.Text = "...";
            cmdChoixFileExcel.UseVisualStyleBackColor = false;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(22, 20);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(413, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Attention !!! Les données de la première ligne de la feuille Excel ne sont pas importées.";
            // 
            // txtPathFileNameExcel
            // 
            txtPathFileNameExcel.Location = new System.Drawing.Point(209, 40);
            txtPathFileNameExcel.Name = "txtPathFileNameExcel";
            txtPathFileNameExcel.Size = new System.Drawing.Size(387, 20);
            txtPathFileNameExcel.TabIndex = 2;
            // 
            // grpLancerTraitement
            // 
            grpLancerTraitement.Controls.Add(optTraitDepuisFileXml);
            grpLancerTraitement.Controls.Add(optTraitDepuisFileExcel);
            grpLancerTraitement.Location = new System.Drawing.Point(101, 398);
            grpLancerTraitement.Name = "grpLancerTraitement";
            grpLancerTraitement.Size = new System.Drawing.Size(155, 70);
            grpLancerTraitement.TabIndex = 6;
            grpLancerTraitement.TabStop = false;
            grpLancerTraitement.Text = "Importer depuis un";
            // 
            // optTraitDepuisFileXml
            // 
            optTraitDepuisFileXml.AutoSize = true;
            optTraitDepuisFileXml.Checked = true;
            optTraitDepuisFileXml.Location = new System.Drawing.Point(16, 42);
            optTraitDepuisFileXml.Name = "optTraitDepuisFileXml";
            optTraitDepuisFileXml.Size = new System.Drawing.Size(76, 17);
            optTraitDepuisFileXml.TabIndex = 1;
            optTraitDepuisFileXml.TabStop = true;
            optTraitDepuisFileXml.Text = "Fichier Xml";
            optTraitDepuisFileXml.UseVisualStyleBackColor = true;
            // 
            // optTraitDepuisFileExcel
            // 
            optTraitDepuisFileExcel.AutoSize = true;
            optTraitDepuisFileExcel.Location = new System.Drawing.Point(16, 19);
            optTraitDepuisFileExcel.Name = "optTraitDepuisFileExcel";
            optTraitDepuisFileExcel.Size = new System.Drawing.Size(85, 17);
            optTraitDepuisFileExcel.TabIndex = 0;
            optTraitDepuisFileExcel.Text = "Fichier Excel";
            optTraitDepuisFileExcel.UseVisualStyleBackColor = true;
            // 
            // cmdAide
            // 
            cmdAide.Location = new System.Drawing.Point(399, 417);
            cmdAide.Name = "cmdAide";
            cmdAide.Size = new System.Drawing.Size(115, 29);
            cmdAide.TabIndex = 7;
            cmdAide.Text = "Aide";
            cmdAide.UseVisualStyleBackColor = true;
            // 
            // cmdLancer
            // 
            cmdLancer.Location = new System.Drawing.Point(532, 417);
            cmdLancer.Name = "cmdLancer";
            cmdLancer.Size = new System.Drawing.Size(115, 29);
            cmdLancer.TabIndex = 8;
            cmdLancer.Text = "Lancer l'import";
            cmdLancer.UseVisualStyleBackColor = true;
            // 
            // grpChoixFileXml
            // 
            grpChoixFileXml.Controls.Add(lblTxtPathFileNameXml);
            grpChoixFileXml.Controls.Add(cmdChoixFileXml);
            grpChoixFileXml.Controls.Add(txtPathFileNameXml);
            grpChoixFileXml.Location = new System.Drawing.Point(12, 137);
            grpChoixFileXml.Name = "grpChoixFileXml";
            grpChoixFileXml.Size = new System.Drawing.Size(648, 51);
            grpChoixFileXml.TabIndex = 2;
            grpChoixFileXml.TabStop = false;
            grpChoixFileXml.Text = "Choix du fichier Xml";
            // 
            // lblTxtPathFileNameXml
            // 
            lblTxtPathFileNameXml.AutoSize = true;
            lblTxtPathFileNameXml.Location = new System.Drawing.Point(37, 22);
            lblTxtPathFileNameXml.Name = "lblTxtPathFileNameXml";
            lblTxtPathFileNameXml.Size = new System.Drawing.Size(134, 13);
            lblTxtPathFileNameXml.TabIndex = 1;
            lblTxtPathFileNameXml.Text = "Chemin+nom du fichier Xml";
            // 
            // cmdChoixFileXml
            // 
            cmdChoixFileXml.BackColor = System.Drawing.SystemColors.Control;
            cmdChoixFileXml.Cursor = Cursors.Default;
            cmdChoixFileXml.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChoixFileXml.Location = new System.Drawing.Point(602, 19);
            cmdChoixFileXml.Name = "cmdChoixFileXml";
            cmdChoixFileXml.RightToLeft = RightToLeft.No;
            cmdChoixFileXml.Size = new System.Drawing.Size(28, 20);
            cmdChoixFileXml.TabIndex = 3;
            cmdChoixFileXml.Text = "...";
            cmdChoixFileXml.UseVisualStyleBackColor = false;
            // 
            // txtPathFileNameXml
            // 
            txtPathFileNameXml.Location = new System.Drawing.Point(209, 19);
            txtPathFileNameXml.Name = "txtPathFileNameXml";
            txtPathFileNameXml.Size = new System.Drawing.Size(387, 20);
            txtPathFileNameXml.TabIndex = 2;
            // 
            // txtCodeMissionDefaut
            // 
            txtCodeMissionDefaut.Location = new System.Drawing.Point(152, 13);
            txtCodeMissionDefaut.Name = "txtCodeMissionDefaut";
            txtCodeMissionDefaut.Size = new System.Drawing.Size(91, 20);
            txtCodeMissionDefaut.TabIndex = 1;
            // 
            // panelValeursDefaut
            // 
            panelValeursDefaut.BorderStyle = BorderStyle.FixedSingle;
            panelValeursDefaut.Controls.Add(txtCodeCategorieDefaut);
            panelValeursDefaut.Controls.Add(lblCodeCategorieDefaut);
            panelValeursDefaut.Controls.Add(txtCodeGroupeFacturationDefaut);
            panelValeursDefaut.Controls.Add(lblCodeGrpDefaut);
            panelValeursDefaut.Controls.Add(txtLibelleMissionDefaut);
            panelValeursDefaut.Controls.Add(lblLibelleMissionDefaut);
            panelValeursDefaut.Controls.Add(txtCodeEntiteDefaut);
            panelValeursDefaut.Controls.Add(lblCodeEntiteDefaut);
            panelValeursDefaut.Controls.Add(txtCodeMillesimeDefaut);
            panelValeursDefaut.Controls.Add(lblCodeMillesimeDefaut);
            panelValeursDefaut.Controls.Add(txtCodeMissionDefaut);
            panelValeursDefaut.Controls.Add(lblCodeMissionDefaut);
            panelValeursDefaut.Location = new System.Drawing.Point(12, 194);
            panelValeursDefaut.Name = "panelValeursDefaut";
            panelValeursDefaut.Size = new System.Drawing.Size(862, 68);
            panelValeursDefaut.TabIndex = 3;
            // 
            // txtCodeCategorieDefaut
            // 
            txtCodeCategorieDefaut.Location = new System.Drawing.Point(152, 39);
            txtCodeCategorieDefaut.Name = "txtCodeCategorieDefaut";
            txtCodeCategorieDefaut.Size = new System.Drawing.Size(91, 20);
            txtCodeCategorieDefaut.TabIndex = 7;
            // 
            // Panel1
            // 
            Panel1.BorderStyle = BorderStyle.FixedSingle;
            Panel1.Controls.Add(grpChoixFileXml);
            Panel1.Controls.Add(Label2);
            Panel1.Controls.Add(grpChoixFileExcel);
            Panel1.Controls.Add(chkDatasDateEchModRegNumPieceNonObligatoires);
            Panel1.Controls.Add(grpFactureManuelle);
            Panel1.Controls.Add(grpRepriseANouveaux);
            Panel1.Controls.Add(panelValeursDefaut);
            Panel1.Controls.Add(txtDateDebutRecupDatas);
            Panel1.Controls.Add(Label13);
            Panel1.Location = new System.Drawing.Point(16, 11);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(891, 377);
            Panel1.TabIndex = 5;
            // 
            // txtDateDebutRecupDatas
            // 
            txtDateDebutRecupDatas.Location = new System.Drawing.Point(732, 306);
            txtDateDebutRecupDatas.Mask = "00/00/0000";
            txtDateDebutRecupDatas.Name = "txtDateDebutRecupDatas";
            txtDateDebutRecupDatas.Size = new System.Drawing.Size(71, 20);
            txtDateDebutRecupDatas.TabIndex = 7;
            txtDateDebutRecupDatas.ValidatingType = typeof(DateTime);
            // 
            // Label13
            // 
            Label13.AutoSize = true;
            Label13.Location = new System.Drawing.Point(633, 297);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(78, 39);
            Label13.TabIndex = 6;
            Label13.Text = "Date début de \r\nrécupération \r\ndes données";
            // 
            // FrmRecupFactureExcel01
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(922, 478);
            Controls.Add(cmdQuitter);
            Controls.Add(grpLancerTraitement);
            Controls.Add(cmdAide);
            Controls.Add(cmdLancer);
            Controls.Add(Panel1);
            Name = "FrmRecupFactureExcel01";
            Text = "Récupération des factures depuis un fichier Excel";
            grpRepriseANouveaux.ResumeLayout(false);
            grpRepriseANouveaux.PerformLayout();
            grpFactureManuelle.ResumeLayout(false);
            grpFactureManuelle.PerformLayout();
            grpChoixFileExcel.ResumeLayout(false);
            grpChoixFileExcel.PerformLayout();
            grpLancerTraitement.ResumeLayout(false);
            grpLancerTraitement.PerformLayout();
            grpChoixFileXml.ResumeLayout(false);
            grpChoixFileXml.PerformLayout();
            panelValeursDefaut.ResumeLayout(false);
            panelValeursDefaut.PerformLayout();
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            ResumeLayout(false);
        }
    }

}
