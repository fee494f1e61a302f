/*
 * Lays out the invoice edit form: a menu, attribute tabs above, and grid tabs below.
 */
namespace BillingDAO.Forms
{
	public partial class FrmFactureModif01 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout stays suspended until every control is added, then resumes once.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFactureModif01));
			this.panelButtonsIcones = new System.Windows.Forms.Panel();
			this.cmdVoirCompteClient = new System.Windows.Forms.Button();
			this.cmdAideEnteteFacture = new System.Windows.Forms.Button();
			this.cmdImprimerFacture = new System.Windows.Forms.Button();
			this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
			this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVoirCompteClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuImprimerLaFactureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TabControlAttribDatasGen = new System.Windows.Forms.TabControl();
			this.TabPageAttribDetailLettMiss = new System.Windows.Forms.TabPage();
			this.chkFacAcompte = new System.Windows.Forms.CheckBox();
			this.chkFacAvoir = new System.Windows.Forms.CheckBox();
			this.chkFacDatasCalculeesFactureTVA = new System.Windows.Forms.CheckBox();
			this.chkFacPdfFactureElectronique = new System.Windows.Forms.CheckBox();
			this.txtFacCodeJournalComptabilisation = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtEnvoiFactureParMail = new System.Windows.Forms.TextBox();
			this.chkFacRepriseAN = new System.Windows.Forms.CheckBox();
			this.chkFacDatasCalculeesRenseignees = new System.Windows.Forms.CheckBox();
			this.chkFacVerrouillee = new System.Windows.Forms.CheckBox();
			this.txtFacCodeGroupe = new System.Windows.Forms.TextBox();
			this.txtFacCodeEntite = new System.Windows.Forms.TextBox();
			this.txtFacCodeDossier = new System.Windows.Forms.TextBox();
			this.cmdChoixCompteClientFacture = new System.Windows.Forms.Button();
			this.txtCompteClientFacture = new System.Windows.Forms.TextBox();
			this.lblCompteClient = new System.Windows.Forms.Label();
			this.chkFacAvecTvaIntra = new System.Windows.Forms.CheckBox();
			this.chkFacImprAnnexeRARAFO = new System.Windows.Forms.CheckBox();
			this.chkFacSansLeNom = new System.Windows.Forms.CheckBox();
			this.chkFacLimiterFraisComplAuxFO_AC = new System.Windows.Forms.CheckBox();
			this.chkFactureManuelle = new System.Windows.Forms.CheckBox();
			this.chkFacEnvoyeeVersMP100 = new System.Windows.Forms.CheckBox();
			this.Label12 = new System.Windows.Forms.Label();
			this.Label11 = new System.Windows.Forms.Label();
			this.txtFacDateFacture = new System.Windows.Forms.MaskedTextBox();
			this.txtNumeroPieceFacture = new System.Windows.Forms.TextBox();
			this.Label8 = new System.Windows.Forms.Label();
			this.txtNoEnregFacture = new System.Windows.Forms.TextBox();
			this.Label7 = new System.Windows.Forms.Label();
			this.txtLibelleGroupeFacturation = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtNomDossier = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.txtNomEntiteForFacture = new System.Windows.Forms.TextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.TabPageAttribReglement = new System.Windows.Forms.TabPage();
			this.lblDateEcheanceFacture = new System.Windows.Forms.Label();
			this.txtFacDateEcheanceFacture = new System.Windows.Forms.MaskedTextBox();
			this.lblInformationsBancairesMission = new System.Windows.Forms.Label();
			this.dbcInformationsBancairesMission = new System.Windows.Forms.ComboBox();
			this.panelJourFactModeDelaiReglt = new System.Windows.Forms.Panel();
			this.dbcDelaiReglement = new System.Windows.Forms.ComboBox();
			this.Label33 = new System.Windows.Forms.Label();
			this.dbcModeReglement = new System.Windows.Forms.ComboBox();
			this.Label35 = new System.Windows.Forms.Label();
			this.PanelDateReglement = new System.Windows.Forms.Panel();
			this.txtJourDateReglement = new System.Windows.Forms.MaskedTextBox();
			this.Label36 = new System.Windows.Forms.Label();
			this.grpImpressionFactures = new System.Windows.Forms.GroupBox();
			this.optDateRgltMoisSuivant20 = new System.Windows.Forms.RadioButton();
			this.optDateRgltMoisSuivant10 = new System.Windows.Forms.RadioButton();
			this.optDateRgltIndefini = new System.Windows.Forms.RadioButton();
			this.optDateRgltDateDeFacture = new System.Windows.Forms.RadioButton();
			this.optDateRgltDeCeMois = new System.Windows.Forms.RadioButton();
			this.optDateRgltMoisSuivant = new System.Windows.Forms.RadioButton();
			this.optDateRgltFinDeMois = new System.Windows.Forms.RadioButton();
			this.TabPageAttribEcheancier = new System.Windows.Forms.TabPage();
			this.PanelEcheancier = new System.Windows.Forms.Panel();
			this.txtNombreEcheances = new System.Windows.Forms.MaskedTextBox();
			this.Label37 = new System.Windows.Forms.Label();
			this.txtSemainesJoursIntervalle = new System.Windows.Forms.MaskedTextBox();
			this.Label38 = new System.Windows.Forms.Label();
			this.dbcTypeEcheance = new System.Windows.Forms.ComboBox();
			this.Label39 = new System.Windows.Forms.Label();
			this.tabPageAttribLibelles = new System.Windows.Forms.TabPage();
			this.cmdChoixLibelleComptabilisation = new System.Windows.Forms.Button();
			this.cmdChoixPiedFactureMission = new System.Windows.Forms.Button();
			this.cmdChoixLibelleFactureMission = new System.Windows.Forms.Button();
			this.cmdChoixTitreFactureMission = new System.Windows.Forms.Button();
			this.cmdChoixCommentaireFactureMission = new System.Windows.Forms.Button();
			this.txtLibelleComptabilisation = new System.Windows.Forms.TextBox();
			this.lblTxtLibelleComptabilisation = new System.Windows.Forms.Label();
			this.txtPiedFactureMission = new System.Windows.Forms.TextBox();
			this.lblTxtPiedFactureMission = new System.Windows.Forms.Label();
			this.txtLibelleFactureMission = new System.Windows.Forms.TextBox();
			this.lblTxtLibelleFactureMission = new System.Windows.Forms.Label();
			this.txtTitreFactureMission = new System.Windows.Forms.TextBox();
			this.lblTxtTitreFactureMission = new System.Windows.Forms.Label();
			this.txtCommentaireFactureMission = new System.Windows.Forms.TextBox();
			this.lblTxtCommentaireFactureMission = new System.Windows.Forms.Label();
			this.tabPageAttribControleErr = new System.Windows.Forms.TabPage();
			this.txtDescrErreurCtrl = new System.Windows.Forms.TextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.TabPageAttribReferences = new System.Windows.Forms.TabPage();
			this.TxtDescrFactureAvoir = new System.Windows.Forms.TextBox();
			this.Label13 = new System.Windows.Forms.Label();
			this.TxtDescrFactureVente = new System.Windows.Forms.TextBox();
			this.Label10 = new System.Windows.Forms.Label();
			this.tabPageAttribAcompte = new System.Windows.Forms.TabPage();
			this.txtAcompteMontant = new System.Windows.Forms.TextBox();
			this.cmdChoixAcompteLibelle = new System.Windows.Forms.Button();
			this.Label14 = new System.Windows.Forms.Label();
			this.txtAcompteLibelle = new System.Windows.Forms.TextBox();
			this.Label52 = new System.Windows.Forms.Label();
			this.tabPageAttribPrelevement = new System.Windows.Forms.TabPage();
			this.cmdAideTxtImputationAvoirPrlvt = new System.Windows.Forms.Button();
			this.cmdAideChkFactureNonPrelevee = new System.Windows.Forms.Button();
			this.chkFactureNonPrelevee = new System.Windows.Forms.CheckBox();
			this.cmdChoixCommentairePrlvt = new System.Windows.Forms.Button();
			this.txtCommentairePrlvt = new System.Windows.Forms.TextBox();
			this.lblTxtCommentairePrlvt = new System.Windows.Forms.Label();
			this.txtFacImputationAvoirPrlvt = new System.Windows.Forms.TextBox();
			this.lblTxtImputationAvoirPrlvt = new System.Windows.Forms.Label();
			this.lblDateReglementFacture = new System.Windows.Forms.Label();
			this.txtFacDateReglementFacture = new System.Windows.Forms.MaskedTextBox();
			this.tabPageAttribCalculEnDevise = new System.Windows.Forms.TabPage();
			this.CmdChoixDeviseEtrangere = new System.Windows.Forms.Button();
			this.txtTauxConversionDeviseEtrangere = new System.Windows.Forms.TextBox();
			this.LblTauxConversionDeviseEtrangere = new System.Windows.Forms.Label();
			this.TxtLibelleDeviseEtrangere = new System.Windows.Forms.TextBox();
			this.Label9 = new System.Windows.Forms.Label();
			this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
			this.TabControlGrids = new System.Windows.Forms.TabControl();
			this.TabPageGridLignesFacture = new System.Windows.Forms.TabPage();
			this.panelDataGridLignesFactures = new System.Windows.Forms.Panel();
			this.panelButtonDatasLignesFacture = new System.Windows.Forms.Panel();
			this.cmdRazLignesFactures = new System.Windows.Forms.Button();
			this.cmdExportExcelLignesFacture = new System.Windows.Forms.Button();
			this.cmdReafficherLignesFacture = new System.Windows.Forms.Button();
			this.cmdDelOneLineLignesFacture = new System.Windows.Forms.Button();
			this.cmdAddOneLineLignesFacture = new System.Windows.Forms.Button();
			this.panelCompteurLignesFactures = new System.Windows.Forms.Panel();
			this.lblLstLigneFactMontantTotalEnDevise = new System.Windows.Forms.Label();
			this.lblDescrLstLigneFactMontantTotalEnDevise = new System.Windows.Forms.Label();
			this.lblLstLigneFactNbreHeures = new System.Windows.Forms.Label();
			this.lblDescrLstLigneFactNbreHeures = new System.Windows.Forms.Label();
			this.lblLstLigneFactMontantHT = new System.Windows.Forms.Label();
			this.lblDescrLstLigneFactMontantHT = new System.Windows.Forms.Label();
			this.TabPageGridEcheances = new System.Windows.Forms.TabPage();
			this.panelDataGridEcheancier = new System.Windows.Forms.Panel();
			this.panelButtonDatasEcheancier = new System.Windows.Forms.Panel();
			this.cmdRazEcheancier = new System.Windows.Forms.Button();
			this.cmdExportExcelEcheancier = new System.Windows.Forms.Button();
			this.cmdReafficherEcheancier = new System.Windows.Forms.Button();
			this.cmdDelOneLineEcheancier = new System.Windows.Forms.Button();
			this.cmdAddOneLineEcheancier = new System.Windows.Forms.Button();
			this.panelCompteurEcheancier = new System.Windows.Forms.Panel();
			this.lblTotalMontantAPreleverEcheancier = new System.Windows.Forms.Label();
			this.lblDescrTotalMontantAPreleverEcheancier = new System.Windows.Forms.Label();
			this.lblTotalMontantTTCEcheancier = new System.Windows.Forms.Label();
			this.lblDescrTotalMontantTTCEcheancier = new System.Windows.Forms.Label();
			this.tabPageGridAnnexes = new System.Windows.Forms.TabPage();
			this.panelDataGridAnnexes = new System.Windows.Forms.Panel();
			this.panelButtonDatasAnnexes = new System.Windows.Forms.Panel();
			this.cmdRazAnnexes = new System.Windows.Forms.Button();
			this.cmdExportExcelAnnexes = new System.Windows.Forms.Button();
			this.cmdReafficherAnnexes = new System.Windows.Forms.Button();
			this.panelCompteurAnnexes = new System.Windows.Forms.Panel();
			this.lblTotalMontantHTAnnexes = new System.Windows.Forms.Label();
			this.lblDescrTotalMontantHTAnnexes = new System.Windows.Forms.Label();
			this.TabPageGridAcomptes = new System.Windows.Forms.TabPage();
			this.PanelOfPanelsAcomptes = new System.Windows.Forms.Panel();
			this.panelDataGridAcomptes = new System.Windows.Forms.Panel();
			this.panelButtonDatasAcomptes = new System.Windows.Forms.Panel();
			this.cmdRazGridAcomptes = new System.Windows.Forms.Button();
			this.cmdExportExcelGridAcomptes = new System.Windows.Forms.Button();
			this.cmdReafficherGridAcomptes = new System.Windows.Forms.Button();
			this.cmdDelOneLineGridAcompte = new System.Windows.Forms.Button();
			this.cmdAddOneLineGridAcompte = new System.Windows.Forms.Button();
			this.panelCompteurAcomptes = new System.Windows.Forms.Panel();
			this.lblLstAcomptesMontantDeduit = new System.Windows.Forms.Label();
			this.Label19 = new System.Windows.Forms.Label();
			this.TxtAcompteMontantEnDeviseEtrangere = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.panelButtonsIcones.SuspendLayout();
			this.MenuStrip1.SuspendLayout();
			this.TabControlAttribDatasGen.SuspendLayout();
			this.TabPageAttribDetailLettMiss.SuspendLayout();
			this.TabPageAttribReglement.SuspendLayout();
			this.panelJourFactModeDelaiReglt.SuspendLayout();
			this.PanelDateReglement.SuspendLayout();
			this.grpImpressionFactures.SuspendLayout();
			this.TabPageAttribEcheancier.SuspendLayout();
			this.PanelEcheancier.SuspendLayout();
			this.tabPageAttribLibelles.SuspendLayout();
			this.tabPageAttribControleErr.SuspendLayout();
			this.TabPageAttribReferences.SuspendLayout();
			this.tabPageAttribAcompte.SuspendLayout();
			this.tabPageAttribPrelevement.SuspendLayout();
			this.tabPageAttribCalculEnDevise.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitContainer1).BeginInit();
			this.SplitContainer1.Panel1.SuspendLayout();
			this.SplitContainer1.Panel2.SuspendLayout();
			this.SplitContainer1.SuspendLayout();
			this.TabControlGrids.SuspendLayout();
			this.TabPageGridLignesFacture.SuspendLayout();
			this.panelButtonDatasLignesFacture.SuspendLayout();
			this.panelCompteurLignesFactures.SuspendLayout();
			this.TabPageGridEcheances.SuspendLayout();
			this.panelButtonDatasEcheancier.SuspendLayout();
			this.panelCompteurEcheancier.SuspendLayout();
			this.tabPageGridAnnexes.SuspendLayout();
			this.panelButtonDatasAnnexes.SuspendLayout();
			this.panelCompteurAnnexes.SuspendLayout();
			this.TabPageGridAcomptes.SuspendLayout();
			this.PanelOfPanelsAcomptes.SuspendLayout();
			this.panelButtonDatasAcomptes.SuspendLayout();
			this.panelCompteurAcomptes.SuspendLayout();
			this.SuspendLayout();
			//
			//panelButtonsIcones
			//
			this.panelButtonsIcones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsIcones.Controls.Add(this.cmdVoirCompteClient);
			this.panelButtonsIcones.Controls.Add(this.cmdAideEnteteFacture);
			this.panelButtonsIcones.Controls.Add(this.cmdImprimerFacture);
			this.panelButtonsIcones.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsIcones.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsIcones.Name = "panelButtonsIcones";
			this.panelButtonsIcones.Size = new System.Drawing.Size(974, 28);
			this.panelButtonsIcones.TabIndex = 0;
			//
			//cmdVoirCompteClient
			//
			this.cmdVoirCompteClient.Image = EnumResources.Paye2Bis;
			this.cmdVoirCompteClient.Location = new System.Drawing.Point(40, 4);
			this.cmdVoirCompteClient.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdVoirCompteClient.Name = "cmdVoirCompteClient";
			this.cmdVoirCompteClient.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdVoirCompteClient.Size = new System.Drawing.Size(19, 19);
			this.cmdVoirCompteClient.TabIndex = 1;
			this.cmdVoirCompteClient.UseVisualStyleBackColor = true;
			//
			//cmdAideEnteteFacture
			//
			this.cmdAideEnteteFacture.Location = new System.Drawing.Point(63, 4);
			this.cmdAideEnteteFacture.Name = "cmdAideEnteteFacture";
			this.cmdAideEnteteFacture.Size = new System.Drawing.Size(19, 19);
			this.cmdAideEnteteFacture.TabIndex = 2;
			this.cmdAideEnteteFacture.Text = "?";
			this.cmdAideEnteteFacture.UseVisualStyleBackColor = true;
			//
			//cmdImprimerFacture
			//
			this.cmdImprimerFacture.Image = EnumResources.imprimante;
			this.cmdImprimerFacture.Location = new System.Drawing.Point(17, 4);
			this.cmdImprimerFacture.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdImprimerFacture.Name = "cmdImprimerFacture";
			this.cmdImprimerFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdImprimerFacture.Size = new System.Drawing.Size(19, 19);
			this.cmdImprimerFacture.TabIndex = 0;
			this.cmdImprimerFacture.UseVisualStyleBackColor = true;
			//
			//MenuStrip1
			//
			this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.FichierToolStripMenuItem,
				this.TraitementsToolStripMenuItem,
				this.ParamètresToolStripMenuItem
			});
			this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
			this.MenuStrip1.Name = "MenuStrip1";
			this.MenuStrip1.Size = new System.Drawing.Size(974, 24);
			this.MenuStrip1.TabIndex = 0;
			this.MenuStrip1.Text = "MenuStrip1";
			//
			//FichierToolStripMenuItem
			//
			this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuFermerToolStripMenuItem });
			this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
			this.FichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
			this.FichierToolStripMenuItem.Text = "Fichier";
			//
			//mnuFermerToolStripMenuItem
			//
			this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
			this.mnuFermerToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
			this.mnuFermerToolStripMenuItem.Text = "Fermer";
			//
			//TraitementsToolStripMenuItem
			//
			this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuVoirCompteClientToolStripMenuItem,
				this.mnuImprimerLaFactureToolStripMenuItem
			});
			this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
			this.TraitementsToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
			this.TraitementsToolStripMenuItem.Text = "Traitements";
			//
			//mnuVoirCompteClientToolStripMenuItem
			//
			this.mnuVoirCompteClientToolStripMenuItem.Name = "mnuVoirCompteClientToolStripMenuItem";
			this.mnuVoirCompteClientToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.mnuVoirCompteClientToolStripMenuItem.Text = "Voir le compte client";
			//
			//mnuImprimerLaFactureToolStripMenuItem
			//
			this.mnuImprimerLaFactureToolStripMenuItem.Name = "mnuImprimerLaFactureToolStripMenuItem";
			this.mnuImprimerLaFactureToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.mnuImprimerLaFactureToolStripMenuItem.Text = "Imprimer la facture";
			//
			//ParamètresToolStripMenuItem
			//
			this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuChoixDesCouleursToolStripMenuItem });
			this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
			this.ParamètresToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
			this.ParamètresToolStripMenuItem.Text = "Paramètres";
			//
			//mnuChoixDesCouleursToolStripMenuItem
			//
			this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
			this.mnuChoixDesCouleursToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
			//
			//TabControlAttribDatasGen
			//
			this.TabControlAttribDatasGen.Controls.Add(this.TabPageAttribDetailLettMiss);
			this.TabControlAttribDatasGen.Controls.Add(this.TabPageAttribReglement);
			this.TabControlAttribDatasGen.Controls.Add(this.TabPageAttribEcheancier);
			this.TabControlAttribDatasGen.Controls.Add(this.tabPageAttribLibelles);
			this.TabControlAttribDatasGen.Controls.Add(this.tabPageAttribControleErr);
			this.TabControlAttribDatasGen.Controls.Add(this.TabPageAttribReferences);
			this.TabControlAttribDatasGen.Controls.Add(this.tabPageAttribAcompte);
			this.TabControlAttribDatasGen.Controls.Add(this.tabPageAttribPrelevement);
			this.TabControlAttribDatasGen.Controls.Add(this.tabPageAttribCalculEnDevise);
			this.TabControlAttribDatasGen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControlAttribDatasGen.Location = new System.Drawing.Point(0, 28);
			this.TabControlAttribDatasGen.Name = "TabControlAttribDatasGen";
			this.TabControlAttribDatasGen.SelectedIndex = 0;
			this.TabControlAttribDatasGen.Size = new System.Drawing.Size(974, 314);
			this.TabControlAttribDatasGen.TabIndex = 1;
			//
			//TabPageAttribDetailLettMiss
			//
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacAcompte);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacAvoir);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacDatasCalculeesFactureTVA);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacPdfFactureElectronique);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtFacCodeJournalComptabilisation);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.Label1);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtEnvoiFactureParMail);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacRepriseAN);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacDatasCalculeesRenseignees);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacVerrouillee);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtFacCodeGroupe);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtFacCodeEntite);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtFacCodeDossier);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.cmdChoixCompteClientFacture);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtCompteClientFacture);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.lblCompteClient);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacAvecTvaIntra);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacImprAnnexeRARAFO);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacSansLeNom);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacLimiterFraisComplAuxFO_AC);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFactureManuelle);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.chkFacEnvoyeeVersMP100);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.Label12);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.Label11);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtFacDateFacture);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtNumeroPieceFacture);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.Label8);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtNoEnregFacture);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.Label7);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtLibelleGroupeFacturation);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.Label3);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtNomDossier);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.Label4);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.txtNomEntiteForFacture);
			this.TabPageAttribDetailLettMiss.Controls.Add(this.Label5);
			this.TabPageAttribDetailLettMiss.Location = new System.Drawing.Point(4, 22);
			this.TabPageAttribDetailLettMiss.Name = "TabPageAttribDetailLettMiss";
			this.TabPageAttribDetailLettMiss.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageAttribDetailLettMiss.Size = new System.Drawing.Size(966, 288);
			this.TabPageAttribDetailLettMiss.TabIndex = 2;
			this.TabPageAttribDetailLettMiss.Text = "Facture";
			this.TabPageAttribDetailLettMiss.UseVisualStyleBackColor = true;
			//
			//chkFacAcompte
			//
			this.chkFacAcompte.AutoSize = true;
			this.chkFacAcompte.Enabled = false;
			this.chkFacAcompte.Location = new System.Drawing.Point(688, 240);
			this.chkFacAcompte.Name = "chkFacAcompte";
			this.chkFacAcompte.Size = new System.Drawing.Size(68, 17);
			this.chkFacAcompte.TabIndex = 34;
			this.chkFacAcompte.Text = "Acompte";
			this.chkFacAcompte.UseVisualStyleBackColor = true;
			//
			//chkFacAvoir
			//
			this.chkFacAvoir.AutoSize = true;
			this.chkFacAvoir.Enabled = false;
			this.chkFacAvoir.Location = new System.Drawing.Point(688, 218);
			this.chkFacAvoir.Name = "chkFacAvoir";
			this.chkFacAvoir.Size = new System.Drawing.Size(50, 17);
			this.chkFacAvoir.TabIndex = 31;
			this.chkFacAvoir.Text = "Avoir";
			this.chkFacAvoir.UseVisualStyleBackColor = true;
			//
			//chkFacDatasCalculeesFactureTVA
			//
			this.chkFacDatasCalculeesFactureTVA.AutoSize = true;
			this.chkFacDatasCalculeesFactureTVA.Enabled = false;
			this.chkFacDatasCalculeesFactureTVA.Location = new System.Drawing.Point(688, 173);
			this.chkFacDatasCalculeesFactureTVA.Name = "chkFacDatasCalculeesFactureTVA";
			this.chkFacDatasCalculeesFactureTVA.Size = new System.Drawing.Size(156, 17);
			this.chkFacDatasCalculeesFactureTVA.TabIndex = 25;
			this.chkFacDatasCalculeesFactureTVA.Text = "Données de TVA calculées";
			this.chkFacDatasCalculeesFactureTVA.UseVisualStyleBackColor = true;
			//
			//chkFacPdfFactureElectronique
			//
			this.chkFacPdfFactureElectronique.AutoSize = true;
			this.chkFacPdfFactureElectronique.Enabled = false;
			this.chkFacPdfFactureElectronique.Location = new System.Drawing.Point(369, 152);
			this.chkFacPdfFactureElectronique.Name = "chkFacPdfFactureElectronique";
			this.chkFacPdfFactureElectronique.Size = new System.Drawing.Size(235, 17);
			this.chkFacPdfFactureElectronique.TabIndex = 20;
			this.chkFacPdfFactureElectronique.Text = "Fichier PDF au format \"facture électronique\"";
			this.chkFacPdfFactureElectronique.UseVisualStyleBackColor = true;
			//
			//txtFacCodeJournalComptabilisation
			//
			this.txtFacCodeJournalComptabilisation.Location = new System.Drawing.Point(717, 101);
			this.txtFacCodeJournalComptabilisation.Name = "txtFacCodeJournalComptabilisation";
			this.txtFacCodeJournalComptabilisation.ReadOnly = true;
			this.txtFacCodeJournalComptabilisation.Size = new System.Drawing.Size(137, 20);
			this.txtFacCodeJournalComptabilisation.TabIndex = 15;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(531, 104);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(159, 13);
			this.Label1.TabIndex = 14;
			this.Label1.Text = "Code journal de comptabilisation";
			//
			//txtEnvoiFactureParMail
			//
			this.txtEnvoiFactureParMail.AcceptsReturn = true;
			this.txtEnvoiFactureParMail.BackColor = System.Drawing.SystemColors.Control;
			this.txtEnvoiFactureParMail.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtEnvoiFactureParMail.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtEnvoiFactureParMail.Location = new System.Drawing.Point(182, 247);
			this.txtEnvoiFactureParMail.MaxLength = 0;
			this.txtEnvoiFactureParMail.Name = "txtEnvoiFactureParMail";
			this.txtEnvoiFactureParMail.ReadOnly = true;
			this.txtEnvoiFactureParMail.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtEnvoiFactureParMail.Size = new System.Drawing.Size(486, 20);
			this.txtEnvoiFactureParMail.TabIndex = 33;
			//
			//chkFacRepriseAN
			//
			this.chkFacRepriseAN.AutoSize = true;
			this.chkFacRepriseAN.Enabled = false;
			this.chkFacRepriseAN.Location = new System.Drawing.Point(688, 130);
			this.chkFacRepriseAN.Name = "chkFacRepriseAN";
			this.chkFacRepriseAN.Size = new System.Drawing.Size(129, 17);
			this.chkFacRepriseAN.TabIndex = 21;
			this.chkFacRepriseAN.Text = "Reprise d\'à nouveaux";
			this.chkFacRepriseAN.UseVisualStyleBackColor = true;
			//
			//chkFacDatasCalculeesRenseignees
			//
			this.chkFacDatasCalculeesRenseignees.AutoSize = true;
			this.chkFacDatasCalculeesRenseignees.Enabled = false;
			this.chkFacDatasCalculeesRenseignees.Location = new System.Drawing.Point(688, 153);
			this.chkFacDatasCalculeesRenseignees.Name = "chkFacDatasCalculeesRenseignees";
			this.chkFacDatasCalculeesRenseignees.Size = new System.Drawing.Size(177, 17);
			this.chkFacDatasCalculeesRenseignees.TabIndex = 22;
			this.chkFacDatasCalculeesRenseignees.Text = "Données calculées renseignées";
			this.chkFacDatasCalculeesRenseignees.UseVisualStyleBackColor = true;
			//
			//chkFacVerrouillee
			//
			this.chkFacVerrouillee.AutoSize = true;
			this.chkFacVerrouillee.Enabled = false;
			this.chkFacVerrouillee.Location = new System.Drawing.Point(688, 196);
			this.chkFacVerrouillee.Name = "chkFacVerrouillee";
			this.chkFacVerrouillee.Size = new System.Drawing.Size(113, 17);
			this.chkFacVerrouillee.TabIndex = 28;
			this.chkFacVerrouillee.Text = "Facture verrouillée";
			this.chkFacVerrouillee.UseVisualStyleBackColor = true;
			//
			//txtFacCodeGroupe
			//
			this.txtFacCodeGroupe.Location = new System.Drawing.Point(531, 30);
			this.txtFacCodeGroupe.Name = "txtFacCodeGroupe";
			this.txtFacCodeGroupe.ReadOnly = true;
			this.txtFacCodeGroupe.Size = new System.Drawing.Size(150, 20);
			this.txtFacCodeGroupe.TabIndex = 5;
			//
			//txtFacCodeEntite
			//
			this.txtFacCodeEntite.Location = new System.Drawing.Point(531, 6);
			this.txtFacCodeEntite.Name = "txtFacCodeEntite";
			this.txtFacCodeEntite.ReadOnly = true;
			this.txtFacCodeEntite.Size = new System.Drawing.Size(150, 20);
			this.txtFacCodeEntite.TabIndex = 2;
			//
			//txtFacCodeDossier
			//
			this.txtFacCodeDossier.Location = new System.Drawing.Point(531, 54);
			this.txtFacCodeDossier.Name = "txtFacCodeDossier";
			this.txtFacCodeDossier.ReadOnly = true;
			this.txtFacCodeDossier.Size = new System.Drawing.Size(150, 20);
			this.txtFacCodeDossier.TabIndex = 8;
			//
			//cmdChoixCompteClientFacture
			//
			this.cmdChoixCompteClientFacture.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixCompteClientFacture.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixCompteClientFacture.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixCompteClientFacture.Location = new System.Drawing.Point(531, 78);
			this.cmdChoixCompteClientFacture.Name = "cmdChoixCompteClientFacture";
			this.cmdChoixCompteClientFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixCompteClientFacture.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixCompteClientFacture.TabIndex = 11;
			this.cmdChoixCompteClientFacture.Text = "...";
			this.cmdChoixCompteClientFacture.UseVisualStyleBackColor = false;
			//
			//txtCompteClientFacture
			//
			this.txtCompteClientFacture.AcceptsReturn = true;
			this.txtCompteClientFacture.BackColor = System.Drawing.SystemColors.Control;
			this.txtCompteClientFacture.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCompteClientFacture.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCompteClientFacture.Location = new System.Drawing.Point(203, 78);
			this.txtCompteClientFacture.MaxLength = 0;
			this.txtCompteClientFacture.Name = "txtCompteClientFacture";
			this.txtCompteClientFacture.ReadOnly = true;
			this.txtCompteClientFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCompteClientFacture.Size = new System.Drawing.Size(312, 20);
			this.txtCompteClientFacture.TabIndex = 10;
			//
			//lblCompteClient
			//
			this.lblCompteClient.AutoSize = true;
			this.lblCompteClient.Location = new System.Drawing.Point(16, 81);
			this.lblCompteClient.Name = "lblCompteClient";
			this.lblCompteClient.Size = new System.Drawing.Size(71, 13);
			this.lblCompteClient.TabIndex = 9;
			this.lblCompteClient.Text = "Compte client";
			//
			//chkFacAvecTvaIntra
			//
			this.chkFacAvecTvaIntra.AutoSize = true;
			this.chkFacAvecTvaIntra.Enabled = false;
			this.chkFacAvecTvaIntra.Location = new System.Drawing.Point(369, 175);
			this.chkFacAvecTvaIntra.Name = "chkFacAvecTvaIntra";
			this.chkFacAvecTvaIntra.Size = new System.Drawing.Size(262, 17);
			this.chkFacAvecTvaIntra.TabIndex = 24;
			this.chkFacAvecTvaIntra.Text = "Inclure le N° de TVA Intracommunautaire du client";
			this.chkFacAvecTvaIntra.UseVisualStyleBackColor = true;
			//
			//chkFacImprAnnexeRARAFO
			//
			this.chkFacImprAnnexeRARAFO.AutoSize = true;
			this.chkFacImprAnnexeRARAFO.Location = new System.Drawing.Point(369, 197);
			this.chkFacImprAnnexeRARAFO.Name = "chkFacImprAnnexeRARAFO";
			this.chkFacImprAnnexeRARAFO.Size = new System.Drawing.Size(264, 17);
			this.chkFacImprAnnexeRARAFO.TabIndex = 27;
			this.chkFacImprAnnexeRARAFO.Text = "Imprimer l\'annexe de la facture (règles RA / RAFO)";
			this.chkFacImprAnnexeRARAFO.UseVisualStyleBackColor = true;
			//
			//chkFacSansLeNom
			//
			this.chkFacSansLeNom.AutoSize = true;
			this.chkFacSansLeNom.Location = new System.Drawing.Point(40, 218);
			this.chkFacSansLeNom.Name = "chkFacSansLeNom";
			this.chkFacSansLeNom.Size = new System.Drawing.Size(259, 17);
			this.chkFacSansLeNom.TabIndex = 29;
			this.chkFacSansLeNom.Text = "Sans le nom du collaborateur, le mois, le millésime";
			this.chkFacSansLeNom.UseVisualStyleBackColor = true;
			//
			//chkFacLimiterFraisComplAuxFO_AC
			//
			this.chkFacLimiterFraisComplAuxFO_AC.AutoSize = true;
			this.chkFacLimiterFraisComplAuxFO_AC.Enabled = false;
			this.chkFacLimiterFraisComplAuxFO_AC.Location = new System.Drawing.Point(40, 197);
			this.chkFacLimiterFraisComplAuxFO_AC.Name = "chkFacLimiterFraisComplAuxFO_AC";
			this.chkFacLimiterFraisComplAuxFO_AC.Size = new System.Drawing.Size(294, 17);
			this.chkFacLimiterFraisComplAuxFO_AC.TabIndex = 26;
			this.chkFacLimiterFraisComplAuxFO_AC.Text = "Limiter les frais complémentaires aux Forfaits et acomptes";
			this.chkFacLimiterFraisComplAuxFO_AC.UseVisualStyleBackColor = true;
			//
			//chkFactureManuelle
			//
			this.chkFactureManuelle.AutoSize = true;
			this.chkFactureManuelle.Enabled = false;
			this.chkFactureManuelle.Location = new System.Drawing.Point(40, 175);
			this.chkFactureManuelle.Name = "chkFactureManuelle";
			this.chkFactureManuelle.Size = new System.Drawing.Size(107, 17);
			this.chkFactureManuelle.TabIndex = 23;
			this.chkFactureManuelle.Text = "Facture manuelle";
			this.chkFactureManuelle.UseVisualStyleBackColor = true;
			//
			//chkFacEnvoyeeVersMP100
			//
			this.chkFacEnvoyeeVersMP100.AutoSize = true;
			this.chkFacEnvoyeeVersMP100.Enabled = false;
			this.chkFacEnvoyeeVersMP100.Location = new System.Drawing.Point(369, 218);
			this.chkFacEnvoyeeVersMP100.Name = "chkFacEnvoyeeVersMP100";
			this.chkFacEnvoyeeVersMP100.Size = new System.Drawing.Size(279, 17);
			this.chkFacEnvoyeeVersMP100.TabIndex = 30;
			this.chkFacEnvoyeeVersMP100.Text = "Facture envoyée vers Sage 100 Moyens de paiement";
			this.chkFacEnvoyeeVersMP100.UseVisualStyleBackColor = true;
			//
			//Label12
			//
			this.Label12.AutoSize = true;
			this.Label12.Location = new System.Drawing.Point(16, 250);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(135, 13);
			this.Label12.TabIndex = 32;
			this.Label12.Text = "Envoi de la facture par mail";
			//
			//Label11
			//
			this.Label11.AutoSize = true;
			this.Label11.Location = new System.Drawing.Point(15, 152);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(92, 13);
			this.Label11.TabIndex = 18;
			this.Label11.Text = "Date de la facture";
			//
			//txtFacDateFacture
			//
			this.txtFacDateFacture.BackColor = System.Drawing.SystemColors.Window;
			this.txtFacDateFacture.Location = new System.Drawing.Point(203, 149);
			this.txtFacDateFacture.Mask = "00/00/0000";
			this.txtFacDateFacture.Name = "txtFacDateFacture";
			this.txtFacDateFacture.Size = new System.Drawing.Size(71, 20);
			this.txtFacDateFacture.TabIndex = 19;
			this.txtFacDateFacture.ValidatingType = typeof(System.DateTime);
			//
			//txtNumeroPieceFacture
			//
			this.txtNumeroPieceFacture.Location = new System.Drawing.Point(203, 123);
			this.txtNumeroPieceFacture.Name = "txtNumeroPieceFacture";
			this.txtNumeroPieceFacture.ReadOnly = true;
			this.txtNumeroPieceFacture.Size = new System.Drawing.Size(312, 20);
			this.txtNumeroPieceFacture.TabIndex = 17;
			//
			//Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.Location = new System.Drawing.Point(15, 126);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(116, 13);
			this.Label8.TabIndex = 16;
			this.Label8.Text = "Facture : état / numéro";
			//
			//txtNoEnregFacture
			//
			this.txtNoEnregFacture.Location = new System.Drawing.Point(203, 100);
			this.txtNoEnregFacture.Name = "txtNoEnregFacture";
			this.txtNoEnregFacture.ReadOnly = true;
			this.txtNoEnregFacture.Size = new System.Drawing.Size(312, 20);
			this.txtNoEnregFacture.TabIndex = 13;
			//
			//Label7
			//
			this.Label7.AutoSize = true;
			this.Label7.Location = new System.Drawing.Point(15, 104);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(124, 13);
			this.Label7.TabIndex = 12;
			this.Label7.Text = "Numéro d\'enregistrement";
			//
			//txtLibelleGroupeFacturation
			//
			this.txtLibelleGroupeFacturation.Location = new System.Drawing.Point(203, 30);
			this.txtLibelleGroupeFacturation.Name = "txtLibelleGroupeFacturation";
			this.txtLibelleGroupeFacturation.ReadOnly = true;
			this.txtLibelleGroupeFacturation.Size = new System.Drawing.Size(312, 20);
			this.txtLibelleGroupeFacturation.TabIndex = 4;
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(15, 33);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(110, 13);
			this.Label3.TabIndex = 3;
			this.Label3.Text = "Groupe de facturation";
			//
			//txtNomDossier
			//
			this.txtNomDossier.Location = new System.Drawing.Point(203, 54);
			this.txtNomDossier.Name = "txtNomDossier";
			this.txtNomDossier.ReadOnly = true;
			this.txtNomDossier.Size = new System.Drawing.Size(312, 20);
			this.txtNomDossier.TabIndex = 7;
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(15, 57);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(70, 13);
			this.Label4.TabIndex = 6;
			this.Label4.Text = "Dossier client";
			//
			//txtNomEntiteForFacture
			//
			this.txtNomEntiteForFacture.Location = new System.Drawing.Point(203, 6);
			this.txtNomEntiteForFacture.Name = "txtNomEntiteForFacture";
			this.txtNomEntiteForFacture.ReadOnly = true;
			this.txtNomEntiteForFacture.Size = new System.Drawing.Size(312, 20);
			this.txtNomEntiteForFacture.TabIndex = 1;
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(15, 9);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(102, 13);
			this.Label5.TabIndex = 0;
			this.Label5.Text = "Entité de facturation";
			//
			//TabPageAttribReglement
			//
			this.TabPageAttribReglement.Controls.Add(this.lblDateEcheanceFacture);
			this.TabPageAttribReglement.Controls.Add(this.txtFacDateEcheanceFacture);
			this.TabPageAttribReglement.Controls.Add(this.lblInformationsBancairesMission);
			this.TabPageAttribReglement.Controls.Add(this.dbcInformationsBancairesMission);
			this.TabPageAttribReglement.Controls.Add(this.panelJourFactModeDelaiReglt);
			this.TabPageAttribReglement.Controls.Add(this.PanelDateReglement);
			this.TabPageAttribReglement.Location = new System.Drawing.Point(4, 22);
			this.TabPageAttribReglement.Name = "TabPageAttribReglement";
			this.TabPageAttribReglement.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageAttribReglement.Size = new System.Drawing.Size(966, 288);
			this.TabPageAttribReglement.TabIndex = 7;
			this.TabPageAttribReglement.Text = "Règlement";
			this.TabPageAttribReglement.UseVisualStyleBackColor = true;
			//
			//lblDateEcheanceFacture
			//
			this.lblDateEcheanceFacture.AutoSize = true;
			this.lblDateEcheanceFacture.Location = new System.Drawing.Point(34, 21);
			this.lblDateEcheanceFacture.Name = "lblDateEcheanceFacture";
			this.lblDateEcheanceFacture.Size = new System.Drawing.Size(125, 13);
			this.lblDateEcheanceFacture.TabIndex = 0;
			this.lblDateEcheanceFacture.Text = "Date d\'échéance facture";
			//
			//txtFacDateEcheanceFacture
			//
			this.txtFacDateEcheanceFacture.Location = new System.Drawing.Point(193, 18);
			this.txtFacDateEcheanceFacture.Mask = "00/00/0000";
			this.txtFacDateEcheanceFacture.Name = "txtFacDateEcheanceFacture";
			this.txtFacDateEcheanceFacture.Size = new System.Drawing.Size(71, 20);
			this.txtFacDateEcheanceFacture.TabIndex = 1;
			this.txtFacDateEcheanceFacture.ValidatingType = typeof(System.DateTime);
			//
			//lblInformationsBancairesMission
			//
			this.lblInformationsBancairesMission.AutoSize = true;
			this.lblInformationsBancairesMission.Location = new System.Drawing.Point(54, 230);
			this.lblInformationsBancairesMission.Name = "lblInformationsBancairesMission";
			this.lblInformationsBancairesMission.Size = new System.Drawing.Size(175, 13);
			this.lblInformationsBancairesMission.TabIndex = 4;
			this.lblInformationsBancairesMission.Text = "Informations bancaires de la facture";
			//
			//dbcInformationsBancairesMission
			//
			this.dbcInformationsBancairesMission.FormattingEnabled = true;
			this.dbcInformationsBancairesMission.Location = new System.Drawing.Point(283, 227);
			this.dbcInformationsBancairesMission.Name = "dbcInformationsBancairesMission";
			this.dbcInformationsBancairesMission.Size = new System.Drawing.Size(257, 21);
			this.dbcInformationsBancairesMission.TabIndex = 5;
			//
			//panelJourFactModeDelaiReglt
			//
			this.panelJourFactModeDelaiReglt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelJourFactModeDelaiReglt.Controls.Add(this.dbcDelaiReglement);
			this.panelJourFactModeDelaiReglt.Controls.Add(this.Label33);
			this.panelJourFactModeDelaiReglt.Controls.Add(this.dbcModeReglement);
			this.panelJourFactModeDelaiReglt.Controls.Add(this.Label35);
			this.panelJourFactModeDelaiReglt.Location = new System.Drawing.Point(22, 50);
			this.panelJourFactModeDelaiReglt.Name = "panelJourFactModeDelaiReglt";
			this.panelJourFactModeDelaiReglt.Size = new System.Drawing.Size(749, 38);
			this.panelJourFactModeDelaiReglt.TabIndex = 2;
			//
			//dbcDelaiReglement
			//
			this.dbcDelaiReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcDelaiReglement.FormattingEnabled = true;
			this.dbcDelaiReglement.Location = new System.Drawing.Point(523, 7);
			this.dbcDelaiReglement.Name = "dbcDelaiReglement";
			this.dbcDelaiReglement.Size = new System.Drawing.Size(204, 21);
			this.dbcDelaiReglement.TabIndex = 3;
			//
			//Label33
			//
			this.Label33.BackColor = System.Drawing.SystemColors.Control;
			this.Label33.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label33.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label33.Location = new System.Drawing.Point(382, 8);
			this.Label33.Name = "Label33";
			this.Label33.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label33.Size = new System.Drawing.Size(135, 20);
			this.Label33.TabIndex = 2;
			this.Label33.Text = "Délai de règlement";
			//
			//dbcModeReglement
			//
			this.dbcModeReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcModeReglement.FormattingEnabled = true;
			this.dbcModeReglement.Location = new System.Drawing.Point(148, 7);
			this.dbcModeReglement.Name = "dbcModeReglement";
			this.dbcModeReglement.Size = new System.Drawing.Size(204, 21);
			this.dbcModeReglement.TabIndex = 5;
			//
			//Label35
			//
			this.Label35.BackColor = System.Drawing.SystemColors.Control;
			this.Label35.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label35.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label35.Location = new System.Drawing.Point(7, 7);
			this.Label35.Name = "Label35";
			this.Label35.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label35.Size = new System.Drawing.Size(135, 20);
			this.Label35.TabIndex = 4;
			this.Label35.Text = "Mode de règlement";
			//
			//PanelDateReglement
			//
			this.PanelDateReglement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelDateReglement.Controls.Add(this.txtJourDateReglement);
			this.PanelDateReglement.Controls.Add(this.Label36);
			this.PanelDateReglement.Controls.Add(this.grpImpressionFactures);
			this.PanelDateReglement.Location = new System.Drawing.Point(22, 107);
			this.PanelDateReglement.Name = "PanelDateReglement";
			this.PanelDateReglement.Size = new System.Drawing.Size(749, 114);
			this.PanelDateReglement.TabIndex = 3;
			//
			//txtJourDateReglement
			//
			this.txtJourDateReglement.Location = new System.Drawing.Point(523, 42);
			this.txtJourDateReglement.Mask = "99";
			this.txtJourDateReglement.Name = "txtJourDateReglement";
			this.txtJourDateReglement.Size = new System.Drawing.Size(28, 20);
			this.txtJourDateReglement.TabIndex = 2;
			//
			//Label36
			//
			this.Label36.BackColor = System.Drawing.SystemColors.Control;
			this.Label36.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label36.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label36.Location = new System.Drawing.Point(474, 42);
			this.Label36.Name = "Label36";
			this.Label36.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label36.Size = new System.Drawing.Size(43, 20);
			this.Label36.TabIndex = 1;
			this.Label36.Text = "Jour (*)";
			//
			//grpImpressionFactures
			//
			this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant20);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant10);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltIndefini);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltDateDeFacture);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltDeCeMois);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant);
			this.grpImpressionFactures.Controls.Add(this.optDateRgltFinDeMois);
			this.grpImpressionFactures.Location = new System.Drawing.Point(14, 3);
			this.grpImpressionFactures.Name = "grpImpressionFactures";
			this.grpImpressionFactures.Size = new System.Drawing.Size(392, 103);
			this.grpImpressionFactures.TabIndex = 0;
			this.grpImpressionFactures.TabStop = false;
			this.grpImpressionFactures.Text = "Date de règlement";
			//
			//optDateRgltMoisSuivant20
			//
			this.optDateRgltMoisSuivant20.AutoSize = true;
			this.optDateRgltMoisSuivant20.Location = new System.Drawing.Point(11, 78);
			this.optDateRgltMoisSuivant20.Name = "optDateRgltMoisSuivant20";
			this.optDateRgltMoisSuivant20.Size = new System.Drawing.Size(128, 17);
			this.optDateRgltMoisSuivant20.TabIndex = 3;
			this.optDateRgltMoisSuivant20.Text = "Le 20 du mois suivant";
			this.optDateRgltMoisSuivant20.UseVisualStyleBackColor = true;
			//
			//optDateRgltMoisSuivant10
			//
			this.optDateRgltMoisSuivant10.AutoSize = true;
			this.optDateRgltMoisSuivant10.Location = new System.Drawing.Point(11, 57);
			this.optDateRgltMoisSuivant10.Name = "optDateRgltMoisSuivant10";
			this.optDateRgltMoisSuivant10.Size = new System.Drawing.Size(128, 17);
			this.optDateRgltMoisSuivant10.TabIndex = 2;
			this.optDateRgltMoisSuivant10.Text = "Le 10 du mois suivant";
			this.optDateRgltMoisSuivant10.UseVisualStyleBackColor = true;
			//
			//optDateRgltIndefini
			//
			this.optDateRgltIndefini.AutoSize = true;
			this.optDateRgltIndefini.Checked = true;
			this.optDateRgltIndefini.Location = new System.Drawing.Point(201, 60);
			this.optDateRgltIndefini.Name = "optDateRgltIndefini";
			this.optDateRgltIndefini.Size = new System.Drawing.Size(59, 17);
			this.optDateRgltIndefini.TabIndex = 6;
			this.optDateRgltIndefini.TabStop = true;
			this.optDateRgltIndefini.Text = "Indéfini";
			this.optDateRgltIndefini.UseVisualStyleBackColor = true;
			//
			//optDateRgltDateDeFacture
			//
			this.optDateRgltDateDeFacture.AutoSize = true;
			this.optDateRgltDateDeFacture.Location = new System.Drawing.Point(201, 39);
			this.optDateRgltDateDeFacture.Name = "optDateRgltDateDeFacture";
			this.optDateRgltDateDeFacture.Size = new System.Drawing.Size(158, 17);
			this.optDateRgltDateDeFacture.TabIndex = 5;
			this.optDateRgltDateDeFacture.Text = "A xx jours date de facture (*)";
			this.optDateRgltDateDeFacture.UseVisualStyleBackColor = true;
			//
			//optDateRgltDeCeMois
			//
			this.optDateRgltDeCeMois.AutoSize = true;
			this.optDateRgltDeCeMois.Location = new System.Drawing.Point(201, 19);
			this.optDateRgltDeCeMois.Name = "optDateRgltDeCeMois";
			this.optDateRgltDeCeMois.Size = new System.Drawing.Size(117, 17);
			this.optDateRgltDeCeMois.TabIndex = 4;
			this.optDateRgltDeCeMois.Text = "Le xx de ce mois (*)";
			this.optDateRgltDeCeMois.UseVisualStyleBackColor = true;
			//
			//optDateRgltMoisSuivant
			//
			this.optDateRgltMoisSuivant.AutoSize = true;
			this.optDateRgltMoisSuivant.Location = new System.Drawing.Point(11, 38);
			this.optDateRgltMoisSuivant.Name = "optDateRgltMoisSuivant";
			this.optDateRgltMoisSuivant.Size = new System.Drawing.Size(139, 17);
			this.optDateRgltMoisSuivant.TabIndex = 1;
			this.optDateRgltMoisSuivant.Text = "Le xx du mois suivant (*)";
			this.optDateRgltMoisSuivant.UseVisualStyleBackColor = true;
			//
			//optDateRgltFinDeMois
			//
			this.optDateRgltFinDeMois.AutoSize = true;
			this.optDateRgltFinDeMois.Location = new System.Drawing.Point(11, 19);
			this.optDateRgltFinDeMois.Name = "optDateRgltFinDeMois";
			this.optDateRgltFinDeMois.Size = new System.Drawing.Size(78, 17);
			this.optDateRgltFinDeMois.TabIndex = 0;
			this.optDateRgltFinDeMois.Text = "Fin de mois";
			this.optDateRgltFinDeMois.UseVisualStyleBackColor = true;
			//
			//TabPageAttribEcheancier
			//
			this.TabPageAttribEcheancier.Controls.Add(this.PanelEcheancier);
			this.TabPageAttribEcheancier.Location = new System.Drawing.Point(4, 22);
			this.TabPageAttribEcheancier.Name = "TabPageAttribEcheancier";
			this.TabPageAttribEcheancier.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageAttribEcheancier.Size = new System.Drawing.Size(966, 288);
			this.TabPageAttribEcheancier.TabIndex = 8;
			this.TabPageAttribEcheancier.Text = "Echéancier";
			this.TabPageAttribEcheancier.UseVisualStyleBackColor = true;
			//
			//PanelEcheancier
			//
			this.PanelEcheancier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PanelEcheancier.Controls.Add(this.txtNombreEcheances);
			this.PanelEcheancier.Controls.Add(this.Label37);
			this.PanelEcheancier.Controls.Add(this.txtSemainesJoursIntervalle);
			this.PanelEcheancier.Controls.Add(this.Label38);
			this.PanelEcheancier.Controls.Add(this.dbcTypeEcheance);
			this.PanelEcheancier.Controls.Add(this.Label39);
			this.PanelEcheancier.Location = new System.Drawing.Point(17, 6);
			this.PanelEcheancier.Name = "PanelEcheancier";
			this.PanelEcheancier.Size = new System.Drawing.Size(640, 78);
			this.PanelEcheancier.TabIndex = 0;
			//
			//txtNombreEcheances
			//
			this.txtNombreEcheances.Location = new System.Drawing.Point(153, 46);
			this.txtNombreEcheances.Mask = "99";
			this.txtNombreEcheances.Name = "txtNombreEcheances";
			this.txtNombreEcheances.Size = new System.Drawing.Size(44, 20);
			this.txtNombreEcheances.TabIndex = 5;
			//
			//Label37
			//
			this.Label37.BackColor = System.Drawing.SystemColors.Control;
			this.Label37.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label37.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label37.Location = new System.Drawing.Point(8, 46);
			this.Label37.Name = "Label37";
			this.Label37.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label37.Size = new System.Drawing.Size(131, 20);
			this.Label37.TabIndex = 4;
			this.Label37.Text = "Nombre d\'échéances";
			//
			//txtSemainesJoursIntervalle
			//
			this.txtSemainesJoursIntervalle.Location = new System.Drawing.Point(583, 13);
			this.txtSemainesJoursIntervalle.Mask = "99";
			this.txtSemainesJoursIntervalle.Name = "txtSemainesJoursIntervalle";
			this.txtSemainesJoursIntervalle.Size = new System.Drawing.Size(28, 20);
			this.txtSemainesJoursIntervalle.TabIndex = 3;
			//
			//Label38
			//
			this.Label38.BackColor = System.Drawing.SystemColors.Control;
			this.Label38.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label38.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label38.Location = new System.Drawing.Point(398, 14);
			this.Label38.Name = "Label38";
			this.Label38.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label38.Size = new System.Drawing.Size(179, 20);
			this.Label38.TabIndex = 2;
			this.Label38.Text = "Semaines / jours d\'intervalle  (**)";
			//
			//dbcTypeEcheance
			//
			this.dbcTypeEcheance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcTypeEcheance.FormattingEnabled = true;
			this.dbcTypeEcheance.Location = new System.Drawing.Point(153, 13);
			this.dbcTypeEcheance.Name = "dbcTypeEcheance";
			this.dbcTypeEcheance.Size = new System.Drawing.Size(204, 21);
			this.dbcTypeEcheance.TabIndex = 1;
			//
			//Label39
			//
			this.Label39.BackColor = System.Drawing.SystemColors.Control;
			this.Label39.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label39.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label39.Location = new System.Drawing.Point(8, 14);
			this.Label39.Name = "Label39";
			this.Label39.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label39.Size = new System.Drawing.Size(135, 20);
			this.Label39.TabIndex = 0;
			this.Label39.Text = "Type d\'échéance (**)";
			//
			//tabPageAttribLibelles
			//
			this.tabPageAttribLibelles.Controls.Add(this.cmdChoixLibelleComptabilisation);
			this.tabPageAttribLibelles.Controls.Add(this.cmdChoixPiedFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.cmdChoixLibelleFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.cmdChoixTitreFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.cmdChoixCommentaireFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.txtLibelleComptabilisation);
			this.tabPageAttribLibelles.Controls.Add(this.lblTxtLibelleComptabilisation);
			this.tabPageAttribLibelles.Controls.Add(this.txtPiedFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.lblTxtPiedFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.txtLibelleFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.lblTxtLibelleFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.txtTitreFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.lblTxtTitreFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.txtCommentaireFactureMission);
			this.tabPageAttribLibelles.Controls.Add(this.lblTxtCommentaireFactureMission);
			this.tabPageAttribLibelles.Location = new System.Drawing.Point(4, 22);
			this.tabPageAttribLibelles.Name = "tabPageAttribLibelles";
			this.tabPageAttribLibelles.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAttribLibelles.Size = new System.Drawing.Size(966, 288);
			this.tabPageAttribLibelles.TabIndex = 9;
			this.tabPageAttribLibelles.Text = "Libellés";
			this.tabPageAttribLibelles.UseVisualStyleBackColor = true;
			//
			//cmdChoixLibelleComptabilisation
			//
			this.cmdChoixLibelleComptabilisation.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixLibelleComptabilisation.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixLibelleComptabilisation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixLibelleComptabilisation.Location = new System.Drawing.Point(788, 254);
			this.cmdChoixLibelleComptabilisation.Name = "cmdChoixLibelleComptabilisation";
			this.cmdChoixLibelleComptabilisation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixLibelleComptabilisation.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixLibelleComptabilisation.TabIndex = 14;
			this.cmdChoixLibelleComptabilisation.Text = "...";
			this.cmdChoixLibelleComptabilisation.UseVisualStyleBackColor = false;
			//
			//cmdChoixPiedFactureMission
			//
			this.cmdChoixPiedFactureMission.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixPiedFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixPiedFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixPiedFactureMission.Location = new System.Drawing.Point(788, 206);
			this.cmdChoixPiedFactureMission.Name = "cmdChoixPiedFactureMission";
			this.cmdChoixPiedFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixPiedFactureMission.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixPiedFactureMission.TabIndex = 11;
			this.cmdChoixPiedFactureMission.Text = "...";
			this.cmdChoixPiedFactureMission.UseVisualStyleBackColor = false;
			//
			//cmdChoixLibelleFactureMission
			//
			this.cmdChoixLibelleFactureMission.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixLibelleFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixLibelleFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixLibelleFactureMission.Location = new System.Drawing.Point(788, 146);
			this.cmdChoixLibelleFactureMission.Name = "cmdChoixLibelleFactureMission";
			this.cmdChoixLibelleFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixLibelleFactureMission.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixLibelleFactureMission.TabIndex = 8;
			this.cmdChoixLibelleFactureMission.Text = "...";
			this.cmdChoixLibelleFactureMission.UseVisualStyleBackColor = false;
			//
			//cmdChoixTitreFactureMission
			//
			this.cmdChoixTitreFactureMission.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixTitreFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixTitreFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixTitreFactureMission.Location = new System.Drawing.Point(788, 88);
			this.cmdChoixTitreFactureMission.Name = "cmdChoixTitreFactureMission";
			this.cmdChoixTitreFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixTitreFactureMission.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixTitreFactureMission.TabIndex = 5;
			this.cmdChoixTitreFactureMission.Text = "...";
			this.cmdChoixTitreFactureMission.UseVisualStyleBackColor = false;
			//
			//cmdChoixCommentaireFactureMission
			//
			this.cmdChoixCommentaireFactureMission.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixCommentaireFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixCommentaireFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixCommentaireFactureMission.Location = new System.Drawing.Point(788, 30);
			this.cmdChoixCommentaireFactureMission.Name = "cmdChoixCommentaireFactureMission";
			this.cmdChoixCommentaireFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixCommentaireFactureMission.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixCommentaireFactureMission.TabIndex = 2;
			this.cmdChoixCommentaireFactureMission.Text = "...";
			this.cmdChoixCommentaireFactureMission.UseVisualStyleBackColor = false;
			//
			//txtLibelleComptabilisation
			//
			this.txtLibelleComptabilisation.AcceptsReturn = true;
			this.txtLibelleComptabilisation.BackColor = System.Drawing.SystemColors.Window;
			this.txtLibelleComptabilisation.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtLibelleComptabilisation.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtLibelleComptabilisation.Location = new System.Drawing.Point(198, 253);
			this.txtLibelleComptabilisation.MaxLength = 0;
			this.txtLibelleComptabilisation.Name = "txtLibelleComptabilisation";
			this.txtLibelleComptabilisation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtLibelleComptabilisation.Size = new System.Drawing.Size(569, 20);
			this.txtLibelleComptabilisation.TabIndex = 13;
			//
			//lblTxtLibelleComptabilisation
			//
			this.lblTxtLibelleComptabilisation.BackColor = System.Drawing.SystemColors.Control;
			this.lblTxtLibelleComptabilisation.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTxtLibelleComptabilisation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTxtLibelleComptabilisation.Location = new System.Drawing.Point(21, 253);
			this.lblTxtLibelleComptabilisation.Name = "lblTxtLibelleComptabilisation";
			this.lblTxtLibelleComptabilisation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTxtLibelleComptabilisation.Size = new System.Drawing.Size(159, 19);
			this.lblTxtLibelleComptabilisation.TabIndex = 12;
			this.lblTxtLibelleComptabilisation.Text = "Libellé de comptabilisation";
			//
			//txtPiedFactureMission
			//
			this.txtPiedFactureMission.AcceptsReturn = true;
			this.txtPiedFactureMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtPiedFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPiedFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPiedFactureMission.Location = new System.Drawing.Point(198, 193);
			this.txtPiedFactureMission.MaxLength = 0;
			this.txtPiedFactureMission.Multiline = true;
			this.txtPiedFactureMission.Name = "txtPiedFactureMission";
			this.txtPiedFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPiedFactureMission.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtPiedFactureMission.Size = new System.Drawing.Size(569, 54);
			this.txtPiedFactureMission.TabIndex = 10;
			//
			//lblTxtPiedFactureMission
			//
			this.lblTxtPiedFactureMission.BackColor = System.Drawing.SystemColors.Control;
			this.lblTxtPiedFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTxtPiedFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTxtPiedFactureMission.Location = new System.Drawing.Point(21, 196);
			this.lblTxtPiedFactureMission.Name = "lblTxtPiedFactureMission";
			this.lblTxtPiedFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTxtPiedFactureMission.Size = new System.Drawing.Size(159, 19);
			this.lblTxtPiedFactureMission.TabIndex = 9;
			this.lblTxtPiedFactureMission.Text = "Pied facture";
			//
			//txtLibelleFactureMission
			//
			this.txtLibelleFactureMission.AcceptsReturn = true;
			this.txtLibelleFactureMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtLibelleFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtLibelleFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtLibelleFactureMission.Location = new System.Drawing.Point(198, 132);
			this.txtLibelleFactureMission.MaxLength = 0;
			this.txtLibelleFactureMission.Multiline = true;
			this.txtLibelleFactureMission.Name = "txtLibelleFactureMission";
			this.txtLibelleFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtLibelleFactureMission.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtLibelleFactureMission.Size = new System.Drawing.Size(569, 54);
			this.txtLibelleFactureMission.TabIndex = 7;
			//
			//lblTxtLibelleFactureMission
			//
			this.lblTxtLibelleFactureMission.BackColor = System.Drawing.SystemColors.Control;
			this.lblTxtLibelleFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTxtLibelleFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTxtLibelleFactureMission.Location = new System.Drawing.Point(21, 135);
			this.lblTxtLibelleFactureMission.Name = "lblTxtLibelleFactureMission";
			this.lblTxtLibelleFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTxtLibelleFactureMission.Size = new System.Drawing.Size(159, 19);
			this.lblTxtLibelleFactureMission.TabIndex = 6;
			this.lblTxtLibelleFactureMission.Text = "Libellé facture";
			//
			//txtTitreFactureMission
			//
			this.txtTitreFactureMission.AcceptsReturn = true;
			this.txtTitreFactureMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtTitreFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtTitreFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtTitreFactureMission.Location = new System.Drawing.Point(198, 73);
			this.txtTitreFactureMission.MaxLength = 0;
			this.txtTitreFactureMission.Multiline = true;
			this.txtTitreFactureMission.Name = "txtTitreFactureMission";
			this.txtTitreFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtTitreFactureMission.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtTitreFactureMission.Size = new System.Drawing.Size(569, 53);
			this.txtTitreFactureMission.TabIndex = 4;
			//
			//lblTxtTitreFactureMission
			//
			this.lblTxtTitreFactureMission.BackColor = System.Drawing.SystemColors.Control;
			this.lblTxtTitreFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTxtTitreFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTxtTitreFactureMission.Location = new System.Drawing.Point(21, 73);
			this.lblTxtTitreFactureMission.Name = "lblTxtTitreFactureMission";
			this.lblTxtTitreFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTxtTitreFactureMission.Size = new System.Drawing.Size(159, 19);
			this.lblTxtTitreFactureMission.TabIndex = 3;
			this.lblTxtTitreFactureMission.Text = "Titre de la facture";
			//
			//txtCommentaireFactureMission
			//
			this.txtCommentaireFactureMission.AcceptsReturn = true;
			this.txtCommentaireFactureMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtCommentaireFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCommentaireFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCommentaireFactureMission.Location = new System.Drawing.Point(198, 13);
			this.txtCommentaireFactureMission.MaxLength = 0;
			this.txtCommentaireFactureMission.Multiline = true;
			this.txtCommentaireFactureMission.Name = "txtCommentaireFactureMission";
			this.txtCommentaireFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCommentaireFactureMission.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtCommentaireFactureMission.Size = new System.Drawing.Size(569, 54);
			this.txtCommentaireFactureMission.TabIndex = 1;
			//
			//lblTxtCommentaireFactureMission
			//
			this.lblTxtCommentaireFactureMission.BackColor = System.Drawing.SystemColors.Control;
			this.lblTxtCommentaireFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTxtCommentaireFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTxtCommentaireFactureMission.Location = new System.Drawing.Point(21, 16);
			this.lblTxtCommentaireFactureMission.Name = "lblTxtCommentaireFactureMission";
			this.lblTxtCommentaireFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTxtCommentaireFactureMission.Size = new System.Drawing.Size(159, 22);
			this.lblTxtCommentaireFactureMission.TabIndex = 0;
			this.lblTxtCommentaireFactureMission.Text = "Commentaire facture";
			//
			//tabPageAttribControleErr
			//
			this.tabPageAttribControleErr.Controls.Add(this.txtDescrErreurCtrl);
			this.tabPageAttribControleErr.Controls.Add(this.Label6);
			this.tabPageAttribControleErr.Location = new System.Drawing.Point(4, 22);
			this.tabPageAttribControleErr.Name = "tabPageAttribControleErr";
			this.tabPageAttribControleErr.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAttribControleErr.Size = new System.Drawing.Size(966, 288);
			this.tabPageAttribControleErr.TabIndex = 10;
			this.tabPageAttribControleErr.Text = "Contrôle";
			this.tabPageAttribControleErr.UseVisualStyleBackColor = true;
			//
			//txtDescrErreurCtrl
			//
			this.txtDescrErreurCtrl.AcceptsReturn = true;
			this.txtDescrErreurCtrl.BackColor = System.Drawing.SystemColors.Window;
			this.txtDescrErreurCtrl.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDescrErreurCtrl.Enabled = false;
			this.txtDescrErreurCtrl.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDescrErreurCtrl.Location = new System.Drawing.Point(171, 15);
			this.txtDescrErreurCtrl.MaxLength = 0;
			this.txtDescrErreurCtrl.Multiline = true;
			this.txtDescrErreurCtrl.Name = "txtDescrErreurCtrl";
			this.txtDescrErreurCtrl.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDescrErreurCtrl.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDescrErreurCtrl.Size = new System.Drawing.Size(569, 218);
			this.txtDescrErreurCtrl.TabIndex = 1;
			//
			//Label6
			//
			this.Label6.BackColor = System.Drawing.SystemColors.Control;
			this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label6.Location = new System.Drawing.Point(24, 18);
			this.Label6.Name = "Label6";
			this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label6.Size = new System.Drawing.Size(144, 22);
			this.Label6.TabIndex = 0;
			this.Label6.Text = "Desccription erreur";
			//
			//TabPageAttribReferences
			//
			this.TabPageAttribReferences.Controls.Add(this.TxtDescrFactureAvoir);
			this.TabPageAttribReferences.Controls.Add(this.Label13);
			this.TabPageAttribReferences.Controls.Add(this.TxtDescrFactureVente);
			this.TabPageAttribReferences.Controls.Add(this.Label10);
			this.TabPageAttribReferences.Location = new System.Drawing.Point(4, 22);
			this.TabPageAttribReferences.Name = "TabPageAttribReferences";
			this.TabPageAttribReferences.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageAttribReferences.Size = new System.Drawing.Size(966, 288);
			this.TabPageAttribReferences.TabIndex = 14;
			this.TabPageAttribReferences.Text = "Références";
			this.TabPageAttribReferences.UseVisualStyleBackColor = true;
			//
			//TxtDescrFactureAvoir
			//
			this.TxtDescrFactureAvoir.Location = new System.Drawing.Point(137, 41);
			this.TxtDescrFactureAvoir.Name = "TxtDescrFactureAvoir";
			this.TxtDescrFactureAvoir.ReadOnly = true;
			this.TxtDescrFactureAvoir.Size = new System.Drawing.Size(295, 20);
			this.TxtDescrFactureAvoir.TabIndex = 19;
			//
			//Label13
			//
			this.Label13.AutoSize = true;
			this.Label13.Location = new System.Drawing.Point(32, 44);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(31, 13);
			this.Label13.TabIndex = 18;
			this.Label13.Text = "Avoir";
			//
			//TxtDescrFactureVente
			//
			this.TxtDescrFactureVente.Location = new System.Drawing.Point(137, 15);
			this.TxtDescrFactureVente.Name = "TxtDescrFactureVente";
			this.TxtDescrFactureVente.ReadOnly = true;
			this.TxtDescrFactureVente.Size = new System.Drawing.Size(295, 20);
			this.TxtDescrFactureVente.TabIndex = 17;
			//
			//Label10
			//
			this.Label10.AutoSize = true;
			this.Label10.Location = new System.Drawing.Point(32, 18);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(88, 13);
			this.Label10.TabIndex = 16;
			this.Label10.Text = "Facture de vente";
			//
			//tabPageAttribAcompte
			//
			this.tabPageAttribAcompte.Controls.Add(this.TxtAcompteMontantEnDeviseEtrangere);
			this.tabPageAttribAcompte.Controls.Add(this.Label2);
			this.tabPageAttribAcompte.Controls.Add(this.txtAcompteMontant);
			this.tabPageAttribAcompte.Controls.Add(this.cmdChoixAcompteLibelle);
			this.tabPageAttribAcompte.Controls.Add(this.Label14);
			this.tabPageAttribAcompte.Controls.Add(this.txtAcompteLibelle);
			this.tabPageAttribAcompte.Controls.Add(this.Label52);
			this.tabPageAttribAcompte.Location = new System.Drawing.Point(4, 22);
			this.tabPageAttribAcompte.Name = "tabPageAttribAcompte";
			this.tabPageAttribAcompte.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAttribAcompte.Size = new System.Drawing.Size(966, 288);
			this.tabPageAttribAcompte.TabIndex = 11;
			this.tabPageAttribAcompte.Text = "Acompte versé";
			this.tabPageAttribAcompte.UseVisualStyleBackColor = true;
			//
			//txtAcompteMontant
			//
			this.txtAcompteMontant.Location = new System.Drawing.Point(218, 52);
			this.txtAcompteMontant.Name = "txtAcompteMontant";
			this.txtAcompteMontant.Size = new System.Drawing.Size(93, 20);
			this.txtAcompteMontant.TabIndex = 4;
			//
			//cmdChoixAcompteLibelle
			//
			this.cmdChoixAcompteLibelle.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixAcompteLibelle.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixAcompteLibelle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixAcompteLibelle.Location = new System.Drawing.Point(667, 18);
			this.cmdChoixAcompteLibelle.Name = "cmdChoixAcompteLibelle";
			this.cmdChoixAcompteLibelle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixAcompteLibelle.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixAcompteLibelle.TabIndex = 2;
			this.cmdChoixAcompteLibelle.Text = "...";
			this.cmdChoixAcompteLibelle.UseVisualStyleBackColor = false;
			//
			//Label14
			//
			this.Label14.AutoSize = true;
			this.Label14.BackColor = System.Drawing.SystemColors.Control;
			this.Label14.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label14.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label14.Location = new System.Drawing.Point(21, 55);
			this.Label14.Name = "Label14";
			this.Label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label14.Size = new System.Drawing.Size(138, 13);
			this.Label14.TabIndex = 3;
			this.Label14.Text = "Montant de l\'acompte versé";
			//
			//txtAcompteLibelle
			//
			this.txtAcompteLibelle.AcceptsReturn = true;
			this.txtAcompteLibelle.BackColor = System.Drawing.SystemColors.Window;
			this.txtAcompteLibelle.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtAcompteLibelle.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtAcompteLibelle.Location = new System.Drawing.Point(218, 17);
			this.txtAcompteLibelle.MaxLength = 0;
			this.txtAcompteLibelle.Name = "txtAcompteLibelle";
			this.txtAcompteLibelle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtAcompteLibelle.Size = new System.Drawing.Size(433, 20);
			this.txtAcompteLibelle.TabIndex = 1;
			//
			//Label52
			//
			this.Label52.BackColor = System.Drawing.SystemColors.Control;
			this.Label52.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label52.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label52.Location = new System.Drawing.Point(21, 20);
			this.Label52.Name = "Label52";
			this.Label52.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label52.Size = new System.Drawing.Size(180, 19);
			this.Label52.TabIndex = 0;
			this.Label52.Text = "Libellé de l\'acompte";
			//
			//tabPageAttribPrelevement
			//
			this.tabPageAttribPrelevement.Controls.Add(this.cmdAideTxtImputationAvoirPrlvt);
			this.tabPageAttribPrelevement.Controls.Add(this.cmdAideChkFactureNonPrelevee);
			this.tabPageAttribPrelevement.Controls.Add(this.chkFactureNonPrelevee);
			this.tabPageAttribPrelevement.Controls.Add(this.cmdChoixCommentairePrlvt);
			this.tabPageAttribPrelevement.Controls.Add(this.txtCommentairePrlvt);
			this.tabPageAttribPrelevement.Controls.Add(this.lblTxtCommentairePrlvt);
			this.tabPageAttribPrelevement.Controls.Add(this.txtFacImputationAvoirPrlvt);
			this.tabPageAttribPrelevement.Controls.Add(this.lblTxtImputationAvoirPrlvt);
			this.tabPageAttribPrelevement.Controls.Add(this.lblDateReglementFacture);
			this.tabPageAttribPrelevement.Controls.Add(this.txtFacDateReglementFacture);
			this.tabPageAttribPrelevement.Location = new System.Drawing.Point(4, 22);
			this.tabPageAttribPrelevement.Name = "tabPageAttribPrelevement";
			this.tabPageAttribPrelevement.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAttribPrelevement.Size = new System.Drawing.Size(966, 288);
			this.tabPageAttribPrelevement.TabIndex = 12;
			this.tabPageAttribPrelevement.Text = "Prélèvement";
			this.tabPageAttribPrelevement.UseVisualStyleBackColor = true;
			//
			//cmdAideTxtImputationAvoirPrlvt
			//
			this.cmdAideTxtImputationAvoirPrlvt.Location = new System.Drawing.Point(333, 47);
			this.cmdAideTxtImputationAvoirPrlvt.Name = "cmdAideTxtImputationAvoirPrlvt";
			this.cmdAideTxtImputationAvoirPrlvt.Size = new System.Drawing.Size(19, 19);
			this.cmdAideTxtImputationAvoirPrlvt.TabIndex = 9;
			this.cmdAideTxtImputationAvoirPrlvt.Text = "?";
			this.cmdAideTxtImputationAvoirPrlvt.UseVisualStyleBackColor = true;
			//
			//cmdAideChkFactureNonPrelevee
			//
			this.cmdAideChkFactureNonPrelevee.Location = new System.Drawing.Point(54, 76);
			this.cmdAideChkFactureNonPrelevee.Name = "cmdAideChkFactureNonPrelevee";
			this.cmdAideChkFactureNonPrelevee.Size = new System.Drawing.Size(19, 19);
			this.cmdAideChkFactureNonPrelevee.TabIndex = 4;
			this.cmdAideChkFactureNonPrelevee.Text = "?";
			this.cmdAideChkFactureNonPrelevee.UseVisualStyleBackColor = true;
			//
			//chkFactureNonPrelevee
			//
			this.chkFactureNonPrelevee.AutoSize = true;
			this.chkFactureNonPrelevee.Location = new System.Drawing.Point(79, 78);
			this.chkFactureNonPrelevee.Name = "chkFactureNonPrelevee";
			this.chkFactureNonPrelevee.Size = new System.Drawing.Size(127, 17);
			this.chkFactureNonPrelevee.TabIndex = 5;
			this.chkFactureNonPrelevee.Text = "Facture non prélevée";
			this.chkFactureNonPrelevee.UseVisualStyleBackColor = true;
			//
			//cmdChoixCommentairePrlvt
			//
			this.cmdChoixCommentairePrlvt.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixCommentairePrlvt.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixCommentairePrlvt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixCommentairePrlvt.Location = new System.Drawing.Point(813, 126);
			this.cmdChoixCommentairePrlvt.Name = "cmdChoixCommentairePrlvt";
			this.cmdChoixCommentairePrlvt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixCommentairePrlvt.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixCommentairePrlvt.TabIndex = 8;
			this.cmdChoixCommentairePrlvt.Text = "...";
			this.cmdChoixCommentairePrlvt.UseVisualStyleBackColor = false;
			//
			//txtCommentairePrlvt
			//
			this.txtCommentairePrlvt.AcceptsReturn = true;
			this.txtCommentairePrlvt.BackColor = System.Drawing.SystemColors.Window;
			this.txtCommentairePrlvt.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCommentairePrlvt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCommentairePrlvt.Location = new System.Drawing.Point(223, 113);
			this.txtCommentairePrlvt.MaxLength = 0;
			this.txtCommentairePrlvt.Multiline = true;
			this.txtCommentairePrlvt.Name = "txtCommentairePrlvt";
			this.txtCommentairePrlvt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCommentairePrlvt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtCommentairePrlvt.Size = new System.Drawing.Size(569, 117);
			this.txtCommentairePrlvt.TabIndex = 7;
			//
			//lblTxtCommentairePrlvt
			//
			this.lblTxtCommentairePrlvt.BackColor = System.Drawing.SystemColors.Control;
			this.lblTxtCommentairePrlvt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTxtCommentairePrlvt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTxtCommentairePrlvt.Location = new System.Drawing.Point(37, 113);
			this.lblTxtCommentairePrlvt.Name = "lblTxtCommentairePrlvt";
			this.lblTxtCommentairePrlvt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTxtCommentairePrlvt.Size = new System.Drawing.Size(159, 19);
			this.lblTxtCommentairePrlvt.TabIndex = 6;
			this.lblTxtCommentairePrlvt.Text = "Commentaire prélèvement";
			//
			//txtFacImputationAvoirPrlvt
			//
			this.txtFacImputationAvoirPrlvt.Location = new System.Drawing.Point(223, 47);
			this.txtFacImputationAvoirPrlvt.Name = "txtFacImputationAvoirPrlvt";
			this.txtFacImputationAvoirPrlvt.Size = new System.Drawing.Size(93, 20);
			this.txtFacImputationAvoirPrlvt.TabIndex = 3;
			//
			//lblTxtImputationAvoirPrlvt
			//
			this.lblTxtImputationAvoirPrlvt.AutoSize = true;
			this.lblTxtImputationAvoirPrlvt.BackColor = System.Drawing.SystemColors.Control;
			this.lblTxtImputationAvoirPrlvt.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTxtImputationAvoirPrlvt.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTxtImputationAvoirPrlvt.Location = new System.Drawing.Point(37, 50);
			this.lblTxtImputationAvoirPrlvt.Name = "lblTxtImputationAvoirPrlvt";
			this.lblTxtImputationAvoirPrlvt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTxtImputationAvoirPrlvt.Size = new System.Drawing.Size(82, 13);
			this.lblTxtImputationAvoirPrlvt.TabIndex = 2;
			this.lblTxtImputationAvoirPrlvt.Text = "Imputation avoir";
			//
			//lblDateReglementFacture
			//
			this.lblDateReglementFacture.AutoSize = true;
			this.lblDateReglementFacture.Location = new System.Drawing.Point(37, 24);
			this.lblDateReglementFacture.Name = "lblDateReglementFacture";
			this.lblDateReglementFacture.Size = new System.Drawing.Size(144, 13);
			this.lblDateReglementFacture.TabIndex = 0;
			this.lblDateReglementFacture.Text = "Date génération prélèvement";
			//
			//txtFacDateReglementFacture
			//
			this.txtFacDateReglementFacture.Enabled = false;
			this.txtFacDateReglementFacture.Location = new System.Drawing.Point(223, 21);
			this.txtFacDateReglementFacture.Mask = "00/00/0000";
			this.txtFacDateReglementFacture.Name = "txtFacDateReglementFacture";
			this.txtFacDateReglementFacture.Size = new System.Drawing.Size(71, 20);
			this.txtFacDateReglementFacture.TabIndex = 1;
			this.txtFacDateReglementFacture.ValidatingType = typeof(System.DateTime);
			//
			//tabPageAttribCalculEnDevise
			//
			this.tabPageAttribCalculEnDevise.Controls.Add(this.CmdChoixDeviseEtrangere);
			this.tabPageAttribCalculEnDevise.Controls.Add(this.txtTauxConversionDeviseEtrangere);
			this.tabPageAttribCalculEnDevise.Controls.Add(this.LblTauxConversionDeviseEtrangere);
			this.tabPageAttribCalculEnDevise.Controls.Add(this.TxtLibelleDeviseEtrangere);
			this.tabPageAttribCalculEnDevise.Controls.Add(this.Label9);
			this.tabPageAttribCalculEnDevise.Location = new System.Drawing.Point(4, 22);
			this.tabPageAttribCalculEnDevise.Name = "tabPageAttribCalculEnDevise";
			this.tabPageAttribCalculEnDevise.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAttribCalculEnDevise.Size = new System.Drawing.Size(966, 288);
			this.tabPageAttribCalculEnDevise.TabIndex = 13;
			this.tabPageAttribCalculEnDevise.Text = "Calcul en devise";
			this.tabPageAttribCalculEnDevise.UseVisualStyleBackColor = true;
			//
			//CmdChoixDeviseEtrangere
			//
			this.CmdChoixDeviseEtrangere.BackColor = System.Drawing.SystemColors.Control;
			this.CmdChoixDeviseEtrangere.Cursor = System.Windows.Forms.Cursors.Default;
			this.CmdChoixDeviseEtrangere.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CmdChoixDeviseEtrangere.Location = new System.Drawing.Point(675, 16);
			this.CmdChoixDeviseEtrangere.Name = "CmdChoixDeviseEtrangere";
			this.CmdChoixDeviseEtrangere.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CmdChoixDeviseEtrangere.Size = new System.Drawing.Size(24, 19);
			this.CmdChoixDeviseEtrangere.TabIndex = 2;
			this.CmdChoixDeviseEtrangere.Text = "...";
			this.CmdChoixDeviseEtrangere.UseVisualStyleBackColor = false;
			//
			//txtTauxConversionDeviseEtrangere
			//
			this.txtTauxConversionDeviseEtrangere.Location = new System.Drawing.Point(216, 51);
			this.txtTauxConversionDeviseEtrangere.Name = "txtTauxConversionDeviseEtrangere";
			this.txtTauxConversionDeviseEtrangere.Size = new System.Drawing.Size(93, 20);
			this.txtTauxConversionDeviseEtrangere.TabIndex = 4;
			//
			//LblTauxConversionDeviseEtrangere
			//
			this.LblTauxConversionDeviseEtrangere.AutoSize = true;
			this.LblTauxConversionDeviseEtrangere.BackColor = System.Drawing.SystemColors.Control;
			this.LblTauxConversionDeviseEtrangere.Cursor = System.Windows.Forms.Cursors.Default;
			this.LblTauxConversionDeviseEtrangere.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LblTauxConversionDeviseEtrangere.Location = new System.Drawing.Point(30, 54);
			this.LblTauxConversionDeviseEtrangere.Name = "LblTauxConversionDeviseEtrangere";
			this.LblTauxConversionDeviseEtrangere.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.LblTauxConversionDeviseEtrangere.Size = new System.Drawing.Size(94, 13);
			this.LblTauxConversionDeviseEtrangere.TabIndex = 3;
			this.LblTauxConversionDeviseEtrangere.Text = "Cours de change :";
			//
			//TxtLibelleDeviseEtrangere
			//
			this.TxtLibelleDeviseEtrangere.AcceptsReturn = true;
			this.TxtLibelleDeviseEtrangere.BackColor = System.Drawing.SystemColors.Window;
			this.TxtLibelleDeviseEtrangere.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtLibelleDeviseEtrangere.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtLibelleDeviseEtrangere.Location = new System.Drawing.Point(216, 16);
			this.TxtLibelleDeviseEtrangere.MaxLength = 0;
			this.TxtLibelleDeviseEtrangere.Name = "TxtLibelleDeviseEtrangere";
			this.TxtLibelleDeviseEtrangere.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtLibelleDeviseEtrangere.Size = new System.Drawing.Size(433, 20);
			this.TxtLibelleDeviseEtrangere.TabIndex = 1;
			//
			//Label9
			//
			this.Label9.BackColor = System.Drawing.SystemColors.Control;
			this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label9.Location = new System.Drawing.Point(30, 19);
			this.Label9.Name = "Label9";
			this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label9.Size = new System.Drawing.Size(180, 19);
			this.Label9.TabIndex = 0;
			this.Label9.Text = "Libellé devise étrangère";
			//
			//SplitContainer1
			//
			this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitContainer1.Location = new System.Drawing.Point(0, 24);
			this.SplitContainer1.Name = "SplitContainer1";
			this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			//SplitContainer1.Panel1
			//
			this.SplitContainer1.Panel1.Controls.Add(this.TabControlAttribDatasGen);
			this.SplitContainer1.Panel1.Controls.Add(this.panelButtonsIcones);
			//
			//SplitContainer1.Panel2
			//
			this.SplitContainer1.Panel2.Controls.Add(this.TabControlGrids);
			this.SplitContainer1.Size = new System.Drawing.Size(974, 679);
			this.SplitContainer1.SplitterDistance = 342;
			this.SplitContainer1.TabIndex = 5;
			//
			//TabControlGrids
			//
			this.TabControlGrids.Controls.Add(this.TabPageGridLignesFacture);
			this.TabControlGrids.Controls.Add(this.TabPageGridEcheances);
			this.TabControlGrids.Controls.Add(this.tabPageGridAnnexes);
			this.TabControlGrids.Controls.Add(this.TabPageGridAcomptes);
			this.TabControlGrids.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControlGrids.Location = new System.Drawing.Point(0, 0);
			this.TabControlGrids.Name = "TabControlGrids";
			this.TabControlGrids.SelectedIndex = 0;
			this.TabControlGrids.Size = new System.Drawing.Size(974, 333);
			this.TabControlGrids.TabIndex = 0;
			//
			//TabPageGridLignesFacture
			//
			this.TabPageGridLignesFacture.Controls.Add(this.panelDataGridLignesFactures);
			this.TabPageGridLignesFacture.Controls.Add(this.panelButtonDatasLignesFacture);
			this.TabPageGridLignesFacture.Controls.Add(this.panelCompteurLignesFactures);
			this.TabPageGridLignesFacture.Location = new System.Drawing.Point(4, 22);
			this.TabPageGridLignesFacture.Name = "TabPageGridLignesFacture";
			this.TabPageGridLignesFacture.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageGridLignesFacture.Size = new System.Drawing.Size(966, 307);
			this.TabPageGridLignesFacture.TabIndex = 0;
			this.TabPageGridLignesFacture.Text = "Lignes de facture";
			this.TabPageGridLignesFacture.UseVisualStyleBackColor = true;
			//
			//panelDataGridLignesFactures
			//
			this.panelDataGridLignesFactures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDataGridLignesFactures.Location = new System.Drawing.Point(33, 3);
			this.panelDataGridLignesFactures.Name = "panelDataGridLignesFactures";
			this.panelDataGridLignesFactures.Size = new System.Drawing.Size(930, 270);
			this.panelDataGridLignesFactures.TabIndex = 1;
			//
			//panelButtonDatasLignesFacture
			//
			this.panelButtonDatasLignesFacture.Controls.Add(this.cmdRazLignesFactures);
			this.panelButtonDatasLignesFacture.Controls.Add(this.cmdExportExcelLignesFacture);
			this.panelButtonDatasLignesFacture.Controls.Add(this.cmdReafficherLignesFacture);
			this.panelButtonDatasLignesFacture.Controls.Add(this.cmdDelOneLineLignesFacture);
			this.panelButtonDatasLignesFacture.Controls.Add(this.cmdAddOneLineLignesFacture);
			this.panelButtonDatasLignesFacture.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonDatasLignesFacture.Location = new System.Drawing.Point(3, 3);
			this.panelButtonDatasLignesFacture.Name = "panelButtonDatasLignesFacture";
			this.panelButtonDatasLignesFacture.Size = new System.Drawing.Size(30, 270);
			this.panelButtonDatasLignesFacture.TabIndex = 0;
			//
			//cmdRazLignesFactures
			//
			this.cmdRazLignesFactures.Image = EnumResources.SupprCroixRouge;
			this.cmdRazLignesFactures.Location = new System.Drawing.Point(4, 94);
			this.cmdRazLignesFactures.Name = "cmdRazLignesFactures";
			this.cmdRazLignesFactures.Size = new System.Drawing.Size(19, 19);
			this.cmdRazLignesFactures.TabIndex = 4;
			this.cmdRazLignesFactures.UseVisualStyleBackColor = true;
			//
			//cmdExportExcelLignesFacture
			//
			this.cmdExportExcelLignesFacture.Image = EnumResources.ExcelSmall;
			this.cmdExportExcelLignesFacture.Location = new System.Drawing.Point(4, 72);
			this.cmdExportExcelLignesFacture.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdExportExcelLignesFacture.Name = "cmdExportExcelLignesFacture";
			this.cmdExportExcelLignesFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdExportExcelLignesFacture.Size = new System.Drawing.Size(19, 19);
			this.cmdExportExcelLignesFacture.TabIndex = 3;
			this.cmdExportExcelLignesFacture.UseVisualStyleBackColor = true;
			//
			//cmdReafficherLignesFacture
			//
			this.cmdReafficherLignesFacture.Image = EnumResources.ReinialiserCalendar;
			this.cmdReafficherLignesFacture.Location = new System.Drawing.Point(4, 50);
			this.cmdReafficherLignesFacture.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdReafficherLignesFacture.Name = "cmdReafficherLignesFacture";
			this.cmdReafficherLignesFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdReafficherLignesFacture.Size = new System.Drawing.Size(19, 19);
			this.cmdReafficherLignesFacture.TabIndex = 2;
			this.cmdReafficherLignesFacture.UseVisualStyleBackColor = true;
			//
			//cmdDelOneLineLignesFacture
			//
			this.cmdDelOneLineLignesFacture.Image = EnumResources.Supprimer;
			this.cmdDelOneLineLignesFacture.Location = new System.Drawing.Point(4, 28);
			this.cmdDelOneLineLignesFacture.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdDelOneLineLignesFacture.Name = "cmdDelOneLineLignesFacture";
			this.cmdDelOneLineLignesFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdDelOneLineLignesFacture.Size = new System.Drawing.Size(19, 19);
			this.cmdDelOneLineLignesFacture.TabIndex = 1;
			this.cmdDelOneLineLignesFacture.UseVisualStyleBackColor = true;
			//
			//cmdAddOneLineLignesFacture
			//
			this.cmdAddOneLineLignesFacture.Image = EnumResources.Ajouter;
			this.cmdAddOneLineLignesFacture.Location = new System.Drawing.Point(4, 6);
			this.cmdAddOneLineLignesFacture.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdAddOneLineLignesFacture.Name = "cmdAddOneLineLignesFacture";
			this.cmdAddOneLineLignesFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAddOneLineLignesFacture.Size = new System.Drawing.Size(19, 19);
			this.cmdAddOneLineLignesFacture.TabIndex = 0;
			this.cmdAddOneLineLignesFacture.UseVisualStyleBackColor = true;
			//
			//panelCompteurLignesFactures
			//
			this.panelCompteurLignesFactures.Controls.Add(this.lblLstLigneFactMontantTotalEnDevise);
			this.panelCompteurLignesFactures.Controls.Add(this.lblDescrLstLigneFactMontantTotalEnDevise);
			this.panelCompteurLignesFactures.Controls.Add(this.lblLstLigneFactNbreHeures);
			this.panelCompteurLignesFactures.Controls.Add(this.lblDescrLstLigneFactNbreHeures);
			this.panelCompteurLignesFactures.Controls.Add(this.lblLstLigneFactMontantHT);
			this.panelCompteurLignesFactures.Controls.Add(this.lblDescrLstLigneFactMontantHT);
			this.panelCompteurLignesFactures.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCompteurLignesFactures.Location = new System.Drawing.Point(3, 273);
			this.panelCompteurLignesFactures.Name = "panelCompteurLignesFactures";
			this.panelCompteurLignesFactures.Size = new System.Drawing.Size(960, 31);
			this.panelCompteurLignesFactures.TabIndex = 2;
			//
			//lblLstLigneFactMontantTotalEnDevise
			//
			this.lblLstLigneFactMontantTotalEnDevise.AutoSize = true;
			this.lblLstLigneFactMontantTotalEnDevise.Location = new System.Drawing.Point(662, 9);
			this.lblLstLigneFactMontantTotalEnDevise.Name = "lblLstLigneFactMontantTotalEnDevise";
			this.lblLstLigneFactMontantTotalEnDevise.Size = new System.Drawing.Size(34, 13);
			this.lblLstLigneFactMontantTotalEnDevise.TabIndex = 5;
			this.lblLstLigneFactMontantTotalEnDevise.Text = "00,00";
			//
			//lblDescrLstLigneFactMontantTotalEnDevise
			//
			this.lblDescrLstLigneFactMontantTotalEnDevise.AutoSize = true;
			this.lblDescrLstLigneFactMontantTotalEnDevise.Location = new System.Drawing.Point(523, 9);
			this.lblDescrLstLigneFactMontantTotalEnDevise.Name = "lblDescrLstLigneFactMontantTotalEnDevise";
			this.lblDescrLstLigneFactMontantTotalEnDevise.Size = new System.Drawing.Size(101, 13);
			this.lblDescrLstLigneFactMontantTotalEnDevise.TabIndex = 4;
			this.lblDescrLstLigneFactMontantTotalEnDevise.Text = "Montant en devise :";
			//
			//lblLstLigneFactNbreHeures
			//
			this.lblLstLigneFactNbreHeures.AutoSize = true;
			this.lblLstLigneFactNbreHeures.Location = new System.Drawing.Point(369, 9);
			this.lblLstLigneFactNbreHeures.Name = "lblLstLigneFactNbreHeures";
			this.lblLstLigneFactNbreHeures.Size = new System.Drawing.Size(34, 13);
			this.lblLstLigneFactNbreHeures.TabIndex = 1;
			this.lblLstLigneFactNbreHeures.Text = "00,00";
			//
			//lblDescrLstLigneFactNbreHeures
			//
			this.lblDescrLstLigneFactNbreHeures.AutoSize = true;
			this.lblDescrLstLigneFactNbreHeures.Location = new System.Drawing.Point(271, 9);
			this.lblDescrLstLigneFactNbreHeures.Name = "lblDescrLstLigneFactNbreHeures";
			this.lblDescrLstLigneFactNbreHeures.Size = new System.Drawing.Size(79, 13);
			this.lblDescrLstLigneFactNbreHeures.TabIndex = 0;
			this.lblDescrLstLigneFactNbreHeures.Text = "Nombre heures";
			//
			//lblLstLigneFactMontantHT
			//
			this.lblLstLigneFactMontantHT.AutoSize = true;
			this.lblLstLigneFactMontantHT.Location = new System.Drawing.Point(861, 9);
			this.lblLstLigneFactMontantHT.Name = "lblLstLigneFactMontantHT";
			this.lblLstLigneFactMontantHT.Size = new System.Drawing.Size(34, 13);
			this.lblLstLigneFactMontantHT.TabIndex = 3;
			this.lblLstLigneFactMontantHT.Text = "00,00";
			//
			//lblDescrLstLigneFactMontantHT
			//
			this.lblDescrLstLigneFactMontantHT.AutoSize = true;
			this.lblDescrLstLigneFactMontantHT.Location = new System.Drawing.Point(763, 9);
			this.lblDescrLstLigneFactMontantHT.Name = "lblDescrLstLigneFactMontantHT";
			this.lblDescrLstLigneFactMontantHT.Size = new System.Drawing.Size(70, 13);
			this.lblDescrLstLigneFactMontantHT.TabIndex = 2;
			this.lblDescrLstLigneFactMontantHT.Text = "Montant HT :";
			//
			//TabPageGridEcheances
			//
			this.TabPageGridEcheances.Controls.Add(this.panelDataGridEcheancier);
			this.TabPageGridEcheances.Controls.Add(this.panelButtonDatasEcheancier);
			this.TabPageGridEcheances.Controls.Add(this.panelCompteurEcheancier);
			this.TabPageGridEcheances.Location = new System.Drawing.Point(4, 22);
			this.TabPageGridEcheances.Name = "TabPageGridEcheances";
			this.TabPageGridEcheances.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageGridEcheances.Size = new System.Drawing.Size(966, 307);
			this.TabPageGridEcheances.TabIndex = 1;
			this.TabPageGridEcheances.Text = "Echéances";
			this.TabPageGridEcheances.UseVisualStyleBackColor = true;
			//
			//panelDataGridEcheancier
			//
			this.panelDataGridEcheancier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDataGridEcheancier.Location = new System.Drawing.Point(33, 3);
			this.panelDataGridEcheancier.Name = "panelDataGridEcheancier";
			this.panelDataGridEcheancier.Size = new System.Drawing.Size(930, 270);
			this.panelDataGridEcheancier.TabIndex = 14;
			//
			//panelButtonDatasEcheancier
			//
			this.panelButtonDatasEcheancier.Controls.Add(this.cmdRazEcheancier);
			this.panelButtonDatasEcheancier.Controls.Add(this.cmdExportExcelEcheancier);
			this.panelButtonDatasEcheancier.Controls.Add(this.cmdReafficherEcheancier);
			this.panelButtonDatasEcheancier.Controls.Add(this.cmdDelOneLineEcheancier);
			this.panelButtonDatasEcheancier.Controls.Add(this.cmdAddOneLineEcheancier);
			this.panelButtonDatasEcheancier.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonDatasEcheancier.Location = new System.Drawing.Point(3, 3);
			this.panelButtonDatasEcheancier.Name = "panelButtonDatasEcheancier";
			this.panelButtonDatasEcheancier.Size = new System.Drawing.Size(30, 270);
			this.panelButtonDatasEcheancier.TabIndex = 13;
			//
			//cmdRazEcheancier
			//
			this.cmdRazEcheancier.Image = EnumResources.SupprCroixRouge;
			this.cmdRazEcheancier.Location = new System.Drawing.Point(4, 94);
			this.cmdRazEcheancier.Name = "cmdRazEcheancier";
			this.cmdRazEcheancier.Size = new System.Drawing.Size(19, 19);
			this.cmdRazEcheancier.TabIndex = 151;
			this.cmdRazEcheancier.UseVisualStyleBackColor = true;
			//
			//cmdExportExcelEcheancier
			//
			this.cmdExportExcelEcheancier.Image = EnumResources.ExcelSmall;
			this.cmdExportExcelEcheancier.Location = new System.Drawing.Point(4, 72);
			this.cmdExportExcelEcheancier.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdExportExcelEcheancier.Name = "cmdExportExcelEcheancier";
			this.cmdExportExcelEcheancier.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdExportExcelEcheancier.Size = new System.Drawing.Size(19, 19);
			this.cmdExportExcelEcheancier.TabIndex = 4;
			this.cmdExportExcelEcheancier.UseVisualStyleBackColor = true;
			//
			//cmdReafficherEcheancier
			//
			this.cmdReafficherEcheancier.Image = EnumResources.ReinialiserCalendar;
			this.cmdReafficherEcheancier.Location = new System.Drawing.Point(4, 50);
			this.cmdReafficherEcheancier.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdReafficherEcheancier.Name = "cmdReafficherEcheancier";
			this.cmdReafficherEcheancier.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdReafficherEcheancier.Size = new System.Drawing.Size(19, 19);
			this.cmdReafficherEcheancier.TabIndex = 2;
			this.cmdReafficherEcheancier.UseVisualStyleBackColor = true;
			//
			//cmdDelOneLineEcheancier
			//
			this.cmdDelOneLineEcheancier.Image = EnumResources.Supprimer;
			this.cmdDelOneLineEcheancier.Location = new System.Drawing.Point(4, 28);
			this.cmdDelOneLineEcheancier.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdDelOneLineEcheancier.Name = "cmdDelOneLineEcheancier";
			this.cmdDelOneLineEcheancier.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdDelOneLineEcheancier.Size = new System.Drawing.Size(19, 19);
			this.cmdDelOneLineEcheancier.TabIndex = 1;
			this.cmdDelOneLineEcheancier.UseVisualStyleBackColor = true;
			//
			//cmdAddOneLineEcheancier
			//
			this.cmdAddOneLineEcheancier.Image = EnumResources.Ajouter;
			this.cmdAddOneLineEcheancier.Location = new System.Drawing.Point(4, 6);
			this.cmdAddOneLineEcheancier.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdAddOneLineEcheancier.Name = "cmdAddOneLineEcheancier";
			this.cmdAddOneLineEcheancier.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAddOneLineEcheancier.Size = new System.Drawing.Size(19, 19);
			this.cmdAddOneLineEcheancier.TabIndex = 0;
			this.cmdAddOneLineEcheancier.UseVisualStyleBackColor = true;
			//
			//panelCompteurEcheancier
			//
			this.panelCompteurEcheancier.Controls.Add(this.lblTotalMontantAPreleverEcheancier);
			this.panelCompteurEcheancier.Controls.Add(this.lblDescrTotalMontantAPreleverEcheancier);
			this.panelCompteurEcheancier.Controls.Add(this.lblTotalMontantTTCEcheancier);
			this.panelCompteurEcheancier.Controls.Add(this.lblDescrTotalMontantTTCEcheancier);
			this.panelCompteurEcheancier.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCompteurEcheancier.Location = new System.Drawing.Point(3, 273);
			this.panelCompteurEcheancier.Name = "panelCompteurEcheancier";
			this.panelCompteurEcheancier.Size = new System.Drawing.Size(960, 31);
			this.panelCompteurEcheancier.TabIndex = 15;
			//
			//lblTotalMontantAPreleverEcheancier
			//
			this.lblTotalMontantAPreleverEcheancier.AutoSize = true;
			this.lblTotalMontantAPreleverEcheancier.Location = new System.Drawing.Point(512, 9);
			this.lblTotalMontantAPreleverEcheancier.Name = "lblTotalMontantAPreleverEcheancier";
			this.lblTotalMontantAPreleverEcheancier.Size = new System.Drawing.Size(34, 13);
			this.lblTotalMontantAPreleverEcheancier.TabIndex = 6;
			this.lblTotalMontantAPreleverEcheancier.Text = "00,00";
			//
			//lblDescrTotalMontantAPreleverEcheancier
			//
			this.lblDescrTotalMontantAPreleverEcheancier.AutoSize = true;
			this.lblDescrTotalMontantAPreleverEcheancier.Location = new System.Drawing.Point(379, 9);
			this.lblDescrTotalMontantAPreleverEcheancier.Name = "lblDescrTotalMontantAPreleverEcheancier";
			this.lblDescrTotalMontantAPreleverEcheancier.Size = new System.Drawing.Size(82, 13);
			this.lblDescrTotalMontantAPreleverEcheancier.TabIndex = 5;
			this.lblDescrTotalMontantAPreleverEcheancier.Text = "Imputation avoir";
			//
			//lblTotalMontantTTCEcheancier
			//
			this.lblTotalMontantTTCEcheancier.AutoSize = true;
			this.lblTotalMontantTTCEcheancier.Location = new System.Drawing.Point(212, 9);
			this.lblTotalMontantTTCEcheancier.Name = "lblTotalMontantTTCEcheancier";
			this.lblTotalMontantTTCEcheancier.Size = new System.Drawing.Size(34, 13);
			this.lblTotalMontantTTCEcheancier.TabIndex = 4;
			this.lblTotalMontantTTCEcheancier.Text = "00,00";
			//
			//lblDescrTotalMontantTTCEcheancier
			//
			this.lblDescrTotalMontantTTCEcheancier.AutoSize = true;
			this.lblDescrTotalMontantTTCEcheancier.Location = new System.Drawing.Point(114, 9);
			this.lblDescrTotalMontantTTCEcheancier.Name = "lblDescrTotalMontantTTCEcheancier";
			this.lblDescrTotalMontantTTCEcheancier.Size = new System.Drawing.Size(76, 13);
			this.lblDescrTotalMontantTTCEcheancier.TabIndex = 3;
			this.lblDescrTotalMontantTTCEcheancier.Text = "Montant TTC :";
			//
			//tabPageGridAnnexes
			//
			this.tabPageGridAnnexes.Controls.Add(this.panelDataGridAnnexes);
			this.tabPageGridAnnexes.Controls.Add(this.panelButtonDatasAnnexes);
			this.tabPageGridAnnexes.Controls.Add(this.panelCompteurAnnexes);
			this.tabPageGridAnnexes.Location = new System.Drawing.Point(4, 22);
			this.tabPageGridAnnexes.Name = "tabPageGridAnnexes";
			this.tabPageGridAnnexes.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGridAnnexes.Size = new System.Drawing.Size(966, 307);
			this.tabPageGridAnnexes.TabIndex = 2;
			this.tabPageGridAnnexes.Text = "Annexes";
			this.tabPageGridAnnexes.UseVisualStyleBackColor = true;
			//
			//panelDataGridAnnexes
			//
			this.panelDataGridAnnexes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDataGridAnnexes.Location = new System.Drawing.Point(33, 3);
			this.panelDataGridAnnexes.Name = "panelDataGridAnnexes";
			this.panelDataGridAnnexes.Size = new System.Drawing.Size(930, 270);
			this.panelDataGridAnnexes.TabIndex = 17;
			//
			//panelButtonDatasAnnexes
			//
			this.panelButtonDatasAnnexes.Controls.Add(this.cmdRazAnnexes);
			this.panelButtonDatasAnnexes.Controls.Add(this.cmdExportExcelAnnexes);
			this.panelButtonDatasAnnexes.Controls.Add(this.cmdReafficherAnnexes);
			this.panelButtonDatasAnnexes.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonDatasAnnexes.Location = new System.Drawing.Point(3, 3);
			this.panelButtonDatasAnnexes.Name = "panelButtonDatasAnnexes";
			this.panelButtonDatasAnnexes.Size = new System.Drawing.Size(30, 270);
			this.panelButtonDatasAnnexes.TabIndex = 16;
			//
			//cmdRazAnnexes
			//
			this.cmdRazAnnexes.Image = EnumResources.SupprCroixRouge;
			this.cmdRazAnnexes.Location = new System.Drawing.Point(4, 94);
			this.cmdRazAnnexes.Name = "cmdRazAnnexes";
			this.cmdRazAnnexes.Size = new System.Drawing.Size(19, 19);
			this.cmdRazAnnexes.TabIndex = 151;
			this.cmdRazAnnexes.UseVisualStyleBackColor = true;
			//
			//cmdExportExcelAnnexes
			//
			this.cmdExportExcelAnnexes.Image = EnumResources.ExcelSmall;
			this.cmdExportExcelAnnexes.Location = new System.Drawing.Point(4, 72);
			this.cmdExportExcelAnnexes.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdExportExcelAnnexes.Name = "cmdExportExcelAnnexes";
			this.cmdExportExcelAnnexes.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdExportExcelAnnexes.Size = new System.Drawing.Size(19, 19);
			this.cmdExportExcelAnnexes.TabIndex = 4;
			this.cmdExportExcelAnnexes.UseVisualStyleBackColor = true;
			//
			//cmdReafficherAnnexes
			//
			this.cmdReafficherAnnexes.Image = EnumResources.ReinialiserCalendar;
			this.cmdReafficherAnnexes.Location = new System.Drawing.Point(4, 50);
			this.cmdReafficherAnnexes.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdReafficherAnnexes.Name = "cmdReafficherAnnexes";
			this.cmdReafficherAnnexes.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdReafficherAnnexes.Size = new System.Drawing.Size(19, 19);
			this.cmdReafficherAnnexes.TabIndex = 2;
			this.cmdReafficherAnnexes.UseVisualStyleBackColor = true;
			//
			//panelCompteurAnnexes
			//
			this.panelCompteurAnnexes.Controls.Add(this.lblTotalMontantHTAnnexes);
			this.panelCompteurAnnexes.Controls.Add(this.lblDescrTotalMontantHTAnnexes);
			this.panelCompteurAnnexes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCompteurAnnexes.Location = new System.Drawing.Point(3, 273);
			this.panelCompteurAnnexes.Name = "panelCompteurAnnexes";
			this.panelCompteurAnnexes.Size = new System.Drawing.Size(960, 31);
			this.panelCompteurAnnexes.TabIndex = 18;
			//
			//lblTotalMontantHTAnnexes
			//
			this.lblTotalMontantHTAnnexes.AutoSize = true;
			this.lblTotalMontantHTAnnexes.Location = new System.Drawing.Point(333, 9);
			this.lblTotalMontantHTAnnexes.Name = "lblTotalMontantHTAnnexes";
			this.lblTotalMontantHTAnnexes.Size = new System.Drawing.Size(34, 13);
			this.lblTotalMontantHTAnnexes.TabIndex = 4;
			this.lblTotalMontantHTAnnexes.Text = "00,00";
			//
			//lblDescrTotalMontantHTAnnexes
			//
			this.lblDescrTotalMontantHTAnnexes.AutoSize = true;
			this.lblDescrTotalMontantHTAnnexes.Location = new System.Drawing.Point(180, 9);
			this.lblDescrTotalMontantHTAnnexes.Name = "lblDescrTotalMontantHTAnnexes";
			this.lblDescrTotalMontantHTAnnexes.Size = new System.Drawing.Size(113, 13);
			this.lblDescrTotalMontantHTAnnexes.TabIndex = 3;
			this.lblDescrTotalMontantHTAnnexes.Text = "Montant HT annexes :";
			//
			//TabPageGridAcomptes
			//
			this.TabPageGridAcomptes.Controls.Add(this.PanelOfPanelsAcomptes);
			this.TabPageGridAcomptes.Location = new System.Drawing.Point(4, 22);
			this.TabPageGridAcomptes.Name = "TabPageGridAcomptes";
			this.TabPageGridAcomptes.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageGridAcomptes.Size = new System.Drawing.Size(966, 307);
			this.TabPageGridAcomptes.TabIndex = 3;
			this.TabPageGridAcomptes.Text = "Acomptes";
			this.TabPageGridAcomptes.UseVisualStyleBackColor = true;
			//
			//PanelOfPanelsAcomptes
			//
			this.PanelOfPanelsAcomptes.Controls.Add(this.panelDataGridAcomptes);
			this.PanelOfPanelsAcomptes.Controls.Add(this.panelButtonDatasAcomptes);
			this.PanelOfPanelsAcomptes.Controls.Add(this.panelCompteurAcomptes);
			this.PanelOfPanelsAcomptes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelOfPanelsAcomptes.Location = new System.Drawing.Point(3, 3);
			this.PanelOfPanelsAcomptes.Name = "PanelOfPanelsAcomptes";
			this.PanelOfPanelsAcomptes.Size = new System.Drawing.Size(960, 301);
			this.PanelOfPanelsAcomptes.TabIndex = 18;
			//
			//panelDataGridAcomptes
			//
			this.panelDataGridAcomptes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDataGridAcomptes.Location = new System.Drawing.Point(30, 0);
			this.panelDataGridAcomptes.Name = "panelDataGridAcomptes";
			this.panelDataGridAcomptes.Size = new System.Drawing.Size(930, 270);
			this.panelDataGridAcomptes.TabIndex = 4;
			//
			//panelButtonDatasAcomptes
			//
			this.panelButtonDatasAcomptes.Controls.Add(this.cmdRazGridAcomptes);
			this.panelButtonDatasAcomptes.Controls.Add(this.cmdExportExcelGridAcomptes);
			this.panelButtonDatasAcomptes.Controls.Add(this.cmdReafficherGridAcomptes);
			this.panelButtonDatasAcomptes.Controls.Add(this.cmdDelOneLineGridAcompte);
			this.panelButtonDatasAcomptes.Controls.Add(this.cmdAddOneLineGridAcompte);
			this.panelButtonDatasAcomptes.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonDatasAcomptes.Location = new System.Drawing.Point(0, 0);
			this.panelButtonDatasAcomptes.Name = "panelButtonDatasAcomptes";
			this.panelButtonDatasAcomptes.Size = new System.Drawing.Size(30, 270);
			this.panelButtonDatasAcomptes.TabIndex = 3;
			//
			//cmdRazGridAcomptes
			//
			this.cmdRazGridAcomptes.Image = EnumResources.SupprCroixRouge;
			this.cmdRazGridAcomptes.Location = new System.Drawing.Point(4, 94);
			this.cmdRazGridAcomptes.Name = "cmdRazGridAcomptes";
			this.cmdRazGridAcomptes.Size = new System.Drawing.Size(19, 19);
			this.cmdRazGridAcomptes.TabIndex = 4;
			this.cmdRazGridAcomptes.UseVisualStyleBackColor = true;
			//
			//cmdExportExcelGridAcomptes
			//
			this.cmdExportExcelGridAcomptes.Image = EnumResources.ExcelSmall;
			this.cmdExportExcelGridAcomptes.Location = new System.Drawing.Point(4, 72);
			this.cmdExportExcelGridAcomptes.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdExportExcelGridAcomptes.Name = "cmdExportExcelGridAcomptes";
			this.cmdExportExcelGridAcomptes.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdExportExcelGridAcomptes.Size = new System.Drawing.Size(19, 19);
			this.cmdExportExcelGridAcomptes.TabIndex = 3;
			this.cmdExportExcelGridAcomptes.UseVisualStyleBackColor = true;
			//
			//cmdReafficherGridAcomptes
			//
			this.cmdReafficherGridAcomptes.Image = EnumResources.ReinialiserCalendar;
			this.cmdReafficherGridAcomptes.Location = new System.Drawing.Point(4, 50);
			this.cmdReafficherGridAcomptes.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdReafficherGridAcomptes.Name = "cmdReafficherGridAcomptes";
			this.cmdReafficherGridAcomptes.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdReafficherGridAcomptes.Size = new System.Drawing.Size(19, 19);
			this.cmdReafficherGridAcomptes.TabIndex = 2;
			this.cmdReafficherGridAcomptes.UseVisualStyleBackColor = true;
			//
			//cmdDelOneLineGridAcompte
			//
			this.cmdDelOneLineGridAcompte.Image = EnumResources.Supprimer;
			this.cmdDelOneLineGridAcompte.Location = new System.Drawing.Point(4, 28);
			this.cmdDelOneLineGridAcompte.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdDelOneLineGridAcompte.Name = "cmdDelOneLineGridAcompte";
			this.cmdDelOneLineGridAcompte.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdDelOneLineGridAcompte.Size = new System.Drawing.Size(19, 19);
			this.cmdDelOneLineGridAcompte.TabIndex = 1;
			this.cmdDelOneLineGridAcompte.UseVisualStyleBackColor = true;
			//
			//cmdAddOneLineGridAcompte
			//
			this.cmdAddOneLineGridAcompte.Image = EnumResources.Ajouter;
			this.cmdAddOneLineGridAcompte.Location = new System.Drawing.Point(4, 6);
			this.cmdAddOneLineGridAcompte.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.cmdAddOneLineGridAcompte.Name = "cmdAddOneLineGridAcompte";
			this.cmdAddOneLineGridAcompte.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAddOneLineGridAcompte.Size = new System.Drawing.Size(19, 19);
			this.cmdAddOneLineGridAcompte.TabIndex = 0;
			this.cmdAddOneLineGridAcompte.UseVisualStyleBackColor = true;
			//
			//panelCompteurAcomptes
			//
			this.panelCompteurAcomptes.Controls.Add(this.lblLstAcomptesMontantDeduit);
			this.panelCompteurAcomptes.Controls.Add(this.Label19);
			this.panelCompteurAcomptes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCompteurAcomptes.Location = new System.Drawing.Point(0, 270);
			this.panelCompteurAcomptes.Name = "panelCompteurAcomptes";
			this.panelCompteurAcomptes.Size = new System.Drawing.Size(960, 31);
			this.panelCompteurAcomptes.TabIndex = 5;
			//
			//lblLstAcomptesMontantDeduit
			//
			this.lblLstAcomptesMontantDeduit.AutoSize = true;
			this.lblLstAcomptesMontantDeduit.Location = new System.Drawing.Point(438, 9);
			this.lblLstAcomptesMontantDeduit.Name = "lblLstAcomptesMontantDeduit";
			this.lblLstAcomptesMontantDeduit.Size = new System.Drawing.Size(34, 13);
			this.lblLstAcomptesMontantDeduit.TabIndex = 3;
			this.lblLstAcomptesMontantDeduit.Text = "00,00";
			//
			//Label19
			//
			this.Label19.AutoSize = true;
			this.Label19.Location = new System.Drawing.Point(278, 9);
			this.Label19.Name = "Label19";
			this.Label19.Size = new System.Drawing.Size(128, 13);
			this.Label19.TabIndex = 2;
			this.Label19.Text = "Montant acompte déduit :";
			//
			//TxtAcompteMontantEnDeviseEtrangere
			//
			this.TxtAcompteMontantEnDeviseEtrangere.Location = new System.Drawing.Point(277, 91);
			this.TxtAcompteMontantEnDeviseEtrangere.Name = "TxtAcompteMontantEnDeviseEtrangere";
			this.TxtAcompteMontantEnDeviseEtrangere.ReadOnly = true;
			this.TxtAcompteMontantEnDeviseEtrangere.Size = new System.Drawing.Size(93, 20);
			this.TxtAcompteMontantEnDeviseEtrangere.TabIndex = 6;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(21, 94);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new System.Drawing.Size(235, 13);
			this.Label2.TabIndex = 5;
			this.Label2.Text = "Montant de l\'acompte versé en devise étrangère";
			//
			//FrmFactureModif01
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(974, 703);
			this.Controls.Add(this.SplitContainer1);
			this.Controls.Add(this.MenuStrip1);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "FrmFactureModif01";
			this.Text = "Edition de la facture";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.panelButtonsIcones.ResumeLayout(false);
			this.MenuStrip1.ResumeLayout(false);
			this.MenuStrip1.PerformLayout();
			this.TabControlAttribDatasGen.ResumeLayout(false);
			this.TabPageAttribDetailLettMiss.ResumeLayout(false);
			this.TabPageAttribDetailLettMiss.PerformLayout();
			this.TabPageAttribReglement.ResumeLayout(false);
			this.TabPageAttribReglement.PerformLayout();
			this.panelJourFactModeDelaiReglt.ResumeLayout(false);
			this.PanelDateReglement.ResumeLayout(false);
			this.PanelDateReglement.PerformLayout();
			this.grpImpressionFactures.ResumeLayout(false);
			this.grpImpressionFactures.PerformLayout();
			this.TabPageAttribEcheancier.ResumeLayout(false);
			this.PanelEcheancier.ResumeLayout(false);
			this.PanelEcheancier.PerformLayout();
			this.tabPageAttribLibelles.ResumeLayout(false);
			this.tabPageAttribLibelles.PerformLayout();
			this.tabPageAttribControleErr.ResumeLayout(false);
			this.tabPageAttribControleErr.PerformLayout();
			this.TabPageAttribReferences.ResumeLayout(false);
			this.TabPageAttribReferences.PerformLayout();
			this.tabPageAttribAcompte.ResumeLayout(false);
			this.tabPageAttribAcompte.PerformLayout();
			this.tabPageAttribPrelevement.ResumeLayout(false);
			this.tabPageAttribPrelevement.PerformLayout();
			this.tabPageAttribCalculEnDevise.ResumeLayout(false);
			this.tabPageAttribCalculEnDevise.PerformLayout();
			this.SplitContainer1.Panel1.ResumeLayout(false);
			this.SplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.SplitContainer1).EndInit();
			this.SplitContainer1.ResumeLayout(false);
			this.TabControlGrids.ResumeLayout(false);
			this.TabPageGridLignesFacture.ResumeLayout(false);
			this.panelButtonDatasLignesFacture.ResumeLayout(false);
			this.panelCompteurLignesFactures.ResumeLayout(false);
			this.panelCompteurLignesFactures.PerformLayout();
			this.TabPageGridEcheances.ResumeLayout(false);
			this.panelButtonDatasEcheancier.ResumeLayout(false);
			this.panelCompteurEcheancier.ResumeLayout(false);
			this.panelCompteurEcheancier.PerformLayout();
			this.tabPageGridAnnexes.ResumeLayout(false);
			this.panelButtonDatasAnnexes.ResumeLayout(false);
			this.panelCompteurAnnexes.ResumeLayout(false);
			this.panelCompteurAnnexes.PerformLayout();
			this.TabPageGridAcomptes.ResumeLayout(false);
			this.PanelOfPanelsAcomptes.ResumeLayout(false);
			this.panelButtonDatasAcomptes.ResumeLayout(false);
			this.panelCompteurAcomptes.ResumeLayout(false);
			this.panelCompteurAcomptes.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
