using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CalneLia.BillingCore;

namespace BillingDAO.Forms
{
	public partial class FrmParamEditionFactures01 : System.Windows.Forms.Form
	{

		// **************************************************
		// Paramètres pour les modèles de groupe
        System.Windows.Forms.TreeView trvGroupesModele;
        /// <summary>
        /// The three template combos use DropDownList, so only a template already in the list can
        /// be chosen, never free text.
        /// </summary>
        System.Windows.Forms.ComboBox dbcModeleFactureImpFactDocPrincipGroupe;
        System.Windows.Forms.ComboBox dbcModeleFactureImpFactEcheancierGroupe;
        System.Windows.Forms.ComboBox dbcModeleFactureImpFactAnnexeGroupe;
        System.Windows.Forms.Label lblModeleFactureImpFactDocPrincipGroupe;

        System.Windows.Forms.Label lblModeleFactureImpFactEcheancierGroupe;

        System.Windows.Forms.Label lblModeleFactureImpFactAnnexeGroupe;
        GroupBox grpModeleGroupeChoixModeles;
        SplitContainer splitContainerModeles;
        GroupBox grpModeleGroupeChoixImage;
        /// <summary>
        /// The label beside this box says the image file is stored in the SQL database.
        /// </summary>
        PictureBox pictureBoxImageFactureModGroupe;
        System.Windows.Forms.Label lblFileImageModeleGroupe;
        TextBox txtFileNameFactureImageModGroupe;
        Button cmdEmplacementFileFactureImageModGroupe;
        Button cmdSupprFileFactureImageModGroupe;
        /// <summary>
        /// Disabled and multiline, so this box only shows help text and takes no input.
        /// </summary>
        private System.Windows.Forms.TextBox TxtAideChoixPaysEntite;
        private System.Windows.Forms.TextBox txtDescrChoixPays;
        private System.Windows.Forms.GroupBox grpChoixPaysFacturationEntite;
        /// <summary>
        /// All eight country buttons start disabled and share one group box, so at most one can be
        /// checked, and none can be picked until code enables them.
        /// </summary>
        internal System.Windows.Forms.RadioButton optCodePaysAutre;
        internal System.Windows.Forms.RadioButton optCodePaysLocalisationGE;
        internal System.Windows.Forms.RadioButton optZoneGeographiqueFrancCFA_BEAC;
        internal System.Windows.Forms.RadioButton optZoneGeographiqueFrancCFP;
        internal System.Windows.Forms.RadioButton optZoneGeographiqueFrancCFA_BCEAO;
        internal System.Windows.Forms.RadioButton optCodePaysFrance;
        internal System.Windows.Forms.RadioButton optCodePaysMaroc;
        internal System.Windows.Forms.RadioButton optCodePaysNouvelleCaledonie;
        private System.Windows.Forms.GroupBox grpChoixPaysEntitesFacturation;
        private System.Windows.Forms.GroupBox grpChoixMoteurImprFactGenerPDF;
        internal System.Windows.Forms.Label lblGenerFichierPDF;
        internal System.Windows.Forms.GroupBox grpChoixGenerPDF;
        /// <summary>
        /// The PDF engine buttons sit in their own group box, apart from the print engine buttons,
        /// so PDF output and printing each keep their own choice.
        /// </summary>
        internal System.Windows.Forms.RadioButton optGenerPDF_Modelisation;
        internal System.Windows.Forms.RadioButton optGenerPDF_PS;
        internal System.Windows.Forms.GroupBox grpImprLibelleLigFact;
        internal System.Windows.Forms.Label Label19;
        /// <summary>
        /// MaxLength is 0, so the box does not limit how many characters are typed; the number
        /// entered is not checked here.
        /// </summary>
        internal System.Windows.Forms.TextBox txtImprFactLenghtMaxiLigneFacture;
        internal System.Windows.Forms.GroupBox grpImpressionFactures;
        internal System.Windows.Forms.RadioButton optImprFactChoix;
        internal System.Windows.Forms.RadioButton optImprFactMod;
        internal System.Windows.Forms.RadioButton optImprFactPS;
        // **************************************************

