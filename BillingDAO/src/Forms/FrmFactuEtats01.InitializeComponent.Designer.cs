using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmFactuEtats01 : System.Windows.Forms.Form
    {
        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFactuEtats01));
            tlpAll = new System.Windows.Forms.TableLayoutPanel();
            tlpButtonsInf = new System.Windows.Forms.TableLayoutPanel();
            cmdPreview = new System.Windows.Forms.Button();
            cmdCancel = new System.Windows.Forms.Button();
            TabControl1 = new System.Windows.Forms.TabControl();
            tabPageMissions = new System.Windows.Forms.TabPage();
            grpStatutMission3Fact = new System.Windows.Forms.GroupBox();
            optStatutMissClotureeOuPas3Fact = new System.Windows.Forms.RadioButton();
            optStatutMissNonCloturee2Fact = new System.Windows.Forms.RadioButton();
            optStatutMissCloturee1Fact = new System.Windows.Forms.RadioButton();
            grpDateVerrouillageMission = new System.Windows.Forms.GroupBox();
            txtDateVerrMissInfEgale = new System.Windows.Forms.MaskedTextBox();
            Label19 = new System.Windows.Forms.Label();
            txtDateVerrMissEgale = new System.Windows.Forms.MaskedTextBox();
            txtDateVerrMissSupEgale = new System.Windows.Forms.MaskedTextBox();
            optDateVerrMissEgale = new System.Windows.Forms.RadioButton();
            optDateVerrMissSupEgaleInEgale = new System.Windows.Forms.RadioButton();
            optDateVerrMissToutes = new System.Windows.Forms.RadioButton();
            grpMissionTransfert = new System.Windows.Forms.GroupBox();
            optMissionsTransfertToutes = new System.Windows.Forms.RadioButton();
            optMissionsTransfertTransfereesOui = new System.Windows.Forms.RadioButton();
            optMissionsTransfertTransfereesNon = new System.Windows.Forms.RadioButton();
            grpCollabAffMissions = new System.Windows.Forms.GroupBox();
            dbcResponsableMission = new System.Windows.Forms.ComboBox();
            Label8 = new System.Windows.Forms.Label();
            dbcCollaborateurMission = new System.Windows.Forms.ComboBox();
            Label9 = new System.Windows.Forms.Label();
            grpDateDebutMission = new System.Windows.Forms.GroupBox();
            txtDateDebMissDateEgale = new System.Windows.Forms.MaskedTextBox();
            txtDateDebMissDateInfEgale = new System.Windows.Forms.MaskedTextBox();
            optDateDebMissDateEgale = new System.Windows.Forms.RadioButton();
            optDateDebMissDateInfEgale = new System.Windows.Forms.RadioButton();
            optDateDebMissToutes = new System.Windows.Forms.RadioButton();
            grpDateFinMission = new System.Windows.Forms.GroupBox();
            txtDateFinMissDateEgale = new System.Windows.Forms.MaskedTextBox();
            txtDateFinMissDateSupEgale = new System.Windows.Forms.MaskedTextBox();
            optDateFinMissDateEgale = new System.Windows.Forms.RadioButton();
            optDateFinMissDateSupEgale = new System.Windows.Forms.RadioButton();
            optDateFinMissToutes = new System.Windows.Forms.RadioButton();
            grpStatutMission = new System.Windows.Forms.GroupBox();
            optStatutVerrMissionNonVerrToutes = new System.Windows.Forms.RadioButton();
            optStatutVerrMissionVerr = new System.Windows.Forms.RadioButton();
            optStatutVerrMissionNonVerr = new System.Windows.Forms.RadioButton();
            grpChoixCodeMission = new System.Windows.Forms.GroupBox();
            dbcCodeMissionFin = new System.Windows.Forms.ComboBox();
            Label1 = new System.Windows.Forms.Label();
            dbcCodeMissionDebut = new System.Windows.Forms.ComboBox();
            dbcCodeMissionUn = new System.Windows.Forms.ComboBox();
            optChoixCodeMissionDebutFin = new System.Windows.Forms.RadioButton();
            optChoixCodeMissionUn = new System.Windows.Forms.RadioButton();
            optChoixCodeMissionTous = new System.Windows.Forms.RadioButton();
            grpSelectionMission = new System.Windows.Forms.GroupBox();
            grpChoixCodeGroupeFacturation = new System.Windows.Forms.GroupBox();
            dbcCodeGroupeFacturationFin = new System.Windows.Forms.ComboBox();
            Label14 = new System.Windows.Forms.Label();
            dbcCodeGroupeFacturationDebut = new System.Windows.Forms.ComboBox();
            dbcCodeGroupeFacturationUn = new System.Windows.Forms.ComboBox();
            optChoixCodeGroupeFacturationDebutFin = new System.Windows.Forms.RadioButton();
            optChoixCodeGroupeFacturationUn = new System.Windows.Forms.RadioButton();
            optChoixCodeGroupeFacturationTous = new System.Windows.Forms.RadioButton();
            grpChoixCodeMillesime = new System.Windows.Forms.GroupBox();
            dbcCodeMillesimeFin = new System.Windows.Forms.ComboBox();
            Label4 = new System.Windows.Forms.Label();
            dbcCodeMillesimeDebut = new System.Windows.Forms.ComboBox();
            dbcCodeMillesimeUn = new System.Windows.Forms.ComboBox();
            optChoixCodeMillesimeDebutFin = new System.Windows.Forms.RadioButton();
            optChoixCodeMillesimeUn = new System.Windows.Forms.RadioButton();
            optChoixCodeMllesimeTous = new System.Windows.Forms.RadioButton();
            grpStatutGroupeFacturation = new System.Windows.Forms.GroupBox();
            optStatutArchGrpFactTous = new System.Windows.Forms.RadioButton();
            optStatutArchGrpFactArchive = new System.Windows.Forms.RadioButton();
            optStatutArchGrpFactNonArchive = new System.Windows.Forms.RadioButton();
            dbcCodeEntitePrincip02 = new System.Windows.Forms.ComboBox();
            lblDbcCodeEntitePrincip02 = new System.Windows.Forms.Label();
            dbcCodeEntitePrincip01 = new System.Windows.Forms.ComboBox();
            lblDbcCodeEntitePrincip01 = new System.Windows.Forms.Label();
            dtpPeriodeEdit01Debut = new System.Windows.Forms.DateTimePicker();
            Label12 = new System.Windows.Forms.Label();
            dtpPeriodeEdit01Fin = new System.Windows.Forms.DateTimePicker();
            Label11 = new System.Windows.Forms.Label();
            Label16 = new System.Windows.Forms.Label();
            cmbInterlocuteurOld = new System.Windows.Forms.ComboBox();
            Label15 = new System.Windows.Forms.Label();
            tabPageDossiers = new System.Windows.Forms.TabPage();
            grpDossierCabinet = new System.Windows.Forms.GroupBox();
            optDossierCabinetDatasSans = new System.Windows.Forms.RadioButton();
            optDossierCabinetDatasAvec = new System.Windows.Forms.RadioButton();
            grpDossierProprietaire = new System.Windows.Forms.GroupBox();
            optDossierProprietaireNon = new System.Windows.Forms.RadioButton();
            optDossierProprietaireOui = new System.Windows.Forms.RadioButton();
            grpChoixCodeDossier = new System.Windows.Forms.GroupBox();
            dbcCodeDossierFin = new System.Windows.Forms.ComboBox();
            Label25 = new System.Windows.Forms.Label();
            dbcCodeDossierDebut = new System.Windows.Forms.ComboBox();
            dbcCodeDossierUn = new System.Windows.Forms.ComboBox();
            optChoixCodeDossierDebutFin = new System.Windows.Forms.RadioButton();
            optChoixCodeDossierUn = new System.Windows.Forms.RadioButton();
            optChoixCodeDossierTous = new System.Windows.Forms.RadioButton();
            grpCollabAffDossiers = new System.Windows.Forms.GroupBox();
            dbcDosResponsableDossierOld = new System.Windows.Forms.ComboBox();
            Label17 = new System.Windows.Forms.Label();
            dbcDosExpertComptable = new System.Windows.Forms.ComboBox();
            Label10 = new System.Windows.Forms.Label();
            grpOtherDatasDossiers = new System.Windows.Forms.GroupBox();
            Label23 = new System.Windows.Forms.Label();
            dbcDosInterlocuteurDossier = new System.Windows.Forms.ComboBox();
            Label24 = new System.Windows.Forms.Label();
            dbcDosResponsableEntreprise = new System.Windows.Forms.ComboBox();
            Label13 = new System.Windows.Forms.Label();
            dbcDosGroupeDossier = new System.Windows.Forms.ComboBox();
            Label20 = new System.Windows.Forms.Label();
            dbcDosDatesCloture = new System.Windows.Forms.ComboBox();
            Label21 = new System.Windows.Forms.Label();
            dbcDosCodePostal = new System.Windows.Forms.ComboBox();
            Label22 = new System.Windows.Forms.Label();
            dbcDosVille = new System.Windows.Forms.ComboBox();
            Label6 = new System.Windows.Forms.Label();
            dbcDosRegimeFiscal = new System.Windows.Forms.ComboBox();
            Label7 = new System.Windows.Forms.Label();
            dbcDosStatutFiscal = new System.Windows.Forms.ComboBox();
            Label2 = new System.Windows.Forms.Label();
            dbcDosNafApe = new System.Windows.Forms.ComboBox();
            Label5 = new System.Windows.Forms.Label();
            dbcDosFormeJuridique = new System.Windows.Forms.ComboBox();
            grpStatutArchiveDossier = new System.Windows.Forms.GroupBox();
            optStatutArchDossTous = new System.Windows.Forms.RadioButton();
            optStatutArchDossArchive = new System.Windows.Forms.RadioButton();
            optStatutArchDossNonArchive = new System.Windows.Forms.RadioButton();
            tabPageCollaborateurs = new System.Windows.Forms.TabPage();
            grpEntiteCollaborateur = new System.Windows.Forms.GroupBox();
            lblDbcCodeEntiteCollaborateur = new System.Windows.Forms.Label();
            dbcCodeEntiteCollaborateur = new System.Windows.Forms.ComboBox();
            grpChoixCodeCollabo = new System.Windows.Forms.GroupBox();
            dbcCodeCollaboFinColl = new System.Windows.Forms.ComboBox();
            Label3 = new System.Windows.Forms.Label();
            dbcCodeCollaboDebutColl = new System.Windows.Forms.ComboBox();
            dbcCodeCollaboUnColl = new System.Windows.Forms.ComboBox();
            optChoixCodeCollaboDebutFin = new System.Windows.Forms.RadioButton();
            optChoixCodeCollaboUn = new System.Windows.Forms.RadioButton();
            optChoixCodeCollaboTous = new System.Windows.Forms.RadioButton();
            grpStatutArchiveCollaborateur = new System.Windows.Forms.GroupBox();
            optStatutArchCollTous = new System.Windows.Forms.RadioButton();
            optStatutArchCollArchive = new System.Windows.Forms.RadioButton();
            optStatutArchCollNonArchive = new System.Windows.Forms.RadioButton();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            Label18 = new System.Windows.Forms.Label();
            Label26 = new System.Windows.Forms.Label();
            cmbInterlocuteurNew = new System.Windows.Forms.ComboBox();
            DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            DateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            tlpAll.SuspendLayout();
            tlpButtonsInf.SuspendLayout();
            TabControl1.SuspendLayout();
            tabPageMissions.SuspendLayout();
            grpStatutMission3Fact.SuspendLayout();
            grpDateVerrouillageMission.SuspendLayout();
            grpMissionTransfert.SuspendLayout();
            grpCollabAffMissions.SuspendLayout();
            grpDateDebutMission.SuspendLayout();
            grpDateFinMission.SuspendLayout();
            grpStatutMission.SuspendLayout();
            grpChoixCodeMission.SuspendLayout();
            grpSelectionMission.SuspendLayout();
            grpChoixCodeGroupeFacturation.SuspendLayout();
            grpChoixCodeMillesime.SuspendLayout();
            grpStatutGroupeFacturation.SuspendLayout();
            tabPageDossiers.SuspendLayout();
            grpDossierCabinet.SuspendLayout();
            grpDossierProprietaire.SuspendLayout();
            grpChoixCodeDossier.SuspendLayout();
            grpCollabAffDossiers.SuspendLayout();
            grpOtherDatasDossiers.SuspendLayout();
            grpStatutArchiveDossier.SuspendLayout();
            tabPageCollaborateurs.SuspendLayout();
            grpEntiteCollaborateur.SuspendLayout();
            grpChoixCodeCollabo.SuspendLayout();
            grpStatutArchiveCollaborateur.SuspendLayout();
            GroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // tlpAll
            // 
            tlpAll.ColumnCount = 1;
            tlpAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tlpAll.Controls.Add(tlpButtonsInf, 0, 1);
            tlpAll.Controls.Add(TabControl1, 0, 0);
            tlpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpAll.Location = new System.Drawing.Point(0, 0);
            tlpAll.Name = "tlpAll";
            tlpAll.RowCount = 2;
            tlpAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tlpAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29f));
            tlpAll.Size = new System.Drawing.Size(671, 593);
            tlpAll.TabIndex = 0;
            // 
            // tlpButtonsInf
            // 
            tlpButtonsInf.ColumnCount = 4;
            tlpButtonsInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.05952f));
            tlpButtonsInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100f));
            tlpButtonsInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100f));
            tlpButtonsInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.94048f));
            tlpButtonsInf.Controls.Add(cmdPreview, 1, 0);
            tlpButtonsInf.Controls.Add(cmdCancel, 2, 0);
            tlpButtonsInf.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpButtonsInf.Location = new System.Drawing.Point(3, 567);
            tlpButtonsInf.Name = "tlpButtonsInf";
            tlpButtonsInf.RowCount = 1;
            tlpButtonsInf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27f));
            tlpButtonsInf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            tlpButtonsInf.Size = new System.Drawing.Size(665, 23);
            tlpButtonsInf.TabIndex = 1;
            // 
            // cmdPreview
            // 
            cmdPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmdPreview.Image = (System.Drawing.Image)resources.GetObject("cmdPreview.Image");
            cmdPreview.Location = new System.Drawing.Point(269, 0);
            cmdPreview.Margin = new System.Windows.Forms.Padding(0);
            cmdPreview.Name = "cmdPreview";
            cmdPreview.Size = new System.Drawing.Size(100, 23);
            cmdPreview.TabIndex = 0;
            cmdPreview.Text = "        Aperçu";
            cmdPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdCancel
            // 
            cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmdCancel.Image = (System.Drawing.Image)resources.GetObject("cmdCancel.Image");
            cmdCancel.Location = new System.Drawing.Point(369, 0);
            cmdCancel.Margin = new System.Windows.Forms.Padding(0);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(100, 23);
            cmdCancel.TabIndex = 1;
            cmdCancel.Text = "        Annuler";
            cmdCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabControl1
            // 
            TabControl1.Controls.Add(tabPageMissions);
            TabControl1.Controls.Add(tabPageDossiers);
            TabControl1.Controls.Add(tabPageCollaborateurs);
            TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            TabControl1.Location = new System.Drawing.Point(3, 3);
            TabControl1.Name = "TabControl1";
            TabControl1.SelectedIndex = 0;
            TabControl1.Size = new System.Drawing.Size(665, 561);
            TabControl1.TabIndex = 0;
            InitializeComponentPart1();
        }

        private void InitializeComponentPart4()
        {
            // 
            // grpSelectionMission
            // 
            grpSelectionMission.Controls.Add(grpChoixCodeGroupeFacturation);
            grpSelectionMission.Controls.Add(grpChoixCodeMillesime);
            grpSelectionMission.Controls.Add(grpChoixCodeMission);
            grpSelectionMission.Controls.Add(dbcCodeEntitePrincip01);
            grpSelectionMission.Controls.Add(lblDbcCodeEntitePrincip01);
            grpSelectionMission.Location = new System.Drawing.Point(14, 114);
            grpSelectionMission.Name = "grpSelectionMission";
            grpSelectionMission.Size = new System.Drawing.Size(600, 425);
            grpSelectionMission.TabIndex = 4;
            grpSelectionMission.TabStop = false;
            grpSelectionMission.Text = "Sélection des missions";
            // 
            // dbcCodeEntitePrincip02
            // 
            dbcCodeEntitePrincip02.FormattingEnabled = true;
            dbcCodeEntitePrincip02.Location = new System.Drawing.Point(96, 48);
            dbcCodeEntitePrincip02.Name = "dbcCodeEntitePrincip02";
            dbcCodeEntitePrincip02.Size = new System.Drawing.Size(307, 21);
            dbcCodeEntitePrincip02.TabIndex = 3;
            // 
            // lblDbcCodeEntitePrincip02
            // 
            lblDbcCodeEntitePrincip02.AutoSize = true;
            lblDbcCodeEntitePrincip02.Location = new System.Drawing.Point(22, 51);
            lblDbcCodeEntitePrincip02.Name = "lblDbcCodeEntitePrincip02";
            lblDbcCodeEntitePrincip02.Size = new System.Drawing.Size(43, 13);
            lblDbcCodeEntitePrincip02.TabIndex = 2;
            lblDbcCodeEntitePrincip02.Text = "Entité 2";
            // 
            // grpStatutGroupeFacturation
            // 
            grpStatutGroupeFacturation.Controls.Add(optStatutArchGrpFactTous);
            grpStatutGroupeFacturation.Controls.Add(optStatutArchGrpFactArchive);
            grpStatutGroupeFacturation.Controls.Add(optStatutArchGrpFactNonArchive);
            grpStatutGroupeFacturation.Location = new System.Drawing.Point(309, 75);
            grpStatutGroupeFacturation.Name = "grpStatutGroupeFacturation";
            grpStatutGroupeFacturation.Size = new System.Drawing.Size(178, 92);
            grpStatutGroupeFacturation.TabIndex = 5;
            grpStatutGroupeFacturation.TabStop = false;
            grpStatutGroupeFacturation.Text = "Statut du groupe de facturation";
            // 
            // optStatutArchGrpFactTous
            // 
            optStatutArchGrpFactTous.AutoSize = true;
            optStatutArchGrpFactTous.Location = new System.Drawing.Point(11, 65);
            optStatutArchGrpFactTous.Name = "optStatutArchGrpFactTous";
            optStatutArchGrpFactTous.Size = new System.Drawing.Size(106, 17);
            optStatutArchGrpFactTous.TabIndex = 2;
            optStatutArchGrpFactTous.Text = "Tous les groupes";
            optStatutArchGrpFactTous.UseVisualStyleBackColor = true;
            // 
            // optStatutArchGrpFactArchive
            // 
            optStatutArchGrpFactArchive.AutoSize = true;
            optStatutArchGrpFactArchive.Location = new System.Drawing.Point(11, 42);
            optStatutArchGrpFactArchive.Name = "optStatutArchGrpFactArchive";
            optStatutArchGrpFactArchive.Size = new System.Drawing.Size(61, 17);
            optStatutArchGrpFactArchive.TabIndex = 1;
            optStatutArchGrpFactArchive.Text = "Archivé";
            optStatutArchGrpFactArchive.UseVisualStyleBackColor = true;
            // 
            // optStatutArchGrpFactNonArchive
            // 
            optStatutArchGrpFactNonArchive.AutoSize = true;
            optStatutArchGrpFactNonArchive.Checked = true;
            optStatutArchGrpFactNonArchive.Location = new System.Drawing.Point(11, 19);
            optStatutArchGrpFactNonArchive.Name = "optStatutArchGrpFactNonArchive";
            optStatutArchGrpFactNonArchive.Size = new System.Drawing.Size(83, 17);
            optStatutArchGrpFactNonArchive.TabIndex = 0;
            optStatutArchGrpFactNonArchive.TabStop = true;
            optStatutArchGrpFactNonArchive.Text = "Non archivé";
            optStatutArchGrpFactNonArchive.UseVisualStyleBackColor = true;
            // 
            // grpChoixCodeGroupeFacturation
            // 
            grpChoixCodeGroupeFacturation.Controls.Add(dbcCodeGroupeFacturationFin);
            grpChoixCodeGroupeFacturation.Controls.Add(Label14);
            grpChoixCodeGroupeFacturation.Controls.Add(dbcCodeGroupeFacturationDebut);
            grpChoixCodeGroupeFacturation.Controls.Add(dbcCodeGroupeFacturationUn);
            grpChoixCodeGroupeFacturation.Controls.Add(optChoixCodeGroupeFacturationDebutFin);
            grpChoixCodeGroupeFacturation.Controls.Add(optChoixCodeGroupeFacturationUn);
            grpChoixCodeGroupeFacturation.Controls.Add(optChoixCodeGroupeFacturationTous);
            grpChoixCodeGroupeFacturation.Location = new System.Drawing.Point(14, 75);
            grpChoixCodeGroupeFacturation.Name = "grpChoixCodeGroupeFacturation";
            grpChoixCodeGroupeFacturation.Size = new System.Drawing.Size(279, 166);
            grpChoixCodeGroupeFacturation.TabIndex = 4;
            grpChoixCodeGroupeFacturation.TabStop = false;
            grpChoixCodeGroupeFacturation.Text = "Groupe de facturation";
            // 
            // dbcCodeGroupeFacturationFin
            // 
            dbcCodeGroupeFacturationFin.FormattingEnabled = true;
            dbcCodeGroupeFacturationFin.Location = new System.Drawing.Point(45, 139);
            dbcCodeGroupeFacturationFin.Name = "dbcCodeGroupeFacturationFin";
            dbcCodeGroupeFacturationFin.Size = new System.Drawing.Size(215, 21);
            dbcCodeGroupeFacturationFin.TabIndex = 6;
            // 
            // Label14
            // 
            Label14.AutoSize = true;
            Label14.Location = new System.Drawing.Point(28, 118);
            Label14.Name = "Label14";
            Label14.Size = new System.Drawing.Size(143, 13);
            Label14.TabIndex = 5;
            Label14.Text = "au groupe de facturation (fin)";
            // 
            // dbcCodeGroupeFacturationDebut
            // 
            dbcCodeGroupeFacturationDebut.FormattingEnabled = true;
            dbcCodeGroupeFacturationDebut.Location = new System.Drawing.Point(45, 94);
            dbcCodeGroupeFacturationDebut.Name = "dbcCodeGroupeFacturationDebut";
            dbcCodeGroupeFacturationDebut.Size = new System.Drawing.Size(215, 21);
            dbcCodeGroupeFacturationDebut.TabIndex = 4;
            // 
            // dbcCodeGroupeFacturationUn
            // 
            dbcCodeGroupeFacturationUn.FormattingEnabled = true;
            dbcCodeGroupeFacturationUn.Location = new System.Drawing.Point(45, 55);
            dbcCodeGroupeFacturationUn.Name = "dbcCodeGroupeFacturationUn";
            dbcCodeGroupeFacturationUn.Size = new System.Drawing.Size(215, 21);
            dbcCodeGroupeFacturationUn.TabIndex = 2;
            // 
            // optChoixCodeGroupeFacturationDebutFin
            // 
            optChoixCodeGroupeFacturationDebutFin.AutoSize = true;
            optChoixCodeGroupeFacturationDebutFin.Location = new System.Drawing.Point(11, 75);
            optChoixCodeGroupeFacturationDebutFin.Name = "optChoixCodeGroupeFacturationDebutFin";
            optChoixCodeGroupeFacturationDebutFin.Size = new System.Drawing.Size(179, 17);
            optChoixCodeGroupeFacturationDebutFin.TabIndex = 3;
            optChoixCodeGroupeFacturationDebutFin.Text = "Du groupe de facturation (début)";
            optChoixCodeGroupeFacturationDebutFin.UseVisualStyleBackColor = true;
            // 
            // optChoixCodeGroupeFacturationUn
            // 
            optChoixCodeGroupeFacturationUn.AutoSize = true;
            optChoixCodeGroupeFacturationUn.Location = new System.Drawing.Point(11, 36);
            optChoixCodeGroupeFacturationUn.Name = "optChoixCodeGroupeFacturationUn";
            optChoixCodeGroupeFacturationUn.Size = new System.Drawing.Size(175, 17);
            optChoixCodeGroupeFacturationUn.TabIndex = 1;
            optChoixCodeGroupeFacturationUn.Text = "Choisir un groupe de facturation";
            optChoixCodeGroupeFacturationUn.UseVisualStyleBackColor = true;
            // 
            // optChoixCodeGroupeFacturationTous
            // 
            optChoixCodeGroupeFacturationTous.AutoSize = true;
            optChoixCodeGroupeFacturationTous.Checked = true;
            optChoixCodeGroupeFacturationTous.Location = new System.Drawing.Point(11, 16);
            optChoixCodeGroupeFacturationTous.Name = "optChoixCodeGroupeFacturationTous";
            optChoixCodeGroupeFacturationTous.Size = new System.Drawing.Size(183, 17);
            optChoixCodeGroupeFacturationTous.TabIndex = 0;
            optChoixCodeGroupeFacturationTous.TabStop = true;
            optChoixCodeGroupeFacturationTous.Text = "Toutes les groupes de facturation";
            optChoixCodeGroupeFacturationTous.UseVisualStyleBackColor = true;
            // 
            // grpChoixCodeMillesime
            // 
            grpChoixCodeMillesime.Controls.Add(dbcCodeMillesimeFin);
            grpChoixCodeMillesime.Controls.Add(Label4);
            grpChoixCodeMillesime.Controls.Add(dbcCodeMillesimeDebut);
            grpChoixCodeMillesime.Controls.Add(dbcCodeMillesimeUn);
            grpChoixCodeMillesime.Controls.Add(optChoixCodeMillesimeDebutFin);
            grpChoixCodeMillesime.Controls.Add(optChoixCodeMillesimeUn);
            grpChoixCodeMillesime.Controls.Add(optChoixCodeMllesimeTous);
            grpChoixCodeMillesime.Location = new System.Drawing.Point(309, 251);
            grpChoixCodeMillesime.Name = "grpChoixCodeMillesime";
            grpChoixCodeMillesime.Size = new System.Drawing.Size(279, 166);
            grpChoixCodeMillesime.TabIndex = 7;
            grpChoixCodeMillesime.TabStop = false;
            grpChoixCodeMillesime.Text = "Millésime";
            // 
            // optChoixCodeMillesimeUn
            // 
            optChoixCodeMillesimeUn.AutoSize = true;
            optChoixCodeMillesimeUn.Location = new System.Drawing.Point(11, 36);
            optChoixCodeMillesimeUn.Name = "optChoixCodeMillesimeUn";
            optChoixCodeMillesimeUn.Size = new System.Drawing.Size(115, 17);
            optChoixCodeMillesimeUn.TabIndex = 1;
            optChoixCodeMillesimeUn.Text = "Choisir un millésime";
            optChoixCodeMillesimeUn.UseVisualStyleBackColor = true;
            // 
            // optChoixCodeMllesimeTous
            // 
            optChoixCodeMllesimeTous.AutoSize = true;
            optChoixCodeMllesimeTous.Checked = true;
            optChoixCodeMllesimeTous.Location = new System.Drawing.Point(11, 16);
            optChoixCodeMllesimeTous.Name = "optChoixCodeMllesimeTous";
            optChoixCodeMllesimeTous.Size = new System.Drawing.Size(114, 17);
            optChoixCodeMllesimeTous.TabIndex = 0;
            optChoixCodeMllesimeTous.TabStop = true;
            optChoixCodeMllesimeTous.Text = "Tous les millésimes";
            optChoixCodeMllesimeTous.UseVisualStyleBackColor = true;
            // 
            // grpChoixCodeMission
            // 
            grpChoixCodeMission.Controls.Add(dbcCodeMissionFin);
            grpChoixCodeMission.Controls.Add(Label1);
            grpChoixCodeMission.Controls.Add(dbcCodeMissionDebut);
            grpChoixCodeMission.Controls.Add(dbcCodeMissionUn);
            grpChoixCodeMission.Controls.Add(optChoixCodeMissionDebutFin);
            grpChoixCodeMission.Controls.Add(optChoixCodeMissionUn);
            grpChoixCodeMission.Controls.Add(optChoixCodeMissionTous);
            grpChoixCodeMission.Location = new System.Drawing.Point(14, 251);
            grpChoixCodeMission.Name = "grpChoixCodeMission";
            grpChoixCodeMission.Size = new System.Drawing.Size(279, 166);
            grpChoixCodeMission.TabIndex = 6;
            grpChoixCodeMission.TabStop = false;
            grpChoixCodeMission.Text = "Mission";
            // 
            // optChoixCodeMissionDebutFin
            // 
            optChoixCodeMissionDebutFin.AutoSize = true;
            optChoixCodeMissionDebutFin.Location = new System.Drawing.Point(11, 75);
            optChoixCodeMissionDebutFin.Name = "optChoixCodeMissionDebutFin";
            optChoixCodeMissionDebutFin.Size = new System.Drawing.Size(123, 17);
            optChoixCodeMissionDebutFin.TabIndex = 3;
            optChoixCodeMissionDebutFin.Text = "De la mission (début)";
            optChoixCodeMissionDebutFin.UseVisualStyleBackColor = true;
            // 
            // dbcCodeEntitePrincip01
            // 
            dbcCodeEntitePrincip01.FormattingEnabled = true;
            dbcCodeEntitePrincip01.Location = new System.Drawing.Point(96, 19);
            dbcCodeEntitePrincip01.Name = "dbcCodeEntitePrincip01";
            dbcCodeEntitePrincip01.Size = new System.Drawing.Size(307, 21);
            dbcCodeEntitePrincip01.TabIndex = 1;
            // 
            // tabPageDossiers
            // 
            tabPageDossiers.Controls.Add(grpDossierCabinet);
            tabPageDossiers.Controls.Add(grpDossierProprietaire);
            tabPageDossiers.Controls.Add(grpChoixCodeDossier);
            tabPageDossiers.Controls.Add(grpCollabAffDossiers);
            tabPageDossiers.Controls.Add(grpOtherDatasDossiers);
            tabPageDossiers.Controls.Add(grpStatutArchiveDossier);
            tabPageDossiers.Location = new System.Drawing.Point(4, 22);
            tabPageDossiers.Name = "tabPageDossiers";
            tabPageDossiers.Padding = new System.Windows.Forms.Padding(3);
            tabPageDossiers.Size = new System.Drawing.Size(653, 547);
            tabPageDossiers.TabIndex = 1;
            tabPageDossiers.Text = "Dossiers";
            tabPageDossiers.UseVisualStyleBackColor = true;
            // 
            // grpDossierCabinet
            // 
            grpDossierCabinet.Controls.Add(optDossierCabinetDatasSans);
            grpDossierCabinet.Controls.Add(optDossierCabinetDatasAvec);
            grpDossierCabinet.Location = new System.Drawing.Point(382, 149);
            grpDossierCabinet.Name = "grpDossierCabinet";
            grpDossierCabinet.Size = new System.Drawing.Size(178, 55);
            grpDossierCabinet.TabIndex = 3;
            grpDossierCabinet.TabStop = false;
            grpDossierCabinet.Text = "Dossier cabinet";
            // 
            // optDossierCabinetDatasSans
            // 
            optDossierCabinetDatasSans.AutoSize = true;
            optDossierCabinetDatasSans.Checked = true;
            optDossierCabinetDatasSans.Location = new System.Drawing.Point(11, 34);
            optDossierCabinetDatasSans.Name = "optDossierCabinetDatasSans";
            optDossierCabinetDatasSans.Size = new System.Drawing.Size(113, 17);
            optDossierCabinetDatasSans.TabIndex = 1;
            optDossierCabinetDatasSans.TabStop = true;
            optDossierCabinetDatasSans.Text = "Sans ces données";
            optDossierCabinetDatasSans.UseVisualStyleBackColor = true;
            // 
            // optDossierCabinetDatasAvec
            // 
            optDossierCabinetDatasAvec.AutoSize = true;
            optDossierCabinetDatasAvec.Location = new System.Drawing.Point(11, 15);
            optDossierCabinetDatasAvec.Name = "optDossierCabinetDatasAvec";
            optDossierCabinetDatasAvec.Size = new System.Drawing.Size(114, 17);
            optDossierCabinetDatasAvec.TabIndex = 0;
            optDossierCabinetDatasAvec.Text = "Avec ces données";
            optDossierCabinetDatasAvec.UseVisualStyleBackColor = true;
            // 
            // grpDossierProprietaire
            // 
            grpDossierProprietaire.Controls.Add(optDossierProprietaireNon);
            grpDossierProprietaire.Controls.Add(optDossierProprietaireOui);
            grpDossierProprietaire.Location = new System.Drawing.Point(382, 88);
            grpDossierProprietaire.Name = "grpDossierProprietaire";
            grpDossierProprietaire.Size = new System.Drawing.Size(178, 55);
            grpDossierProprietaire.TabIndex = 2;
            grpDossierProprietaire.TabStop = false;
            grpDossierProprietaire.Text = "Dossier propriétaire";
            // 
            // optDossierProprietaireNon
            // 
            optDossierProprietaireNon.AutoSize = true;
            optDossierProprietaireNon.Checked = true;
            optDossierProprietaireNon.Location = new System.Drawing.Point(11, 35);
            optDossierProprietaireNon.Name = "optDossierProprietaireNon";
            optDossierProprietaireNon.Size = new System.Drawing.Size(151, 17);
            optDossierProprietaireNon.TabIndex = 1;
            optDossierProprietaireNon.TabStop = true;
            optDossierProprietaireNon.Text = "Ne pas prendre en compte";
            optDossierProprietaireNon.UseVisualStyleBackColor = true;
            // 
            // optDossierProprietaireOui
            // 
            optDossierProprietaireOui.AutoSize = true;
            optDossierProprietaireOui.Location = new System.Drawing.Point(11, 16);
            optDossierProprietaireOui.Name = "optDossierProprietaireOui";
            optDossierProprietaireOui.Size = new System.Drawing.Size(115, 17);
            optDossierProprietaireOui.TabIndex = 0;
            optDossierProprietaireOui.Text = "Prendre en compte";
            optDossierProprietaireOui.UseVisualStyleBackColor = true;
            // 
            // grpChoixCodeDossier
            // 
            grpChoixCodeDossier.Controls.Add(dbcCodeDossierFin);
            grpChoixCodeDossier.Controls.Add(Label25);
            grpChoixCodeDossier.Controls.Add(dbcCodeDossierDebut);
            grpChoixCodeDossier.Controls.Add(dbcCodeDossierUn);
            grpChoixCodeDossier.Controls.Add(optChoixCodeDossierDebutFin);
            grpChoixCodeDossier.Controls.Add(optChoixCodeDossierUn);
            grpChoixCodeDossier.Controls.Add(optChoixCodeDossierTous);
            grpChoixCodeDossier.Location = new System.Drawing.Point(35, 9);
            grpChoixCodeDossier.Name = "grpChoixCodeDossier";
            grpChoixCodeDossier.Size = new System.Drawing.Size(279, 166);
            grpChoixCodeDossier.TabIndex = 0;
            grpChoixCodeDossier.TabStop = false;
            grpChoixCodeDossier.Text = "Dossiers";
            // 
            // dbcCodeDossierFin
            // 
            dbcCodeDossierFin.FormattingEnabled = true;
            dbcCodeDossierFin.Location = new System.Drawing.Point(45, 139);
            dbcCodeDossierFin.Name = "dbcCodeDossierFin";
            dbcCodeDossierFin.Size = new System.Drawing.Size(215, 21);
            dbcCodeDossierFin.TabIndex = 6;
            // 
            // Label25
            // 
            Label25.AutoSize = true;
            Label25.Location = new System.Drawing.Point(28, 118);
            Label25.Name = "Label25";
            Label25.Size = new System.Drawing.Size(75, 13);
            Label25.TabIndex = 5;
            Label25.Text = "au dossier (fin)";
            // 
            // dbcCodeDossierDebut
            // 
            dbcCodeDossierDebut.FormattingEnabled = true;
            dbcCodeDossierDebut.Location = new System.Drawing.Point(45, 94);
            dbcCodeDossierDebut.Name = "dbcCodeDossierDebut";
            dbcCodeDossierDebut.Size = new System.Drawing.Size(215, 21);
            dbcCodeDossierDebut.TabIndex = 4;
            // 
            // dbcCodeDossierUn
            // 
            dbcCodeDossierUn.FormattingEnabled = true;
            dbcCodeDossierUn.Location = new System.Drawing.Point(45, 55);
            dbcCodeDossierUn.Name = "dbcCodeDossierUn";
            dbcCodeDossierUn.Size = new System.Drawing.Size(215, 21);
            dbcCodeDossierUn.TabIndex = 2;
            // 
            // optChoixCodeDossierDebutFin
            // 
            optChoixCodeDossierDebutFin.AutoSize = true;
            optChoixCodeDossierDebutFin.Location = new System.Drawing.Point(11, 75);
            optChoixCodeDossierDebutFin.Name = "optChoixCodeDossierDebutFin";
            optChoixCodeDossierDebutFin.Size = new System.Drawing.Size(111, 17);
            optChoixCodeDossierDebutFin.TabIndex = 3;
            optChoixCodeDossierDebutFin.Text = "Du dossier (début)";
            optChoixCodeDossierDebutFin.UseVisualStyleBackColor = true;
            // 
            // optChoixCodeDossierUn
            // 
            optChoixCodeDossierUn.AutoSize = true;
            optChoixCodeDossierUn.Location = new System.Drawing.Point(11, 36);
            optChoixCodeDossierUn.Name = "optChoixCodeDossierUn";
            optChoixCodeDossierUn.Size = new System.Drawing.Size(107, 17);
            optChoixCodeDossierUn.TabIndex = 1;
            optChoixCodeDossierUn.Text = "Choisir un dossier";
            optChoixCodeDossierUn.UseVisualStyleBackColor = true;
            // 
            // optChoixCodeDossierTous
            // 
            optChoixCodeDossierTous.AutoSize = true;
            optChoixCodeDossierTous.Checked = true;
            optChoixCodeDossierTous.Location = new System.Drawing.Point(11, 16);
            optChoixCodeDossierTous.Name = "optChoixCodeDossierTous";
            optChoixCodeDossierTous.Size = new System.Drawing.Size(106, 17);
            optChoixCodeDossierTous.TabIndex = 0;
            optChoixCodeDossierTous.TabStop = true;
            optChoixCodeDossierTous.Text = "Tous les dossiers";
            optChoixCodeDossierTous.UseVisualStyleBackColor = true;
            // 
            // grpCollabAffDossiers
            // 
            grpCollabAffDossiers.Controls.Add(dbcDosResponsableDossierOld);
            grpCollabAffDossiers.Controls.Add(Label17);
            grpCollabAffDossiers.Controls.Add(dbcDosExpertComptable);
            grpCollabAffDossiers.Controls.Add(Label10);
            grpCollabAffDossiers.Location = new System.Drawing.Point(35, 209);
            grpCollabAffDossiers.Name = "grpCollabAffDossiers";
            grpCollabAffDossiers.Size = new System.Drawing.Size(548, 64);
            grpCollabAffDossiers.TabIndex = 4;
            grpCollabAffDossiers.TabStop = false;
            grpCollabAffDossiers.Text = "Collaborateurs affectés au dossier";
            // 
            // dbcDosResponsableDossierOld
            // 
            dbcDosResponsableDossierOld.FormattingEnabled = true;
            dbcDosResponsableDossierOld.Location = new System.Drawing.Point(218, 14);
            dbcDosResponsableDossierOld.Name = "dbcDosResponsableDossierOld";
            dbcDosResponsableDossierOld.Size = new System.Drawing.Size(307, 21);
            dbcDosResponsableDossierOld.TabIndex = 1;
            // 
            // Label17
            // 
            Label17.AutoSize = true;
            Label17.Location = new System.Drawing.Point(21, 17);
            Label17.Name = "Label17";
            Label17.Size = new System.Drawing.Size(105, 13);
            Label17.TabIndex = 0;
            Label17.Text = "Responsable dossier";
            // 
            // dbcDosExpertComptable
            // 
            dbcDosExpertComptable.FormattingEnabled = true;
            dbcDosExpertComptable.Location = new System.Drawing.Point(218, 38);
            dbcDosExpertComptable.Name = "dbcDosExpertComptable";
            dbcDosExpertComptable.Size = new System.Drawing.Size(307, 21);
            dbcDosExpertComptable.TabIndex = 3;
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Location = new System.Drawing.Point(21, 41);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(85, 13);
            Label10.TabIndex = 2;
            Label10.Text = "Expert signataire";
            // 
            // grpOtherDatasDossiers
            // 
            grpOtherDatasDossiers.Controls.Add(Label23);
            grpOtherDatasDossiers.Controls.Add(dbcDosInterlocuteurDossier);
            grpOtherDatasDossiers.Controls.Add(Label24);
            grpOtherDatasDossiers.Controls.Add(dbcDosResponsableEntreprise);
            grpOtherDatasDossiers.Controls.Add(Label13);
            grpOtherDatasDossiers.Controls.Add(dbcDosGroupeDossier);
            grpOtherDatasDossiers.Controls.Add(Label20);
            grpOtherDatasDossiers.Controls.Add(dbcDosDatesCloture);
            grpOtherDatasDossiers.Controls.Add(Label21);
            grpOtherDatasDossiers.Controls.Add(dbcDosCodePostal);
            grpOtherDatasDossiers.Controls.Add(Label22);
            grpOtherDatasDossiers.Controls.Add(dbcDosVille);
            grpOtherDatasDossiers.Controls.Add(Label6);
            grpOtherDatasDossiers.Controls.Add(dbcDosRegimeFiscal);
            grpOtherDatasDossiers.Controls.Add(Label7);
            grpOtherDatasDossiers.Controls.Add(dbcDosStatutFiscal);
            grpOtherDatasDossiers.Controls.Add(Label2);
            grpOtherDatasDossiers.Controls.Add(dbcDosNafApe);
            grpOtherDatasDossiers.Controls.Add(Label5);
            grpOtherDatasDossiers.Controls.Add(dbcDosFormeJuridique);
            grpOtherDatasDossiers.Location = new System.Drawing.Point(35, 277);
            grpOtherDatasDossiers.Name = "grpOtherDatasDossiers";
            grpOtherDatasDossiers.Size = new System.Drawing.Size(549, 259);
            grpOtherDatasDossiers.TabIndex = 5;
            grpOtherDatasDossiers.TabStop = false;
            grpOtherDatasDossiers.Text = "Autres données";
            // 
            // Label23
            // 
            Label23.AutoSize = true;
            Label23.Location = new System.Drawing.Point(21, 236);
            Label23.Name = "Label23";
            Label23.Size = new System.Drawing.Size(102, 13);
            Label23.TabIndex = 18;
            Label23.Text = "Interlocuteur dossier";
            // 
            // dbcDosInterlocuteurDossier
            // 
            dbcDosInterlocuteurDossier.FormattingEnabled = true;
            dbcDosInterlocuteurDossier.Location = new System.Drawing.Point(218, 231);
            dbcDosInterlocuteurDossier.Name = "dbcDosInterlocuteurDossier";
            dbcDosInterlocuteurDossier.Size = new System.Drawing.Size(307, 21);
            dbcDosInterlocuteurDossier.TabIndex = 19;
            // 
            // Label24
            // 
            Label24.AutoSize = true;
            Label24.Location = new System.Drawing.Point(21, 210);
            Label24.Name = "Label24";
            Label24.Size = new System.Drawing.Size(118, 13);
            Label24.TabIndex = 16;
            Label24.Text = "Responsable entreprise";
            // 
            // dbcDosResponsableEntreprise
            // 
            dbcDosResponsableEntreprise.FormattingEnabled = true;
            dbcDosResponsableEntreprise.Location = new System.Drawing.Point(218, 207);
            dbcDosResponsableEntreprise.Name = "dbcDosResponsableEntreprise";
            dbcDosResponsableEntreprise.Size = new System.Drawing.Size(307, 21);
            dbcDosResponsableEntreprise.TabIndex = 17;
            // 
            // Label13
            // 
            Label13.AutoSize = true;
            Label13.Location = new System.Drawing.Point(21, 186);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(93, 13);
            Label13.TabIndex = 14;
            Label13.Text = "Groupe de dossier";
            // 
            // dbcDosGroupeDossier
            // 
            dbcDosGroupeDossier.FormattingEnabled = true;
            dbcDosGroupeDossier.Location = new System.Drawing.Point(218, 183);
            dbcDosGroupeDossier.Name = "dbcDosGroupeDossier";
            dbcDosGroupeDossier.Size = new System.Drawing.Size(307, 21);
            dbcDosGroupeDossier.TabIndex = 15;
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.Location = new System.Drawing.Point(21, 162);
            Label20.Name = "Label20";
            Label20.Size = new System.Drawing.Size(80, 13);
            Label20.TabIndex = 12;
            Label20.Text = "Date de clôture";
            // 
            // dbcDosDatesCloture
            // 
            dbcDosDatesCloture.FormattingEnabled = true;
            dbcDosDatesCloture.Location = new System.Drawing.Point(218, 159);
            dbcDosDatesCloture.Name = "dbcDosDatesCloture";
            dbcDosDatesCloture.Size = new System.Drawing.Size(307, 21);
            dbcDosDatesCloture.TabIndex = 13;
            // 
            // Label21
            // 
            Label21.AutoSize = true;
            Label21.Location = new System.Drawing.Point(21, 138);
            Label21.Name = "Label21";
            Label21.Size = new System.Drawing.Size(63, 13);
            Label21.TabIndex = 10;
            Label21.Text = "Code postal";
            // 
            // dbcDosCodePostal
            // 
            dbcDosCodePostal.FormattingEnabled = true;
            dbcDosCodePostal.Location = new System.Drawing.Point(218, 135);
            dbcDosCodePostal.Name = "dbcDosCodePostal";
            dbcDosCodePostal.Size = new System.Drawing.Size(307, 21);
            dbcDosCodePostal.TabIndex = 11;
            // 
            // Label22
            // 
            Label22.AutoSize = true;
            Label22.Location = new System.Drawing.Point(21, 116);
            Label22.Name = "Label22";
            Label22.Size = new System.Drawing.Size(26, 13);
            Label22.TabIndex = 8;
            Label22.Text = "Ville";
            // 
            // dbcDosVille
            // 
            dbcDosVille.FormattingEnabled = true;
            dbcDosVille.Location = new System.Drawing.Point(218, 111);
            dbcDosVille.Name = "dbcDosVille";
            dbcDosVille.Size = new System.Drawing.Size(307, 21);
            dbcDosVille.TabIndex = 9;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(21, 90);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(70, 13);
            Label6.TabIndex = 6;
            Label6.Text = "Régime fiscal";
            // 
            // dbcDosRegimeFiscal
            // 
            dbcDosRegimeFiscal.FormattingEnabled = true;
            dbcDosRegimeFiscal.Location = new System.Drawing.Point(218, 87);
            dbcDosRegimeFiscal.Name = "dbcDosRegimeFiscal";
            dbcDosRegimeFiscal.Size = new System.Drawing.Size(307, 21);
            dbcDosRegimeFiscal.TabIndex = 7;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(21, 66);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(62, 13);
            Label7.TabIndex = 4;
            Label7.Text = "Statut fiscal";
            // 
            // dbcDosStatutFiscal
            // 
            dbcDosStatutFiscal.FormattingEnabled = true;
            dbcDosStatutFiscal.Location = new System.Drawing.Point(218, 63);
            dbcDosStatutFiscal.Name = "dbcDosStatutFiscal";
            dbcDosStatutFiscal.Size = new System.Drawing.Size(307, 21);
            dbcDosStatutFiscal.TabIndex = 5;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(21, 42);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(58, 13);
            Label2.TabIndex = 2;
            Label2.Text = "NAF (APE)";
            // 
            // dbcDosNafApe
            // 
            dbcDosNafApe.FormattingEnabled = true;
            dbcDosNafApe.Location = new System.Drawing.Point(218, 39);
            dbcDosNafApe.Name = "dbcDosNafApe";
            dbcDosNafApe.Size = new System.Drawing.Size(307, 21);
            dbcDosNafApe.TabIndex = 3;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(21, 18);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(78, 13);
            Label5.TabIndex = 0;
            Label5.Text = "Forme juridique";
            // 
            // dbcDosFormeJuridique
            // 
            dbcDosFormeJuridique.FormattingEnabled = true;
            dbcDosFormeJuridique.Location = new System.Drawing.Point(218, 15);
            dbcDosFormeJuridique.Name = "dbcDosFormeJuridique";
            dbcDosFormeJuridique.Size = new System.Drawing.Size(307, 21);
            dbcDosFormeJuridique.TabIndex = 1;
            // 
            // grpStatutArchiveDossier
            // 
            grpStatutArchiveDossier.Controls.Add(optStatutArchDossTous);
            grpStatutArchiveDossier.Controls.Add(optStatutArchDossArchive);
            grpStatutArchiveDossier.Controls.Add(optStatutArchDossNonArchive);
            grpStatutArchiveDossier.Location = new System.Drawing.Point(382, 9);
            grpStatutArchiveDossier.Name = "grpStatutArchiveDossier";
            grpStatutArchiveDossier.Size = new System.Drawing.Size(178, 76);
            grpStatutArchiveDossier.TabIndex = 1;
            grpStatutArchiveDossier.TabStop = false;
            grpStatutArchiveDossier.Text = "Statut du dossier";
            // 
            // optStatutArchDossTous
            // 
            optStatutArchDossTous.AutoSize = true;
            optStatutArchDossTous.Location = new System.Drawing.Point(11, 53);
            optStatutArchDossTous.Name = "optStatutArchDossTous";
            optStatutArchDossTous.Size = new System.Drawing.Size(106, 17);
            optStatutArchDossTous.TabIndex = 2;
            optStatutArchDossTous.Text = "Tous les dossiers";
            optStatutArchDossTous.UseVisualStyleBackColor = true;
            // 
            // optStatutArchDossArchive
            // 
            optStatutArchDossArchive.AutoSize = true;
            optStatutArchDossArchive.Location = new System.Drawing.Point(11, 34);
            optStatutArchDossArchive.Name = "optStatutArchDossArchive";
            optStatutArchDossArchive.Size = new System.Drawing.Size(61, 17);
            optStatutArchDossArchive.TabIndex = 1;
            optStatutArchDossArchive.Text = "Archivé";
            optStatutArchDossArchive.UseVisualStyleBackColor = true;
            // 
            // optStatutArchDossNonArchive
            // 
            optStatutArchDossNonArchive.AutoSize = true;
            optStatutArchDossNonArchive.Checked = true;
            optStatutArchDossNonArchive.Location = new System.Drawing.Point(11, 15);
            optStatutArchDossNonArchive.Name = "optStatutArchDossNonArchive";
            optStatutArchDossNonArchive.Size = new System.Drawing.Size(83, 17);
            optStatutArchDossNonArchive.TabIndex = 0;
            optStatutArchDossNonArchive.TabStop = true;
            optStatutArchDossNonArchive.Text = "Non archivé";
            optStatutArchDossNonArchive.UseVisualStyleBackColor = true;
            // 
            // tabPageCollaborateurs
            // 
            tabPageCollaborateurs.Controls.Add(grpEntiteCollaborateur);
            tabPageCollaborateurs.Controls.Add(grpChoixCodeCollabo);
            tabPageCollaborateurs.Controls.Add(grpStatutArchiveCollaborateur);
            tabPageCollaborateurs.Location = new System.Drawing.Point(4, 22);
            tabPageCollaborateurs.Name = "tabPageCollaborateurs";
            tabPageCollaborateurs.Padding = new System.Windows.Forms.Padding(3);
            tabPageCollaborateurs.Size = new System.Drawing.Size(653, 547);
            tabPageCollaborateurs.TabIndex = 2;
            tabPageCollaborateurs.Text = "Collaborateurs";
            tabPageCollaborateurs.UseVisualStyleBackColor = true;
            // 
            // grpEntiteCollaborateur
            // 
            grpEntiteCollaborateur.Controls.Add(lblDbcCodeEntiteCollaborateur);
            grpEntiteCollaborateur.Controls.Add(dbcCodeEntiteCollaborateur);
            grpEntiteCollaborateur.Location = new System.Drawing.Point(35, 194);
            grpEntiteCollaborateur.Name = "grpEntiteCollaborateur";
            grpEntiteCollaborateur.Size = new System.Drawing.Size(525, 52);
            grpEntiteCollaborateur.TabIndex = 2;
            grpEntiteCollaborateur.TabStop = false;
            grpEntiteCollaborateur.Text = "Entité du collaborateur";
            // 
            // lblDbcCodeEntiteCollaborateur
            // 
            lblDbcCodeEntiteCollaborateur.AutoSize = true;
            lblDbcCodeEntiteCollaborateur.Location = new System.Drawing.Point(16, 22);
            lblDbcCodeEntiteCollaborateur.Name = "lblDbcCodeEntiteCollaborateur";
            lblDbcCodeEntiteCollaborateur.Size = new System.Drawing.Size(34, 13);
            lblDbcCodeEntiteCollaborateur.TabIndex = 6;
            lblDbcCodeEntiteCollaborateur.Text = "Entité";
            // 
            // dbcCodeEntiteCollaborateur
            // 
            dbcCodeEntiteCollaborateur.FormattingEnabled = true;
            dbcCodeEntiteCollaborateur.Location = new System.Drawing.Point(195, 19);
            dbcCodeEntiteCollaborateur.Name = "dbcCodeEntiteCollaborateur";
            dbcCodeEntiteCollaborateur.Size = new System.Drawing.Size(307, 21);
            dbcCodeEntiteCollaborateur.TabIndex = 7;
            // 
            // grpChoixCodeCollabo
            // 
            grpChoixCodeCollabo.Controls.Add(dbcCodeCollaboFinColl);
            grpChoixCodeCollabo.Controls.Add(Label3);
            grpChoixCodeCollabo.Controls.Add(dbcCodeCollaboDebutColl);
            grpChoixCodeCollabo.Controls.Add(dbcCodeCollaboUnColl);
            grpChoixCodeCollabo.Controls.Add(optChoixCodeCollaboDebutFin);
            grpChoixCodeCollabo.Controls.Add(optChoixCodeCollaboUn);
            grpChoixCodeCollabo.Controls.Add(optChoixCodeCollaboTous);
            grpChoixCodeCollabo.Location = new System.Drawing.Point(35, 9);
            grpChoixCodeCollabo.Name = "grpChoixCodeCollabo";
            grpChoixCodeCollabo.Size = new System.Drawing.Size(279, 166);
            grpChoixCodeCollabo.TabIndex = 0;
            grpChoixCodeCollabo.TabStop = false;
            grpChoixCodeCollabo.Text = "Collaborateurs";
            // 
            // dbcCodeCollaboFinColl
            // 
            dbcCodeCollaboFinColl.FormattingEnabled = true;
            dbcCodeCollaboFinColl.Location = new System.Drawing.Point(45, 139);
            dbcCodeCollaboFinColl.Name = "dbcCodeCollaboFinColl";
            dbcCodeCollaboFinColl.Size = new System.Drawing.Size(215, 21);
            dbcCodeCollaboFinColl.TabIndex = 6;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(28, 118);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(103, 13);
            Label3.TabIndex = 5;
            Label3.Text = "au collaborateur (fin)";
            // 
            // dbcCodeCollaboDebutColl
            // 
            dbcCodeCollaboDebutColl.FormattingEnabled = true;
            dbcCodeCollaboDebutColl.Location = new System.Drawing.Point(45, 94);
            dbcCodeCollaboDebutColl.Name = "dbcCodeCollaboDebutColl";
            dbcCodeCollaboDebutColl.Size = new System.Drawing.Size(215, 21);
            dbcCodeCollaboDebutColl.TabIndex = 4;
            // 
            // dbcCodeCollaboUnColl
            // 
            dbcCodeCollaboUnColl.FormattingEnabled = true;
            dbcCodeCollaboUnColl.Location = new System.Drawing.Point(45, 55);
            dbcCodeCollaboUnColl.Name = "dbcCodeCollaboUnColl";
            dbcCodeCollaboUnColl.Size = new System.Drawing.Size(215, 21);
            dbcCodeCollaboUnColl.TabIndex = 2;
            // 
            // optChoixCodeCollaboDebutFin
            // 
            optChoixCodeCollaboDebutFin.AutoSize = true;
            optChoixCodeCollaboDebutFin.Location = new System.Drawing.Point(11, 75);
            optChoixCodeCollaboDebutFin.Name = "optChoixCodeCollaboDebutFin";
            optChoixCodeCollaboDebutFin.Size = new System.Drawing.Size(139, 17);
            optChoixCodeCollaboDebutFin.TabIndex = 3;
            optChoixCodeCollaboDebutFin.Text = "Du collaborateur (début)";
            optChoixCodeCollaboDebutFin.UseVisualStyleBackColor = true;
            // 
            // optChoixCodeCollaboUn
            // 
            optChoixCodeCollaboUn.AutoSize = true;
            optChoixCodeCollaboUn.Location = new System.Drawing.Point(11, 36);
            optChoixCodeCollaboUn.Name = "optChoixCodeCollaboUn";
            optChoixCodeCollaboUn.Size = new System.Drawing.Size(135, 17);
            optChoixCodeCollaboUn.TabIndex = 1;
            optChoixCodeCollaboUn.Text = "Choisir un collaborateur";
            optChoixCodeCollaboUn.UseVisualStyleBackColor = true;
            // 
            // optChoixCodeCollaboTous
            // 
            optChoixCodeCollaboTous.AutoSize = true;
            optChoixCodeCollaboTous.Checked = true;
            optChoixCodeCollaboTous.Location = new System.Drawing.Point(11, 16);
            optChoixCodeCollaboTous.Name = "optChoixCodeCollaboTous";
            optChoixCodeCollaboTous.Size = new System.Drawing.Size(134, 17);
            optChoixCodeCollaboTous.TabIndex = 0;
            optChoixCodeCollaboTous.TabStop = true;
            optChoixCodeCollaboTous.Text = "Tous les collaborateurs";
            optChoixCodeCollaboTous.UseVisualStyleBackColor = true;
            // 
            // grpStatutArchiveCollaborateur
            // 
            grpStatutArchiveCollaborateur.Controls.Add(optStatutArchCollTous);
            grpStatutArchiveCollaborateur.Controls.Add(optStatutArchCollArchive);
            grpStatutArchiveCollaborateur.Controls.Add(optStatutArchCollNonArchive);
            grpStatutArchiveCollaborateur.Location = new System.Drawing.Point(382, 9);
            grpStatutArchiveCollaborateur.Name = "grpStatutArchiveCollaborateur";
            grpStatutArchiveCollaborateur.Size = new System.Drawing.Size(178, 92);
            grpStatutArchiveCollaborateur.TabIndex = 1;
            grpStatutArchiveCollaborateur.TabStop = false;
            grpStatutArchiveCollaborateur.Text = "Statut du collaborateur";
            // 
            // optStatutArchCollTous
            // 
            optStatutArchCollTous.AutoSize = true;
            optStatutArchCollTous.Location = new System.Drawing.Point(11, 65);
            optStatutArchCollTous.Name = "optStatutArchCollTous";
            optStatutArchCollTous.Size = new System.Drawing.Size(134, 17);
            optStatutArchCollTous.TabIndex = 2;
            optStatutArchCollTous.Text = "Tous les collaborateurs";
            optStatutArchCollTous.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollArchive
            // 
            optStatutArchCollArchive.AutoSize = true;
            optStatutArchCollArchive.Location = new System.Drawing.Point(11, 42);
            optStatutArchCollArchive.Name = "optStatutArchCollArchive";
            optStatutArchCollArchive.Size = new System.Drawing.Size(61, 17);
            optStatutArchCollArchive.TabIndex = 1;
            optStatutArchCollArchive.Text = "Archivé";
            optStatutArchCollArchive.UseVisualStyleBackColor = true;
            // 
            // optStatutArchCollNonArchive
            // 
            optStatutArchCollNonArchive.AutoSize = true;
            optStatutArchCollNonArchive.Checked = true;
            optStatutArchCollNonArchive.Location = new System.Drawing.Point(11, 19);
            optStatutArchCollNonArchive.Name = "optStatutArchCollNonArchive";
            optStatutArchCollNonArchive.Size = new System.Drawing.Size(83, 17);
            optStatutArchCollNonArchive.TabIndex = 0;
            optStatutArchCollNonArchive.TabStop = true;
            optStatutArchCollNonArchive.Text = "Non archivé";
            optStatutArchCollNonArchive.UseVisualStyleBackColor = true;
            // 
            // tabPageMissions
            // 
            tabPageMissions.Controls.Add(grpStatutMission3Fact);
            tabPageMissions.Controls.Add(grpDateVerrouillageMission);
            tabPageMissions.Controls.Add(grpMissionTransfert);
            tabPageMissions.Controls.Add(grpCollabAffMissions);
            tabPageMissions.Controls.Add(grpDateDebutMission);
            tabPageMissions.Controls.Add(grpDateFinMission);
            tabPageMissions.Controls.Add(grpStatutMission);
            tabPageMissions.Location = new System.Drawing.Point(4, 22);
            tabPageMissions.Name = "tabPageMissions";
            tabPageMissions.Padding = new System.Windows.Forms.Padding(3);
            tabPageMissions.Size = new System.Drawing.Size(653, 547);
            tabPageMissions.TabIndex = 3;
            tabPageMissions.Text = "Missions";
            tabPageMissions.UseVisualStyleBackColor = true;
            // 
            // grpStatutMission3Fact
            // 
            grpStatutMission3Fact.Controls.Add(optStatutMissClotureeOuPas3Fact);
            grpStatutMission3Fact.Controls.Add(optStatutMissNonCloturee2Fact);
            grpStatutMission3Fact.Controls.Add(optStatutMissCloturee1Fact);
            grpStatutMission3Fact.Location = new System.Drawing.Point(229, 22);
            grpStatutMission3Fact.Name = "grpStatutMission3Fact";
            grpStatutMission3Fact.Size = new System.Drawing.Size(178, 92);
            grpStatutMission3Fact.TabIndex = 1;
            grpStatutMission3Fact.TabStop = false;
            grpStatutMission3Fact.Text = "Statut de la mission";
            // 
            // optStatutMissClotureeOuPas3Fact
            // 
            optStatutMissClotureeOuPas3Fact.AutoSize = true;
            optStatutMissClotureeOuPas3Fact.Checked = true;
            optStatutMissClotureeOuPas3Fact.Location = new System.Drawing.Point(11, 65);
            optStatutMissClotureeOuPas3Fact.Name = "optStatutMissClotureeOuPas3Fact";
            optStatutMissClotureeOuPas3Fact.Size = new System.Drawing.Size(99, 17);
            optStatutMissClotureeOuPas3Fact.TabIndex = 2;
            optStatutMissClotureeOuPas3Fact.TabStop = true;
            optStatutMissClotureeOuPas3Fact.Text = "Clôturée ou pas";
            optStatutMissClotureeOuPas3Fact.UseVisualStyleBackColor = true;
            // 
            // optStatutMissNonCloturee2Fact
            // 
            optStatutMissNonCloturee2Fact.AutoSize = true;
            optStatutMissNonCloturee2Fact.Location = new System.Drawing.Point(11, 42);
            optStatutMissNonCloturee2Fact.Name = "optStatutMissNonCloturee2Fact";
            optStatutMissNonCloturee2Fact.Size = new System.Drawing.Size(86, 17);
            optStatutMissNonCloturee2Fact.TabIndex = 1;
            optStatutMissNonCloturee2Fact.Text = "Non clôturée";
            optStatutMissNonCloturee2Fact.UseVisualStyleBackColor = true;
            // 
            // optStatutMissCloturee1Fact
            // 
            optStatutMissCloturee1Fact.AutoSize = true;
            optStatutMissCloturee1Fact.Location = new System.Drawing.Point(11, 19);
            optStatutMissCloturee1Fact.Name = "optStatutMissCloturee1Fact";
            optStatutMissCloturee1Fact.Size = new System.Drawing.Size(64, 17);
            optStatutMissCloturee1Fact.TabIndex = 0;
            optStatutMissCloturee1Fact.Text = "Clôturée";
            optStatutMissCloturee1Fact.UseVisualStyleBackColor = true;
            // 
            // grpDateVerrouillageMission
            // 
            grpDateVerrouillageMission.Controls.Add(txtDateVerrMissInfEgale);
            grpDateVerrouillageMission.Controls.Add(Label19);
            grpDateVerrouillageMission.Controls.Add(txtDateVerrMissEgale);
            grpDateVerrouillageMission.Controls.Add(txtDateVerrMissSupEgale);
            grpDateVerrouillageMission.Controls.Add(optDateVerrMissEgale);
            grpDateVerrouillageMission.Controls.Add(optDateVerrMissSupEgaleInEgale);
            grpDateVerrouillageMission.Controls.Add(optDateVerrMissToutes);
            grpDateVerrouillageMission.Location = new System.Drawing.Point(32, 308);
            grpDateVerrouillageMission.Name = "grpDateVerrouillageMission";
            grpDateVerrouillageMission.Size = new System.Drawing.Size(371, 87);
            grpDateVerrouillageMission.TabIndex = 6;
            grpDateVerrouillageMission.TabStop = false;
            grpDateVerrouillageMission.Text = "Date de verrouillage de mission";
            // 
            // txtDateVerrMissInfEgale
            // 
            txtDateVerrMissInfEgale.Location = new System.Drawing.Point(282, 35);
            txtDateVerrMissInfEgale.Mask = "00/00/0000";
            txtDateVerrMissInfEgale.Name = "txtDateVerrMissInfEgale";
            txtDateVerrMissInfEgale.Size = new System.Drawing.Size(71, 20);
            txtDateVerrMissInfEgale.TabIndex = 4;
            txtDateVerrMissInfEgale.ValidatingType = typeof(System.DateTime);
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Location = new System.Drawing.Point(245, 38);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(31, 13);
            Label19.TabIndex = 3;
            Label19.Text = "et <=";
            // 
            // txtDateVerrMissEgale
            // 
            txtDateVerrMissEgale.Location = new System.Drawing.Point(163, 58);
            txtDateVerrMissEgale.Mask = "00/00/0000";
            txtDateVerrMissEgale.Name = "txtDateVerrMissEgale";
            txtDateVerrMissEgale.Size = new System.Drawing.Size(71, 20);
            txtDateVerrMissEgale.TabIndex = 6;
            txtDateVerrMissEgale.ValidatingType = typeof(System.DateTime);
            // 
            // txtDateVerrMissSupEgale
            // 
            txtDateVerrMissSupEgale.Location = new System.Drawing.Point(163, 35);
            txtDateVerrMissSupEgale.Mask = "00/00/0000";
            txtDateVerrMissSupEgale.Name = "txtDateVerrMissSupEgale";
            txtDateVerrMissSupEgale.Size = new System.Drawing.Size(71, 20);
            txtDateVerrMissSupEgale.TabIndex = 2;
            txtDateVerrMissSupEgale.ValidatingType = typeof(System.DateTime);
            // 
            // optDateVerrMissEgale
            // 
            optDateVerrMissEgale.AutoSize = true;
            optDateVerrMissEgale.Location = new System.Drawing.Point(11, 59);
            optDateVerrMissEgale.Name = "optDateVerrMissEgale";
            optDateVerrMissEgale.Size = new System.Drawing.Size(117, 17);
            optDateVerrMissEgale.TabIndex = 5;
            optDateVerrMissEgale.Text = "Edition avec date =";
            optDateVerrMissEgale.UseVisualStyleBackColor = true;
            // 
            // optDateVerrMissSupEgaleInEgale
            // 
            optDateVerrMissSupEgaleInEgale.AutoSize = true;
            optDateVerrMissSupEgaleInEgale.Location = new System.Drawing.Point(11, 36);
            optDateVerrMissSupEgaleInEgale.Name = "optDateVerrMissSupEgaleInEgale";
            optDateVerrMissSupEgaleInEgale.Size = new System.Drawing.Size(123, 17);
            optDateVerrMissSupEgaleInEgale.TabIndex = 1;
            optDateVerrMissSupEgaleInEgale.Text = "Edition avec date >=";
            optDateVerrMissSupEgaleInEgale.UseVisualStyleBackColor = true;
            // 
            // optDateVerrMissToutes
            // 
            optDateVerrMissToutes.AutoSize = true;
            optDateVerrMissToutes.Checked = true;
            optDateVerrMissToutes.Location = new System.Drawing.Point(11, 16);
            optDateVerrMissToutes.Name = "optDateVerrMissToutes";
            optDateVerrMissToutes.Size = new System.Drawing.Size(103, 17);
            optDateVerrMissToutes.TabIndex = 0;
            optDateVerrMissToutes.TabStop = true;
            optDateVerrMissToutes.Text = "Toutes les dates";
            optDateVerrMissToutes.UseVisualStyleBackColor = true;
            // 
            // grpMissionTransfert
            // 
            grpMissionTransfert.Controls.Add(optMissionsTransfertToutes);
            grpMissionTransfert.Controls.Add(optMissionsTransfertTransfereesOui);
            grpMissionTransfert.Controls.Add(optMissionsTransfertTransfereesNon);
            grpMissionTransfert.Location = new System.Drawing.Point(427, 22);
            grpMissionTransfert.Name = "grpMissionTransfert";
            grpMissionTransfert.Size = new System.Drawing.Size(201, 92);
            grpMissionTransfert.TabIndex = 2;
            grpMissionTransfert.TabStop = false;
            grpMissionTransfert.Text = "Missions transférées";
            // 
            // optMissionsTransfertToutes
            // 
            optMissionsTransfertToutes.AutoSize = true;
            optMissionsTransfertToutes.Location = new System.Drawing.Point(11, 65);
            optMissionsTransfertToutes.Name = "optMissionsTransfertToutes";
            optMissionsTransfertToutes.Size = new System.Drawing.Size(169, 17);
            optMissionsTransfertToutes.TabIndex = 2;
            optMissionsTransfertToutes.Text = "Transférées et non transférées";
            optMissionsTransfertToutes.UseVisualStyleBackColor = true;
            // 
            // optMissionsTransfertTransfereesOui
            // 
            optMissionsTransfertTransfereesOui.AutoSize = true;
            optMissionsTransfertTransfereesOui.Location = new System.Drawing.Point(11, 42);
            optMissionsTransfertTransfereesOui.Name = "optMissionsTransfertTransfereesOui";
            optMissionsTransfertTransfereesOui.Size = new System.Drawing.Size(81, 17);
            optMissionsTransfertTransfereesOui.TabIndex = 1;
            optMissionsTransfertTransfereesOui.Text = "Transférées";
            optMissionsTransfertTransfereesOui.UseVisualStyleBackColor = true;
            // 
            // optMissionsTransfertTransfereesNon
            // 
            optMissionsTransfertTransfereesNon.AutoSize = true;
            optMissionsTransfertTransfereesNon.Checked = true;
            optMissionsTransfertTransfereesNon.Location = new System.Drawing.Point(11, 19);
            optMissionsTransfertTransfereesNon.Name = "optMissionsTransfertTransfereesNon";
            optMissionsTransfertTransfereesNon.Size = new System.Drawing.Size(100, 17);
            optMissionsTransfertTransfereesNon.TabIndex = 0;
            optMissionsTransfertTransfereesNon.TabStop = true;
            optMissionsTransfertTransfereesNon.Text = "Non transférées";
            optMissionsTransfertTransfereesNon.UseVisualStyleBackColor = true;
            // 
            // grpCollabAffMissions
            // 
            grpCollabAffMissions.Controls.Add(dbcResponsableMission);
            grpCollabAffMissions.Controls.Add(Label8);
            grpCollabAffMissions.Controls.Add(dbcCollaborateurMission);
            grpCollabAffMissions.Controls.Add(Label9);
            grpCollabAffMissions.Location = new System.Drawing.Point(32, 227);
            grpCollabAffMissions.Name = "grpCollabAffMissions";
            grpCollabAffMissions.Size = new System.Drawing.Size(548, 70);
            grpCollabAffMissions.TabIndex = 5;
            grpCollabAffMissions.TabStop = false;
            grpCollabAffMissions.Text = "Collaborateurs affectés aux missions";
            // 
            // dbcResponsableMission
            // 
            dbcResponsableMission.FormattingEnabled = true;
            dbcResponsableMission.Location = new System.Drawing.Point(218, 17);
            dbcResponsableMission.Name = "dbcResponsableMission";
            dbcResponsableMission.Size = new System.Drawing.Size(307, 21);
            dbcResponsableMission.TabIndex = 1;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Location = new System.Drawing.Point(21, 20);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(106, 13);
            Label8.TabIndex = 0;
            Label8.Text = "Responsable mission";
            // 
            // dbcCollaborateurMission
            // 
            dbcCollaborateurMission.FormattingEnabled = true;
            dbcCollaborateurMission.Location = new System.Drawing.Point(218, 42);
            dbcCollaborateurMission.Name = "dbcCollaborateurMission";
            dbcCollaborateurMission.Size = new System.Drawing.Size(307, 21);
            dbcCollaborateurMission.TabIndex = 3;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new System.Drawing.Point(21, 45);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(106, 13);
            Label9.TabIndex = 2;
            Label9.Text = "Collaborateur mission";
            // 
            // grpDateDebutMission
            // 
            grpDateDebutMission.Controls.Add(txtDateDebMissDateEgale);
            grpDateDebutMission.Controls.Add(txtDateDebMissDateInfEgale);
            grpDateDebutMission.Controls.Add(optDateDebMissDateEgale);
            grpDateDebutMission.Controls.Add(optDateDebMissDateInfEgale);
            grpDateDebutMission.Controls.Add(optDateDebMissToutes);
            grpDateDebutMission.Location = new System.Drawing.Point(32, 131);
            grpDateDebutMission.Name = "grpDateDebutMission";
            grpDateDebutMission.Size = new System.Drawing.Size(251, 87);
            grpDateDebutMission.TabIndex = 3;
            grpDateDebutMission.TabStop = false;
            grpDateDebutMission.Text = "Date de début de mission";
            // 
            // txtDateDebMissDateEgale
            // 
            txtDateDebMissDateEgale.Location = new System.Drawing.Point(163, 58);
            txtDateDebMissDateEgale.Mask = "00/00/0000";
            txtDateDebMissDateEgale.Name = "txtDateDebMissDateEgale";
            txtDateDebMissDateEgale.Size = new System.Drawing.Size(71, 20);
            txtDateDebMissDateEgale.TabIndex = 4;
            txtDateDebMissDateEgale.ValidatingType = typeof(System.DateTime);
            // 
            // txtDateDebMissDateInfEgale
            // 
            txtDateDebMissDateInfEgale.Location = new System.Drawing.Point(163, 35);
            txtDateDebMissDateInfEgale.Mask = "00/00/0000";
            txtDateDebMissDateInfEgale.Name = "txtDateDebMissDateInfEgale";
            txtDateDebMissDateInfEgale.Size = new System.Drawing.Size(71, 20);
            txtDateDebMissDateInfEgale.TabIndex = 2;
            txtDateDebMissDateInfEgale.ValidatingType = typeof(System.DateTime);
            // 
            // optDateDebMissDateEgale
            // 
            optDateDebMissDateEgale.AutoSize = true;
            optDateDebMissDateEgale.Location = new System.Drawing.Point(11, 59);
            optDateDebMissDateEgale.Name = "optDateDebMissDateEgale";
            optDateDebMissDateEgale.Size = new System.Drawing.Size(117, 17);
            optDateDebMissDateEgale.TabIndex = 3;
            optDateDebMissDateEgale.Text = "Edition avec date =";
            optDateDebMissDateEgale.UseVisualStyleBackColor = true;
            // 
            // optDateDebMissDateInfEgale
            // 
            optDateDebMissDateInfEgale.AutoSize = true;
            optDateDebMissDateInfEgale.Location = new System.Drawing.Point(11, 36);
            optDateDebMissDateInfEgale.Name = "optDateDebMissDateInfEgale";
            optDateDebMissDateInfEgale.Size = new System.Drawing.Size(123, 17);
            optDateDebMissDateInfEgale.TabIndex = 1;
            optDateDebMissDateInfEgale.Text = "Edition avec date <=";
            optDateDebMissDateInfEgale.UseVisualStyleBackColor = true;
            // 
            // optDateDebMissToutes
            // 
            optDateDebMissToutes.AutoSize = true;
            optDateDebMissToutes.Checked = true;
            optDateDebMissToutes.Location = new System.Drawing.Point(11, 16);
            optDateDebMissToutes.Name = "optDateDebMissToutes";
            optDateDebMissToutes.Size = new System.Drawing.Size(103, 17);
            optDateDebMissToutes.TabIndex = 0;
            optDateDebMissToutes.TabStop = true;
            optDateDebMissToutes.Text = "Toutes les dates";
            optDateDebMissToutes.UseVisualStyleBackColor = true;
            // 
            // grpDateFinMission
            // 
            grpDateFinMission.Controls.Add(txtDateFinMissDateEgale);
            grpDateFinMission.Controls.Add(txtDateFinMissDateSupEgale);
            grpDateFinMission.Controls.Add(optDateFinMissDateEgale);
            grpDateFinMission.Controls.Add(optDateFinMissDateSupEgale);
            grpDateFinMission.Controls.Add(optDateFinMissToutes);
            grpDateFinMission.Location = new System.Drawing.Point(314, 131);
            grpDateFinMission.Name = "grpDateFinMission";
            grpDateFinMission.Size = new System.Drawing.Size(251, 87);
            grpDateFinMission.TabIndex = 4;
            grpDateFinMission.TabStop = false;
            grpDateFinMission.Text = "Date de fin de mission";
            // 
            // txtDateFinMissDateEgale
            // 
            txtDateFinMissDateEgale.Location = new System.Drawing.Point(163, 58);
            txtDateFinMissDateEgale.Mask = "00/00/0000";
            txtDateFinMissDateEgale.Name = "txtDateFinMissDateEgale";
            txtDateFinMissDateEgale.Size = new System.Drawing.Size(71, 20);
            txtDateFinMissDateEgale.TabIndex = 4;
            txtDateFinMissDateEgale.ValidatingType = typeof(System.DateTime);
            // 
            // txtDateFinMissDateSupEgale
            // 
            txtDateFinMissDateSupEgale.Location = new System.Drawing.Point(163, 35);
            txtDateFinMissDateSupEgale.Mask = "00/00/0000";
            txtDateFinMissDateSupEgale.Name = "txtDateFinMissDateSupEgale";
            txtDateFinMissDateSupEgale.Size = new System.Drawing.Size(71, 20);
            txtDateFinMissDateSupEgale.TabIndex = 2;
            txtDateFinMissDateSupEgale.ValidatingType = typeof(System.DateTime);
            // 
            // optDateFinMissDateEgale
            // 
            optDateFinMissDateEgale.AutoSize = true;
            optDateFinMissDateEgale.Location = new System.Drawing.Point(11, 59);
            optDateFinMissDateEgale.Name = "optDateFinMissDateEgale";
            optDateFinMissDateEgale.Size = new System.Drawing.Size(117, 17);
            optDateFinMissDateEgale.TabIndex = 3;
            optDateFinMissDateEgale.Text = "Edition avec date =";
            optDateFinMissDateEgale.UseVisualStyleBackColor = true;
            // 
            // optDateFinMissDateSupEgale
            // 
            optDateFinMissDateSupEgale.AutoSize = true;
            optDateFinMissDateSupEgale.Location = new System.Drawing.Point(11, 36);
            optDateFinMissDateSupEgale.Name = "optDateFinMissDateSupEgale";
            optDateFinMissDateSupEgale.Size = new System.Drawing.Size(123, 17);
            optDateFinMissDateSupEgale.TabIndex = 1;
            optDateFinMissDateSupEgale.Text = "Edition avec date >=";
            optDateFinMissDateSupEgale.UseVisualStyleBackColor = true;
            // 
            // optDateFinMissToutes
            // 
            optDateFinMissToutes.AutoSize = true;
            optDateFinMissToutes.Checked = true;
            optDateFinMissToutes.Location = new System.Drawing.Point(11, 16);
            optDateFinMissToutes.Name = "optDateFinMissToutes";
            optDateFinMissToutes.Size = new System.Drawing.Size(103, 17);
            optDateFinMissToutes.TabIndex = 0;
            optDateFinMissToutes.TabStop = true;
            optDateFinMissToutes.Text = "Toutes les dates";
            optDateFinMissToutes.UseVisualStyleBackColor = true;
            // 
            // grpStatutMission
            // 
            grpStatutMission.Controls.Add(optStatutVerrMissionNonVerrToutes);
            grpStatutMission.Controls.Add(optStatutVerrMissionVerr);
            grpStatutMission.Controls.Add(optStatutVerrMissionNonVerr);
            grpStatutMission.Location = new System.Drawing.Point(32, 22);
            grpStatutMission.Name = "grpStatutMission";
            grpStatutMission.Size = new System.Drawing.Size(178, 92);
            grpStatutMission.TabIndex = 0;
            grpStatutMission.TabStop = false;
            grpStatutMission.Text = "Statut de la mission";
            // 
            // optStatutVerrMissionNonVerrToutes
            // 
            optStatutVerrMissionNonVerrToutes.AutoSize = true;
            optStatutVerrMissionNonVerrToutes.Checked = true;
            optStatutVerrMissionNonVerrToutes.Location = new System.Drawing.Point(11, 65);
            optStatutVerrMissionNonVerrToutes.Name = "optStatutVerrMissionNonVerrToutes";
            optStatutVerrMissionNonVerrToutes.Size = new System.Drawing.Size(109, 17);
            optStatutVerrMissionNonVerrToutes.TabIndex = 2;
            optStatutVerrMissionNonVerrToutes.TabStop = true;
            optStatutVerrMissionNonVerrToutes.Text = "Verrouillée ou pas";
            optStatutVerrMissionNonVerrToutes.UseVisualStyleBackColor = true;
            // 
            // optStatutVerrMissionVerr
            // 
            optStatutVerrMissionVerr.AutoSize = true;
            optStatutVerrMissionVerr.Location = new System.Drawing.Point(11, 42);
            optStatutVerrMissionVerr.Name = "optStatutVerrMissionVerr";
            optStatutVerrMissionVerr.Size = new System.Drawing.Size(74, 17);
        }
    }
}
