namespace BillingDAO.Forms
{
    public partial class FrmPriberelDossier01 : global::System.Windows.Forms.Form
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrmPriberelDossier01));
            SplitContainerTreeView = new System.Windows.Forms.SplitContainer();
            trvMissions = new System.Windows.Forms.TreeView();
            SplitContainerAttribGrid = new System.Windows.Forms.SplitContainer();
            TabControlAttributs = new System.Windows.Forms.TabControl();
            TabPageMission = new System.Windows.Forms.TabPage();
            chkMisVerrouillePriberel = new System.Windows.Forms.CheckBox();
            chkMisClotureePriberel = new System.Windows.Forms.CheckBox();
            chkMisVerrouilleeFacturation = new System.Windows.Forms.CheckBox();
            chkMisClotureeFacturation = new System.Windows.Forms.CheckBox();
            chkMisTransferee = new System.Windows.Forms.CheckBox();
            cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth = new System.Windows.Forms.Button();
            lblDateFinBudget = new System.Windows.Forms.Label();
            txtDateFinBudget = new System.Windows.Forms.MaskedTextBox();
            lblDateDebutBudget = new System.Windows.Forms.Label();
            txtDateDebutBudget = new System.Windows.Forms.MaskedTextBox();
            Label12 = new System.Windows.Forms.Label();
            txtDateFinMission = new System.Windows.Forms.MaskedTextBox();
            Label11 = new System.Windows.Forms.Label();
            txtDateDebutMission = new System.Windows.Forms.MaskedTextBox();
            txtCodeMillesime = new System.Windows.Forms.TextBox();
            Label8 = new System.Windows.Forms.Label();
            txtLibelleCodeMission = new System.Windows.Forms.TextBox();
            Label7 = new System.Windows.Forms.Label();
            txtGroupeFacturation = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            txtNomDossierMission = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            txtEntiteFacturation = new System.Windows.Forms.TextBox();
            Label5 = new System.Windows.Forms.Label();
            Label6 = new System.Windows.Forms.Label();
            dbcTypeBudgetMission = new System.Windows.Forms.ComboBox();
            cmdAideTxtHeuresTotalesBudget = new System.Windows.Forms.Button();
            txtHeuresTotalesBudget = new System.Windows.Forms.MaskedTextBox();
            lblTxtHeuresTotalesBudget = new System.Windows.Forms.Label();
            chkPriseEnComptePeriodeConges = new System.Windows.Forms.CheckBox();
            TabPageDossier = new System.Windows.Forms.TabPage();
            chkDossierArchiveDossier = new System.Windows.Forms.CheckBox();
            txtRespDossierDossier = new System.Windows.Forms.TextBox();
            Label24 = new System.Windows.Forms.Label();
            txtExpComptSignDossier = new System.Windows.Forms.TextBox();
            Label23 = new System.Windows.Forms.Label();
            txtGroupeDossierDossier = new System.Windows.Forms.TextBox();
            Label22 = new System.Windows.Forms.Label();
            txtEmailDossier = new System.Windows.Forms.TextBox();
            Label21 = new System.Windows.Forms.Label();
            txtFaxDossier = new System.Windows.Forms.TextBox();
            Label20 = new System.Windows.Forms.Label();
            grpAdresseDossier = new System.Windows.Forms.GroupBox();
            Label15 = new System.Windows.Forms.Label();
            txtCodePostalDossier = new System.Windows.Forms.TextBox();
            txtAdresse1Dossier = new System.Windows.Forms.TextBox();
            txtVilleDossier = new System.Windows.Forms.TextBox();
            Label17 = new System.Windows.Forms.Label();
            Label13 = new System.Windows.Forms.Label();
            Label10 = new System.Windows.Forms.Label();
            txtAdresse3Dossier = new System.Windows.Forms.TextBox();
            txtAdresse2Dossier = new System.Windows.Forms.TextBox();
            Label16 = new System.Windows.Forms.Label();
            txtTelephoneDossier = new System.Windows.Forms.TextBox();
            Label14 = new System.Windows.Forms.Label();
            txtRaisonSocialeDossier = new System.Windows.Forms.TextBox();
            Label18 = new System.Windows.Forms.Label();
            txtNomDossierDossier = new System.Windows.Forms.TextBox();
            Label9 = new System.Windows.Forms.Label();
            TabControlGrids = new System.Windows.Forms.TabControl();
            TabPageGridActDet = new System.Windows.Forms.TabPage();
            panelDataGridActDet = new System.Windows.Forms.Panel();
            panelButtonDatasActDet = new System.Windows.Forms.Panel();
            cmdReafficherListeActDet = new System.Windows.Forms.Button();
            cmdAffectCollabActDet = new System.Windows.Forms.Button();
            cmdRazActDet = new System.Windows.Forms.Button();
            cmdDelOneLineActDet = new System.Windows.Forms.Button();
            cmdAjoutOneLineActDet = new System.Windows.Forms.Button();
            TabPageGridPriberelGlob = new System.Windows.Forms.TabPage();
            panelDataGridPriberelGlobal = new System.Windows.Forms.Panel();
            panelButtonDatasPriberelGlobal = new System.Windows.Forms.Panel();
            cmdReafficherListePriberelGlobalPriberel = new System.Windows.Forms.Button();
            cmdAffectCollabPriberelGlob = new System.Windows.Forms.Button();
            cmdRazPriberelGlobalPriberel = new System.Windows.Forms.Button();
            cmdDelOneLinePriberelGlobalPriberel = new System.Windows.Forms.Button();
            cmdAjoutOneLinePriberelGlobalPriberel = new System.Windows.Forms.Button();
            TabPageGridLstMission = new System.Windows.Forms.TabPage();
            panelGridListeMissions = new System.Windows.Forms.Panel();
            MenuStrip1 = new System.Windows.Forms.MenuStrip();
            FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuImprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuPlanDeChargeCollaborateurToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            mnuEtatsPlanningsCollabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuEtatsBudgetsDesTempsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            mnuGraphiquesBudgetsTempsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            mnuPeriodicitePriberelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuModifPriberelAndMissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuAffecterReporterCloturerLesActivitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuModelesPriberelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            mnuAlertesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuPlanningsMulticollaborateursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            PanelTreeViewAndDbComboDoss = new System.Windows.Forms.Panel();
            panelChoixDossier = new System.Windows.Forms.Panel();
            cmdEtatsPlannings = new System.Windows.Forms.Button();
            cmdModifPriberelAndMissions = new System.Windows.Forms.Button();
            cmdPeriodicitePriberel = new System.Windows.Forms.Button();
            cmdPlanningMultiColl = new System.Windows.Forms.Button();
            cmdGraphiqueDossier = new System.Windows.Forms.Button();
            cmdPlanChargeCollabo = new System.Windows.Forms.Button();
            cmdEtatsBudgets = new System.Windows.Forms.Button();
            cmdOuvrirAbsences = new System.Windows.Forms.Button();
            cmdAlertesCollabo = new System.Windows.Forms.Button();
            cmdAideDbcDossier = new System.Windows.Forms.Button();
            cmdAnneeSvt = new System.Windows.Forms.Button();
            cmdAnneePcdt = new System.Windows.Forms.Button();
            cmdPlanifierTachesCollabo = new System.Windows.Forms.Button();
            Label1 = new System.Windows.Forms.Label();
            dbcAnnee = new System.Windows.Forms.ComboBox();
            dbcDossier = new System.Windows.Forms.ComboBox();
            Label19 = new System.Windows.Forms.Label();
            cmdAideChkBudgetRecondDecalerOneYear = new System.Windows.Forms.Button();
            chkBudgetRecondDecalerOneYear = new System.Windows.Forms.CheckBox();
            SplitContainerTreeView.Panel1.SuspendLayout();
            SplitContainerTreeView.Panel2.SuspendLayout();
            SplitContainerTreeView.SuspendLayout();
            SplitContainerAttribGrid.Panel1.SuspendLayout();
            SplitContainerAttribGrid.Panel2.SuspendLayout();
            SplitContainerAttribGrid.SuspendLayout();
            TabControlAttributs.SuspendLayout();
            TabPageMission.SuspendLayout();
            TabPageDossier.SuspendLayout();
            grpAdresseDossier.SuspendLayout();
            TabControlGrids.SuspendLayout();
            TabPageGridActDet.SuspendLayout();
            panelButtonDatasActDet.SuspendLayout();
            TabPageGridPriberelGlob.SuspendLayout();
            panelButtonDatasPriberelGlobal.SuspendLayout();
            TabPageGridLstMission.SuspendLayout();
            MenuStrip1.SuspendLayout();
            PanelTreeViewAndDbComboDoss.SuspendLayout();
            panelChoixDossier.SuspendLayout();
            SuspendLayout();
            // 
            // SplitContainerTreeView
            // 
            SplitContainerTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            SplitContainerTreeView.Location = new System.Drawing.Point(0, 42);
            SplitContainerTreeView.Name = "SplitContainerTreeView";
            // 
            // SplitContainerTreeView.Panel1
            // 
            SplitContainerTreeView.Panel1.Controls.Add(trvMissions);
            // 
            // SplitContainerTreeView.Panel2
            // 
            SplitContainerTreeView.Panel2.Controls.Add(SplitContainerAttribGrid);
            SplitContainerTreeView.Size = new System.Drawing.Size(972, 637);
            SplitContainerTreeView.SplitterDistance = 194;
            SplitContainerTreeView.TabIndex = 0;
            // 
            // trvMissions
            // 
            trvMissions.Dock = System.Windows.Forms.DockStyle.Fill;
            trvMissions.Location = new System.Drawing.Point(0, 0);
            trvMissions.Name = "trvMissions";
            trvMissions.Size = new System.Drawing.Size(194, 637);
            trvMissions.TabIndex = 0;
            // 
            // SplitContainerAttribGrid
            // 
            SplitContainerAttribGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            SplitContainerAttribGrid.Location = new System.Drawing.Point(0, 0);
            SplitContainerAttribGrid.Name = "SplitContainerAttribGrid";
            SplitContainerAttribGrid.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainerAttribGrid.Panel1
            // 
            SplitContainerAttribGrid.Panel1.Controls.Add(TabControlAttributs);
            // 
            // SplitContainerAttribGrid.Panel2
            // 
            SplitContainerAttribGrid.Panel2.Controls.Add(TabControlGrids);
            SplitContainerAttribGrid.Size = new System.Drawing.Size(774, 637);
            SplitContainerAttribGrid.SplitterDistance = 271;
            SplitContainerAttribGrid.TabIndex = 0;
            // 
            // TabControlAttributs
            // 
            TabControlAttributs.Controls.Add(TabPageMission);
            TabControlAttributs.Controls.Add(TabPageDossier);
            TabControlAttributs.Dock = System.Windows.Forms.DockStyle.Fill;
            TabControlAttributs.Location = new System.Drawing.Point(0, 0);
            TabControlAttributs.Name = "TabControlAttributs";
            TabControlAttributs.SelectedIndex = 0;
            TabControlAttributs.Size = new System.Drawing.Size(774, 271);
            TabControlAttributs.TabIndex = 0;
            // 
            // TabPageMission
            // 
            TabPageMission.Controls.Add(cmdAideChkBudgetRecondDecalerOneYear);
            TabPageMission.Controls.Add(chkBudgetRecondDecalerOneYear);
            TabPageMission.Controls.Add(chkMisVerrouillePriberel);
            TabPageMission.Controls.Add(chkMisClotureePriberel);
            TabPageMission.Controls.Add(chkMisVerrouilleeFacturation);
            TabPageMission.Controls.Add(chkMisClotureeFacturation);
            TabPageMission.Controls.Add(chkMisTransferee);
            TabPageMission.Controls.Add(cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth);
            TabPageMission.Controls.Add(lblDateFinBudget);
            TabPageMission.Controls.Add(txtDateFinBudget);
            TabPageMission.Controls.Add(lblDateDebutBudget);
            TabPageMission.Controls.Add(txtDateDebutBudget);
            TabPageMission.Controls.Add(Label12);
            TabPageMission.Controls.Add(txtDateFinMission);
            TabPageMission.Controls.Add(Label11);
            TabPageMission.Controls.Add(txtDateDebutMission);
            TabPageMission.Controls.Add(txtCodeMillesime);
            TabPageMission.Controls.Add(Label8);
            TabPageMission.Controls.Add(txtLibelleCodeMission);
            TabPageMission.Controls.Add(Label7);
            TabPageMission.Controls.Add(txtGroupeFacturation);
            TabPageMission.Controls.Add(Label3);
            TabPageMission.Controls.Add(txtNomDossierMission);
            TabPageMission.Controls.Add(Label4);
            TabPageMission.Controls.Add(txtEntiteFacturation);
            TabPageMission.Controls.Add(Label5);
            TabPageMission.Controls.Add(Label6);
            TabPageMission.Controls.Add(dbcTypeBudgetMission);
            TabPageMission.Controls.Add(cmdAideTxtHeuresTotalesBudget);
            TabPageMission.Controls.Add(txtHeuresTotalesBudget);
            TabPageMission.Controls.Add(lblTxtHeuresTotalesBudget);
            TabPageMission.Controls.Add(chkPriseEnComptePeriodeConges);
            TabPageMission.Location = new System.Drawing.Point(4, 22);
            TabPageMission.Name = "TabPageMission";
            TabPageMission.Padding = new System.Windows.Forms.Padding(3);
            TabPageMission.Size = new System.Drawing.Size(766, 245);
            TabPageMission.TabIndex = 0;
            TabPageMission.Text = "Attributs";
            TabPageMission.UseVisualStyleBackColor = true;
            // 
            // chkMisVerrouillePriberel
            // 
            chkMisVerrouillePriberel.AutoSize = true;
            chkMisVerrouillePriberel.Enabled = false;
            chkMisVerrouillePriberel.Location = new System.Drawing.Point(523, 79);
            chkMisVerrouillePriberel.Name = "chkMisVerrouillePriberel";
            chkMisVerrouillePriberel.Size = new System.Drawing.Size(205, 17);
            chkMisVerrouillePriberel.TabIndex = 11;
            chkMisVerrouillePriberel.Text = "Mission verrouillée : budget des temps";
            chkMisVerrouillePriberel.UseVisualStyleBackColor = true;
            // 
            // chkMisClotureePriberel
            // 
            chkMisClotureePriberel.AutoSize = true;
            chkMisClotureePriberel.Enabled = false;
            chkMisClotureePriberel.Location = new System.Drawing.Point(523, 102);
            chkMisClotureePriberel.Name = "chkMisClotureePriberel";
            chkMisClotureePriberel.Size = new System.Drawing.Size(195, 17);
            chkMisClotureePriberel.TabIndex = 14;
            chkMisClotureePriberel.Text = "Mission clôturée : budget des temps";
            chkMisClotureePriberel.UseVisualStyleBackColor = true;
            // 
            // chkMisVerrouilleeFacturation
            // 
            chkMisVerrouilleeFacturation.AutoSize = true;
            chkMisVerrouilleeFacturation.Enabled = false;
            chkMisVerrouilleeFacturation.Location = new System.Drawing.Point(523, 33);
            chkMisVerrouilleeFacturation.Name = "chkMisVerrouilleeFacturation";
            chkMisVerrouilleeFacturation.Size = new System.Drawing.Size(171, 17);
            chkMisVerrouilleeFacturation.TabIndex = 5;
            chkMisVerrouilleeFacturation.Text = "Mission verrouillée : facturation";
            chkMisVerrouilleeFacturation.UseVisualStyleBackColor = true;
            // 
            // chkMisClotureeFacturation
            // 
            chkMisClotureeFacturation.AutoSize = true;
            chkMisClotureeFacturation.Enabled = false;
            chkMisClotureeFacturation.Location = new System.Drawing.Point(523, 56);
            chkMisClotureeFacturation.Name = "chkMisClotureeFacturation";
            chkMisClotureeFacturation.Size = new System.Drawing.Size(161, 17);
            chkMisClotureeFacturation.TabIndex = 8;
            chkMisClotureeFacturation.Text = "Mission clôturée : facturation";
            chkMisClotureeFacturation.UseVisualStyleBackColor = true;
            // 
            // chkMisTransferee
            // 
            chkMisTransferee.AutoSize = true;
            chkMisTransferee.Enabled = false;
            chkMisTransferee.Location = new System.Drawing.Point(523, 9);
            chkMisTransferee.Name = "chkMisTransferee";
            chkMisTransferee.Size = new System.Drawing.Size(111, 17);
            chkMisTransferee.TabIndex = 2;
            chkMisTransferee.Text = "Mission transférée";
            chkMisTransferee.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth
            // 
            cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Location = new System.Drawing.Point(588, 195);
            cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Name = "cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth";
            cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Size = new System.Drawing.Size(24, 19);
            cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.TabIndex = 29;
            cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Text = "?";
            cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.UseVisualStyleBackColor = true;
            // 
            // lblDateFinBudget
            // 
            lblDateFinBudget.AutoSize = true;
            lblDateFinBudget.Location = new System.Drawing.Point(307, 147);
            lblDateFinBudget.Name = "lblDateFinBudget";
            lblDateFinBudget.Size = new System.Drawing.Size(80, 13);
            lblDateFinBudget.TabIndex = 21;
            lblDateFinBudget.Text = "Date fin budget";
            // 
            // txtDateFinBudget
            // 
            txtDateFinBudget.Location = new System.Drawing.Point(429, 144);
            txtDateFinBudget.Mask = "00/00/0000";
            txtDateFinBudget.Name = "txtDateFinBudget";
            txtDateFinBudget.Size = new System.Drawing.Size(71, 20);
            txtDateFinBudget.TabIndex = 22;
            txtDateFinBudget.ValidatingType = typeof(System.DateTime);
            // 
            // lblDateDebutBudget
            // 
            lblDateDebutBudget.AutoSize = true;
            lblDateDebutBudget.Location = new System.Drawing.Point(13, 147);
            lblDateDebutBudget.Name = "lblDateDebutBudget";
            lblDateDebutBudget.Size = new System.Drawing.Size(96, 13);
            lblDateDebutBudget.TabIndex = 19;
            lblDateDebutBudget.Text = "Date début budget";
            // 
            // txtDateDebutBudget
            // 
            txtDateDebutBudget.Location = new System.Drawing.Point(163, 144);
            txtDateDebutBudget.Mask = "00/00/0000";
            txtDateDebutBudget.Name = "txtDateDebutBudget";
            txtDateDebutBudget.Size = new System.Drawing.Size(71, 20);
            txtDateDebutBudget.TabIndex = 20;
            txtDateDebutBudget.ValidatingType = typeof(System.DateTime);
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Location = new System.Drawing.Point(307, 124);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(81, 13);
            Label12.TabIndex = 17;
            Label12.Text = "Date fin mission";
            // 
            // txtDateFinMission
            // 
            txtDateFinMission.BackColor = System.Drawing.SystemColors.Control;
            txtDateFinMission.Enabled = false;
            txtDateFinMission.Location = new System.Drawing.Point(429, 121);
            txtDateFinMission.Mask = "00/00/0000";
            txtDateFinMission.Name = "txtDateFinMission";
            txtDateFinMission.Size = new System.Drawing.Size(71, 20);
            txtDateFinMission.TabIndex = 18;
            txtDateFinMission.ValidatingType = typeof(System.DateTime);
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.Location = new System.Drawing.Point(13, 124);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(97, 13);
            Label11.TabIndex = 15;
            Label11.Text = "Date début mission";
            // 
            // txtDateDebutMission
            // 
            txtDateDebutMission.BackColor = System.Drawing.SystemColors.Control;
            txtDateDebutMission.Enabled = false;
            txtDateDebutMission.Location = new System.Drawing.Point(163, 121);
            txtDateDebutMission.Mask = "00/00/0000";
            txtDateDebutMission.Name = "txtDateDebutMission";
            txtDateDebutMission.Size = new System.Drawing.Size(71, 20);
            txtDateDebutMission.TabIndex = 16;
            txtDateDebutMission.ValidatingType = typeof(System.DateTime);
            // 
            // txtCodeMillesime
            // 
            txtCodeMillesime.Location = new System.Drawing.Point(201, 97);
            txtCodeMillesime.Name = "txtCodeMillesime";
            txtCodeMillesime.ReadOnly = true;
            txtCodeMillesime.Size = new System.Drawing.Size(298, 20);
            txtCodeMillesime.TabIndex = 13;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Location = new System.Drawing.Point(13, 101);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(49, 13);
            Label8.TabIndex = 12;
            Label8.Text = "Millésime";
            // 
            // txtLibelleCodeMission
            // 
            txtLibelleCodeMission.Location = new System.Drawing.Point(201, 75);
            txtLibelleCodeMission.Name = "txtLibelleCodeMission";
            txtLibelleCodeMission.ReadOnly = true;
            txtLibelleCodeMission.Size = new System.Drawing.Size(298, 20);
            txtLibelleCodeMission.TabIndex = 10;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(13, 79);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(42, 13);
            Label7.TabIndex = 9;
            Label7.Text = "Mission";
            // 
            // txtGroupeFacturation
            // 
            txtGroupeFacturation.Location = new System.Drawing.Point(201, 29);
            txtGroupeFacturation.Name = "txtGroupeFacturation";
            txtGroupeFacturation.ReadOnly = true;
            txtGroupeFacturation.Size = new System.Drawing.Size(298, 20);
            txtGroupeFacturation.TabIndex = 4;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(13, 32);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(110, 13);
            Label3.TabIndex = 3;
            Label3.Text = "Groupe de facturation";
            // 
            // txtNomDossierMission
            // 
            txtNomDossierMission.Location = new System.Drawing.Point(201, 52);
            txtNomDossierMission.Name = "txtNomDossierMission";
            txtNomDossierMission.ReadOnly = true;
            txtNomDossierMission.Size = new System.Drawing.Size(298, 20);
            txtNomDossierMission.TabIndex = 7;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(13, 55);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(70, 13);
            Label4.TabIndex = 6;
            Label4.Text = "Dossier client";
            // 
            // txtEntiteFacturation
            // 
            txtEntiteFacturation.Location = new System.Drawing.Point(201, 6);
            txtEntiteFacturation.Name = "txtEntiteFacturation";
            txtEntiteFacturation.ReadOnly = true;
            txtEntiteFacturation.Size = new System.Drawing.Size(298, 20);
            txtEntiteFacturation.TabIndex = 1;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(13, 9);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(102, 13);
            Label5.TabIndex = 0;
            Label5.Text = "Entité de facturation";
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(13, 170);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(134, 13);
            Label6.TabIndex = 23;
            Label6.Text = "Type de gestion du budget";
            // 
            // dbcTypeBudgetMission
            // 
            dbcTypeBudgetMission.FormattingEnabled = true;
            dbcTypeBudgetMission.Location = new System.Drawing.Point(201, 170);
            dbcTypeBudgetMission.Name = "dbcTypeBudgetMission";
            dbcTypeBudgetMission.Size = new System.Drawing.Size(299, 21);
            dbcTypeBudgetMission.TabIndex = 24;
            // 
            // cmdAideTxtHeuresTotalesBudget
            // 
            cmdAideTxtHeuresTotalesBudget.Location = new System.Drawing.Point(291, 195);
            cmdAideTxtHeuresTotalesBudget.Name = "cmdAideTxtHeuresTotalesBudget";
            cmdAideTxtHeuresTotalesBudget.Size = new System.Drawing.Size(24, 19);
            cmdAideTxtHeuresTotalesBudget.TabIndex = 27;
            cmdAideTxtHeuresTotalesBudget.Text = "?";
            cmdAideTxtHeuresTotalesBudget.UseVisualStyleBackColor = true;
            // 
            // txtHeuresTotalesBudget
            // 
            txtHeuresTotalesBudget.Location = new System.Drawing.Point(201, 195);
            txtHeuresTotalesBudget.Mask = "0000:00";
            txtHeuresTotalesBudget.Name = "txtHeuresTotalesBudget";
            txtHeuresTotalesBudget.Size = new System.Drawing.Size(72, 20);
            txtHeuresTotalesBudget.TabIndex = 26;
            txtHeuresTotalesBudget.ValidatingType = typeof(System.DateTime);
            // 
            // lblTxtHeuresTotalesBudget
            // 
            lblTxtHeuresTotalesBudget.AutoSize = true;
            lblTxtHeuresTotalesBudget.BackColor = System.Drawing.SystemColors.Control;
            lblTxtHeuresTotalesBudget.Cursor = System.Windows.Forms.Cursors.Default;
            lblTxtHeuresTotalesBudget.ForeColor = System.Drawing.SystemColors.ControlText;
            lblTxtHeuresTotalesBudget.Location = new System.Drawing.Point(13, 198);
            lblTxtHeuresTotalesBudget.Name = "lblTxtHeuresTotalesBudget";
            lblTxtHeuresTotalesBudget.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblTxtHeuresTotalesBudget.Size = new System.Drawing.Size(161, 13);
            lblTxtHeuresTotalesBudget.TabIndex = 25;
            lblTxtHeuresTotalesBudget.Text = "Nombre d'heures total du budget";
            // 
            // chkPriseEnComptePeriodeConges
            // 
            chkPriseEnComptePeriodeConges.AutoSize = true;
            chkPriseEnComptePeriodeConges.Location = new System.Drawing.Point(347, 198);
            chkPriseEnComptePeriodeConges.Name = "chkPriseEnComptePeriodeConges";
            chkPriseEnComptePeriodeConges.Size = new System.Drawing.Size(218, 17);
            chkPriseEnComptePeriodeConges.TabIndex = 28;
            chkPriseEnComptePeriodeConges.Text = "Prise en compte des périodes de congés";
            chkPriseEnComptePeriodeConges.UseVisualStyleBackColor = true;
            // 
            // TabPageDossier
            // 
            TabPageDossier.Controls.Add(chkDossierArchiveDossier);
            TabPageDossier.Controls.Add(txtRespDossierDossier);
            TabPageDossier.Controls.Add(Label24);
            TabPageDossier.Controls.Add(txtExpComptSignDossier);
            TabPageDossier.Controls.Add(Label23);
            TabPageDossier.Controls.Add(txtGroupeDossierDossier);
            TabPageDossier.Controls.Add(Label22);
            TabPageDossier.Controls.Add(txtEmailDossier);
            TabPageDossier.Controls.Add(Label21);
            TabPageDossier.Controls.Add(txtFaxDossier);
            TabPageDossier.Controls.Add(Label20);
            TabPageDossier.Controls.Add(grpAdresseDossier);
            TabPageDossier.Controls.Add(txtTelephoneDossier);
            TabPageDossier.Controls.Add(Label14);
            TabPageDossier.Controls.Add(txtRaisonSocialeDossier);
            TabPageDossier.Controls.Add(Label18);
            TabPageDossier.Controls.Add(txtNomDossierDossier);
            TabPageDossier.Controls.Add(Label9);
            TabPageDossier.Location = new System.Drawing.Point(4, 22);
            TabPageDossier.Name = "TabPageDossier";
            TabPageDossier.Padding = new System.Windows.Forms.Padding(3);
            TabPageDossier.Size = new System.Drawing.Size(766, 245);
            TabPageDossier.TabIndex = 1;
            TabPageDossier.Text = "Dossier";
            TabPageDossier.UseVisualStyleBackColor = true;
            // 
            // chkDossierArchiveDossier
            // 
            chkDossierArchiveDossier.AutoSize = true;
            chkDossierArchiveDossier.Enabled = false;
            chkDossierArchiveDossier.Location = new System.Drawing.Point(466, 193);
            chkDossierArchiveDossier.Name = "chkDossierArchiveDossier";
            chkDossierArchiveDossier.Size = new System.Drawing.Size(99, 17);
            chkDossierArchiveDossier.TabIndex = 15;
            chkDossierArchiveDossier.Text = "Dossier archivé";
            chkDossierArchiveDossier.UseVisualStyleBackColor = true;
            // 
            // txtRespDossierDossier
            // 
            txtRespDossierDossier.AcceptsReturn = true;
            txtRespDossierDossier.BackColor = System.Drawing.SystemColors.Window;
            txtRespDossierDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtRespDossierDossier.Enabled = false;
            txtRespDossierDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtRespDossierDossier.Location = new System.Drawing.Point(189, 214);
            txtRespDossierDossier.MaxLength = 0;
            txtRespDossierDossier.Name = "txtRespDossierDossier";
            txtRespDossierDossier.ReadOnly = true;
            txtRespDossierDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtRespDossierDossier.Size = new System.Drawing.Size(251, 20);
            txtRespDossierDossier.TabIndex = 17;
            // 
            // Label24
            // 
            Label24.AutoSize = true;
            Label24.BackColor = System.Drawing.SystemColors.Control;
            Label24.Cursor = System.Windows.Forms.Cursors.Default;
            Label24.ForeColor = System.Drawing.SystemColors.ControlText;
            Label24.Location = new System.Drawing.Point(14, 217);
            Label24.Name = "Label24";
            Label24.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label24.Size = new System.Drawing.Size(105, 13);
            Label24.TabIndex = 16;
            Label24.Text = "Responsable dossier";
            // 
            // txtExpComptSignDossier
            // 
            txtExpComptSignDossier.AcceptsReturn = true;
            txtExpComptSignDossier.BackColor = System.Drawing.SystemColors.Window;
            txtExpComptSignDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtExpComptSignDossier.Enabled = false;
            txtExpComptSignDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtExpComptSignDossier.Location = new System.Drawing.Point(189, 190);
            txtExpComptSignDossier.MaxLength = 0;
            txtExpComptSignDossier.Name = "txtExpComptSignDossier";
            txtExpComptSignDossier.ReadOnly = true;
            txtExpComptSignDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtExpComptSignDossier.Size = new System.Drawing.Size(251, 20);
            txtExpComptSignDossier.TabIndex = 14;
            // 
            // Label23
            // 
            Label23.AutoSize = true;
            Label23.BackColor = System.Drawing.SystemColors.Control;
            Label23.Cursor = System.Windows.Forms.Cursors.Default;
            Label23.ForeColor = System.Drawing.SystemColors.ControlText;
            Label23.Location = new System.Drawing.Point(14, 193);
            Label23.Name = "Label23";
            Label23.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label23.Size = new System.Drawing.Size(137, 13);
            Label23.TabIndex = 13;
            Label23.Text = "Expert comptable signataire";
            // 
            // txtGroupeDossierDossier
            // 
            txtGroupeDossierDossier.AcceptsReturn = true;
            txtGroupeDossierDossier.BackColor = System.Drawing.SystemColors.Window;
            txtGroupeDossierDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtGroupeDossierDossier.Enabled = false;
            txtGroupeDossierDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtGroupeDossierDossier.Location = new System.Drawing.Point(491, 165);
            txtGroupeDossierDossier.MaxLength = 0;
            txtGroupeDossierDossier.Name = "txtGroupeDossierDossier";
            txtGroupeDossierDossier.ReadOnly = true;
            txtGroupeDossierDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtGroupeDossierDossier.Size = new System.Drawing.Size(182, 20);
            txtGroupeDossierDossier.TabIndex = 12;
            // 
            // Label22
            // 
            Label22.AutoSize = true;
            Label22.BackColor = System.Drawing.SystemColors.Control;
            Label22.Cursor = System.Windows.Forms.Cursors.Default;
            Label22.ForeColor = System.Drawing.SystemColors.ControlText;
            Label22.Location = new System.Drawing.Point(347, 168);
            Label22.Name = "Label22";
            Label22.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label22.Size = new System.Drawing.Size(93, 13);
            Label22.TabIndex = 11;
            Label22.Text = "Groupe de dossier";
            // 
            // txtEmailDossier
            // 
            txtEmailDossier.AcceptsReturn = true;
            txtEmailDossier.BackColor = System.Drawing.SystemColors.Window;
            txtEmailDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtEmailDossier.Enabled = false;
            txtEmailDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtEmailDossier.Location = new System.Drawing.Point(107, 165);
            txtEmailDossier.MaxLength = 0;
            txtEmailDossier.Name = "txtEmailDossier";
            txtEmailDossier.ReadOnly = true;
            txtEmailDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtEmailDossier.Size = new System.Drawing.Size(208, 20);
            txtEmailDossier.TabIndex = 10;
            // 
            // Label21
            // 
            Label21.AutoSize = true;
            Label21.BackColor = System.Drawing.SystemColors.Control;
            Label21.Cursor = System.Windows.Forms.Cursors.Default;
            Label21.ForeColor = System.Drawing.SystemColors.ControlText;
            Label21.Location = new System.Drawing.Point(14, 168);
            Label21.Name = "Label21";
            Label21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label21.Size = new System.Drawing.Size(32, 13);
            Label21.TabIndex = 9;
            Label21.Text = "Email";
            // 
            // txtFaxDossier
            // 
            txtFaxDossier.AcceptsReturn = true;
            txtFaxDossier.BackColor = System.Drawing.SystemColors.Window;
            txtFaxDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtFaxDossier.Enabled = false;
            txtFaxDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtFaxDossier.Location = new System.Drawing.Point(443, 142);
            txtFaxDossier.MaxLength = 0;
            txtFaxDossier.Name = "txtFaxDossier";
            txtFaxDossier.ReadOnly = true;
            txtFaxDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtFaxDossier.Size = new System.Drawing.Size(230, 20);
            txtFaxDossier.TabIndex = 8;
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.BackColor = System.Drawing.SystemColors.Control;
            Label20.Cursor = System.Windows.Forms.Cursors.Default;
            Label20.ForeColor = System.Drawing.SystemColors.ControlText;
            Label20.Location = new System.Drawing.Point(347, 145);
            Label20.Name = "Label20";
            Label20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label20.Size = new System.Drawing.Size(24, 13);
            Label20.TabIndex = 7;
            Label20.Text = "Fax";
            // 
            // grpAdresseDossier
            // 
            grpAdresseDossier.Controls.Add(Label15);
            grpAdresseDossier.Controls.Add(txtCodePostalDossier);
            grpAdresseDossier.Controls.Add(txtAdresse1Dossier);
            grpAdresseDossier.Controls.Add(txtVilleDossier);
            grpAdresseDossier.Controls.Add(Label17);
            grpAdresseDossier.Controls.Add(Label13);
            grpAdresseDossier.Controls.Add(Label10);
            grpAdresseDossier.Controls.Add(txtAdresse3Dossier);
            grpAdresseDossier.Controls.Add(txtAdresse2Dossier);
            grpAdresseDossier.Controls.Add(Label16);
            grpAdresseDossier.Location = new System.Drawing.Point(6, 41);
            grpAdresseDossier.Name = "grpAdresseDossier";
            grpAdresseDossier.Size = new System.Drawing.Size(678, 95);
            grpAdresseDossier.TabIndex = 4;
            grpAdresseDossier.TabStop = false;
            grpAdresseDossier.Text = "Adresse";
            // 
            // Label15
            // 
            Label15.AutoSize = true;
            Label15.BackColor = System.Drawing.SystemColors.Control;
            Label15.Cursor = System.Windows.Forms.Cursors.Default;
            Label15.ForeColor = System.Drawing.SystemColors.ControlText;
            Label15.Location = new System.Drawing.Point(8, 19);
            Label15.Name = "Label15";
            Label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label15.Size = new System.Drawing.Size(54, 13);
            Label15.TabIndex = 0;
            Label15.Text = "Adresse 1";
            // 
            // txtCodePostalDossier
            // 
            txtCodePostalDossier.AcceptsReturn = true;
            txtCodePostalDossier.BackColor = System.Drawing.SystemColors.Window;
            txtCodePostalDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtCodePostalDossier.Enabled = false;
            txtCodePostalDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtCodePostalDossier.Location = new System.Drawing.Point(101, 64);
            txtCodePostalDossier.MaxLength = 0;
            txtCodePostalDossier.Name = "txtCodePostalDossier";
            txtCodePostalDossier.ReadOnly = true;
            txtCodePostalDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtCodePostalDossier.Size = new System.Drawing.Size(205, 20);
            txtCodePostalDossier.TabIndex = 7;
            // 
            // txtAdresse1Dossier
            // 
            txtAdresse1Dossier.AcceptsReturn = true;
            txtAdresse1Dossier.BackColor = System.Drawing.SystemColors.Window;
            txtAdresse1Dossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtAdresse1Dossier.Enabled = false;
            txtAdresse1Dossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtAdresse1Dossier.Location = new System.Drawing.Point(101, 16);
            txtAdresse1Dossier.MaxLength = 0;
            txtAdresse1Dossier.Name = "txtAdresse1Dossier";
            txtAdresse1Dossier.ReadOnly = true;
            txtAdresse1Dossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtAdresse1Dossier.Size = new System.Drawing.Size(205, 20);
            txtAdresse1Dossier.TabIndex = 1;
            // 
            // txtVilleDossier
            // 
            txtVilleDossier.AcceptsReturn = true;
            txtVilleDossier.BackColor = System.Drawing.SystemColors.Window;
            txtVilleDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtVilleDossier.Enabled = false;
            txtVilleDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtVilleDossier.Location = new System.Drawing.Point(437, 64);
            txtVilleDossier.MaxLength = 0;
            txtVilleDossier.Name = "txtVilleDossier";
            txtVilleDossier.ReadOnly = true;
            txtVilleDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtVilleDossier.Size = new System.Drawing.Size(230, 20);
            txtVilleDossier.TabIndex = 9;
            // 
            // Label17
            // 
            Label17.AutoSize = true;
            Label17.BackColor = System.Drawing.SystemColors.Control;
            Label17.Cursor = System.Windows.Forms.Cursors.Default;
            Label17.ForeColor = System.Drawing.SystemColors.ControlText;
            Label17.Location = new System.Drawing.Point(7, 67);
            Label17.Name = "Label17";
            Label17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label17.Size = new System.Drawing.Size(63, 13);
            Label17.TabIndex = 6;
            Label17.Text = "Code postal";
            // 
            // Label13
            // 
            Label13.AutoSize = true;
            Label13.BackColor = System.Drawing.SystemColors.Control;
            Label13.Cursor = System.Windows.Forms.Cursors.Default;
            Label13.ForeColor = System.Drawing.SystemColors.ControlText;
            Label13.Location = new System.Drawing.Point(337, 67);
            Label13.Name = "Label13";
            Label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label13.Size = new System.Drawing.Size(26, 13);
            Label13.TabIndex = 8;
            Label13.Text = "Ville";
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.BackColor = System.Drawing.SystemColors.Control;
            Label10.Cursor = System.Windows.Forms.Cursors.Default;
            Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            Label10.Location = new System.Drawing.Point(337, 19);
            Label10.Name = "Label10";
            Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label10.Size = new System.Drawing.Size(54, 13);
            Label10.TabIndex = 2;
            Label10.Text = "Adresse 2";
            // 
            // txtAdresse3Dossier
            // 
            txtAdresse3Dossier.AcceptsReturn = true;
            txtAdresse3Dossier.BackColor = System.Drawing.SystemColors.Window;
            txtAdresse3Dossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtAdresse3Dossier.Enabled = false;
            txtAdresse3Dossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtAdresse3Dossier.Location = new System.Drawing.Point(101, 40);
            txtAdresse3Dossier.MaxLength = 0;
            txtAdresse3Dossier.Name = "txtAdresse3Dossier";
            txtAdresse3Dossier.ReadOnly = true;
            txtAdresse3Dossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtAdresse3Dossier.Size = new System.Drawing.Size(205, 20);
            txtAdresse3Dossier.TabIndex = 5;
            // 
            // txtAdresse2Dossier
            // 
            txtAdresse2Dossier.AcceptsReturn = true;
            txtAdresse2Dossier.BackColor = System.Drawing.SystemColors.Window;
            txtAdresse2Dossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtAdresse2Dossier.Enabled = false;
            txtAdresse2Dossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtAdresse2Dossier.Location = new System.Drawing.Point(437, 16);
            txtAdresse2Dossier.MaxLength = 0;
            txtAdresse2Dossier.Name = "txtAdresse2Dossier";
            txtAdresse2Dossier.ReadOnly = true;
            txtAdresse2Dossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtAdresse2Dossier.Size = new System.Drawing.Size(230, 20);
            txtAdresse2Dossier.TabIndex = 3;
            // 
            // Label16
            // 
            Label16.AutoSize = true;
            Label16.BackColor = System.Drawing.SystemColors.Control;
            Label16.Cursor = System.Windows.Forms.Cursors.Default;
            Label16.ForeColor = System.Drawing.SystemColors.ControlText;
            Label16.Location = new System.Drawing.Point(8, 43);
            Label16.Name = "Label16";
            Label16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label16.Size = new System.Drawing.Size(54, 13);
            Label16.TabIndex = 4;
            Label16.Text = "Adresse 3";
            // 
            // txtTelephoneDossier
            // 
            txtTelephoneDossier.AcceptsReturn = true;
            txtTelephoneDossier.BackColor = System.Drawing.SystemColors.Window;
            txtTelephoneDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtTelephoneDossier.Enabled = false;
            txtTelephoneDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtTelephoneDossier.Location = new System.Drawing.Point(107, 142);
            txtTelephoneDossier.MaxLength = 0;
            txtTelephoneDossier.Name = "txtTelephoneDossier";
            txtTelephoneDossier.ReadOnly = true;
            txtTelephoneDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtTelephoneDossier.Size = new System.Drawing.Size(208, 20);
            txtTelephoneDossier.TabIndex = 6;
            // 
            // Label14
            // 
            Label14.AutoSize = true;
            Label14.BackColor = System.Drawing.SystemColors.Control;
            Label14.Cursor = System.Windows.Forms.Cursors.Default;
            Label14.ForeColor = System.Drawing.SystemColors.ControlText;
            Label14.Location = new System.Drawing.Point(14, 145);
            Label14.Name = "Label14";
            Label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label14.Size = new System.Drawing.Size(58, 13);
            Label14.TabIndex = 5;
            Label14.Text = "Téléphone";
            // 
            // txtRaisonSocialeDossier
            // 
            txtRaisonSocialeDossier.AcceptsReturn = true;
            txtRaisonSocialeDossier.BackColor = System.Drawing.SystemColors.Window;
            txtRaisonSocialeDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtRaisonSocialeDossier.Enabled = false;
            txtRaisonSocialeDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtRaisonSocialeDossier.Location = new System.Drawing.Point(443, 12);
            txtRaisonSocialeDossier.MaxLength = 0;
            txtRaisonSocialeDossier.Name = "txtRaisonSocialeDossier";
            txtRaisonSocialeDossier.ReadOnly = true;
            txtRaisonSocialeDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtRaisonSocialeDossier.Size = new System.Drawing.Size(230, 20);
            txtRaisonSocialeDossier.TabIndex = 3;
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.BackColor = System.Drawing.SystemColors.Control;
            Label18.Cursor = System.Windows.Forms.Cursors.Default;
            Label18.ForeColor = System.Drawing.SystemColors.ControlText;
            Label18.Location = new System.Drawing.Point(343, 15);
            Label18.Name = "Label18";
            Label18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label18.Size = new System.Drawing.Size(76, 13);
            Label18.TabIndex = 2;
            Label18.Text = "Raison sociale";
            // 
            // txtNomDossierDossier
            // 
            txtNomDossierDossier.AcceptsReturn = true;
            txtNomDossierDossier.BackColor = System.Drawing.SystemColors.Window;
            txtNomDossierDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNomDossierDossier.Enabled = false;
            txtNomDossierDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNomDossierDossier.Location = new System.Drawing.Point(82, 12);
            txtNomDossierDossier.MaxLength = 0;
            txtNomDossierDossier.Name = "txtNomDossierDossier";
            txtNomDossierDossier.ReadOnly = true;
            txtNomDossierDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNomDossierDossier.Size = new System.Drawing.Size(230, 20);
            txtNomDossierDossier.TabIndex = 1;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.BackColor = System.Drawing.SystemColors.Control;
            Label9.Cursor = System.Windows.Forms.Cursors.Default;
            Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            Label9.Location = new System.Drawing.Point(13, 15);
            Label9.Name = "Label9";
            Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label9.Size = new System.Drawing.Size(42, 13);
            Label9.TabIndex = 0;
            Label9.Text = "Dossier";
            // 
            // TabControlGrids
            // 
            TabControlGrids.Controls.Add(TabPageGridActDet);
            TabControlGrids.Controls.Add(TabPageGridPriberelGlob);
            TabControlGrids.Controls.Add(TabPageGridLstMission);
            TabControlGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            TabControlGrids.Location = new System.Drawing.Point(0, 0);
            TabControlGrids.Name = "TabControlGrids";
            TabControlGrids.SelectedIndex = 0;
            TabControlGrids.Size = new System.Drawing.Size(774, 362);
            TabControlGrids.TabIndex = 0;
            // 
            // TabPageGridActDet
            // 
            TabPageGridActDet.Controls.Add(panelDataGridActDet);
            TabPageGridActDet.Controls.Add(panelButtonDatasActDet);
            TabPageGridActDet.Location = new System.Drawing.Point(4, 22);
            TabPageGridActDet.Name = "TabPageGridActDet";
            TabPageGridActDet.Padding = new System.Windows.Forms.Padding(3);
            TabPageGridActDet.Size = new System.Drawing.Size(766, 336);
            TabPageGridActDet.TabIndex = 0;
            TabPageGridActDet.Text = "Liste des activités de la mission";
            TabPageGridActDet.UseVisualStyleBackColor = true;
            // 
            // panelDataGridActDet
            // 
            panelDataGridActDet.Dock = System.Windows.Forms.DockStyle.Fill;
            panelDataGridActDet.Location = new System.Drawing.Point(33, 3);
            panelDataGridActDet.Name = "panelDataGridActDet";
            panelDataGridActDet.Size = new System.Drawing.Size(730, 330);
            panelDataGridActDet.TabIndex = 0;
            // 
            // panelButtonDatasActDet
            // 
            panelButtonDatasActDet.Controls.Add(cmdReafficherListeActDet);
            panelButtonDatasActDet.Controls.Add(cmdAffectCollabActDet);
            panelButtonDatasActDet.Controls.Add(cmdRazActDet);
            panelButtonDatasActDet.Controls.Add(cmdDelOneLineActDet);
            panelButtonDatasActDet.Controls.Add(cmdAjoutOneLineActDet);
            panelButtonDatasActDet.Dock = System.Windows.Forms.DockStyle.Left;
            panelButtonDatasActDet.Location = new System.Drawing.Point(3, 3);
            panelButtonDatasActDet.Name = "panelButtonDatasActDet";
            panelButtonDatasActDet.Size = new System.Drawing.Size(30, 330);
            panelButtonDatasActDet.TabIndex = 1;
            // 
            // cmdReafficherListeActDet
            // 
            cmdReafficherListeActDet.Image = EnumResources.ReinialiserCalendar;
            cmdReafficherListeActDet.Location = new System.Drawing.Point(4, 95);
            cmdReafficherListeActDet.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdReafficherListeActDet.Name = "cmdReafficherListeActDet";
            cmdReafficherListeActDet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdReafficherListeActDet.Size = new System.Drawing.Size(19, 19);
            cmdReafficherListeActDet.TabIndex = 4;
            cmdReafficherListeActDet.UseVisualStyleBackColor = true;
            // 
            // cmdAffectCollabActDet
            // 
            cmdAffectCollabActDet.Image = EnumResources.Collabor01;
            cmdAffectCollabActDet.Location = new System.Drawing.Point(4, 73);
            cmdAffectCollabActDet.Name = "cmdAffectCollabActDet";
            cmdAffectCollabActDet.Size = new System.Drawing.Size(19, 19);
            cmdAffectCollabActDet.TabIndex = 3;
            cmdAffectCollabActDet.UseVisualStyleBackColor = true;
            // 
            // cmdRazActDet
            // 
            cmdRazActDet.Image = EnumResources.SupprCroixRouge;
            cmdRazActDet.Location = new System.Drawing.Point(4, 51);
            cmdRazActDet.Name = "cmdRazActDet";
            cmdRazActDet.Size = new System.Drawing.Size(19, 19);
            cmdRazActDet.TabIndex = 2;
            cmdRazActDet.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineActDet
            // 
            cmdDelOneLineActDet.Image = EnumResources.Supprimer;
            cmdDelOneLineActDet.Location = new System.Drawing.Point(4, 28);
            cmdDelOneLineActDet.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdDelOneLineActDet.Name = "cmdDelOneLineActDet";
            cmdDelOneLineActDet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdDelOneLineActDet.Size = new System.Drawing.Size(19, 19);
            cmdDelOneLineActDet.TabIndex = 1;
            cmdDelOneLineActDet.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutOneLineActDet
            // 
            cmdAjoutOneLineActDet.Image = EnumResources.Ajouter;
            cmdAjoutOneLineActDet.Location = new System.Drawing.Point(4, 6);
            cmdAjoutOneLineActDet.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdAjoutOneLineActDet.Name = "cmdAjoutOneLineActDet";
            cmdAjoutOneLineActDet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdAjoutOneLineActDet.Size = new System.Drawing.Size(19, 19);
            cmdAjoutOneLineActDet.TabIndex = 0;
            cmdAjoutOneLineActDet.UseVisualStyleBackColor = true;
            // 
            // TabPageGridPriberelGlob
            // 
            TabPageGridPriberelGlob.Controls.Add(panelDataGridPriberelGlobal);
            TabPageGridPriberelGlob.Controls.Add(panelButtonDatasPriberelGlobal);
            TabPageGridPriberelGlob.Location = new System.Drawing.Point(4, 22);
            TabPageGridPriberelGlob.Name = "TabPageGridPriberelGlob";
            TabPageGridPriberelGlob.Padding = new System.Windows.Forms.Padding(3);
            TabPageGridPriberelGlob.Size = new System.Drawing.Size(766, 336);
            TabPageGridPriberelGlob.TabIndex = 1;
            TabPageGridPriberelGlob.Text = "Budget de la mission";
            TabPageGridPriberelGlob.UseVisualStyleBackColor = true;
            // 
            // panelDataGridPriberelGlobal
            // 
            panelDataGridPriberelGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            panelDataGridPriberelGlobal.Location = new System.Drawing.Point(33, 3);
            panelDataGridPriberelGlobal.Name = "panelDataGridPriberelGlobal";
            panelDataGridPriberelGlobal.Size = new System.Drawing.Size(730, 330);
            panelDataGridPriberelGlobal.TabIndex = 38;
            // 
            // panelButtonDatasPriberelGlobal
            // 
            panelButtonDatasPriberelGlobal.Controls.Add(cmdReafficherListePriberelGlobalPriberel);
            panelButtonDatasPriberelGlobal.Controls.Add(cmdAffectCollabPriberelGlob);
            panelButtonDatasPriberelGlobal.Controls.Add(cmdRazPriberelGlobalPriberel);
            panelButtonDatasPriberelGlobal.Controls.Add(cmdDelOneLinePriberelGlobalPriberel);
            panelButtonDatasPriberelGlobal.Controls.Add(cmdAjoutOneLinePriberelGlobalPriberel);
            panelButtonDatasPriberelGlobal.Dock = System.Windows.Forms.DockStyle.Left;
            panelButtonDatasPriberelGlobal.Location = new System.Drawing.Point(3, 3);
            panelButtonDatasPriberelGlobal.Name = "panelButtonDatasPriberelGlobal";
            panelButtonDatasPriberelGlobal.Size = new System.Drawing.Size(30, 330);
            panelButtonDatasPriberelGlobal.TabIndex = 37;
            // 
            // cmdReafficherListePriberelGlobalPriberel
            // 
            cmdReafficherListePriberelGlobalPriberel.Image = EnumResources.ReinialiserCalendar;
            cmdReafficherListePriberelGlobalPriberel.Location = new System.Drawing.Point(4, 93);
            cmdReafficherListePriberelGlobalPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdReafficherListePriberelGlobalPriberel.Name = "cmdReafficherListePriberelGlobalPriberel";
            cmdReafficherListePriberelGlobalPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdReafficherListePriberelGlobalPriberel.Size = new System.Drawing.Size(19, 19);
            cmdReafficherListePriberelGlobalPriberel.TabIndex = 8;
            cmdReafficherListePriberelGlobalPriberel.UseVisualStyleBackColor = true;
            // 
            // cmdAffectCollabPriberelGlob
            // 
            cmdAffectCollabPriberelGlob.Image = EnumResources.Collabor01;
            cmdAffectCollabPriberelGlob.Location = new System.Drawing.Point(4, 71);
            cmdAffectCollabPriberelGlob.Name = "cmdAffectCollabPriberelGlob";
            cmdAffectCollabPriberelGlob.Size = new System.Drawing.Size(19, 19);
            cmdAffectCollabPriberelGlob.TabIndex = 7;
            cmdAffectCollabPriberelGlob.UseVisualStyleBackColor = true;
            // 
            // cmdRazPriberelGlobalPriberel
            // 
            cmdRazPriberelGlobalPriberel.Image = EnumResources.SupprCroixRouge;
            cmdRazPriberelGlobalPriberel.Location = new System.Drawing.Point(4, 49);
            cmdRazPriberelGlobalPriberel.Name = "cmdRazPriberelGlobalPriberel";
            cmdRazPriberelGlobalPriberel.Size = new System.Drawing.Size(19, 19);
            cmdRazPriberelGlobalPriberel.TabIndex = 6;
            cmdRazPriberelGlobalPriberel.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLinePriberelGlobalPriberel
            // 
            cmdDelOneLinePriberelGlobalPriberel.Image = EnumResources.Supprimer;
            cmdDelOneLinePriberelGlobalPriberel.Location = new System.Drawing.Point(4, 27);
            cmdDelOneLinePriberelGlobalPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdDelOneLinePriberelGlobalPriberel.Name = "cmdDelOneLinePriberelGlobalPriberel";
            cmdDelOneLinePriberelGlobalPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdDelOneLinePriberelGlobalPriberel.Size = new System.Drawing.Size(19, 19);
            cmdDelOneLinePriberelGlobalPriberel.TabIndex = 1;
            cmdDelOneLinePriberelGlobalPriberel.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutOneLinePriberelGlobalPriberel
            // 
            cmdAjoutOneLinePriberelGlobalPriberel.Image = EnumResources.Ajouter;
            cmdAjoutOneLinePriberelGlobalPriberel.Location = new System.Drawing.Point(4, 6);
            cmdAjoutOneLinePriberelGlobalPriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdAjoutOneLinePriberelGlobalPriberel.Name = "cmdAjoutOneLinePriberelGlobalPriberel";
            cmdAjoutOneLinePriberelGlobalPriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdAjoutOneLinePriberelGlobalPriberel.Size = new System.Drawing.Size(19, 19);
            cmdAjoutOneLinePriberelGlobalPriberel.TabIndex = 0;
            cmdAjoutOneLinePriberelGlobalPriberel.UseVisualStyleBackColor = true;
            // 
            // TabPageGridLstMission
            // 
            TabPageGridLstMission.Controls.Add(panelGridListeMissions);
            TabPageGridLstMission.Location = new System.Drawing.Point(4, 22);
            TabPageGridLstMission.Name = "TabPageGridLstMission";
            TabPageGridLstMission.Padding = new System.Windows.Forms.Padding(3);
            TabPageGridLstMission.Size = new System.Drawing.Size(766, 336);
            TabPageGridLstMission.TabIndex = 2;
            TabPageGridLstMission.Text = "Liste des missions";
            TabPageGridLstMission.UseVisualStyleBackColor = true;
            // 
            // panelGridListeMissions
            // 
            panelGridListeMissions.Dock = System.Windows.Forms.DockStyle.Fill;
            panelGridListeMissions.Location = new System.Drawing.Point(3, 3);
            panelGridListeMissions.Name = "panelGridListeMissions";
            panelGridListeMissions.Size = new System.Drawing.Size(760, 330);
            panelGridListeMissions.TabIndex = 39;
            // 
            // MenuStrip1
            // 
            MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            FichierToolStripMenuItem,
            mnuTraitementsToolStripMenuItem,
            ParamètresToolStripMenuItem});
            MenuStrip1.Location = new System.Drawing.Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new System.Drawing.Size(972, 24);
            MenuStrip1.TabIndex = 0;
            MenuStrip1.Text = "MenuStrip1";
            // 
            // FichierToolStripMenuItem
            // 
            FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFermerToolStripMenuItem });
            FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            FichierToolStripMenuItem.Text = "Fichier";
            // 
            // mnuFermerToolStripMenuItem
            // 
            mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            mnuFermerToolStripMenuItem.Text = "Fermer";
            // 
            // mnuTraitementsToolStripMenuItem
            // 
            mnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuImprimerToolStripMenuItem,
            mnuPeriodicitePriberelToolStripMenuItem,
            mnuModifPriberelAndMissionsToolStripMenuItem,
            mnuAffecterReporterCloturerLesActivitesToolStripMenuItem,
            mnuModelesPriberelToolStripMenuItem1,
            mnuAlertesToolStripMenuItem,
            mnuPlanningsMulticollaborateursToolStripMenuItem});
            mnuTraitementsToolStripMenuItem.Name = "mnuTraitementsToolStripMenuItem";
            mnuTraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            mnuTraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuImprimerToolStripMenuItem
            // 
            mnuImprimerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuPlanDeChargeCollaborateurToolStripMenuItem1,
            mnuEtatsPlanningsCollabToolStripMenuItem,
            mnuEtatsBudgetsDesTempsToolStripMenuItem1,
            ToolStripSeparator1,
            mnuGraphiquesBudgetsTempsToolStripMenuItem1});
            mnuImprimerToolStripMenuItem.Name = "mnuImprimerToolStripMenuItem";
            mnuImprimerToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            mnuImprimerToolStripMenuItem.Text = "Imprimer";
            // 
            // mnuPlanDeChargeCollaborateurToolStripMenuItem1
            // 
            mnuPlanDeChargeCollaborateurToolStripMenuItem1.Name = "mnuPlanDeChargeCollaborateurToolStripMenuItem1";
            mnuPlanDeChargeCollaborateurToolStripMenuItem1.Size = new System.Drawing.Size(237, 22);
            mnuPlanDeChargeCollaborateurToolStripMenuItem1.Text = "Plan de charge collaborateur";
            // 
            // mnuEtatsPlanningsCollabToolStripMenuItem
            // 
            mnuEtatsPlanningsCollabToolStripMenuItem.Name = "mnuEtatsPlanningsCollabToolStripMenuItem";
            mnuEtatsPlanningsCollabToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            mnuEtatsPlanningsCollabToolStripMenuItem.Text = "Etats plannings collaborateurs";
            // 
            // mnuEtatsBudgetsDesTempsToolStripMenuItem1
            // 
            mnuEtatsBudgetsDesTempsToolStripMenuItem1.Name = "mnuEtatsBudgetsDesTempsToolStripMenuItem1";
            mnuEtatsBudgetsDesTempsToolStripMenuItem1.Size = new System.Drawing.Size(237, 22);
            mnuEtatsBudgetsDesTempsToolStripMenuItem1.Text = "Etats budgets des temps";
            // 
            // ToolStripSeparator1
            // 
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            ToolStripSeparator1.Size = new System.Drawing.Size(234, 6);
            // 
            // mnuGraphiquesBudgetsTempsToolStripMenuItem1
            // 
            mnuGraphiquesBudgetsTempsToolStripMenuItem1.Name = "mnuGraphiquesBudgetsTempsToolStripMenuItem1";
            mnuGraphiquesBudgetsTempsToolStripMenuItem1.Size = new System.Drawing.Size(237, 22);
            mnuGraphiquesBudgetsTempsToolStripMenuItem1.Text = "Graphiques budgets des temps";
            // 
            // mnuPeriodicitePriberelToolStripMenuItem
            // 
            mnuPeriodicitePriberelToolStripMenuItem.Name = "mnuPeriodicitePriberelToolStripMenuItem";
            mnuPeriodicitePriberelToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            mnuPeriodicitePriberelToolStripMenuItem.Text = "Périodicités / saisonnalités budgets des temps";
            // 
            // mnuModifPriberelAndMissionsToolStripMenuItem
            // 
            mnuModifPriberelAndMissionsToolStripMenuItem.Name = "mnuModifPriberelAndMissionsToolStripMenuItem";
            mnuModifPriberelAndMissionsToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            mnuModifPriberelAndMissionsToolStripMenuItem.Text = "Modifier les budgets et les missions";
            // 
            // mnuAffecterReporterCloturerLesActivitesToolStripMenuItem
            // 
            mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Name = "mnuAffecterReporterCloturerLesActivitesToolStripMenuItem";
            mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Text = "Affecter / reporter / clôturer les activités";
            // 
            // mnuModelesPriberelToolStripMenuItem1
            // 
            mnuModelesPriberelToolStripMenuItem1.Name = "mnuModelesPriberelToolStripMenuItem1";
            mnuModelesPriberelToolStripMenuItem1.Size = new System.Drawing.Size(316, 22);
            mnuModelesPriberelToolStripMenuItem1.Text = "Consulter les modèles de budget";
            // 
            // mnuAlertesToolStripMenuItem
            // 
            mnuAlertesToolStripMenuItem.Name = "mnuAlertesToolStripMenuItem";
            mnuAlertesToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            mnuAlertesToolStripMenuItem.Text = "Alertes";
            // 
            // mnuPlanningsMulticollaborateursToolStripMenuItem
            // 
            mnuPlanningsMulticollaborateursToolStripMenuItem.Name = "mnuPlanningsMulticollaborateursToolStripMenuItem";
            mnuPlanningsMulticollaborateursToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            mnuPlanningsMulticollaborateursToolStripMenuItem.Text = "Plannings multi-collaborateurs";
            // 
            // ParamètresToolStripMenuItem
            // 
            ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuChoixDesCouleursToolStripMenuItem });
            ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            ParamètresToolStripMenuItem.Text = "Paramètres";
            // 
            // mnuChoixDesCouleursToolStripMenuItem
            // 
            mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            // 
            // PanelTreeViewAndDbComboDoss
            // 
            PanelTreeViewAndDbComboDoss.Controls.Add(SplitContainerTreeView);
            PanelTreeViewAndDbComboDoss.Controls.Add(panelChoixDossier);
            PanelTreeViewAndDbComboDoss.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelTreeViewAndDbComboDoss.Location = new System.Drawing.Point(0, 24);
            PanelTreeViewAndDbComboDoss.Name = "PanelTreeViewAndDbComboDoss";
            PanelTreeViewAndDbComboDoss.Size = new System.Drawing.Size(972, 679);
            PanelTreeViewAndDbComboDoss.TabIndex = 11;
            // 
            // panelChoixDossier
            // 
            panelChoixDossier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelChoixDossier.Controls.Add(cmdEtatsPlannings);
            panelChoixDossier.Controls.Add(cmdModifPriberelAndMissions);
            panelChoixDossier.Controls.Add(cmdPeriodicitePriberel);
            panelChoixDossier.Controls.Add(cmdPlanningMultiColl);
            panelChoixDossier.Controls.Add(cmdGraphiqueDossier);
            panelChoixDossier.Controls.Add(cmdPlanChargeCollabo);
            panelChoixDossier.Controls.Add(cmdEtatsBudgets);
            panelChoixDossier.Controls.Add(cmdOuvrirAbsences);
            panelChoixDossier.Controls.Add(cmdAlertesCollabo);
            panelChoixDossier.Controls.Add(cmdAideDbcDossier);
            panelChoixDossier.Controls.Add(cmdAnneeSvt);
            panelChoixDossier.Controls.Add(cmdAnneePcdt);
            panelChoixDossier.Controls.Add(cmdPlanifierTachesCollabo);
            panelChoixDossier.Controls.Add(Label1);
            panelChoixDossier.Controls.Add(dbcAnnee);
            panelChoixDossier.Controls.Add(dbcDossier);
            panelChoixDossier.Controls.Add(Label19);
            panelChoixDossier.Dock = System.Windows.Forms.DockStyle.Top;
            panelChoixDossier.Location = new System.Drawing.Point(0, 0);
            panelChoixDossier.Name = "panelChoixDossier";
            panelChoixDossier.Size = new System.Drawing.Size(972, 42);
            panelChoixDossier.TabIndex = 0;
            // 
            // cmdEtatsPlannings
            // 
            cmdEtatsPlannings.Image = EnumResources.RectangleTiretsFull;
            cmdEtatsPlannings.Location = new System.Drawing.Point(440, 8);
            cmdEtatsPlannings.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdEtatsPlannings.Name = "cmdEtatsPlannings";
            cmdEtatsPlannings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdEtatsPlannings.Size = new System.Drawing.Size(19, 19);
            cmdEtatsPlannings.TabIndex = 8;
            cmdEtatsPlannings.UseVisualStyleBackColor = true;
            // 
            // cmdModifPriberelAndMissions
            // 
            cmdModifPriberelAndMissions.Image = EnumResources.RectangleAndRed;
            cmdModifPriberelAndMissions.Location = new System.Drawing.Point(332, 8);
            cmdModifPriberelAndMissions.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdModifPriberelAndMissions.Name = "cmdModifPriberelAndMissions";
            cmdModifPriberelAndMissions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdModifPriberelAndMissions.Size = new System.Drawing.Size(19, 19);
            cmdModifPriberelAndMissions.TabIndex = 3;
            cmdModifPriberelAndMissions.UseVisualStyleBackColor = true;
            // 
            // cmdPeriodicitePriberel
            // 
            cmdPeriodicitePriberel.Image = EnumResources.horizontal;
            cmdPeriodicitePriberel.Location = new System.Drawing.Point(310, 8);
            cmdPeriodicitePriberel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdPeriodicitePriberel.Name = "cmdPeriodicitePriberel";
            cmdPeriodicitePriberel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdPeriodicitePriberel.Size = new System.Drawing.Size(19, 19);
            cmdPeriodicitePriberel.TabIndex = 2;
            cmdPeriodicitePriberel.UseVisualStyleBackColor = true;
            // 
            // cmdPlanningMultiColl
            // 
            cmdPlanningMultiColl.Image = EnumResources.MultiCollabos;
            cmdPlanningMultiColl.Location = new System.Drawing.Point(484, 8);
            cmdPlanningMultiColl.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdPlanningMultiColl.Name = "cmdPlanningMultiColl";
            cmdPlanningMultiColl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdPlanningMultiColl.Size = new System.Drawing.Size(19, 19);
            cmdPlanningMultiColl.TabIndex = 10;
            cmdPlanningMultiColl.UseVisualStyleBackColor = true;
            // 
            // cmdGraphiqueDossier
            // 
            cmdGraphiqueDossier.Image = EnumResources.graphique;
            cmdGraphiqueDossier.Location = new System.Drawing.Point(506, 8);
            cmdGraphiqueDossier.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdGraphiqueDossier.Name = "cmdGraphiqueDossier";
            cmdGraphiqueDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdGraphiqueDossier.Size = new System.Drawing.Size(19, 19);
            cmdGraphiqueDossier.TabIndex = 11;
            cmdGraphiqueDossier.UseVisualStyleBackColor = true;
            // 
            // cmdPlanChargeCollabo
            // 
            cmdPlanChargeCollabo.Image = EnumResources.Collabo;
            cmdPlanChargeCollabo.Location = new System.Drawing.Point(462, 8);
            cmdPlanChargeCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdPlanChargeCollabo.Name = "cmdPlanChargeCollabo";
            cmdPlanChargeCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdPlanChargeCollabo.Size = new System.Drawing.Size(19, 19);
            cmdPlanChargeCollabo.TabIndex = 9;
            cmdPlanChargeCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdEtatsBudgets
            // 
            cmdEtatsBudgets.Image = EnumResources.RectangleTirets;
            cmdEtatsBudgets.Location = new System.Drawing.Point(418, 8);
            cmdEtatsBudgets.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdEtatsBudgets.Name = "cmdEtatsBudgets";
            cmdEtatsBudgets.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdEtatsBudgets.Size = new System.Drawing.Size(19, 19);
            cmdEtatsBudgets.TabIndex = 7;
            cmdEtatsBudgets.UseVisualStyleBackColor = true;
            // 
            // cmdOuvrirAbsences
            // 
            cmdOuvrirAbsences.Image = EnumResources.Absences;
            cmdOuvrirAbsences.Location = new System.Drawing.Point(376, 8);
            cmdOuvrirAbsences.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdOuvrirAbsences.Name = "cmdOuvrirAbsences";
            cmdOuvrirAbsences.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdOuvrirAbsences.Size = new System.Drawing.Size(19, 19);
            cmdOuvrirAbsences.TabIndex = 5;
            cmdOuvrirAbsences.UseVisualStyleBackColor = true;
            // 
            // cmdAlertesCollabo
            // 
            cmdAlertesCollabo.Image = EnumResources.alert;
            cmdAlertesCollabo.Location = new System.Drawing.Point(396, 8);
            cmdAlertesCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdAlertesCollabo.Name = "cmdAlertesCollabo";
            cmdAlertesCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdAlertesCollabo.Size = new System.Drawing.Size(19, 19);
            cmdAlertesCollabo.TabIndex = 6;
            cmdAlertesCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdAideDbcDossier
            // 
            cmdAideDbcDossier.Location = new System.Drawing.Point(528, 8);
            cmdAideDbcDossier.Name = "cmdAideDbcDossier";
            cmdAideDbcDossier.Size = new System.Drawing.Size(24, 19);
            cmdAideDbcDossier.TabIndex = 12;
            cmdAideDbcDossier.Text = "?";
            cmdAideDbcDossier.UseVisualStyleBackColor = true;
            // 
            // cmdAnneeSvt
            // 
            cmdAnneeSvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmdAnneeSvt.Location = new System.Drawing.Point(756, 3);
            cmdAnneeSvt.Name = "cmdAnneeSvt";
            cmdAnneeSvt.Size = new System.Drawing.Size(35, 27);
            cmdAnneeSvt.TabIndex = 15;
            cmdAnneeSvt.Text = ">";
            cmdAnneeSvt.UseVisualStyleBackColor = true;
            // 
            // cmdAnneePcdt
            // 
            cmdAnneePcdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmdAnneePcdt.Location = new System.Drawing.Point(620, 3);
            cmdAnneePcdt.Name = "cmdAnneePcdt";
            cmdAnneePcdt.Size = new System.Drawing.Size(35, 27);
            cmdAnneePcdt.TabIndex = 13;
            cmdAnneePcdt.Text = "<";
            cmdAnneePcdt.UseVisualStyleBackColor = true;
            // 
            // cmdPlanifierTachesCollabo
            // 
            cmdPlanifierTachesCollabo.Image = EnumResources.agenda;
            cmdPlanifierTachesCollabo.Location = new System.Drawing.Point(354, 8);
            cmdPlanifierTachesCollabo.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            cmdPlanifierTachesCollabo.Name = "cmdPlanifierTachesCollabo";
            cmdPlanifierTachesCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdPlanifierTachesCollabo.Size = new System.Drawing.Size(19, 19);
            cmdPlanifierTachesCollabo.TabIndex = 4;
            cmdPlanifierTachesCollabo.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(567, 11);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(38, 13);
            Label1.TabIndex = 10;
            Label1.Text = "Année";
            // 
            // dbcAnnee
            // 
            dbcAnnee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            dbcAnnee.FormattingEnabled = true;
            dbcAnnee.Location = new System.Drawing.Point(661, 8);
            dbcAnnee.Name = "dbcAnnee";
            dbcAnnee.Size = new System.Drawing.Size(89, 21);
            dbcAnnee.TabIndex = 14;
            // 
            // dbcDossier
            // 
            dbcDossier.FormattingEnabled = true;
            dbcDossier.Location = new System.Drawing.Point(77, 8);
            dbcDossier.Name = "dbcDossier";
            dbcDossier.Size = new System.Drawing.Size(218, 21);
            dbcDossier.TabIndex = 1;
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Location = new System.Drawing.Point(10, 11);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(42, 13);
            Label19.TabIndex = 0;
            Label19.Text = "Dossier";
            // 
            // cmdAideChkBudgetRecondDecalerOneYear
            // 
            cmdAideChkBudgetRecondDecalerOneYear.Location = new System.Drawing.Point(460, 219);
            cmdAideChkBudgetRecondDecalerOneYear.Name = "cmdAideChkBudgetRecondDecalerOneYear";
            cmdAideChkBudgetRecondDecalerOneYear.Size = new System.Drawing.Size(24, 19);
            cmdAideChkBudgetRecondDecalerOneYear.TabIndex = 31;
            cmdAideChkBudgetRecondDecalerOneYear.Text = "?";
            cmdAideChkBudgetRecondDecalerOneYear.UseVisualStyleBackColor = true;
            // 
            // chkBudgetRecondDecalerOneYear
            // 
            chkBudgetRecondDecalerOneYear.AutoSize = true;
            chkBudgetRecondDecalerOneYear.Location = new System.Drawing.Point(16, 221);
            chkBudgetRecondDecalerOneYear.Name = "chkBudgetRecondDecalerOneYear";
            chkBudgetRecondDecalerOneYear.Size = new System.Drawing.Size(414, 17);
            chkBudgetRecondDecalerOneYear.TabIndex = 30;
            chkBudgetRecondDecalerOneYear.Text = "Reconduction du budget en décalant d’une année les activités/heures budgétées";
            chkBudgetRecondDecalerOneYear.UseVisualStyleBackColor = true;
            // 
            // FrmPriberelDossier01
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(972, 703);
            Controls.Add(PanelTreeViewAndDbComboDoss);
            Controls.Add(MenuStrip1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FrmPriberelDossier01";
            Text = "Sage Budgets des temps Experts";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            SplitContainerTreeView.Panel1.ResumeLayout(false);
            SplitContainerTreeView.Panel2.ResumeLayout(false);
            SplitContainerTreeView.ResumeLayout(false);
            SplitContainerAttribGrid.Panel1.ResumeLayout(false);
            SplitContainerAttribGrid.Panel2.ResumeLayout(false);
            SplitContainerAttribGrid.ResumeLayout(false);
            TabControlAttributs.ResumeLayout(false);
            TabPageMission.ResumeLayout(false);
            TabPageMission.PerformLayout();
            TabPageDossier.ResumeLayout(false);
            TabPageDossier.PerformLayout();
            grpAdresseDossier.ResumeLayout(false);
            grpAdresseDossier.PerformLayout();
            TabControlGrids.ResumeLayout(false);
            TabPageGridActDet.ResumeLayout(false);
            panelButtonDatasActDet.ResumeLayout(false);
            TabPageGridPriberelGlob.ResumeLayout(false);
            panelButtonDatasPriberelGlobal.ResumeLayout(false);
            TabPageGridLstMission.ResumeLayout(false);
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            PanelTreeViewAndDbComboDoss.ResumeLayout(false);
            panelChoixDossier.ResumeLayout(false);
            panelChoixDossier.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
