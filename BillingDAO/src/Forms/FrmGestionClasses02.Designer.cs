namespace BillingDAO.Forms
{
    partial class FrmGestionClasses02
    {
        private System.ComponentModel.IContainer components = null;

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
            this.txtClaRangClassement = new System.Windows.Forms.TextBox();
            this.chkClaCopierDevVersVersionParc = new System.Windows.Forms.CheckBox();
            this.chkClaCopierPathFileVersParc = new System.Windows.Forms.CheckBox();
            this.chkClaCopierVersionParcVersDev = new System.Windows.Forms.CheckBox();
            this.chkClaCopierPathFileVersClient = new System.Windows.Forms.CheckBox();
            this.chkClaCopierVersionPlusUnVersDev = new System.Windows.Forms.CheckBox();
            this.chkClaRechInSubDirectories = new System.Windows.Forms.CheckBox();
            this.chkClaCopierPathFileVersPlusUn = new System.Windows.Forms.CheckBox();
            this.chkClaInclureDansPatchPlusUn = new System.Windows.Forms.CheckBox();
            this.chkClaCopierParcVersVersionClient = new System.Windows.Forms.CheckBox();
            this.chkClaSupprimerAvantCopie = new System.Windows.Forms.CheckBox();
            this.chkClaCopierDevVersVersionClient = new System.Windows.Forms.CheckBox();
            this.chkClaCopierVersionClientVersDev = new System.Windows.Forms.CheckBox();
            this.chkClaPatchPlusUnSetDateHourNow = new System.Windows.Forms.CheckBox();
            this.chkClaPatchPlusUnSansTestDate = new System.Windows.Forms.CheckBox();
            this.chkClaPatchDevSansTestDate = new System.Windows.Forms.CheckBox();
            this.chkClaInclureDansPatchDev = new System.Windows.Forms.CheckBox();
            this.chkClaCopierVersionClientVersParc = new System.Windows.Forms.CheckBox();
            this.chkClaInclureDansPatchParc = new System.Windows.Forms.CheckBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.cmdRazCtrl = new System.Windows.Forms.Button();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.chkClaVersionParc = new System.Windows.Forms.CheckBox();
            this.chkClaVersionDev = new System.Windows.Forms.CheckBox();
            this.chkClaVersionClient = new System.Windows.Forms.CheckBox();
            this.chkClaVersionPlusUn = new System.Windows.Forms.CheckBox();
            this.chkClaPatchDevSetDateHourNow = new System.Windows.Forms.CheckBox();
            this.chkClaCopyFileToAnotherFile = new System.Windows.Forms.CheckBox();
            this.dbcClaNomClassFile = new System.Windows.Forms.ComboBox();
            this.chkClaSauverVersionClient = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.chkClaClasseCoala = new System.Windows.Forms.CheckBox();
            this.grpLocalisation = new System.Windows.Forms.GroupBox();
            this.chkClaSauverVersionParc = new System.Windows.Forms.CheckBox();
            this.lblNomClasseFichier = new System.Windows.Forms.Label();
            this.dbcClaCodeClassFile = new System.Windows.Forms.ComboBox();
            this.lblCodeClasseFichier = new System.Windows.Forms.Label();
            this.grpSauvegardePlusUn = new System.Windows.Forms.GroupBox();
            this.chkClaSauverVersionPlusUn = new System.Windows.Forms.CheckBox();
            this.dbcClaCategorieClassFile = new System.Windows.Forms.ComboBox();
            this.chkClaCopierDevVersVersionPlusUn = new System.Windows.Forms.CheckBox();
            this.panelGrpAndCheckBoxes = new System.Windows.Forms.Panel();
            this.grpCopieTestDate = new System.Windows.Forms.GroupBox();
            this.chkClaCopyDevVersVersionParcSansTestDate = new System.Windows.Forms.CheckBox();
            this.chkClaCopyPathFileVersVersionParcSansTestDate = new System.Windows.Forms.CheckBox();
            this.chkClaCopyPathFileVersVersionClientSansTestDate = new System.Windows.Forms.CheckBox();
            this.chkClaCopyDevVersVersionClientSansTestDate = new System.Windows.Forms.CheckBox();
            this.chkClaCopyDevVersVersionPlusUnSansTestDate = new System.Windows.Forms.CheckBox();
            this.chkClaCopyPathFileVersVersionPlusUnSansTestDate = new System.Windows.Forms.CheckBox();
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
            this.grpChkCopie = new System.Windows.Forms.GroupBox();
            this.grpChkPatch = new System.Windows.Forms.GroupBox();
            this.chkClaInclureDansPatchClient = new System.Windows.Forms.CheckBox();
            this.chkClaPatchClientSansTestDate = new System.Windows.Forms.CheckBox();
            this.chkClaPatchClientSetDateHourNow = new System.Windows.Forms.CheckBox();
            this.chkClaPatchParcSetDateHourNow = new System.Windows.Forms.CheckBox();
            this.chkClaPatchParcSansTestDate = new System.Windows.Forms.CheckBox();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpLocalisation.SuspendLayout();
            this.grpSauvegardePlusUn.SuspendLayout();
            this.panelGrpAndCheckBoxes.SuspendLayout();
            this.grpCopieTestDate.SuspendLayout();
            this.grpApplication.SuspendLayout();
            this.grpChkCopie.SuspendLayout();
            this.grpChkPatch.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtClaRangClassement
            // 
            this.txtClaRangClassement.AcceptsReturn = true;
            this.txtClaRangClassement.BackColor = System.Drawing.SystemColors.Window;
            this.txtClaRangClassement.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtClaRangClassement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtClaRangClassement.Location = new System.Drawing.Point(625, 62);
            this.txtClaRangClassement.MaxLength = 0;
            this.txtClaRangClassement.Name = "txtClaRangClassement";
            this.txtClaRangClassement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtClaRangClassement.Size = new System.Drawing.Size(93, 20);
            this.txtClaRangClassement.TabIndex = 10;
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
            this.chkClaRechInSubDirectories.Location = new System.Drawing.Point(15, 126);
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
            this.chkClaCopierPathFileVersPlusUn.Location = new System.Drawing.Point(15, 69);
            this.chkClaCopierPathFileVersPlusUn.Name = "chkClaCopierPathFileVersPlusUn";
            this.chkClaCopierPathFileVersPlusUn.Size = new System.Drawing.Size(233, 17);
            this.chkClaCopierPathFileVersPlusUn.TabIndex = 8;
            this.chkClaCopierPathFileVersPlusUn.Text = "Copier fichier/répertoire vers version plus un";
            this.chkClaCopierPathFileVersPlusUn.UseVisualStyleBackColor = true;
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
            // chkClaSupprimerAvantCopie
            // 
            this.chkClaSupprimerAvantCopie.AutoSize = true;
            this.chkClaSupprimerAvantCopie.Checked = true;
            this.chkClaSupprimerAvantCopie.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkClaSupprimerAvantCopie.Location = new System.Drawing.Point(413, 126);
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
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(488, 66);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(131, 20);
            this.Label4.TabIndex = 9;
            this.Label4.Text = "Rang de classement";
            // 
            // cmdRazCtrl
            // 
            this.cmdRazCtrl.Location = new System.Drawing.Point(625, 478);
            this.cmdRazCtrl.Name = "cmdRazCtrl";
            this.cmdRazCtrl.Size = new System.Drawing.Size(115, 29);
            this.cmdRazCtrl.TabIndex = 7;
            this.cmdRazCtrl.Text = "RAZ";
            this.cmdRazCtrl.UseVisualStyleBackColor = true;
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(465, 478);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 6;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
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
            // chkClaCopyFileToAnotherFile
            // 
            this.chkClaCopyFileToAnotherFile.AutoSize = true;
            this.chkClaCopyFileToAnotherFile.Checked = true;
            this.chkClaCopyFileToAnotherFile.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkClaCopyFileToAnotherFile.Location = new System.Drawing.Point(15, 19);
            this.chkClaCopyFileToAnotherFile.Name = "chkClaCopyFileToAnotherFile";
            this.chkClaCopyFileToAnotherFile.Size = new System.Drawing.Size(268, 17);
            this.chkClaCopyFileToAnotherFile.TabIndex = 0;
            this.chkClaCopyFileToAnotherFile.Text = "Copier un fichier vers un autre fichier (nom différent)";
            this.chkClaCopyFileToAnotherFile.UseVisualStyleBackColor = true;
            // 
            // dbcClaNomClassFile
            // 
            this.dbcClaNomClassFile.FormattingEnabled = true;
            this.dbcClaNomClassFile.Location = new System.Drawing.Point(540, 35);
            this.dbcClaNomClassFile.Name = "dbcClaNomClassFile";
            this.dbcClaNomClassFile.Size = new System.Drawing.Size(447, 21);
            this.dbcClaNomClassFile.TabIndex = 6;
            // 
            // chkClaSauverVersionClient
            // 
            this.chkClaSauverVersionClient.AutoSize = true;
            this.chkClaSauverVersionClient.Checked = true;
            this.chkClaSauverVersionClient.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkClaSauverVersionClient.Location = new System.Drawing.Point(252, 42);
            this.chkClaSauverVersionClient.Name = "chkClaSauverVersionClient";
            this.chkClaSauverVersionClient.Size = new System.Drawing.Size(125, 17);
            this.chkClaSauverVersionClient.TabIndex = 2;
            this.chkClaSauverVersionClient.Text = "Sauver version client";
            this.chkClaSauverVersionClient.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(14, 12);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(76, 20);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Catégorie";
            // 
            // chkClaClasseCoala
            // 
            this.chkClaClasseCoala.AutoSize = true;
            this.chkClaClasseCoala.Checked = true;
            this.chkClaClasseCoala.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkClaClasseCoala.Location = new System.Drawing.Point(27, 37);
            this.chkClaClasseCoala.Name = "chkClaClasseCoala";
            this.chkClaClasseCoala.Size = new System.Drawing.Size(177, 17);
            this.chkClaClasseCoala.TabIndex = 4;
            this.chkClaClasseCoala.Text = "Classe Sage Production Experts";
            this.chkClaClasseCoala.UseVisualStyleBackColor = true;
            // 
            // grpLocalisation
            // 
            this.grpLocalisation.Controls.Add(this.chkClaVersionParc);
            this.grpLocalisation.Controls.Add(this.chkClaVersionDev);
            this.grpLocalisation.Controls.Add(this.chkClaVersionClient);
            this.grpLocalisation.Controls.Add(this.chkClaVersionPlusUn);
            this.grpLocalisation.Location = new System.Drawing.Point(12, 59);
            this.grpLocalisation.Name = "grpLocalisation";
            this.grpLocalisation.Size = new System.Drawing.Size(129, 112);
            this.grpLocalisation.TabIndex = 7;
            this.grpLocalisation.TabStop = false;
            this.grpLocalisation.Text = "Localisation";
            // 
            // chkClaSauverVersionParc
            // 
            this.chkClaSauverVersionParc.AutoSize = true;
            this.chkClaSauverVersionParc.Checked = true;
            this.chkClaSauverVersionParc.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkClaSauverVersionParc.Location = new System.Drawing.Point(502, 42);
            this.chkClaSauverVersionParc.Name = "chkClaSauverVersionParc";
            this.chkClaSauverVersionParc.Size = new System.Drawing.Size(121, 17);
            this.chkClaSauverVersionParc.TabIndex = 3;
            this.chkClaSauverVersionParc.Text = "Sauver version parc";
            this.chkClaSauverVersionParc.UseVisualStyleBackColor = true;
            // 
            // lblNomClasseFichier
            // 
            this.lblNomClasseFichier.BackColor = System.Drawing.SystemColors.Control;
            this.lblNomClasseFichier.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNomClasseFichier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNomClasseFichier.Location = new System.Drawing.Point(488, 38);
            this.lblNomClasseFichier.Name = "lblNomClasseFichier";
            this.lblNomClasseFichier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNomClasseFichier.Size = new System.Drawing.Size(56, 20);
            this.lblNomClasseFichier.TabIndex = 5;
            this.lblNomClasseFichier.Text = "Nom";
            // 
            // dbcClaCodeClassFile
            // 
            this.dbcClaCodeClassFile.FormattingEnabled = true;
            this.dbcClaCodeClassFile.Location = new System.Drawing.Point(540, 9);
            this.dbcClaCodeClassFile.Name = "dbcClaCodeClassFile";
            this.dbcClaCodeClassFile.Size = new System.Drawing.Size(447, 21);
            this.dbcClaCodeClassFile.TabIndex = 3;
            // 
            // lblCodeClasseFichier
            // 
            this.lblCodeClasseFichier.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodeClasseFichier.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodeClasseFichier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeClasseFichier.Location = new System.Drawing.Point(488, 12);
            this.lblCodeClasseFichier.Name = "lblCodeClasseFichier";
            this.lblCodeClasseFichier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCodeClasseFichier.Size = new System.Drawing.Size(56, 20);
            this.lblCodeClasseFichier.TabIndex = 2;
            this.lblCodeClasseFichier.Text = "Code";
            // 
            // grpSauvegardePlusUn
            // 
            this.grpSauvegardePlusUn.Controls.Add(this.chkClaSauverVersionParc);
            this.grpSauvegardePlusUn.Controls.Add(this.chkClaSauverVersionClient);
            this.grpSauvegardePlusUn.Controls.Add(this.chkClaSauverVersionPlusUn);
            this.grpSauvegardePlusUn.Controls.Add(this.chkClaCopyFileToAnotherFile);
            this.grpSauvegardePlusUn.Location = new System.Drawing.Point(453, 138);
            this.grpSauvegardePlusUn.Name = "grpSauvegardePlusUn";
            this.grpSauvegardePlusUn.Size = new System.Drawing.Size(704, 63);
            this.grpSauvegardePlusUn.TabIndex = 11;
            this.grpSauvegardePlusUn.TabStop = false;
            this.grpSauvegardePlusUn.Text = "Sauvegarde version plus un";
            // 
            // chkClaSauverVersionPlusUn
            // 
            this.chkClaSauverVersionPlusUn.AutoSize = true;
            this.chkClaSauverVersionPlusUn.Checked = true;
            this.chkClaSauverVersionPlusUn.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkClaSauverVersionPlusUn.Location = new System.Drawing.Point(15, 42);
            this.chkClaSauverVersionPlusUn.Name = "chkClaSauverVersionPlusUn";
            this.chkClaSauverVersionPlusUn.Size = new System.Drawing.Size(134, 17);
            this.chkClaSauverVersionPlusUn.TabIndex = 1;
            this.chkClaSauverVersionPlusUn.Text = "Sauver version plus un";
            this.chkClaSauverVersionPlusUn.UseVisualStyleBackColor = true;
            // 
            // dbcClaCategorieClassFile
            // 
            this.dbcClaCategorieClassFile.FormattingEnabled = true;
            this.dbcClaCategorieClassFile.Location = new System.Drawing.Point(96, 9);
            this.dbcClaCategorieClassFile.MaxDropDownItems = 16;
            this.dbcClaCategorieClassFile.Name = "dbcClaCategorieClassFile";
            this.dbcClaCategorieClassFile.Size = new System.Drawing.Size(370, 21);
            this.dbcClaCategorieClassFile.TabIndex = 1;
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
            // panelGrpAndCheckBoxes
            // 
            this.panelGrpAndCheckBoxes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGrpAndCheckBoxes.Controls.Add(this.grpCopieTestDate);
            this.panelGrpAndCheckBoxes.Controls.Add(this.grpApplication);
            this.panelGrpAndCheckBoxes.Controls.Add(this.grpChkCopie);
            this.panelGrpAndCheckBoxes.Controls.Add(this.grpChkPatch);
            this.panelGrpAndCheckBoxes.Controls.Add(this.txtClaRangClassement);
            this.panelGrpAndCheckBoxes.Controls.Add(this.Label4);
            this.panelGrpAndCheckBoxes.Controls.Add(this.dbcClaNomClassFile);
            this.panelGrpAndCheckBoxes.Controls.Add(this.lblNomClasseFichier);
            this.panelGrpAndCheckBoxes.Controls.Add(this.dbcClaCodeClassFile);
            this.panelGrpAndCheckBoxes.Controls.Add(this.lblCodeClasseFichier);
            this.panelGrpAndCheckBoxes.Controls.Add(this.grpSauvegardePlusUn);
            this.panelGrpAndCheckBoxes.Controls.Add(this.dbcClaCategorieClassFile);
            this.panelGrpAndCheckBoxes.Controls.Add(this.Label2);
            this.panelGrpAndCheckBoxes.Controls.Add(this.chkClaClasseCoala);
            this.panelGrpAndCheckBoxes.Controls.Add(this.grpLocalisation);
            this.panelGrpAndCheckBoxes.Location = new System.Drawing.Point(11, 10);
            this.panelGrpAndCheckBoxes.Name = "panelGrpAndCheckBoxes";
            this.panelGrpAndCheckBoxes.Size = new System.Drawing.Size(1170, 462);
            this.panelGrpAndCheckBoxes.TabIndex = 4;
            // 
            // grpCopieTestDate
            // 
            this.grpCopieTestDate.Controls.Add(this.chkClaCopyDevVersVersionParcSansTestDate);
            this.grpCopieTestDate.Controls.Add(this.chkClaCopyPathFileVersVersionParcSansTestDate);
            this.grpCopieTestDate.Controls.Add(this.chkClaCopyPathFileVersVersionClientSansTestDate);
            this.grpCopieTestDate.Controls.Add(this.chkClaCopyDevVersVersionClientSansTestDate);
            this.grpCopieTestDate.Controls.Add(this.chkClaCopyDevVersVersionPlusUnSansTestDate);
            this.grpCopieTestDate.Controls.Add(this.chkClaCopyPathFileVersVersionPlusUnSansTestDate);
            this.grpCopieTestDate.Location = new System.Drawing.Point(663, 309);
            this.grpCopieTestDate.Name = "grpCopieTestDate";
            this.grpCopieTestDate.Size = new System.Drawing.Size(391, 128);
            this.grpCopieTestDate.TabIndex = 17;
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
            this.grpApplication.Location = new System.Drawing.Point(453, 207);
            this.grpApplication.Name = "grpApplication";
            this.grpApplication.Size = new System.Drawing.Size(704, 92);
            this.grpApplication.TabIndex = 12;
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
            this.grpChkCopie.Location = new System.Drawing.Point(12, 306);
            this.grpChkCopie.Name = "grpChkCopie";
            this.grpChkCopie.Size = new System.Drawing.Size(631, 147);
            this.grpChkCopie.TabIndex = 13;
            this.grpChkCopie.TabStop = false;
            this.grpChkCopie.Text = "Copie";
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
            this.grpChkPatch.Location = new System.Drawing.Point(147, 62);
            this.grpChkPatch.Name = "grpChkPatch";
            this.grpChkPatch.Size = new System.Drawing.Size(297, 238);
            this.grpChkPatch.TabIndex = 8;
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
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(299, 478);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 5;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmGestionClasses02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 517);
            this.Controls.Add(this.cmdRazCtrl);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.panelGrpAndCheckBoxes);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmGestionClasses02";
            this.Text = "Choix du filtre : gestionnaire de classes";
            this.grpLocalisation.ResumeLayout(false);
            this.grpLocalisation.PerformLayout();
            this.grpSauvegardePlusUn.ResumeLayout(false);
            this.grpSauvegardePlusUn.PerformLayout();
            this.panelGrpAndCheckBoxes.ResumeLayout(false);
            this.panelGrpAndCheckBoxes.PerformLayout();
            this.grpCopieTestDate.ResumeLayout(false);
            this.grpCopieTestDate.PerformLayout();
            this.grpApplication.ResumeLayout(false);
            this.grpApplication.PerformLayout();
            this.grpChkCopie.ResumeLayout(false);
            this.grpChkCopie.PerformLayout();
            this.grpChkPatch.ResumeLayout(false);
            this.grpChkPatch.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.TextBox txtClaRangClassement;
        internal System.Windows.Forms.CheckBox chkClaCopierDevVersVersionParc;
        internal System.Windows.Forms.CheckBox chkClaCopierPathFileVersParc;
        internal System.Windows.Forms.CheckBox chkClaCopierVersionParcVersDev;
        internal System.Windows.Forms.CheckBox chkClaCopierPathFileVersClient;
        internal System.Windows.Forms.CheckBox chkClaCopierVersionPlusUnVersDev;
        internal System.Windows.Forms.CheckBox chkClaRechInSubDirectories;
        internal System.Windows.Forms.CheckBox chkClaCopierPathFileVersPlusUn;
        internal System.Windows.Forms.CheckBox chkClaInclureDansPatchPlusUn;
        internal System.Windows.Forms.CheckBox chkClaCopierParcVersVersionClient;
        internal System.Windows.Forms.CheckBox chkClaSupprimerAvantCopie;
        internal System.Windows.Forms.CheckBox chkClaCopierDevVersVersionClient;
        internal System.Windows.Forms.CheckBox chkClaCopierVersionClientVersDev;
        internal System.Windows.Forms.CheckBox chkClaPatchPlusUnSetDateHourNow;
        internal System.Windows.Forms.CheckBox chkClaPatchPlusUnSansTestDate;
        internal System.Windows.Forms.CheckBox chkClaPatchDevSansTestDate;
        internal System.Windows.Forms.CheckBox chkClaInclureDansPatchDev;
        internal System.Windows.Forms.CheckBox chkClaCopierVersionClientVersParc;
        internal System.Windows.Forms.CheckBox chkClaInclureDansPatchParc;
        public System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Button cmdRazCtrl;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.CheckBox chkClaVersionParc;
        internal System.Windows.Forms.CheckBox chkClaVersionDev;
        internal System.Windows.Forms.CheckBox chkClaVersionClient;
        internal System.Windows.Forms.CheckBox chkClaVersionPlusUn;
        internal System.Windows.Forms.CheckBox chkClaPatchDevSetDateHourNow;
        internal System.Windows.Forms.CheckBox chkClaCopyFileToAnotherFile;
        internal System.Windows.Forms.ComboBox dbcClaNomClassFile;
        internal System.Windows.Forms.CheckBox chkClaSauverVersionClient;
        public System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.CheckBox chkClaClasseCoala;
        internal System.Windows.Forms.GroupBox grpLocalisation;
        internal System.Windows.Forms.CheckBox chkClaSauverVersionParc;
        public System.Windows.Forms.Label lblNomClasseFichier;
        internal System.Windows.Forms.ComboBox dbcClaCodeClassFile;
        public System.Windows.Forms.Label lblCodeClasseFichier;
        internal System.Windows.Forms.GroupBox grpSauvegardePlusUn;
        internal System.Windows.Forms.CheckBox chkClaSauverVersionPlusUn;
        internal System.Windows.Forms.ComboBox dbcClaCategorieClassFile;
        internal System.Windows.Forms.CheckBox chkClaCopierDevVersVersionPlusUn;
        internal System.Windows.Forms.Panel panelGrpAndCheckBoxes;
        internal System.Windows.Forms.GroupBox grpCopieTestDate;
        internal System.Windows.Forms.CheckBox chkClaCopyDevVersVersionParcSansTestDate;
        internal System.Windows.Forms.CheckBox chkClaCopyPathFileVersVersionParcSansTestDate;
        internal System.Windows.Forms.CheckBox chkClaCopyPathFileVersVersionClientSansTestDate;
        internal System.Windows.Forms.CheckBox chkClaCopyDevVersVersionClientSansTestDate;
        internal System.Windows.Forms.CheckBox chkClaCopyDevVersVersionPlusUnSansTestDate;
        internal System.Windows.Forms.CheckBox chkClaCopyPathFileVersVersionPlusUnSansTestDate;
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
        internal System.Windows.Forms.GroupBox grpChkCopie;
        internal System.Windows.Forms.GroupBox grpChkPatch;
        internal System.Windows.Forms.CheckBox chkClaInclureDansPatchClient;
        internal System.Windows.Forms.CheckBox chkClaPatchClientSansTestDate;
        internal System.Windows.Forms.CheckBox chkClaPatchClientSetDateHourNow;
        internal System.Windows.Forms.CheckBox chkClaPatchParcSetDateHourNow;
        internal System.Windows.Forms.CheckBox chkClaPatchParcSansTestDate;
        internal System.Windows.Forms.Button cmdValider;
    }
}
