namespace BillingDAO.Forms
{
    public partial class FrmPrelvtSEPA01
    {
        void InitializeComponent()
        {
            this.txtIdentifCreancierSEPAHistoPrlvt = new System.Windows.Forms.TextBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.Label21 = new System.Windows.Forms.Label();
            this.txtSiretEntitePrlvtHisto = new System.Windows.Forms.TextBox();
            this.Label22 = new System.Windows.Forms.Label();
            this.cmdDelOneLineFilePrlvtHisto = new System.Windows.Forms.Button();
            this.panelGridFilesPrlvtHisto = new System.Windows.Forms.Panel();
            this.grpDatasEntiteHistoPrlvt = new System.Windows.Forms.GroupBox();
            this.txtCodeBICEntitePrlvtHisto = new System.Windows.Forms.TextBox();
            this.txtIbanEntitePrlvtHisto = new System.Windows.Forms.TextBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.txtNameEmetteurEntitePrlvtHisto = new System.Windows.Forms.TextBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.txtSommeTotalePrlvtHisto = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.txtNombrePrlvtsPrlvtHisto = new System.Windows.Forms.TextBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.TabPagePrlvtsHisto = new System.Windows.Forms.TabPage();
            this.lblLstPrlvtsHisto = new System.Windows.Forms.Label();
            this.dbcPrlvtsHisto = new System.Windows.Forms.ComboBox();
            this.TabControl2 = new System.Windows.Forms.TabControl();
            this.TabPageFilesPrlvtExistants = new System.Windows.Forms.TabPage();
            this.cmdEnvoiFileXmlSepaParMail03 = new System.Windows.Forms.Button();
            this.cmdEmplacementFileXmlSepa03 = new System.Windows.Forms.Button();
            this.grpDatasEnteteFileSelect = new System.Windows.Forms.GroupBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.txtSiretEntiteFilePrlvt = new System.Windows.Forms.TextBox();
            this.txtCodeBICEntiteFilePrlvt = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.txtIbanEntiteFilePrlvt = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtNameEmetteurEntiteFilePrlvt = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtIdentifInterneFilePrlvt = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtSommeTotaleFilePrlvt = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtNombrePrlvtsFilePrlvt = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtDateHeureGenerFilePrlvt = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.txtEmplacementFilePrlvtExistant = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblLstFilesPrlvtsExistants = new System.Windows.Forms.Label();
            this.dbcFilesPrlvtsExistants = new System.Windows.Forms.ComboBox();
            this.cmdSupprimerOneFilePrlvtSepa = new System.Windows.Forms.Button();
            this.TabPagePrlvtEnCours = new System.Windows.Forms.TabPage();
            this.panelGridFilesPrlvtEnCours = new System.Windows.Forms.Panel();
            this.dbcGroupeFacturation = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label31 = new System.Windows.Forms.Label();
            this.txtDateFinSelEcheance = new System.Windows.Forms.MaskedTextBox();
            this.Label30 = new System.Windows.Forms.Label();
            this.txtDateDebutSelEcheance = new System.Windows.Forms.MaskedTextBox();
            this.dbcDossier = new System.Windows.Forms.ComboBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.tabPageDatasDescription = new System.Windows.Forms.TabPage();
            this.grpFiltrePrepaPrlvt = new System.Windows.Forms.GroupBox();
            this.grpDatasEntite = new System.Windows.Forms.GroupBox();
            this.cmdAideChkGenererUnFichierXmlParTypeSequenceSepa = new System.Windows.Forms.Button();
            this.chkGenererUnFichierXmlParTypeSequenceSepa = new System.Windows.Forms.CheckBox();
            this.txtNomBanqueEntite = new System.Windows.Forms.TextBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.grpGestionRUMSepa = new System.Windows.Forms.GroupBox();
            this.cmdAideTxtNbreChiffresInNumeroRUMSepaEntite = new System.Windows.Forms.Button();
            this.txtNbreChiffresInNumeroRUMSepaEntite = new System.Windows.Forms.MaskedTextBox();
            this.lblNbreChiffresInNumeroRUMSepaEntite = new System.Windows.Forms.Label();
            this.txtDernierNumeroRUMAttribueSepaEntite = new System.Windows.Forms.MaskedTextBox();
            this.lblDernierNumeroRUMAttribueSepaEntite = new System.Windows.Forms.Label();
            this.lblRadicalRUMSepaEntite = new System.Windows.Forms.Label();
            this.txtRadicalRUMSepaEntite = new System.Windows.Forms.TextBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.txtSiretEntite = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.txtCodeBICEntite = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtIbanEntite = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.txtEntiteNomDossier = new System.Windows.Forms.TextBox();
            this.txtIdentifCreancierSEPA = new System.Windows.Forms.TextBox();
            this.dbcInformationsBancairesMission = new System.Windows.Forms.ComboBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtEntiteRaisonSociale = new System.Windows.Forms.TextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGridPrlvt = new System.Windows.Forms.TabPage();
            this.panelDataGridAndLabel = new System.Windows.Forms.Panel();
            this.panelGridEcheances = new System.Windows.Forms.Panel();
            this.panelTitreAndButtonsEcheances = new System.Windows.Forms.Panel();
            this.panelTitreOnTitreEcheances = new System.Windows.Forms.Panel();
            this.lblTitreGridPrlvt = new System.Windows.Forms.Label();
            this.panelButtonsOnTitreEcheances = new System.Windows.Forms.Panel();
            this.cmdFileSvtOnEcheance = new System.Windows.Forms.Button();
            this.cmdFilePcdtOnEcheance = new System.Windows.Forms.Button();
            this.panelTotauxGrid = new System.Windows.Forms.Panel();
            this.lblMontantTotalEcheanceInGrid = new System.Windows.Forms.Label();
            this.lblNombreLinesInGrid = new System.Windows.Forms.Label();
            this.panelButtonDatasGridEcheances = new System.Windows.Forms.Panel();
            this.cmdModifDatesEchOnGrid = new System.Windows.Forms.Button();
            this.cmdRazLinesGridEcheances = new System.Windows.Forms.Button();
            this.cmdDelOneLineGridEcheances = new System.Windows.Forms.Button();
            this.cmdSupprimerOneHistoPrlvtSepa = new System.Windows.Forms.Button();
            this.mnuDataPreimprimeSEPAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAffecterRUMToDossiersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAffecterDateSignateurMandatSEPAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCorrigerMandatsSEPAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParamEditionPreImprSEPAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerMandatSEPAEnRafaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelChoixCollabo = new System.Windows.Forms.Panel();
            this.cmdExportExcelPrlvt = new System.Windows.Forms.Button();
            this.cmdEmplacementFileXmlSepa01 = new System.Windows.Forms.Button();
            this.cmdAideDbcEntite = new System.Windows.Forms.Button();
            this.cmdProduireFichierPrlvt = new System.Windows.Forms.Button();
            this.cmdPreparerPrlvt = new System.Windows.Forms.Button();
            this.cmdImprimerPrlvt = new System.Windows.Forms.Button();
            this.cmdMoisSvt = new System.Windows.Forms.Button();
            this.cmdMoisPcdt = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.dbcMoisPlanning = new System.Windows.Forms.ComboBox();
            this.dbcEntites = new System.Windows.Forms.ComboBox();
            this.lblDbcEntites = new System.Windows.Forms.Label();
            this.mnuImprimerMandatSEPAOneDossierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreparerPrlvtsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProduireFichierSEPAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupprimerOnePrlvtHistoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerPrlvtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExporterExcelPrlvtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerMandatSEPAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpDatasEntiteHistoPrlvt.SuspendLayout();
            this.TabPagePrlvtsHisto.SuspendLayout();
            this.TabControl2.SuspendLayout();
            this.TabPageFilesPrlvtExistants.SuspendLayout();
            this.grpDatasEnteteFileSelect.SuspendLayout();
            this.TabPagePrlvtEnCours.SuspendLayout();
            this.tabPageDatasDescription.SuspendLayout();
            this.grpFiltrePrepaPrlvt.SuspendLayout();
            this.grpDatasEntite.SuspendLayout();
            this.grpGestionRUMSepa.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.tabPageGridPrlvt.SuspendLayout();
            this.panelDataGridAndLabel.SuspendLayout();
            this.panelTitreAndButtonsEcheances.SuspendLayout();
            this.panelTitreOnTitreEcheances.SuspendLayout();
            this.panelButtonsOnTitreEcheances.SuspendLayout();
            this.panelTotauxGrid.SuspendLayout();
            this.panelButtonDatasGridEcheances.SuspendLayout();
            this.panelChoixCollabo.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtIdentifCreancierSEPAHistoPrlvt
            // 
            this.txtIdentifCreancierSEPAHistoPrlvt.Location = new System.Drawing.Point(194, 90);
            this.txtIdentifCreancierSEPAHistoPrlvt.Name = "txtIdentifCreancierSEPAHistoPrlvt";
            this.txtIdentifCreancierSEPAHistoPrlvt.ReadOnly = true;
            this.txtIdentifCreancierSEPAHistoPrlvt.Size = new System.Drawing.Size(237, 20);
            this.txtIdentifCreancierSEPAHistoPrlvt.TabIndex = 13;
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(14, 93);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(131, 13);
            this.Label18.TabIndex = 12;
            this.Label18.Text = "Identifiant créancier SEPA";
            // 
            // Label21
            // 
            this.Label21.AutoSize = true;
            this.Label21.Location = new System.Drawing.Point(448, 70);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(57, 13);
            this.Label21.TabIndex = 10;
            this.Label21.Text = "Siret entité";
            // 
            // txtSiretEntitePrlvtHisto
            // 
            this.txtSiretEntitePrlvtHisto.Location = new System.Drawing.Point(613, 67);
            this.txtSiretEntitePrlvtHisto.Name = "txtSiretEntitePrlvtHisto";
            this.txtSiretEntitePrlvtHisto.ReadOnly = true;
            this.txtSiretEntitePrlvtHisto.Size = new System.Drawing.Size(278, 20);
            this.txtSiretEntitePrlvtHisto.TabIndex = 11;
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(14, 70);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(81, 13);
            this.Label22.TabIndex = 8;
            this.Label22.Text = "Code BIC entité";
            // 
            // cmdDelOneLineFilePrlvtHisto
            // 
            this.cmdDelOneLineFilePrlvtHisto.Location = new System.Drawing.Point(8, 172);
            this.cmdDelOneLineFilePrlvtHisto.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdDelOneLineFilePrlvtHisto.Name = "cmdDelOneLineFilePrlvtHisto";
            this.cmdDelOneLineFilePrlvtHisto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDelOneLineFilePrlvtHisto.Size = new System.Drawing.Size(19, 19);
            this.cmdDelOneLineFilePrlvtHisto.TabIndex = 7;
            this.cmdDelOneLineFilePrlvtHisto.UseVisualStyleBackColor = true;
            // 
            // panelGridFilesPrlvtHisto
            // 
            this.panelGridFilesPrlvtHisto.Location = new System.Drawing.Point(33, 156);
            this.panelGridFilesPrlvtHisto.Name = "panelGridFilesPrlvtHisto";
            this.panelGridFilesPrlvtHisto.Size = new System.Drawing.Size(896, 162);
            this.panelGridFilesPrlvtHisto.TabIndex = 6;
            // 
            // grpDatasEntiteHistoPrlvt
            // 
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.txtIdentifCreancierSEPAHistoPrlvt);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.Label18);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.Label21);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.txtSiretEntitePrlvtHisto);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.txtCodeBICEntitePrlvtHisto);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.Label22);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.txtIbanEntitePrlvtHisto);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.Label23);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.txtNameEmetteurEntitePrlvtHisto);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.Label24);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.txtSommeTotalePrlvtHisto);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.Label26);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.txtNombrePrlvtsPrlvtHisto);
            this.grpDatasEntiteHistoPrlvt.Controls.Add(this.Label27);
            this.grpDatasEntiteHistoPrlvt.Location = new System.Drawing.Point(8, 32);
            this.grpDatasEntiteHistoPrlvt.Name = "grpDatasEntiteHistoPrlvt";
            this.grpDatasEntiteHistoPrlvt.Size = new System.Drawing.Size(921, 118);
            this.grpDatasEntiteHistoPrlvt.TabIndex = 2;
            this.grpDatasEntiteHistoPrlvt.TabStop = false;
            this.grpDatasEntiteHistoPrlvt.Text = "Données d\'entête du prélèvement sélectionné";
            // 
            // txtCodeBICEntitePrlvtHisto
            // 
            this.txtCodeBICEntitePrlvtHisto.Location = new System.Drawing.Point(194, 67);
            this.txtCodeBICEntitePrlvtHisto.Name = "txtCodeBICEntitePrlvtHisto";
            this.txtCodeBICEntitePrlvtHisto.ReadOnly = true;
            this.txtCodeBICEntitePrlvtHisto.Size = new System.Drawing.Size(237, 20);
            this.txtCodeBICEntitePrlvtHisto.TabIndex = 9;
            // 
            // txtIbanEntitePrlvtHisto
            // 
            this.txtIbanEntitePrlvtHisto.Location = new System.Drawing.Point(613, 43);
            this.txtIbanEntitePrlvtHisto.Name = "txtIbanEntitePrlvtHisto";
            this.txtIbanEntitePrlvtHisto.ReadOnly = true;
            this.txtIbanEntitePrlvtHisto.Size = new System.Drawing.Size(278, 20);
            this.txtIbanEntitePrlvtHisto.TabIndex = 7;
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.Location = new System.Drawing.Point(448, 46);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(57, 13);
            this.Label23.TabIndex = 6;
            this.Label23.Text = "Iban entité";
            // 
            // txtNameEmetteurEntitePrlvtHisto
            // 
            this.txtNameEmetteurEntitePrlvtHisto.Location = new System.Drawing.Point(194, 44);
            this.txtNameEmetteurEntitePrlvtHisto.Name = "txtNameEmetteurEntitePrlvtHisto";
            this.txtNameEmetteurEntitePrlvtHisto.ReadOnly = true;
            this.txtNameEmetteurEntitePrlvtHisto.Size = new System.Drawing.Size(237, 20);
            this.txtNameEmetteurEntitePrlvtHisto.TabIndex = 5;
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Location = new System.Drawing.Point(14, 47);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(108, 13);
            this.Label24.TabIndex = 4;
            this.Label24.Text = "Nom émetteur - entité";
            // 
            // txtSommeTotalePrlvtHisto
            // 
            this.txtSommeTotalePrlvtHisto.Location = new System.Drawing.Point(194, 22);
            this.txtSommeTotalePrlvtHisto.Name = "txtSommeTotalePrlvtHisto";
            this.txtSommeTotalePrlvtHisto.ReadOnly = true;
            this.txtSommeTotalePrlvtHisto.Size = new System.Drawing.Size(237, 20);
            this.txtSommeTotalePrlvtHisto.TabIndex = 1;
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(14, 22);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(103, 13);
            this.Label26.TabIndex = 0;
            this.Label26.Text = "Somme totale (EUR)";
            // 
            // txtNombrePrlvtsPrlvtHisto
            // 
            this.txtNombrePrlvtsPrlvtHisto.Location = new System.Drawing.Point(613, 19);
            this.txtNombrePrlvtsPrlvtHisto.Name = "txtNombrePrlvtsPrlvtHisto";
            this.txtNombrePrlvtsPrlvtHisto.ReadOnly = true;
            this.txtNombrePrlvtsPrlvtHisto.Size = new System.Drawing.Size(278, 20);
            this.txtNombrePrlvtsPrlvtHisto.TabIndex = 3;
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Location = new System.Drawing.Point(448, 22);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(108, 13);
            this.Label27.TabIndex = 2;
            this.Label27.Text = "Nombre d\'échéances";
            // 
            // TabPagePrlvtsHisto
            // 
            this.TabPagePrlvtsHisto.Controls.Add(this.cmdDelOneLineFilePrlvtHisto);
            this.TabPagePrlvtsHisto.Controls.Add(this.panelGridFilesPrlvtHisto);
            this.TabPagePrlvtsHisto.Controls.Add(this.grpDatasEntiteHistoPrlvt);
            this.TabPagePrlvtsHisto.Controls.Add(this.lblLstPrlvtsHisto);
            this.TabPagePrlvtsHisto.Controls.Add(this.dbcPrlvtsHisto);
            this.TabPagePrlvtsHisto.Location = new System.Drawing.Point(4, 22);
            this.TabPagePrlvtsHisto.Name = "TabPagePrlvtsHisto";
            this.TabPagePrlvtsHisto.Padding = new System.Windows.Forms.Padding(3);
            this.TabPagePrlvtsHisto.Size = new System.Drawing.Size(945, 324);
            this.TabPagePrlvtsHisto.TabIndex = 0;
            this.TabPagePrlvtsHisto.Text = "Historique des prélèvements";
            this.TabPagePrlvtsHisto.UseVisualStyleBackColor = true;
            // 
            // lblLstPrlvtsHisto
            // 
            this.lblLstPrlvtsHisto.AutoSize = true;
            this.lblLstPrlvtsHisto.Location = new System.Drawing.Point(22, 9);
            this.lblLstPrlvtsHisto.Name = "lblLstPrlvtsHisto";
            this.lblLstPrlvtsHisto.Size = new System.Drawing.Size(115, 13);
            this.lblLstPrlvtsHisto.TabIndex = 0;
            this.lblLstPrlvtsHisto.Text = "Prélèvements existants";
            // 
            // dbcPrlvtsHisto
            // 
            this.dbcPrlvtsHisto.FormattingEnabled = true;
            this.dbcPrlvtsHisto.Location = new System.Drawing.Point(227, 6);
            this.dbcPrlvtsHisto.Name = "dbcPrlvtsHisto";
            this.dbcPrlvtsHisto.Size = new System.Drawing.Size(257, 21);
            this.dbcPrlvtsHisto.TabIndex = 1;
            // 
            // TabControl2
            // 
            this.TabControl2.Controls.Add(this.TabPagePrlvtsHisto);
            this.TabControl2.Controls.Add(this.TabPageFilesPrlvtExistants);
            this.TabControl2.Controls.Add(this.TabPagePrlvtEnCours);
            this.TabControl2.Location = new System.Drawing.Point(10, 255);
            this.TabControl2.Name = "TabControl2";
            this.TabControl2.SelectedIndex = 0;
            this.TabControl2.Size = new System.Drawing.Size(953, 350);
            this.TabControl2.TabIndex = 2;
            // 
            // TabPageFilesPrlvtExistants
            // 
            this.TabPageFilesPrlvtExistants.Controls.Add(this.cmdEnvoiFileXmlSepaParMail03);
            this.TabPageFilesPrlvtExistants.Controls.Add(this.cmdEmplacementFileXmlSepa03);
            this.TabPageFilesPrlvtExistants.Controls.Add(this.grpDatasEnteteFileSelect);
            this.TabPageFilesPrlvtExistants.Controls.Add(this.txtEmplacementFilePrlvtExistant);
            this.TabPageFilesPrlvtExistants.Controls.Add(this.Label3);
            this.TabPageFilesPrlvtExistants.Controls.Add(this.lblLstFilesPrlvtsExistants);
            this.TabPageFilesPrlvtExistants.Controls.Add(this.dbcFilesPrlvtsExistants);
            this.TabPageFilesPrlvtExistants.Controls.Add(this.cmdSupprimerOneFilePrlvtSepa);
            this.TabPageFilesPrlvtExistants.Location = new System.Drawing.Point(4, 22);
            this.TabPageFilesPrlvtExistants.Name = "TabPageFilesPrlvtExistants";
            this.TabPageFilesPrlvtExistants.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageFilesPrlvtExistants.Size = new System.Drawing.Size(945, 324);
            this.TabPageFilesPrlvtExistants.TabIndex = 1;
            this.TabPageFilesPrlvtExistants.Text = "Fichiers de prélèvements existants";
            this.TabPageFilesPrlvtExistants.UseVisualStyleBackColor = true;
            // 
            // cmdEnvoiFileXmlSepaParMail03
            // 
            this.cmdEnvoiFileXmlSepaParMail03.Location = new System.Drawing.Point(851, 38);
            this.cmdEnvoiFileXmlSepaParMail03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEnvoiFileXmlSepaParMail03.Name = "cmdEnvoiFileXmlSepaParMail03";
            this.cmdEnvoiFileXmlSepaParMail03.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEnvoiFileXmlSepaParMail03.Size = new System.Drawing.Size(19, 19);
            this.cmdEnvoiFileXmlSepaParMail03.TabIndex = 6;
            this.cmdEnvoiFileXmlSepaParMail03.UseVisualStyleBackColor = true;
            // 
            // cmdEmplacementFileXmlSepa03
            // 
            this.cmdEmplacementFileXmlSepa03.Location = new System.Drawing.Point(828, 38);
            this.cmdEmplacementFileXmlSepa03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEmplacementFileXmlSepa03.Name = "cmdEmplacementFileXmlSepa03";
            this.cmdEmplacementFileXmlSepa03.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEmplacementFileXmlSepa03.Size = new System.Drawing.Size(19, 19);
            this.cmdEmplacementFileXmlSepa03.TabIndex = 5;
            this.cmdEmplacementFileXmlSepa03.UseVisualStyleBackColor = true;
            // 
            // grpDatasEnteteFileSelect
            // 
            this.grpDatasEnteteFileSelect.Controls.Add(this.Label20);
            this.grpDatasEnteteFileSelect.Controls.Add(this.txtSiretEntiteFilePrlvt);
            this.grpDatasEnteteFileSelect.Controls.Add(this.txtCodeBICEntiteFilePrlvt);
            this.grpDatasEnteteFileSelect.Controls.Add(this.Label13);
            this.grpDatasEnteteFileSelect.Controls.Add(this.txtIbanEntiteFilePrlvt);
            this.grpDatasEnteteFileSelect.Controls.Add(this.Label12);
            this.grpDatasEnteteFileSelect.Controls.Add(this.txtNameEmetteurEntiteFilePrlvt);
            this.grpDatasEnteteFileSelect.Controls.Add(this.Label11);
            this.grpDatasEnteteFileSelect.Controls.Add(this.txtIdentifInterneFilePrlvt);
            this.grpDatasEnteteFileSelect.Controls.Add(this.Label10);
            this.grpDatasEnteteFileSelect.Controls.Add(this.txtSommeTotaleFilePrlvt);
            this.grpDatasEnteteFileSelect.Controls.Add(this.Label9);
            this.grpDatasEnteteFileSelect.Controls.Add(this.txtNombrePrlvtsFilePrlvt);
            this.grpDatasEnteteFileSelect.Controls.Add(this.Label7);
            this.grpDatasEnteteFileSelect.Controls.Add(this.txtDateHeureGenerFilePrlvt);
            this.grpDatasEnteteFileSelect.Controls.Add(this.Label6);
            this.grpDatasEnteteFileSelect.Location = new System.Drawing.Point(8, 76);
            this.grpDatasEnteteFileSelect.Name = "grpDatasEnteteFileSelect";
            this.grpDatasEnteteFileSelect.Size = new System.Drawing.Size(921, 130);
            this.grpDatasEnteteFileSelect.TabIndex = 7;
            this.grpDatasEnteteFileSelect.TabStop = false;
            this.grpDatasEnteteFileSelect.Text = "Données d\'entête du fichier sélectionné";
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Location = new System.Drawing.Point(447, 100);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(57, 13);
            this.Label20.TabIndex = 16;
            this.Label20.Text = "Siret entité";
            // 
            // txtSiretEntiteFilePrlvt
            // 
            this.txtSiretEntiteFilePrlvt.Location = new System.Drawing.Point(612, 97);
            this.txtSiretEntiteFilePrlvt.Name = "txtSiretEntiteFilePrlvt";
            this.txtSiretEntiteFilePrlvt.ReadOnly = true;
            this.txtSiretEntiteFilePrlvt.Size = new System.Drawing.Size(278, 20);
            this.txtSiretEntiteFilePrlvt.TabIndex = 17;
            // 
            // txtCodeBICEntiteFilePrlvt
            // 
            this.txtCodeBICEntiteFilePrlvt.Location = new System.Drawing.Point(193, 97);
            this.txtCodeBICEntiteFilePrlvt.Name = "txtCodeBICEntiteFilePrlvt";
            this.txtCodeBICEntiteFilePrlvt.ReadOnly = true;
            this.txtCodeBICEntiteFilePrlvt.Size = new System.Drawing.Size(237, 20);
            this.txtCodeBICEntiteFilePrlvt.TabIndex = 13;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(13, 100);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(81, 13);
            this.Label13.TabIndex = 12;
            this.Label13.Text = "Code BIC entité";
            // 
            // txtIbanEntiteFilePrlvt
            // 
            this.txtIbanEntiteFilePrlvt.Location = new System.Drawing.Point(612, 70);
            this.txtIbanEntiteFilePrlvt.Name = "txtIbanEntiteFilePrlvt";
            this.txtIbanEntiteFilePrlvt.ReadOnly = true;
            this.txtIbanEntiteFilePrlvt.Size = new System.Drawing.Size(278, 20);
            this.txtIbanEntiteFilePrlvt.TabIndex = 11;
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(447, 73);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(57, 13);
            this.Label12.TabIndex = 10;
            this.Label12.Text = "Iban entité";
            // 
            // txtNameEmetteurEntiteFilePrlvt
            // 
            this.txtNameEmetteurEntiteFilePrlvt.Location = new System.Drawing.Point(193, 71);
            this.txtNameEmetteurEntiteFilePrlvt.Name = "txtNameEmetteurEntiteFilePrlvt";
            this.txtNameEmetteurEntiteFilePrlvt.ReadOnly = true;
            this.txtNameEmetteurEntiteFilePrlvt.Size = new System.Drawing.Size(237, 20);
            this.txtNameEmetteurEntiteFilePrlvt.TabIndex = 9;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(13, 74);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(108, 13);
            this.Label11.TabIndex = 8;
            this.Label11.Text = "Nom émetteur - entité";
            // 
            // txtIdentifInterneFilePrlvt
            // 
            this.txtIdentifInterneFilePrlvt.Location = new System.Drawing.Point(612, 22);
            this.txtIdentifInterneFilePrlvt.Name = "txtIdentifInterneFilePrlvt";
            this.txtIdentifInterneFilePrlvt.ReadOnly = true;
            this.txtIdentifInterneFilePrlvt.Size = new System.Drawing.Size(278, 20);
            this.txtIdentifInterneFilePrlvt.TabIndex = 3;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(447, 25);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(134, 13);
            this.Label10.TabIndex = 2;
            this.Label10.Text = "Identifiant interne du fichier";
            // 
            // txtSommeTotaleFilePrlvt
            // 
            this.txtSommeTotaleFilePrlvt.Location = new System.Drawing.Point(193, 48);
            this.txtSommeTotaleFilePrlvt.Name = "txtSommeTotaleFilePrlvt";
            this.txtSommeTotaleFilePrlvt.ReadOnly = true;
            this.txtSommeTotaleFilePrlvt.Size = new System.Drawing.Size(237, 20);
            this.txtSommeTotaleFilePrlvt.TabIndex = 5;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(13, 48);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(103, 13);
            this.Label9.TabIndex = 4;
            this.Label9.Text = "Somme totale (EUR)";
            // 
            // txtNombrePrlvtsFilePrlvt
            // 
            this.txtNombrePrlvtsFilePrlvt.Location = new System.Drawing.Point(612, 45);
            this.txtNombrePrlvtsFilePrlvt.Name = "txtNombrePrlvtsFilePrlvt";
            this.txtNombrePrlvtsFilePrlvt.ReadOnly = true;
            this.txtNombrePrlvtsFilePrlvt.Size = new System.Drawing.Size(278, 20);
            this.txtNombrePrlvtsFilePrlvt.TabIndex = 7;
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(447, 48);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(108, 13);
            this.Label7.TabIndex = 6;
            this.Label7.Text = "Nombre d\'échéances";
            // 
            // txtDateHeureGenerFilePrlvt
            // 
            this.txtDateHeureGenerFilePrlvt.Location = new System.Drawing.Point(193, 22);
            this.txtDateHeureGenerFilePrlvt.Name = "txtDateHeureGenerFilePrlvt";
            this.txtDateHeureGenerFilePrlvt.ReadOnly = true;
            this.txtDateHeureGenerFilePrlvt.Size = new System.Drawing.Size(237, 20);
            this.txtDateHeureGenerFilePrlvt.TabIndex = 1;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(13, 22);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(122, 13);
            this.Label6.TabIndex = 0;
            this.Label6.Text = "Date + heure génération";
            // 
            // txtEmplacementFilePrlvtExistant
            // 
            this.txtEmplacementFilePrlvtExistant.Location = new System.Drawing.Point(227, 38);
            this.txtEmplacementFilePrlvtExistant.Name = "txtEmplacementFilePrlvtExistant";
            this.txtEmplacementFilePrlvtExistant.ReadOnly = true;
            this.txtEmplacementFilePrlvtExistant.Size = new System.Drawing.Size(567, 20);
            this.txtEmplacementFilePrlvtExistant.TabIndex = 3;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(15, 44);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(159, 13);
            this.Label3.TabIndex = 2;
            this.Label3.Text = "Emplacement fichier sélectionné";
            // 
            // lblLstFilesPrlvtsExistants
            // 
            this.lblLstFilesPrlvtsExistants.AutoSize = true;
            this.lblLstFilesPrlvtsExistants.Location = new System.Drawing.Point(15, 17);
            this.lblLstFilesPrlvtsExistants.Name = "lblLstFilesPrlvtsExistants";
            this.lblLstFilesPrlvtsExistants.Size = new System.Drawing.Size(168, 13);
            this.lblLstFilesPrlvtsExistants.TabIndex = 0;
            this.lblLstFilesPrlvtsExistants.Text = "Fichiers de prélèvements existants";
            // 
            // dbcFilesPrlvtsExistants
            // 
            this.dbcFilesPrlvtsExistants.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcFilesPrlvtsExistants.FormattingEnabled = true;
            this.dbcFilesPrlvtsExistants.Location = new System.Drawing.Point(227, 11);
            this.dbcFilesPrlvtsExistants.Name = "dbcFilesPrlvtsExistants";
            this.dbcFilesPrlvtsExistants.Size = new System.Drawing.Size(257, 21);
            this.dbcFilesPrlvtsExistants.TabIndex = 1;
            // 
            // cmdSupprimerOneFilePrlvtSepa
            // 
            this.cmdSupprimerOneFilePrlvtSepa.Location = new System.Drawing.Point(805, 38);
            this.cmdSupprimerOneFilePrlvtSepa.Name = "cmdSupprimerOneFilePrlvtSepa";
            this.cmdSupprimerOneFilePrlvtSepa.Size = new System.Drawing.Size(19, 19);
            this.cmdSupprimerOneFilePrlvtSepa.TabIndex = 4;
            this.cmdSupprimerOneFilePrlvtSepa.UseVisualStyleBackColor = true;
            // 
            // TabPagePrlvtEnCours
            // 
            this.TabPagePrlvtEnCours.Controls.Add(this.panelGridFilesPrlvtEnCours);
            this.TabPagePrlvtEnCours.Location = new System.Drawing.Point(4, 22);
            this.TabPagePrlvtEnCours.Name = "TabPagePrlvtEnCours";
            this.TabPagePrlvtEnCours.Padding = new System.Windows.Forms.Padding(3);
            this.TabPagePrlvtEnCours.Size = new System.Drawing.Size(945, 324);
            this.TabPagePrlvtEnCours.TabIndex = 2;
            this.TabPagePrlvtEnCours.Text = "Prélèvement en cours";
            this.TabPagePrlvtEnCours.UseVisualStyleBackColor = true;
            // 
            // panelGridFilesPrlvtEnCours
            // 
            this.panelGridFilesPrlvtEnCours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridFilesPrlvtEnCours.Location = new System.Drawing.Point(3, 3);
            this.panelGridFilesPrlvtEnCours.Name = "panelGridFilesPrlvtEnCours";
            this.panelGridFilesPrlvtEnCours.Size = new System.Drawing.Size(939, 318);
            this.panelGridFilesPrlvtEnCours.TabIndex = 0;
            // 
            // dbcGroupeFacturation
            // 
            this.dbcGroupeFacturation.FormattingEnabled = true;
            this.dbcGroupeFacturation.Location = new System.Drawing.Point(430, 18);
            this.dbcGroupeFacturation.Name = "dbcGroupeFacturation";
            this.dbcGroupeFacturation.Size = new System.Drawing.Size(200, 21);
            this.dbcGroupeFacturation.TabIndex = 3;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(309, 21);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(110, 13);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Groupe de facturation";
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Location = new System.Drawing.Point(806, 22);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(44, 13);
            this.Label31.TabIndex = 6;
            this.Label31.Text = "Date fin";
            // 
            // txtDateFinSelEcheance
            // 
            this.txtDateFinSelEcheance.Location = new System.Drawing.Point(862, 19);
            this.txtDateFinSelEcheance.Mask = "00/00/0000";
            this.txtDateFinSelEcheance.Name = "txtDateFinSelEcheance";
            this.txtDateFinSelEcheance.Size = new System.Drawing.Size(71, 20);
            this.txtDateFinSelEcheance.TabIndex = 7;
            this.txtDateFinSelEcheance.ValidatingType = typeof(System.DateTime);
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.Location = new System.Drawing.Point(648, 21);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(60, 13);
            this.Label30.TabIndex = 4;
            this.Label30.Text = "Date début";
            // 
            // txtDateDebutSelEcheance
            // 
            this.txtDateDebutSelEcheance.Location = new System.Drawing.Point(722, 19);
            this.txtDateDebutSelEcheance.Mask = "00/00/0000";
            this.txtDateDebutSelEcheance.Name = "txtDateDebutSelEcheance";
            this.txtDateDebutSelEcheance.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebutSelEcheance.TabIndex = 5;
            this.txtDateDebutSelEcheance.ValidatingType = typeof(System.DateTime);
            // 
            // dbcDossier
            // 
            this.dbcDossier.FormattingEnabled = true;
            this.dbcDossier.Location = new System.Drawing.Point(76, 18);
            this.dbcDossier.Name = "dbcDossier";
            this.dbcDossier.Size = new System.Drawing.Size(218, 21);
            this.dbcDossier.TabIndex = 1;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(9, 21);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(42, 13);
            this.Label19.TabIndex = 0;
            this.Label19.Text = "Dossier";
            // 
            // tabPageDatasDescription
            // 
            this.tabPageDatasDescription.Controls.Add(this.grpFiltrePrepaPrlvt);
            this.tabPageDatasDescription.Controls.Add(this.TabControl2);
            this.tabPageDatasDescription.Controls.Add(this.grpDatasEntite);
            this.tabPageDatasDescription.Location = new System.Drawing.Point(4, 22);
            this.tabPageDatasDescription.Name = "tabPageDatasDescription";
            this.tabPageDatasDescription.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDatasDescription.Size = new System.Drawing.Size(966, 615);
            this.tabPageDatasDescription.TabIndex = 0;
            this.tabPageDatasDescription.Text = "Données entité";
            this.tabPageDatasDescription.UseVisualStyleBackColor = true;
            // 
            // grpFiltrePrepaPrlvt
            // 
            this.grpFiltrePrepaPrlvt.Controls.Add(this.dbcGroupeFacturation);
            this.grpFiltrePrepaPrlvt.Controls.Add(this.Label2);
            this.grpFiltrePrepaPrlvt.Controls.Add(this.Label31);
            this.grpFiltrePrepaPrlvt.Controls.Add(this.txtDateFinSelEcheance);
            this.grpFiltrePrepaPrlvt.Controls.Add(this.Label30);
            this.grpFiltrePrepaPrlvt.Controls.Add(this.txtDateDebutSelEcheance);
            this.grpFiltrePrepaPrlvt.Controls.Add(this.dbcDossier);
            this.grpFiltrePrepaPrlvt.Controls.Add(this.Label19);
            this.grpFiltrePrepaPrlvt.Location = new System.Drawing.Point(10, 11);
            this.grpFiltrePrepaPrlvt.Name = "grpFiltrePrepaPrlvt";
            this.grpFiltrePrepaPrlvt.Size = new System.Drawing.Size(947, 46);
            this.grpFiltrePrepaPrlvt.TabIndex = 0;
            this.grpFiltrePrepaPrlvt.TabStop = false;
            this.grpFiltrePrepaPrlvt.Text = "Sélection des échéances";
            // 
            // grpDatasEntite
            // 
            this.grpDatasEntite.Controls.Add(this.cmdAideChkGenererUnFichierXmlParTypeSequenceSepa);
            this.grpDatasEntite.Controls.Add(this.chkGenererUnFichierXmlParTypeSequenceSepa);
            this.grpDatasEntite.Controls.Add(this.txtNomBanqueEntite);
            this.grpDatasEntite.Controls.Add(this.Label32);
            this.grpDatasEntite.Controls.Add(this.grpGestionRUMSepa);
            this.grpDatasEntite.Controls.Add(this.Label15);
            this.grpDatasEntite.Controls.Add(this.txtSiretEntite);
            this.grpDatasEntite.Controls.Add(this.Label14);
            this.grpDatasEntite.Controls.Add(this.txtCodeBICEntite);
            this.grpDatasEntite.Controls.Add(this.Label4);
            this.grpDatasEntite.Controls.Add(this.txtIbanEntite);
            this.grpDatasEntite.Controls.Add(this.Label16);
            this.grpDatasEntite.Controls.Add(this.Label5);
            this.grpDatasEntite.Controls.Add(this.txtEntiteNomDossier);
            this.grpDatasEntite.Controls.Add(this.txtIdentifCreancierSEPA);
            this.grpDatasEntite.Controls.Add(this.dbcInformationsBancairesMission);
            this.grpDatasEntite.Controls.Add(this.Label8);
            this.grpDatasEntite.Controls.Add(this.txtEntiteRaisonSociale);
            this.grpDatasEntite.Controls.Add(this.Label17);
            this.grpDatasEntite.Location = new System.Drawing.Point(10, 64);
            this.grpDatasEntite.Name = "grpDatasEntite";
            this.grpDatasEntite.Size = new System.Drawing.Size(947, 185);
            this.grpDatasEntite.TabIndex = 1;
            this.grpDatasEntite.TabStop = false;
            this.grpDatasEntite.Text = "Données entité";
            // 
            // cmdAideChkGenererUnFichierXmlParTypeSequenceSepa
            // 
            this.cmdAideChkGenererUnFichierXmlParTypeSequenceSepa.Location = new System.Drawing.Point(328, 110);
            this.cmdAideChkGenererUnFichierXmlParTypeSequenceSepa.Name = "cmdAideChkGenererUnFichierXmlParTypeSequenceSepa";
            this.cmdAideChkGenererUnFichierXmlParTypeSequenceSepa.Size = new System.Drawing.Size(24, 19);
            this.cmdAideChkGenererUnFichierXmlParTypeSequenceSepa.TabIndex = 17;
            this.cmdAideChkGenererUnFichierXmlParTypeSequenceSepa.Text = "?";
            this.cmdAideChkGenererUnFichierXmlParTypeSequenceSepa.UseVisualStyleBackColor = true;
            // 
            // chkGenererUnFichierXmlParTypeSequenceSepa
            // 
            this.chkGenererUnFichierXmlParTypeSequenceSepa.AutoSize = true;
            this.chkGenererUnFichierXmlParTypeSequenceSepa.Location = new System.Drawing.Point(29, 112);
            this.chkGenererUnFichierXmlParTypeSequenceSepa.Name = "chkGenererUnFichierXmlParTypeSequenceSepa";
            this.chkGenererUnFichierXmlParTypeSequenceSepa.Size = new System.Drawing.Size(272, 17);
            this.chkGenererUnFichierXmlParTypeSequenceSepa.TabIndex = 16;
            this.chkGenererUnFichierXmlParTypeSequenceSepa.Text = "Générer un fichier XML par type de séquence SEPA";
            this.chkGenererUnFichierXmlParTypeSequenceSepa.UseVisualStyleBackColor = true;
            // 
            // txtNomBanqueEntite
            // 
            this.txtNomBanqueEntite.Location = new System.Drawing.Point(185, 62);
            this.txtNomBanqueEntite.Name = "txtNomBanqueEntite";
            this.txtNomBanqueEntite.ReadOnly = true;
            this.txtNomBanqueEntite.Size = new System.Drawing.Size(278, 20);
            this.txtNomBanqueEntite.TabIndex = 9;
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.Location = new System.Drawing.Point(15, 65);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(97, 13);
            this.Label32.TabIndex = 8;
            this.Label32.Text = "Nom banque entité";
            // 
            // grpGestionRUMSepa
            // 
            this.grpGestionRUMSepa.Controls.Add(this.cmdAideTxtNbreChiffresInNumeroRUMSepaEntite);
            this.grpGestionRUMSepa.Controls.Add(this.txtNbreChiffresInNumeroRUMSepaEntite);
            this.grpGestionRUMSepa.Controls.Add(this.lblNbreChiffresInNumeroRUMSepaEntite);
            this.grpGestionRUMSepa.Controls.Add(this.txtDernierNumeroRUMAttribueSepaEntite);
            this.grpGestionRUMSepa.Controls.Add(this.lblDernierNumeroRUMAttribueSepaEntite);
            this.grpGestionRUMSepa.Controls.Add(this.lblRadicalRUMSepaEntite);
            this.grpGestionRUMSepa.Controls.Add(this.txtRadicalRUMSepaEntite);
            this.grpGestionRUMSepa.Location = new System.Drawing.Point(12, 132);
            this.grpGestionRUMSepa.Name = "grpGestionRUMSepa";
            this.grpGestionRUMSepa.Size = new System.Drawing.Size(910, 45);
            this.grpGestionRUMSepa.TabIndex = 18;
            this.grpGestionRUMSepa.TabStop = false;
            this.grpGestionRUMSepa.Text = "Calcul automatique de la référence unique de mandat (RUM) SEPA pour les dossiers c" +
    "lients";
            // 
            // cmdAideTxtNbreChiffresInNumeroRUMSepaEntite
            // 
            this.cmdAideTxtNbreChiffresInNumeroRUMSepaEntite.Location = new System.Drawing.Point(598, 19);
            this.cmdAideTxtNbreChiffresInNumeroRUMSepaEntite.Name = "cmdAideTxtNbreChiffresInNumeroRUMSepaEntite";
            this.cmdAideTxtNbreChiffresInNumeroRUMSepaEntite.Size = new System.Drawing.Size(24, 19);
            this.cmdAideTxtNbreChiffresInNumeroRUMSepaEntite.TabIndex = 4;
            this.cmdAideTxtNbreChiffresInNumeroRUMSepaEntite.Text = "?";
            this.cmdAideTxtNbreChiffresInNumeroRUMSepaEntite.UseVisualStyleBackColor = true;
            // 
            // txtNbreChiffresInNumeroRUMSepaEntite
            // 
            this.txtNbreChiffresInNumeroRUMSepaEntite.Location = new System.Drawing.Point(560, 19);
            this.txtNbreChiffresInNumeroRUMSepaEntite.Mask = "99";
            this.txtNbreChiffresInNumeroRUMSepaEntite.Name = "txtNbreChiffresInNumeroRUMSepaEntite";
            this.txtNbreChiffresInNumeroRUMSepaEntite.Size = new System.Drawing.Size(30, 20);
            this.txtNbreChiffresInNumeroRUMSepaEntite.TabIndex = 3;
            // 
            // lblNbreChiffresInNumeroRUMSepaEntite
            // 
            this.lblNbreChiffresInNumeroRUMSepaEntite.AutoSize = true;
            this.lblNbreChiffresInNumeroRUMSepaEntite.Location = new System.Drawing.Point(348, 22);
            this.lblNbreChiffresInNumeroRUMSepaEntite.Name = "lblNbreChiffresInNumeroRUMSepaEntite";
            this.lblNbreChiffresInNumeroRUMSepaEntite.Size = new System.Drawing.Size(171, 13);
            this.lblNbreChiffresInNumeroRUMSepaEntite.TabIndex = 2;
            this.lblNbreChiffresInNumeroRUMSepaEntite.Text = "Nombre de chiffres dans le numéro";
            // 
            // txtDernierNumeroRUMAttribueSepaEntite
            // 
            this.txtDernierNumeroRUMAttribueSepaEntite.Location = new System.Drawing.Point(791, 19);
            this.txtDernierNumeroRUMAttribueSepaEntite.Mask = "999999999";
            this.txtDernierNumeroRUMAttribueSepaEntite.Name = "txtDernierNumeroRUMAttribueSepaEntite";
            this.txtDernierNumeroRUMAttribueSepaEntite.Size = new System.Drawing.Size(85, 20);
            this.txtDernierNumeroRUMAttribueSepaEntite.TabIndex = 6;
            // 
            // lblDernierNumeroRUMAttribueSepaEntite
            // 
            this.lblDernierNumeroRUMAttribueSepaEntite.AutoSize = true;
            this.lblDernierNumeroRUMAttribueSepaEntite.Location = new System.Drawing.Point(653, 22);
            this.lblDernierNumeroRUMAttribueSepaEntite.Name = "lblDernierNumeroRUMAttribueSepaEntite";
            this.lblDernierNumeroRUMAttribueSepaEntite.Size = new System.Drawing.Size(117, 13);
            this.lblDernierNumeroRUMAttribueSepaEntite.TabIndex = 5;
            this.lblDernierNumeroRUMAttribueSepaEntite.Text = "Dernier numéro attribué";
            // 
            // lblRadicalRUMSepaEntite
            // 
            this.lblRadicalRUMSepaEntite.AutoSize = true;
            this.lblRadicalRUMSepaEntite.Location = new System.Drawing.Point(14, 22);
            this.lblRadicalRUMSepaEntite.Name = "lblRadicalRUMSepaEntite";
            this.lblRadicalRUMSepaEntite.Size = new System.Drawing.Size(86, 13);
            this.lblRadicalRUMSepaEntite.TabIndex = 0;
            this.lblRadicalRUMSepaEntite.Text = "Radical du RUM";
            // 
            // txtRadicalRUMSepaEntite
            // 
            this.txtRadicalRUMSepaEntite.Location = new System.Drawing.Point(129, 19);
            this.txtRadicalRUMSepaEntite.MaxLength = 25;
            this.txtRadicalRUMSepaEntite.Name = "txtRadicalRUMSepaEntite";
            this.txtRadicalRUMSepaEntite.Size = new System.Drawing.Size(183, 20);
            this.txtRadicalRUMSepaEntite.TabIndex = 1;
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(490, 45);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(57, 13);
            this.Label15.TabIndex = 6;
            this.Label15.Text = "Siret entité";
            // 
            // txtSiretEntite
            // 
            this.txtSiretEntite.Location = new System.Drawing.Point(651, 38);
            this.txtSiretEntite.Name = "txtSiretEntite";
            this.txtSiretEntite.ReadOnly = true;
            this.txtSiretEntite.Size = new System.Drawing.Size(278, 20);
            this.txtSiretEntite.TabIndex = 7;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(15, 89);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(81, 13);
            this.Label14.TabIndex = 12;
            this.Label14.Text = "Code BIC entité";
            // 
            // txtCodeBICEntite
            // 
            this.txtCodeBICEntite.Location = new System.Drawing.Point(185, 86);
            this.txtCodeBICEntite.Name = "txtCodeBICEntite";
            this.txtCodeBICEntite.ReadOnly = true;
            this.txtCodeBICEntite.Size = new System.Drawing.Size(278, 20);
            this.txtCodeBICEntite.TabIndex = 13;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(490, 89);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(131, 13);
            this.Label4.TabIndex = 14;
            this.Label4.Text = "Identifiant créancier SEPA";
            // 
            // txtIbanEntite
            // 
            this.txtIbanEntite.Location = new System.Drawing.Point(651, 62);
            this.txtIbanEntite.Name = "txtIbanEntite";
            this.txtIbanEntite.ReadOnly = true;
            this.txtIbanEntite.Size = new System.Drawing.Size(278, 20);
            this.txtIbanEntite.TabIndex = 11;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(15, 22);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(77, 13);
            this.Label16.TabIndex = 0;
            this.Label16.Text = "Nom de l\'entité";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(490, 65);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(57, 13);
            this.Label5.TabIndex = 10;
            this.Label5.Text = "Iban entité";
            // 
            // txtEntiteNomDossier
            // 
            this.txtEntiteNomDossier.Location = new System.Drawing.Point(185, 15);
            this.txtEntiteNomDossier.Name = "txtEntiteNomDossier";
            this.txtEntiteNomDossier.ReadOnly = true;
            this.txtEntiteNomDossier.Size = new System.Drawing.Size(278, 20);
            this.txtEntiteNomDossier.TabIndex = 1;
            // 
            // txtIdentifCreancierSEPA
            // 
            this.txtIdentifCreancierSEPA.Location = new System.Drawing.Point(651, 86);
            this.txtIdentifCreancierSEPA.Name = "txtIdentifCreancierSEPA";
            this.txtIdentifCreancierSEPA.Size = new System.Drawing.Size(278, 20);
            this.txtIdentifCreancierSEPA.TabIndex = 15;
            // 
            // dbcInformationsBancairesMission
            // 
            this.dbcInformationsBancairesMission.FormattingEnabled = true;
            this.dbcInformationsBancairesMission.Location = new System.Drawing.Point(185, 39);
            this.dbcInformationsBancairesMission.Name = "dbcInformationsBancairesMission";
            this.dbcInformationsBancairesMission.Size = new System.Drawing.Size(278, 21);
            this.dbcInformationsBancairesMission.TabIndex = 5;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(15, 42);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(142, 13);
            this.Label8.TabIndex = 4;
            this.Label8.Text = "Informations bancaires entité";
            // 
            // txtEntiteRaisonSociale
            // 
            this.txtEntiteRaisonSociale.Location = new System.Drawing.Point(651, 15);
            this.txtEntiteRaisonSociale.Name = "txtEntiteRaisonSociale";
            this.txtEntiteRaisonSociale.ReadOnly = true;
            this.txtEntiteRaisonSociale.Size = new System.Drawing.Size(278, 20);
            this.txtEntiteRaisonSociale.TabIndex = 3;
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(490, 22);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(124, 13);
            this.Label17.TabIndex = 2;
            this.Label17.Text = "Raison sociale de l\'entité";
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.tabPageDatasDescription);
            this.TabControl1.Controls.Add(this.tabPageGridPrlvt);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Location = new System.Drawing.Point(0, 66);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(974, 641);
            this.TabControl1.TabIndex = 5;
            // 
            // tabPageGridPrlvt
            // 
            this.tabPageGridPrlvt.Controls.Add(this.panelDataGridAndLabel);
            this.tabPageGridPrlvt.Controls.Add(this.panelButtonDatasGridEcheances);
            this.tabPageGridPrlvt.Location = new System.Drawing.Point(4, 22);
            this.tabPageGridPrlvt.Name = "tabPageGridPrlvt";
            this.tabPageGridPrlvt.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGridPrlvt.Size = new System.Drawing.Size(966, 615);
            this.tabPageGridPrlvt.TabIndex = 1;
            this.tabPageGridPrlvt.Text = "Tableau des échéances";
            this.tabPageGridPrlvt.UseVisualStyleBackColor = true;
            // 
            // panelDataGridAndLabel
            // 
            this.panelDataGridAndLabel.Controls.Add(this.panelGridEcheances);
            this.panelDataGridAndLabel.Controls.Add(this.panelTitreAndButtonsEcheances);
            this.panelDataGridAndLabel.Controls.Add(this.panelTotauxGrid);
            this.panelDataGridAndLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataGridAndLabel.Location = new System.Drawing.Point(33, 3);
            this.panelDataGridAndLabel.Name = "panelDataGridAndLabel";
            this.panelDataGridAndLabel.Size = new System.Drawing.Size(930, 609);
            this.panelDataGridAndLabel.TabIndex = 4;
            // 
            // panelGridEcheances
            // 
            this.panelGridEcheances.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridEcheances.Location = new System.Drawing.Point(0, 40);
            this.panelGridEcheances.Name = "panelGridEcheances";
            this.panelGridEcheances.Size = new System.Drawing.Size(930, 525);
            this.panelGridEcheances.TabIndex = 4;
            // 
            // panelTitreAndButtonsEcheances
            // 
            this.panelTitreAndButtonsEcheances.Controls.Add(this.panelTitreOnTitreEcheances);
            this.panelTitreAndButtonsEcheances.Controls.Add(this.panelButtonsOnTitreEcheances);
            this.panelTitreAndButtonsEcheances.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitreAndButtonsEcheances.Location = new System.Drawing.Point(0, 0);
            this.panelTitreAndButtonsEcheances.Name = "panelTitreAndButtonsEcheances";
            this.panelTitreAndButtonsEcheances.Size = new System.Drawing.Size(930, 40);
            this.panelTitreAndButtonsEcheances.TabIndex = 6;
            // 
            // panelTitreOnTitreEcheances
            // 
            this.panelTitreOnTitreEcheances.Controls.Add(this.lblTitreGridPrlvt);
            this.panelTitreOnTitreEcheances.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitreOnTitreEcheances.Location = new System.Drawing.Point(97, 0);
            this.panelTitreOnTitreEcheances.Name = "panelTitreOnTitreEcheances";
            this.panelTitreOnTitreEcheances.Size = new System.Drawing.Size(833, 40);
            this.panelTitreOnTitreEcheances.TabIndex = 1;
            // 
            // lblTitreGridPrlvt
            // 
            this.lblTitreGridPrlvt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitreGridPrlvt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitreGridPrlvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitreGridPrlvt.Location = new System.Drawing.Point(0, 0);
            this.lblTitreGridPrlvt.Name = "lblTitreGridPrlvt";
            this.lblTitreGridPrlvt.Size = new System.Drawing.Size(833, 40);
            this.lblTitreGridPrlvt.TabIndex = 3;
            this.lblTitreGridPrlvt.Text = "Label41";
            this.lblTitreGridPrlvt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelButtonsOnTitreEcheances
            // 
            this.panelButtonsOnTitreEcheances.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsOnTitreEcheances.Controls.Add(this.cmdFileSvtOnEcheance);
            this.panelButtonsOnTitreEcheances.Controls.Add(this.cmdFilePcdtOnEcheance);
            this.panelButtonsOnTitreEcheances.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonsOnTitreEcheances.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsOnTitreEcheances.Name = "panelButtonsOnTitreEcheances";
            this.panelButtonsOnTitreEcheances.Size = new System.Drawing.Size(97, 40);
            this.panelButtonsOnTitreEcheances.TabIndex = 0;
            // 
            // cmdFileSvtOnEcheance
            // 
            this.cmdFileSvtOnEcheance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFileSvtOnEcheance.Location = new System.Drawing.Point(52, 6);
            this.cmdFileSvtOnEcheance.Name = "cmdFileSvtOnEcheance";
            this.cmdFileSvtOnEcheance.Size = new System.Drawing.Size(35, 27);
            this.cmdFileSvtOnEcheance.TabIndex = 13;
            this.cmdFileSvtOnEcheance.Text = ">";
            this.cmdFileSvtOnEcheance.UseVisualStyleBackColor = true;
            // 
            // cmdFilePcdtOnEcheance
            // 
            this.cmdFilePcdtOnEcheance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFilePcdtOnEcheance.Location = new System.Drawing.Point(9, 6);
            this.cmdFilePcdtOnEcheance.Name = "cmdFilePcdtOnEcheance";
            this.cmdFilePcdtOnEcheance.Size = new System.Drawing.Size(35, 27);
            this.cmdFilePcdtOnEcheance.TabIndex = 11;
            this.cmdFilePcdtOnEcheance.Text = "<";
            this.cmdFilePcdtOnEcheance.UseVisualStyleBackColor = true;
            // 
            // panelTotauxGrid
            // 
            this.panelTotauxGrid.Controls.Add(this.lblMontantTotalEcheanceInGrid);
            this.panelTotauxGrid.Controls.Add(this.lblNombreLinesInGrid);
            this.panelTotauxGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTotauxGrid.Location = new System.Drawing.Point(0, 565);
            this.panelTotauxGrid.Name = "panelTotauxGrid";
            this.panelTotauxGrid.Size = new System.Drawing.Size(930, 44);
            this.panelTotauxGrid.TabIndex = 5;
            // 
            // lblMontantTotalEcheanceInGrid
            // 
            this.lblMontantTotalEcheanceInGrid.AutoSize = true;
            this.lblMontantTotalEcheanceInGrid.Location = new System.Drawing.Point(653, 13);
            this.lblMontantTotalEcheanceInGrid.Name = "lblMontantTotalEcheanceInGrid";
            this.lblMontantTotalEcheanceInGrid.Size = new System.Drawing.Size(45, 13);
            this.lblMontantTotalEcheanceInGrid.TabIndex = 1;
            this.lblMontantTotalEcheanceInGrid.Text = "Label32";
            this.lblMontantTotalEcheanceInGrid.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNombreLinesInGrid
            // 
            this.lblNombreLinesInGrid.AutoSize = true;
            this.lblNombreLinesInGrid.Location = new System.Drawing.Point(96, 13);
            this.lblNombreLinesInGrid.Name = "lblNombreLinesInGrid";
            this.lblNombreLinesInGrid.Size = new System.Drawing.Size(45, 13);
            this.lblNombreLinesInGrid.TabIndex = 0;
            this.lblNombreLinesInGrid.Text = "Label32";
            // 
            // panelButtonDatasGridEcheances
            // 
            this.panelButtonDatasGridEcheances.Controls.Add(this.cmdModifDatesEchOnGrid);
            this.panelButtonDatasGridEcheances.Controls.Add(this.cmdRazLinesGridEcheances);
            this.panelButtonDatasGridEcheances.Controls.Add(this.cmdDelOneLineGridEcheances);
            this.panelButtonDatasGridEcheances.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtonDatasGridEcheances.Location = new System.Drawing.Point(3, 3);
            this.panelButtonDatasGridEcheances.Name = "panelButtonDatasGridEcheances";
            this.panelButtonDatasGridEcheances.Size = new System.Drawing.Size(30, 609);
            this.panelButtonDatasGridEcheances.TabIndex = 5;
            // 
            // cmdModifDatesEchOnGrid
            // 
            this.cmdModifDatesEchOnGrid.Location = new System.Drawing.Point(4, 74);
            this.cmdModifDatesEchOnGrid.Name = "cmdModifDatesEchOnGrid";
            this.cmdModifDatesEchOnGrid.Size = new System.Drawing.Size(19, 19);
            this.cmdModifDatesEchOnGrid.TabIndex = 7;
            this.cmdModifDatesEchOnGrid.UseVisualStyleBackColor = true;
            // 
            // cmdRazLinesGridEcheances
            // 
            this.cmdRazLinesGridEcheances.Location = new System.Drawing.Point(4, 51);
            this.cmdRazLinesGridEcheances.Name = "cmdRazLinesGridEcheances";
            this.cmdRazLinesGridEcheances.Size = new System.Drawing.Size(19, 19);
            this.cmdRazLinesGridEcheances.TabIndex = 5;
            this.cmdRazLinesGridEcheances.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineGridEcheances
            // 
            this.cmdDelOneLineGridEcheances.Location = new System.Drawing.Point(4, 28);
            this.cmdDelOneLineGridEcheances.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdDelOneLineGridEcheances.Name = "cmdDelOneLineGridEcheances";
            this.cmdDelOneLineGridEcheances.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDelOneLineGridEcheances.Size = new System.Drawing.Size(19, 19);
            this.cmdDelOneLineGridEcheances.TabIndex = 1;
            this.cmdDelOneLineGridEcheances.UseVisualStyleBackColor = true;
            // 
            // cmdSupprimerOneHistoPrlvtSepa
            // 
            this.cmdSupprimerOneHistoPrlvtSepa.Location = new System.Drawing.Point(381, 8);
            this.cmdSupprimerOneHistoPrlvtSepa.Name = "cmdSupprimerOneHistoPrlvtSepa";
            this.cmdSupprimerOneHistoPrlvtSepa.Size = new System.Drawing.Size(19, 19);
            this.cmdSupprimerOneHistoPrlvtSepa.TabIndex = 4;
            this.cmdSupprimerOneHistoPrlvtSepa.UseVisualStyleBackColor = true;
            // 
            // mnuDataPreimprimeSEPAToolStripMenuItem
            // 
            this.mnuDataPreimprimeSEPAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem,
            this.mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem,
            this.mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem});
            this.mnuDataPreimprimeSEPAToolStripMenuItem.Name = "mnuDataPreimprimeSEPAToolStripMenuItem";
            this.mnuDataPreimprimeSEPAToolStripMenuItem.Size = new System.Drawing.Size(384, 22);
            this.mnuDataPreimprimeSEPAToolStripMenuItem.Text = "Editer les références uniques de mandat";
            // 
            // mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem
            // 
            this.mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem.Name = "mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem";
            this.mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.mnuExportExcelDataPreimprimeSEPASimplifieToolStripMenuItem.Text = "Export Excel simplifié";
            // 
            // mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem
            // 
            this.mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem.Name = "mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem";
            this.mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.mnuExportExcelDataPreimprimeSEPADetailleToolStripMenuItem.Text = "Export Excel détaillé";
            // 
            // mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem
            // 
            this.mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem.Name = "mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem";
            this.mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.mnuImpressionDataPreimprimeSEPASimplifieToolStripMenuItem.Text = "Impression simplifiée";
            // 
            // mnuAffecterRUMToDossiersToolStripMenuItem
            // 
            this.mnuAffecterRUMToDossiersToolStripMenuItem.Name = "mnuAffecterRUMToDossiersToolStripMenuItem";
            this.mnuAffecterRUMToDossiersToolStripMenuItem.Size = new System.Drawing.Size(384, 22);
            this.mnuAffecterRUMToDossiersToolStripMenuItem.Text = "Affecter la référence unique de mandat (RUM) aux dossiers";
            // 
            // mnuAffecterDateSignateurMandatSEPAToolStripMenuItem
            // 
            this.mnuAffecterDateSignateurMandatSEPAToolStripMenuItem.Name = "mnuAffecterDateSignateurMandatSEPAToolStripMenuItem";
            this.mnuAffecterDateSignateurMandatSEPAToolStripMenuItem.Size = new System.Drawing.Size(384, 22);
            this.mnuAffecterDateSignateurMandatSEPAToolStripMenuItem.Text = "Affecter une date de signature aux mandats SEPA";
            // 
            // mnuCorrigerMandatsSEPAToolStripMenuItem
            // 
            this.mnuCorrigerMandatsSEPAToolStripMenuItem.Name = "mnuCorrigerMandatsSEPAToolStripMenuItem";
            this.mnuCorrigerMandatsSEPAToolStripMenuItem.Size = new System.Drawing.Size(384, 22);
            this.mnuCorrigerMandatsSEPAToolStripMenuItem.Text = "Corriger les mandats SEPA";
            // 
            // ParamètresToolStripMenuItem
            // 
            this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem,
            this.mnuParamEditionPreImprSEPAToolStripMenuItem});
            this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            this.ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.ParamètresToolStripMenuItem.Text = "Paramètres";
            // 
            // mnuChoixDesCouleursToolStripMenuItem
            // 
            this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            // 
            // mnuParamEditionPreImprSEPAToolStripMenuItem
            // 
            this.mnuParamEditionPreImprSEPAToolStripMenuItem.Name = "mnuParamEditionPreImprSEPAToolStripMenuItem";
            this.mnuParamEditionPreImprSEPAToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.mnuParamEditionPreImprSEPAToolStripMenuItem.Text = "Edition du pré-imprimé SEPA";
            // 
            // mnuImprimerMandatSEPAEnRafaleToolStripMenuItem
            // 
            this.mnuImprimerMandatSEPAEnRafaleToolStripMenuItem.Name = "mnuImprimerMandatSEPAEnRafaleToolStripMenuItem";
            this.mnuImprimerMandatSEPAEnRafaleToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.mnuImprimerMandatSEPAEnRafaleToolStripMenuItem.Text = "En rafale";
            // 
            // panelChoixCollabo
            // 
            this.panelChoixCollabo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChoixCollabo.Controls.Add(this.cmdExportExcelPrlvt);
            this.panelChoixCollabo.Controls.Add(this.cmdEmplacementFileXmlSepa01);
            this.panelChoixCollabo.Controls.Add(this.cmdAideDbcEntite);
            this.panelChoixCollabo.Controls.Add(this.cmdProduireFichierPrlvt);
            this.panelChoixCollabo.Controls.Add(this.cmdPreparerPrlvt);
            this.panelChoixCollabo.Controls.Add(this.cmdSupprimerOneHistoPrlvtSepa);
            this.panelChoixCollabo.Controls.Add(this.cmdImprimerPrlvt);
            this.panelChoixCollabo.Controls.Add(this.cmdMoisSvt);
            this.panelChoixCollabo.Controls.Add(this.cmdMoisPcdt);
            this.panelChoixCollabo.Controls.Add(this.Label1);
            this.panelChoixCollabo.Controls.Add(this.dbcMoisPlanning);
            this.panelChoixCollabo.Controls.Add(this.dbcEntites);
            this.panelChoixCollabo.Controls.Add(this.lblDbcEntites);
            this.panelChoixCollabo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChoixCollabo.Location = new System.Drawing.Point(0, 24);
            this.panelChoixCollabo.Name = "panelChoixCollabo";
            this.panelChoixCollabo.Size = new System.Drawing.Size(974, 42);
            this.panelChoixCollabo.TabIndex = 4;
            // 
            // cmdExportExcelPrlvt
            // 
            this.cmdExportExcelPrlvt.Location = new System.Drawing.Point(426, 8);
            this.cmdExportExcelPrlvt.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdExportExcelPrlvt.Name = "cmdExportExcelPrlvt";
            this.cmdExportExcelPrlvt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdExportExcelPrlvt.Size = new System.Drawing.Size(19, 19);
            this.cmdExportExcelPrlvt.TabIndex = 6;
            this.cmdExportExcelPrlvt.UseVisualStyleBackColor = true;
            // 
            // cmdEmplacementFileXmlSepa01
            // 
            this.cmdEmplacementFileXmlSepa01.Location = new System.Drawing.Point(448, 8);
            this.cmdEmplacementFileXmlSepa01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdEmplacementFileXmlSepa01.Name = "cmdEmplacementFileXmlSepa01";
            this.cmdEmplacementFileXmlSepa01.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEmplacementFileXmlSepa01.Size = new System.Drawing.Size(19, 19);
            this.cmdEmplacementFileXmlSepa01.TabIndex = 7;
            this.cmdEmplacementFileXmlSepa01.UseVisualStyleBackColor = true;
            // 
            // cmdAideDbcEntite
            // 
            this.cmdAideDbcEntite.Location = new System.Drawing.Point(471, 8);
            this.cmdAideDbcEntite.Name = "cmdAideDbcEntite";
            this.cmdAideDbcEntite.Size = new System.Drawing.Size(24, 19);
            this.cmdAideDbcEntite.TabIndex = 8;
            this.cmdAideDbcEntite.UseVisualStyleBackColor = true;
            // 
            // cmdProduireFichierPrlvt
            // 
            this.cmdProduireFichierPrlvt.Location = new System.Drawing.Point(356, 8);
            this.cmdProduireFichierPrlvt.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdProduireFichierPrlvt.Name = "cmdProduireFichierPrlvt";
            this.cmdProduireFichierPrlvt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdProduireFichierPrlvt.Size = new System.Drawing.Size(19, 19);
            this.cmdProduireFichierPrlvt.TabIndex = 3;
            this.cmdProduireFichierPrlvt.UseVisualStyleBackColor = true;
            // 
            // cmdPreparerPrlvt
            // 
            this.cmdPreparerPrlvt.Location = new System.Drawing.Point(331, 8);
            this.cmdPreparerPrlvt.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdPreparerPrlvt.Name = "cmdPreparerPrlvt";
            this.cmdPreparerPrlvt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPreparerPrlvt.Size = new System.Drawing.Size(19, 19);
            this.cmdPreparerPrlvt.TabIndex = 2;
            this.cmdPreparerPrlvt.UseVisualStyleBackColor = true;
            // 
            // cmdImprimerPrlvt
            // 
            this.cmdImprimerPrlvt.Location = new System.Drawing.Point(403, 8);
            this.cmdImprimerPrlvt.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.cmdImprimerPrlvt.Name = "cmdImprimerPrlvt";
            this.cmdImprimerPrlvt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdImprimerPrlvt.Size = new System.Drawing.Size(19, 19);
            this.cmdImprimerPrlvt.TabIndex = 5;
            this.cmdImprimerPrlvt.UseVisualStyleBackColor = true;
            // 
            // cmdMoisSvt
            // 
            this.cmdMoisSvt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMoisSvt.Location = new System.Drawing.Point(775, 3);
            this.cmdMoisSvt.Name = "cmdMoisSvt";
            this.cmdMoisSvt.Size = new System.Drawing.Size(35, 27);
            this.cmdMoisSvt.TabIndex = 12;
            this.cmdMoisSvt.Text = ">";
            this.cmdMoisSvt.UseVisualStyleBackColor = true;
            // 
            // cmdMoisPcdt
            // 
            this.cmdMoisPcdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMoisPcdt.Location = new System.Drawing.Point(558, 3);
            this.cmdMoisPcdt.Name = "cmdMoisPcdt";
            this.cmdMoisPcdt.Size = new System.Drawing.Size(35, 27);
            this.cmdMoisPcdt.TabIndex = 10;
            this.cmdMoisPcdt.Text = "<";
            this.cmdMoisPcdt.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(523, 11);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(29, 13);
            this.Label1.TabIndex = 9;
            this.Label1.Text = "Mois";
            // 
            // dbcMoisPlanning
            // 
            this.dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcMoisPlanning.FormattingEnabled = true;
            this.dbcMoisPlanning.Location = new System.Drawing.Point(599, 8);
            this.dbcMoisPlanning.Name = "dbcMoisPlanning";
            this.dbcMoisPlanning.Size = new System.Drawing.Size(170, 21);
            this.dbcMoisPlanning.TabIndex = 11;
            // 
            // dbcEntites
            // 
            this.dbcEntites.FormattingEnabled = true;
            this.dbcEntites.Location = new System.Drawing.Point(108, 8);
            this.dbcEntites.Name = "dbcEntites";
            this.dbcEntites.Size = new System.Drawing.Size(199, 21);
            this.dbcEntites.TabIndex = 1;
            // 
            // lblDbcEntites
            // 
            this.lblDbcEntites.AutoSize = true;
            this.lblDbcEntites.Location = new System.Drawing.Point(10, 11);
            this.lblDbcEntites.Name = "lblDbcEntites";
            this.lblDbcEntites.Size = new System.Drawing.Size(34, 13);
            this.lblDbcEntites.TabIndex = 0;
            this.lblDbcEntites.Text = "Entité";
            // 
            // mnuImprimerMandatSEPAOneDossierToolStripMenuItem
            // 
            this.mnuImprimerMandatSEPAOneDossierToolStripMenuItem.Name = "mnuImprimerMandatSEPAOneDossierToolStripMenuItem";
            this.mnuImprimerMandatSEPAOneDossierToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.mnuImprimerMandatSEPAOneDossierToolStripMenuItem.Text = "Pour un dossier";
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem,
            this.ParamètresToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(974, 24);
            this.MenuStrip1.TabIndex = 3;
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
            this.mnuPreparerPrlvtsToolStripMenuItem,
            this.mnuProduireFichierSEPAToolStripMenuItem,
            this.mnuSupprimerOnePrlvtHistoToolStripMenuItem,
            this.mnuImprimerPrlvtToolStripMenuItem,
            this.mnuExporterExcelPrlvtToolStripMenuItem,
            this.mnuImprimerMandatSEPAToolStripMenuItem,
            this.mnuDataPreimprimeSEPAToolStripMenuItem,
            this.mnuAffecterRUMToDossiersToolStripMenuItem,
            this.mnuAffecterDateSignateurMandatSEPAToolStripMenuItem,
            this.mnuCorrigerMandatsSEPAToolStripMenuItem});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
            this.TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuPreparerPrlvtsToolStripMenuItem
            // 
            this.mnuPreparerPrlvtsToolStripMenuItem.Name = "mnuPreparerPrlvtsToolStripMenuItem";
            this.mnuPreparerPrlvtsToolStripMenuItem.Size = new System.Drawing.Size(384, 22);
            this.mnuPreparerPrlvtsToolStripMenuItem.Text = "Préparer les prélèvements";
            // 
            // mnuProduireFichierSEPAToolStripMenuItem
            // 
            this.mnuProduireFichierSEPAToolStripMenuItem.Name = "mnuProduireFichierSEPAToolStripMenuItem";
            this.mnuProduireFichierSEPAToolStripMenuItem.Size = new System.Drawing.Size(384, 22);
            this.mnuProduireFichierSEPAToolStripMenuItem.Text = "Produire le fichier SEPA";
            // 
            // mnuSupprimerOnePrlvtHistoToolStripMenuItem
            // 
            this.mnuSupprimerOnePrlvtHistoToolStripMenuItem.Name = "mnuSupprimerOnePrlvtHistoToolStripMenuItem";
            this.mnuSupprimerOnePrlvtHistoToolStripMenuItem.Size = new System.Drawing.Size(384, 22);
            this.mnuSupprimerOnePrlvtHistoToolStripMenuItem.Text = "Supprimer un prélèvement issu des données historiques";
            // 
            // mnuImprimerPrlvtToolStripMenuItem
            // 
            this.mnuImprimerPrlvtToolStripMenuItem.Name = "mnuImprimerPrlvtToolStripMenuItem";
            this.mnuImprimerPrlvtToolStripMenuItem.Size = new System.Drawing.Size(384, 22);
            this.mnuImprimerPrlvtToolStripMenuItem.Text = "Imprimer les prélèvements";
            // 
            // mnuExporterExcelPrlvtToolStripMenuItem
            // 
            this.mnuExporterExcelPrlvtToolStripMenuItem.Name = "mnuExporterExcelPrlvtToolStripMenuItem";
            this.mnuExporterExcelPrlvtToolStripMenuItem.Size = new System.Drawing.Size(384, 22);
            this.mnuExporterExcelPrlvtToolStripMenuItem.Text = "Exporter les prélèvements vers Excel";
            // 
            // mnuImprimerMandatSEPAToolStripMenuItem
            // 
            this.mnuImprimerMandatSEPAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImprimerMandatSEPAOneDossierToolStripMenuItem,
            this.mnuImprimerMandatSEPAEnRafaleToolStripMenuItem});
            this.mnuImprimerMandatSEPAToolStripMenuItem.Name = "mnuImprimerMandatSEPAToolStripMenuItem";
            this.mnuImprimerMandatSEPAToolStripMenuItem.Size = new System.Drawing.Size(384, 22);
            this.mnuImprimerMandatSEPAToolStripMenuItem.Text = "Imprimer le mandat SEPA";
            // 
            // FrmPrelvtSEPA01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 707);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.panelChoixCollabo);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmPrelvtSEPA01";
            this.Text = "Prélèvements SEPA";
            this.grpDatasEntiteHistoPrlvt.ResumeLayout(false);
            this.grpDatasEntiteHistoPrlvt.PerformLayout();
            this.TabPagePrlvtsHisto.ResumeLayout(false);
            this.TabPagePrlvtsHisto.PerformLayout();
            this.TabControl2.ResumeLayout(false);
            this.TabPageFilesPrlvtExistants.ResumeLayout(false);
            this.TabPageFilesPrlvtExistants.PerformLayout();
            this.grpDatasEnteteFileSelect.ResumeLayout(false);
            this.grpDatasEnteteFileSelect.PerformLayout();
            this.TabPagePrlvtEnCours.ResumeLayout(false);
            this.tabPageDatasDescription.ResumeLayout(false);
            this.grpFiltrePrepaPrlvt.ResumeLayout(false);
            this.grpFiltrePrepaPrlvt.PerformLayout();
            this.grpDatasEntite.ResumeLayout(false);
            this.grpDatasEntite.PerformLayout();
            this.grpGestionRUMSepa.ResumeLayout(false);
            this.grpGestionRUMSepa.PerformLayout();
            this.TabControl1.ResumeLayout(false);
            this.tabPageGridPrlvt.ResumeLayout(false);
            this.panelDataGridAndLabel.ResumeLayout(false);
            this.panelTitreAndButtonsEcheances.ResumeLayout(false);
            this.panelTitreOnTitreEcheances.ResumeLayout(false);
            this.panelButtonsOnTitreEcheances.ResumeLayout(false);
            this.panelTotauxGrid.ResumeLayout(false);
            this.panelTotauxGrid.PerformLayout();
            this.panelButtonDatasGridEcheances.ResumeLayout(false);
            this.panelChoixCollabo.ResumeLayout(false);
            this.panelChoixCollabo.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
