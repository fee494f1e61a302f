namespace BillingDAO.Forms
{
    public partial class FrmValidationDevisLM01
        : System.Windows.Forms.Form
    {

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form

        //Il peut être modifié en utilisant le Concepteur Windows Form. 
        //Ne pas la modifier en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            MenuStrip1 = new System.Windows.Forms.MenuStrip();
            FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuSelectionnerDevisAfficherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuAfficherDevisAyantMissionCreerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SplitContainer1111 = new System.Windows.Forms.SplitContainer();
            trvDevis = new System.Windows.Forms.TreeView();
            panelTabControl = new System.Windows.Forms.Panel();
            onglet01 = new System.Windows.Forms.TabControl();
            tabPageDevisDossierEntete = new System.Windows.Forms.TabPage();
            tabControlDevisDevis = new System.Windows.Forms.TabControl();
            tabPageDevisDatasGeneral = new System.Windows.Forms.TabPage();
            grpCreerMissionFromDevisDossier = new System.Windows.Forms.GroupBox();
            cmdCreerLesMissionsOnDevis = new System.Windows.Forms.Button();
            cmdAideDbcGroupeFacturationDevis = new System.Windows.Forms.Button();
            Label86 = new System.Windows.Forms.Label();
            dbcGroupeFacturationDevis = new System.Windows.Forms.ComboBox();
            grpDonneesEnteteDevis = new System.Windows.Forms.GroupBox();
            txtDateExpirationDevis = new System.Windows.Forms.TextBox();
            Label77 = new System.Windows.Forms.Label();
            chkLogicielComptaDatasRecuperables = new System.Windows.Forms.CheckBox();
            txtNameLogicielComptabilite = new System.Windows.Forms.TextBox();
            Label10 = new System.Windows.Forms.Label();
            txtActiviteGeneraleDevis = new System.Windows.Forms.TextBox();
            Label6 = new System.Windows.Forms.Label();
            txtDateFinDevisExercice = new System.Windows.Forms.TextBox();
            Label89 = new System.Windows.Forms.Label();
            txtDateDebutDevisExercice = new System.Windows.Forms.TextBox();
            Label90 = new System.Windows.Forms.Label();
            txtModeRegltPredefiniDevis = new System.Windows.Forms.TextBox();
            Label65 = new System.Windows.Forms.Label();
            Label24 = new System.Windows.Forms.Label();
            txtNumeroDevis = new System.Windows.Forms.TextBox();
            txtNomDevis = new System.Windows.Forms.TextBox();
            Label16 = new System.Windows.Forms.Label();
            txtDateFinDevisDevis = new System.Windows.Forms.TextBox();
            txtNomModeleDevis = new System.Windows.Forms.TextBox();
            Label7 = new System.Windows.Forms.Label();
            Label12 = new System.Windows.Forms.Label();
            txtDateDebutDevisDevis = new System.Windows.Forms.TextBox();
            Label1 = new System.Windows.Forms.Label();
            Label8 = new System.Windows.Forms.Label();
            txtNomFiliereDevis = new System.Windows.Forms.TextBox();
            txtCodeMillesime = new System.Windows.Forms.TextBox();
            Label13 = new System.Windows.Forms.Label();
            txtNomMetierDevis = new System.Windows.Forms.TextBox();
            Label14 = new System.Windows.Forms.Label();
            txtCommentaireDevis = new System.Windows.Forms.TextBox();
            Label15 = new System.Windows.Forms.Label();
            grpDatasDossierEntiteDevis = new System.Windows.Forms.GroupBox();
            txtModeRegltPredefiniDossier = new System.Windows.Forms.TextBox();
            Label25 = new System.Windows.Forms.Label();
            txtModeleDevisDossierDossier = new System.Windows.Forms.TextBox();
            Label64 = new System.Windows.Forms.Label();
            txtFiliereDossier = new System.Windows.Forms.TextBox();
            Label20 = new System.Windows.Forms.Label();
            txtMetierDossier = new System.Windows.Forms.TextBox();
            Label21 = new System.Windows.Forms.Label();
            txtRaisonSocialeDossier = new System.Windows.Forms.TextBox();
            Label18 = new System.Windows.Forms.Label();
            txtCodeDossierDossier = new System.Windows.Forms.TextBox();
            txtNomDossierDevis = new System.Windows.Forms.TextBox();
            Label11 = new System.Windows.Forms.Label();
            txtNomEntiteDevis = new System.Windows.Forms.TextBox();
            Label5 = new System.Windows.Forms.Label();
            tabPageAutresDonneesDevis = new System.Windows.Forms.TabPage();
            grpInvalidationDevis = new System.Windows.Forms.GroupBox();
            Label78 = new System.Windows.Forms.Label();
            txtCommentaireInvalidationDevis = new System.Windows.Forms.TextBox();
            txtDateInvalidationDevis = new System.Windows.Forms.TextBox();
            Label75 = new System.Windows.Forms.Label();
            txtNomCollaboInvalidationDevis = new System.Windows.Forms.TextBox();
            Label76 = new System.Windows.Forms.Label();
            grpCreationValidationDevis = new System.Windows.Forms.GroupBox();
            txtDateSignatureDevis = new System.Windows.Forms.TextBox();
            Label92 = new System.Windows.Forms.Label();
            txtNomCollaboSignatureDevis = new System.Windows.Forms.TextBox();
            Label93 = new System.Windows.Forms.Label();
            txtDateValidationDevis = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            txtNomCollaboValidationDevis = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            txtNomCollaboCreationDevis = new System.Windows.Forms.TextBox();
            Label2 = new System.Windows.Forms.Label();
            txtDateCreationDevis = new System.Windows.Forms.TextBox();
            Label9 = new System.Windows.Forms.Label();
            grpDatasFacturationDevis = new System.Windows.Forms.GroupBox();
            GroupBox4 = new System.Windows.Forms.GroupBox();
            txtDdlPrixRevientTotalHTCategorieTP = new System.Windows.Forms.TextBox();
            Label84 = new System.Windows.Forms.Label();
            GroupBox3 = new System.Windows.Forms.GroupBox();
            txtDdlRemiseMissionHTCategorieRC = new System.Windows.Forms.TextBox();
            Label82 = new System.Windows.Forms.Label();
            Label83 = new System.Windows.Forms.Label();
            txtDdlRemiseMissionHTCategorieRF = new System.Windows.Forms.TextBox();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            txtDdlRemiseGlobaleHTCategorieRC = new System.Windows.Forms.TextBox();
            Label80 = new System.Windows.Forms.Label();
            Label81 = new System.Windows.Forms.Label();
            txtDdlRemiseGlobaleHTCategorieRF = new System.Windows.Forms.TextBox();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            Label69 = new System.Windows.Forms.Label();
            Label67 = new System.Windows.Forms.Label();
            txtMontantHTAvecRemiseDevis = new System.Windows.Forms.TextBox();
            txtMontantHTSansRemiseDevis = new System.Windows.Forms.TextBox();
            Label71 = new System.Windows.Forms.Label();
            txtMontantRemiseCommercialeDevis = new System.Windows.Forms.TextBox();
            txtMontantRemiseFinanciereDevis = new System.Windows.Forms.TextBox();
            Label70 = new System.Windows.Forms.Label();
            cmdAidePlanFactEnteteDevis = new System.Windows.Forms.Button();
            dbcPeriodicitePlanFact = new System.Windows.Forms.ComboBox();
            dbcCategReglePlanFact = new System.Windows.Forms.ComboBox();
            txtNbreReglesFacturationDevis = new System.Windows.Forms.TextBox();
            lblTxtNbreReglesFacturationDevis = new System.Windows.Forms.Label();
            lblDbcCategReglePlanFact = new System.Windows.Forms.Label();
            lblDbcPeriodicitePlanFact = new System.Windows.Forms.Label();
            chkFacturationAuForfait = new System.Windows.Forms.CheckBox();
            GroupBox9 = new System.Windows.Forms.GroupBox();
            Label88 = new System.Windows.Forms.Label();
            txtNbreDevisChiffreAffaires = new System.Windows.Forms.TextBox();
            Label87 = new System.Windows.Forms.Label();
            txtNbreDevisSalaries = new System.Windows.Forms.TextBox();
            tabPageCritQualitatDevis = new System.Windows.Forms.TabPage();
            TabPageDimTravDevis = new System.Windows.Forms.TabPage();
            TabPageRemisesGlobales = new System.Windows.Forms.TabPage();
            tabPageDatasMissionDevis = new System.Windows.Forms.TabPage();
            tabControlMissionDevis = new System.Windows.Forms.TabControl();
            tabPageMissionDevisPrestationsRemises = new System.Windows.Forms.TabPage();
            tabPageMissionDevisPlanFacturation = new System.Windows.Forms.TabPage();
            panelDatasMissionDevis = new System.Windows.Forms.Panel();
            cmdRazDateCreationMissInPRIBEREL = new System.Windows.Forms.Button();
            cmdRazDateCreationMissInFacturation = new System.Windows.Forms.Button();
            txtDmmPrixRevientTotalHTCategorieTP = new System.Windows.Forms.TextBox();
            Label85 = new System.Windows.Forms.Label();
            txtDateCreationMissionEnPRIBEREL = new System.Windows.Forms.TextBox();
            Label79 = new System.Windows.Forms.Label();
            txtMontantRemiseFinanciereDevisMission = new System.Windows.Forms.TextBox();
            Label68 = new System.Windows.Forms.Label();
            txtMontantRemiseCommercialeDevisMission = new System.Windows.Forms.TextBox();
            Label72 = new System.Windows.Forms.Label();
            txtMontantHTSansRemiseDevisMission = new System.Windows.Forms.TextBox();
            Label73 = new System.Windows.Forms.Label();
            txtMontantHTAvecRemiseDevisMission = new System.Windows.Forms.TextBox();
            Label74 = new System.Windows.Forms.Label();
            txtDateCreationMissionEnFacturation = new System.Windows.Forms.TextBox();
            Label26 = new System.Windows.Forms.Label();
            txtNomCollaboRspDevisMission = new System.Windows.Forms.TextBox();
            Label27 = new System.Windows.Forms.Label();
            txtNomCollaboCollaboDevisMission = new System.Windows.Forms.TextBox();
            Label28 = new System.Windows.Forms.Label();
            Label29 = new System.Windows.Forms.Label();
            txtNomMissionDevis = new System.Windows.Forms.TextBox();
            tabPageMissionFacturation = new System.Windows.Forms.TabPage();
            panelDatasMissionFacturation = new System.Windows.Forms.Panel();
            panelForTabControlMissionFacturation = new System.Windows.Forms.Panel();
            tabControlMissionFacturation = new System.Windows.Forms.TabControl();
            TabPage1 = new System.Windows.Forms.TabPage();
            chkMissionProductionFacturation = new System.Windows.Forms.CheckBox();
            chkMissionTransferee = new System.Windows.Forms.CheckBox();
            chkMissionCloturee = new System.Windows.Forms.CheckBox();
            chkMissionVerrouillee = new System.Windows.Forms.CheckBox();
            Label30 = new System.Windows.Forms.Label();
            dbcInformationsBancairesMission = new System.Windows.Forms.ComboBox();
            chkAjoutMissMissionJuridiqueInterne = new System.Windows.Forms.CheckBox();
            chkAjoutMissAvecLI = new System.Windows.Forms.CheckBox();
            chkAjoutMissAvecBU = new System.Windows.Forms.CheckBox();
            Label31 = new System.Windows.Forms.Label();
            dbcTypeBudgetMission = new System.Windows.Forms.ComboBox();
            lblDateFinBudget = new System.Windows.Forms.Label();
            txtDateFinBudget = new System.Windows.Forms.MaskedTextBox();
            lblDateDebutBudget = new System.Windows.Forms.Label();
            txtDateDebutBudget = new System.Windows.Forms.MaskedTextBox();
            Label32 = new System.Windows.Forms.Label();
            txtDateFinMission = new System.Windows.Forms.MaskedTextBox();
            Label33 = new System.Windows.Forms.Label();
            txtDateDebutMission = new System.Windows.Forms.MaskedTextBox();
            Panel2 = new System.Windows.Forms.Panel();
            txtCodeMillesimeMission = new System.Windows.Forms.TextBox();
            Label34 = new System.Windows.Forms.Label();
            txtLibelleMissionMission = new System.Windows.Forms.TextBox();
            Label35 = new System.Windows.Forms.Label();
            txtCodeMissionMission = new System.Windows.Forms.TextBox();
            lblTableACopier = new System.Windows.Forms.Label();
            Panel1 = new System.Windows.Forms.Panel();
            cmdAideDbcGroupeFacturationMission = new System.Windows.Forms.Button();
            Label37 = new System.Windows.Forms.Label();
            txtDossierClientMission = new System.Windows.Forms.TextBox();
            Label38 = new System.Windows.Forms.Label();
            txtEntiteFacturationMission = new System.Windows.Forms.TextBox();
            Label39 = new System.Windows.Forms.Label();
            dbcGroupeFacturationMission = new System.Windows.Forms.ComboBox();
            TabPage2 = new System.Windows.Forms.TabPage();
            Panel3 = new System.Windows.Forms.Panel();
            Panel6 = new System.Windows.Forms.Panel();
            txtNombreEcheances = new System.Windows.Forms.MaskedTextBox();
            Label40 = new System.Windows.Forms.Label();
            txtSemainesJoursIntervalle = new System.Windows.Forms.MaskedTextBox();
            Label41 = new System.Windows.Forms.Label();
            dbcTypeEcheance = new System.Windows.Forms.ComboBox();
            Label42 = new System.Windows.Forms.Label();
            Panel5 = new System.Windows.Forms.Panel();
            txtJourDateReglement = new System.Windows.Forms.MaskedTextBox();
            Label43 = new System.Windows.Forms.Label();
            grpImpressionFactures = new System.Windows.Forms.GroupBox();
            optDateRgltMoisSuivant20 = new System.Windows.Forms.RadioButton();
            optDateRgltMoisSuivant10 = new System.Windows.Forms.RadioButton();
            optDateRgltIndefini = new System.Windows.Forms.RadioButton();
            optDateRgltDateDeFacture = new System.Windows.Forms.RadioButton();
            optDateRgltDeCeMois = new System.Windows.Forms.RadioButton();
            optDateRgltMoisSuivant = new System.Windows.Forms.RadioButton();
            optDateRgltFinDeMois = new System.Windows.Forms.RadioButton();
            txtJourFacturation = new System.Windows.Forms.MaskedTextBox();
            dbcDelaiReglement = new System.Windows.Forms.ComboBox();
            dbcModeReglement = new System.Windows.Forms.ComboBox();
            Label44 = new System.Windows.Forms.Label();
            Label45 = new System.Windows.Forms.Label();
            Label46 = new System.Windows.Forms.Label();
            TabPage3 = new System.Windows.Forms.TabPage();
            Panel4 = new System.Windows.Forms.Panel();
            txtPiedFactureMission = new System.Windows.Forms.TextBox();
            Label47 = new System.Windows.Forms.Label();
            txtLibelleFactureMission = new System.Windows.Forms.TextBox();
            Label48 = new System.Windows.Forms.Label();
            txtCommentaireFactureMission = new System.Windows.Forms.TextBox();
            Label49 = new System.Windows.Forms.Label();
            txtTitreFactureMission = new System.Windows.Forms.TextBox();
            Label50 = new System.Windows.Forms.Label();
            TabPage4 = new System.Windows.Forms.TabPage();
            dbcCollaborateurMission = new System.Windows.Forms.ComboBox();
            dbcResponsableMission = new System.Windows.Forms.ComboBox();
            Label51 = new System.Windows.Forms.Label();
            Label52 = new System.Windows.Forms.Label();
            cmdAideAdrVille = new System.Windows.Forms.Button();
            cmdAideAdrCodePostal = new System.Windows.Forms.Button();
            cmdAideAdrAdresse3 = new System.Windows.Forms.Button();
            cmdAideAdrAdresse2 = new System.Windows.Forms.Button();
            cmdAideAdrAdresse1 = new System.Windows.Forms.Button();
            cmdAideAdresseEmailEnvoiFacture = new System.Windows.Forms.Button();
            txtAdresseEmailEnvoiFactureMission = new System.Windows.Forms.TextBox();
            Label53 = new System.Windows.Forms.Label();
            cmdAideDossierArchive = new System.Windows.Forms.Button();
            chkDossierArchiveOnMission = new System.Windows.Forms.CheckBox();
            txtResponsableDossierMission = new System.Windows.Forms.TextBox();
            Label54 = new System.Windows.Forms.Label();
            cmdChoixDossierProprietaire = new System.Windows.Forms.Button();
            txtDossierProprietaireMission = new System.Windows.Forms.TextBox();
            Label55 = new System.Windows.Forms.Label();
            cmdAideCompteAuxiliaireFD = new System.Windows.Forms.Button();
            cmdAideCompteVenteParDefaut = new System.Windows.Forms.Button();
            cmdAideCompteClient = new System.Windows.Forms.Button();
            cmdChoixCompteAuxiliaireFD = new System.Windows.Forms.Button();
            txtCompteAuxiliaireFDMission = new System.Windows.Forms.TextBox();
            Label56 = new System.Windows.Forms.Label();
            cmdChoixCompteVenteParDefaut = new System.Windows.Forms.Button();
            txtCompteVenteParDefautMission = new System.Windows.Forms.TextBox();
            Label57 = new System.Windows.Forms.Label();
            cmdChoixCompteClient = new System.Windows.Forms.Button();
            txtCompteClientMission = new System.Windows.Forms.TextBox();
            lblCompteClient = new System.Windows.Forms.Label();
            txtTauxTVAMission = new System.Windows.Forms.MaskedTextBox();
            Label58 = new System.Windows.Forms.Label();
            txtVilleMission = new System.Windows.Forms.TextBox();
            Label59 = new System.Windows.Forms.Label();
            txtCodePostalMission = new System.Windows.Forms.TextBox();
            Label60 = new System.Windows.Forms.Label();
            txtAdresse3Mission = new System.Windows.Forms.TextBox();
            Label61 = new System.Windows.Forms.Label();
            txtAdresse2Mission = new System.Windows.Forms.TextBox();
            Label62 = new System.Windows.Forms.Label();
            txtAdresse1Mission = new System.Windows.Forms.TextBox();
            Label63 = new System.Windows.Forms.Label();
            TabPage5 = new System.Windows.Forms.TabPage();
            grpReferentielFactActPrev = new System.Windows.Forms.GroupBox();
            cmdAideTxtRefFacActDateActivation = new System.Windows.Forms.Button();
            Label91 = new System.Windows.Forms.Label();
            txtRefFacActDateActivation = new System.Windows.Forms.MaskedTextBox();
            chkRefActPrevBudget = new System.Windows.Forms.CheckBox();
            chkRefActPrevLettreMission = new System.Windows.Forms.CheckBox();
            chkRefActPrevMission = new System.Windows.Forms.CheckBox();
            cmdAideMisVisibleIndefini = new System.Windows.Forms.Button();
            chkMisVisibleIndefini = new System.Windows.Forms.CheckBox();
            cmdAideImprimerAnnexeFactureRARAFO = new System.Windows.Forms.Button();
            cmdAideMisImprFactureSansDetailLignesFOAC = new System.Windows.Forms.Button();
            cmdAideRenseignerPrixRevientLIMis = new System.Windows.Forms.Button();
            cmdAideRenseignerPrixRevientBUMis = new System.Windows.Forms.Button();
            cmdAideSeuilFacturation = new System.Windows.Forms.Button();
            cmdAideGenererAvoirAvecRegleRA = new System.Windows.Forms.Button();
            cmdAideMisLimiterFraisComplAuxFO_AC = new System.Windows.Forms.Button();
            cmdAideActAdrMis = new System.Windows.Forms.Button();
            cmdAideMisImprSansNbreEtTauxLigneFactureTP = new System.Windows.Forms.Button();
            cmdAideAvecTvaIntraMis = new System.Windows.Forms.Button();
            chkImprimerAnnexeFactureRARAFO = new System.Windows.Forms.CheckBox();
            chkMisImprFactureSansDetailLignesFOAC = new System.Windows.Forms.CheckBox();
            chkRenseignerPrixRevientLIMis = new System.Windows.Forms.CheckBox();
            chkRenseignerPrixRevientBUMis = new System.Windows.Forms.CheckBox();
            chkSeuilFacturation = new System.Windows.Forms.CheckBox();
            chkGenererAvoirAvecRegleRA = new System.Windows.Forms.CheckBox();
            chkMisLimiterFraisComplAuxFO_AC = new System.Windows.Forms.CheckBox();
            chkActAdrMis = new System.Windows.Forms.CheckBox();
            chkMisImprSansNbreEtTauxLigneFactureTP = new System.Windows.Forms.CheckBox();
            chkAvecTvaIntraMis = new System.Windows.Forms.CheckBox();
            tabPagePlanFacturationMission = new System.Windows.Forms.TabPage();
            panelDataGridPlanFacturationMission = new System.Windows.Forms.Panel();
            panelButtonDatasPlanFacturationMission = new System.Windows.Forms.Panel();
            cmdAideReglePlanFacturationMission = new System.Windows.Forms.Button();
            cmdSauverReglePlanFacturationMission = new System.Windows.Forms.Button();
            cmdSupprReglePlanFacturationMission = new System.Windows.Forms.Button();
            cmdAjoutReglePlanFacturationMission = new System.Windows.Forms.Button();
            tabPageBudgetsTempsMission = new System.Windows.Forms.TabPage();
            panelDataGridBudgetsTempsMission = new System.Windows.Forms.Panel();
            panelButtonDatasBudgetsTempsMission = new System.Windows.Forms.Panel();
            cmdSauverActivitePRIBERELMission = new System.Windows.Forms.Button();
            cmdSupprActivitePRIBERELMission = new System.Windows.Forms.Button();
            cmdAjoutActivitePRIBERELMission = new System.Windows.Forms.Button();
            panelEnregistrerMissionFacturation = new System.Windows.Forms.Panel();
            cmdCreerMissionFacturation = new System.Windows.Forms.Button();
            tabPageEntite = new System.Windows.Forms.TabPage();
            panelDatasEntiteEntite = new System.Windows.Forms.Panel();
            txtModeRegltPredefiniEntite = new System.Windows.Forms.TextBox();
            Label66 = new System.Windows.Forms.Label();
            txtModeleDevisEntiteEntite = new System.Windows.Forms.TextBox();
            Label36 = new System.Windows.Forms.Label();
            txtFiliereEntiteEntite = new System.Windows.Forms.TextBox();
            Label22 = new System.Windows.Forms.Label();
            txtMetierEntite = new System.Windows.Forms.TextBox();
            Label23 = new System.Windows.Forms.Label();
            txtRaisonSocialeEntiteEntite = new System.Windows.Forms.TextBox();
            Label17 = new System.Windows.Forms.Label();
            Label19 = new System.Windows.Forms.Label();
            txtNomEntiteEntite = new System.Windows.Forms.TextBox();
            txtCodeEntiteEntite = new System.Windows.Forms.TextBox();
            cmdAideGenererAvoirAvecRegleRALI = new System.Windows.Forms.Button();
            chkGenererAvoirAvecRegleRALI = new System.Windows.Forms.CheckBox();
            cmdAideGenererAvoirAvecRegleRABU = new System.Windows.Forms.Button();
            chkGenererAvoirAvecRegleRABU = new System.Windows.Forms.CheckBox();
            MenuStrip1.SuspendLayout();
            SplitContainer1111.Panel1.SuspendLayout();
            SplitContainer1111.Panel2.SuspendLayout();
            SplitContainer1111.SuspendLayout();
            panelTabControl.SuspendLayout();
            onglet01.SuspendLayout();
            tabPageDevisDossierEntete.SuspendLayout();
            tabControlDevisDevis.SuspendLayout();
            tabPageDevisDatasGeneral.SuspendLayout();
            grpCreerMissionFromDevisDossier.SuspendLayout();
            grpDonneesEnteteDevis.SuspendLayout();
            grpDatasDossierEntiteDevis.SuspendLayout();
            tabPageAutresDonneesDevis.SuspendLayout();
            grpInvalidationDevis.SuspendLayout();
            grpCreationValidationDevis.SuspendLayout();
            grpDatasFacturationDevis.SuspendLayout();
            GroupBox4.SuspendLayout();
            GroupBox3.SuspendLayout();
            GroupBox2.SuspendLayout();
            GroupBox1.SuspendLayout();
            GroupBox9.SuspendLayout();
            tabPageDatasMissionDevis.SuspendLayout();
            tabControlMissionDevis.SuspendLayout();
            panelDatasMissionDevis.SuspendLayout();
            tabPageMissionFacturation.SuspendLayout();
            panelDatasMissionFacturation.SuspendLayout();
            panelForTabControlMissionFacturation.SuspendLayout();
            tabControlMissionFacturation.SuspendLayout();
            TabPage1.SuspendLayout();
            Panel2.SuspendLayout();
            Panel1.SuspendLayout();
            TabPage2.SuspendLayout();
            Panel3.SuspendLayout();
            Panel6.SuspendLayout();
            Panel5.SuspendLayout();
            grpImpressionFactures.SuspendLayout();
            TabPage3.SuspendLayout();
            Panel4.SuspendLayout();
            TabPage4.SuspendLayout();
            TabPage5.SuspendLayout();
            grpReferentielFactActPrev.SuspendLayout();
            tabPagePlanFacturationMission.SuspendLayout();
            panelButtonDatasPlanFacturationMission.SuspendLayout();
            tabPageBudgetsTempsMission.SuspendLayout();
            panelButtonDatasBudgetsTempsMission.SuspendLayout();
            panelEnregistrerMissionFacturation.SuspendLayout();
            tabPageEntite.SuspendLayout();
            panelDatasEntiteEntite.SuspendLayout();
            SuspendLayout();
            // 
            // MenuStrip1
            // 
            MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { FichierToolStripMenuItem, TraitementsToolStripMenuItem, ParamètresToolStripMenuItem });
            MenuStrip1.Location = new System.Drawing.Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new System.Drawing.Size(987, 24);
            MenuStrip1.TabIndex = 13;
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
            // TraitementsToolStripMenuItem
            // 
            TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuSelectionnerDevisAfficherToolStripMenuItem, mnuAfficherDevisAyantMissionCreerToolStripMenuItem });
            TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            TraitementsToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            TraitementsToolStripMenuItem.Text = "Traitements";
            // 
            // mnuSelectionnerDevisAfficherToolStripMenuItem
            // 
            mnuSelectionnerDevisAfficherToolStripMenuItem.Name = "mnuSelectionnerDevisAfficherToolStripMenuItem";
            mnuSelectionnerDevisAfficherToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            mnuSelectionnerDevisAfficherToolStripMenuItem.Text = "Sélectionner les devis à afficher";
            // 
            // mnuAfficherDevisAyantMissionCreerToolStripMenuItem
            // 
            mnuAfficherDevisAyantMissionCreerToolStripMenuItem.Name = "mnuAfficherDevisAyantMissionCreerToolStripMenuItem";
            mnuAfficherDevisAyantMissionCreerToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            mnuAfficherDevisAyantMissionCreerToolStripMenuItem.Text = "Afficher les devis ayant des missions à créer";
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
            // SplitContainer1111
            // 
            SplitContainer1111.Dock = System.Windows.Forms.DockStyle.Fill;
            SplitContainer1111.Location = new System.Drawing.Point(0, 24);
            SplitContainer1111.Name = "SplitContainer1111";
            // 
            // SplitContainer1111.Panel1
            // 
            SplitContainer1111.Panel1.Controls.Add(trvDevis);
            // 
            // SplitContainer1111.Panel2
            // 
            SplitContainer1111.Panel2.Controls.Add(panelTabControl);
            SplitContainer1111.Size = new System.Drawing.Size(987, 699);
            SplitContainer1111.SplitterDistance = 249;
            SplitContainer1111.TabIndex = 14;
            // 
            // trvDevis
            // 
            trvDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            trvDevis.Location = new System.Drawing.Point(0, 0);
            trvDevis.Name = "trvDevis";
            trvDevis.Size = new System.Drawing.Size(249, 699);
            trvDevis.TabIndex = 4;
            // 
            // panelTabControl
            // 
            panelTabControl.Controls.Add(onglet01);
            panelTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            panelTabControl.Location = new System.Drawing.Point(0, 0);
            panelTabControl.Name = "panelTabControl";
            panelTabControl.Size = new System.Drawing.Size(734, 699);
            panelTabControl.TabIndex = 109;
            // 
            // onglet01
            // 
            onglet01.Controls.Add(tabPageDevisDossierEntete);
            onglet01.Controls.Add(tabPageDatasMissionDevis);
            onglet01.Controls.Add(tabPageMissionFacturation);
            onglet01.Controls.Add(tabPageEntite);
            onglet01.Dock = System.Windows.Forms.DockStyle.Fill;
            onglet01.Location = new System.Drawing.Point(0, 0);
            onglet01.Name = "onglet01";
            onglet01.SelectedIndex = 0;
            onglet01.Size = new System.Drawing.Size(734, 699);
            onglet01.TabIndex = 1;
            // 
            // tabPageDevisDossierEntete
            // 
            tabPageDevisDossierEntete.Controls.Add(tabControlDevisDevis);
            tabPageDevisDossierEntete.Location = new System.Drawing.Point(4, 22);
            tabPageDevisDossierEntete.Name = "tabPageDevisDossierEntete";
            tabPageDevisDossierEntete.Padding = new System.Windows.Forms.Padding(3);
            tabPageDevisDossierEntete.Size = new System.Drawing.Size(726, 673);
            tabPageDevisDossierEntete.TabIndex = 0;
            tabPageDevisDossierEntete.Text = "Dossier - devis";
            tabPageDevisDossierEntete.UseVisualStyleBackColor = true;
            // 
            // tabControlDevisDevis
            // 
            tabControlDevisDevis.Controls.Add(tabPageDevisDatasGeneral);
            tabControlDevisDevis.Controls.Add(tabPageAutresDonneesDevis);
            tabControlDevisDevis.Controls.Add(tabPageCritQualitatDevis);
            tabControlDevisDevis.Controls.Add(TabPageDimTravDevis);
            tabControlDevisDevis.Controls.Add(TabPageRemisesGlobales);
            tabControlDevisDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlDevisDevis.Location = new System.Drawing.Point(3, 3);
            tabControlDevisDevis.Name = "tabControlDevisDevis";
            tabControlDevisDevis.SelectedIndex = 0;
            tabControlDevisDevis.Size = new System.Drawing.Size(720, 667);
            tabControlDevisDevis.TabIndex = 105;
            // 
            // tabPageDevisDatasGeneral
            // 
            tabPageDevisDatasGeneral.Controls.Add(grpCreerMissionFromDevisDossier);
            tabPageDevisDatasGeneral.Controls.Add(grpDonneesEnteteDevis);
            tabPageDevisDatasGeneral.Controls.Add(grpDatasDossierEntiteDevis);
            tabPageDevisDatasGeneral.Location = new System.Drawing.Point(4, 22);
            tabPageDevisDatasGeneral.Name = "tabPageDevisDatasGeneral";
            tabPageDevisDatasGeneral.Padding = new System.Windows.Forms.Padding(3);
            tabPageDevisDatasGeneral.Size = new System.Drawing.Size(712, 641);
            tabPageDevisDatasGeneral.TabIndex = 0;
            tabPageDevisDatasGeneral.Text = "Données générales";
            tabPageDevisDatasGeneral.UseVisualStyleBackColor = true;
            // 
            // grpCreerMissionFromDevisDossier
            // 
            grpCreerMissionFromDevisDossier.Controls.Add(cmdCreerLesMissionsOnDevis);
            grpCreerMissionFromDevisDossier.Controls.Add(cmdAideDbcGroupeFacturationDevis);
            grpCreerMissionFromDevisDossier.Controls.Add(Label86);
            grpCreerMissionFromDevisDossier.Controls.Add(dbcGroupeFacturationDevis);
            grpCreerMissionFromDevisDossier.Location = new System.Drawing.Point(11, 446);
            grpCreerMissionFromDevisDossier.Name = "grpCreerMissionFromDevisDossier";
            grpCreerMissionFromDevisDossier.Size = new System.Drawing.Size(695, 52);
            grpCreerMissionFromDevisDossier.TabIndex = 2;
            grpCreerMissionFromDevisDossier.TabStop = false;
            grpCreerMissionFromDevisDossier.Text = "Création des missions en facturation";
            // 
            // cmdCreerLesMissionsOnDevis
            // 
            cmdCreerLesMissionsOnDevis.Location = new System.Drawing.Point(546, 14);
            cmdCreerLesMissionsOnDevis.Name = "cmdCreerLesMissionsOnDevis";
            cmdCreerLesMissionsOnDevis.Size = new System.Drawing.Size(115, 29);
            cmdCreerLesMissionsOnDevis.TabIndex = 17;
            cmdCreerLesMissionsOnDevis.Text = "Créer les mission(s)";
            cmdCreerLesMissionsOnDevis.UseVisualStyleBackColor = true;
            // 
            // cmdAideDbcGroupeFacturationDevis
            // 
            cmdAideDbcGroupeFacturationDevis.Location = new System.Drawing.Point(488, 19);
            cmdAideDbcGroupeFacturationDevis.Name = "cmdAideDbcGroupeFacturationDevis";
            cmdAideDbcGroupeFacturationDevis.Size = new System.Drawing.Size(24, 19);
            cmdAideDbcGroupeFacturationDevis.TabIndex = 16;
            cmdAideDbcGroupeFacturationDevis.Text = "?";
            cmdAideDbcGroupeFacturationDevis.UseVisualStyleBackColor = true;
            // 
            // Label86
            // 
            Label86.AutoSize = true;
            Label86.Location = new System.Drawing.Point(16, 21);
            Label86.Name = "Label86";
            Label86.Size = new System.Drawing.Size(110, 13);
            Label86.TabIndex = 15;
            Label86.Text = "Groupe de facturation";
            // 
            // dbcGroupeFacturationDevis
            // 
            dbcGroupeFacturationDevis.FormattingEnabled = true;
            dbcGroupeFacturationDevis.Location = new System.Drawing.Point(184, 19);
            dbcGroupeFacturationDevis.Name = "dbcGroupeFacturationDevis";
            dbcGroupeFacturationDevis.Size = new System.Drawing.Size(298, 21);
            dbcGroupeFacturationDevis.TabIndex = 14;
            // 
            // grpDonneesEnteteDevis
            // 
            grpDonneesEnteteDevis.Controls.Add(txtDateExpirationDevis);
            grpDonneesEnteteDevis.Controls.Add(Label77);
            grpDonneesEnteteDevis.Controls.Add(chkLogicielComptaDatasRecuperables);
            grpDonneesEnteteDevis.Controls.Add(txtNameLogicielComptabilite);
            grpDonneesEnteteDevis.Controls.Add(Label10);
            grpDonneesEnteteDevis.Controls.Add(txtActiviteGeneraleDevis);
            grpDonneesEnteteDevis.Controls.Add(Label6);
            grpDonneesEnteteDevis.Controls.Add(txtDateFinDevisExercice);
            grpDonneesEnteteDevis.Controls.Add(Label89);
            grpDonneesEnteteDevis.Controls.Add(txtDateDebutDevisExercice);
            grpDonneesEnteteDevis.Controls.Add(Label90);
            grpDonneesEnteteDevis.Controls.Add(txtModeRegltPredefiniDevis);
            grpDonneesEnteteDevis.Controls.Add(Label65);
            grpDonneesEnteteDevis.Controls.Add(Label24);
            grpDonneesEnteteDevis.Controls.Add(txtNumeroDevis);
            grpDonneesEnteteDevis.Controls.Add(txtNomDevis);
            grpDonneesEnteteDevis.Controls.Add(Label16);
            grpDonneesEnteteDevis.Controls.Add(txtDateFinDevisDevis);
            grpDonneesEnteteDevis.Controls.Add(txtNomModeleDevis);
            grpDonneesEnteteDevis.Controls.Add(Label7);
            grpDonneesEnteteDevis.Controls.Add(Label12);
            grpDonneesEnteteDevis.Controls.Add(txtDateDebutDevisDevis);
            grpDonneesEnteteDevis.Controls.Add(Label1);
            grpDonneesEnteteDevis.Controls.Add(Label8);
            grpDonneesEnteteDevis.Controls.Add(txtNomFiliereDevis);
            grpDonneesEnteteDevis.Controls.Add(txtCodeMillesime);
            grpDonneesEnteteDevis.Controls.Add(Label13);
            grpDonneesEnteteDevis.Controls.Add(txtNomMetierDevis);
            grpDonneesEnteteDevis.Controls.Add(Label14);
            grpDonneesEnteteDevis.Controls.Add(txtCommentaireDevis);
            grpDonneesEnteteDevis.Controls.Add(Label15);
            grpDonneesEnteteDevis.Location = new System.Drawing.Point(6, 171);
            grpDonneesEnteteDevis.Name = "grpDonneesEnteteDevis";
            grpDonneesEnteteDevis.Size = new System.Drawing.Size(700, 268);
            grpDonneesEnteteDevis.TabIndex = 1;
            grpDonneesEnteteDevis.TabStop = false;
            grpDonneesEnteteDevis.Text = "Données entête de devis";
            // 
            // txtDateExpirationDevis
            // 
            txtDateExpirationDevis.AcceptsReturn = true;
            txtDateExpirationDevis.BackColor = System.Drawing.SystemColors.Window;
            txtDateExpirationDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDateExpirationDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtDateExpirationDevis.Location = new System.Drawing.Point(583, 194);
            txtDateExpirationDevis.MaxLength = 0;
            txtDateExpirationDevis.Name = "txtDateExpirationDevis";
            txtDateExpirationDevis.ReadOnly = true;
            txtDateExpirationDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDateExpirationDevis.Size = new System.Drawing.Size(93, 20);
            txtDateExpirationDevis.TabIndex = 30;
            // 
            // Label77
            // 
            Label77.BackColor = System.Drawing.SystemColors.Control;
            Label77.Cursor = System.Windows.Forms.Cursors.Default;
            Label77.ForeColor = System.Drawing.SystemColors.ControlText;
            Label77.Location = new System.Drawing.Point(446, 197);
            Label77.Name = "Label77";
            Label77.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label77.Size = new System.Drawing.Size(136, 20);
            Label77.TabIndex = 29;
            Label77.Text = "Date expiration devis";
            // 
            // chkLogicielComptaDatasRecuperables
            // 
            chkLogicielComptaDatasRecuperables.AutoSize = true;
            chkLogicielComptaDatasRecuperables.Enabled = false;
            chkLogicielComptaDatasRecuperables.Location = new System.Drawing.Point(19, 244);
            chkLogicielComptaDatasRecuperables.Name = "chkLogicielComptaDatasRecuperables";
            chkLogicielComptaDatasRecuperables.Size = new System.Drawing.Size(274, 17);
            chkLogicielComptaDatasRecuperables.TabIndex = 28;
            chkLogicielComptaDatasRecuperables.Text = "Logiciel de comptabilité avec données récupérables ";
            chkLogicielComptaDatasRecuperables.UseVisualStyleBackColor = true;
            // 
            // txtNameLogicielComptabilite
            // 
            txtNameLogicielComptabilite.AcceptsReturn = true;
            txtNameLogicielComptabilite.BackColor = System.Drawing.SystemColors.Window;
            txtNameLogicielComptabilite.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNameLogicielComptabilite.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNameLogicielComptabilite.Location = new System.Drawing.Point(182, 219);
            txtNameLogicielComptabilite.MaxLength = 0;
            txtNameLogicielComptabilite.Name = "txtNameLogicielComptabilite";
            txtNameLogicielComptabilite.ReadOnly = true;
            txtNameLogicielComptabilite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNameLogicielComptabilite.Size = new System.Drawing.Size(258, 20);
            txtNameLogicielComptabilite.TabIndex = 27;
            // 
            // Label10
            // 
            Label10.BackColor = System.Drawing.SystemColors.Control;
            Label10.Cursor = System.Windows.Forms.Cursors.Default;
            Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            Label10.Location = new System.Drawing.Point(9, 222);
            Label10.Name = "Label10";
            Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label10.Size = new System.Drawing.Size(167, 20);
            Label10.TabIndex = 26;
            Label10.Text = "Logiciel de comptabilité";
            // 
            // txtActiviteGeneraleDevis
            // 
            txtActiviteGeneraleDevis.AcceptsReturn = true;
            txtActiviteGeneraleDevis.BackColor = System.Drawing.SystemColors.Window;
            txtActiviteGeneraleDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtActiviteGeneraleDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtActiviteGeneraleDevis.Location = new System.Drawing.Point(111, 116);
            txtActiviteGeneraleDevis.MaxLength = 0;
            txtActiviteGeneraleDevis.Name = "txtActiviteGeneraleDevis";
            txtActiviteGeneraleDevis.ReadOnly = true;
            txtActiviteGeneraleDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtActiviteGeneraleDevis.Size = new System.Drawing.Size(289, 20);
            txtActiviteGeneraleDevis.TabIndex = 25;
            // 
            // Label6
            // 
            Label6.BackColor = System.Drawing.SystemColors.Control;
            Label6.Cursor = System.Windows.Forms.Cursors.Default;
            Label6.ForeColor = System.Drawing.SystemColors.ControlText;
            Label6.Location = new System.Drawing.Point(9, 117);
            Label6.Name = "Label6";
            Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label6.Size = new System.Drawing.Size(102, 20);
            Label6.TabIndex = 24;
            Label6.Text = "Activité générale";
            // 
            // txtDateFinDevisExercice
            // 
            txtDateFinDevisExercice.AcceptsReturn = true;
            txtDateFinDevisExercice.BackColor = System.Drawing.SystemColors.Window;
            txtDateFinDevisExercice.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDateFinDevisExercice.ForeColor = System.Drawing.SystemColors.WindowText;
            txtDateFinDevisExercice.Location = new System.Drawing.Point(424, 167);
            txtDateFinDevisExercice.MaxLength = 0;
            txtDateFinDevisExercice.Name = "txtDateFinDevisExercice";
            txtDateFinDevisExercice.ReadOnly = true;
            txtDateFinDevisExercice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDateFinDevisExercice.Size = new System.Drawing.Size(93, 20);
            txtDateFinDevisExercice.TabIndex = 21;
            // 
            // Label89
            // 
            Label89.BackColor = System.Drawing.SystemColors.Control;
            Label89.Cursor = System.Windows.Forms.Cursors.Default;
            Label89.ForeColor = System.Drawing.SystemColors.ControlText;
            Label89.Location = new System.Drawing.Point(319, 170);
            Label89.Name = "Label89";
            Label89.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label89.Size = new System.Drawing.Size(104, 20);
            Label89.TabIndex = 20;
            Label89.Text = "Date fin exercice";
            // 
            // txtDateDebutDevisExercice
            // 
            txtDateDebutDevisExercice.AcceptsReturn = true;
            txtDateDebutDevisExercice.BackColor = System.Drawing.SystemColors.Window;
            txtDateDebutDevisExercice.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDateDebutDevisExercice.ForeColor = System.Drawing.SystemColors.WindowText;
            txtDateDebutDevisExercice.Location = new System.Drawing.Point(182, 167);
            txtDateDebutDevisExercice.MaxLength = 0;
            txtDateDebutDevisExercice.Name = "txtDateDebutDevisExercice";
            txtDateDebutDevisExercice.ReadOnly = true;
            txtDateDebutDevisExercice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDateDebutDevisExercice.Size = new System.Drawing.Size(93, 20);
            txtDateDebutDevisExercice.TabIndex = 19;
            // 
            // Label90
            // 
            Label90.BackColor = System.Drawing.SystemColors.Control;
            Label90.Cursor = System.Windows.Forms.Cursors.Default;
            Label90.ForeColor = System.Drawing.SystemColors.ControlText;
            Label90.Location = new System.Drawing.Point(9, 170);
            Label90.Name = "Label90";
            Label90.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label90.Size = new System.Drawing.Size(129, 20);
            Label90.TabIndex = 18;
            Label90.Text = "Date début exercice";
            // 
            // txtModeRegltPredefiniDevis
            // 
            txtModeRegltPredefiniDevis.AcceptsReturn = true;
            txtModeRegltPredefiniDevis.BackColor = System.Drawing.SystemColors.Window;
            txtModeRegltPredefiniDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtModeRegltPredefiniDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtModeRegltPredefiniDevis.Location = new System.Drawing.Point(182, 194);
            txtModeRegltPredefiniDevis.MaxLength = 0;
            txtModeRegltPredefiniDevis.Name = "txtModeRegltPredefiniDevis";
            txtModeRegltPredefiniDevis.ReadOnly = true;
            txtModeRegltPredefiniDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtModeRegltPredefiniDevis.Size = new System.Drawing.Size(258, 20);
            txtModeRegltPredefiniDevis.TabIndex = 23;
            // 
            // Label65
            // 
            Label65.BackColor = System.Drawing.SystemColors.Control;
            Label65.Cursor = System.Windows.Forms.Cursors.Default;
            Label65.ForeColor = System.Drawing.SystemColors.ControlText;
            Label65.Location = new System.Drawing.Point(9, 197);
            Label65.Name = "Label65";
            Label65.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label65.Size = new System.Drawing.Size(167, 20);
            Label65.TabIndex = 22;
            Label65.Text = "Mode de règlement prédéfini";
            // 
            // Label24
            // 
            Label24.BackColor = System.Drawing.SystemColors.Control;
            Label24.Cursor = System.Windows.Forms.Cursors.Default;
            Label24.ForeColor = System.Drawing.SystemColors.ControlText;
            Label24.Location = new System.Drawing.Point(385, 17);
            Label24.Name = "Label24";
            Label24.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label24.Size = new System.Drawing.Size(102, 20);
            Label24.TabIndex = 2;
            Label24.Text = "Numéro devis";
            // 
            // txtNumeroDevis
            // 
            txtNumeroDevis.AcceptsReturn = true;
            txtNumeroDevis.BackColor = System.Drawing.SystemColors.Window;
            txtNumeroDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNumeroDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNumeroDevis.Location = new System.Drawing.Point(486, 15);
            txtNumeroDevis.MaxLength = 0;
            txtNumeroDevis.Name = "txtNumeroDevis";
            txtNumeroDevis.ReadOnly = true;
            txtNumeroDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNumeroDevis.Size = new System.Drawing.Size(190, 20);
            txtNumeroDevis.TabIndex = 3;
            // 
            // txtNomDevis
            // 
            txtNomDevis.AcceptsReturn = true;
            txtNomDevis.BackColor = System.Drawing.SystemColors.Window;
            txtNomDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNomDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNomDevis.Location = new System.Drawing.Point(111, 17);
            txtNomDevis.MaxLength = 0;
            txtNomDevis.Name = "txtNomDevis";
            txtNomDevis.ReadOnly = true;
            txtNomDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNomDevis.Size = new System.Drawing.Size(230, 20);
            txtNomDevis.TabIndex = 1;
            // 
            // Label16
            // 
            Label16.BackColor = System.Drawing.SystemColors.Control;
            Label16.Cursor = System.Windows.Forms.Cursors.Default;
            Label16.ForeColor = System.Drawing.SystemColors.ControlText;
            Label16.Location = new System.Drawing.Point(9, 20);
            Label16.Name = "Label16";
            Label16.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label16.Size = new System.Drawing.Size(85, 20);
            Label16.TabIndex = 0;
            Label16.Text = "Nom du devis";
            // 
            // txtDateFinDevisDevis
            // 
            txtDateFinDevisDevis.AcceptsReturn = true;
            txtDateFinDevisDevis.BackColor = System.Drawing.SystemColors.Window;
            txtDateFinDevisDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDateFinDevisDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtDateFinDevisDevis.Location = new System.Drawing.Point(424, 142);
            txtDateFinDevisDevis.MaxLength = 0;
            txtDateFinDevisDevis.Name = "txtDateFinDevisDevis";
            txtDateFinDevisDevis.ReadOnly = true;
            txtDateFinDevisDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDateFinDevisDevis.Size = new System.Drawing.Size(93, 20);
            txtDateFinDevisDevis.TabIndex = 17;
            // 
            // txtNomModeleDevis
            // 
            txtNomModeleDevis.AcceptsReturn = true;
            txtNomModeleDevis.BackColor = System.Drawing.SystemColors.Window;
            txtNomModeleDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNomModeleDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNomModeleDevis.Location = new System.Drawing.Point(446, 41);
            txtNomModeleDevis.MaxLength = 0;
            txtNomModeleDevis.Name = "txtNomModeleDevis";
            txtNomModeleDevis.ReadOnly = true;
            txtNomModeleDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNomModeleDevis.Size = new System.Drawing.Size(230, 20);
            txtNomModeleDevis.TabIndex = 7;
            // 
            // Label7
            // 
            Label7.BackColor = System.Drawing.SystemColors.Control;
            Label7.Cursor = System.Windows.Forms.Cursors.Default;
            Label7.ForeColor = System.Drawing.SystemColors.ControlText;
            Label7.Location = new System.Drawing.Point(319, 145);
            Label7.Name = "Label7";
            Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label7.Size = new System.Drawing.Size(104, 20);
            Label7.TabIndex = 16;
            Label7.Text = "Date fin devis";
            // 
            // Label12
            // 
            Label12.BackColor = System.Drawing.SystemColors.Control;
            Label12.Cursor = System.Windows.Forms.Cursors.Default;
            Label12.ForeColor = System.Drawing.SystemColors.ControlText;
            Label12.Location = new System.Drawing.Point(9, 69);
            Label12.Name = "Label12";
            Label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label12.Size = new System.Drawing.Size(85, 20);
            Label12.TabIndex = 8;
            Label12.Text = "Commentaire";
            // 
            // txtDateDebutDevisDevis
            // 
            txtDateDebutDevisDevis.AcceptsReturn = true;
            txtDateDebutDevisDevis.BackColor = System.Drawing.SystemColors.Window;
            txtDateDebutDevisDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtDateDebutDevisDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtDateDebutDevisDevis.Location = new System.Drawing.Point(182, 142);
            txtDateDebutDevisDevis.MaxLength = 0;
            txtDateDebutDevisDevis.Name = "txtDateDebutDevisDevis";
            txtDateDebutDevisDevis.ReadOnly = true;
            txtDateDebutDevisDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDateDebutDevisDevis.Size = new System.Drawing.Size(93, 20);
            txtDateDebutDevisDevis.TabIndex = 15;
            // 
            // Label1
            // 
            Label1.BackColor = System.Drawing.SystemColors.Control;
            Label1.Cursor = System.Windows.Forms.Cursors.Default;
            Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            Label1.Location = new System.Drawing.Point(9, 44);
            Label1.Name = "Label1";
            Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label1.Size = new System.Drawing.Size(85, 20);
            Label1.TabIndex = 4;
            Label1.Text = "Millésime";
            // 
            // Label8
            // 
            Label8.BackColor = System.Drawing.SystemColors.Control;
            Label8.Cursor = System.Windows.Forms.Cursors.Default;
            Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            Label8.Location = new System.Drawing.Point(9, 145);
            Label8.Name = "Label8";
            Label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label8.Size = new System.Drawing.Size(129, 20);
            Label8.TabIndex = 14;
            Label8.Text = "Date début devis";
            // 
            // txtNomFiliereDevis
            // 
            txtNomFiliereDevis.AcceptsReturn = true;
            txtNomFiliereDevis.BackColor = System.Drawing.SystemColors.Window;
            txtNomFiliereDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNomFiliereDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNomFiliereDevis.Location = new System.Drawing.Point(446, 91);
            txtNomFiliereDevis.MaxLength = 0;
            txtNomFiliereDevis.Name = "txtNomFiliereDevis";
            txtNomFiliereDevis.ReadOnly = true;
            txtNomFiliereDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNomFiliereDevis.Size = new System.Drawing.Size(230, 20);
            txtNomFiliereDevis.TabIndex = 13;
            // 
            // txtCodeMillesime
            // 
            txtCodeMillesime.AcceptsReturn = true;
            txtCodeMillesime.BackColor = System.Drawing.SystemColors.Window;
            txtCodeMillesime.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtCodeMillesime.ForeColor = System.Drawing.SystemColors.WindowText;
            txtCodeMillesime.Location = new System.Drawing.Point(111, 41);
            txtCodeMillesime.MaxLength = 0;
            txtCodeMillesime.Name = "txtCodeMillesime";
            txtCodeMillesime.ReadOnly = true;
            txtCodeMillesime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtCodeMillesime.Size = new System.Drawing.Size(93, 20);
            txtCodeMillesime.TabIndex = 5;
            // 
            // Label13
            // 
            Label13.BackColor = System.Drawing.SystemColors.Control;
            Label13.Cursor = System.Windows.Forms.Cursors.Default;
            Label13.ForeColor = System.Drawing.SystemColors.ControlText;
            Label13.Location = new System.Drawing.Point(355, 42);
            Label13.Name = "Label13";
            Label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label13.Size = new System.Drawing.Size(85, 20);
            Label13.TabIndex = 6;
            Label13.Text = "Modèle devis";
            // 
            // txtNomMetierDevis
            // 
            txtNomMetierDevis.AcceptsReturn = true;
            txtNomMetierDevis.BackColor = System.Drawing.SystemColors.Window;
            txtNomMetierDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtNomMetierDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtNomMetierDevis.Location = new System.Drawing.Point(111, 91);
            txtNomMetierDevis.MaxLength = 0;
            txtNomMetierDevis.Name = "txtNomMetierDevis";
            txtNomMetierDevis.ReadOnly = true;
            txtNomMetierDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtNomMetierDevis.Size = new System.Drawing.Size(213, 20);
            txtNomMetierDevis.TabIndex = 11;
            // 
            // Label14
            // 
            Label14.BackColor = System.Drawing.SystemColors.Control;
            Label14.Cursor = System.Windows.Forms.Cursors.Default;
            Label14.ForeColor = System.Drawing.SystemColors.ControlText;
            Label14.Location = new System.Drawing.Point(9, 94);
            Label14.Name = "Label14";
            Label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label14.Size = new System.Drawing.Size(66, 20);
            Label14.TabIndex = 10;
            Label14.Text = "Métier";
            // 
            // txtCommentaireDevis
            // 
            txtCommentaireDevis.AcceptsReturn = true;
            txtCommentaireDevis.BackColor = System.Drawing.SystemColors.Window;
            txtCommentaireDevis.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtCommentaireDevis.ForeColor = System.Drawing.SystemColors.WindowText;
            txtCommentaireDevis.Location = new System.Drawing.Point(111, 66);
            txtCommentaireDevis.MaxLength = 0;
            txtCommentaireDevis.Name = "txtCommentaireDevis";
            txtCommentaireDevis.ReadOnly = true;
            txtCommentaireDevis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtCommentaireDevis.Size = new System.Drawing.Size(565, 20);
            txtCommentaireDevis.TabIndex = 9;
            // 
            // Label15
            // 
            Label15.BackColor = System.Drawing.SystemColors.Control;
            Label15.Cursor = System.Windows.Forms.Cursors.Default;
            Label15.ForeColor = System.Drawing.SystemColors.ControlText;
            Label15.Location = new System.Drawing.Point(374, 91);
            Label15.Name = "Label15";
            Label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label15.Size = new System.Drawing.Size(66, 20);
            Label15.TabIndex = 12;
            Label15.Text = "Filière";
            // 
            // grpDatasDossierEntiteDevis
            // 
            grpDatasDossierEntiteDevis.Controls.Add(txtModeRegltPredefiniDossier);
            grpDatasDossierEntiteDevis.Controls.Add(Label25);
            grpDatasDossierEntiteDevis.Controls.Add(txtModeleDevisDossierDossier);
            grpDatasDossierEntiteDevis.Controls.Add(Label64);
            grpDatasDossierEntiteDevis.Controls.Add(txtFiliereDossier);
            grpDatasDossierEntiteDevis.Controls.Add(Label20);
            grpDatasDossierEntiteDevis.Controls.Add(txtMetierDossier);
            grpDatasDossierEntiteDevis.Controls.Add(Label21);
            grpDatasDossierEntiteDevis.Controls.Add(txtRaisonSocialeDossier);
            grpDatasDossierEntiteDevis.Controls.Add(Label18);
            grpDatasDossierEntiteDevis.Controls.Add(txtCodeDossierDossier);
            grpDatasDossierEntiteDevis.Controls.Add(txtNomDossierDevis);
            grpDatasDossierEntiteDevis.Controls.Add(Label11);
            grpDatasDossierEntiteDevis.Controls.Add(txtNomEntiteDevis);
            grpDatasDossierEntiteDevis.Controls.Add(Label5);
            grpDatasDossierEntiteDevis.Location = new System.Drawing.Point(6, 6);
            grpDatasDossierEntiteDevis.Name = "grpDatasDossierEntiteDevis";
            grpDatasDossierEntiteDevis.Size = new System.Drawing.Size(700, 152);
            grpDatasDossierEntiteDevis.TabIndex = 0;
            grpDatasDossierEntiteDevis.TabStop = false;
            grpDatasDossierEntiteDevis.Text = "Données dossier et entité";
            // 
            // txtModeRegltPredefiniDossier
            // 
            txtModeRegltPredefiniDossier.AcceptsReturn = true;
            txtModeRegltPredefiniDossier.BackColor = System.Drawing.SystemColors.Window;
            txtModeRegltPredefiniDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtModeRegltPredefiniDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtModeRegltPredefiniDossier.Location = new System.Drawing.Point(487, 123);
            txtModeRegltPredefiniDossier.MaxLength = 0;
            txtModeRegltPredefiniDossier.Name = "txtModeRegltPredefiniDossier";
            txtModeRegltPredefiniDossier.ReadOnly = true;
            txtModeRegltPredefiniDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtModeRegltPredefiniDossier.Size = new System.Drawing.Size(191, 20);
            txtModeRegltPredefiniDossier.TabIndex = 14;
            // 
            // Label25
            // 
            Label25.BackColor = System.Drawing.SystemColors.Control;
            Label25.Cursor = System.Windows.Forms.Cursors.Default;
            Label25.ForeColor = System.Drawing.SystemColors.ControlText;
            Label25.Location = new System.Drawing.Point(342, 126);
            Label25.Name = "Label25";
            Label25.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label25.Size = new System.Drawing.Size(145, 20);
            Label25.TabIndex = 13;
            Label25.Text = "Mode de règlement";
            // 
            // txtModeleDevisDossierDossier
            // 
            txtModeleDevisDossierDossier.AcceptsReturn = true;
            txtModeleDevisDossierDossier.BackColor = System.Drawing.SystemColors.Window;
            txtModeleDevisDossierDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtModeleDevisDossierDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            txtModeleDevisDossierDossier.Location = new System.Drawing.Point(135, 123);
            txtModeleDevisDossierDossier.MaxLength = 0;
            txtModeleDevisDossierDossier.Name = "txtModeleDevisDossierDossier";
            txtModeleDevisDossierDossier.ReadOnly = true;
            txtModeleDevisDossierDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtModeleDevisDossierDossier.Size = new System.Drawing.Size(178, 20);
            txtModeleDevisDossierDossier.TabIndex = 12;
            // 
            // Label64
            // 
            Label64.BackColor = System.Drawing.SystemColors.Control;
            Label64.Cursor = System.Windows.Forms.Cursors.Default;
            Label64.ForeColor = System.Drawing.SystemColors.ControlText;
            Label64.Location = new System.Drawing.Point(15, 126);
            Label64.Name = "Label64";
            Label64.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Label64.Size = new System.Drawing.Size(114, 20);
            Label64.TabIndex = 11;
            Label64.Text = "Modèle de devis";

            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.MenuStrip MenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuSelectionnerDevisAfficherToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAfficherDevisAyantMissionCreerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal System.Windows.Forms.SplitContainer SplitContainer1111;
        internal System.Windows.Forms.TreeView trvDevis;
        internal System.Windows.Forms.Panel panelTabControl;
        internal System.Windows.Forms.TabControl onglet01;
        internal System.Windows.Forms.TabPage tabPageDevisDossierEntete;
        internal System.Windows.Forms.TabControl tabControlDevisDevis;
        internal System.Windows.Forms.TabPage tabPageDevisDatasGeneral;
        internal System.Windows.Forms.GroupBox grpCreerMissionFromDevisDossier;
        internal System.Windows.Forms.Button cmdCreerLesMissionsOnDevis;
        internal System.Windows.Forms.Button cmdAideDbcGroupeFacturationDevis;
        internal System.Windows.Forms.Label Label86;
        internal System.Windows.Forms.ComboBox dbcGroupeFacturationDevis;
        internal System.Windows.Forms.GroupBox grpDonneesEnteteDevis;
        internal System.Windows.Forms.TextBox txtDateExpirationDevis;
        internal System.Windows.Forms.Label Label77;
        internal System.Windows.Forms.CheckBox chkLogicielComptaDatasRecuperables;
        internal System.Windows.Forms.TextBox txtNameLogicielComptabilite;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.TextBox txtActiviteGeneraleDevis;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TextBox txtDateFinDevisExercice;
        internal System.Windows.Forms.Label Label89;
        internal System.Windows.Forms.TextBox txtDateDebutDevisExercice;
        internal System.Windows.Forms.Label Label90;
        internal System.Windows.Forms.TextBox txtModeRegltPredefiniDevis;
        internal System.Windows.Forms.Label Label65;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.TextBox txtNumeroDevis;
        internal System.Windows.Forms.TextBox txtNomDevis;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.TextBox txtDateFinDevisDevis;
        internal System.Windows.Forms.TextBox txtNomModeleDevis;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.TextBox txtDateDebutDevisDevis;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.TextBox txtNomFiliereDevis;
        internal System.Windows.Forms.TextBox txtCodeMillesime;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.TextBox txtNomMetierDevis;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.TextBox txtCommentaireDevis;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.GroupBox grpDatasDossierEntiteDevis;
        internal System.Windows.Forms.TextBox txtModeRegltPredefiniDossier;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.TextBox txtModeleDevisDossierDossier;
        internal System.Windows.Forms.Label Label64;
        internal System.Windows.Forms.TextBox txtFiliereDossier;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.TextBox txtMetierDossier;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.TextBox txtRaisonSocialeDossier;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.TextBox txtCodeDossierDossier;
        internal System.Windows.Forms.TextBox txtNomDossierDevis;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.TextBox txtNomEntiteDevis;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TabPage tabPageAutresDonneesDevis;
        internal System.Windows.Forms.GroupBox grpInvalidationDevis;
        internal System.Windows.Forms.Label Label78;
        internal System.Windows.Forms.TextBox txtCommentaireInvalidationDevis;
        internal System.Windows.Forms.TextBox txtDateInvalidationDevis;
        internal System.Windows.Forms.Label Label75;
        internal System.Windows.Forms.TextBox txtNomCollaboInvalidationDevis;
        internal System.Windows.Forms.Label Label76;
        internal System.Windows.Forms.GroupBox grpCreationValidationDevis;
        internal System.Windows.Forms.TextBox txtDateSignatureDevis;
        internal System.Windows.Forms.Label Label92;
        internal System.Windows.Forms.TextBox txtNomCollaboSignatureDevis;
        internal System.Windows.Forms.Label Label93;
        internal System.Windows.Forms.TextBox txtDateValidationDevis;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtNomCollaboValidationDevis;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtNomCollaboCreationDevis;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox txtDateCreationDevis;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.GroupBox grpDatasFacturationDevis;
        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.TextBox txtDdlPrixRevientTotalHTCategorieTP;
        internal System.Windows.Forms.Label Label84;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.TextBox txtDdlRemiseMissionHTCategorieRC;
        internal System.Windows.Forms.Label Label82;
        internal System.Windows.Forms.Label Label83;
        internal System.Windows.Forms.TextBox txtDdlRemiseMissionHTCategorieRF;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.TextBox txtDdlRemiseGlobaleHTCategorieRC;
        internal System.Windows.Forms.Label Label80;
        internal System.Windows.Forms.Label Label81;
        internal System.Windows.Forms.TextBox txtDdlRemiseGlobaleHTCategorieRF;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label Label69;
        internal System.Windows.Forms.Label Label67;
        internal System.Windows.Forms.TextBox txtMontantHTAvecRemiseDevis;
        internal System.Windows.Forms.TextBox txtMontantHTSansRemiseDevis;
        internal System.Windows.Forms.Label Label71;
        internal System.Windows.Forms.TextBox txtMontantRemiseCommercialeDevis;
        internal System.Windows.Forms.TextBox txtMontantRemiseFinanciereDevis;
        internal System.Windows.Forms.Label Label70;
        internal System.Windows.Forms.Button cmdAidePlanFactEnteteDevis;
        internal System.Windows.Forms.ComboBox dbcPeriodicitePlanFact;
        internal System.Windows.Forms.ComboBox dbcCategReglePlanFact;
        internal System.Windows.Forms.TextBox txtNbreReglesFacturationDevis;
        internal System.Windows.Forms.Label lblTxtNbreReglesFacturationDevis;
        internal System.Windows.Forms.Label lblDbcCategReglePlanFact;
        internal System.Windows.Forms.Label lblDbcPeriodicitePlanFact;
        internal System.Windows.Forms.CheckBox chkFacturationAuForfait;
        internal System.Windows.Forms.GroupBox GroupBox9;
        internal System.Windows.Forms.Label Label88;
        internal System.Windows.Forms.TextBox txtNbreDevisChiffreAffaires;
        internal System.Windows.Forms.Label Label87;
        internal System.Windows.Forms.TextBox txtNbreDevisSalaries;
        internal System.Windows.Forms.TabPage tabPageCritQualitatDevis;
        internal System.Windows.Forms.TabPage TabPageDimTravDevis;
        internal System.Windows.Forms.TabPage TabPageRemisesGlobales;
        internal System.Windows.Forms.TabPage tabPageDatasMissionDevis;
        internal System.Windows.Forms.TabControl tabControlMissionDevis;
        internal System.Windows.Forms.TabPage tabPageMissionDevisPrestationsRemises;
        internal System.Windows.Forms.TabPage tabPageMissionDevisPlanFacturation;
        internal System.Windows.Forms.Panel panelDatasMissionDevis;
        internal System.Windows.Forms.Button cmdRazDateCreationMissInPRIBEREL;
        internal System.Windows.Forms.Button cmdRazDateCreationMissInFacturation;
        internal System.Windows.Forms.TextBox txtDmmPrixRevientTotalHTCategorieTP;
        internal System.Windows.Forms.Label Label85;
        internal System.Windows.Forms.TextBox txtDateCreationMissionEnPRIBEREL;
        internal System.Windows.Forms.Label Label79;
        internal System.Windows.Forms.TextBox txtMontantRemiseFinanciereDevisMission;
        internal System.Windows.Forms.Label Label68;
        internal System.Windows.Forms.TextBox txtMontantRemiseCommercialeDevisMission;
        internal System.Windows.Forms.Label Label72;
        internal System.Windows.Forms.TextBox txtMontantHTSansRemiseDevisMission;
        internal System.Windows.Forms.Label Label73;
        internal System.Windows.Forms.TextBox txtMontantHTAvecRemiseDevisMission;
        internal System.Windows.Forms.Label Label74;
        internal System.Windows.Forms.TextBox txtDateCreationMissionEnFacturation;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.TextBox txtNomCollaboRspDevisMission;
        internal System.Windows.Forms.Label Label27;
        internal System.Windows.Forms.TextBox txtNomCollaboCollaboDevisMission;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.TextBox txtNomMissionDevis;
        internal System.Windows.Forms.TabPage tabPageMissionFacturation;
        internal System.Windows.Forms.Panel panelDatasMissionFacturation;
        internal System.Windows.Forms.Panel panelForTabControlMissionFacturation;
        internal System.Windows.Forms.TabControl tabControlMissionFacturation;
        internal System.Windows.Forms.TabPage TabPage1;
        internal System.Windows.Forms.CheckBox chkMissionProductionFacturation;
        internal System.Windows.Forms.CheckBox chkMissionTransferee;
        internal System.Windows.Forms.CheckBox chkMissionCloturee;
        internal System.Windows.Forms.CheckBox chkMissionVerrouillee;
        internal System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.ComboBox dbcInformationsBancairesMission;
        internal System.Windows.Forms.CheckBox chkAjoutMissMissionJuridiqueInterne;
        internal System.Windows.Forms.CheckBox chkAjoutMissAvecLI;
        internal System.Windows.Forms.CheckBox chkAjoutMissAvecBU;
        internal System.Windows.Forms.Label Label31;
        internal System.Windows.Forms.ComboBox dbcTypeBudgetMission;
        internal System.Windows.Forms.Label lblDateFinBudget;
        internal System.Windows.Forms.MaskedTextBox txtDateFinBudget;
        internal System.Windows.Forms.Label lblDateDebutBudget;
        internal System.Windows.Forms.MaskedTextBox txtDateDebutBudget;
        internal System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.MaskedTextBox txtDateFinMission;
        internal System.Windows.Forms.Label Label33;
        internal System.Windows.Forms.MaskedTextBox txtDateDebutMission;
        internal System.Windows.Forms.Panel Panel2;
        internal System.Windows.Forms.TextBox txtCodeMillesimeMission;
        internal System.Windows.Forms.Label Label34;
        internal System.Windows.Forms.TextBox txtLibelleMissionMission;
        internal System.Windows.Forms.Label Label35;
        internal System.Windows.Forms.TextBox txtCodeMissionMission;
        internal System.Windows.Forms.Label lblTableACopier;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Button cmdAideDbcGroupeFacturationMission;
        internal System.Windows.Forms.Label Label37;
        internal System.Windows.Forms.TextBox txtDossierClientMission;
        internal System.Windows.Forms.Label Label38;
        internal System.Windows.Forms.TextBox txtEntiteFacturationMission;
        internal System.Windows.Forms.Label Label39;
        internal System.Windows.Forms.ComboBox dbcGroupeFacturationMission;
        internal System.Windows.Forms.TabPage TabPage2;
        internal System.Windows.Forms.Panel Panel3;
        internal System.Windows.Forms.Panel Panel6;
        internal System.Windows.Forms.MaskedTextBox txtNombreEcheances;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.MaskedTextBox txtSemainesJoursIntervalle;
        internal System.Windows.Forms.Label Label41;
        internal System.Windows.Forms.ComboBox dbcTypeEcheance;
        internal System.Windows.Forms.Label Label42;
        internal System.Windows.Forms.Panel Panel5;
        internal System.Windows.Forms.MaskedTextBox txtJourDateReglement;
        internal System.Windows.Forms.Label Label43;
        internal System.Windows.Forms.GroupBox grpImpressionFactures;
        internal System.Windows.Forms.RadioButton optDateRgltMoisSuivant20;
        internal System.Windows.Forms.RadioButton optDateRgltMoisSuivant10;
        internal System.Windows.Forms.RadioButton optDateRgltIndefini;
        internal System.Windows.Forms.RadioButton optDateRgltDateDeFacture;
        internal System.Windows.Forms.RadioButton optDateRgltDeCeMois;
        internal System.Windows.Forms.RadioButton optDateRgltMoisSuivant;
        internal System.Windows.Forms.RadioButton optDateRgltFinDeMois;
        internal System.Windows.Forms.MaskedTextBox txtJourFacturation;
        internal System.Windows.Forms.ComboBox dbcDelaiReglement;
        internal System.Windows.Forms.ComboBox dbcModeReglement;
        internal System.Windows.Forms.Label Label44;
        internal System.Windows.Forms.Label Label45;
        internal System.Windows.Forms.Label Label46;
        internal System.Windows.Forms.TabPage TabPage3;
        internal System.Windows.Forms.Panel Panel4;
        internal System.Windows.Forms.TextBox txtPiedFactureMission;
        internal System.Windows.Forms.Label Label47;
        internal System.Windows.Forms.TextBox txtLibelleFactureMission;
        internal System.Windows.Forms.Label Label48;
        internal System.Windows.Forms.TextBox txtCommentaireFactureMission;
        internal System.Windows.Forms.Label Label49;
        internal System.Windows.Forms.TextBox txtTitreFactureMission;
        internal System.Windows.Forms.Label Label50;
        internal System.Windows.Forms.TabPage TabPage4;
        internal System.Windows.Forms.ComboBox dbcCollaborateurMission;
        internal System.Windows.Forms.ComboBox dbcResponsableMission;
        internal System.Windows.Forms.Label Label51;
        internal System.Windows.Forms.Label Label52;
        internal System.Windows.Forms.Button cmdAideAdrVille;
        internal System.Windows.Forms.Button cmdAideAdrCodePostal;
        internal System.Windows.Forms.Button cmdAideAdrAdresse3;
        internal System.Windows.Forms.Button cmdAideAdrAdresse2;
        internal System.Windows.Forms.Button cmdAideAdrAdresse1;
        internal System.Windows.Forms.Button cmdAideAdresseEmailEnvoiFacture;
        internal System.Windows.Forms.TextBox txtAdresseEmailEnvoiFactureMission;
        internal System.Windows.Forms.Label Label53;
        internal System.Windows.Forms.Button cmdAideDossierArchive;
        internal System.Windows.Forms.CheckBox chkDossierArchiveOnMission;
        internal System.Windows.Forms.TextBox txtResponsableDossierMission;
        internal System.Windows.Forms.Label Label54;
        internal System.Windows.Forms.Button cmdChoixDossierProprietaire;
        internal System.Windows.Forms.TextBox txtDossierProprietaireMission;
        internal System.Windows.Forms.Label Label55;
        internal System.Windows.Forms.Button cmdAideCompteAuxiliaireFD;
        internal System.Windows.Forms.Button cmdAideCompteVenteParDefaut;
        internal System.Windows.Forms.Button cmdAideCompteClient;
        internal System.Windows.Forms.Button cmdChoixCompteAuxiliaireFD;
        internal System.Windows.Forms.TextBox txtCompteAuxiliaireFDMission;
        internal System.Windows.Forms.Label Label56;
        internal System.Windows.Forms.Button cmdChoixCompteVenteParDefaut;
        internal System.Windows.Forms.TextBox txtCompteVenteParDefautMission;
        internal System.Windows.Forms.Label Label57;
        internal System.Windows.Forms.Button cmdChoixCompteClient;
        internal System.Windows.Forms.TextBox txtCompteClientMission;
        internal System.Windows.Forms.Label lblCompteClient;
        internal System.Windows.Forms.MaskedTextBox txtTauxTVAMission;
        internal System.Windows.Forms.Label Label58;
        internal System.Windows.Forms.TextBox txtVilleMission;
        internal System.Windows.Forms.Label Label59;
        internal System.Windows.Forms.TextBox txtCodePostalMission;
        internal System.Windows.Forms.Label Label60;
        internal System.Windows.Forms.TextBox txtAdresse3Mission;
        internal System.Windows.Forms.Label Label61;
        internal System.Windows.Forms.TextBox txtAdresse2Mission;
        internal System.Windows.Forms.Label Label62;
        internal System.Windows.Forms.TextBox txtAdresse1Mission;
        internal System.Windows.Forms.Label Label63;
        internal System.Windows.Forms.TabPage TabPage5;
        internal System.Windows.Forms.GroupBox grpReferentielFactActPrev;
        internal System.Windows.Forms.Button cmdAideTxtRefFacActDateActivation;
        internal System.Windows.Forms.Label Label91;
        internal System.Windows.Forms.MaskedTextBox txtRefFacActDateActivation;
        internal System.Windows.Forms.CheckBox chkRefActPrevBudget;
        internal System.Windows.Forms.CheckBox chkRefActPrevLettreMission;
        internal System.Windows.Forms.CheckBox chkRefActPrevMission;
        internal System.Windows.Forms.Button cmdAideMisVisibleIndefini;
        internal System.Windows.Forms.CheckBox chkMisVisibleIndefini;
        internal System.Windows.Forms.Button cmdAideImprimerAnnexeFactureRARAFO;
        internal System.Windows.Forms.Button cmdAideMisImprFactureSansDetailLignesFOAC;
        internal System.Windows.Forms.Button cmdAideRenseignerPrixRevientLIMis;
        internal System.Windows.Forms.Button cmdAideRenseignerPrixRevientBUMis;
        internal System.Windows.Forms.Button cmdAideSeuilFacturation;
        internal System.Windows.Forms.Button cmdAideGenererAvoirAvecRegleRA;
        internal System.Windows.Forms.Button cmdAideMisLimiterFraisComplAuxFO_AC;
        internal System.Windows.Forms.Button cmdAideActAdrMis;
        internal System.Windows.Forms.Button cmdAideMisImprSansNbreEtTauxLigneFactureTP;
        internal System.Windows.Forms.Button cmdAideAvecTvaIntraMis;
        internal System.Windows.Forms.CheckBox chkImprimerAnnexeFactureRARAFO;
        internal System.Windows.Forms.CheckBox chkMisImprFactureSansDetailLignesFOAC;
        internal System.Windows.Forms.CheckBox chkRenseignerPrixRevientLIMis;
        internal System.Windows.Forms.CheckBox chkRenseignerPrixRevientBUMis;
        internal System.Windows.Forms.CheckBox chkSeuilFacturation;
        internal System.Windows.Forms.CheckBox chkGenererAvoirAvecRegleRA;
        internal System.Windows.Forms.CheckBox chkMisLimiterFraisComplAuxFO_AC;
        internal System.Windows.Forms.CheckBox chkActAdrMis;
        internal System.Windows.Forms.CheckBox chkMisImprSansNbreEtTauxLigneFactureTP;
        internal System.Windows.Forms.CheckBox chkAvecTvaIntraMis;
        internal System.Windows.Forms.TabPage tabPagePlanFacturationMission;
        internal System.Windows.Forms.Panel panelDataGridPlanFacturationMission;
        internal System.Windows.Forms.Panel panelButtonDatasPlanFacturationMission;
        internal System.Windows.Forms.Button cmdAideReglePlanFacturationMission;
        internal System.Windows.Forms.Button cmdSauverReglePlanFacturationMission;
        internal System.Windows.Forms.Button cmdSupprReglePlanFacturationMission;
        internal System.Windows.Forms.Button cmdAjoutReglePlanFacturationMission;
        internal System.Windows.Forms.TabPage tabPageBudgetsTempsMission;
        internal System.Windows.Forms.Panel panelDataGridBudgetsTempsMission;
        internal System.Windows.Forms.Panel panelButtonDatasBudgetsTempsMission;
        internal System.Windows.Forms.Button cmdSauverActivitePRIBERELMission;
        internal System.Windows.Forms.Button cmdSupprActivitePRIBERELMission;
        internal System.Windows.Forms.Button cmdAjoutActivitePRIBERELMission;
        internal System.Windows.Forms.Panel panelEnregistrerMissionFacturation;
        internal System.Windows.Forms.Button cmdCreerMissionFacturation;
        internal System.Windows.Forms.TabPage tabPageEntite;
        internal System.Windows.Forms.Panel panelDatasEntiteEntite;
        internal System.Windows.Forms.TextBox txtModeRegltPredefiniEntite;
        internal System.Windows.Forms.Label Label66;
        internal System.Windows.Forms.TextBox txtModeleDevisEntiteEntite;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.TextBox txtFiliereEntiteEntite;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.TextBox txtMetierEntite;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.TextBox txtRaisonSocialeEntiteEntite;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.TextBox txtNomEntiteEntite;
        internal System.Windows.Forms.TextBox txtCodeEntiteEntite;
        internal System.Windows.Forms.Button cmdAideGenererAvoirAvecRegleRALI;
        internal System.Windows.Forms.CheckBox chkGenererAvoirAvecRegleRALI;
        internal System.Windows.Forms.Button cmdAideGenererAvoirAvecRegleRABU;
        internal System.Windows.Forms.CheckBox chkGenererAvoirAvecRegleRABU;
    }
}
