namespace BillingDAO.Forms
{
	partial class FrmGestionClasses01
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGestionClasses01));
			this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
			this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ConfigurerLesRepertoiresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SynchroniserLaBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSynchroSqlAvecLaBaseMdbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSynchroMdbAvecLaBaseSQLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAppliquerUnFiltreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPatchDevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPatchParcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPatchClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPatchPlusUnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CopierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopierDevVersVersionParcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopierDevVersVersionClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopierDevVersVersionPlusUnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuCopierVersionParcVersDevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopierVersionClientVersDevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopierVersionPlusUnVersDevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuCopierVersionClientVersParcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopierParcVersVersionClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SauverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSauverVersionParcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSauverVersionClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSauverVersionPlusUnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ImprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuContenuDuPatchVersionDevToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuContenuDuPatchVersionPlusUnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuContenuDuPatchParcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuContenuDuPatchClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSauverVersionPlusCopierDevUnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuJournalDesTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEmplacementDesDonneesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.grpListeClassesFichiers = new System.Windows.Forms.GroupBox();
			this.panelDataGridClasses = new System.Windows.Forms.Panel();
			this.panelBoutonsDataGrid = new System.Windows.Forms.Panel();
			this.cmdOuvrirFichierSource = new System.Windows.Forms.Button();
			this.cmdAjoutListeClassesFichiers = new System.Windows.Forms.Button();
			this.cmdSupprListeClassesFichiers = new System.Windows.Forms.Button();
			this.panelDescrClasseAppli = new System.Windows.Forms.Panel();
			this.grpCopieTestDate = new System.Windows.Forms.GroupBox();
			this.chkClaCopyDevVersVersionParcSansTestDate = new System.Windows.Forms.CheckBox();
			this.chkClaCopyPathFileVersVersionParcSansTestDate = new System.Windows.Forms.CheckBox();
			this.chkClaCopyPathFileVersVersionClientSansTestDate = new System.Windows.Forms.CheckBox();
			this.chkClaCopyDevVersVersionClientSansTestDate = new System.Windows.Forms.CheckBox();
			this.chkClaCopyDevVersVersionPlusUnSansTestDate = new System.Windows.Forms.CheckBox();
			this.chkClaCopyPathFileVersVersionPlusUnSansTestDate = new System.Windows.Forms.CheckBox();
			this.txtClaRangClassement = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.grpSauvegardePlusUn = new System.Windows.Forms.GroupBox();
			this.chkClaSauverVersionParc = new System.Windows.Forms.CheckBox();
			this.chkClaSauverVersionClient = new System.Windows.Forms.CheckBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtClaDestinationSauvegarde = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.chkClaSauverVersionPlusUn = new System.Windows.Forms.CheckBox();
			this.chkClaCopyFileToAnotherFile = new System.Windows.Forms.CheckBox();
			this.grpApplication = new System.Windows.Forms.GroupBox();
			this.chkClaAppliGI1 = new System.Windows.Forms.CheckBox();
			this.chkClaAppliEE = new System.Windows.Forms.CheckBox();
			this.chkClaAppliPaye = new System.Windows.Forms.CheckBox();
			this.chkClaAppliCompta = new System.Windows.Forms.CheckBox();
			this.chkClaAppliInstallSqlServer = new System.Windows.Forms.CheckBox();
			this.chkClaAppliGestCont = new System.Windows.Forms.CheckBox();
			this.chkClaAppliDecisionnel = new System.Windows.Forms.CheckBox();
			this.chkClaAppliAdminSite = new System.Windows.Forms.CheckBox();
			this.chkClaAppliPRIBERELCal = new System.Windows.Forms.CheckBox();
			this.chkClaAppliGestCab = new System.Windows.Forms.CheckBox();
			this.chkClaAppliCommun = new System.Windows.Forms.CheckBox();
			this.chkClaAppliDossier = new System.Windows.Forms.CheckBox();
			this.txtClaCategorieClassFile = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.chkClaClasseCoala = new System.Windows.Forms.CheckBox();
			this.grpChkCopie = new System.Windows.Forms.GroupBox();
			this.chkClaCopierDevVersVersionParc = new System.Windows.Forms.CheckBox();
			this.chkClaCopierPathFileVersParc = new System.Windows.Forms.CheckBox();
			this.chkClaCopierVersionParcVersDev = new System.Windows.Forms.CheckBox();
			this.chkClaCopierPathFileVersClient = new System.Windows.Forms.CheckBox();
			this.chkClaCopierVersionPlusUnVersDev = new System.Windows.Forms.CheckBox();
			this.chkClaRechInSubDirectories = new System.Windows.Forms.CheckBox();
			this.chkClaCopierPathFileVersPlusUn = new System.Windows.Forms.CheckBox();
			this.chkClaCopierParcVersVersionClient = new System.Windows.Forms.CheckBox();
			this.chkClaCopierVersionClientVersParc = new System.Windows.Forms.CheckBox();
			this.chkClaSupprimerAvantCopie = new System.Windows.Forms.CheckBox();
			this.chkClaCopierDevVersVersionClient = new System.Windows.Forms.CheckBox();
			this.chkClaCopierVersionClientVersDev = new System.Windows.Forms.CheckBox();
			this.chkClaCopierDevVersVersionPlusUn = new System.Windows.Forms.CheckBox();
			this.grpChkPatch = new System.Windows.Forms.GroupBox();
			this.chkClaInclureDansPatchClient = new System.Windows.Forms.CheckBox();
			this.chkClaPatchClientSansTestDate = new System.Windows.Forms.CheckBox();
			this.chkClaPatchClientSetDateHourNow = new System.Windows.Forms.CheckBox();
			this.chkClaPatchParcSetDateHourNow = new System.Windows.Forms.CheckBox();
			this.chkClaPatchParcSansTestDate = new System.Windows.Forms.CheckBox();
			this.chkClaInclureDansPatchParc = new System.Windows.Forms.CheckBox();
			this.chkClaPatchDevSetDateHourNow = new System.Windows.Forms.CheckBox();
			this.chkClaPatchPlusUnSetDateHourNow = new System.Windows.Forms.CheckBox();
			this.chkClaPatchPlusUnSansTestDate = new System.Windows.Forms.CheckBox();
			this.chkClaPatchDevSansTestDate = new System.Windows.Forms.CheckBox();
			this.chkClaInclureDansPatchDev = new System.Windows.Forms.CheckBox();
			this.chkClaInclureDansPatchPlusUn = new System.Windows.Forms.CheckBox();
			this.grpLocalisation = new System.Windows.Forms.GroupBox();
			this.chkClaVersionParc = new System.Windows.Forms.CheckBox();
			this.chkClaVersionDev = new System.Windows.Forms.CheckBox();
			this.chkClaVersionClient = new System.Windows.Forms.CheckBox();
			this.chkClaVersionPlusUn = new System.Windows.Forms.CheckBox();
			this.txtClaRepertoireClassFile = new System.Windows.Forms.TextBox();
			this.lblTypeActivite = new System.Windows.Forms.Label();
			this.txtClaNomClassFile = new System.Windows.Forms.TextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.txtClaCodeClassFile = new System.Windows.Forms.TextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.panelLblCompteurAndChkDown = new System.Windows.Forms.Panel();
			this.lblCompteur01 = new System.Windows.Forms.Label();
			this.chkExclureSupprimerFilesTar = new System.Windows.Forms.CheckBox();
			this.chkCopyOnlyFilesModifiedRecently = new System.Windows.Forms.CheckBox();
			this.chkEcraserFilesMoreRecently = new System.Windows.Forms.CheckBox();
			this.chkTraitementSansCopieFichiers = new System.Windows.Forms.CheckBox();
			this.chkAfficherLesFichiersRepertoiresCopies = new System.Windows.Forms.CheckBox();
			this.panelDescrClaAndLblCompteur = new System.Windows.Forms.Panel();
			this.chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml = new System.Windows.Forms.CheckBox();
			this.MenuStrip1.SuspendLayout();
			this.grpListeClassesFichiers.SuspendLayout();
			this.panelBoutonsDataGrid.SuspendLayout();
			this.panelDescrClasseAppli.SuspendLayout();
			this.grpCopieTestDate.SuspendLayout();
			this.grpSauvegardePlusUn.SuspendLayout();
			this.grpApplication.SuspendLayout();
			this.grpChkCopie.SuspendLayout();
			this.grpChkPatch.SuspendLayout();
			this.grpLocalisation.SuspendLayout();
			this.panelLblCompteurAndChkDown.SuspendLayout();
			this.panelDescrClaAndLblCompteur.SuspendLayout();
			this.SuspendLayout();
			// 
			// MenuStrip1
			// 
			this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FichierToolStripMenuItem,
			this.TraitementsToolStripMenuItem,
			this.AideToolStripMenuItem});
			this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
			this.MenuStrip1.Name = "MenuStrip1";
			this.MenuStrip1.Size = new System.Drawing.Size(1192, 24);
			this.MenuStrip1.TabIndex = 0;
			this.MenuStrip1.Text = "MenuStrip1";
			// 
			// FichierToolStripMenuItem
			// 
			this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ConfigurerLesRepertoiresToolStripMenuItem,
			this.FermerToolStripMenuItem});
			this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
			this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
			this.FichierToolStripMenuItem.Text = "Fichier";
			// 
			// ConfigurerLesRepertoiresToolStripMenuItem
			// 
			this.ConfigurerLesRepertoiresToolStripMenuItem.Name = "ConfigurerLesRepertoiresToolStripMenuItem";
			this.ConfigurerLesRepertoiresToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.ConfigurerLesRepertoiresToolStripMenuItem.Text = "Configurer les répertoires";
			// 
			// FermerToolStripMenuItem
			// 
			this.FermerToolStripMenuItem.Name = "FermerToolStripMenuItem";
			this.FermerToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
			this.FermerToolStripMenuItem.Text = "Fermer";
			// 
			// TraitementsToolStripMenuItem
			// 
			this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.SynchroniserLaBaseToolStripMenuItem,
			this.mnuAppliquerUnFiltreToolStripMenuItem,
			this.mnuPatchToolStripMenuItem,
			this.CopierToolStripMenuItem,
			this.SauverToolStripMenuItem,
			this.ImprimerToolStripMenuItem,
			this.mnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem,
			this.mnuSauverVersionPlusCopierDevUnToolStripMenuItem,
			this.mnuJournalDesTraitementsToolStripMenuItem,
			this.mnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem});
			this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
			this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
			this.TraitementsToolStripMenuItem.Text = "Traitements";
			// 
			// SynchroniserLaBaseToolStripMenuItem
			// 
			this.SynchroniserLaBaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuSynchroSqlAvecLaBaseMdbToolStripMenuItem,
			this.mnuSynchroMdbAvecLaBaseSQLToolStripMenuItem});
			this.SynchroniserLaBaseToolStripMenuItem.Name = "SynchroniserLaBaseToolStripMenuItem";
			this.SynchroniserLaBaseToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.SynchroniserLaBaseToolStripMenuItem.Text = "Synchroniser la base...";
			// 
			// mnuSynchroSqlAvecLaBaseMdbToolStripMenuItem
			// 
			this.mnuSynchroSqlAvecLaBaseMdbToolStripMenuItem.Name = "mnuSynchroSqlAvecLaBaseMdbToolStripMenuItem";
			this.mnuSynchroSqlAvecLaBaseMdbToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.mnuSynchroSqlAvecLaBaseMdbToolStripMenuItem.Text = "SQL avec la base Mdb";
			// 
			// mnuSynchroMdbAvecLaBaseSQLToolStripMenuItem
			// 
			this.mnuSynchroMdbAvecLaBaseSQLToolStripMenuItem.Name = "mnuSynchroMdbAvecLaBaseSQLToolStripMenuItem";
			this.mnuSynchroMdbAvecLaBaseSQLToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.mnuSynchroMdbAvecLaBaseSQLToolStripMenuItem.Text = "Mdb avec la base SQL";
			// 
			// mnuAppliquerUnFiltreToolStripMenuItem
			// 
			this.mnuAppliquerUnFiltreToolStripMenuItem.Name = "mnuAppliquerUnFiltreToolStripMenuItem";
			this.mnuAppliquerUnFiltreToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.mnuAppliquerUnFiltreToolStripMenuItem.Text = "Appliquer un filtre sur les données affichées";
			// 
			// mnuPatchToolStripMenuItem
			// 
			this.mnuPatchToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuPatchDevToolStripMenuItem,
			this.mnuPatchParcToolStripMenuItem,
			this.mnuPatchClientToolStripMenuItem,
			this.mnuPatchPlusUnToolStripMenuItem});
			this.mnuPatchToolStripMenuItem.Name = "mnuPatchToolStripMenuItem";
			this.mnuPatchToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.mnuPatchToolStripMenuItem.Text = "Faire un patch";
			// 
			// mnuPatchDevToolStripMenuItem
			// 
			this.mnuPatchDevToolStripMenuItem.Name = "mnuPatchDevToolStripMenuItem";
			this.mnuPatchDevToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.mnuPatchDevToolStripMenuItem.Text = "Version dev";
			// 
			// mnuPatchParcToolStripMenuItem
			// 
			this.mnuPatchParcToolStripMenuItem.Name = "mnuPatchParcToolStripMenuItem";
			this.mnuPatchParcToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.mnuPatchParcToolStripMenuItem.Text = "Version parc";
			// 
			// mnuPatchClientToolStripMenuItem
			// 
			this.mnuPatchClientToolStripMenuItem.Name = "mnuPatchClientToolStripMenuItem";
			this.mnuPatchClientToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.mnuPatchClientToolStripMenuItem.Text = "Version client";
			// 
			// mnuPatchPlusUnToolStripMenuItem
			// 
			this.mnuPatchPlusUnToolStripMenuItem.Name = "mnuPatchPlusUnToolStripMenuItem";
			this.mnuPatchPlusUnToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.mnuPatchPlusUnToolStripMenuItem.Text = "Version plus un";
			// 
			// CopierToolStripMenuItem
			// 
			this.CopierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuCopierDevVersVersionParcToolStripMenuItem,
			this.mnuCopierDevVersVersionClientToolStripMenuItem,
			this.mnuCopierDevVersVersionPlusUnToolStripMenuItem,
			this.ToolStripSeparator1,
			this.mnuCopierVersionParcVersDevToolStripMenuItem,
			this.mnuCopierVersionClientVersDevToolStripMenuItem,
			this.mnuCopierVersionPlusUnVersDevToolStripMenuItem,
			this.ToolStripSeparator2,
			this.mnuCopierVersionClientVersParcToolStripMenuItem,
			this.mnuCopierParcVersVersionClientToolStripMenuItem,
			this.ToolStripSeparator3,
			this.mnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem});
			this.CopierToolStripMenuItem.Name = "CopierToolStripMenuItem";
			this.CopierToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.CopierToolStripMenuItem.Text = "Copier";
			// 
			// mnuCopierDevVersVersionParcToolStripMenuItem
			// 
			this.mnuCopierDevVersVersionParcToolStripMenuItem.Name = "mnuCopierDevVersVersionParcToolStripMenuItem";
			this.mnuCopierDevVersVersionParcToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
			this.mnuCopierDevVersVersionParcToolStripMenuItem.Text = "Dev vers version parc";
			// 
			// mnuCopierDevVersVersionClientToolStripMenuItem
			// 
			this.mnuCopierDevVersVersionClientToolStripMenuItem.Name = "mnuCopierDevVersVersionClientToolStripMenuItem";
			this.mnuCopierDevVersVersionClientToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
			this.mnuCopierDevVersVersionClientToolStripMenuItem.Text = "Dev vers version client";
			// 
			// mnuCopierDevVersVersionPlusUnToolStripMenuItem
			// 
			this.mnuCopierDevVersVersionPlusUnToolStripMenuItem.Name = "mnuCopierDevVersVersionPlusUnToolStripMenuItem";
			this.mnuCopierDevVersVersionPlusUnToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
			this.mnuCopierDevVersVersionPlusUnToolStripMenuItem.Text = "Dev vers version plus un";
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(269, 6);
			// 
			// mnuCopierVersionParcVersDevToolStripMenuItem
			// 
			this.mnuCopierVersionParcVersDevToolStripMenuItem.Name = "mnuCopierVersionParcVersDevToolStripMenuItem";
			this.mnuCopierVersionParcVersDevToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
			this.mnuCopierVersionParcVersDevToolStripMenuItem.Text = "Version parc vers dev";
			// 
			// mnuCopierVersionClientVersDevToolStripMenuItem
			// 
			this.mnuCopierVersionClientVersDevToolStripMenuItem.Name = "mnuCopierVersionClientVersDevToolStripMenuItem";
			this.mnuCopierVersionClientVersDevToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
			this.mnuCopierVersionClientVersDevToolStripMenuItem.Text = "Version client vers dev";
			// 
			// mnuCopierVersionPlusUnVersDevToolStripMenuItem
			// 
			this.mnuCopierVersionPlusUnVersDevToolStripMenuItem.Name = "mnuCopierVersionPlusUnVersDevToolStripMenuItem";
			this.mnuCopierVersionPlusUnVersDevToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
			this.mnuCopierVersionPlusUnVersDevToolStripMenuItem.Text = "Version plus un vers dev";
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new System.Drawing.Size(269, 6);
			// 
			// mnuCopierVersionClientVersParcToolStripMenuItem
			// 
			this.mnuCopierVersionClientVersParcToolStripMenuItem.Name = "mnuCopierVersionClientVersParcToolStripMenuItem";
			this.mnuCopierVersionClientVersParcToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
			this.mnuCopierVersionClientVersParcToolStripMenuItem.Text = "Version client vers parc";
			// 
			// mnuCopierParcVersVersionClientToolStripMenuItem
			// 
			this.mnuCopierParcVersVersionClientToolStripMenuItem.Name = "mnuCopierParcVersVersionClientToolStripMenuItem";
			this.mnuCopierParcVersVersionClientToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
			this.mnuCopierParcVersVersionClientToolStripMenuItem.Text = "Parc vers version client";
			// 
			// ToolStripSeparator3
			// 
			this.ToolStripSeparator3.Name = "ToolStripSeparator3";
			this.ToolStripSeparator3.Size = new System.Drawing.Size(269, 6);
			// 
			// mnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem
			// 
			this.mnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem.Name = "mnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem";
			this.mnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
			this.mnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem.Text = "Fichier/répertoire vers version plus un";
			// 
			// SauverToolStripMenuItem
			// 
			this.SauverToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuSauverVersionParcToolStripMenuItem,
			this.mnuSauverVersionClientToolStripMenuItem,
			this.mnuSauverVersionPlusUnToolStripMenuItem});
			this.SauverToolStripMenuItem.Name = "SauverToolStripMenuItem";
			this.SauverToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.SauverToolStripMenuItem.Text = "Sauver";
			// 
			// mnuSauverVersionParcToolStripMenuItem
			// 
			this.mnuSauverVersionParcToolStripMenuItem.Name = "mnuSauverVersionParcToolStripMenuItem";
			this.mnuSauverVersionParcToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.mnuSauverVersionParcToolStripMenuItem.Text = "Version parc";
			// 
			// mnuSauverVersionClientToolStripMenuItem
			// 
			this.mnuSauverVersionClientToolStripMenuItem.Name = "mnuSauverVersionClientToolStripMenuItem";
			this.mnuSauverVersionClientToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.mnuSauverVersionClientToolStripMenuItem.Text = "Version client";
			// 
			// mnuSauverVersionPlusUnToolStripMenuItem
			// 
			this.mnuSauverVersionPlusUnToolStripMenuItem.Name = "mnuSauverVersionPlusUnToolStripMenuItem";
			this.mnuSauverVersionPlusUnToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.mnuSauverVersionPlusUnToolStripMenuItem.Text = "Version plus un";
			// 
			// ImprimerToolStripMenuItem
			// 
			this.ImprimerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuContenuDuPatchVersionDevToolStripMenuItem,
			this.mnuContenuDuPatchVersionPlusUnToolStripMenuItem,
			this.mnuContenuDuPatchParcToolStripMenuItem,
			this.mnuContenuDuPatchClientToolStripMenuItem});
			this.ImprimerToolStripMenuItem.Name = "ImprimerToolStripMenuItem";
			this.ImprimerToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.ImprimerToolStripMenuItem.Text = "Imprimer";
			// 
			// mnuContenuDuPatchVersionDevToolStripMenuItem
			// 
			this.mnuContenuDuPatchVersionDevToolStripMenuItem.Name = "mnuContenuDuPatchVersionDevToolStripMenuItem";
			this.mnuContenuDuPatchVersionDevToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.mnuContenuDuPatchVersionDevToolStripMenuItem.Text = "Contenu du patch dev";
			// 
			// mnuContenuDuPatchVersionPlusUnToolStripMenuItem
			// 
			this.mnuContenuDuPatchVersionPlusUnToolStripMenuItem.Name = "mnuContenuDuPatchVersionPlusUnToolStripMenuItem";
			this.mnuContenuDuPatchVersionPlusUnToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.mnuContenuDuPatchVersionPlusUnToolStripMenuItem.Text = "Contenu du patch plus un";
			// 
			// mnuContenuDuPatchParcToolStripMenuItem
			// 
			this.mnuContenuDuPatchParcToolStripMenuItem.Name = "mnuContenuDuPatchParcToolStripMenuItem";
			this.mnuContenuDuPatchParcToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.mnuContenuDuPatchParcToolStripMenuItem.Text = "Contenu du patch parc";
			// 
			// mnuContenuDuPatchClientToolStripMenuItem
			// 
			this.mnuContenuDuPatchClientToolStripMenuItem.Name = "mnuContenuDuPatchClientToolStripMenuItem";
			this.mnuContenuDuPatchClientToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
			this.mnuContenuDuPatchClientToolStripMenuItem.Text = "Contenu du patch client";
			// 
			// mnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem
			// 
			this.mnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem.Name = "mnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem";
			this.mnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.mnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem.Text = "Copier version client vers dev + dev vers version client";
			// 
			// mnuSauverVersionPlusCopierDevUnToolStripMenuItem
			// 
			this.mnuSauverVersionPlusCopierDevUnToolStripMenuItem.Name = "mnuSauverVersionPlusCopierDevUnToolStripMenuItem";
			this.mnuSauverVersionPlusCopierDevUnToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.mnuSauverVersionPlusCopierDevUnToolStripMenuItem.Text = "Sauver version plus un + copier dev vers version plus un";
			// 
			// mnuJournalDesTraitementsToolStripMenuItem
			// 
			this.mnuJournalDesTraitementsToolStripMenuItem.Name = "mnuJournalDesTraitementsToolStripMenuItem";
			this.mnuJournalDesTraitementsToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.mnuJournalDesTraitementsToolStripMenuItem.Text = "Journal des traitements";
			// 
			// mnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem
			// 
			this.mnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem.Name = "mnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem";
			this.mnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.mnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem.Text = "Générer les fichiers Reference et Radical";
			// 
			// AideToolStripMenuItem
			// 
			this.AideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuEmplacementDesDonneesToolStripMenuItem});
			this.AideToolStripMenuItem.Name = "AideToolStripMenuItem";
			this.AideToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
			this.AideToolStripMenuItem.Text = "Aide";
			// 
			// mnuEmplacementDesDonneesToolStripMenuItem
			// 
			this.mnuEmplacementDesDonneesToolStripMenuItem.Name = "mnuEmplacementDesDonneesToolStripMenuItem";
			this.mnuEmplacementDesDonneesToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.mnuEmplacementDesDonneesToolStripMenuItem.Text = "Emplacement des données";
			// 
			// grpListeClassesFichiers
			// 
			this.grpListeClassesFichiers.Controls.Add(this.panelDataGridClasses);
			this.grpListeClassesFichiers.Controls.Add(this.panelBoutonsDataGrid);
			this.grpListeClassesFichiers.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpListeClassesFichiers.Location = new System.Drawing.Point(0, 24);
			this.grpListeClassesFichiers.Name = "grpListeClassesFichiers";
			this.grpListeClassesFichiers.Size = new System.Drawing.Size(1192, 297);
			this.grpListeClassesFichiers.TabIndex = 1;
			this.grpListeClassesFichiers.TabStop = false;
			this.grpListeClassesFichiers.Text = "Liste des classes / fichiers";
			// 
			// panelDataGridClasses
			// 
			this.panelDataGridClasses.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDataGridClasses.Location = new System.Drawing.Point(24, 16);
			this.panelDataGridClasses.Name = "panelDataGridClasses";
			this.panelDataGridClasses.Size = new System.Drawing.Size(1165, 278);
			this.panelDataGridClasses.TabIndex = 1;
			// 
			// panelBoutonsDataGrid
			// 
			this.panelBoutonsDataGrid.Controls.Add(this.cmdOuvrirFichierSource);
			this.panelBoutonsDataGrid.Controls.Add(this.cmdAjoutListeClassesFichiers);
			this.panelBoutonsDataGrid.Controls.Add(this.cmdSupprListeClassesFichiers);
			this.panelBoutonsDataGrid.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelBoutonsDataGrid.Location = new System.Drawing.Point(3, 16);
			this.panelBoutonsDataGrid.Name = "panelBoutonsDataGrid";
			this.panelBoutonsDataGrid.Size = new System.Drawing.Size(21, 278);
			this.panelBoutonsDataGrid.TabIndex = 0;
			// 
			// cmdOuvrirFichierSource
			// 
			this.cmdOuvrirFichierSource.Image = EnumResources.Collabo;
			this.cmdOuvrirFichierSource.Location = new System.Drawing.Point(0, 89);
			this.cmdOuvrirFichierSource.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdOuvrirFichierSource.Name = "cmdOuvrirFichierSource";
			this.cmdOuvrirFichierSource.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOuvrirFichierSource.Size = new System.Drawing.Size(19, 19);
			this.cmdOuvrirFichierSource.TabIndex = 2;
			this.cmdOuvrirFichierSource.UseVisualStyleBackColor = true;
			// 
			// cmdAjoutListeClassesFichiers
			// 
			this.cmdAjoutListeClassesFichiers.Image = EnumResources.Ajouter;
			this.cmdAjoutListeClassesFichiers.Location = new System.Drawing.Point(0, 36);
			this.cmdAjoutListeClassesFichiers.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdAjoutListeClassesFichiers.Name = "cmdAjoutListeClassesFichiers";
			this.cmdAjoutListeClassesFichiers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAjoutListeClassesFichiers.Size = new System.Drawing.Size(19, 19);
			this.cmdAjoutListeClassesFichiers.TabIndex = 0;
			this.cmdAjoutListeClassesFichiers.UseVisualStyleBackColor = true;
			// 
			// cmdSupprListeClassesFichiers
			// 
			this.cmdSupprListeClassesFichiers.Image = EnumResources.Supprimer;
			this.cmdSupprListeClassesFichiers.Location = new System.Drawing.Point(0, 58);
			this.cmdSupprListeClassesFichiers.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdSupprListeClassesFichiers.Name = "cmdSupprListeClassesFichiers";
			this.cmdSupprListeClassesFichiers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSupprListeClassesFichiers.Size = new System.Drawing.Size(19, 19);
			this.cmdSupprListeClassesFichiers.TabIndex = 1;
			this.cmdSupprListeClassesFichiers.UseVisualStyleBackColor = true;
			// 
			// panelDescrClasseAppli
			// 
			this.panelDescrClasseAppli.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDescrClasseAppli.Controls.Add(this.grpCopieTestDate);
			this.panelDescrClasseAppli.Controls.Add(this.txtClaRangClassement);
			this.panelDescrClasseAppli.Controls.Add(this.Label4);
			this.panelDescrClasseAppli.Controls.Add(this.grpSauvegardePlusUn);
			this.panelDescrClasseAppli.Controls.Add(this.grpApplication);
			this.panelDescrClasseAppli.Controls.Add(this.txtClaCategorieClassFile);
			this.panelDescrClasseAppli.Controls.Add(this.Label2);
			this.panelDescrClasseAppli.Controls.Add(this.chkClaClasseCoala);
			this.panelDescrClasseAppli.Controls.Add(this.grpChkCopie);
			this.panelDescrClasseAppli.Controls.Add(this.grpChkPatch);
			this.panelDescrClasseAppli.Controls.Add(this.grpLocalisation);
			this.panelDescrClasseAppli.Controls.Add(this.txtClaRepertoireClassFile);
			this.panelDescrClasseAppli.Controls.Add(this.lblTypeActivite);
			this.panelDescrClasseAppli.Controls.Add(this.txtClaNomClassFile);
			this.panelDescrClasseAppli.Controls.Add(this.Label6);
			this.panelDescrClasseAppli.Controls.Add(this.txtClaCodeClassFile);
			this.panelDescrClasseAppli.Controls.Add(this.Label5);
			this.panelDescrClasseAppli.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDescrClasseAppli.Location = new System.Drawing.Point(0, 0);
			this.panelDescrClasseAppli.Name = "panelDescrClasseAppli";
			this.panelDescrClasseAppli.Size = new System.Drawing.Size(1192, 616);
			this.panelDescrClasseAppli.TabIndex = 0;
			// 
			// grpCopieTestDate
			// 
			this.grpCopieTestDate.Controls.Add(this.chkClaCopyDevVersVersionParcSansTestDate);
			this.grpCopieTestDate.Controls.Add(this.chkClaCopyPathFileVersVersionParcSansTestDate);
			this.grpCopieTestDate.Controls.Add(this.chkClaCopyPathFileVersVersionClientSansTestDate);
			this.grpCopieTestDate.Controls.Add(this.chkClaCopyDevVersVersionClientSansTestDate);
			this.grpCopieTestDate.Controls.Add(this.chkClaCopyDevVersVersionPlusUnSansTestDate);
			this.grpCopieTestDate.Controls.Add(this.chkClaCopyPathFileVersVersionPlusUnSansTestDate);
			this.grpCopieTestDate.Location = new System.Drawing.Point(666, 330);
			this.grpCopieTestDate.Name = "grpCopieTestDate";
			this.grpCopieTestDate.Size = new System.Drawing.Size(385, 128);
			this.grpCopieTestDate.TabIndex = 16;
			this.grpCopieTestDate.TabStop = false;
			this.grpCopieTestDate.Text = "Copie : test de date";
			// 
			// chkClaCopyDevVersVersionParcSansTestDate
			// 
			this.chkClaCopyDevVersVersionParcSansTestDate.AutoSize = true;
			this.chkClaCopyDevVersVersionParcSansTestDate.Checked = true;
			this.chkClaCopyDevVersVersionParcSansTestDate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopyDevVersVersionParcSansTestDate.Location = new System.Drawing.Point(15, 51);
			this.chkClaCopyDevVersVersionParcSansTestDate.Name = "chkClaCopyDevVersVersionParcSansTestDate";
			this.chkClaCopyDevVersVersionParcSansTestDate.Size = new System.Drawing.Size(252, 17);
			this.chkClaCopyDevVersVersionParcSansTestDate.TabIndex = 2;
			this.chkClaCopyDevVersVersionParcSansTestDate.Text = "Sans test de date : copier dev vers version parc";
			this.chkClaCopyDevVersVersionParcSansTestDate.UseVisualStyleBackColor = true;
			// 
			// chkClaCopyPathFileVersVersionParcSansTestDate
			// 
			this.chkClaCopyPathFileVersVersionParcSansTestDate.AutoSize = true;
			this.chkClaCopyPathFileVersVersionParcSansTestDate.Checked = true;
			this.chkClaCopyPathFileVersVersionParcSansTestDate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopyPathFileVersVersionParcSansTestDate.Location = new System.Drawing.Point(15, 104);
			this.chkClaCopyPathFileVersVersionParcSansTestDate.Name = "chkClaCopyPathFileVersVersionParcSansTestDate";
			this.chkClaCopyPathFileVersVersionParcSansTestDate.Size = new System.Drawing.Size(311, 17);
			this.chkClaCopyPathFileVersVersionParcSansTestDate.TabIndex = 5;
			this.chkClaCopyPathFileVersVersionParcSansTestDate.Text = "Sans test de date : copier fichier/répertoire vers version parc";
			this.chkClaCopyPathFileVersVersionParcSansTestDate.UseVisualStyleBackColor = true;
			// 
			// chkClaCopyPathFileVersVersionClientSansTestDate
			// 
			this.chkClaCopyPathFileVersVersionClientSansTestDate.AutoSize = true;
			this.chkClaCopyPathFileVersVersionClientSansTestDate.Checked = true;
			this.chkClaCopyPathFileVersVersionClientSansTestDate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopyPathFileVersVersionClientSansTestDate.Location = new System.Drawing.Point(15, 87);
			this.chkClaCopyPathFileVersVersionClientSansTestDate.Name = "chkClaCopyPathFileVersVersionClientSansTestDate";
			this.chkClaCopyPathFileVersVersionClientSansTestDate.Size = new System.Drawing.Size(315, 17);
			this.chkClaCopyPathFileVersVersionClientSansTestDate.TabIndex = 4;
			this.chkClaCopyPathFileVersVersionClientSansTestDate.Text = "Sans test de date : copier fichier/répertoire vers version client";
			this.chkClaCopyPathFileVersVersionClientSansTestDate.UseVisualStyleBackColor = true;
			// 
			// chkClaCopyDevVersVersionClientSansTestDate
			// 
			this.chkClaCopyDevVersVersionClientSansTestDate.AutoSize = true;
			this.chkClaCopyDevVersVersionClientSansTestDate.Checked = true;
			this.chkClaCopyDevVersVersionClientSansTestDate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopyDevVersVersionClientSansTestDate.Location = new System.Drawing.Point(15, 34);
			this.chkClaCopyDevVersVersionClientSansTestDate.Name = "chkClaCopyDevVersVersionClientSansTestDate";
			this.chkClaCopyDevVersVersionClientSansTestDate.Size = new System.Drawing.Size(256, 17);
			this.chkClaCopyDevVersVersionClientSansTestDate.TabIndex = 1;
			this.chkClaCopyDevVersVersionClientSansTestDate.Text = "Sans test de date : copier dev vers version client";
			this.chkClaCopyDevVersVersionClientSansTestDate.UseVisualStyleBackColor = true;
			// 
			// chkClaCopyDevVersVersionPlusUnSansTestDate
			// 
			this.chkClaCopyDevVersVersionPlusUnSansTestDate.AutoSize = true;
			this.chkClaCopyDevVersVersionPlusUnSansTestDate.Checked = true;
			this.chkClaCopyDevVersVersionPlusUnSansTestDate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopyDevVersVersionPlusUnSansTestDate.Location = new System.Drawing.Point(15, 17);
			this.chkClaCopyDevVersVersionPlusUnSansTestDate.Name = "chkClaCopyDevVersVersionPlusUnSansTestDate";
			this.chkClaCopyDevVersVersionPlusUnSansTestDate.Size = new System.Drawing.Size(265, 17);
			this.chkClaCopyDevVersVersionPlusUnSansTestDate.TabIndex = 0;
			this.chkClaCopyDevVersVersionPlusUnSansTestDate.Text = "Sans test de date : copier dev vers version plus un";
			this.chkClaCopyDevVersVersionPlusUnSansTestDate.UseVisualStyleBackColor = true;
			// 
			// chkClaCopyPathFileVersVersionPlusUnSansTestDate
			// 
			this.chkClaCopyPathFileVersVersionPlusUnSansTestDate.AutoSize = true;
			this.chkClaCopyPathFileVersVersionPlusUnSansTestDate.Checked = true;
			this.chkClaCopyPathFileVersVersionPlusUnSansTestDate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopyPathFileVersVersionPlusUnSansTestDate.Location = new System.Drawing.Point(15, 69);
			this.chkClaCopyPathFileVersVersionPlusUnSansTestDate.Name = "chkClaCopyPathFileVersVersionPlusUnSansTestDate";
			this.chkClaCopyPathFileVersVersionPlusUnSansTestDate.Size = new System.Drawing.Size(324, 17);
			this.chkClaCopyPathFileVersVersionPlusUnSansTestDate.TabIndex = 3;
			this.chkClaCopyPathFileVersVersionPlusUnSansTestDate.Text = "Sans test de date : copier fichier/répertoire vers version plus un";
			this.chkClaCopyPathFileVersVersionPlusUnSansTestDate.UseVisualStyleBackColor = true;
			// 
			// txtClaRangClassement
			// 
			this.txtClaRangClassement.AcceptsReturn = true;
			this.txtClaRangClassement.BackColor = System.Drawing.SystemColors.Window;
			this.txtClaRangClassement.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtClaRangClassement.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtClaRangClassement.Location = new System.Drawing.Point(635, 64);
			this.txtClaRangClassement.MaxLength = 0;
			this.txtClaRangClassement.Name = "txtClaRangClassement";
			this.txtClaRangClassement.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtClaRangClassement.Size = new System.Drawing.Size(95, 20);
			this.txtClaRangClassement.TabIndex = 10;
			// 
			// Label4
			// 
			this.Label4.BackColor = System.Drawing.SystemColors.Control;
			this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label4.Location = new System.Drawing.Point(484, 67);
			this.Label4.Name = "Label4";
			this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label4.Size = new System.Drawing.Size(147, 20);
			this.Label4.TabIndex = 9;
			this.Label4.Text = "Rang de classement";
			// 
			// grpSauvegardePlusUn
			// 
			this.grpSauvegardePlusUn.Controls.Add(this.chkClaSauverVersionParc);
			this.grpSauvegardePlusUn.Controls.Add(this.chkClaSauverVersionClient);
			this.grpSauvegardePlusUn.Controls.Add(this.Label3);
			this.grpSauvegardePlusUn.Controls.Add(this.txtClaDestinationSauvegarde);
			this.grpSauvegardePlusUn.Controls.Add(this.Label1);
			this.grpSauvegardePlusUn.Controls.Add(this.chkClaSauverVersionPlusUn);
			this.grpSauvegardePlusUn.Controls.Add(this.chkClaCopyFileToAnotherFile);
			this.grpSauvegardePlusUn.Location = new System.Drawing.Point(455, 94);
			this.grpSauvegardePlusUn.Name = "grpSauvegardePlusUn";
			this.grpSauvegardePlusUn.Size = new System.Drawing.Size(704, 129);
			this.grpSauvegardePlusUn.TabIndex = 13;
			this.grpSauvegardePlusUn.TabStop = false;
			this.grpSauvegardePlusUn.Text = "Sauvegarde version plus un / version client";
			// 
			// chkClaSauverVersionParc
			// 
			this.chkClaSauverVersionParc.AutoSize = true;
			this.chkClaSauverVersionParc.Checked = true;
			this.chkClaSauverVersionParc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaSauverVersionParc.Location = new System.Drawing.Point(508, 69);
			this.chkClaSauverVersionParc.Name = "chkClaSauverVersionParc";
			this.chkClaSauverVersionParc.Size = new System.Drawing.Size(121, 17);
			this.chkClaSauverVersionParc.TabIndex = 5;
			this.chkClaSauverVersionParc.Text = "Sauver version parc";
			this.chkClaSauverVersionParc.UseVisualStyleBackColor = true;
			// 
			// chkClaSauverVersionClient
			// 
			this.chkClaSauverVersionClient.AutoSize = true;
			this.chkClaSauverVersionClient.Checked = true;
			this.chkClaSauverVersionClient.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaSauverVersionClient.Location = new System.Drawing.Point(249, 69);
			this.chkClaSauverVersionClient.Name = "chkClaSauverVersionClient";
			this.chkClaSauverVersionClient.Size = new System.Drawing.Size(125, 17);
			this.chkClaSauverVersionClient.TabIndex = 4;
			this.chkClaSauverVersionClient.Text = "Sauver version client";
			this.chkClaSauverVersionClient.UseVisualStyleBackColor = true;
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.SystemColors.Control;
			this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label3.Location = new System.Drawing.Point(12, 89);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label3.Size = new System.Drawing.Size(686, 32);
			this.Label3.TabIndex = 6;
			this.Label3.Text = resources.GetString("Label3.Text");
			// 
			// txtClaDestinationSauvegarde
			// 
			this.txtClaDestinationSauvegarde.AcceptsReturn = true;
			this.txtClaDestinationSauvegarde.BackColor = System.Drawing.SystemColors.Window;
			this.txtClaDestinationSauvegarde.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtClaDestinationSauvegarde.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtClaDestinationSauvegarde.Location = new System.Drawing.Point(180, 20);
			this.txtClaDestinationSauvegarde.MaxLength = 0;
			this.txtClaDestinationSauvegarde.Name = "txtClaDestinationSauvegarde";
			this.txtClaDestinationSauvegarde.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtClaDestinationSauvegarde.Size = new System.Drawing.Size(427, 20);
			this.txtClaDestinationSauvegarde.TabIndex = 1;
			// 
			// Label1
			// 
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(12, 23);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size(147, 20);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Destination sauvegarde";
			// 
			// chkClaSauverVersionPlusUn
			// 
			this.chkClaSauverVersionPlusUn.AutoSize = true;
			this.chkClaSauverVersionPlusUn.Checked = true;
			this.chkClaSauverVersionPlusUn.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaSauverVersionPlusUn.Location = new System.Drawing.Point(15, 69);
			this.chkClaSauverVersionPlusUn.Name = "chkClaSauverVersionPlusUn";
			this.chkClaSauverVersionPlusUn.Size = new System.Drawing.Size(134, 17);
			this.chkClaSauverVersionPlusUn.TabIndex = 3;
			this.chkClaSauverVersionPlusUn.Text = "Sauver version plus un";
			this.chkClaSauverVersionPlusUn.UseVisualStyleBackColor = true;
			// 
			// chkClaCopyFileToAnotherFile
			// 
			this.chkClaCopyFileToAnotherFile.AutoSize = true;
			this.chkClaCopyFileToAnotherFile.Checked = true;
			this.chkClaCopyFileToAnotherFile.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopyFileToAnotherFile.Location = new System.Drawing.Point(15, 46);
			this.chkClaCopyFileToAnotherFile.Name = "chkClaCopyFileToAnotherFile";
			this.chkClaCopyFileToAnotherFile.Size = new System.Drawing.Size(268, 17);
			this.chkClaCopyFileToAnotherFile.TabIndex = 2;
			this.chkClaCopyFileToAnotherFile.Text = "Copier un fichier vers un autre fichier (nom différent)";
			this.chkClaCopyFileToAnotherFile.UseVisualStyleBackColor = true;
			// 
			// grpApplication
			// 
			this.grpApplication.Controls.Add(this.chkClaAppliGI1);
			this.grpApplication.Controls.Add(this.chkClaAppliEE);
			this.grpApplication.Controls.Add(this.chkClaAppliPaye);
			this.grpApplication.Controls.Add(this.chkClaAppliCompta);
			this.grpApplication.Controls.Add(this.chkClaAppliInstallSqlServer);
			this.grpApplication.Controls.Add(this.chkClaAppliGestCont);
			this.grpApplication.Controls.Add(this.chkClaAppliDecisionnel);
			this.grpApplication.Controls.Add(this.chkClaAppliAdminSite);
			this.grpApplication.Controls.Add(this.chkClaAppliPRIBERELCal);
			this.grpApplication.Controls.Add(this.chkClaAppliGestCab);
			this.grpApplication.Controls.Add(this.chkClaAppliCommun);
			this.grpApplication.Controls.Add(this.chkClaAppliDossier);
			this.grpApplication.Location = new System.Drawing.Point(455, 229);
			this.grpApplication.Name = "grpApplication";
			this.grpApplication.Size = new System.Drawing.Size(704, 92);
			this.grpApplication.TabIndex = 14;
			this.grpApplication.TabStop = false;
			this.grpApplication.Text = "Application";
			// 
			// chkClaAppliGI1
			// 
			this.chkClaAppliGI1.AutoSize = true;
			this.chkClaAppliGI1.Checked = true;
			this.chkClaAppliGI1.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliGI1.Location = new System.Drawing.Point(463, 72);
			this.chkClaAppliGI1.Name = "chkClaAppliGI1";
			this.chkClaAppliGI1.Size = new System.Drawing.Size(43, 17);
			this.chkClaAppliGI1.TabIndex = 11;
			this.chkClaAppliGI1.Text = "GI1";
			this.chkClaAppliGI1.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliEE
			// 
			this.chkClaAppliEE.AutoSize = true;
			this.chkClaAppliEE.Checked = true;
			this.chkClaAppliEE.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliEE.Location = new System.Drawing.Point(463, 55);
			this.chkClaAppliEE.Name = "chkClaAppliEE";
			this.chkClaAppliEE.Size = new System.Drawing.Size(94, 17);
			this.chkClaAppliEE.TabIndex = 8;
			this.chkClaAppliEE.Text = "Espace expert";
			this.chkClaAppliEE.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliPaye
			// 
			this.chkClaAppliPaye.AutoSize = true;
			this.chkClaAppliPaye.Checked = true;
			this.chkClaAppliPaye.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliPaye.Location = new System.Drawing.Point(463, 19);
			this.chkClaAppliPaye.Name = "chkClaAppliPaye";
			this.chkClaAppliPaye.Size = new System.Drawing.Size(50, 17);
			this.chkClaAppliPaye.TabIndex = 2;
			this.chkClaAppliPaye.Text = "Paye";
			this.chkClaAppliPaye.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliCompta
			// 
			this.chkClaAppliCompta.AutoSize = true;
			this.chkClaAppliCompta.Checked = true;
			this.chkClaAppliCompta.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliCompta.Location = new System.Drawing.Point(463, 37);
			this.chkClaAppliCompta.Name = "chkClaAppliCompta";
			this.chkClaAppliCompta.Size = new System.Drawing.Size(83, 17);
			this.chkClaAppliCompta.TabIndex = 5;
			this.chkClaAppliCompta.Text = "Comptabilité";
			this.chkClaAppliCompta.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliInstallSqlServer
			// 
			this.chkClaAppliInstallSqlServer.AutoSize = true;
			this.chkClaAppliInstallSqlServer.Checked = true;
			this.chkClaAppliInstallSqlServer.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliInstallSqlServer.Location = new System.Drawing.Point(223, 72);
			this.chkClaAppliInstallSqlServer.Name = "chkClaAppliInstallSqlServer";
			this.chkClaAppliInstallSqlServer.Size = new System.Drawing.Size(128, 17);
			this.chkClaAppliInstallSqlServer.TabIndex = 10;
			this.chkClaAppliInstallSqlServer.Text = "Installation Sql Server";
			this.chkClaAppliInstallSqlServer.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliGestCont
			// 
			this.chkClaAppliGestCont.AutoSize = true;
			this.chkClaAppliGestCont.Checked = true;
			this.chkClaAppliGestCont.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliGestCont.Location = new System.Drawing.Point(223, 55);
			this.chkClaAppliGestCont.Name = "chkClaAppliGestCont";
			this.chkClaAppliGestCont.Size = new System.Drawing.Size(126, 17);
			this.chkClaAppliGestCont.TabIndex = 7;
			this.chkClaAppliGestCont.Text = "Gestion des contacts";
			this.chkClaAppliGestCont.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliDecisionnel
			// 
			this.chkClaAppliDecisionnel.AutoSize = true;
			this.chkClaAppliDecisionnel.Checked = true;
			this.chkClaAppliDecisionnel.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliDecisionnel.Location = new System.Drawing.Point(223, 19);
			this.chkClaAppliDecisionnel.Name = "chkClaAppliDecisionnel";
			this.chkClaAppliDecisionnel.Size = new System.Drawing.Size(81, 17);
			this.chkClaAppliDecisionnel.TabIndex = 1;
			this.chkClaAppliDecisionnel.Text = "Décisionnel";
			this.chkClaAppliDecisionnel.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliAdminSite
			// 
			this.chkClaAppliAdminSite.AutoSize = true;
			this.chkClaAppliAdminSite.Checked = true;
			this.chkClaAppliAdminSite.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliAdminSite.Location = new System.Drawing.Point(223, 37);
			this.chkClaAppliAdminSite.Name = "chkClaAppliAdminSite";
			this.chkClaAppliAdminSite.Size = new System.Drawing.Size(126, 17);
			this.chkClaAppliAdminSite.TabIndex = 4;
			this.chkClaAppliAdminSite.Text = "Administrateur de site";
			this.chkClaAppliAdminSite.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliPRIBERELCal
			// 
			this.chkClaAppliPRIBERELCal.AutoSize = true;
			this.chkClaAppliPRIBERELCal.Checked = true;
			this.chkClaAppliPRIBERELCal.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliPRIBERELCal.Location = new System.Drawing.Point(15, 72);
			this.chkClaAppliPRIBERELCal.Name = "chkClaAppliPRIBERELCal";
			this.chkClaAppliPRIBERELCal.Size = new System.Drawing.Size(116, 17);
			this.chkClaAppliPRIBERELCal.TabIndex = 9;
			this.chkClaAppliPRIBERELCal.Text = "Budgets des temps";
			this.chkClaAppliPRIBERELCal.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliGestCab
			// 
			this.chkClaAppliGestCab.AutoSize = true;
			this.chkClaAppliGestCab.Checked = true;
			this.chkClaAppliGestCab.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliGestCab.Location = new System.Drawing.Point(15, 55);
			this.chkClaAppliGestCab.Name = "chkClaAppliGestCab";
			this.chkClaAppliGestCab.Size = new System.Drawing.Size(100, 17);
			this.chkClaAppliGestCab.TabIndex = 6;
			this.chkClaAppliGestCab.Text = "Gestion cabinet";
			this.chkClaAppliGestCab.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliCommun
			// 
			this.chkClaAppliCommun.AutoSize = true;
			this.chkClaAppliCommun.Checked = true;
			this.chkClaAppliCommun.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliCommun.Location = new System.Drawing.Point(15, 19);
			this.chkClaAppliCommun.Name = "chkClaAppliCommun";
			this.chkClaAppliCommun.Size = new System.Drawing.Size(67, 17);
			this.chkClaAppliCommun.TabIndex = 0;
			this.chkClaAppliCommun.Text = "Commun";
			this.chkClaAppliCommun.UseVisualStyleBackColor = true;
			// 
			// chkClaAppliDossier
			// 
			this.chkClaAppliDossier.AutoSize = true;
			this.chkClaAppliDossier.Checked = true;
			this.chkClaAppliDossier.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaAppliDossier.Location = new System.Drawing.Point(15, 37);
			this.chkClaAppliDossier.Name = "chkClaAppliDossier";
			this.chkClaAppliDossier.Size = new System.Drawing.Size(61, 17);
			this.chkClaAppliDossier.TabIndex = 3;
			this.chkClaAppliDossier.Text = "Dossier";
			this.chkClaAppliDossier.UseVisualStyleBackColor = true;
			// 
			// txtClaCategorieClassFile
			// 
			this.txtClaCategorieClassFile.AcceptsReturn = true;
			this.txtClaCategorieClassFile.BackColor = System.Drawing.SystemColors.Window;
			this.txtClaCategorieClassFile.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtClaCategorieClassFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtClaCategorieClassFile.Location = new System.Drawing.Point(635, 38);
			this.txtClaCategorieClassFile.MaxLength = 0;
			this.txtClaCategorieClassFile.Name = "txtClaCategorieClassFile";
			this.txtClaCategorieClassFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtClaCategorieClassFile.Size = new System.Drawing.Size(427, 20);
			this.txtClaCategorieClassFile.TabIndex = 7;
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(482, 41);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(147, 20);
			this.Label2.TabIndex = 6;
			this.Label2.Text = "Catégorie";
			// 
			// chkClaClasseCoala
			// 
			this.chkClaClasseCoala.AutoSize = true;
			this.chkClaClasseCoala.Checked = true;
			this.chkClaClasseCoala.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaClasseCoala.Location = new System.Drawing.Point(31, 57);
			this.chkClaClasseCoala.Name = "chkClaClasseCoala";
			this.chkClaClasseCoala.Size = new System.Drawing.Size(177, 17);
			this.chkClaClasseCoala.TabIndex = 8;
			this.chkClaClasseCoala.Text = "Classe Sage Production Experts";
			this.chkClaClasseCoala.UseVisualStyleBackColor = true;
			// 
			// grpChkCopie
			// 
			this.grpChkCopie.Controls.Add(this.chkClaCopierDevVersVersionParc);
			this.grpChkCopie.Controls.Add(this.chkClaCopierPathFileVersParc);
			this.grpChkCopie.Controls.Add(this.chkClaCopierVersionParcVersDev);
			this.grpChkCopie.Controls.Add(this.chkClaCopierPathFileVersClient);
			this.grpChkCopie.Controls.Add(this.chkClaCopierVersionPlusUnVersDev);
			this.grpChkCopie.Controls.Add(this.chkClaRechInSubDirectories);
			this.grpChkCopie.Controls.Add(this.chkClaCopierPathFileVersPlusUn);
			this.grpChkCopie.Controls.Add(this.chkClaCopierParcVersVersionClient);
			this.grpChkCopie.Controls.Add(this.chkClaCopierVersionClientVersParc);
			this.grpChkCopie.Controls.Add(this.chkClaSupprimerAvantCopie);
			this.grpChkCopie.Controls.Add(this.chkClaCopierDevVersVersionClient);
			this.grpChkCopie.Controls.Add(this.chkClaCopierVersionClientVersDev);
			this.grpChkCopie.Controls.Add(this.chkClaCopierDevVersVersionPlusUn);
			this.grpChkCopie.Location = new System.Drawing.Point(17, 327);
			this.grpChkCopie.Name = "grpChkCopie";
			this.grpChkCopie.Size = new System.Drawing.Size(631, 150);
			this.grpChkCopie.TabIndex = 15;
			this.grpChkCopie.TabStop = false;
			this.grpChkCopie.Text = "Copie";
			// 
			// chkClaCopierDevVersVersionParc
			// 
			this.chkClaCopierDevVersVersionParc.AutoSize = true;
			this.chkClaCopierDevVersVersionParc.Checked = true;
			this.chkClaCopierDevVersVersionParc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierDevVersVersionParc.Location = new System.Drawing.Point(413, 35);
			this.chkClaCopierDevVersVersionParc.Name = "chkClaCopierDevVersVersionParc";
			this.chkClaCopierDevVersVersionParc.Size = new System.Drawing.Size(161, 17);
			this.chkClaCopierDevVersVersionParc.TabIndex = 5;
			this.chkClaCopierDevVersVersionParc.Text = "Copier dev vers version parc";
			this.chkClaCopierDevVersVersionParc.UseVisualStyleBackColor = true;
			// 
			// chkClaCopierPathFileVersParc
			// 
			this.chkClaCopierPathFileVersParc.AutoSize = true;
			this.chkClaCopierPathFileVersParc.Checked = true;
			this.chkClaCopierPathFileVersParc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierPathFileVersParc.Location = new System.Drawing.Point(15, 107);
			this.chkClaCopierPathFileVersParc.Name = "chkClaCopierPathFileVersParc";
			this.chkClaCopierPathFileVersParc.Size = new System.Drawing.Size(220, 17);
			this.chkClaCopierPathFileVersParc.TabIndex = 10;
			this.chkClaCopierPathFileVersParc.Text = "Copier fichier/répertoire vers version parc";
			this.chkClaCopierPathFileVersParc.UseVisualStyleBackColor = true;
			// 
			// chkClaCopierVersionParcVersDev
			// 
			this.chkClaCopierVersionParcVersDev.AutoSize = true;
			this.chkClaCopierVersionParcVersDev.Checked = true;
			this.chkClaCopierVersionParcVersDev.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierVersionParcVersDev.Location = new System.Drawing.Point(413, 18);
			this.chkClaCopierVersionParcVersDev.Name = "chkClaCopierVersionParcVersDev";
			this.chkClaCopierVersionParcVersDev.Size = new System.Drawing.Size(161, 17);
			this.chkClaCopierVersionParcVersDev.TabIndex = 2;
			this.chkClaCopierVersionParcVersDev.Text = "Copier version parc vers dev";
			this.chkClaCopierVersionParcVersDev.UseVisualStyleBackColor = true;
			// 
			// chkClaCopierPathFileVersClient
			// 
			this.chkClaCopierPathFileVersClient.AutoSize = true;
			this.chkClaCopierPathFileVersClient.Checked = true;
			this.chkClaCopierPathFileVersClient.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierPathFileVersClient.Location = new System.Drawing.Point(15, 88);
			this.chkClaCopierPathFileVersClient.Name = "chkClaCopierPathFileVersClient";
			this.chkClaCopierPathFileVersClient.Size = new System.Drawing.Size(224, 17);
			this.chkClaCopierPathFileVersClient.TabIndex = 9;
			this.chkClaCopierPathFileVersClient.Text = "Copier fichier/répertoire vers version client";
			this.chkClaCopierPathFileVersClient.UseVisualStyleBackColor = true;
			// 
			// chkClaCopierVersionPlusUnVersDev
			// 
			this.chkClaCopierVersionPlusUnVersDev.AutoSize = true;
			this.chkClaCopierVersionPlusUnVersDev.Checked = true;
			this.chkClaCopierVersionPlusUnVersDev.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierVersionPlusUnVersDev.Location = new System.Drawing.Point(222, 18);
			this.chkClaCopierVersionPlusUnVersDev.Name = "chkClaCopierVersionPlusUnVersDev";
			this.chkClaCopierVersionPlusUnVersDev.Size = new System.Drawing.Size(174, 17);
			this.chkClaCopierVersionPlusUnVersDev.TabIndex = 1;
			this.chkClaCopierVersionPlusUnVersDev.Text = "Copier version plus un vers dev";
			this.chkClaCopierVersionPlusUnVersDev.UseVisualStyleBackColor = true;
			// 
			// chkClaRechInSubDirectories
			// 
			this.chkClaRechInSubDirectories.AutoSize = true;
			this.chkClaRechInSubDirectories.Checked = true;
			this.chkClaRechInSubDirectories.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaRechInSubDirectories.Location = new System.Drawing.Point(15, 127);
			this.chkClaRechInSubDirectories.Name = "chkClaRechInSubDirectories";
			this.chkClaRechInSubDirectories.Size = new System.Drawing.Size(304, 17);
			this.chkClaRechInSubDirectories.TabIndex = 11;
			this.chkClaRechInSubDirectories.Text = "Copier/sauver/patch : rechercher dans les sous répertoires";
			this.chkClaRechInSubDirectories.UseVisualStyleBackColor = true;
			// 
			// chkClaCopierPathFileVersPlusUn
			// 
			this.chkClaCopierPathFileVersPlusUn.AutoSize = true;
			this.chkClaCopierPathFileVersPlusUn.Checked = true;
			this.chkClaCopierPathFileVersPlusUn.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierPathFileVersPlusUn.Location = new System.Drawing.Point(15, 70);
			this.chkClaCopierPathFileVersPlusUn.Name = "chkClaCopierPathFileVersPlusUn";
			this.chkClaCopierPathFileVersPlusUn.Size = new System.Drawing.Size(233, 17);
			this.chkClaCopierPathFileVersPlusUn.TabIndex = 8;
			this.chkClaCopierPathFileVersPlusUn.Text = "Copier fichier/répertoire vers version plus un";
			this.chkClaCopierPathFileVersPlusUn.UseVisualStyleBackColor = true;
			// 
			// chkClaCopierParcVersVersionClient
			// 
			this.chkClaCopierParcVersVersionClient.AutoSize = true;
			this.chkClaCopierParcVersVersionClient.Checked = true;
			this.chkClaCopierParcVersVersionClient.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierParcVersVersionClient.Location = new System.Drawing.Point(222, 52);
			this.chkClaCopierParcVersVersionClient.Name = "chkClaCopierParcVersVersionClient";
			this.chkClaCopierParcVersVersionClient.Size = new System.Drawing.Size(168, 17);
			this.chkClaCopierParcVersVersionClient.TabIndex = 7;
			this.chkClaCopierParcVersVersionClient.Text = "Copier parc vers version client";
			this.chkClaCopierParcVersVersionClient.UseVisualStyleBackColor = true;
			// 
			// chkClaCopierVersionClientVersParc
			// 
			this.chkClaCopierVersionClientVersParc.AutoSize = true;
			this.chkClaCopierVersionClientVersParc.Checked = true;
			this.chkClaCopierVersionClientVersParc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierVersionClientVersParc.Location = new System.Drawing.Point(15, 52);
			this.chkClaCopierVersionClientVersParc.Name = "chkClaCopierVersionClientVersParc";
			this.chkClaCopierVersionClientVersParc.Size = new System.Drawing.Size(168, 17);
			this.chkClaCopierVersionClientVersParc.TabIndex = 6;
			this.chkClaCopierVersionClientVersParc.Text = "Copier version client vers parc";
			this.chkClaCopierVersionClientVersParc.UseVisualStyleBackColor = true;
			// 
			// chkClaSupprimerAvantCopie
			// 
			this.chkClaSupprimerAvantCopie.AutoSize = true;
			this.chkClaSupprimerAvantCopie.Checked = true;
			this.chkClaSupprimerAvantCopie.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaSupprimerAvantCopie.Location = new System.Drawing.Point(413, 127);
			this.chkClaSupprimerAvantCopie.Name = "chkClaSupprimerAvantCopie";
			this.chkClaSupprimerAvantCopie.Size = new System.Drawing.Size(132, 17);
			this.chkClaSupprimerAvantCopie.TabIndex = 12;
			this.chkClaSupprimerAvantCopie.Text = "Supprimer avant copie";
			this.chkClaSupprimerAvantCopie.UseVisualStyleBackColor = true;
			// 
			// chkClaCopierDevVersVersionClient
			// 
			this.chkClaCopierDevVersVersionClient.AutoSize = true;
			this.chkClaCopierDevVersVersionClient.Checked = true;
			this.chkClaCopierDevVersVersionClient.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierDevVersVersionClient.Location = new System.Drawing.Point(15, 35);
			this.chkClaCopierDevVersVersionClient.Name = "chkClaCopierDevVersVersionClient";
			this.chkClaCopierDevVersVersionClient.Size = new System.Drawing.Size(165, 17);
			this.chkClaCopierDevVersVersionClient.TabIndex = 3;
			this.chkClaCopierDevVersVersionClient.Text = "Copier dev vers version client";
			this.chkClaCopierDevVersVersionClient.UseVisualStyleBackColor = true;
			// 
			// chkClaCopierVersionClientVersDev
			// 
			this.chkClaCopierVersionClientVersDev.AutoSize = true;
			this.chkClaCopierVersionClientVersDev.Checked = true;
			this.chkClaCopierVersionClientVersDev.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierVersionClientVersDev.Location = new System.Drawing.Point(15, 18);
			this.chkClaCopierVersionClientVersDev.Name = "chkClaCopierVersionClientVersDev";
			this.chkClaCopierVersionClientVersDev.Size = new System.Drawing.Size(165, 17);
			this.chkClaCopierVersionClientVersDev.TabIndex = 0;
			this.chkClaCopierVersionClientVersDev.Text = "Copier version client vers dev";
			this.chkClaCopierVersionClientVersDev.UseVisualStyleBackColor = true;
			// 
			// chkClaCopierDevVersVersionPlusUn
			// 
			this.chkClaCopierDevVersVersionPlusUn.AutoSize = true;
			this.chkClaCopierDevVersVersionPlusUn.Checked = true;
			this.chkClaCopierDevVersVersionPlusUn.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaCopierDevVersVersionPlusUn.Location = new System.Drawing.Point(222, 35);
			this.chkClaCopierDevVersVersionPlusUn.Name = "chkClaCopierDevVersVersionPlusUn";
			this.chkClaCopierDevVersVersionPlusUn.Size = new System.Drawing.Size(174, 17);
			this.chkClaCopierDevVersVersionPlusUn.TabIndex = 4;
			this.chkClaCopierDevVersVersionPlusUn.Text = "Copier dev vers version plus un";
			this.chkClaCopierDevVersVersionPlusUn.UseVisualStyleBackColor = true;
			// 
			// grpChkPatch
			// 
			this.grpChkPatch.Controls.Add(this.chkClaInclureDansPatchClient);
			this.grpChkPatch.Controls.Add(this.chkClaPatchClientSansTestDate);
			this.grpChkPatch.Controls.Add(this.chkClaPatchClientSetDateHourNow);
			this.grpChkPatch.Controls.Add(this.chkClaPatchParcSetDateHourNow);
			this.grpChkPatch.Controls.Add(this.chkClaPatchParcSansTestDate);
			this.grpChkPatch.Controls.Add(this.chkClaInclureDansPatchParc);
			this.grpChkPatch.Controls.Add(this.chkClaPatchDevSetDateHourNow);
			this.grpChkPatch.Controls.Add(this.chkClaPatchPlusUnSetDateHourNow);
			this.grpChkPatch.Controls.Add(this.chkClaPatchPlusUnSansTestDate);
			this.grpChkPatch.Controls.Add(this.chkClaPatchDevSansTestDate);
			this.grpChkPatch.Controls.Add(this.chkClaInclureDansPatchDev);
			this.grpChkPatch.Controls.Add(this.chkClaInclureDansPatchPlusUn);
			this.grpChkPatch.Location = new System.Drawing.Point(152, 83);
			this.grpChkPatch.Name = "grpChkPatch";
			this.grpChkPatch.Size = new System.Drawing.Size(297, 238);
			this.grpChkPatch.TabIndex = 12;
			this.grpChkPatch.TabStop = false;
			this.grpChkPatch.Text = "Patch";
			// 
			// chkClaInclureDansPatchClient
			// 
			this.chkClaInclureDansPatchClient.AutoSize = true;
			this.chkClaInclureDansPatchClient.Checked = true;
			this.chkClaInclureDansPatchClient.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaInclureDansPatchClient.Location = new System.Drawing.Point(15, 50);
			this.chkClaInclureDansPatchClient.Name = "chkClaInclureDansPatchClient";
			this.chkClaInclureDansPatchClient.Size = new System.Drawing.Size(142, 17);
			this.chkClaInclureDansPatchClient.TabIndex = 2;
			this.chkClaInclureDansPatchClient.Text = "Inclure dans patch client";
			this.chkClaInclureDansPatchClient.UseVisualStyleBackColor = true;
			// 
			// chkClaPatchClientSansTestDate
			// 
			this.chkClaPatchClientSansTestDate.AutoSize = true;
			this.chkClaPatchClientSansTestDate.Checked = true;
			this.chkClaPatchClientSansTestDate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaPatchClientSansTestDate.Location = new System.Drawing.Point(15, 122);
			this.chkClaPatchClientSansTestDate.Name = "chkClaPatchClientSansTestDate";
			this.chkClaPatchClientSansTestDate.Size = new System.Drawing.Size(198, 17);
			this.chkClaPatchClientSansTestDate.TabIndex = 6;
			this.chkClaPatchClientSansTestDate.Text = "Sans test de date : version client  (^)";
			this.chkClaPatchClientSansTestDate.UseVisualStyleBackColor = true;
			// 
			// chkClaPatchClientSetDateHourNow
			// 
			this.chkClaPatchClientSetDateHourNow.AutoSize = true;
			this.chkClaPatchClientSetDateHourNow.Checked = true;
			this.chkClaPatchClientSetDateHourNow.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaPatchClientSetDateHourNow.Location = new System.Drawing.Point(15, 195);
			this.chkClaPatchClientSetDateHourNow.Name = "chkClaPatchClientSetDateHourNow";
			this.chkClaPatchClientSetDateHourNow.Size = new System.Drawing.Size(244, 17);
			this.chkClaPatchClientSetDateHourNow.TabIndex = 10;
			this.chkClaPatchClientSetDateHourNow.Text = "Patch client : changer date modification fichier";
			this.chkClaPatchClientSetDateHourNow.UseVisualStyleBackColor = true;
			// 
			// chkClaPatchParcSetDateHourNow
			// 
			this.chkClaPatchParcSetDateHourNow.AutoSize = true;
			this.chkClaPatchParcSetDateHourNow.Checked = true;
			this.chkClaPatchParcSetDateHourNow.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaPatchParcSetDateHourNow.Location = new System.Drawing.Point(15, 212);
			this.chkClaPatchParcSetDateHourNow.Name = "chkClaPatchParcSetDateHourNow";
			this.chkClaPatchParcSetDateHourNow.Size = new System.Drawing.Size(240, 17);
			this.chkClaPatchParcSetDateHourNow.TabIndex = 11;
			this.chkClaPatchParcSetDateHourNow.Text = "Patch parc : changer date modification fichier";
			this.chkClaPatchParcSetDateHourNow.UseVisualStyleBackColor = true;
			// 
			// chkClaPatchParcSansTestDate
			// 
			this.chkClaPatchParcSansTestDate.AutoSize = true;
			this.chkClaPatchParcSansTestDate.Checked = true;
			this.chkClaPatchParcSansTestDate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaPatchParcSansTestDate.Location = new System.Drawing.Point(15, 139);
			this.chkClaPatchParcSansTestDate.Name = "chkClaPatchParcSansTestDate";
			this.chkClaPatchParcSansTestDate.Size = new System.Drawing.Size(194, 17);
			this.chkClaPatchParcSansTestDate.TabIndex = 7;
			this.chkClaPatchParcSansTestDate.Text = "Sans test de date : version parc  (^)";
			this.chkClaPatchParcSansTestDate.UseVisualStyleBackColor = true;
			// 
			// chkClaInclureDansPatchParc
			// 
			this.chkClaInclureDansPatchParc.AutoSize = true;
			this.chkClaInclureDansPatchParc.Checked = true;
			this.chkClaInclureDansPatchParc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaInclureDansPatchParc.Location = new System.Drawing.Point(15, 67);
			this.chkClaInclureDansPatchParc.Name = "chkClaInclureDansPatchParc";
			this.chkClaInclureDansPatchParc.Size = new System.Drawing.Size(138, 17);
			this.chkClaInclureDansPatchParc.TabIndex = 3;
			this.chkClaInclureDansPatchParc.Text = "Inclure dans patch parc";
			this.chkClaInclureDansPatchParc.UseVisualStyleBackColor = true;
			// 
			// chkClaPatchDevSetDateHourNow
			// 
			this.chkClaPatchDevSetDateHourNow.AutoSize = true;
			this.chkClaPatchDevSetDateHourNow.Checked = true;
			this.chkClaPatchDevSetDateHourNow.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaPatchDevSetDateHourNow.Location = new System.Drawing.Point(15, 161);
			this.chkClaPatchDevSetDateHourNow.Name = "chkClaPatchDevSetDateHourNow";
			this.chkClaPatchDevSetDateHourNow.Size = new System.Drawing.Size(237, 17);
			this.chkClaPatchDevSetDateHourNow.TabIndex = 8;
			this.chkClaPatchDevSetDateHourNow.Text = "Patch dev : changer date modification fichier";
			this.chkClaPatchDevSetDateHourNow.UseVisualStyleBackColor = true;
			// 
			// chkClaPatchPlusUnSetDateHourNow
			// 
			this.chkClaPatchPlusUnSetDateHourNow.AutoSize = true;
			this.chkClaPatchPlusUnSetDateHourNow.Checked = true;
			this.chkClaPatchPlusUnSetDateHourNow.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaPatchPlusUnSetDateHourNow.Location = new System.Drawing.Point(15, 178);
			this.chkClaPatchPlusUnSetDateHourNow.Name = "chkClaPatchPlusUnSetDateHourNow";
			this.chkClaPatchPlusUnSetDateHourNow.Size = new System.Drawing.Size(253, 17);
			this.chkClaPatchPlusUnSetDateHourNow.TabIndex = 9;
			this.chkClaPatchPlusUnSetDateHourNow.Text = "Patch plus un : changer date modification fichier";
			this.chkClaPatchPlusUnSetDateHourNow.UseVisualStyleBackColor = true;
			// 
			// chkClaPatchPlusUnSansTestDate
			// 
			this.chkClaPatchPlusUnSansTestDate.AutoSize = true;
			this.chkClaPatchPlusUnSansTestDate.Checked = true;
			this.chkClaPatchPlusUnSansTestDate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaPatchPlusUnSansTestDate.Location = new System.Drawing.Point(15, 105);
			this.chkClaPatchPlusUnSansTestDate.Name = "chkClaPatchPlusUnSansTestDate";
			this.chkClaPatchPlusUnSansTestDate.Size = new System.Drawing.Size(207, 17);
			this.chkClaPatchPlusUnSansTestDate.TabIndex = 5;
			this.chkClaPatchPlusUnSansTestDate.Text = "Sans test de date : version plus un  (^)";
			this.chkClaPatchPlusUnSansTestDate.UseVisualStyleBackColor = true;
			// 
			// chkClaPatchDevSansTestDate
			// 
			this.chkClaPatchDevSansTestDate.AutoSize = true;
			this.chkClaPatchDevSansTestDate.Checked = true;
			this.chkClaPatchDevSansTestDate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaPatchDevSansTestDate.Location = new System.Drawing.Point(15, 89);
			this.chkClaPatchDevSansTestDate.Name = "chkClaPatchDevSansTestDate";
			this.chkClaPatchDevSansTestDate.Size = new System.Drawing.Size(188, 17);
			this.chkClaPatchDevSansTestDate.TabIndex = 4;
			this.chkClaPatchDevSansTestDate.Text = "Sans test de date : version dev (^)";
			this.chkClaPatchDevSansTestDate.UseVisualStyleBackColor = true;
			// 
			// chkClaInclureDansPatchDev
			// 
			this.chkClaInclureDansPatchDev.AutoSize = true;
			this.chkClaInclureDansPatchDev.Checked = true;
			this.chkClaInclureDansPatchDev.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaInclureDansPatchDev.Location = new System.Drawing.Point(15, 17);
			this.chkClaInclureDansPatchDev.Name = "chkClaInclureDansPatchDev";
			this.chkClaInclureDansPatchDev.Size = new System.Drawing.Size(135, 17);
			this.chkClaInclureDansPatchDev.TabIndex = 0;
			this.chkClaInclureDansPatchDev.Text = "Inclure dans patch dev";
			this.chkClaInclureDansPatchDev.UseVisualStyleBackColor = true;
			// 
			// chkClaInclureDansPatchPlusUn
			// 
			this.chkClaInclureDansPatchPlusUn.AutoSize = true;
			this.chkClaInclureDansPatchPlusUn.Checked = true;
			this.chkClaInclureDansPatchPlusUn.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaInclureDansPatchPlusUn.Location = new System.Drawing.Point(15, 34);
			this.chkClaInclureDansPatchPlusUn.Name = "chkClaInclureDansPatchPlusUn";
			this.chkClaInclureDansPatchPlusUn.Size = new System.Drawing.Size(151, 17);
			this.chkClaInclureDansPatchPlusUn.TabIndex = 1;
			this.chkClaInclureDansPatchPlusUn.Text = "Inclure dans patch plus un";
			this.chkClaInclureDansPatchPlusUn.UseVisualStyleBackColor = true;
			// 
			// grpLocalisation
			// 
			this.grpLocalisation.Controls.Add(this.chkClaVersionParc);
			this.grpLocalisation.Controls.Add(this.chkClaVersionDev);
			this.grpLocalisation.Controls.Add(this.chkClaVersionClient);
			this.grpLocalisation.Controls.Add(this.chkClaVersionPlusUn);
			this.grpLocalisation.Location = new System.Drawing.Point(17, 83);
			this.grpLocalisation.Name = "grpLocalisation";
			this.grpLocalisation.Size = new System.Drawing.Size(129, 108);
			this.grpLocalisation.TabIndex = 11;
			this.grpLocalisation.TabStop = false;
			this.grpLocalisation.Text = "Localisation";
			// 
			// chkClaVersionParc
			// 
			this.chkClaVersionParc.AutoSize = true;
			this.chkClaVersionParc.Checked = true;
			this.chkClaVersionParc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaVersionParc.Location = new System.Drawing.Point(15, 88);
			this.chkClaVersionParc.Name = "chkClaVersionParc";
			this.chkClaVersionParc.Size = new System.Drawing.Size(85, 17);
			this.chkClaVersionParc.TabIndex = 3;
			this.chkClaVersionParc.Text = "Version parc";
			this.chkClaVersionParc.UseVisualStyleBackColor = true;
			// 
			// chkClaVersionDev
			// 
			this.chkClaVersionDev.AutoSize = true;
			this.chkClaVersionDev.Checked = true;
			this.chkClaVersionDev.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaVersionDev.Location = new System.Drawing.Point(15, 65);
			this.chkClaVersionDev.Name = "chkClaVersionDev";
			this.chkClaVersionDev.Size = new System.Drawing.Size(82, 17);
			this.chkClaVersionDev.TabIndex = 2;
			this.chkClaVersionDev.Text = "Version dev";
			this.chkClaVersionDev.UseVisualStyleBackColor = true;
			// 
			// chkClaVersionClient
			// 
			this.chkClaVersionClient.AutoSize = true;
			this.chkClaVersionClient.Checked = true;
			this.chkClaVersionClient.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaVersionClient.Location = new System.Drawing.Point(15, 19);
			this.chkClaVersionClient.Name = "chkClaVersionClient";
			this.chkClaVersionClient.Size = new System.Drawing.Size(89, 17);
			this.chkClaVersionClient.TabIndex = 0;
			this.chkClaVersionClient.Text = "Version client";
			this.chkClaVersionClient.UseVisualStyleBackColor = true;
			// 
			// chkClaVersionPlusUn
			// 
			this.chkClaVersionPlusUn.AutoSize = true;
			this.chkClaVersionPlusUn.Checked = true;
			this.chkClaVersionPlusUn.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.chkClaVersionPlusUn.Location = new System.Drawing.Point(15, 42);
			this.chkClaVersionPlusUn.Name = "chkClaVersionPlusUn";
			this.chkClaVersionPlusUn.Size = new System.Drawing.Size(98, 17);
			this.chkClaVersionPlusUn.TabIndex = 1;
			this.chkClaVersionPlusUn.Text = "Version plus un";
			this.chkClaVersionPlusUn.UseVisualStyleBackColor = true;
			// 
			// txtClaRepertoireClassFile
			// 
			this.txtClaRepertoireClassFile.AcceptsReturn = true;
			this.txtClaRepertoireClassFile.BackColor = System.Drawing.SystemColors.Window;
			this.txtClaRepertoireClassFile.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtClaRepertoireClassFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtClaRepertoireClassFile.Location = new System.Drawing.Point(635, 12);
			this.txtClaRepertoireClassFile.MaxLength = 0;
			this.txtClaRepertoireClassFile.Name = "txtClaRepertoireClassFile";
			this.txtClaRepertoireClassFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtClaRepertoireClassFile.Size = new System.Drawing.Size(427, 20);
			this.txtClaRepertoireClassFile.TabIndex = 3;
			// 
			// lblTypeActivite
			// 
			this.lblTypeActivite.BackColor = System.Drawing.SystemColors.Control;
			this.lblTypeActivite.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTypeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTypeActivite.Location = new System.Drawing.Point(482, 12);
			this.lblTypeActivite.Name = "lblTypeActivite";
			this.lblTypeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTypeActivite.Size = new System.Drawing.Size(75, 20);
			this.lblTypeActivite.TabIndex = 2;
			this.lblTypeActivite.Text = "Repertoire";
			// 
			// txtClaNomClassFile
			// 
			this.txtClaNomClassFile.AcceptsReturn = true;
			this.txtClaNomClassFile.BackColor = System.Drawing.SystemColors.Window;
			this.txtClaNomClassFile.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtClaNomClassFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtClaNomClassFile.Location = new System.Drawing.Point(95, 31);
			this.txtClaNomClassFile.MaxLength = 0;
			this.txtClaNomClassFile.Name = "txtClaNomClassFile";
			this.txtClaNomClassFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtClaNomClassFile.Size = new System.Drawing.Size(333, 20);
			this.txtClaNomClassFile.TabIndex = 5;
			// 
			// Label6
			// 
			this.Label6.BackColor = System.Drawing.SystemColors.Control;
			this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label6.Location = new System.Drawing.Point(14, 31);
			this.Label6.Name = "Label6";
			this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label6.Size = new System.Drawing.Size(75, 20);
			this.Label6.TabIndex = 4;
			this.Label6.Text = "Nom";
			// 
			// txtClaCodeClassFile
			// 
			this.txtClaCodeClassFile.AcceptsReturn = true;
			this.txtClaCodeClassFile.BackColor = System.Drawing.SystemColors.Window;
			this.txtClaCodeClassFile.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtClaCodeClassFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtClaCodeClassFile.Location = new System.Drawing.Point(95, 7);
			this.txtClaCodeClassFile.MaxLength = 0;
			this.txtClaCodeClassFile.Name = "txtClaCodeClassFile";
			this.txtClaCodeClassFile.ReadOnly = true;
			this.txtClaCodeClassFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtClaCodeClassFile.Size = new System.Drawing.Size(333, 20);
			this.txtClaCodeClassFile.TabIndex = 1;
			// 
			// Label5
			// 
			this.Label5.BackColor = System.Drawing.SystemColors.Control;
			this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label5.Location = new System.Drawing.Point(14, 7);
			this.Label5.Name = "Label5";
			this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label5.Size = new System.Drawing.Size(75, 20);
			this.Label5.TabIndex = 0;
			this.Label5.Text = "Code";
			// 
			// panelLblCompteurAndChkDown
			// 
			this.panelLblCompteurAndChkDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelLblCompteurAndChkDown.Controls.Add(this.chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml);
			this.panelLblCompteurAndChkDown.Controls.Add(this.lblCompteur01);
			this.panelLblCompteurAndChkDown.Controls.Add(this.chkExclureSupprimerFilesTar);
			this.panelLblCompteurAndChkDown.Controls.Add(this.chkCopyOnlyFilesModifiedRecently);
			this.panelLblCompteurAndChkDown.Controls.Add(this.chkEcraserFilesMoreRecently);
			this.panelLblCompteurAndChkDown.Controls.Add(this.chkTraitementSansCopieFichiers);
			this.panelLblCompteurAndChkDown.Controls.Add(this.chkAfficherLesFichiersRepertoiresCopies);
			this.panelLblCompteurAndChkDown.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelLblCompteurAndChkDown.Location = new System.Drawing.Point(0, 484);
			this.panelLblCompteurAndChkDown.Name = "panelLblCompteurAndChkDown";
			this.panelLblCompteurAndChkDown.Size = new System.Drawing.Size(1192, 132);
			this.panelLblCompteurAndChkDown.TabIndex = 1;
			// 
			// lblCompteur01
			// 
			this.lblCompteur01.AutoSize = true;
			this.lblCompteur01.Location = new System.Drawing.Point(20, 9);
			this.lblCompteur01.Name = "lblCompteur01";
			this.lblCompteur01.Size = new System.Drawing.Size(74, 13);
			this.lblCompteur01.TabIndex = 0;
			this.lblCompteur01.Text = "lblCompteur01";
			// 
			// chkExclureSupprimerFilesTar
			// 
			this.chkExclureSupprimerFilesTar.AutoSize = true;
			this.chkExclureSupprimerFilesTar.Checked = true;
			this.chkExclureSupprimerFilesTar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkExclureSupprimerFilesTar.Location = new System.Drawing.Point(566, 79);
			this.chkExclureSupprimerFilesTar.Name = "chkExclureSupprimerFilesTar";
			this.chkExclureSupprimerFilesTar.Size = new System.Drawing.Size(187, 17);
			this.chkExclureSupprimerFilesTar.TabIndex = 5;
			this.chkExclureSupprimerFilesTar.Text = "Exclure / supprimer les fichiers .tar";
			this.chkExclureSupprimerFilesTar.UseVisualStyleBackColor = true;
			// 
			// chkCopyOnlyFilesModifiedRecently
			// 
			this.chkCopyOnlyFilesModifiedRecently.AutoSize = true;
			this.chkCopyOnlyFilesModifiedRecently.Checked = true;
			this.chkCopyOnlyFilesModifiedRecently.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCopyOnlyFilesModifiedRecently.Location = new System.Drawing.Point(566, 60);
			this.chkCopyOnlyFilesModifiedRecently.Name = "chkCopyOnlyFilesModifiedRecently";
			this.chkCopyOnlyFilesModifiedRecently.Size = new System.Drawing.Size(428, 17);
			this.chkCopyOnlyFilesModifiedRecently.TabIndex = 4;
			this.chkCopyOnlyFilesModifiedRecently.Text = "Copier seulement les fichiers modifiés récemment (fichier '_estamp_' exclu de la copie)";
			this.chkCopyOnlyFilesModifiedRecently.UseVisualStyleBackColor = true;
			// 
			// chkEcraserFilesMoreRecently
			// 
			this.chkEcraserFilesMoreRecently.AutoSize = true;
			this.chkEcraserFilesMoreRecently.Location = new System.Drawing.Point(566, 41);
			this.chkEcraserFilesMoreRecently.Name = "chkEcraserFilesMoreRecently";
			this.chkEcraserFilesMoreRecently.Size = new System.Drawing.Size(327, 17);
			this.chkEcraserFilesMoreRecently.TabIndex = 3;
			this.chkEcraserFilesMoreRecently.Text = "Ecraser les fichiers plus récents (fichier '_estamp_' exclu du test)";
			this.chkEcraserFilesMoreRecently.UseVisualStyleBackColor = true;
			// 
			// chkTraitementSansCopieFichiers
			// 
			this.chkTraitementSansCopieFichiers.AutoSize = true;
			this.chkTraitementSansCopieFichiers.Location = new System.Drawing.Point(566, 23);
			this.chkTraitementSansCopieFichiers.Name = "chkTraitementSansCopieFichiers";
			this.chkTraitementSansCopieFichiers.Size = new System.Drawing.Size(323, 17);
			this.chkTraitementSansCopieFichiers.TabIndex = 2;
			this.chkTraitementSansCopieFichiers.Text = "Patch / copie / sauvegarde : sans copier/supprimer les fichiers";
			this.chkTraitementSansCopieFichiers.UseVisualStyleBackColor = true;
			// 
			// chkAfficherLesFichiersRepertoiresCopies
			// 
			this.chkAfficherLesFichiersRepertoiresCopies.AutoSize = true;
			this.chkAfficherLesFichiersRepertoiresCopies.Checked = true;
			this.chkAfficherLesFichiersRepertoiresCopies.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAfficherLesFichiersRepertoiresCopies.Location = new System.Drawing.Point(566, 5);
			this.chkAfficherLesFichiersRepertoiresCopies.Name = "chkAfficherLesFichiersRepertoiresCopies";
			this.chkAfficherLesFichiersRepertoiresCopies.Size = new System.Drawing.Size(322, 17);
			this.chkAfficherLesFichiersRepertoiresCopies.TabIndex = 1;
			this.chkAfficherLesFichiersRepertoiresCopies.Text = "Afficher les fichiers / répertoires copiés et les fichiers supprimés";
			this.chkAfficherLesFichiersRepertoiresCopies.UseVisualStyleBackColor = true;
			// 
			// panelDescrClaAndLblCompteur
			// 
			this.panelDescrClaAndLblCompteur.Controls.Add(this.panelLblCompteurAndChkDown);
			this.panelDescrClaAndLblCompteur.Controls.Add(this.panelDescrClasseAppli);
			this.panelDescrClaAndLblCompteur.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDescrClaAndLblCompteur.Location = new System.Drawing.Point(0, 321);
			this.panelDescrClaAndLblCompteur.Name = "panelDescrClaAndLblCompteur";
			this.panelDescrClaAndLblCompteur.Size = new System.Drawing.Size(1192, 616);
			this.panelDescrClaAndLblCompteur.TabIndex = 89;
			// 
			// chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml
			// 
			this.chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml.AutoSize = true;
			this.chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml.Location = new System.Drawing.Point(566, 97);
			this.chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml.Name = "chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml";
			this.chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml.Size = new System.Drawing.Size(321, 17);
			this.chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml.TabIndex = 6;
			this.chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml.Text = "Classes coala : copier les fichiers .coalac, .coalar, .coalax, .xml";
			this.chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml.UseVisualStyleBackColor = true;
			// 
			// FrmGestionClasses01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1192, 937);
			this.Controls.Add(this.panelDescrClaAndLblCompteur);
			this.Controls.Add(this.grpListeClassesFichiers);
			this.Controls.Add(this.MenuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.MenuStrip1;
			this.Name = "FrmGestionClasses01";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Gestionnaire de version - Sage Gestion Cabinet Experts";
			this.MenuStrip1.ResumeLayout(false);
			this.MenuStrip1.PerformLayout();
			this.grpListeClassesFichiers.ResumeLayout(false);
			this.panelBoutonsDataGrid.ResumeLayout(false);
			this.panelDescrClasseAppli.ResumeLayout(false);
			this.panelDescrClasseAppli.PerformLayout();
			this.grpCopieTestDate.ResumeLayout(false);
			this.grpCopieTestDate.PerformLayout();
			this.grpSauvegardePlusUn.ResumeLayout(false);
			this.grpSauvegardePlusUn.PerformLayout();
			this.grpApplication.ResumeLayout(false);
			this.grpApplication.PerformLayout();
			this.grpChkCopie.ResumeLayout(false);
			this.grpChkCopie.PerformLayout();
			this.grpChkPatch.ResumeLayout(false);
			this.grpChkPatch.PerformLayout();
			this.grpLocalisation.ResumeLayout(false);
			this.grpLocalisation.PerformLayout();
			this.panelLblCompteurAndChkDown.ResumeLayout(false);
			this.panelLblCompteurAndChkDown.PerformLayout();
			this.panelDescrClaAndLblCompteur.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal System.Windows.Forms.MenuStrip MenuStrip1;
		internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem FermerToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem SynchroniserLaBaseToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuSynchroSqlAvecLaBaseMdbToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuSynchroMdbAvecLaBaseSQLToolStripMenuItem;
		internal System.Windows.Forms.GroupBox grpListeClassesFichiers;
		internal System.Windows.Forms.Button cmdAjoutListeClassesFichiers;
		internal System.Windows.Forms.Button cmdSupprListeClassesFichiers;
		internal System.Windows.Forms.Panel panelDescrClasseAppli;
		public System.Windows.Forms.TextBox txtClaRepertoireClassFile;
		public System.Windows.Forms.Label lblTypeActivite;
		public System.Windows.Forms.TextBox txtClaNomClassFile;
		public System.Windows.Forms.Label Label6;
		public System.Windows.Forms.TextBox txtClaCodeClassFile;
		public System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.GroupBox grpLocalisation;
		internal System.Windows.Forms.CheckBox chkClaClasseCoala;
		internal System.Windows.Forms.GroupBox grpChkCopie;
		internal System.Windows.Forms.CheckBox chkClaSupprimerAvantCopie;
		internal System.Windows.Forms.CheckBox chkClaCopierDevVersVersionClient;
		internal System.Windows.Forms.CheckBox chkClaCopierVersionClientVersDev;
		internal System.Windows.Forms.CheckBox chkClaCopierDevVersVersionPlusUn;
		internal System.Windows.Forms.GroupBox grpChkPatch;
		internal System.Windows.Forms.CheckBox chkClaInclureDansPatchDev;
		internal System.Windows.Forms.CheckBox chkClaInclureDansPatchPlusUn;
		internal System.Windows.Forms.CheckBox chkClaVersionDev;
		internal System.Windows.Forms.CheckBox chkClaVersionClient;
		internal System.Windows.Forms.CheckBox chkClaVersionPlusUn;
		internal System.Windows.Forms.GroupBox grpApplication;
		internal System.Windows.Forms.CheckBox chkClaAppliGI1;
		internal System.Windows.Forms.CheckBox chkClaAppliEE;
		internal System.Windows.Forms.CheckBox chkClaAppliPaye;
		internal System.Windows.Forms.CheckBox chkClaAppliCompta;
		internal System.Windows.Forms.CheckBox chkClaAppliInstallSqlServer;
		internal System.Windows.Forms.CheckBox chkClaAppliGestCont;
		internal System.Windows.Forms.CheckBox chkClaAppliDecisionnel;
		internal System.Windows.Forms.CheckBox chkClaAppliAdminSite;
		internal System.Windows.Forms.CheckBox chkClaAppliPRIBERELCal;
		internal System.Windows.Forms.CheckBox chkClaAppliGestCab;
		internal System.Windows.Forms.CheckBox chkClaAppliCommun;
		internal System.Windows.Forms.CheckBox chkClaAppliDossier;
		public System.Windows.Forms.TextBox txtClaCategorieClassFile;
		public System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.ToolStripMenuItem mnuAppliquerUnFiltreToolStripMenuItem;
		internal System.Windows.Forms.GroupBox grpSauvegardePlusUn;
		internal System.Windows.Forms.CheckBox chkClaSauverVersionPlusUn;
		internal System.Windows.Forms.CheckBox chkClaCopyFileToAnotherFile;
		internal System.Windows.Forms.ToolStripMenuItem mnuSauverVersionPlusCopierDevUnToolStripMenuItem;
		internal System.Windows.Forms.CheckBox chkClaPatchPlusUnSansTestDate;
		internal System.Windows.Forms.CheckBox chkClaPatchDevSansTestDate;
		public System.Windows.Forms.TextBox txtClaDestinationSauvegarde;
		public System.Windows.Forms.Label Label1;
		public System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.ToolStripMenuItem mnuPatchToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuPatchDevToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuPatchPlusUnToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem CopierToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuCopierDevVersVersionClientToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuCopierDevVersVersionPlusUnToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuCopierVersionClientVersDevToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuJournalDesTraitementsToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem ImprimerToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuContenuDuPatchVersionDevToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuContenuDuPatchVersionPlusUnToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem ConfigurerLesRepertoiresToolStripMenuItem;
		public System.Windows.Forms.TextBox txtClaRangClassement;
		public System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.ToolStripMenuItem mnuCopierVerCliVersDevEtDevVersVerCliToolStripMenuItem;
		internal System.Windows.Forms.CheckBox chkClaCopyDevVersVersionPlusUnSansTestDate;
		internal System.Windows.Forms.CheckBox chkClaPatchPlusUnSetDateHourNow;
		internal System.Windows.Forms.Panel panelLblCompteurAndChkDown;
		internal System.Windows.Forms.Label lblCompteur01;
		internal System.Windows.Forms.CheckBox chkExclureSupprimerFilesTar;
		internal System.Windows.Forms.CheckBox chkCopyOnlyFilesModifiedRecently;
		internal System.Windows.Forms.CheckBox chkEcraserFilesMoreRecently;
		internal System.Windows.Forms.CheckBox chkTraitementSansCopieFichiers;
		internal System.Windows.Forms.CheckBox chkAfficherLesFichiersRepertoiresCopies;
		internal System.Windows.Forms.CheckBox chkClaVersionParc;
		internal System.Windows.Forms.CheckBox chkClaCopierVersionClientVersParc;
		internal System.Windows.Forms.CheckBox chkClaCopierParcVersVersionClient;
		internal System.Windows.Forms.ToolStripMenuItem mnuCopierParcVersVersionClientToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuCopierVersionClientVersParcToolStripMenuItem;
		internal System.Windows.Forms.CheckBox chkClaSauverVersionClient;
		internal System.Windows.Forms.CheckBox chkClaPatchDevSetDateHourNow;
		internal System.Windows.Forms.ToolStripMenuItem SauverToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuSauverVersionClientToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuSauverVersionPlusUnToolStripMenuItem;
		internal System.Windows.Forms.Panel panelDataGridClasses;
		internal System.Windows.Forms.Panel panelBoutonsDataGrid;
		internal System.Windows.Forms.ToolStripMenuItem mnuPatchParcToolStripMenuItem;
		internal System.Windows.Forms.CheckBox chkClaPatchParcSansTestDate;
		internal System.Windows.Forms.CheckBox chkClaInclureDansPatchParc;
		internal System.Windows.Forms.CheckBox chkClaPatchParcSetDateHourNow;
		internal System.Windows.Forms.ToolStripMenuItem mnuContenuDuPatchParcToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem AideToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuEmplacementDesDonneesToolStripMenuItem;
		internal System.Windows.Forms.Button cmdOuvrirFichierSource;
		internal System.Windows.Forms.CheckBox chkClaCopierPathFileVersPlusUn;
		internal System.Windows.Forms.CheckBox chkClaCopyPathFileVersVersionPlusUnSansTestDate;
		internal System.Windows.Forms.ToolStripMenuItem mnuCopierFichierRepertoireVersVersionPlusUnToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuGenererLesFichiersReferenceEtRadicalToolStripMenuItem;
		internal System.Windows.Forms.CheckBox chkClaRechInSubDirectories;
		internal System.Windows.Forms.Panel panelDescrClaAndLblCompteur;
		internal System.Windows.Forms.CheckBox chkClaCopierVersionPlusUnVersDev;
		internal System.Windows.Forms.CheckBox chkClaCopyDevVersVersionClientSansTestDate;
		internal System.Windows.Forms.CheckBox chkClaCopyPathFileVersVersionClientSansTestDate;
		internal System.Windows.Forms.CheckBox chkClaCopierPathFileVersClient;
		internal System.Windows.Forms.GroupBox grpCopieTestDate;
		internal System.Windows.Forms.CheckBox chkClaInclureDansPatchClient;
		internal System.Windows.Forms.CheckBox chkClaPatchClientSansTestDate;
		internal System.Windows.Forms.CheckBox chkClaPatchClientSetDateHourNow;
		internal System.Windows.Forms.CheckBox chkClaCopierVersionParcVersDev;
		internal System.Windows.Forms.CheckBox chkClaCopyDevVersVersionParcSansTestDate;
		internal System.Windows.Forms.CheckBox chkClaCopyPathFileVersVersionParcSansTestDate;
		internal System.Windows.Forms.CheckBox chkClaCopierPathFileVersParc;
		internal System.Windows.Forms.CheckBox chkClaCopierDevVersVersionParc;
		internal System.Windows.Forms.CheckBox chkClaSauverVersionParc;
		internal System.Windows.Forms.ToolStripMenuItem mnuPatchClientToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuSauverVersionParcToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuContenuDuPatchClientToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mnuCopierDevVersVersionParcToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		internal System.Windows.Forms.ToolStripMenuItem mnuCopierVersionParcVersDevToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator3;
		internal System.Windows.Forms.ToolStripMenuItem mnuCopierVersionPlusUnVersDevToolStripMenuItem;
		internal System.Windows.Forms.CheckBox chkClassesCoalaCopyFilesCoalacCoalarCoalaxXml;
	}
}
