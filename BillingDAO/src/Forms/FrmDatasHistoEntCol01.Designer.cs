namespace BillingDAO.Forms
{
    public partial class FrmDatasHistoEntCol01 : System.Windows.Forms.Form
    {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager c = new System.ComponentModel.ComponentResourceManager(typeof(FrmDatasHistoEntCol01));
            this.trvEntCol = new System.Windows.Forms.TreeView();
            this.onglet01 = new System.Windows.Forms.TabControl();
            this.tabEntite01 = new System.Windows.Forms.TabPage();
            this.grpDatasHistoEntite = new System.Windows.Forms.GroupBox();
            this.panelDataHistoGridEntite = new System.Windows.Forms.Panel();
            this.panelButtonDatasEntite = new System.Windows.Forms.Panel();
            this.cmdReafficherPeriodeHistoEnt = new System.Windows.Forms.Button();
            this.cmdRazDatasHistoEntite = new System.Windows.Forms.Button();
            this.cmdSauverPeriodeHistoEnt = new System.Windows.Forms.Button();
            this.cmdSupprPeriodeHistoEnt = new System.Windows.Forms.Button();
            this.cmdAjoutPeriodeHistoEnt = new System.Windows.Forms.Button();
            this.panelDatasEntite = new System.Windows.Forms.Panel();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdAideDbcModeValorisationLM = new System.Windows.Forms.Button();
            this.chkEntiteActiveForDevisLM = new System.Windows.Forms.CheckBox();
            this.dbcModeValorisationLM = new System.Windows.Forms.ComboBox();
            this.lblDbcModeValorisationLM = new System.Windows.Forms.Label();
            this.chkEntiteParDefautForDevisLM = new System.Windows.Forms.CheckBox();
            this.chkDossierArchive = new System.Windows.Forms.CheckBox();
            this.txtCodeEntite = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtRaisonSocialeEntite = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtNomEntite = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.tabCollabo = new System.Windows.Forms.TabPage();
            this.grpDatasHistoCollabo = new System.Windows.Forms.GroupBox();
            this.panelGridDataHistoCollabo = new System.Windows.Forms.Panel();
            this.panelButtonHistoCollabos = new System.Windows.Forms.Panel();
            this.cmdReafficherPeriodeHistoCol = new System.Windows.Forms.Button();
            this.cmdRazDatasHistoCollaborateur = new System.Windows.Forms.Button();
            this.cmdSauverPeriodeHistoCol = new System.Windows.Forms.Button();
            this.cmdSupprPeriodeHistoCol = new System.Windows.Forms.Button();
            this.cmdAjoutPeriodeHistoCol = new System.Windows.Forms.Button();
            this.panelDonneesCollabo = new System.Windows.Forms.Panel();
            this.txtColAdresseEmail = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.dbcSiteGeoCollab = new System.Windows.Forms.ComboBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.chkColBloqueArchive = new System.Windows.Forms.CheckBox();
            this.txtProfilCollabo = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtNumeroCollabo = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtNomCollabo = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtCodeCollabo = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.tabQualification = new System.Windows.Forms.TabPage();
            this.grpDatasHistoQualification = new System.Windows.Forms.GroupBox();
            this.panelDataHistoGridQual = new System.Windows.Forms.Panel();
            this.panelButtonDatasQual = new System.Windows.Forms.Panel();
            this.cmdReafficherPeriodeHistoQual = new System.Windows.Forms.Button();
            this.cmdRazDatasHistoQualification = new System.Windows.Forms.Button();
            this.cmdSauverPeriodeHistoQual = new System.Windows.Forms.Button();
            this.cmdSupprPeriodeHistoQual = new System.Windows.Forms.Button();
            this.cmdAjoutPeriodeHistoQual = new System.Windows.Forms.Button();
            this.panelDatasEntiteQual = new System.Windows.Forms.Panel();
            this.txtCommentaireQualification = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.cmdChgtCodeQualification = new System.Windows.Forms.Button();
            this.txtCodeQualification = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtNomQualification = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.tabPuissFiscaleVehic = new System.Windows.Forms.TabPage();
            this.grpDatasHistoPuissFiscaleVehic = new System.Windows.Forms.GroupBox();
            this.panelDataHistoGridPuissFiscaleVehic = new System.Windows.Forms.Panel();
            this.panelButtonDatasPuissFiscaleVehic = new System.Windows.Forms.Panel();
            this.cmdReafficherPeriodeHistoPuissFiscaleVehic = new System.Windows.Forms.Button();
            this.cmdRazDatasHistoPuissFiscVehic = new System.Windows.Forms.Button();
            this.cmdSauverPeriodeHistoPuissFiscaleVehic = new System.Windows.Forms.Button();
            this.cmdSupprPeriodeHistoPuissFiscaleVehic = new System.Windows.Forms.Button();
            this.cmdAjoutPeriodeHistoPuissFiscaleVehic = new System.Windows.Forms.Button();
            this.panelDatasEntitePuissFiscaleVehic = new System.Windows.Forms.Panel();
            this.cmdAideTxtNomPuissFiscaleVehic = new System.Windows.Forms.Button();
            this.txtCommentairePuissFiscaleVehic = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.cmdChgtCodePuissFiscaleVehic = new System.Windows.Forms.Button();
            this.txtCodePuissFiscaleVehic = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtNomPuissFiscaleVehic = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.tabEntite02 = new System.Windows.Forms.TabPage();
            this.panelGridOrdreRegle = new System.Windows.Forms.Panel();
            this.panlButtonMajOrdreRegle = new System.Windows.Forms.Panel();
            this.Label15 = new System.Windows.Forms.Label();
            this.cmdMajOrdreRegle = new System.Windows.Forms.Button();
            this.panelButtonsOrdreRegle = new System.Windows.Forms.Panel();
            this.cmdReafficherOrdreRegle = new System.Windows.Forms.Button();
            this.cmdSauverOrdreRegle = new System.Windows.Forms.Button();
            this.splitContainer001 = new System.Windows.Forms.SplitContainer();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddQualificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAjouterUnePuissanceFiscaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGererSitesGeoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReafficherDonneesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onglet01.SuspendLayout();
            this.tabEntite01.SuspendLayout();
            this.grpDatasHistoEntite.SuspendLayout();
            this.panelButtonDatasEntite.SuspendLayout();
            this.panelDatasEntite.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.tabCollabo.SuspendLayout();
            this.grpDatasHistoCollabo.SuspendLayout();
            this.panelButtonHistoCollabos.SuspendLayout();
            this.panelDonneesCollabo.SuspendLayout();
            this.tabQualification.SuspendLayout();
            this.grpDatasHistoQualification.SuspendLayout();
            this.panelButtonDatasQual.SuspendLayout();
            this.panelDatasEntiteQual.SuspendLayout();
            this.tabPuissFiscaleVehic.SuspendLayout();
            this.grpDatasHistoPuissFiscaleVehic.SuspendLayout();
            this.panelButtonDatasPuissFiscaleVehic.SuspendLayout();
            this.panelDatasEntitePuissFiscaleVehic.SuspendLayout();
            this.tabEntite02.SuspendLayout();
            this.panlButtonMajOrdreRegle.SuspendLayout();
            this.panelButtonsOrdreRegle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer001)).BeginInit();
            this.splitContainer001.Panel1.SuspendLayout();
            this.splitContainer001.Panel2.SuspendLayout();
            this.splitContainer001.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // trvEntCol
            // 
            this.trvEntCol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvEntCol.Location = new System.Drawing.Point(0, 0);
            this.trvEntCol.Name = "trvEntCol";
            this.trvEntCol.Size = new System.Drawing.Size(233, 699);
            this.trvEntCol.TabIndex = 0;
            // 
            // onglet01
            // 
            this.onglet01.Controls.Add(this.tabEntite01);
            this.onglet01.Controls.Add(this.tabCollabo);
            this.onglet01.Controls.Add(this.tabQualification);
            this.onglet01.Controls.Add(this.tabPuissFiscaleVehic);
            this.onglet01.Controls.Add(this.tabEntite02);
            this.onglet01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onglet01.Location = new System.Drawing.Point(0, 0);
            this.onglet01.Name = "onglet01";
            this.onglet01.SelectedIndex = 0;
            this.onglet01.Size = new System.Drawing.Size(755, 699);
            this.onglet01.TabIndex = 0;
            // 
            // tabEntite01
            // 
            this.tabEntite01.Controls.Add(this.grpDatasHistoEntite);
            this.tabEntite01.Controls.Add(this.panelDatasEntite);
            this.tabEntite01.Location = new System.Drawing.Point(4, 22);
            this.tabEntite01.Name = "tabEntite01";
            this.tabEntite01.Padding = new System.Windows.Forms.Padding(3);
            this.tabEntite01.Size = new System.Drawing.Size(747, 673);
            this.tabEntite01.TabIndex = 0;
            this.tabEntite01.Text = "Entité";
            this.tabEntite01.UseVisualStyleBackColor = true;
            // 
            // grpDatasHistoEntite
            // 
            this.grpDatasHistoEntite.Controls.Add(this.panelDataHistoGridEntite);
            this.grpDatasHistoEntite.Controls.Add(this.panelButtonDatasEntite);
            this.grpDatasHistoEntite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDatasHistoEntite.Location = new System.Drawing.Point(3, 144);
            this.grpDatasHistoEntite.Name = "grpDatasHistoEntite";
            this.grpDatasHistoEntite.Size = new System.Drawing.Size(741, 526);
            this.grpDatasHistoEntite.TabIndex = 1;
            this.grpDatasHistoEntite.TabStop = false;
            this.grpDatasHistoEntite.Text = "Données historiques de l\'entité";
            // 
            // panelDataHistoGridEntite
            // 
            this.panelDataHistoGridEntite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataHistoGridEntite.Location = new System.Drawing.Point(33, 16);
            this.panelDataHistoGridEntite.Name = "panelDataHistoGridEntite";
            this.panelDataHistoGridEntite.Size = new System.Drawing.Size(705, 507);
            this.panelDataHistoGridEntite.TabIndex = 0;
            // 
            // panelButtonDatasEntite
            // 
            this.panelButtonDatasEntite.Controls.Add(this.cmdReafficherPeriodeHistoEnt);
            this.panelButtonDatasEntite.Controls.Add(this.cmdRazDatasHistoEntite);
            this.panelButtonDatasEntite.Controls.Add(this.cmdSauverPeriodeHistoEnt);
            this.panelButtonDatasEntite.Controls.Add(this.cmdSupprPeriodeHistoEnt);
            this.panelButtonDatasEntite.Controls.Add(this.cmdAjoutPeriodeHistoEnt);
            this.panelButtonDatasEntite.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonDatasEntite.Location = new System.Drawing.Point(3, 16);
            this.panelButtonDatasEntite.Name = "panelButtonDatasEntite";
            this.panelButtonDatasEntite.Size = new System.Drawing.Size(30, 507);
            this.panelButtonDatasEntite.TabIndex = 1;
            // 
            // cmdReafficherPeriodeHistoEnt
            // 
            this.cmdReafficherPeriodeHistoEnt.Image = (System.Drawing.Image)EnumResources.ReinialiserCalendar;
            this.cmdReafficherPeriodeHistoEnt.Location = new System.Drawing.Point(4, 94);
            this.cmdReafficherPeriodeHistoEnt.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReafficherPeriodeHistoEnt.Name = "cmdReafficherPeriodeHistoEnt";
            this.cmdReafficherPeriodeHistoEnt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReafficherPeriodeHistoEnt.Size = new System.Drawing.Size(19, 19);
            this.cmdReafficherPeriodeHistoEnt.TabIndex = 4;
            this.cmdReafficherPeriodeHistoEnt.UseVisualStyleBackColor = true;
            // 
            // cmdRazDatasHistoEntite
            // 
            this.cmdRazDatasHistoEntite.Image = (System.Drawing.Image)EnumResources.SupprCroixRouge;
            this.cmdRazDatasHistoEntite.Location = new System.Drawing.Point(4, 72);
            this.cmdRazDatasHistoEntite.Name = "cmdRazDatasHistoEntite";
            this.cmdRazDatasHistoEntite.Size = new System.Drawing.Size(19, 19);
            this.cmdRazDatasHistoEntite.TabIndex = 3;
            this.cmdRazDatasHistoEntite.UseVisualStyleBackColor = true;
            // 
            // cmdSauverPeriodeHistoEnt
            // 
            this.cmdSauverPeriodeHistoEnt.Image = (System.Drawing.Image)EnumResources.save;
            this.cmdSauverPeriodeHistoEnt.Location = new System.Drawing.Point(4, 50);
            this.cmdSauverPeriodeHistoEnt.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSauverPeriodeHistoEnt.Name = "cmdSauverPeriodeHistoEnt";
            this.cmdSauverPeriodeHistoEnt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSauverPeriodeHistoEnt.Size = new System.Drawing.Size(19, 19);
            this.cmdSauverPeriodeHistoEnt.TabIndex = 2;
            this.cmdSauverPeriodeHistoEnt.UseVisualStyleBackColor = true;
            // 
            // cmdSupprPeriodeHistoEnt
            // 
            this.cmdSupprPeriodeHistoEnt.Image = (System.Drawing.Image)EnumResources.Supprimer;
            this.cmdSupprPeriodeHistoEnt.Location = new System.Drawing.Point(4, 28);
            this.cmdSupprPeriodeHistoEnt.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSupprPeriodeHistoEnt.Name = "cmdSupprPeriodeHistoEnt";
            this.cmdSupprPeriodeHistoEnt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSupprPeriodeHistoEnt.Size = new System.Drawing.Size(19, 19);
            this.cmdSupprPeriodeHistoEnt.TabIndex = 1;
            this.cmdSupprPeriodeHistoEnt.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutPeriodeHistoEnt
            // 
            this.cmdAjoutPeriodeHistoEnt.Image = (System.Drawing.Image)EnumResources.Ajouter;
            this.cmdAjoutPeriodeHistoEnt.Location = new System.Drawing.Point(4, 6);
            this.cmdAjoutPeriodeHistoEnt.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAjoutPeriodeHistoEnt.Name = "cmdAjoutPeriodeHistoEnt";
            this.cmdAjoutPeriodeHistoEnt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAjoutPeriodeHistoEnt.Size = new System.Drawing.Size(19, 19);
            this.cmdAjoutPeriodeHistoEnt.TabIndex = 0;
            this.cmdAjoutPeriodeHistoEnt.UseVisualStyleBackColor = true;
            // 
            // panelDatasEntite
            // 
            this.panelDatasEntite.Controls.Add(this.GroupBox1);
            this.panelDatasEntite.Controls.Add(this.chkDossierArchive);
            this.panelDatasEntite.Controls.Add(this.txtCodeEntite);
            this.panelDatasEntite.Controls.Add(this.Label2);
            this.panelDatasEntite.Controls.Add(this.txtRaisonSocialeEntite);
            this.panelDatasEntite.Controls.Add(this.Label7);
            this.panelDatasEntite.Controls.Add(this.txtNomEntite);
            this.panelDatasEntite.Controls.Add(this.Label1);
            this.panelDatasEntite.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDatasEntite.Location = new System.Drawing.Point(3, 3);
            this.panelDatasEntite.Name = "panelDatasEntite";
            this.panelDatasEntite.Size = new System.Drawing.Size(741, 141);
            this.panelDatasEntite.TabIndex = 0;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.cmdAideDbcModeValorisationLM);
            this.GroupBox1.Controls.Add(this.chkEntiteActiveForDevisLM);
            this.GroupBox1.Controls.Add(this.dbcModeValorisationLM);
            this.GroupBox1.Controls.Add(this.lblDbcModeValorisationLM);
            this.GroupBox1.Controls.Add(this.chkEntiteParDefautForDevisLM);
            this.GroupBox1.Location = new System.Drawing.Point(9, 65);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(727, 70);
            this.GroupBox1.TabIndex = 7;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Données pour la lettre de mission";
            // 
            // cmdAideDbcModeValorisationLM
            // 
            this.cmdAideDbcModeValorisationLM.Location = new System.Drawing.Point(568, 19);
            this.cmdAideDbcModeValorisationLM.Name = "cmdAideDbcModeValorisationLM";
            this.cmdAideDbcModeValorisationLM.Size = new System.Drawing.Size(24, 19);
            this.cmdAideDbcModeValorisationLM.TabIndex = 2;
            this.cmdAideDbcModeValorisationLM.Text = "?";
            this.cmdAideDbcModeValorisationLM.UseVisualStyleBackColor = true;
            // 
            // chkEntiteActiveForDevisLM
            // 
            this.chkEntiteActiveForDevisLM.AutoSize = true;
            this.chkEntiteActiveForDevisLM.Location = new System.Drawing.Point(35, 47);
            this.chkEntiteActiveForDevisLM.Name = "chkEntiteActiveForDevisLM";
            this.chkEntiteActiveForDevisLM.Size = new System.Drawing.Size(230, 17);
            this.chkEntiteActiveForDevisLM.TabIndex = 3;
            this.chkEntiteActiveForDevisLM.Text = "Entité active (peut être affectée à un devis)";
            this.chkEntiteActiveForDevisLM.UseVisualStyleBackColor = true;
            // 
            // dbcModeValorisationLM
            // 
            this.dbcModeValorisationLM.FormattingEnabled = true;
            this.dbcModeValorisationLM.Location = new System.Drawing.Point(273, 19);
            this.dbcModeValorisationLM.Name = "dbcModeValorisationLM";
            this.dbcModeValorisationLM.Size = new System.Drawing.Size(275, 21);
            this.dbcModeValorisationLM.TabIndex = 1;
            // 
            // lblDbcModeValorisationLM
            // 
            this.lblDbcModeValorisationLM.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbcModeValorisationLM.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDbcModeValorisationLM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDbcModeValorisationLM.Location = new System.Drawing.Point(21, 22);
            this.lblDbcModeValorisationLM.Name = "lblDbcModeValorisationLM";
            this.lblDbcModeValorisationLM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDbcModeValorisationLM.Size = new System.Drawing.Size(199, 20);
            this.lblDbcModeValorisationLM.TabIndex = 0;
            this.lblDbcModeValorisationLM.Text = "Mode de valorisation pour les activités";
            // 
            // chkEntiteParDefautForDevisLM
            // 
            this.chkEntiteParDefautForDevisLM.AutoSize = true;
            this.chkEntiteParDefautForDevisLM.Location = new System.Drawing.Point(348, 47);
            this.chkEntiteParDefautForDevisLM.Name = "chkEntiteParDefautForDevisLM";
            this.chkEntiteParDefautForDevisLM.Size = new System.Drawing.Size(282, 17);
            this.chkEntiteParDefautForDevisLM.TabIndex = 4;
            this.chkEntiteParDefautForDevisLM.Text = "Entité par défaut (ajout d\'un devis et liste des activités)";
            this.chkEntiteParDefautForDevisLM.UseVisualStyleBackColor = true;
            // 
            // chkDossierArchive
            // 
            this.chkDossierArchive.AutoSize = true;
            this.chkDossierArchive.Enabled = false;
            this.chkDossierArchive.Location = new System.Drawing.Point(441, 42);
            this.chkDossierArchive.Name = "chkDossierArchive";
            this.chkDossierArchive.Size = new System.Drawing.Size(99, 17);
            this.chkDossierArchive.TabIndex = 6;
            this.chkDossierArchive.Text = "Dossier archivé";
            this.chkDossierArchive.UseVisualStyleBackColor = true;
            // 
            // txtCodeEntite
            // 
            this.txtCodeEntite.AcceptsReturn = true;
            this.txtCodeEntite.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodeEntite.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCodeEntite.Enabled = false;
            this.txtCodeEntite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodeEntite.Location = new System.Drawing.Point(494, 13);
            this.txtCodeEntite.MaxLength = 0;
            this.txtCodeEntite.Name = "txtCodeEntite";
            this.txtCodeEntite.ReadOnly = true;
            this.txtCodeEntite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodeEntite.Size = new System.Drawing.Size(91, 20);
            this.txtCodeEntite.TabIndex = 3;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(438, 13);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(50, 20);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Code";
            // 
            // txtRaisonSocialeEntite
            // 
            this.txtRaisonSocialeEntite.AcceptsReturn = true;
            this.txtRaisonSocialeEntite.BackColor = System.Drawing.SystemColors.Window;
            this.txtRaisonSocialeEntite.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRaisonSocialeEntite.Enabled = false;
            this.txtRaisonSocialeEntite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRaisonSocialeEntite.Location = new System.Drawing.Point(114, 39);
            this.txtRaisonSocialeEntite.MaxLength = 0;
            this.txtRaisonSocialeEntite.Name = "txtRaisonSocialeEntite";
            this.txtRaisonSocialeEntite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtRaisonSocialeEntite.Size = new System.Drawing.Size(261, 20);
            this.txtRaisonSocialeEntite.TabIndex = 5;
            // 
            // Label7
            // 
            this.Label7.BackColor = System.Drawing.SystemColors.Control;
            this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label7.Location = new System.Drawing.Point(6, 39);
            this.Label7.Name = "Label7";
            this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label7.Size = new System.Drawing.Size(102, 20);
            this.Label7.TabIndex = 4;
            this.Label7.Text = "Raison sociale";
            // 
            // txtNomEntite
            // 
            this.txtNomEntite.AcceptsReturn = true;
            this.txtNomEntite.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomEntite.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomEntite.Enabled = false;
            this.txtNomEntite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomEntite.Location = new System.Drawing.Point(114, 13);
            this.txtNomEntite.MaxLength = 0;
            this.txtNomEntite.Name = "txtNomEntite";
            this.txtNomEntite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomEntite.Size = new System.Drawing.Size(261, 20);
            this.txtNomEntite.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(6, 13);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(75, 20);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Nom entité";
            // 
            // tabCollabo
            // 
            this.tabCollabo.Controls.Add(this.grpDatasHistoCollabo);
            this.tabCollabo.Controls.Add(this.panelDonneesCollabo);
            this.tabCollabo.Location = new System.Drawing.Point(4, 22);
            this.tabCollabo.Name = "tabCollabo";
            this.tabCollabo.Padding = new System.Windows.Forms.Padding(3);
            this.tabCollabo.Size = new System.Drawing.Size(747, 673);
            this.tabCollabo.TabIndex = 1;
            this.tabCollabo.Text = "Collaborateur";
            this.tabCollabo.UseVisualStyleBackColor = true;
            // 
            // grpDatasHistoCollabo
            // 
            this.grpDatasHistoCollabo.Controls.Add(this.panelGridDataHistoCollabo);
            this.grpDatasHistoCollabo.Controls.Add(this.panelButtonHistoCollabos);
            this.grpDatasHistoCollabo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDatasHistoCollabo.Location = new System.Drawing.Point(3, 111);
            this.grpDatasHistoCollabo.Name = "grpDatasHistoCollabo";
            this.grpDatasHistoCollabo.Size = new System.Drawing.Size(741, 559);
            this.grpDatasHistoCollabo.TabIndex = 72;
            this.grpDatasHistoCollabo.TabStop = false;
            this.grpDatasHistoCollabo.Text = "Données historiques du collaborateur";
            // 
            // panelGridDataHistoCollabo
            // 
            this.panelGridDataHistoCollabo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridDataHistoCollabo.Location = new System.Drawing.Point(31, 16);
            this.panelGridDataHistoCollabo.Name = "panelGridDataHistoCollabo";
            this.panelGridDataHistoCollabo.Size = new System.Drawing.Size(707, 540);
            this.panelGridDataHistoCollabo.TabIndex = 33;
            // 
            // panelButtonHistoCollabos
            // 
            this.panelButtonHistoCollabos.Controls.Add(this.cmdReafficherPeriodeHistoCol);
            this.panelButtonHistoCollabos.Controls.Add(this.cmdRazDatasHistoCollaborateur);
            this.panelButtonHistoCollabos.Controls.Add(this.cmdSauverPeriodeHistoCol);
            this.panelButtonHistoCollabos.Controls.Add(this.cmdSupprPeriodeHistoCol);
            this.panelButtonHistoCollabos.Controls.Add(this.cmdAjoutPeriodeHistoCol);
            this.panelButtonHistoCollabos.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonHistoCollabos.Location = new System.Drawing.Point(3, 16);
            this.panelButtonHistoCollabos.Name = "panelButtonHistoCollabos";
            this.panelButtonHistoCollabos.Size = new System.Drawing.Size(28, 540);
            this.panelButtonHistoCollabos.TabIndex = 32;
            // 
            // cmdReafficherPeriodeHistoCol
            // 
            this.cmdReafficherPeriodeHistoCol.Image = (System.Drawing.Image)EnumResources.ReinialiserCalendar;
            this.cmdReafficherPeriodeHistoCol.Location = new System.Drawing.Point(3, 94);
            this.cmdReafficherPeriodeHistoCol.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReafficherPeriodeHistoCol.Name = "cmdReafficherPeriodeHistoCol";
            this.cmdReafficherPeriodeHistoCol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReafficherPeriodeHistoCol.Size = new System.Drawing.Size(19, 19);
            this.cmdReafficherPeriodeHistoCol.TabIndex = 3;
            this.cmdReafficherPeriodeHistoCol.UseVisualStyleBackColor = true;
            // 
            // cmdRazDatasHistoCollaborateur
            // 
            this.cmdRazDatasHistoCollaborateur.Image = (System.Drawing.Image)EnumResources.SupprCroixRouge;
            this.cmdRazDatasHistoCollaborateur.Location = new System.Drawing.Point(3, 72);
            this.cmdRazDatasHistoCollaborateur.Name = "cmdRazDatasHistoCollaborateur";
            this.cmdRazDatasHistoCollaborateur.Size = new System.Drawing.Size(19, 19);
            this.cmdRazDatasHistoCollaborateur.TabIndex = 0;
            this.cmdRazDatasHistoCollaborateur.UseVisualStyleBackColor = true;
            // 
            // cmdSauverPeriodeHistoCol
            // 
            this.cmdSauverPeriodeHistoCol.Image = (System.Drawing.Image)EnumResources.save;
            this.cmdSauverPeriodeHistoCol.Location = new System.Drawing.Point(3, 50);
            this.cmdSauverPeriodeHistoCol.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSauverPeriodeHistoCol.Name = "cmdSauverPeriodeHistoCol";
            this.cmdSauverPeriodeHistoCol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSauverPeriodeHistoCol.Size = new System.Drawing.Size(19, 19);
            this.cmdSauverPeriodeHistoCol.TabIndex = 2;
            this.cmdSauverPeriodeHistoCol.UseVisualStyleBackColor = true;
            // 
            // cmdSupprPeriodeHistoCol
            // 
            this.cmdSupprPeriodeHistoCol.Image = (System.Drawing.Image)EnumResources.Supprimer;
            this.cmdSupprPeriodeHistoCol.Location = new System.Drawing.Point(3, 28);
            this.cmdSupprPeriodeHistoCol.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSupprPeriodeHistoCol.Name = "cmdSupprPeriodeHistoCol";
            this.cmdSupprPeriodeHistoCol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSupprPeriodeHistoCol.Size = new System.Drawing.Size(19, 19);
            this.cmdSupprPeriodeHistoCol.TabIndex = 1;
            this.cmdSupprPeriodeHistoCol.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutPeriodeHistoCol
            // 
            this.cmdAjoutPeriodeHistoCol.Image = (System.Drawing.Image)EnumResources.Ajouter;
            this.cmdAjoutPeriodeHistoCol.Location = new System.Drawing.Point(3, 6);
            this.cmdAjoutPeriodeHistoCol.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAjoutPeriodeHistoCol.Name = "cmdAjoutPeriodeHistoCol";
            this.cmdAjoutPeriodeHistoCol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAjoutPeriodeHistoCol.Size = new System.Drawing.Size(19, 19);
            this.cmdAjoutPeriodeHistoCol.TabIndex = 0;
            this.cmdAjoutPeriodeHistoCol.UseVisualStyleBackColor = true;
            // 
            // panelDonneesCollabo
            // 
            this.panelDonneesCollabo.Controls.Add(this.txtColAdresseEmail);
            this.panelDonneesCollabo.Controls.Add(this.Label16);
            this.panelDonneesCollabo.Controls.Add(this.dbcSiteGeoCollab);
            this.panelDonneesCollabo.Controls.Add(this.Label14);
            this.panelDonneesCollabo.Controls.Add(this.chkColBloqueArchive);
            this.panelDonneesCollabo.Controls.Add(this.txtProfilCollabo);
            this.panelDonneesCollabo.Controls.Add(this.Label3);
            this.panelDonneesCollabo.Controls.Add(this.txtNumeroCollabo);
            this.panelDonneesCollabo.Controls.Add(this.Label4);
            this.panelDonneesCollabo.Controls.Add(this.txtNomCollabo);
            this.panelDonneesCollabo.Controls.Add(this.Label6);
            this.panelDonneesCollabo.Controls.Add(this.txtCodeCollabo);
            this.panelDonneesCollabo.Controls.Add(this.Label5);
            this.panelDonneesCollabo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDonneesCollabo.Location = new System.Drawing.Point(3, 3);
            this.panelDonneesCollabo.Name = "panelDonneesCollabo";
            this.panelDonneesCollabo.Size = new System.Drawing.Size(741, 108);
            this.panelDonneesCollabo.TabIndex = 73;
            // 
            // txtColAdresseEmail
            // 
            this.txtColAdresseEmail.AcceptsReturn = true;
            this.txtColAdresseEmail.BackColor = System.Drawing.SystemColors.Window;
            this.txtColAdresseEmail.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtColAdresseEmail.Enabled = false;
            this.txtColAdresseEmail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtColAdresseEmail.Location = new System.Drawing.Point(139, 57);
            this.txtColAdresseEmail.MaxLength = 0;
            this.txtColAdresseEmail.Name = "txtColAdresseEmail";
            this.txtColAdresseEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtColAdresseEmail.Size = new System.Drawing.Size(243, 20);
            this.txtColAdresseEmail.TabIndex = 12;
            // 
            // Label16
            // 
            this.Label16.BackColor = System.Drawing.SystemColors.Control;
            this.Label16.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label16.Location = new System.Drawing.Point(8, 57);
            this.Label16.Name = "Label16";
            this.Label16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label16.Size = new System.Drawing.Size(125, 20);
            this.Label16.TabIndex = 11;
            this.Label16.Text = "Adresse Email";
            // 
            // dbcSiteGeoCollab
            // 
            this.dbcSiteGeoCollab.FormattingEnabled = true;
            this.dbcSiteGeoCollab.Location = new System.Drawing.Point(404, 82);
            this.dbcSiteGeoCollab.Name = "dbcSiteGeoCollab";
            this.dbcSiteGeoCollab.Size = new System.Drawing.Size(309, 21);
            this.dbcSiteGeoCollab.TabIndex = 10;
            // 
            // Label14
            // 
            this.Label14.BackColor = System.Drawing.SystemColors.Control;
            this.Label14.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label14.Location = new System.Drawing.Point(284, 82);
            this.Label14.Name = "Label14";
            this.Label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label14.Size = new System.Drawing.Size(114, 20);
            this.Label14.TabIndex = 9;
            this.Label14.Text = "Site géographique";
            // 
            // chkColBloqueArchive
            // 
            this.chkColBloqueArchive.AutoSize = true;
            this.chkColBloqueArchive.Enabled = false;
            this.chkColBloqueArchive.Location = new System.Drawing.Point(10, 82);
            this.chkColBloqueArchive.Name = "chkColBloqueArchive";
            this.chkColBloqueArchive.Size = new System.Drawing.Size(105, 17);
            this.chkColBloqueArchive.TabIndex = 8;
            this.chkColBloqueArchive.Text = "Bloqué / archivé";
            this.chkColBloqueArchive.UseVisualStyleBackColor = true;
            // 
            // txtProfilCollabo
            // 
            this.txtProfilCollabo.AcceptsReturn = true;
            this.txtProfilCollabo.BackColor = System.Drawing.SystemColors.Window;
            this.txtProfilCollabo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtProfilCollabo.Enabled = false;
            this.txtProfilCollabo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtProfilCollabo.Location = new System.Drawing.Point(139, 31);
            this.txtProfilCollabo.MaxLength = 0;
            this.txtProfilCollabo.Name = "txtProfilCollabo";
            this.txtProfilCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProfilCollabo.Size = new System.Drawing.Size(243, 20);
            this.txtProfilCollabo.TabIndex = 5;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(8, 31);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(125, 20);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "Profil collaborateur";
            // 
            // txtNumeroCollabo
            // 
            this.txtNumeroCollabo.AcceptsReturn = true;
            this.txtNumeroCollabo.BackColor = System.Drawing.SystemColors.Window;
            this.txtNumeroCollabo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNumeroCollabo.Enabled = false;
            this.txtNumeroCollabo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNumeroCollabo.Location = new System.Drawing.Point(531, 31);
            this.txtNumeroCollabo.MaxLength = 0;
            this.txtNumeroCollabo.Name = "txtNumeroCollabo";
            this.txtNumeroCollabo.ReadOnly = true;
            this.txtNumeroCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNumeroCollabo.Size = new System.Drawing.Size(91, 20);
            this.txtNumeroCollabo.TabIndex = 7;
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(394, 31);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(130, 20);
            this.Label4.TabIndex = 6;
            this.Label4.Text = "Numéro collaborateur";
            // 
            // txtNomCollabo
            // 
            this.txtNomCollabo.AcceptsReturn = true;
            this.txtNomCollabo.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomCollabo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomCollabo.Enabled = false;
            this.txtNomCollabo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomCollabo.Location = new System.Drawing.Point(139, 6);
            this.txtNomCollabo.MaxLength = 0;
            this.txtNomCollabo.Name = "txtNomCollabo";
            this.txtNomCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomCollabo.Size = new System.Drawing.Size(243, 20);
            this.txtNomCollabo.TabIndex = 1;
            // 
            // Label6
            // 
            this.Label6.BackColor = System.Drawing.SystemColors.Control;
            this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label6.Location = new System.Drawing.Point(8, 6);
            this.Label6.Name = "Label6";
            this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label6.Size = new System.Drawing.Size(125, 20);
            this.Label6.TabIndex = 0;
            this.Label6.Text = "Nom collaborateur";
            // 
            // txtCodeCollabo
            // 
            this.txtCodeCollabo.AcceptsReturn = true;
            this.txtCodeCollabo.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodeCollabo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCodeCollabo.Enabled = false;
            this.txtCodeCollabo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodeCollabo.Location = new System.Drawing.Point(531, 6);
            this.txtCodeCollabo.MaxLength = 0;
            this.txtCodeCollabo.Name = "txtCodeCollabo";
            this.txtCodeCollabo.ReadOnly = true;
            this.txtCodeCollabo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodeCollabo.Size = new System.Drawing.Size(91, 20);
            this.txtCodeCollabo.TabIndex = 3;
            // 
            // Label5
            // 
            this.Label5.BackColor = System.Drawing.SystemColors.Control;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Location = new System.Drawing.Point(394, 6);
            this.Label5.Name = "Label5";
            this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label5.Size = new System.Drawing.Size(50, 20);
            this.Label5.TabIndex = 2;
            this.Label5.Text = "Code";
            // 
            // tabQualification
            // 
            this.tabQualification.Controls.Add(this.grpDatasHistoQualification);
            this.tabQualification.Controls.Add(this.panelDatasEntiteQual);
            this.tabQualification.Location = new System.Drawing.Point(4, 22);
            this.tabQualification.Name = "tabQualification";
            this.tabQualification.Padding = new System.Windows.Forms.Padding(3);
            this.tabQualification.Size = new System.Drawing.Size(747, 673);
            this.tabQualification.TabIndex = 2;
            this.tabQualification.Text = "Qualification";
            this.tabQualification.UseVisualStyleBackColor = true;
            // 
            // grpDatasHistoQualification
            // 
            this.grpDatasHistoQualification.Controls.Add(this.panelDataHistoGridQual);
            this.grpDatasHistoQualification.Controls.Add(this.panelButtonDatasQual);
            this.grpDatasHistoQualification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDatasHistoQualification.Location = new System.Drawing.Point(3, 124);
            this.grpDatasHistoQualification.Name = "grpDatasHistoQualification";
            this.grpDatasHistoQualification.Size = new System.Drawing.Size(741, 546);
            this.grpDatasHistoQualification.TabIndex = 74;
            this.grpDatasHistoQualification.TabStop = false;
            this.grpDatasHistoQualification.Text = "Données historiques de la qualification";
            // 
            // panelDataHistoGridQual
            // 
            this.panelDataHistoGridQual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataHistoGridQual.Location = new System.Drawing.Point(33, 16);
            this.panelDataHistoGridQual.Name = "panelDataHistoGridQual";
            this.panelDataHistoGridQual.Size = new System.Drawing.Size(705, 527);
            this.panelDataHistoGridQual.TabIndex = 33;
            // 
            // panelButtonDatasQual
            // 
            this.panelButtonDatasQual.Controls.Add(this.cmdReafficherPeriodeHistoQual);
            this.panelButtonDatasQual.Controls.Add(this.cmdRazDatasHistoQualification);
            this.panelButtonDatasQual.Controls.Add(this.cmdSauverPeriodeHistoQual);
            this.panelButtonDatasQual.Controls.Add(this.cmdSupprPeriodeHistoQual);
            this.panelButtonDatasQual.Controls.Add(this.cmdAjoutPeriodeHistoQual);
            this.panelButtonDatasQual.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonDatasQual.Location = new System.Drawing.Point(3, 16);
            this.panelButtonDatasQual.Name = "panelButtonDatasQual";
            this.panelButtonDatasQual.Size = new System.Drawing.Size(30, 527);
            this.panelButtonDatasQual.TabIndex = 32;
            // 
            // cmdReafficherPeriodeHistoQual
            // 
            this.cmdReafficherPeriodeHistoQual.Image = (System.Drawing.Image)EnumResources.ReinialiserCalendar;
            this.cmdReafficherPeriodeHistoQual.Location = new System.Drawing.Point(4, 93);
            this.cmdReafficherPeriodeHistoQual.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReafficherPeriodeHistoQual.Name = "cmdReafficherPeriodeHistoQual";
            this.cmdReafficherPeriodeHistoQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReafficherPeriodeHistoQual.Size = new System.Drawing.Size(19, 19);
            this.cmdReafficherPeriodeHistoQual.TabIndex = 4;
            this.cmdReafficherPeriodeHistoQual.UseVisualStyleBackColor = true;
            // 
            // cmdRazDatasHistoQualification
            // 
            this.cmdRazDatasHistoQualification.Image = (System.Drawing.Image)EnumResources.SupprCroixRouge;
            this.cmdRazDatasHistoQualification.Location = new System.Drawing.Point(4, 71);
            this.cmdRazDatasHistoQualification.Name = "cmdRazDatasHistoQualification";
            this.cmdRazDatasHistoQualification.Size = new System.Drawing.Size(19, 19);
            this.cmdRazDatasHistoQualification.TabIndex = 3;
            this.cmdRazDatasHistoQualification.UseVisualStyleBackColor = true;
            // 
            // cmdSauverPeriodeHistoQual
            // 
            this.cmdSauverPeriodeHistoQual.Image = (System.Drawing.Image)EnumResources.save;
            this.cmdSauverPeriodeHistoQual.Location = new System.Drawing.Point(4, 50);
            this.cmdSauverPeriodeHistoQual.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSauverPeriodeHistoQual.Name = "cmdSauverPeriodeHistoQual";
            this.cmdSauverPeriodeHistoQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSauverPeriodeHistoQual.Size = new System.Drawing.Size(19, 19);
            this.cmdSauverPeriodeHistoQual.TabIndex = 2;
            this.cmdSauverPeriodeHistoQual.UseVisualStyleBackColor = true;
            // 
            // cmdSupprPeriodeHistoQual
            // 
            this.cmdSupprPeriodeHistoQual.Image = (System.Drawing.Image)EnumResources.Supprimer;
            this.cmdSupprPeriodeHistoQual.Location = new System.Drawing.Point(4, 28);
            this.cmdSupprPeriodeHistoQual.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSupprPeriodeHistoQual.Name = "cmdSupprPeriodeHistoQual";
            this.cmdSupprPeriodeHistoQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSupprPeriodeHistoQual.Size = new System.Drawing.Size(19, 19);
            this.cmdSupprPeriodeHistoQual.TabIndex = 1;
            this.cmdSupprPeriodeHistoQual.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutPeriodeHistoQual
            // 
            this.cmdAjoutPeriodeHistoQual.Image = (System.Drawing.Image)EnumResources.Ajouter;
            this.cmdAjoutPeriodeHistoQual.Location = new System.Drawing.Point(4, 6);
            this.cmdAjoutPeriodeHistoQual.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAjoutPeriodeHistoQual.Name = "cmdAjoutPeriodeHistoQual";
            this.cmdAjoutPeriodeHistoQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAjoutPeriodeHistoQual.Size = new System.Drawing.Size(19, 19);
            this.cmdAjoutPeriodeHistoQual.TabIndex = 0;
            this.cmdAjoutPeriodeHistoQual.UseVisualStyleBackColor = true;
            // 
            // panelDatasEntiteQual
            // 
            this.panelDatasEntiteQual.Controls.Add(this.txtCommentaireQualification);
            this.panelDatasEntiteQual.Controls.Add(this.Label12);
            this.panelDatasEntiteQual.Controls.Add(this.cmdChgtCodeQualification);
            this.panelDatasEntiteQual.Controls.Add(this.txtCodeQualification);
            this.panelDatasEntiteQual.Controls.Add(this.Label8);
            this.panelDatasEntiteQual.Controls.Add(this.txtNomQualification);
            this.panelDatasEntiteQual.Controls.Add(this.Label10);
            this.panelDatasEntiteQual.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDatasEntiteQual.Location = new System.Drawing.Point(3, 3);
            this.panelDatasEntiteQual.Name = "panelDatasEntiteQual";
            this.panelDatasEntiteQual.Size = new System.Drawing.Size(741, 121);
            this.panelDatasEntiteQual.TabIndex = 73;
            // 
            // txtCommentaireQualification
            // 
            this.txtCommentaireQualification.AcceptsReturn = true;
            this.txtCommentaireQualification.BackColor = System.Drawing.SystemColors.Window;
            this.txtCommentaireQualification.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCommentaireQualification.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCommentaireQualification.Location = new System.Drawing.Point(149, 39);
            this.txtCommentaireQualification.MaxLength = 0;
            this.txtCommentaireQualification.Multiline = true;
            this.txtCommentaireQualification.Name = "txtCommentaireQualification";
            this.txtCommentaireQualification.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCommentaireQualification.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCommentaireQualification.Size = new System.Drawing.Size(499, 72);
            this.txtCommentaireQualification.TabIndex = 6;
            // 
            // Label12
            // 
            this.Label12.BackColor = System.Drawing.SystemColors.Control;
            this.Label12.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label12.Location = new System.Drawing.Point(17, 42);
            this.Label12.Name = "Label12";
            this.Label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label12.Size = new System.Drawing.Size(100, 20);
            this.Label12.TabIndex = 5;
            this.Label12.Text = "Commentaire";
            // 
            // cmdChgtCodeQualification
            // 
            this.cmdChgtCodeQualification.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChgtCodeQualification.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChgtCodeQualification.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChgtCodeQualification.Location = new System.Drawing.Point(677, 13);
            this.cmdChgtCodeQualification.Name = "cmdChgtCodeQualification";
            this.cmdChgtCodeQualification.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChgtCodeQualification.Size = new System.Drawing.Size(28, 20);
            this.cmdChgtCodeQualification.TabIndex = 4;
            this.cmdChgtCodeQualification.Text = "...";
            this.cmdChgtCodeQualification.UseVisualStyleBackColor = false;
            // 
            // txtCodeQualification
            // 
            this.txtCodeQualification.AcceptsReturn = true;
            this.txtCodeQualification.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodeQualification.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCodeQualification.Enabled = false;
            this.txtCodeQualification.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodeQualification.Location = new System.Drawing.Point(495, 13);
            this.txtCodeQualification.MaxLength = 0;
            this.txtCodeQualification.Name = "txtCodeQualification";
            this.txtCodeQualification.ReadOnly = true;
            this.txtCodeQualification.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodeQualification.Size = new System.Drawing.Size(176, 20);
            this.txtCodeQualification.TabIndex = 3;
            // 
            // Label8
            // 
            this.Label8.BackColor = System.Drawing.SystemColors.Control;
            this.Label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Location = new System.Drawing.Point(439, 16);
            this.Label8.Name = "Label8";
            this.Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label8.Size = new System.Drawing.Size(50, 20);
            this.Label8.TabIndex = 2;
            this.Label8.Text = "Code";
            // 
            // txtNomQualification
            // 
            this.txtNomQualification.AcceptsReturn = true;
            this.txtNomQualification.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomQualification.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomQualification.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomQualification.Location = new System.Drawing.Point(149, 13);
            this.txtNomQualification.MaxLength = 0;
            this.txtNomQualification.Name = "txtNomQualification";
            this.txtNomQualification.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomQualification.Size = new System.Drawing.Size(261, 20);
            this.txtNomQualification.TabIndex = 1;
            // 
            // Label10
            // 
            this.Label10.BackColor = System.Drawing.SystemColors.Control;
            this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label10.Location = new System.Drawing.Point(17, 16);
            this.Label10.Name = "Label10";
            this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label10.Size = new System.Drawing.Size(126, 20);
            this.Label10.TabIndex = 0;
            this.Label10.Text = "Nom qualification";
            // 
            // tabPuissFiscaleVehic
            // 
            this.tabPuissFiscaleVehic.Controls.Add(this.grpDatasHistoPuissFiscaleVehic);
            this.tabPuissFiscaleVehic.Controls.Add(this.panelDatasEntitePuissFiscaleVehic);
            this.tabPuissFiscaleVehic.Location = new System.Drawing.Point(4, 22);
            this.tabPuissFiscaleVehic.Name = "tabPuissFiscaleVehic";
            this.tabPuissFiscaleVehic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPuissFiscaleVehic.Size = new System.Drawing.Size(747, 673);
            this.tabPuissFiscaleVehic.TabIndex = 3;
            this.tabPuissFiscaleVehic.Text = "Puissance fiscale véhicule";
            this.tabPuissFiscaleVehic.UseVisualStyleBackColor = true;
            // 
            // grpDatasHistoPuissFiscaleVehic
            // 
            this.grpDatasHistoPuissFiscaleVehic.Controls.Add(this.panelDataHistoGridPuissFiscaleVehic);
            this.grpDatasHistoPuissFiscaleVehic.Controls.Add(this.panelButtonDatasPuissFiscaleVehic);
            this.grpDatasHistoPuissFiscaleVehic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDatasHistoPuissFiscaleVehic.Location = new System.Drawing.Point(3, 124);
            this.grpDatasHistoPuissFiscaleVehic.Name = "grpDatasHistoPuissFiscaleVehic";
            this.grpDatasHistoPuissFiscaleVehic.Size = new System.Drawing.Size(741, 546);
            this.grpDatasHistoPuissFiscaleVehic.TabIndex = 0;
            this.grpDatasHistoPuissFiscaleVehic.TabStop = false;
            this.grpDatasHistoPuissFiscaleVehic.Text = "Données historiques de la puissance fiscale";
            // 
            // panelDataHistoGridPuissFiscaleVehic
            // 
            this.panelDataHistoGridPuissFiscaleVehic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataHistoGridPuissFiscaleVehic.Location = new System.Drawing.Point(33, 16);
            this.panelDataHistoGridPuissFiscaleVehic.Name = "panelDataHistoGridPuissFiscaleVehic";
            this.panelDataHistoGridPuissFiscaleVehic.Size = new System.Drawing.Size(705, 527);
            this.panelDataHistoGridPuissFiscaleVehic.TabIndex = 1;
            // 
            // panelButtonDatasPuissFiscaleVehic
            // 
            this.panelButtonDatasPuissFiscaleVehic.Controls.Add(this.cmdReafficherPeriodeHistoPuissFiscaleVehic);
            this.panelButtonDatasPuissFiscaleVehic.Controls.Add(this.cmdRazDatasHistoPuissFiscVehic);
            this.panelButtonDatasPuissFiscaleVehic.Controls.Add(this.cmdSauverPeriodeHistoPuissFiscaleVehic);
            this.panelButtonDatasPuissFiscaleVehic.Controls.Add(this.cmdSupprPeriodeHistoPuissFiscaleVehic);
            this.panelButtonDatasPuissFiscaleVehic.Controls.Add(this.cmdAjoutPeriodeHistoPuissFiscaleVehic);
            this.panelButtonDatasPuissFiscaleVehic.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonDatasPuissFiscaleVehic.Location = new System.Drawing.Point(3, 16);
            this.panelButtonDatasPuissFiscaleVehic.Name = "panelButtonDatasPuissFiscaleVehic";
            this.panelButtonDatasPuissFiscaleVehic.Size = new System.Drawing.Size(30, 527);
            this.panelButtonDatasPuissFiscaleVehic.TabIndex = 0;
            // 
            // cmdReafficherPeriodeHistoPuissFiscaleVehic
            // 
            this.cmdReafficherPeriodeHistoPuissFiscaleVehic.Image = (System.Drawing.Image)EnumResources.ReinialiserCalendar;
            this.cmdReafficherPeriodeHistoPuissFiscaleVehic.Location = new System.Drawing.Point(4, 93);
            this.cmdReafficherPeriodeHistoPuissFiscaleVehic.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReafficherPeriodeHistoPuissFiscaleVehic.Name = "cmdReafficherPeriodeHistoPuissFiscaleVehic";
            this.cmdReafficherPeriodeHistoPuissFiscaleVehic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReafficherPeriodeHistoPuissFiscaleVehic.Size = new System.Drawing.Size(19, 19);
            this.cmdReafficherPeriodeHistoPuissFiscaleVehic.TabIndex = 4;
            this.cmdReafficherPeriodeHistoPuissFiscaleVehic.UseVisualStyleBackColor = true;
            // 
            // cmdRazDatasHistoPuissFiscVehic
            // 
            this.cmdRazDatasHistoPuissFiscVehic.Image = (System.Drawing.Image)EnumResources.SupprCroixRouge;
            this.cmdRazDatasHistoPuissFiscVehic.Location = new System.Drawing.Point(4, 71);
            this.cmdRazDatasHistoPuissFiscVehic.Name = "cmdRazDatasHistoPuissFiscVehic";
            this.cmdRazDatasHistoPuissFiscVehic.Size = new System.Drawing.Size(19, 19);
            this.cmdRazDatasHistoPuissFiscVehic.TabIndex = 3;
            this.cmdRazDatasHistoPuissFiscVehic.UseVisualStyleBackColor = true;
            // 
            // cmdSauverPeriodeHistoPuissFiscaleVehic
            // 
            this.cmdSauverPeriodeHistoPuissFiscaleVehic.Image = (System.Drawing.Image)EnumResources.save;
            this.cmdSauverPeriodeHistoPuissFiscaleVehic.Location = new System.Drawing.Point(4, 50);
            this.cmdSauverPeriodeHistoPuissFiscaleVehic.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSauverPeriodeHistoPuissFiscaleVehic.Name = "cmdSauverPeriodeHistoPuissFiscaleVehic";
            this.cmdSauverPeriodeHistoPuissFiscaleVehic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSauverPeriodeHistoPuissFiscaleVehic.Size = new System.Drawing.Size(19, 19);
            this.cmdSauverPeriodeHistoPuissFiscaleVehic.TabIndex = 2;
            this.cmdSauverPeriodeHistoPuissFiscaleVehic.UseVisualStyleBackColor = true;
            // 
            // cmdSupprPeriodeHistoPuissFiscaleVehic
            // 
            this.cmdSupprPeriodeHistoPuissFiscaleVehic.Image = (System.Drawing.Image)EnumResources.Supprimer;
            this.cmdSupprPeriodeHistoPuissFiscaleVehic.Location = new System.Drawing.Point(4, 28);
            this.cmdSupprPeriodeHistoPuissFiscaleVehic.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSupprPeriodeHistoPuissFiscaleVehic.Name = "cmdSupprPeriodeHistoPuissFiscaleVehic";
            this.cmdSupprPeriodeHistoPuissFiscaleVehic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSupprPeriodeHistoPuissFiscaleVehic.Size = new System.Drawing.Size(19, 19);
            this.cmdSupprPeriodeHistoPuissFiscaleVehic.TabIndex = 1;
            this.cmdSupprPeriodeHistoPuissFiscaleVehic.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutPeriodeHistoPuissFiscaleVehic
            // 
            this.cmdAjoutPeriodeHistoPuissFiscaleVehic.Image = (System.Drawing.Image)EnumResources.Ajouter;
            this.cmdAjoutPeriodeHistoPuissFiscaleVehic.Location = new System.Drawing.Point(4, 6);
            this.cmdAjoutPeriodeHistoPuissFiscaleVehic.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdAjoutPeriodeHistoPuissFiscaleVehic.Name = "cmdAjoutPeriodeHistoPuissFiscaleVehic";
            this.cmdAjoutPeriodeHistoPuissFiscaleVehic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAjoutPeriodeHistoPuissFiscaleVehic.Size = new System.Drawing.Size(19, 19);
            this.cmdAjoutPeriodeHistoPuissFiscaleVehic.TabIndex = 0;
            this.cmdAjoutPeriodeHistoPuissFiscaleVehic.UseVisualStyleBackColor = true;
            // 
            // panelDatasEntitePuissFiscaleVehic
            // 
            this.panelDatasEntitePuissFiscaleVehic.Controls.Add(this.cmdAideTxtNomPuissFiscaleVehic);
            this.panelDatasEntitePuissFiscaleVehic.Controls.Add(this.txtCommentairePuissFiscaleVehic);
            this.panelDatasEntitePuissFiscaleVehic.Controls.Add(this.Label13);
            this.panelDatasEntitePuissFiscaleVehic.Controls.Add(this.cmdChgtCodePuissFiscaleVehic);
            this.panelDatasEntitePuissFiscaleVehic.Controls.Add(this.txtCodePuissFiscaleVehic);
            this.panelDatasEntitePuissFiscaleVehic.Controls.Add(this.Label9);
            this.panelDatasEntitePuissFiscaleVehic.Controls.Add(this.txtNomPuissFiscaleVehic);
            this.panelDatasEntitePuissFiscaleVehic.Controls.Add(this.Label11);
            this.panelDatasEntitePuissFiscaleVehic.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDatasEntitePuissFiscaleVehic.Location = new System.Drawing.Point(3, 3);
            this.panelDatasEntitePuissFiscaleVehic.Name = "panelDatasEntitePuissFiscaleVehic";
            this.panelDatasEntitePuissFiscaleVehic.Size = new System.Drawing.Size(741, 121);
            this.panelDatasEntitePuissFiscaleVehic.TabIndex = 74;
            // 
            // cmdAideTxtNomPuissFiscaleVehic
            // 
            this.cmdAideTxtNomPuissFiscaleVehic.Location = new System.Drawing.Point(397, 13);
            this.cmdAideTxtNomPuissFiscaleVehic.Name = "cmdAideTxtNomPuissFiscaleVehic";
            this.cmdAideTxtNomPuissFiscaleVehic.Size = new System.Drawing.Size(19, 19);
            this.cmdAideTxtNomPuissFiscaleVehic.TabIndex = 2;
            this.cmdAideTxtNomPuissFiscaleVehic.Text = "?";
            this.cmdAideTxtNomPuissFiscaleVehic.UseVisualStyleBackColor = true;
            // 
            // txtCommentairePuissFiscaleVehic
            // 
            this.txtCommentairePuissFiscaleVehic.AcceptsReturn = true;
            this.txtCommentairePuissFiscaleVehic.BackColor = System.Drawing.SystemColors.Window;
            this.txtCommentairePuissFiscaleVehic.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCommentairePuissFiscaleVehic.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCommentairePuissFiscaleVehic.Location = new System.Drawing.Point(149, 39);
            this.txtCommentairePuissFiscaleVehic.MaxLength = 0;
            this.txtCommentairePuissFiscaleVehic.Multiline = true;
            this.txtCommentairePuissFiscaleVehic.Name = "txtCommentairePuissFiscaleVehic";
            this.txtCommentairePuissFiscaleVehic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCommentairePuissFiscaleVehic.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCommentairePuissFiscaleVehic.Size = new System.Drawing.Size(499, 72);
            this.txtCommentairePuissFiscaleVehic.TabIndex = 7;
            // 
            // Label13
            // 
            this.Label13.BackColor = System.Drawing.SystemColors.Control;
            this.Label13.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label13.Location = new System.Drawing.Point(17, 42);
            this.Label13.Name = "Label13";
            this.Label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label13.Size = new System.Drawing.Size(100, 20);
            this.Label13.TabIndex = 6;
            this.Label13.Text = "Commentaire";
            // 
            // cmdChgtCodePuissFiscaleVehic
            // 
            this.cmdChgtCodePuissFiscaleVehic.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChgtCodePuissFiscaleVehic.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChgtCodePuissFiscaleVehic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChgtCodePuissFiscaleVehic.Location = new System.Drawing.Point(676, 13);
            this.cmdChgtCodePuissFiscaleVehic.Name = "cmdChgtCodePuissFiscaleVehic";
            this.cmdChgtCodePuissFiscaleVehic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChgtCodePuissFiscaleVehic.Size = new System.Drawing.Size(28, 20);
            this.cmdChgtCodePuissFiscaleVehic.TabIndex = 5;
            this.cmdChgtCodePuissFiscaleVehic.Text = "...";
            this.cmdChgtCodePuissFiscaleVehic.UseVisualStyleBackColor = false;
            // 
            // txtCodePuissFiscaleVehic
            // 
            this.txtCodePuissFiscaleVehic.AcceptsReturn = true;
            this.txtCodePuissFiscaleVehic.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodePuissFiscaleVehic.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCodePuissFiscaleVehic.Enabled = false;
            this.txtCodePuissFiscaleVehic.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodePuissFiscaleVehic.Location = new System.Drawing.Point(494, 13);
            this.txtCodePuissFiscaleVehic.MaxLength = 0;
            this.txtCodePuissFiscaleVehic.Name = "txtCodePuissFiscaleVehic";
            this.txtCodePuissFiscaleVehic.ReadOnly = true;
            this.txtCodePuissFiscaleVehic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCodePuissFiscaleVehic.Size = new System.Drawing.Size(176, 20);
            this.txtCodePuissFiscaleVehic.TabIndex = 4;
            // 
            // Label9
            // 
            this.Label9.BackColor = System.Drawing.SystemColors.Control;
            this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label9.Location = new System.Drawing.Point(438, 16);
            this.Label9.Name = "Label9";
            this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label9.Size = new System.Drawing.Size(50, 20);
            this.Label9.TabIndex = 3;
            this.Label9.Text = "Code";
            // 
            // txtNomPuissFiscaleVehic
            // 
            this.txtNomPuissFiscaleVehic.AcceptsReturn = true;
            this.txtNomPuissFiscaleVehic.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomPuissFiscaleVehic.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomPuissFiscaleVehic.Enabled = false;
            this.txtNomPuissFiscaleVehic.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomPuissFiscaleVehic.Location = new System.Drawing.Point(149, 13);
            this.txtNomPuissFiscaleVehic.MaxLength = 0;
            this.txtNomPuissFiscaleVehic.Name = "txtNomPuissFiscaleVehic";
            this.txtNomPuissFiscaleVehic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomPuissFiscaleVehic.Size = new System.Drawing.Size(242, 20);
            this.txtNomPuissFiscaleVehic.TabIndex = 1;
            // 
            // Label11
            // 
            this.Label11.BackColor = System.Drawing.SystemColors.Control;
            this.Label11.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label11.Location = new System.Drawing.Point(17, 16);
            this.Label11.Name = "Label11";
            this.Label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label11.Size = new System.Drawing.Size(126, 20);
            this.Label11.TabIndex = 0;
            this.Label11.Text = "Puissance fiscale";
            // 
            // tabEntite02
            // 
            this.tabEntite02.Controls.Add(this.panelGridOrdreRegle);
            this.tabEntite02.Controls.Add(this.panlButtonMajOrdreRegle);
            this.tabEntite02.Controls.Add(this.panelButtonsOrdreRegle);
            this.tabEntite02.Location = new System.Drawing.Point(4, 22);
            this.tabEntite02.Name = "tabEntite02";
            this.tabEntite02.Padding = new System.Windows.Forms.Padding(3);
            this.tabEntite02.Size = new System.Drawing.Size(747, 673);
            this.tabEntite02.TabIndex = 4;
            this.tabEntite02.Text = "Ordre règles";
            this.tabEntite02.UseVisualStyleBackColor = true;
            // 
            // panelGridOrdreRegle
            // 
            this.panelGridOrdreRegle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridOrdreRegle.Location = new System.Drawing.Point(33, 72);
            this.panelGridOrdreRegle.Name = "panelGridOrdreRegle";
            this.panelGridOrdreRegle.Size = new System.Drawing.Size(711, 598);
            this.panelGridOrdreRegle.TabIndex = 35;
            // 
            // panlButtonMajOrdreRegle
            // 
            this.panlButtonMajOrdreRegle.Controls.Add(this.Label15);
            this.panlButtonMajOrdreRegle.Controls.Add(this.cmdMajOrdreRegle);
            this.panlButtonMajOrdreRegle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panlButtonMajOrdreRegle.Location = new System.Drawing.Point(33, 3);
            this.panlButtonMajOrdreRegle.Name = "panlButtonMajOrdreRegle";
            this.panlButtonMajOrdreRegle.Size = new System.Drawing.Size(711, 69);
            this.panlButtonMajOrdreRegle.TabIndex = 36;
            // 
            // Label15
            // 
            this.Label15.BackColor = System.Drawing.SystemColors.Control;
            this.Label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label15.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label15.Location = new System.Drawing.Point(208, 9);
            this.Label15.Name = "Label15";
            this.Label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label15.Size = new System.Drawing.Size(489, 47);
            this.Label15.TabIndex = 8;
            this.Label15.Text = c.GetString("Label15.Text");
            // 
            // cmdMajOrdreRegle
            // 
            this.cmdMajOrdreRegle.Location = new System.Drawing.Point(21, 13);
            this.cmdMajOrdreRegle.Name = "cmdMajOrdreRegle";
            this.cmdMajOrdreRegle.Size = new System.Drawing.Size(170, 35);
            this.cmdMajOrdreRegle.TabIndex = 0;
            this.cmdMajOrdreRegle.Text = "Mettre à jour les missions";
            this.cmdMajOrdreRegle.UseVisualStyleBackColor = true;
            // 
            // panelButtonsOrdreRegle
            // 
            this.panelButtonsOrdreRegle.Controls.Add(this.cmdReafficherOrdreRegle);
            this.panelButtonsOrdreRegle.Controls.Add(this.cmdSauverOrdreRegle);
            this.panelButtonsOrdreRegle.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonsOrdreRegle.Location = new System.Drawing.Point(3, 3);
            this.panelButtonsOrdreRegle.Name = "panelButtonsOrdreRegle";
            this.panelButtonsOrdreRegle.Size = new System.Drawing.Size(30, 667);
            this.panelButtonsOrdreRegle.TabIndex = 34;
            // 
            // cmdReafficherOrdreRegle
            // 
            this.cmdReafficherOrdreRegle.Image = (System.Drawing.Image)EnumResources.ReinialiserCalendar;
            this.cmdReafficherOrdreRegle.Location = new System.Drawing.Point(4, 72);
            this.cmdReafficherOrdreRegle.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdReafficherOrdreRegle.Name = "cmdReafficherOrdreRegle";
            this.cmdReafficherOrdreRegle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReafficherOrdreRegle.Size = new System.Drawing.Size(19, 19);
            this.cmdReafficherOrdreRegle.TabIndex = 32;
            this.cmdReafficherOrdreRegle.UseVisualStyleBackColor = true;
            // 
            // cmdSauverOrdreRegle
            // 
            this.cmdSauverOrdreRegle.Image = (System.Drawing.Image)EnumResources.save;
            this.cmdSauverOrdreRegle.Location = new System.Drawing.Point(4, 50);
            this.cmdSauverOrdreRegle.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdSauverOrdreRegle.Name = "cmdSauverOrdreRegle";
            this.cmdSauverOrdreRegle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSauverOrdreRegle.Size = new System.Drawing.Size(19, 19);
            this.cmdSauverOrdreRegle.TabIndex = 31;
            this.cmdSauverOrdreRegle.UseVisualStyleBackColor = true;
            // 
            // splitContainer001
            // 
            this.splitContainer001.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer001.Location = new System.Drawing.Point(0, 24);
            this.splitContainer001.Name = "splitContainer001";
            // 
            // splitContainer001.Panel1
            // 
            this.splitContainer001.Panel1.Controls.Add(this.trvEntCol);
            // 
            // splitContainer001.Panel2
            // 
            this.splitContainer001.Panel2.Controls.Add(this.onglet01);
            this.splitContainer001.Size = new System.Drawing.Size(992, 699);
            this.splitContainer001.SplitterDistance = 233;
            this.splitContainer001.TabIndex = 5;
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem,
            this.ParamètresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(992, 24);
            this.MenuStrip1.TabIndex = 0;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FichierToolStripMenuItem
            // 
            this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.FichierToolStripMenuItem.Text = "Fichier";
            // 
            // mnuFermerToolStripMenuItem
            // 
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.mnuFermerToolStripMenuItem.Text = "Fermer";
            // 
            // TraitementsToolStripMenuItem
            // 
            this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddQualificationToolStripMenuItem,
            this.mnuAjouterUnePuissanceFiscaleToolStripMenuItem,
            this.mnuGererSitesGeoToolStripMenuItem,
            this.mnuReafficherDonneesToolStripMenuItem});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuAddQualificationToolStripMenuItem
            // 
            this.mnuAddQualificationToolStripMenuItem.Name = "mnuAddQualificationToolStripMenuItem";
            this.mnuAddQualificationToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.mnuAddQualificationToolStripMenuItem.Text = "Ajouter une qualification";
            // 
            // mnuAjouterUnePuissanceFiscaleToolStripMenuItem
            // 
            this.mnuAjouterUnePuissanceFiscaleToolStripMenuItem.Name = "mnuAjouterUnePuissanceFiscaleToolStripMenuItem";
            this.mnuAjouterUnePuissanceFiscaleToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.mnuAjouterUnePuissanceFiscaleToolStripMenuItem.Text = "Ajouter une puissance fiscale";
            // 
            // mnuGererSitesGeoToolStripMenuItem
            // 
            this.mnuGererSitesGeoToolStripMenuItem.Name = "mnuGererSitesGeoToolStripMenuItem";
            this.mnuGererSitesGeoToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.mnuGererSitesGeoToolStripMenuItem.Text = "Gérer les sites géographiques";
            // 
            // mnuReafficherDonneesToolStripMenuItem
            // 
            this.mnuReafficherDonneesToolStripMenuItem.Name = "mnuReafficherDonneesToolStripMenuItem";
            this.mnuReafficherDonneesToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.mnuReafficherDonneesToolStripMenuItem.Text = "Réafficher les données";
            // 
            // ParamètresToolStripMenuItem
            // 
            this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem});
            this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            this.ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.ParamètresToolStripMenuItem.Text = "Paramètres";
            // 
            // mnuChoixDesCouleursToolStripMenuItem
            // 
            this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            // 
            // FrmDatasHistoEntCol01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 723);
            this.Controls.Add(this.splitContainer001);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmDatasHistoEntCol01";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Données historiques entité - collaborateur";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.onglet01.ResumeLayout(false);
            this.tabEntite01.ResumeLayout(false);
            this.grpDatasHistoEntite.ResumeLayout(false);
            this.panelButtonDatasEntite.ResumeLayout(false);
            this.panelDatasEntite.ResumeLayout(false);
            this.panelDatasEntite.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.tabCollabo.ResumeLayout(false);
            this.grpDatasHistoCollabo.ResumeLayout(false);
            this.panelButtonHistoCollabos.ResumeLayout(false);
            this.panelDonneesCollabo.ResumeLayout(false);
            this.panelDonneesCollabo.PerformLayout();
            this.tabQualification.ResumeLayout(false);
            this.grpDatasHistoQualification.ResumeLayout(false);
            this.panelButtonDatasQual.ResumeLayout(false);
            this.panelDatasEntiteQual.ResumeLayout(false);
            this.panelDatasEntiteQual.PerformLayout();
            this.tabPuissFiscaleVehic.ResumeLayout(false);
            this.grpDatasHistoPuissFiscaleVehic.ResumeLayout(false);
            this.panelButtonDatasPuissFiscaleVehic.ResumeLayout(false);
            this.panelDatasEntitePuissFiscaleVehic.ResumeLayout(false);
            this.panelDatasEntitePuissFiscaleVehic.PerformLayout();
            this.tabEntite02.ResumeLayout(false);
            this.panlButtonMajOrdreRegle.ResumeLayout(false);
            this.panelButtonsOrdreRegle.ResumeLayout(false);
            this.splitContainer001.Panel1.ResumeLayout(false);
            this.splitContainer001.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer001)).EndInit();
            this.splitContainer001.ResumeLayout(false);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