        private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(BillingDAO.Forms.FrmParamEditionFactures01));
			this.TabControl1456 = new System.Windows.Forms.TabControl();
			tabPagePaysMode = new System.Windows.Forms.TabPage();
			this.grpImprLibelleLigFact = new System.Windows.Forms.GroupBox();
			this.Label19 = new System.Windows.Forms.Label();
			this.txtImprFactLenghtMaxiLigneFacture = new System.Windows.Forms.TextBox();
			this.grpChoixMoteurImprFactGenerPDF = new System.Windows.Forms.GroupBox();
			this.lblGenerFichierPDF = new System.Windows.Forms.Label();
			this.grpChoixGenerPDF = new System.Windows.Forms.GroupBox();
			this.optGenerPDF_Modelisation = new System.Windows.Forms.RadioButton();
			this.optGenerPDF_PS = new System.Windows.Forms.RadioButton();
			this.grpImpressionFactures = new System.Windows.Forms.GroupBox();
			this.optImprFactChoix = new System.Windows.Forms.RadioButton();
			this.optImprFactMod = new System.Windows.Forms.RadioButton();
			this.optImprFactPS = new System.Windows.Forms.RadioButton();
			this.grpChoixPaysEntitesFacturation = new System.Windows.Forms.GroupBox();
			this.TxtAideChoixPaysEntite = new System.Windows.Forms.TextBox();
			this.txtDescrChoixPays = new System.Windows.Forms.TextBox();
			this.grpChoixPaysFacturationEntite = new System.Windows.Forms.GroupBox();
			this.optCodePaysAutre = new System.Windows.Forms.RadioButton();
			this.optCodePaysLocalisationGE = new System.Windows.Forms.RadioButton();
			this.optZoneGeographiqueFrancCFA_BEAC = new System.Windows.Forms.RadioButton();
			this.optZoneGeographiqueFrancCFP = new System.Windows.Forms.RadioButton();
			this.optZoneGeographiqueFrancCFA_BCEAO = new System.Windows.Forms.RadioButton();
			this.optCodePaysFrance = new System.Windows.Forms.RadioButton();
			this.optCodePaysMaroc = new System.Windows.Forms.RadioButton();
			this.optCodePaysNouvelleCaledonie = new System.Windows.Forms.RadioButton();
			tabPageModelesGroupes = new System.Windows.Forms.TabPage();
			this.splitContainerModeles = new System.Windows.Forms.SplitContainer();
			this.trvGroupesModele = new System.Windows.Forms.TreeView();
			this.grpModeleGroupeChoixImage = new System.Windows.Forms.GroupBox();
			this.cmdSupprFileFactureImageModGroupe = new System.Windows.Forms.Button();
			this.pictureBoxImageFactureModGroupe = new System.Windows.Forms.PictureBox();
			this.lblFileImageModeleGroupe = new System.Windows.Forms.Label();
			this.txtFileNameFactureImageModGroupe = new System.Windows.Forms.TextBox();
			this.cmdEmplacementFileFactureImageModGroupe = new System.Windows.Forms.Button();
			this.grpModeleGroupeChoixModeles = new System.Windows.Forms.GroupBox();
			this.lblModeleFactureImpFactAnnexeGroupe = new System.Windows.Forms.Label();
			this.dbcModeleFactureImpFactAnnexeGroupe = new System.Windows.Forms.ComboBox();
			this.lblModeleFactureImpFactEcheancierGroupe = new System.Windows.Forms.Label();
			this.dbcModeleFactureImpFactEcheancierGroupe = new System.Windows.Forms.ComboBox();
			this.lblModeleFactureImpFactDocPrincipGroupe = new System.Windows.Forms.Label();
			this.dbcModeleFactureImpFactDocPrincipGroupe = new System.Windows.Forms.ComboBox();
			tabPageModifModeles = new System.Windows.Forms.TabPage();
			this.grpDescrFilesXmlForModelisation = new System.Windows.Forms.GroupBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.txtPathForFilesXmlDescription = new System.Windows.Forms.TextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.cmdGenererDescrModeleXml = new System.Windows.Forms.Button();
			this.grpModelisationModifModele = new System.Windows.Forms.GroupBox();
			this.lblModelisationFactureModeleGroupe = new System.Windows.Forms.Label();
			this.lblModeleFactureForModification = new System.Windows.Forms.Label();
			this.dbcModeleFactureForModification = new System.Windows.Forms.ComboBox();
			this.cmdOuvrirDesignerModel = new System.Windows.Forms.Button();
			this.Label4 = new System.Windows.Forms.Label();
			this.dbcListeFactures = new System.Windows.Forms.ComboBox();
			this.Label3 = new System.Windows.Forms.Label();
			TabPageNumFact = new System.Windows.Forms.TabPage();
			this.label26 = new System.Windows.Forms.Label();
			this.GrpDonneesNumPerso = new System.Windows.Forms.GroupBox();
			this.TabCtrlNuPer = new System.Windows.Forms.TabControl();
			TabPageNuPerParamNumAnnee = new System.Windows.Forms.TabPage();
			this.ChkNuPerAffAllYears = new System.Windows.Forms.CheckBox();
			this.label25 = new System.Windows.Forms.Label();
			this.PanelDtgNuPerCompteurAnnee = new System.Windows.Forms.Panel();
			this.label18 = new System.Windows.Forms.Label();
			this.TxtNuPerAnneePos6A = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.TxtNuPerAnneePos5A = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.TxtNuPerAnneePos4A = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.TxtNuPerAnneePos3A = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.TxtNuPerAnneePos2A = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.TxtNuPerAnneePos1A = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			TabPageNuPerParamNumMois = new System.Windows.Forms.TabPage();
			this.ChkNuPerAffAllMonths = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.PanelDtgNuPerCompteurMois = new System.Windows.Forms.Panel();
			this.label16 = new System.Windows.Forms.Label();
			this.TxtNuPerMoisPos7M = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.TxtNuPerMoisPos6M = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.TxtNuPerMoisPos5M = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.TxtNuPerMoisPos4M = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.TxtNuPerMoisPos3M = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.TxtNuPerMoisPos2M = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.TxtNuPerMoisPos1M = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.GrpNuPerParamGeneraux = new System.Windows.Forms.GroupBox();
			this.GrpNuPerNumerotationParMoisAnnee = new System.Windows.Forms.GroupBox();
			this.OptNuPerNumerotationParMois = new System.Windows.Forms.RadioButton();
			this.OptNuPerNumerotationParAnnee = new System.Windows.Forms.RadioButton();
			this.ChkNuPerObligationLegaleRespectee = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.TxtNuPerMoisChev = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.TxtNuPerNombreCaracteres = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.TxtNuPerPrefixe = new System.Windows.Forms.TextBox();
			this.GrpNuPerFormatAnnee = new System.Windows.Forms.GroupBox();
			this.OptNuPerFormatAnneeAAAA = new System.Windows.Forms.RadioButton();
			this.OptNuPerFormatAnneeAA = new System.Windows.Forms.RadioButton();
			this.GrpChoixTypeNumerotation = new System.Windows.Forms.GroupBox();
			this.OptNumFactPersonnalisee = new System.Windows.Forms.RadioButton();
			this.OptNumFactStandard = new System.Windows.Forms.RadioButton();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.cmdQuitter = new System.Windows.Forms.Button();
			this.CmdAideChkNuPerObligationLegaleRespectee = new System.Windows.Forms.Button();
			this.TabControl1456.SuspendLayout();
			tabPagePaysMode.SuspendLayout();
			this.grpImprLibelleLigFact.SuspendLayout();
			this.grpChoixMoteurImprFactGenerPDF.SuspendLayout();
			this.grpChoixGenerPDF.SuspendLayout();
			this.grpImpressionFactures.SuspendLayout();
			this.grpChoixPaysEntitesFacturation.SuspendLayout();
			this.grpChoixPaysFacturationEntite.SuspendLayout();
			tabPageModelesGroupes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerModeles)).BeginInit();
			this.splitContainerModeles.Panel1.SuspendLayout();
			this.splitContainerModeles.Panel2.SuspendLayout();
			this.splitContainerModeles.SuspendLayout();
			this.grpModeleGroupeChoixImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageFactureModGroupe)).BeginInit();
			this.grpModeleGroupeChoixModeles.SuspendLayout();
			tabPageModifModeles.SuspendLayout();
			this.grpDescrFilesXmlForModelisation.SuspendLayout();
			this.grpModelisationModifModele.SuspendLayout();
			TabPageNumFact.SuspendLayout();
			this.GrpDonneesNumPerso.SuspendLayout();
			this.TabCtrlNuPer.SuspendLayout();
			TabPageNuPerParamNumAnnee.SuspendLayout();
			TabPageNuPerParamNumMois.SuspendLayout();
			this.GrpNuPerParamGeneraux.SuspendLayout();
			this.GrpNuPerNumerotationParMoisAnnee.SuspendLayout();
			this.GrpNuPerFormatAnnee.SuspendLayout();
			this.GrpChoixTypeNumerotation.SuspendLayout();
			this.Panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl1456
			// 
			this.TabControl1456.Controls.Add(tabPagePaysMode);
			this.TabControl1456.Controls.Add(tabPageModelesGroupes);
			this.TabControl1456.Controls.Add(tabPageModifModeles);
			this.TabControl1456.Controls.Add(TabPageNumFact);
			this.TabControl1456.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl1456.Location = new System.Drawing.Point(0, 0);
			this.TabControl1456.Name = "TabControl1456";
			this.TabControl1456.SelectedIndex = 0;
			this.TabControl1456.Size = new System.Drawing.Size(950, 519);
			this.TabControl1456.TabIndex = 0;
			// 
			// tabPagePaysMode
			// 
			tabPagePaysMode.Controls.Add(this.grpImprLibelleLigFact);
			tabPagePaysMode.Controls.Add(this.grpChoixMoteurImprFactGenerPDF);
			tabPagePaysMode.Controls.Add(this.grpChoixPaysEntitesFacturation);
			tabPagePaysMode.Location = new System.Drawing.Point(4, 22);
			tabPagePaysMode.Name = "tabPagePaysMode";
			tabPagePaysMode.Padding = new System.Windows.Forms.Padding(3);
			tabPagePaysMode.Size = new System.Drawing.Size(942, 493);
			tabPagePaysMode.TabIndex = 0;
			tabPagePaysMode.Text = "Pays / mode";
			tabPagePaysMode.UseVisualStyleBackColor = true;
			// 
			// grpImprLibelleLigFact
			// 
			this.grpImprLibelleLigFact.Controls.Add(this.Label19);
			this.grpImprLibelleLigFact.Controls.Add(this.txtImprFactLenghtMaxiLigneFacture);
			this.grpImprLibelleLigFact.Location = new System.Drawing.Point(14, 384);
			this.grpImprLibelleLigFact.Name = "grpImprLibelleLigFact";
			this.grpImprLibelleLigFact.Size = new System.Drawing.Size(916, 55);
			this.grpImprLibelleLigFact.TabIndex = 2;
			this.grpImprLibelleLigFact.TabStop = false;
			this.grpImprLibelleLigFact.Text = "Etat Sage Production Experts standard : impression du libellé de la ligne de fac" + "ture";
			// 
			// Label19
			// 
			this.Label19.AutoSize = true;
			this.Label19.Location = new System.Drawing.Point(15, 25);
			this.Label19.Name = "Label19";
			this.Label19.Size = new System.Drawing.Size(158, 13);
			this.Label19.TabIndex = 0;
			this.Label19.Text = "Nombre de caractères maximum";
			// 
			// txtImprFactLenghtMaxiLigneFacture
			// 
			this.txtImprFactLenghtMaxiLigneFacture.AcceptsReturn = true;
			this.txtImprFactLenghtMaxiLigneFacture.BackColor = System.Drawing.SystemColors.Window;
			this.txtImprFactLenghtMaxiLigneFacture.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtImprFactLenghtMaxiLigneFacture.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtImprFactLenghtMaxiLigneFacture.Location = new System.Drawing.Point(268, 22);
			this.txtImprFactLenghtMaxiLigneFacture.MaxLength = 0;
			this.txtImprFactLenghtMaxiLigneFacture.Name = "txtImprFactLenghtMaxiLigneFacture";
			this.txtImprFactLenghtMaxiLigneFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtImprFactLenghtMaxiLigneFacture.Size = new System.Drawing.Size(69, 20);
			this.txtImprFactLenghtMaxiLigneFacture.TabIndex = 1;
			// 
			// grpChoixMoteurImprFactGenerPDF
			// 
			this.grpChoixMoteurImprFactGenerPDF.Controls.Add(this.lblGenerFichierPDF);
			this.grpChoixMoteurImprFactGenerPDF.Controls.Add(this.grpChoixGenerPDF);
			this.grpChoixMoteurImprFactGenerPDF.Controls.Add(this.grpImpressionFactures);
			this.grpChoixMoteurImprFactGenerPDF.Location = new System.Drawing.Point(14, 245);
			this.grpChoixMoteurImprFactGenerPDF.Name = "grpChoixMoteurImprFactGenerPDF";
			this.grpChoixMoteurImprFactGenerPDF.Size = new System.Drawing.Size(916, 132);
			this.grpChoixMoteurImprFactGenerPDF.TabIndex = 1;
			this.grpChoixMoteurImprFactGenerPDF.TabStop = false;
			this.grpChoixMoteurImprFactGenerPDF.Text = "Choix du moteur d\'impression : pour toutes les entités de facturation";
			// 
			// lblGenerFichierPDF
			// 
			this.lblGenerFichierPDF.AutoSize = true;
			this.lblGenerFichierPDF.Location = new System.Drawing.Point(301, 96);
			this.lblGenerFichierPDF.Name = "lblGenerFichierPDF";
			this.lblGenerFichierPDF.Size = new System.Drawing.Size(290, 26);
			this.lblGenerFichierPDF.TabIndex = 2;
			this.lblGenerFichierPDF.Text = "(*) Lors de la numérotation des factures." + Constants.vbCrLf + "Cela s\'applique éga" + "lement pour l\'envoi des factures par mail.";
			// 
			// grpChoixGenerPDF
			// 
			this.grpChoixGenerPDF.Controls.Add(this.optGenerPDF_Modelisation);
			this.grpChoixGenerPDF.Controls.Add(this.optGenerPDF_PS);
			this.grpChoixGenerPDF.Location = new System.Drawing.Point(298, 22);
			this.grpChoixGenerPDF.Name = "grpChoixGenerPDF";
			this.grpChoixGenerPDF.Size = new System.Drawing.Size(266, 69);
			this.grpChoixGenerPDF.TabIndex = 1;
			this.grpChoixGenerPDF.TabStop = false;
			this.grpChoixGenerPDF.Text = "Génération des fichiers PDF des factures (*)";
			// 
			// optGenerPDF_Modelisation
			// 
			this.optGenerPDF_Modelisation.AutoSize = true;
			this.optGenerPDF_Modelisation.Location = new System.Drawing.Point(11, 42);
			this.optGenerPDF_Modelisation.Name = "optGenerPDF_Modelisation";
			this.optGenerPDF_Modelisation.Size = new System.Drawing.Size(146, 17);
			this.optGenerPDF_Modelisation.TabIndex = 1;
			this.optGenerPDF_Modelisation.TabStop = true;
			this.optGenerPDF_Modelisation.Text = "Modélisation de la facture";
			this.optGenerPDF_Modelisation.UseVisualStyleBackColor = true;
			// 
			// optGenerPDF_PS
			// 
			this.optGenerPDF_PS.AutoSize = true;
			this.optGenerPDF_PS.Location = new System.Drawing.Point(11, 19);
			this.optGenerPDF_PS.Name = "optGenerPDF_PS";
			this.optGenerPDF_PS.Size = new System.Drawing.Size(208, 17);
			this.optGenerPDF_PS.TabIndex = 0;
			this.optGenerPDF_PS.TabStop = true;
			this.optGenerPDF_PS.Text = "Etat Sage Production Experts standard";
			this.optGenerPDF_PS.UseVisualStyleBackColor = true;
			// 
			// grpImpressionFactures
			// 
			this.grpImpressionFactures.Controls.Add(this.optImprFactChoix);
			this.grpImpressionFactures.Controls.Add(this.optImprFactMod);
			this.grpImpressionFactures.Controls.Add(this.optImprFactPS);
			this.grpImpressionFactures.Location = new System.Drawing.Point(10, 22);
			this.grpImpressionFactures.Name = "grpImpressionFactures";
			this.grpImpressionFactures.Size = new System.Drawing.Size(259, 93);
			this.grpImpressionFactures.TabIndex = 0;
			this.grpImpressionFactures.TabStop = false;
			this.grpImpressionFactures.Text = "Impression des factures";
			// 
			// optImprFactChoix
			// 
			this.optImprFactChoix.AutoSize = true;
			this.optImprFactChoix.Location = new System.Drawing.Point(11, 65);
			this.optImprFactChoix.Name = "optImprFactChoix";
			this.optImprFactChoix.Size = new System.Drawing.Size(133, 17);
			this.optImprFactChoix.TabIndex = 2;
			this.optImprFactChoix.TabStop = true;
			this.optImprFactChoix.Text = "Choisir le type de sortie";
			this.optImprFactChoix.UseVisualStyleBackColor = true;
			// 
			// optImprFactMod
			// 
			this.optImprFactMod.AutoSize = true;
			this.optImprFactMod.Location = new System.Drawing.Point(11, 42);
			this.optImprFactMod.Name = "optImprFactMod";
			this.optImprFactMod.Size = new System.Drawing.Size(146, 17);
			this.optImprFactMod.TabIndex = 1;
			this.optImprFactMod.TabStop = true;
			this.optImprFactMod.Text = "Modélisation de la facture";
			this.optImprFactMod.UseVisualStyleBackColor = true;
			// 
			// optImprFactPS
			// 
			this.optImprFactPS.AutoSize = true;
			this.optImprFactPS.Location = new System.Drawing.Point(11, 19);
			this.optImprFactPS.Name = "optImprFactPS";
			this.optImprFactPS.Size = new System.Drawing.Size(208, 17);
			this.optImprFactPS.TabIndex = 0;
			this.optImprFactPS.TabStop = true;
			this.optImprFactPS.Text = "Etat Sage Production Experts standard";
			this.optImprFactPS.UseVisualStyleBackColor = true;
			// 
			// grpChoixPaysEntitesFacturation
			// 
			this.grpChoixPaysEntitesFacturation.Controls.Add(this.TxtAideChoixPaysEntite);
			this.grpChoixPaysEntitesFacturation.Controls.Add(this.txtDescrChoixPays);
			this.grpChoixPaysEntitesFacturation.Controls.Add(this.grpChoixPaysFacturationEntite);
			this.grpChoixPaysEntitesFacturation.Location = new System.Drawing.Point(11, 18);
			this.grpChoixPaysEntitesFacturation.Name = "grpChoixPaysEntitesFacturation";
			this.grpChoixPaysEntitesFacturation.Size = new System.Drawing.Size(919, 221);
			this.grpChoixPaysEntitesFacturation.TabIndex = 0;
			this.grpChoixPaysEntitesFacturation.TabStop = false;
			this.grpChoixPaysEntitesFacturation.Text = "Applicable à l\'entité de facturation courante";
			// 
			// TxtAideChoixPaysEntite
			// 
			this.TxtAideChoixPaysEntite.BackColor = System.Drawing.SystemColors.Control;
			this.TxtAideChoixPaysEntite.Enabled = false;
			this.TxtAideChoixPaysEntite.Location = new System.Drawing.Point(326, 157);
			this.TxtAideChoixPaysEntite.Multiline = true;
			this.TxtAideChoixPaysEntite.Name = "TxtAideChoixPaysEntite";
			this.TxtAideChoixPaysEntite.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.TxtAideChoixPaysEntite.Size = new System.Drawing.Size(580, 58);
			this.TxtAideChoixPaysEntite.TabIndex = 2;
			// 
			// txtDescrChoixPays
			// 
			this.txtDescrChoixPays.Location = new System.Drawing.Point(326, 26);
			this.txtDescrChoixPays.Multiline = true;
			this.txtDescrChoixPays.Name = "txtDescrChoixPays";
			this.txtDescrChoixPays.ReadOnly = true;
			this.txtDescrChoixPays.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescrChoixPays.Size = new System.Drawing.Size(580, 125);
			this.txtDescrChoixPays.TabIndex = 1;
			// 
			// grpChoixPaysFacturationEntite
			// 
			this.grpChoixPaysFacturationEntite.Controls.Add(this.optCodePaysAutre);
			this.grpChoixPaysFacturationEntite.Controls.Add(this.optCodePaysLocalisationGE);
			this.grpChoixPaysFacturationEntite.Controls.Add(this.optZoneGeographiqueFrancCFA_BEAC);
			this.grpChoixPaysFacturationEntite.Controls.Add(this.optZoneGeographiqueFrancCFP);
			this.grpChoixPaysFacturationEntite.Controls.Add(this.optZoneGeographiqueFrancCFA_BCEAO);
			this.grpChoixPaysFacturationEntite.Controls.Add(this.optCodePaysFrance);
			this.grpChoixPaysFacturationEntite.Controls.Add(this.optCodePaysMaroc);
			this.grpChoixPaysFacturationEntite.Controls.Add(this.optCodePaysNouvelleCaledonie);
			this.grpChoixPaysFacturationEntite.Location = new System.Drawing.Point(11, 19);
			this.grpChoixPaysFacturationEntite.Name = "grpChoixPaysFacturationEntite";
			this.grpChoixPaysFacturationEntite.Size = new System.Drawing.Size(309, 196);
			this.grpChoixPaysFacturationEntite.TabIndex = 0;
			this.grpChoixPaysFacturationEntite.TabStop = false;
			this.grpChoixPaysFacturationEntite.Text = "Spécifications pour l\'impression des factures";
			// 
			// optCodePaysAutre
			// 
			this.optCodePaysAutre.AutoSize = true;
			this.optCodePaysAutre.Enabled = false;
			this.optCodePaysAutre.Location = new System.Drawing.Point(11, 172);
			this.optCodePaysAutre.Name = "optCodePaysAutre";
			this.optCodePaysAutre.Size = new System.Drawing.Size(75, 17);
			this.optCodePaysAutre.TabIndex = 7;
			this.optCodePaysAutre.TabStop = true;
			this.optCodePaysAutre.Text = "Autre pays";
			this.optCodePaysAutre.UseVisualStyleBackColor = true;
			// 
			// optCodePaysLocalisationGE
			// 
			this.optCodePaysLocalisationGE.AutoSize = true;
			this.optCodePaysLocalisationGE.Enabled = false;
			this.optCodePaysLocalisationGE.Location = new System.Drawing.Point(11, 151);
			this.optCodePaysLocalisationGE.Name = "optCodePaysLocalisationGE";
			this.optCodePaysLocalisationGE.Size = new System.Drawing.Size(267, 17);
			this.optCodePaysLocalisationGE.TabIndex = 6;
			this.optCodePaysLocalisationGE.TabStop = true;
			this.optCodePaysLocalisationGE.Text = "Pays défini via la localisation de Génération Experts";
			this.optCodePaysLocalisationGE.UseVisualStyleBackColor = true;
			// 
			// optZoneGeographiqueFrancCFA_BEAC
			// 
			this.optZoneGeographiqueFrancCFA_BEAC.AutoSize = true;
			this.optZoneGeographiqueFrancCFA_BEAC.Enabled = false;
			this.optZoneGeographiqueFrancCFA_BEAC.Location = new System.Drawing.Point(11, 107);
			this.optZoneGeographiqueFrancCFA_BEAC.Name = "optZoneGeographiqueFrancCFA_BEAC";
			this.optZoneGeographiqueFrancCFA_BEAC.Size = new System.Drawing.Size(195, 17);
			this.optZoneGeographiqueFrancCFA_BEAC.TabIndex = 4;
			this.optZoneGeographiqueFrancCFA_BEAC.TabStop = true;
			this.optZoneGeographiqueFrancCFA_BEAC.Text = "Afrique centrale (Franc CFA - BEAC)";
			this.optZoneGeographiqueFrancCFA_BEAC.UseVisualStyleBackColor = true;
			// 
			// optZoneGeographiqueFrancCFP
			// 
			this.optZoneGeographiqueFrancCFP.AutoSize = true;
			this.optZoneGeographiqueFrancCFP.Enabled = false;
			this.optZoneGeographiqueFrancCFP.Location = new System.Drawing.Point(11, 129);
			this.optZoneGeographiqueFrancCFP.Name = "optZoneGeographiqueFrancCFP";
			this.optZoneGeographiqueFrancCFP.Size = new System.Drawing.Size(186, 17);
			this.optZoneGeographiqueFrancCFP.TabIndex = 5;
			this.optZoneGeographiqueFrancCFP.TabStop = true;
			this.optZoneGeographiqueFrancCFP.Text = "Zone Franc Pacifique (Franc CFP)";
			this.optZoneGeographiqueFrancCFP.UseVisualStyleBackColor = true;
			// 
			// optZoneGeographiqueFrancCFA_BCEAO
			// 
			this.optZoneGeographiqueFrancCFA_BCEAO.AutoSize = true;
			this.optZoneGeographiqueFrancCFA_BCEAO.Enabled = false;
			this.optZoneGeographiqueFrancCFA_BCEAO.Location = new System.Drawing.Point(11, 85);
			this.optZoneGeographiqueFrancCFA_BCEAO.Name = "optZoneGeographiqueFrancCFA_BCEAO";
			this.optZoneGeographiqueFrancCFA_BCEAO.Size = new System.Drawing.Size(212, 17);
			this.optZoneGeographiqueFrancCFA_BCEAO.TabIndex = 3;
			this.optZoneGeographiqueFrancCFA_BCEAO.TabStop = true;
			this.optZoneGeographiqueFrancCFA_BCEAO.Text = "Afrique de l\'Ouest (Franc CFA - BCEAO)";
			this.optZoneGeographiqueFrancCFA_BCEAO.UseVisualStyleBackColor = true;
			// 
			// optCodePaysFrance
			// 
			this.optCodePaysFrance.AutoSize = true;
			this.optCodePaysFrance.Enabled = false;
			this.optCodePaysFrance.Location = new System.Drawing.Point(11, 63);
			this.optCodePaysFrance.Name = "optCodePaysFrance";
			this.optCodePaysFrance.Size = new System.Drawing.Size(58, 17);
			this.optCodePaysFrance.TabIndex = 2;
			this.optCodePaysFrance.TabStop = true;
			this.optCodePaysFrance.Text = "France";
			this.optCodePaysFrance.UseVisualStyleBackColor = true;
			// 
			// optCodePaysMaroc
			// 
			this.optCodePaysMaroc.AutoSize = true;
			this.optCodePaysMaroc.Enabled = false;
			this.optCodePaysMaroc.Location = new System.Drawing.Point(11, 41);
			this.optCodePaysMaroc.Name = "optCodePaysMaroc";
			this.optCodePaysMaroc.Size = new System.Drawing.Size(55, 17);
			this.optCodePaysMaroc.TabIndex = 1;
			this.optCodePaysMaroc.TabStop = true;
			this.optCodePaysMaroc.Text = "Maroc";
			this.optCodePaysMaroc.UseVisualStyleBackColor = true;
			// 
			// optCodePaysNouvelleCaledonie
			// 
			this.optCodePaysNouvelleCaledonie.AutoSize = true;
			this.optCodePaysNouvelleCaledonie.Enabled = false;
			this.optCodePaysNouvelleCaledonie.Location = new System.Drawing.Point(11, 19);
			this.optCodePaysNouvelleCaledonie.Name = "optCodePaysNouvelleCaledonie";
			this.optCodePaysNouvelleCaledonie.Size = new System.Drawing.Size(117, 17);
			this.optCodePaysNouvelleCaledonie.TabIndex = 0;
			this.optCodePaysNouvelleCaledonie.TabStop = true;
			this.optCodePaysNouvelleCaledonie.Text = "Nouvelle Calédonie";
			this.optCodePaysNouvelleCaledonie.UseVisualStyleBackColor = true;
			// 
			// tabPageModelesGroupes
			// 
			tabPageModelesGroupes.Controls.Add(this.splitContainerModeles);
			tabPageModelesGroupes.Location = new System.Drawing.Point(4, 22);
			tabPageModelesGroupes.Name = "tabPageModelesGroupes";
			tabPageModelesGroupes.Padding = new System.Windows.Forms.Padding(3);
			tabPageModelesGroupes.Size = new System.Drawing.Size(942, 493);
			tabPageModelesGroupes.TabIndex = 4;
			tabPageModelesGroupes.Text = "Choix des modèles";
			tabPageModelesGroupes.UseVisualStyleBackColor = true;
			// 
			// splitContainerModeles
			// 
			this.splitContainerModeles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerModeles.Location = new System.Drawing.Point(3, 3);
			this.splitContainerModeles.Name = "splitContainerModeles";
			// 
			// splitContainerModeles.Panel1
			// 
			this.splitContainerModeles.Panel1.Controls.Add(this.trvGroupesModele);
			// 
			// splitContainerModeles.Panel2
			// 
			this.splitContainerModeles.Panel2.Controls.Add(this.grpModeleGroupeChoixImage);
			this.splitContainerModeles.Panel2.Controls.Add(this.grpModeleGroupeChoixModeles);
			this.splitContainerModeles.Size = new System.Drawing.Size(936, 487);
			this.splitContainerModeles.SplitterDistance = 198;
			this.splitContainerModeles.TabIndex = 0;
			// 
			// trvGroupesModele
			// 
			this.trvGroupesModele.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvGroupesModele.Location = new System.Drawing.Point(0, 0);
			this.trvGroupesModele.Name = "trvGroupesModele";
			this.trvGroupesModele.Size = new System.Drawing.Size(198, 487);
			this.trvGroupesModele.TabIndex = 0;
			// 
			// grpModeleGroupeChoixImage
			// 
			this.grpModeleGroupeChoixImage.Controls.Add(this.cmdSupprFileFactureImageModGroupe);
			this.grpModeleGroupeChoixImage.Controls.Add(this.pictureBoxImageFactureModGroupe);
			this.grpModeleGroupeChoixImage.Controls.Add(this.lblFileImageModeleGroupe);
			this.grpModeleGroupeChoixImage.Controls.Add(this.txtFileNameFactureImageModGroupe);
			this.grpModeleGroupeChoixImage.Controls.Add(this.cmdEmplacementFileFactureImageModGroupe);
			this.grpModeleGroupeChoixImage.Location = new System.Drawing.Point(16, 162);
			this.grpModeleGroupeChoixImage.Name = "grpModeleGroupeChoixImage";
			this.grpModeleGroupeChoixImage.Size = new System.Drawing.Size(638, 248);
			this.grpModeleGroupeChoixImage.TabIndex = 1;
			this.grpModeleGroupeChoixImage.TabStop = false;
			this.grpModeleGroupeChoixImage.Text = "Fichier image pour le(s) modèle(s)";
			// 
			// cmdSupprFileFactureImageModGroupe
			// 
			this.cmdSupprFileFactureImageModGroupe.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSupprFileFactureImageModGroupe.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSupprFileFactureImageModGroupe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdSupprFileFactureImageModGroupe.Image = EnumResources.SupprCroixRouge;
			this.cmdSupprFileFactureImageModGroupe.Location = new System.Drawing.Point(597, 19);
			this.cmdSupprFileFactureImageModGroupe.Name = "cmdSupprFileFactureImageModGroupe";
			this.cmdSupprFileFactureImageModGroupe.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSupprFileFactureImageModGroupe.Size = new System.Drawing.Size(24, 19);
			this.cmdSupprFileFactureImageModGroupe.TabIndex = 2;
			this.cmdSupprFileFactureImageModGroupe.UseVisualStyleBackColor = false;
			// 
			// pictureBoxImageFactureModGroupe
			// 
			this.pictureBoxImageFactureModGroupe.Location = new System.Drawing.Point(310, 45);
			this.pictureBoxImageFactureModGroupe.Name = "pictureBoxImageFactureModGroupe";
			this.pictureBoxImageFactureModGroupe.Size = new System.Drawing.Size(307, 190);
			this.pictureBoxImageFactureModGroupe.TabIndex = 87;
			this.pictureBoxImageFactureModGroupe.TabStop = false;
			// 
			// lblFileImageModeleGroupe
			// 
			this.lblFileImageModeleGroupe.BackColor = System.Drawing.SystemColors.Control;
			this.lblFileImageModeleGroupe.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFileImageModeleGroupe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFileImageModeleGroupe.Location = new System.Drawing.Point(6, 73);
			this.lblFileImageModeleGroupe.Name = "lblFileImageModeleGroupe";
			this.lblFileImageModeleGroupe.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFileImageModeleGroupe.Size = new System.Drawing.Size(298, 151);
			this.lblFileImageModeleGroupe.TabIndex = 3;
			this.lblFileImageModeleGroupe.Text = "Le fichier image est stocké dans la base de données SQL.";
			// 
			// txtFileNameFactureImageModGroupe
			// 
			this.txtFileNameFactureImageModGroupe.AcceptsReturn = true;
			this.txtFileNameFactureImageModGroupe.BackColor = System.Drawing.SystemColors.Window;
			this.txtFileNameFactureImageModGroupe.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtFileNameFactureImageModGroupe.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtFileNameFactureImageModGroupe.Location = new System.Drawing.Point(11, 19);
			this.txtFileNameFactureImageModGroupe.MaxLength = 0;
			this.txtFileNameFactureImageModGroupe.Name = "txtFileNameFactureImageModGroupe";
			this.txtFileNameFactureImageModGroupe.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtFileNameFactureImageModGroupe.Size = new System.Drawing.Size(550, 20);
			this.txtFileNameFactureImageModGroupe.TabIndex = 0;
			// 
			// cmdEmplacementFileFactureImageModGroupe
			// 
			this.cmdEmplacementFileFactureImageModGroupe.BackColor = System.Drawing.SystemColors.Control;
			this.cmdEmplacementFileFactureImageModGroupe.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdEmplacementFileFactureImageModGroupe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdEmplacementFileFactureImageModGroupe.Location = new System.Drawing.Point(567, 20);
			this.cmdEmplacementFileFactureImageModGroupe.Name = "cmdEmplacementFileFactureImageModGroupe";
			this.cmdEmplacementFileFactureImageModGroupe.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdEmplacementFileFactureImageModGroupe.Size = new System.Drawing.Size(24, 19);
			this.cmdEmplacementFileFactureImageModGroupe.TabIndex = 1;
			this.cmdEmplacementFileFactureImageModGroupe.Text = "...";
			this.cmdEmplacementFileFactureImageModGroupe.UseVisualStyleBackColor = false;
			// 
			// grpModeleGroupeChoixModeles
			// 
			this.grpModeleGroupeChoixModeles.Controls.Add(this.lblModeleFactureImpFactAnnexeGroupe);
			this.grpModeleGroupeChoixModeles.Controls.Add(this.dbcModeleFactureImpFactAnnexeGroupe);
			this.grpModeleGroupeChoixModeles.Controls.Add(this.lblModeleFactureImpFactEcheancierGroupe);
			this.grpModeleGroupeChoixModeles.Controls.Add(this.dbcModeleFactureImpFactEcheancierGroupe);
			this.grpModeleGroupeChoixModeles.Controls.Add(this.lblModeleFactureImpFactDocPrincipGroupe);
			this.grpModeleGroupeChoixModeles.Controls.Add(this.dbcModeleFactureImpFactDocPrincipGroupe);
			this.grpModeleGroupeChoixModeles.Location = new System.Drawing.Point(16, 13);
			this.grpModeleGroupeChoixModeles.Name = "grpModeleGroupeChoixModeles";
			this.grpModeleGroupeChoixModeles.Size = new System.Drawing.Size(638, 115);
			this.grpModeleGroupeChoixModeles.TabIndex = 0;
			this.grpModeleGroupeChoixModeles.TabStop = false;
			this.grpModeleGroupeChoixModeles.Text = "Modélisation de la facture : choix du modèle par défaut pour l\'impression des fact" + "ures de l\'entité courante";
			// 
			// lblModeleFactureImpFactAnnexeGroupe
			// 
			this.lblModeleFactureImpFactAnnexeGroupe.AutoSize = true;
			this.lblModeleFactureImpFactAnnexeGroupe.Location = new System.Drawing.Point(21, 76);
			this.lblModeleFactureImpFactAnnexeGroupe.Name = "lblModeleFactureImpFactAnnexeGroupe";
			this.lblModeleFactureImpFactAnnexeGroupe.Size = new System.Drawing.Size(43, 13);
			this.lblModeleFactureImpFactAnnexeGroupe.TabIndex = 4;
			this.lblModeleFactureImpFactAnnexeGroupe.Text = "Annexe";
			// 
			// dbcModeleFactureImpFactAnnexeGroupe
			// 
			this.dbcModeleFactureImpFactAnnexeGroupe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcModeleFactureImpFactAnnexeGroupe.FormattingEnabled = true;
			this.dbcModeleFactureImpFactAnnexeGroupe.Location = new System.Drawing.Point(184, 73);
			this.dbcModeleFactureImpFactAnnexeGroupe.Name = "dbcModeleFactureImpFactAnnexeGroupe";
			this.dbcModeleFactureImpFactAnnexeGroupe.Size = new System.Drawing.Size(413, 21);
			this.dbcModeleFactureImpFactAnnexeGroupe.TabIndex = 5;
			// 
			// lblModeleFactureImpFactEcheancierGroupe
			// 
			this.lblModeleFactureImpFactEcheancierGroupe.AutoSize = true;
			this.lblModeleFactureImpFactEcheancierGroupe.Location = new System.Drawing.Point(21, 49);
			this.lblModeleFactureImpFactEcheancierGroupe.Name = "lblModeleFactureImpFactEcheancierGroupe";
			this.lblModeleFactureImpFactEcheancierGroupe.Size = new System.Drawing.Size(61, 13);
			this.lblModeleFactureImpFactEcheancierGroupe.TabIndex = 2;
			this.lblModeleFactureImpFactEcheancierGroupe.Text = "Echeancier";
			// 
			// dbcModeleFactureImpFactEcheancierGroupe
			// 
			this.dbcModeleFactureImpFactEcheancierGroupe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcModeleFactureImpFactEcheancierGroupe.FormattingEnabled = true;
			this.dbcModeleFactureImpFactEcheancierGroupe.Location = new System.Drawing.Point(184, 46);
			this.dbcModeleFactureImpFactEcheancierGroupe.Name = "dbcModeleFactureImpFactEcheancierGroupe";
			this.dbcModeleFactureImpFactEcheancierGroupe.Size = new System.Drawing.Size(413, 21);
			this.dbcModeleFactureImpFactEcheancierGroupe.TabIndex = 3;
			// 
			// lblModeleFactureImpFactDocPrincipGroupe
			// 
			this.lblModeleFactureImpFactDocPrincipGroupe.AutoSize = true;
			this.lblModeleFactureImpFactDocPrincipGroupe.Location = new System.Drawing.Point(21, 22);
			this.lblModeleFactureImpFactDocPrincipGroupe.Name = "lblModeleFactureImpFactDocPrincipGroupe";
			this.lblModeleFactureImpFactDocPrincipGroupe.Size = new System.Drawing.Size(98, 13);
			this.lblModeleFactureImpFactDocPrincipGroupe.TabIndex = 0;
			this.lblModeleFactureImpFactDocPrincipGroupe.Text = "Document principal";
			// 
			// dbcModeleFactureImpFactDocPrincipGroupe
			// 
			this.dbcModeleFactureImpFactDocPrincipGroupe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcModeleFactureImpFactDocPrincipGroupe.FormattingEnabled = true;
			this.dbcModeleFactureImpFactDocPrincipGroupe.Location = new System.Drawing.Point(184, 19);
			this.dbcModeleFactureImpFactDocPrincipGroupe.Name = "dbcModeleFactureImpFactDocPrincipGroupe";
			this.dbcModeleFactureImpFactDocPrincipGroupe.Size = new System.Drawing.Size(413, 21);
			this.dbcModeleFactureImpFactDocPrincipGroupe.TabIndex = 1;
			// 
			// tabPageModifModeles
			// 
			tabPageModifModeles.Controls.Add(this.grpDescrFilesXmlForModelisation);
			tabPageModifModeles.Controls.Add(this.grpModelisationModifModele);
			tabPageModifModeles.Location = new System.Drawing.Point(4, 22);
			tabPageModifModeles.Name = "tabPageModifModeles";
			tabPageModifModeles.Padding = new System.Windows.Forms.Padding(3);
			tabPageModifModeles.Size = new System.Drawing.Size(942, 493);
			tabPageModifModeles.TabIndex = 3;
			tabPageModifModeles.Text = "Modification des modèles";
			tabPageModifModeles.UseVisualStyleBackColor = true;
			// 
			// grpDescrFilesXmlForModelisation
			// 
			this.grpDescrFilesXmlForModelisation.Controls.Add(this.Label5);
			this.grpDescrFilesXmlForModelisation.Controls.Add(this.txtPathForFilesXmlDescription);
			this.grpDescrFilesXmlForModelisation.Controls.Add(this.Label6);
			this.grpDescrFilesXmlForModelisation.Controls.Add(this.cmdGenererDescrModeleXml);
			this.grpDescrFilesXmlForModelisation.Location = new System.Drawing.Point(16, 258);
			this.grpDescrFilesXmlForModelisation.Name = "grpDescrFilesXmlForModelisation";
			this.grpDescrFilesXmlForModelisation.Size = new System.Drawing.Size(672, 132);
			this.grpDescrFilesXmlForModelisation.TabIndex = 1;
			this.grpDescrFilesXmlForModelisation.TabStop = false;
			this.grpDescrFilesXmlForModelisation.Text = "Modélisation de la facture : génération des fichiers Xml de description";
			// 
			// Label5
			// 
			this.Label5.BackColor = System.Drawing.SystemColors.Control;
			this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label5.Location = new System.Drawing.Point(9, 31);
			this.Label5.Name = "Label5";
			this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label5.Size = new System.Drawing.Size(66, 21);
			this.Label5.TabIndex = 0;
			this.Label5.Text = "Répertoire";
			// 
			// txtPathForFilesXmlDescription
			// 
			this.txtPathForFilesXmlDescription.AcceptsReturn = true;
			this.txtPathForFilesXmlDescription.BackColor = System.Drawing.SystemColors.Window;
			this.txtPathForFilesXmlDescription.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPathForFilesXmlDescription.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPathForFilesXmlDescription.Location = new System.Drawing.Point(103, 28);
			this.txtPathForFilesXmlDescription.MaxLength = 0;
			this.txtPathForFilesXmlDescription.Name = "txtPathForFilesXmlDescription";
			this.txtPathForFilesXmlDescription.ReadOnly = true;
			this.txtPathForFilesXmlDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPathForFilesXmlDescription.Size = new System.Drawing.Size(407, 20);
			this.txtPathForFilesXmlDescription.TabIndex = 1;
			// 
			// Label6
			// 
			this.Label6.BackColor = System.Drawing.SystemColors.Control;
			this.Label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Label6.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label6.Location = new System.Drawing.Point(12, 66);
			this.Label6.Name = "Label6";
			this.Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label6.Size = new System.Drawing.Size(642, 51);
			this.Label6.TabIndex = 3;
			this.Label6.Text = resources.GetString("Label6.Text");
			// 
			// cmdGenererDescrModeleXml
			// 
			this.cmdGenererDescrModeleXml.Location = new System.Drawing.Point(535, 23);
			this.cmdGenererDescrModeleXml.Name = "cmdGenererDescrModeleXml";
			this.cmdGenererDescrModeleXml.Size = new System.Drawing.Size(103, 29);
			this.cmdGenererDescrModeleXml.TabIndex = 2;
			this.cmdGenererDescrModeleXml.Text = "Générer";
			this.cmdGenererDescrModeleXml.UseVisualStyleBackColor = true;
			// 
			// grpModelisationModifModele
			// 
			this.grpModelisationModifModele.Controls.Add(this.lblModelisationFactureModeleGroupe);
			this.grpModelisationModifModele.Controls.Add(this.lblModeleFactureForModification);
			this.grpModelisationModifModele.Controls.Add(this.dbcModeleFactureForModification);
			this.grpModelisationModifModele.Controls.Add(this.cmdOuvrirDesignerModel);
			this.grpModelisationModifModele.Controls.Add(this.Label4);
			this.grpModelisationModifModele.Controls.Add(this.dbcListeFactures);
			this.grpModelisationModifModele.Controls.Add(this.Label3);
			this.grpModelisationModifModele.Location = new System.Drawing.Point(16, 19);
			this.grpModelisationModifModele.Name = "grpModelisationModifModele";
			this.grpModelisationModifModele.Size = new System.Drawing.Size(672, 224);
			this.grpModelisationModifModele.TabIndex = 0;
			this.grpModelisationModifModele.TabStop = false;
			this.grpModelisationModifModele.Text = "Modélisation de la facture : modification / création du modèle";
			// 
			// lblModelisationFactureModeleGroupe
			// 
			this.lblModelisationFactureModeleGroupe.BackColor = System.Drawing.SystemColors.Control;
			this.lblModelisationFactureModeleGroupe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblModelisationFactureModeleGroupe.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblModelisationFactureModeleGroupe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblModelisationFactureModeleGroupe.Location = new System.Drawing.Point(12, 159);
			this.lblModelisationFactureModeleGroupe.Name = "lblModelisationFactureModeleGroupe";
			this.lblModelisationFactureModeleGroupe.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblModelisationFactureModeleGroupe.Size = new System.Drawing.Size(642, 50);
			this.lblModelisationFactureModeleGroupe.TabIndex = 6;
			this.lblModelisationFactureModeleGroupe.Text = "Délai de règlement";
			// 
			// lblModeleFactureForModification
			// 
			this.lblModeleFactureForModification.AutoSize = true;
			this.lblModeleFactureForModification.Location = new System.Drawing.Point(9, 34);
			this.lblModeleFactureForModification.Name = "lblModeleFactureForModification";
			this.lblModeleFactureForModification.Size = new System.Drawing.Size(78, 13);
			this.lblModeleFactureForModification.TabIndex = 0;
			this.lblModeleFactureForModification.Text = "Modèle modifié";
			// 
			// dbcModeleFactureForModification
			// 
			this.dbcModeleFactureForModification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcModeleFactureForModification.FormattingEnabled = true;
			this.dbcModeleFactureForModification.Location = new System.Drawing.Point(103, 31);
			this.dbcModeleFactureForModification.Name = "dbcModeleFactureForModification";
			this.dbcModeleFactureForModification.Size = new System.Drawing.Size(388, 21);
			this.dbcModeleFactureForModification.TabIndex = 1;
			// 
			// cmdOuvrirDesignerModel
			// 
			this.cmdOuvrirDesignerModel.Location = new System.Drawing.Point(525, 62);
			this.cmdOuvrirDesignerModel.Name = "cmdOuvrirDesignerModel";
			this.cmdOuvrirDesignerModel.Size = new System.Drawing.Size(103, 29);
			this.cmdOuvrirDesignerModel.TabIndex = 4;
			this.cmdOuvrirDesignerModel.Text = "Ouvrir";
			this.cmdOuvrirDesignerModel.UseVisualStyleBackColor = true;
			// 
			// Label4
			// 
			this.Label4.BackColor = System.Drawing.SystemColors.Control;
			this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label4.Location = new System.Drawing.Point(9, 70);
			this.Label4.Name = "Label4";
			this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label4.Size = new System.Drawing.Size(66, 21);
			this.Label4.TabIndex = 2;
			this.Label4.Text = "Facture :";
			// 
			// dbcListeFactures
			// 
			this.dbcListeFactures.FormattingEnabled = true;
			this.dbcListeFactures.Location = new System.Drawing.Point(103, 67);
			this.dbcListeFactures.Name = "dbcListeFactures";
			this.dbcListeFactures.Size = new System.Drawing.Size(388, 21);
			this.dbcListeFactures.TabIndex = 3;
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.SystemColors.Control;
			this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label3.Location = new System.Drawing.Point(12, 101);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label3.Size = new System.Drawing.Size(642, 49);
			this.Label3.TabIndex = 5;
			this.Label3.Text = resources.GetString("Label3.Text");
			// 
			// TabPageNumFact
			// 
			TabPageNumFact.Controls.Add(this.label26);
			TabPageNumFact.Controls.Add(this.GrpDonneesNumPerso);
			TabPageNumFact.Controls.Add(this.GrpChoixTypeNumerotation);
			TabPageNumFact.Location = new System.Drawing.Point(4, 22);
			TabPageNumFact.Name = "TabPageNumFact";
			TabPageNumFact.Padding = new System.Windows.Forms.Padding(3);
			TabPageNumFact.Size = new System.Drawing.Size(942, 493);
			TabPageNumFact.TabIndex = 5;
			TabPageNumFact.Text = "Numérotation des factures";
			TabPageNumFact.UseVisualStyleBackColor = true;
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.SystemColors.Control;
			this.label26.Cursor = System.Windows.Forms.Cursors.Default;
			this.label26.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label26.Location = new System.Drawing.Point(286, 28);
			this.label26.Name = "label26";
			this.label26.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label26.Size = new System.Drawing.Size(227, 21);
			this.label26.TabIndex = 2;
			this.label26.Text = "Applicable à l\'entité de facturation courante";
			// 
			// GrpDonneesNumPerso
			// 
			this.GrpDonneesNumPerso.Controls.Add(this.TabCtrlNuPer);
			this.GrpDonneesNumPerso.Controls.Add(this.GrpNuPerParamGeneraux);
			this.GrpDonneesNumPerso.Location = new System.Drawing.Point(18, 68);
			this.GrpDonneesNumPerso.Name = "GrpDonneesNumPerso";
			this.GrpDonneesNumPerso.Size = new System.Drawing.Size(916, 419);
			this.GrpDonneesNumPerso.TabIndex = 1;
			this.GrpDonneesNumPerso.TabStop = false;
			this.GrpDonneesNumPerso.Text = "Numérotation des factures personnalisée";
			// 
			// TabCtrlNuPer
			// 
			this.TabCtrlNuPer.Controls.Add(TabPageNuPerParamNumAnnee);
			this.TabCtrlNuPer.Controls.Add(TabPageNuPerParamNumMois);
			this.TabCtrlNuPer.Location = new System.Drawing.Point(14, 151);
			this.TabCtrlNuPer.Name = "TabCtrlNuPer";
			this.TabCtrlNuPer.SelectedIndex = 0;
			this.TabCtrlNuPer.Size = new System.Drawing.Size(882, 262);
			this.TabCtrlNuPer.TabIndex = 1;
			// 
			// TabPageNuPerParamNumAnnee
			// 
			TabPageNuPerParamNumAnnee.Controls.Add(this.ChkNuPerAffAllYears);
			TabPageNuPerParamNumAnnee.Controls.Add(this.label25);
			TabPageNuPerParamNumAnnee.Controls.Add(this.PanelDtgNuPerCompteurAnnee);
			TabPageNuPerParamNumAnnee.Controls.Add(this.label18);
			TabPageNuPerParamNumAnnee.Controls.Add(this.TxtNuPerAnneePos6A);
			TabPageNuPerParamNumAnnee.Controls.Add(this.label20);
			TabPageNuPerParamNumAnnee.Controls.Add(this.TxtNuPerAnneePos5A);
			TabPageNuPerParamNumAnnee.Controls.Add(this.label21);
			TabPageNuPerParamNumAnnee.Controls.Add(this.TxtNuPerAnneePos4A);
			TabPageNuPerParamNumAnnee.Controls.Add(this.label22);
			TabPageNuPerParamNumAnnee.Controls.Add(this.TxtNuPerAnneePos3A);
			TabPageNuPerParamNumAnnee.Controls.Add(this.label23);
			TabPageNuPerParamNumAnnee.Controls.Add(this.TxtNuPerAnneePos2A);
			TabPageNuPerParamNumAnnee.Controls.Add(this.label24);
			TabPageNuPerParamNumAnnee.Controls.Add(this.TxtNuPerAnneePos1A);
			TabPageNuPerParamNumAnnee.Controls.Add(this.label9);
			TabPageNuPerParamNumAnnee.Location = new System.Drawing.Point(4, 22);
			TabPageNuPerParamNumAnnee.Name = "TabPageNuPerParamNumAnnee";
			TabPageNuPerParamNumAnnee.Padding = new System.Windows.Forms.Padding(3);
			TabPageNuPerParamNumAnnee.Size = new System.Drawing.Size(874, 236);
			TabPageNuPerParamNumAnnee.TabIndex = 0;
			TabPageNuPerParamNumAnnee.Text = "Constitution d\'une numérotation par année";
			TabPageNuPerParamNumAnnee.UseVisualStyleBackColor = true;
			// 
			// ChkNuPerAffAllYears
			// 
			this.ChkNuPerAffAllYears.AutoSize = true;
			this.ChkNuPerAffAllYears.Location = new System.Drawing.Point(565, 17);
			this.ChkNuPerAffAllYears.Name = "ChkNuPerAffAllYears";
			this.ChkNuPerAffAllYears.Size = new System.Drawing.Size(148, 17);
			this.ChkNuPerAffAllYears.TabIndex = 41;
			this.ChkNuPerAffAllYears.Text = "Afficher toutes les années";
			this.ChkNuPerAffAllYears.UseVisualStyleBackColor = true;
			// 
			// label25
			// 
			this.label25.BackColor = System.Drawing.SystemColors.Control;
			this.label25.Cursor = System.Windows.Forms.Cursors.Default;
			this.label25.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label25.Location = new System.Drawing.Point(400, 17);
			this.label25.Name = "label25";
			this.label25.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label25.Size = new System.Drawing.Size(135, 21);
			this.label25.TabIndex = 40;
			this.label25.Text = "Etat des compteurs";
			// 
			// PanelDtgNuPerCompteurAnnee
			// 
			this.PanelDtgNuPerCompteurAnnee.Location = new System.Drawing.Point(399, 41);
			this.PanelDtgNuPerCompteurAnnee.Name = "PanelDtgNuPerCompteurAnnee";
			this.PanelDtgNuPerCompteurAnnee.Size = new System.Drawing.Size(401, 181);
			this.PanelDtgNuPerCompteurAnnee.TabIndex = 37;
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.SystemColors.Control;
			this.label18.Cursor = System.Windows.Forms.Cursors.Default;
			this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label18.Location = new System.Drawing.Point(25, 179);
			this.label18.Name = "label18";
			this.label18.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label18.Size = new System.Drawing.Size(66, 21);
			this.label18.TabIndex = 35;
			this.label18.Text = "Position 6";
			// 
			// TxtNuPerAnneePos6A
			// 
			this.TxtNuPerAnneePos6A.AcceptsReturn = true;
			this.TxtNuPerAnneePos6A.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerAnneePos6A.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerAnneePos6A.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerAnneePos6A.Location = new System.Drawing.Point(120, 176);
			this.TxtNuPerAnneePos6A.MaxLength = 0;
			this.TxtNuPerAnneePos6A.Name = "TxtNuPerAnneePos6A";
			this.TxtNuPerAnneePos6A.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerAnneePos6A.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerAnneePos6A.TabIndex = 36;
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.SystemColors.Control;
			this.label20.Cursor = System.Windows.Forms.Cursors.Default;
			this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label20.Location = new System.Drawing.Point(25, 151);
			this.label20.Name = "label20";
			this.label20.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label20.Size = new System.Drawing.Size(66, 21);
			this.label20.TabIndex = 33;
			this.label20.Text = "Position 5";
			// 
			// TxtNuPerAnneePos5A
			// 
			this.TxtNuPerAnneePos5A.AcceptsReturn = true;
			this.TxtNuPerAnneePos5A.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerAnneePos5A.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerAnneePos5A.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerAnneePos5A.Location = new System.Drawing.Point(120, 148);
			this.TxtNuPerAnneePos5A.MaxLength = 0;
			this.TxtNuPerAnneePos5A.Name = "TxtNuPerAnneePos5A";
			this.TxtNuPerAnneePos5A.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerAnneePos5A.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerAnneePos5A.TabIndex = 34;
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.SystemColors.Control;
			this.label21.Cursor = System.Windows.Forms.Cursors.Default;
			this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label21.Location = new System.Drawing.Point(25, 124);
			this.label21.Name = "label21";
			this.label21.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label21.Size = new System.Drawing.Size(66, 21);
			this.label21.TabIndex = 31;
			this.label21.Text = "Position 4";
			// 
			// TxtNuPerAnneePos4A
			// 
			this.TxtNuPerAnneePos4A.AcceptsReturn = true;
			this.TxtNuPerAnneePos4A.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerAnneePos4A.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerAnneePos4A.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerAnneePos4A.Location = new System.Drawing.Point(120, 121);
			this.TxtNuPerAnneePos4A.MaxLength = 0;
			this.TxtNuPerAnneePos4A.Name = "TxtNuPerAnneePos4A";
			this.TxtNuPerAnneePos4A.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerAnneePos4A.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerAnneePos4A.TabIndex = 32;
			// 
			// label22
			// 
			this.label22.BackColor = System.Drawing.SystemColors.Control;
			this.label22.Cursor = System.Windows.Forms.Cursors.Default;
			this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label22.Location = new System.Drawing.Point(25, 97);
			this.label22.Name = "label22";
			this.label22.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label22.Size = new System.Drawing.Size(66, 21);
			this.label22.TabIndex = 29;
			this.label22.Text = "Position 3";
			// 
			// TxtNuPerAnneePos3A
			// 
			this.TxtNuPerAnneePos3A.AcceptsReturn = true;
			this.TxtNuPerAnneePos3A.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerAnneePos3A.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerAnneePos3A.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerAnneePos3A.Location = new System.Drawing.Point(120, 94);
			this.TxtNuPerAnneePos3A.MaxLength = 0;
			this.TxtNuPerAnneePos3A.Name = "TxtNuPerAnneePos3A";
			this.TxtNuPerAnneePos3A.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerAnneePos3A.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerAnneePos3A.TabIndex = 30;
			// 
			// label23
			// 
			this.label23.BackColor = System.Drawing.SystemColors.Control;
			this.label23.Cursor = System.Windows.Forms.Cursors.Default;
			this.label23.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label23.Location = new System.Drawing.Point(25, 69);
			this.label23.Name = "label23";
			this.label23.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label23.Size = new System.Drawing.Size(66, 21);
			this.label23.TabIndex = 27;
			this.label23.Text = "Position 2";
			// 
			// TxtNuPerAnneePos2A
			// 
			this.TxtNuPerAnneePos2A.AcceptsReturn = true;
			this.TxtNuPerAnneePos2A.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerAnneePos2A.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerAnneePos2A.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerAnneePos2A.Location = new System.Drawing.Point(120, 66);
			this.TxtNuPerAnneePos2A.MaxLength = 0;
			this.TxtNuPerAnneePos2A.Name = "TxtNuPerAnneePos2A";
			this.TxtNuPerAnneePos2A.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerAnneePos2A.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerAnneePos2A.TabIndex = 28;
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.SystemColors.Control;
			this.label24.Cursor = System.Windows.Forms.Cursors.Default;
			this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label24.Location = new System.Drawing.Point(25, 43);
			this.label24.Name = "label24";
			this.label24.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label24.Size = new System.Drawing.Size(66, 21);
			this.label24.TabIndex = 25;
			this.label24.Text = "Position 1";
			// 
			// TxtNuPerAnneePos1A
			// 
			this.TxtNuPerAnneePos1A.AcceptsReturn = true;
			this.TxtNuPerAnneePos1A.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerAnneePos1A.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerAnneePos1A.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerAnneePos1A.Location = new System.Drawing.Point(120, 40);
			this.TxtNuPerAnneePos1A.MaxLength = 0;
			this.TxtNuPerAnneePos1A.Name = "TxtNuPerAnneePos1A";
			this.TxtNuPerAnneePos1A.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerAnneePos1A.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerAnneePos1A.TabIndex = 26;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.SystemColors.Control;
			this.label9.Cursor = System.Windows.Forms.Cursors.Default;
			this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label9.Location = new System.Drawing.Point(25, 13);
			this.label9.Name = "label9";
			this.label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label9.Size = new System.Drawing.Size(196, 21);
			this.label9.TabIndex = 11;
			this.label9.Text = "P = Préfixe, A = Année, N = Numéro";
			// 
			// TabPageNuPerParamNumMois
			// 
			TabPageNuPerParamNumMois.Controls.Add(this.ChkNuPerAffAllMonths);
			TabPageNuPerParamNumMois.Controls.Add(this.label17);
			TabPageNuPerParamNumMois.Controls.Add(this.PanelDtgNuPerCompteurMois);
			TabPageNuPerParamNumMois.Controls.Add(this.label16);
			TabPageNuPerParamNumMois.Controls.Add(this.TxtNuPerMoisPos7M);
			TabPageNuPerParamNumMois.Controls.Add(this.label13);
			TabPageNuPerParamNumMois.Controls.Add(this.TxtNuPerMoisPos6M);
			TabPageNuPerParamNumMois.Controls.Add(this.label14);
			TabPageNuPerParamNumMois.Controls.Add(this.TxtNuPerMoisPos5M);
			TabPageNuPerParamNumMois.Controls.Add(this.label15);
			TabPageNuPerParamNumMois.Controls.Add(this.TxtNuPerMoisPos4M);
			TabPageNuPerParamNumMois.Controls.Add(this.label12);
			TabPageNuPerParamNumMois.Controls.Add(this.TxtNuPerMoisPos3M);
			TabPageNuPerParamNumMois.Controls.Add(this.label11);
			TabPageNuPerParamNumMois.Controls.Add(this.TxtNuPerMoisPos2M);
			TabPageNuPerParamNumMois.Controls.Add(this.label10);
			TabPageNuPerParamNumMois.Controls.Add(this.TxtNuPerMoisPos1M);
			TabPageNuPerParamNumMois.Controls.Add(this.label8);
			TabPageNuPerParamNumMois.Location = new System.Drawing.Point(4, 22);
			TabPageNuPerParamNumMois.Name = "TabPageNuPerParamNumMois";
			TabPageNuPerParamNumMois.Padding = new System.Windows.Forms.Padding(3);
			TabPageNuPerParamNumMois.Size = new System.Drawing.Size(874, 236);
			TabPageNuPerParamNumMois.TabIndex = 1;
			TabPageNuPerParamNumMois.Text = "Constitution d\'une numérotation par mois";
			TabPageNuPerParamNumMois.UseVisualStyleBackColor = true;
			// 
			// ChkNuPerAffAllMonths
			// 
			this.ChkNuPerAffAllMonths.AutoSize = true;
			this.ChkNuPerAffAllMonths.Location = new System.Drawing.Point(541, 18);
			this.ChkNuPerAffAllMonths.Name = "ChkNuPerAffAllMonths";
			this.ChkNuPerAffAllMonths.Size = new System.Drawing.Size(125, 17);
			this.ChkNuPerAffAllMonths.TabIndex = 42;
			this.ChkNuPerAffAllMonths.Text = "Afficher tous les mois";
			this.ChkNuPerAffAllMonths.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.SystemColors.Control;
			this.label17.Cursor = System.Windows.Forms.Cursors.Default;
			this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label17.Location = new System.Drawing.Point(400, 17);
			this.label17.Name = "label17";
			this.label17.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label17.Size = new System.Drawing.Size(135, 21);
			this.label17.TabIndex = 15;
			this.label17.Text = "Etat des compteurs";
			// 
			// PanelDtgNuPerCompteurMois
			// 
			this.PanelDtgNuPerCompteurMois.Location = new System.Drawing.Point(399, 41);
			this.PanelDtgNuPerCompteurMois.Name = "PanelDtgNuPerCompteurMois";
			this.PanelDtgNuPerCompteurMois.Size = new System.Drawing.Size(401, 181);
			this.PanelDtgNuPerCompteurMois.TabIndex = 16;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.SystemColors.Control;
			this.label16.Cursor = System.Windows.Forms.Cursors.Default;
			this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label16.Location = new System.Drawing.Point(27, 206);
			this.label16.Name = "label16";
			this.label16.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label16.Size = new System.Drawing.Size(66, 21);
			this.label16.TabIndex = 13;
			this.label16.Text = "Position 7";
			// 
			// TxtNuPerMoisPos7M
			// 
			this.TxtNuPerMoisPos7M.AcceptsReturn = true;
			this.TxtNuPerMoisPos7M.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerMoisPos7M.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerMoisPos7M.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerMoisPos7M.Location = new System.Drawing.Point(122, 203);
			this.TxtNuPerMoisPos7M.MaxLength = 0;
			this.TxtNuPerMoisPos7M.Name = "TxtNuPerMoisPos7M";
			this.TxtNuPerMoisPos7M.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerMoisPos7M.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerMoisPos7M.TabIndex = 14;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.SystemColors.Control;
			this.label13.Cursor = System.Windows.Forms.Cursors.Default;
			this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label13.Location = new System.Drawing.Point(27, 180);
			this.label13.Name = "label13";
			this.label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label13.Size = new System.Drawing.Size(66, 21);
			this.label13.TabIndex = 11;
			this.label13.Text = "Position 6";
			// 
			// TxtNuPerMoisPos6M
			// 
			this.TxtNuPerMoisPos6M.AcceptsReturn = true;
			this.TxtNuPerMoisPos6M.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerMoisPos6M.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerMoisPos6M.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerMoisPos6M.Location = new System.Drawing.Point(122, 177);
			this.TxtNuPerMoisPos6M.MaxLength = 0;
			this.TxtNuPerMoisPos6M.Name = "TxtNuPerMoisPos6M";
			this.TxtNuPerMoisPos6M.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerMoisPos6M.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerMoisPos6M.TabIndex = 12;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.SystemColors.Control;
			this.label14.Cursor = System.Windows.Forms.Cursors.Default;
			this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label14.Location = new System.Drawing.Point(27, 152);
			this.label14.Name = "label14";
			this.label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label14.Size = new System.Drawing.Size(66, 21);
			this.label14.TabIndex = 9;
			this.label14.Text = "Position 5";
			// 
			// TxtNuPerMoisPos5M
			// 
			this.TxtNuPerMoisPos5M.AcceptsReturn = true;
			this.TxtNuPerMoisPos5M.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerMoisPos5M.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerMoisPos5M.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerMoisPos5M.Location = new System.Drawing.Point(122, 149);
			this.TxtNuPerMoisPos5M.MaxLength = 0;
			this.TxtNuPerMoisPos5M.Name = "TxtNuPerMoisPos5M";
			this.TxtNuPerMoisPos5M.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerMoisPos5M.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerMoisPos5M.TabIndex = 10;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.SystemColors.Control;
			this.label15.Cursor = System.Windows.Forms.Cursors.Default;
			this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label15.Location = new System.Drawing.Point(27, 125);
			this.label15.Name = "label15";
			this.label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label15.Size = new System.Drawing.Size(66, 21);
			this.label15.TabIndex = 7;
			this.label15.Text = "Position 4";
			// 
			// TxtNuPerMoisPos4M
			// 
			this.TxtNuPerMoisPos4M.AcceptsReturn = true;
			this.TxtNuPerMoisPos4M.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerMoisPos4M.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerMoisPos4M.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerMoisPos4M.Location = new System.Drawing.Point(122, 122);
			this.TxtNuPerMoisPos4M.MaxLength = 0;
			this.TxtNuPerMoisPos4M.Name = "TxtNuPerMoisPos4M";
			this.TxtNuPerMoisPos4M.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerMoisPos4M.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerMoisPos4M.TabIndex = 8;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.SystemColors.Control;
			this.label12.Cursor = System.Windows.Forms.Cursors.Default;
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(27, 98);
			this.label12.Name = "label12";
			this.label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label12.Size = new System.Drawing.Size(66, 21);
			this.label12.TabIndex = 5;
			this.label12.Text = "Position 3";
			// 
			// TxtNuPerMoisPos3M
			// 
			this.TxtNuPerMoisPos3M.AcceptsReturn = true;
			this.TxtNuPerMoisPos3M.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerMoisPos3M.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerMoisPos3M.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerMoisPos3M.Location = new System.Drawing.Point(122, 95);
			this.TxtNuPerMoisPos3M.MaxLength = 0;
			this.TxtNuPerMoisPos3M.Name = "TxtNuPerMoisPos3M";
			this.TxtNuPerMoisPos3M.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerMoisPos3M.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerMoisPos3M.TabIndex = 6;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.SystemColors.Control;
			this.label11.Cursor = System.Windows.Forms.Cursors.Default;
			this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label11.Location = new System.Drawing.Point(27, 70);
			this.label11.Name = "label11";
			this.label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label11.Size = new System.Drawing.Size(66, 21);
			this.label11.TabIndex = 3;
			this.label11.Text = "Position 2";
			// 
			// TxtNuPerMoisPos2M
			// 
			this.TxtNuPerMoisPos2M.AcceptsReturn = true;
			this.TxtNuPerMoisPos2M.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerMoisPos2M.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerMoisPos2M.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerMoisPos2M.Location = new System.Drawing.Point(122, 67);
			this.TxtNuPerMoisPos2M.MaxLength = 0;
			this.TxtNuPerMoisPos2M.Name = "TxtNuPerMoisPos2M";
			this.TxtNuPerMoisPos2M.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerMoisPos2M.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerMoisPos2M.TabIndex = 4;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.SystemColors.Control;
			this.label10.Cursor = System.Windows.Forms.Cursors.Default;
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Location = new System.Drawing.Point(27, 44);
			this.label10.Name = "label10";
			this.label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label10.Size = new System.Drawing.Size(66, 21);
			this.label10.TabIndex = 1;
			this.label10.Text = "Position 1";
			// 
			// TxtNuPerMoisPos1M
			// 
			this.TxtNuPerMoisPos1M.AcceptsReturn = true;
			this.TxtNuPerMoisPos1M.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerMoisPos1M.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerMoisPos1M.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerMoisPos1M.Location = new System.Drawing.Point(122, 41);
			this.TxtNuPerMoisPos1M.MaxLength = 0;
			this.TxtNuPerMoisPos1M.Name = "TxtNuPerMoisPos1M";
			this.TxtNuPerMoisPos1M.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerMoisPos1M.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerMoisPos1M.TabIndex = 2;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.SystemColors.Control;
			this.label8.Cursor = System.Windows.Forms.Cursors.Default;
			this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label8.Location = new System.Drawing.Point(25, 13);
			this.label8.Name = "label8";
			this.label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label8.Size = new System.Drawing.Size(261, 21);
			this.label8.TabIndex = 0;
			this.label8.Text = "P = Préfixe, A = Année, M = Mois, N = Numéro";
			// 
			// GrpNuPerParamGeneraux
			// 
			this.GrpNuPerParamGeneraux.Controls.Add(this.CmdAideChkNuPerObligationLegaleRespectee);
			this.GrpNuPerParamGeneraux.Controls.Add(this.GrpNuPerNumerotationParMoisAnnee);
			this.GrpNuPerParamGeneraux.Controls.Add(this.ChkNuPerObligationLegaleRespectee);
			this.GrpNuPerParamGeneraux.Controls.Add(this.label7);
			this.GrpNuPerParamGeneraux.Controls.Add(this.TxtNuPerMoisChev);
			this.GrpNuPerParamGeneraux.Controls.Add(this.label2);
			this.GrpNuPerParamGeneraux.Controls.Add(this.TxtNuPerNombreCaracteres);
			this.GrpNuPerParamGeneraux.Controls.Add(this.label1);
			this.GrpNuPerParamGeneraux.Controls.Add(this.TxtNuPerPrefixe);
			this.GrpNuPerParamGeneraux.Controls.Add(this.GrpNuPerFormatAnnee);
			this.GrpNuPerParamGeneraux.Location = new System.Drawing.Point(14, 19);
			this.GrpNuPerParamGeneraux.Name = "GrpNuPerParamGeneraux";
			this.GrpNuPerParamGeneraux.Size = new System.Drawing.Size(882, 126);
			this.GrpNuPerParamGeneraux.TabIndex = 0;
			this.GrpNuPerParamGeneraux.TabStop = false;
			this.GrpNuPerParamGeneraux.Text = "Paramètres généraux";
			// 
			// GrpNuPerNumerotationParMoisAnnee
			// 
			this.GrpNuPerNumerotationParMoisAnnee.Controls.Add(this.OptNuPerNumerotationParMois);
			this.GrpNuPerNumerotationParMoisAnnee.Controls.Add(this.OptNuPerNumerotationParAnnee);
			this.GrpNuPerNumerotationParMoisAnnee.Location = new System.Drawing.Point(468, 76);
			this.GrpNuPerNumerotationParMoisAnnee.Name = "GrpNuPerNumerotationParMoisAnnee";
			this.GrpNuPerNumerotationParMoisAnnee.Size = new System.Drawing.Size(159, 40);
			this.GrpNuPerNumerotationParMoisAnnee.TabIndex = 8;
			this.GrpNuPerNumerotationParMoisAnnee.TabStop = false;
			this.GrpNuPerNumerotationParMoisAnnee.Text = "Numérotation par :";
			// 
			// OptNuPerNumerotationParMois
			// 
			this.OptNuPerNumerotationParMois.AutoSize = true;
			this.OptNuPerNumerotationParMois.Location = new System.Drawing.Point(84, 17);
			this.OptNuPerNumerotationParMois.Name = "OptNuPerNumerotationParMois";
			this.OptNuPerNumerotationParMois.Size = new System.Drawing.Size(47, 17);
			this.OptNuPerNumerotationParMois.TabIndex = 1;
			this.OptNuPerNumerotationParMois.TabStop = true;
			this.OptNuPerNumerotationParMois.Text = "Mois";
			this.OptNuPerNumerotationParMois.UseVisualStyleBackColor = true;
			// 
			// OptNuPerNumerotationParAnnee
			// 
			this.OptNuPerNumerotationParAnnee.AutoSize = true;
			this.OptNuPerNumerotationParAnnee.Location = new System.Drawing.Point(11, 17);
			this.OptNuPerNumerotationParAnnee.Name = "OptNuPerNumerotationParAnnee";
			this.OptNuPerNumerotationParAnnee.Size = new System.Drawing.Size(56, 17);
			this.OptNuPerNumerotationParAnnee.TabIndex = 0;
			this.OptNuPerNumerotationParAnnee.TabStop = true;
			this.OptNuPerNumerotationParAnnee.Text = "Année";
			this.OptNuPerNumerotationParAnnee.UseVisualStyleBackColor = true;
			// 
			// ChkNuPerObligationLegaleRespectee
			// 
			this.ChkNuPerObligationLegaleRespectee.AutoSize = true;
			this.ChkNuPerObligationLegaleRespectee.Location = new System.Drawing.Point(24, 83);
			this.ChkNuPerObligationLegaleRespectee.Name = "ChkNuPerObligationLegaleRespectee";
			this.ChkNuPerObligationLegaleRespectee.Size = new System.Drawing.Size(367, 17);
			this.ChkNuPerObligationLegaleRespectee.TabIndex = 7;
			this.ChkNuPerObligationLegaleRespectee.Text = "Respecter les obligations légales relatives à la numérotation des factures";
			this.ChkNuPerObligationLegaleRespectee.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.SystemColors.Control;
			this.label7.Cursor = System.Windows.Forms.Cursors.Default;
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.Location = new System.Drawing.Point(465, 48);
			this.label7.Name = "label7";
			this.label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label7.Size = new System.Drawing.Size(196, 21);
			this.label7.TabIndex = 5;
			this.label7.Text = "Si exercice à cheval, entrer le mois";
			// 
			// TxtNuPerMoisChev
			// 
			this.TxtNuPerMoisChev.AcceptsReturn = true;
			this.TxtNuPerMoisChev.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerMoisChev.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerMoisChev.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerMoisChev.Location = new System.Drawing.Point(667, 47);
			this.TxtNuPerMoisChev.MaxLength = 0;
			this.TxtNuPerMoisChev.Name = "TxtNuPerMoisChev";
			this.TxtNuPerMoisChev.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerMoisChev.Size = new System.Drawing.Size(71, 20);
			this.TxtNuPerMoisChev.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			this.label2.Cursor = System.Windows.Forms.Cursors.Default;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(465, 21);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label2.Size = new System.Drawing.Size(196, 21);
			this.label2.TabIndex = 3;
			this.label2.Text = "Nombre de caractères du numéro";
			// 
			// TxtNuPerNombreCaracteres
			// 
			this.TxtNuPerNombreCaracteres.AcceptsReturn = true;
			this.TxtNuPerNombreCaracteres.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerNombreCaracteres.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerNombreCaracteres.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerNombreCaracteres.Location = new System.Drawing.Point(667, 20);
			this.TxtNuPerNombreCaracteres.MaxLength = 0;
			this.TxtNuPerNombreCaracteres.Name = "TxtNuPerNombreCaracteres";
			this.TxtNuPerNombreCaracteres.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerNombreCaracteres.Size = new System.Drawing.Size(71, 20);
			this.TxtNuPerNombreCaracteres.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(44, 26);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label1.Size = new System.Drawing.Size(66, 21);
			this.label1.TabIndex = 0;
			this.label1.Text = "Préfixe";
			// 
			// TxtNuPerPrefixe
			// 
			this.TxtNuPerPrefixe.AcceptsReturn = true;
			this.TxtNuPerPrefixe.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNuPerPrefixe.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TxtNuPerPrefixe.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNuPerPrefixe.Location = new System.Drawing.Point(115, 23);
			this.TxtNuPerPrefixe.MaxLength = 0;
			this.TxtNuPerPrefixe.Name = "TxtNuPerPrefixe";
			this.TxtNuPerPrefixe.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TxtNuPerPrefixe.Size = new System.Drawing.Size(110, 20);
			this.TxtNuPerPrefixe.TabIndex = 1;
			// 
			// GrpNuPerFormatAnnee
			// 
			this.GrpNuPerFormatAnnee.Controls.Add(this.OptNuPerFormatAnneeAAAA);
			this.GrpNuPerFormatAnnee.Controls.Add(this.OptNuPerFormatAnneeAA);
			this.GrpNuPerFormatAnnee.Location = new System.Drawing.Point(275, 14);
			this.GrpNuPerFormatAnnee.Name = "GrpNuPerFormatAnnee";
			this.GrpNuPerFormatAnnee.Size = new System.Drawing.Size(159, 40);
			this.GrpNuPerFormatAnnee.TabIndex = 2;
			this.GrpNuPerFormatAnnee.TabStop = false;
			this.GrpNuPerFormatAnnee.Text = "Format année";
			// 
			// OptNuPerFormatAnneeAAAA
			// 
			this.OptNuPerFormatAnneeAAAA.AutoSize = true;
			this.OptNuPerFormatAnneeAAAA.Location = new System.Drawing.Point(84, 17);
			this.OptNuPerFormatAnneeAAAA.Name = "OptNuPerFormatAnneeAAAA";
			this.OptNuPerFormatAnneeAAAA.Size = new System.Drawing.Size(59, 17);
			this.OptNuPerFormatAnneeAAAA.TabIndex = 1;
			this.OptNuPerFormatAnneeAAAA.TabStop = true;
			this.OptNuPerFormatAnneeAAAA.Text = "[AAAA]";
			this.OptNuPerFormatAnneeAAAA.UseVisualStyleBackColor = true;
			// 
			// OptNuPerFormatAnneeAA
			// 
			this.OptNuPerFormatAnneeAA.AutoSize = true;
			this.OptNuPerFormatAnneeAA.Location = new System.Drawing.Point(11, 17);
			this.OptNuPerFormatAnneeAA.Name = "OptNuPerFormatAnneeAA";
			this.OptNuPerFormatAnneeAA.Size = new System.Drawing.Size(45, 17);
			this.OptNuPerFormatAnneeAA.TabIndex = 0;
			this.OptNuPerFormatAnneeAA.TabStop = true;
			this.OptNuPerFormatAnneeAA.Text = "[AA]";
			this.OptNuPerFormatAnneeAA.UseVisualStyleBackColor = true;
			// 
			// GrpChoixTypeNumerotation
			// 
			this.GrpChoixTypeNumerotation.Controls.Add(this.OptNumFactPersonnalisee);
			this.GrpChoixTypeNumerotation.Controls.Add(this.OptNumFactStandard);
			this.GrpChoixTypeNumerotation.Location = new System.Drawing.Point(21, 13);
			this.GrpChoixTypeNumerotation.Name = "GrpChoixTypeNumerotation";
			this.GrpChoixTypeNumerotation.Size = new System.Drawing.Size(236, 49);
			this.GrpChoixTypeNumerotation.TabIndex = 0;
			this.GrpChoixTypeNumerotation.TabStop = false;
			this.GrpChoixTypeNumerotation.Text = "Numérotation des factures";
			// 
			// OptNumFactPersonnalisee
			// 
			this.OptNumFactPersonnalisee.AutoSize = true;
			this.OptNumFactPersonnalisee.Location = new System.Drawing.Point(129, 19);
			this.OptNumFactPersonnalisee.Name = "OptNumFactPersonnalisee";
			this.OptNumFactPersonnalisee.Size = new System.Drawing.Size(91, 17);
			this.OptNumFactPersonnalisee.TabIndex = 1;
			this.OptNumFactPersonnalisee.TabStop = true;
			this.OptNumFactPersonnalisee.Text = "Personnalisée";
			this.OptNumFactPersonnalisee.UseVisualStyleBackColor = true;
			// 
			// OptNumFactStandard
			// 
			this.OptNumFactStandard.AutoSize = true;
			this.OptNumFactStandard.Location = new System.Drawing.Point(11, 19);
			this.OptNumFactStandard.Name = "OptNumFactStandard";
			this.OptNumFactStandard.Size = new System.Drawing.Size(68, 17);
			this.OptNumFactStandard.TabIndex = 0;
			this.OptNumFactStandard.TabStop = true;
			this.OptNumFactStandard.Text = "Standard";
			this.OptNumFactStandard.UseVisualStyleBackColor = true;
			// 
			// Panel1
			// 
			this.Panel1.Controls.Add(this.cmdQuitter);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel1.Location = new System.Drawing.Point(0, 519);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(950, 42);
			this.Panel1.TabIndex = 1;
			// 
			// cmdQuitter
			// 
			this.cmdQuitter.Location = new System.Drawing.Point(773, 8);
			this.cmdQuitter.Name = "cmdQuitter";
			this.cmdQuitter.Size = new System.Drawing.Size(115, 29);
			this.cmdQuitter.TabIndex = 0;
			this.cmdQuitter.Text = "&Quitter";
			this.cmdQuitter.UseVisualStyleBackColor = true;
			// 
			// CmdAideChkNuPerObligationLegaleRespectee
			// 
			this.CmdAideChkNuPerObligationLegaleRespectee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CmdAideChkNuPerObligationLegaleRespectee.Location = new System.Drawing.Point(410, 83);
			this.CmdAideChkNuPerObligationLegaleRespectee.Name = "CmdAideChkNuPerObligationLegaleRespectee";
			this.CmdAideChkNuPerObligationLegaleRespectee.Size = new System.Drawing.Size(24, 19);
			this.CmdAideChkNuPerObligationLegaleRespectee.TabIndex = 9;
			this.CmdAideChkNuPerObligationLegaleRespectee.Text = "?";
			this.CmdAideChkNuPerObligationLegaleRespectee.UseVisualStyleBackColor = true;
			// 
			// FrmParamEditionFactures01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(950, 561);
			this.Controls.Add(this.TabControl1456);
			this.Controls.Add(this.Panel1);
			this.Name = "FrmParamEditionFactures01";
			this.Text = "Paramètres d\'édition de la facture";
			this.TabControl1456.ResumeLayout(false);
			tabPagePaysMode.ResumeLayout(false);
			this.grpImprLibelleLigFact.ResumeLayout(false);
			this.grpImprLibelleLigFact.PerformLayout();
			this.grpChoixMoteurImprFactGenerPDF.ResumeLayout(false);
			this.grpChoixMoteurImprFactGenerPDF.PerformLayout();
			this.grpChoixGenerPDF.ResumeLayout(false);
			this.grpChoixGenerPDF.PerformLayout();
			this.grpImpressionFactures.ResumeLayout(false);
			this.grpImpressionFactures.PerformLayout();
			this.grpChoixPaysEntitesFacturation.ResumeLayout(false);
			this.grpChoixPaysEntitesFacturation.PerformLayout();
			this.grpChoixPaysFacturationEntite.ResumeLayout(false);
			this.grpChoixPaysFacturationEntite.PerformLayout();
			tabPageModelesGroupes.ResumeLayout(false);
			this.splitContainerModeles.Panel1.ResumeLayout(false);
			this.splitContainerModeles.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerModeles)).EndInit();
			this.splitContainerModeles.ResumeLayout(false);
			this.grpModeleGroupeChoixImage.ResumeLayout(false);
			this.grpModeleGroupeChoixImage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageFactureModGroupe)).EndInit();
			this.grpModeleGroupeChoixModeles.ResumeLayout(false);
			this.grpModeleGroupeChoixModeles.PerformLayout();
			tabPageModifModeles.ResumeLayout(false);
			this.grpDescrFilesXmlForModelisation.ResumeLayout(false);
			this.grpDescrFilesXmlForModelisation.PerformLayout();
			this.grpModelisationModifModele.ResumeLayout(false);
			this.grpModelisationModifModele.PerformLayout();
			TabPageNumFact.ResumeLayout(false);
			this.GrpDonneesNumPerso.ResumeLayout(false);
			this.TabCtrlNuPer.ResumeLayout(false);
			TabPageNuPerParamNumAnnee.ResumeLayout(false);
			TabPageNuPerParamNumAnnee.PerformLayout();
			TabPageNuPerParamNumMois.ResumeLayout(false);
			TabPageNuPerParamNumMois.PerformLayout();
			this.GrpNuPerParamGeneraux.ResumeLayout(false);
			this.GrpNuPerParamGeneraux.PerformLayout();
			this.GrpNuPerNumerotationParMoisAnnee.ResumeLayout(false);
			this.GrpNuPerNumerotationParMoisAnnee.PerformLayout();
			this.GrpNuPerFormatAnnee.ResumeLayout(false);
			this.GrpNuPerFormatAnnee.PerformLayout();
			this.GrpChoixTypeNumerotation.ResumeLayout(false);
			this.GrpChoixTypeNumerotation.PerformLayout();
			this.Panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
