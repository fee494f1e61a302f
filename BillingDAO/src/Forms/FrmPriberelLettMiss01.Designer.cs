using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01 : Form
    {
        /// <summary>
        /// Designer-generated layout; layout suspended until all controls are placed, then resumed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPriberelLettMiss01));
            this.cmdAideTxtRefFacActDateActivation = new System.Windows.Forms.Button();
            this.Label58 = new System.Windows.Forms.Label();
            this.chkAjoutMissAvecLI = new System.Windows.Forms.CheckBox();
            this.chkAjoutMissAvecBU = new System.Windows.Forms.CheckBox();
            this.chkRefActPrevBudget = new System.Windows.Forms.CheckBox();
            this.cmdAideMisVisibleIndefini = new System.Windows.Forms.Button();
            this.chkMisVisibleIndefini = new System.Windows.Forms.CheckBox();
            this.cmdAideImprimerAnnexeFactureRARAFO = new System.Windows.Forms.Button();
            this.cmdAideMisImprFactureSansDetailLignesFOAC = new System.Windows.Forms.Button();
            this.cmdAideRenseignerPrixRevientBUMis = new System.Windows.Forms.Button();
            this.cmdAideSeuilFacturation = new System.Windows.Forms.Button();
            this.cmdAideGenererAvoirAvecRegleRA = new System.Windows.Forms.Button();
            this.cmdAideMisLimiterFraisComplAuxFO_AC = new System.Windows.Forms.Button();
            this.cmdAideActAdrMis = new System.Windows.Forms.Button();
            this.cmdAideMisImprSansNbreEtTauxLigneFactureTP = new System.Windows.Forms.Button();
            this.cmdAideAvecTvaIntraMis = new System.Windows.Forms.Button();
            this.chkImprimerAnnexeFactureRARAFO = new System.Windows.Forms.CheckBox();
            this.chkMisImprFactureSansDetailLignesFOAC = new System.Windows.Forms.CheckBox();
            this.txtRefFacActDateActivation = new System.Windows.Forms.MaskedTextBox();
            this.cmdAideRenseignerPrixRevientLIMis = new System.Windows.Forms.Button();
            this.chkRenseignerPrixRevientLIMis = new System.Windows.Forms.CheckBox();
            this.panelDataGridActDet = new System.Windows.Forms.Panel();
            this.TabControlGrids = new System.Windows.Forms.TabControl();
            this.TabPageGridActDet = new System.Windows.Forms.TabPage();
            this.panelButtonDatasActDet = new System.Windows.Forms.Panel();
            this.cmdReafficherListeActDet = new System.Windows.Forms.Button();
            this.cmdExportExcelActDetLettMiss = new System.Windows.Forms.Button();
            this.cmdAideGridActDet = new System.Windows.Forms.Button();
            this.cmdCalcValorActDet = new System.Windows.Forms.Button();
            this.cmdRazActDet = new System.Windows.Forms.Button();
            this.cmdDelOneLineActDet = new System.Windows.Forms.Button();
            this.cmdAjoutOneLineActDet = new System.Windows.Forms.Button();
            this.TabPageGridPriberelGlob = new System.Windows.Forms.TabPage();
            this.panelDataGridPriberelGlobal = new System.Windows.Forms.Panel();
            this.panelButtonDatasPriberelGlobal = new System.Windows.Forms.Panel();
            this.cmdReafficherListePriberelGlobalPriberel = new System.Windows.Forms.Button();
            this.cmdCalcValorPriberelGlobalPriberel = new System.Windows.Forms.Button();
            this.cmdRazPriberelGlobalPriberel = new System.Windows.Forms.Button();
            this.cmdDelOneLinePriberelGlobalPriberel = new System.Windows.Forms.Button();
            this.cmdAjoutOneLinePriberelGlobalPriberel = new System.Windows.Forms.Button();
            this.TabPageGridFactActPrev = new System.Windows.Forms.TabPage();
            this.panelDataGridFactActPrev = new System.Windows.Forms.Panel();
            this.panelButtonDatasFactActPrev = new System.Windows.Forms.Panel();
            this.cmdReafficherListeFactActPrev = new System.Windows.Forms.Button();
            this.cmdRazAllLinesFactActPrev = new System.Windows.Forms.Button();
            this.cmdDelOneLineFactActPrev = new System.Windows.Forms.Button();
            this.cmdAjoutOneLineFactActPrev = new System.Windows.Forms.Button();
            this.TabPageGridObligLegales = new System.Windows.Forms.TabPage();
            this.panelDataGridObligationsLegales = new System.Windows.Forms.Panel();
            this.PanelForLabelTitreLstObligationsLegales = new System.Windows.Forms.Panel();
            this.lblTitreListeObligationsLegales = new System.Windows.Forms.Label();
            this.TabPageGridRegles = new System.Windows.Forms.TabPage();
            this.panelDataGridRegles = new System.Windows.Forms.Panel();
            this.panelButtonDatasRegles = new System.Windows.Forms.Panel();
            this.cmdImprimerPlanFact = new System.Windows.Forms.Button();
            this.cmdExportExcelPlanFact = new System.Windows.Forms.Button();
            this.cmdAideGridPlanFacturation = new System.Windows.Forms.Button();
            this.cmdRazPlanFacturation = new System.Windows.Forms.Button();
            this.cmdReafficherPlanFacturation = new System.Windows.Forms.Button();
            this.cmdDelOneLineRegle = new System.Windows.Forms.Button();
            this.cmdAjoutOneLineRegle = new System.Windows.Forms.Button();
            this.TabPageGridEltFac = new System.Windows.Forms.TabPage();
            this.panelDataGridEltFac = new System.Windows.Forms.Panel();
            this.panelButtonDatasEltFac = new System.Windows.Forms.Panel();
            this.cmdCalcValorEltFac = new System.Windows.Forms.Button();
            this.cmdImprimerEltFac = new System.Windows.Forms.Button();
            this.cmdExportExcelEltFac = new System.Windows.Forms.Button();
            this.cmdReafficherEltFac = new System.Windows.Forms.Button();
            this.cmdDelOneLineEltFac = new System.Windows.Forms.Button();
            this.cmdAjoutOneLineEltFac = new System.Windows.Forms.Button();
            this.TabPageGridLstFact = new System.Windows.Forms.TabPage();
            this.panelDataGridAndTotauxLstFact = new System.Windows.Forms.Panel();
            this.panelDataGridAndTitreLstFact = new System.Windows.Forms.Panel();
            this.panelDataGridLstFact = new System.Windows.Forms.Panel();
            this.panelForChkGridLstFact = new System.Windows.Forms.Panel();
            this.chkAfficherAllFacturesInGridLstFact = new System.Windows.Forms.CheckBox();
            this.panelTotauxLstFact = new System.Windows.Forms.Panel();
            this.lblLstFactMontantTotalTTC = new System.Windows.Forms.Label();
            this.lblLstFactMontantTotalTVA = new System.Windows.Forms.Label();
            this.lblLstFactMontantTotalHT = new System.Windows.Forms.Label();
            this.lblLstFactLibelleMontantTotal = new System.Windows.Forms.Label();
            this.panelButtonDatasLstFact = new System.Windows.Forms.Panel();
            this.cmdDeverrouOneLineLstFact = new System.Windows.Forms.Button();
            this.cmdVerrouOneLineLstFact = new System.Windows.Forms.Button();
            this.cmdImprimerLstFact = new System.Windows.Forms.Button();
            this.cmdExportExcelLstFact = new System.Windows.Forms.Button();
            this.cmdReafficherLstFact = new System.Windows.Forms.Button();
            this.cmdDelOneLineLstFact = new System.Windows.Forms.Button();
            this.cmdAjoutOneLineLstFact = new System.Windows.Forms.Button();
            this.TabPageGridListeMission = new System.Windows.Forms.TabPage();
            this.panelDataGridLstMission = new System.Windows.Forms.Panel();
            this.dbcModeValorisation = new System.Windows.Forms.ComboBox();
            this.lblDbcModeValorisationLM = new System.Windows.Forms.Label();
            this.panelDbcModeValorisation = new System.Windows.Forms.Panel();
            this.cmdRazAllLinesValorisation = new System.Windows.Forms.Button();
            this.cmdDelOneLineValorisation = new System.Windows.Forms.Button();
            this.cmdAjoutOneLineValorisation = new System.Windows.Forms.Button();
            this.panelGridValorisation = new System.Windows.Forms.Panel();
            this.cmdReafficherGridValor = new System.Windows.Forms.Button();
            this.panelButtonsValorisation = new System.Windows.Forms.Panel();
            this.panelButtonsAndGridValorisation = new System.Windows.Forms.Panel();
            this.TabPageAttribValorisation = new System.Windows.Forms.TabPage();
            this.chkRenseignerPrixRevientBUMis = new System.Windows.Forms.CheckBox();
            this.chkSeuilFacturation = new System.Windows.Forms.CheckBox();
            this.chkGenererAvoirAvecRegleRA = new System.Windows.Forms.CheckBox();
            this.chkMisLimiterFraisComplAuxFO_AC = new System.Windows.Forms.CheckBox();
            this.chkActAdrMis = new System.Windows.Forms.CheckBox();
            this.chkMisImprSansNbreEtTauxLigneFactureTP = new System.Windows.Forms.CheckBox();
            this.chkAvecTvaIntraMis = new System.Windows.Forms.CheckBox();
            this.chkRefActPrevLettreMission = new System.Windows.Forms.CheckBox();
            this.Label53 = new System.Windows.Forms.Label();
            this.tabPageAttribInfoClientI = new System.Windows.Forms.TabPage();
            this.cmdAideAdrVille = new System.Windows.Forms.Button();
            this.cmdAideAdrCodePostal = new System.Windows.Forms.Button();
            this.cmdAideAdrAdresse3 = new System.Windows.Forms.Button();
            this.cmdAideAdrAdresse2 = new System.Windows.Forms.Button();
            this.cmdAideAdrAdresse1 = new System.Windows.Forms.Button();
            this.cmdAideCompteClient = new System.Windows.Forms.Button();
            this.cmdChoixCompteClient = new System.Windows.Forms.Button();
            this.txtCompteClientMission = new System.Windows.Forms.TextBox();
            this.lblCompteClient = new System.Windows.Forms.Label();
            this.txtTauxTVAMission = new System.Windows.Forms.MaskedTextBox();
            this.Label44 = new System.Windows.Forms.Label();
            this.txtVilleMission = new System.Windows.Forms.TextBox();
            this.Label45 = new System.Windows.Forms.Label();
            this.txtCodePostalMission = new System.Windows.Forms.TextBox();
            this.Label46 = new System.Windows.Forms.Label();
            this.txtAdresse3Mission = new System.Windows.Forms.TextBox();
            this.Label47 = new System.Windows.Forms.Label();
            this.txtAdresse2Mission = new System.Windows.Forms.TextBox();
            this.Label48 = new System.Windows.Forms.Label();
            this.txtAdresse1Mission = new System.Windows.Forms.TextBox();
            this.Label49 = new System.Windows.Forms.Label();
            this.cmdAideDossierArchive = new System.Windows.Forms.Button();
            this.chkDossierArchiveOnMission = new System.Windows.Forms.CheckBox();
            this.dbcCollaborateurMission = new System.Windows.Forms.ComboBox();
            this.dbcResponsableMission = new System.Windows.Forms.ComboBox();
            this.Label50 = new System.Windows.Forms.Label();
            this.Label51 = new System.Windows.Forms.Label();
            this.cmdAideAdresseEmailEnvoiFacture = new System.Windows.Forms.Button();
            this.txtAdresseEmailEnvoiFactureMission = new System.Windows.Forms.TextBox();
            this.Label52 = new System.Windows.Forms.Label();
            this.tabPageAttribInfoClientII = new System.Windows.Forms.TabPage();
            this.txtResponsableDossierMission = new System.Windows.Forms.TextBox();
            this.cmdChoixDossierProprietaire = new System.Windows.Forms.Button();
            this.txtDossierProprietaireMission = new System.Windows.Forms.TextBox();
            this.Label54 = new System.Windows.Forms.Label();
            this.cmdAideCompteAuxiliaireFD = new System.Windows.Forms.Button();
            this.cmdAideCompteVenteParDefaut = new System.Windows.Forms.Button();
            this.cmdChoixCompteAuxiliaireFD = new System.Windows.Forms.Button();
            this.txtCompteAuxiliaireFDMission = new System.Windows.Forms.TextBox();
            this.Label55 = new System.Windows.Forms.Label();
            this.cmdChoixCompteVenteParDefaut = new System.Windows.Forms.Button();
            this.txtCompteVenteParDefautMission = new System.Windows.Forms.TextBox();
            this.Label56 = new System.Windows.Forms.Label();
            this.dbcDossier = new System.Windows.Forms.ComboBox();
            this.txtCommentaireFactureMission = new System.Windows.Forms.TextBox();
            this.chkRefActPrevMission = new System.Windows.Forms.CheckBox();
            this.cmdAideGenererAvoirAvecRegleRALI = new System.Windows.Forms.Button();
            this.chkGenererAvoirAvecRegleRALI = new System.Windows.Forms.CheckBox();
            this.cmdAideGenererAvoirAvecRegleRABU = new System.Windows.Forms.Button();
            this.chkGenererAvoirAvecRegleRABU = new System.Windows.Forms.CheckBox();
            this.grpReferentielFactActPrev = new System.Windows.Forms.GroupBox();
            this.tabPageAttribOptionsPreparation = new System.Windows.Forms.TabPage();
            this.chkAjoutMissMissionJuridiqueInterne = new System.Windows.Forms.CheckBox();
            this.Label43 = new System.Windows.Forms.Label();
            this.cmdYearPcdt = new System.Windows.Forms.Button();
            this.cmdYearSvt = new System.Windows.Forms.Button();
            this.cmdPeriodicitePriberel = new System.Windows.Forms.Button();
            this.cmdMoisSvt = new System.Windows.Forms.Button();
            this.cmdMoisPcdt = new System.Windows.Forms.Button();
            this.lblDbcMois = new System.Windows.Forms.Label();
            this.dbcMoisPlanning = new System.Windows.Forms.ComboBox();
            this.chkAfficherToutesLesMissions = new System.Windows.Forms.CheckBox();
            this.cmdPlanChargeCollabo = new System.Windows.Forms.Button();
            this.cmdOuvrirAbsences = new System.Windows.Forms.Button();
            this.cmdAideDbcDossier = new System.Windows.Forms.Button();
            this.cmdPlanifierTachesCollabo = new System.Windows.Forms.Button();
            this.Label19 = new System.Windows.Forms.Label();
            this.panelChoixDossier = new System.Windows.Forms.Panel();
            this.TabPageAttribPrepaFactBudget = new System.Windows.Forms.TabPage();
            this.txtPlanFactMontantHonoraires = new System.Windows.Forms.TextBox();
            this.cmdAideTxtPlanFactNbreMoisTrimestres = new System.Windows.Forms.Button();
            this.chkAffichagePrixRevientEltFact = new System.Windows.Forms.CheckBox();
            this.grpBudgetTemps = new System.Windows.Forms.GroupBox();
            this.cmdAideChkBudgetRecondDecalerOneYear = new System.Windows.Forms.Button();
            this.chkBudgetRecondDecalerOneYear = new System.Windows.Forms.CheckBox();
            this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth = new System.Windows.Forms.Button();
            this.cmdAideTxtHeuresTotalesBudget = new System.Windows.Forms.Button();
            this.txtHeuresTotalesBudget = new System.Windows.Forms.MaskedTextBox();
            this.lblTxtHeuresTotalesBudget = new System.Windows.Forms.Label();
            this.chkPriseEnComptePeriodeConges = new System.Windows.Forms.CheckBox();
            this.dbcTypeBudgetMission = new System.Windows.Forms.ComboBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.chkAffichageMargePrevueParActivite = new System.Windows.Forms.CheckBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.dbcPlanFactTypeRegle = new System.Windows.Forms.ComboBox();
            this.txtPlanFactNbreMoisTrimestres = new System.Windows.Forms.MaskedTextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.lblDbcPlanFactPeriodicite = new System.Windows.Forms.Label();
            this.dbcPlanFactPeriodicite = new System.Windows.Forms.ComboBox();
            this.txtDateSignatureLettMiss = new System.Windows.Forms.MaskedTextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.chkMisProductionFacturation = new System.Windows.Forms.CheckBox();
            this.chkMiaVerrouLettreDeMission = new System.Windows.Forms.CheckBox();
            this.chkMiaLettreDeMission = new System.Windows.Forms.CheckBox();
            this.chkAnnexeObligationsLegales = new System.Windows.Forms.CheckBox();
            this.chkAnnexeActivitesTravauxMission = new System.Windows.Forms.CheckBox();
            this.chkMisVerrouillePriberel = new System.Windows.Forms.CheckBox();
            this.chkMisClotureePriberel = new System.Windows.Forms.CheckBox();
            this.txtDatePropositionLettMiss = new System.Windows.Forms.MaskedTextBox();
            this.chkMisVerrouilleeFacturation = new System.Windows.Forms.CheckBox();
            this.chkMisTransferee = new System.Windows.Forms.CheckBox();
            this.lblDateFinBudget = new System.Windows.Forms.Label();
            this.txtDateFinBudget = new System.Windows.Forms.MaskedTextBox();
            this.lblDateDebutBudget = new System.Windows.Forms.Label();
            this.txtDateDebutBudget = new System.Windows.Forms.MaskedTextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.txtDateFinMission = new System.Windows.Forms.MaskedTextBox();
            this.chkLettreMissionSigneeParClient = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.chkMisClotureeFacturation = new System.Windows.Forms.CheckBox();
            this.TabPageAttribSignLettMiss = new System.Windows.Forms.TabPage();
            this.Label57 = new System.Windows.Forms.Label();
            this.Label42 = new System.Windows.Forms.Label();
            this.chkOlgMemoPersonnel = new System.Windows.Forms.CheckBox();
            this.TabPageAttribObligLegales = new System.Windows.Forms.TabPage();
            this.chkOlgComptables = new System.Windows.Forms.CheckBox();
            this.chkOlgSocialesTNS = new System.Windows.Forms.CheckBox();
            this.chkOlgSociales = new System.Windows.Forms.CheckBox();
            this.chkOlgFiscales = new System.Windows.Forms.CheckBox();
            this.chkOlgJuridiques = new System.Windows.Forms.CheckBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.SplitContainerTreeView = new System.Windows.Forms.SplitContainer();
            this.trvMissions = new System.Windows.Forms.TreeView();
            this.SplitContainerAttribGrid = new System.Windows.Forms.SplitContainer();
            this.TabControlAttribEntDossMiss = new System.Windows.Forms.TabControl();
            this.TabPageAttribEntite = new System.Windows.Forms.TabPage();
            this.txtEntiteRaisonSociale = new System.Windows.Forms.TextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.txtEntiteNomDossier = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.TabPageAttribDetailLettMiss = new System.Windows.Forms.TabPage();
            this.txtDateDebutMission = new System.Windows.Forms.MaskedTextBox();
            this.txtCodeMillesime = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtLibelleCodeMission = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtGroupeFacturation = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtNomDossierMission = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtEntiteFacturation = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.TabPageAttribDossier = new System.Windows.Forms.TabPage();
            this.chkDossierProspectDossier = new System.Windows.Forms.CheckBox();
            this.chkDossierArchiveDossier = new System.Windows.Forms.CheckBox();
            this.txtRespDossierDossier = new System.Windows.Forms.TextBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.txtExpComptSignDossier = new System.Windows.Forms.TextBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.txtGroupeDossierDossier = new System.Windows.Forms.TextBox();
            this.Label22 = new System.Windows.Forms.Label();
            this.txtEmailDossier = new System.Windows.Forms.TextBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.txtFaxDossier = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.grpAdresseDossier = new System.Windows.Forms.GroupBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.txtCodePostalDossier = new System.Windows.Forms.TextBox();
            this.txtAdresse1Dossier = new System.Windows.Forms.TextBox();
            this.txtVilleDossier = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.Label27 = new System.Windows.Forms.Label();
            this.Label28 = new System.Windows.Forms.Label();
            this.txtAdresse3Dossier = new System.Windows.Forms.TextBox();
            this.txtAdresse2Dossier = new System.Windows.Forms.TextBox();
            this.Label29 = new System.Windows.Forms.Label();
            this.txtTelephoneDossier = new System.Windows.Forms.TextBox();
            this.Label30 = new System.Windows.Forms.Label();
            this.txtRaisonSocialeDossier = new System.Windows.Forms.TextBox();
            this.Label31 = new System.Windows.Forms.Label();
            this.txtNomDossierDossier = new System.Windows.Forms.TextBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.TabPageAttribReglement = new System.Windows.Forms.TabPage();
            this.Label40 = new System.Windows.Forms.Label();
            this.dbcInformationsBancairesMission = new System.Windows.Forms.ComboBox();
            this.panelJourFactModeDelaiReglt = new System.Windows.Forms.Panel();
            this.dbcDelaiReglement = new System.Windows.Forms.ComboBox();
            this.Label33 = new System.Windows.Forms.Label();
            this.txtJourFacturation = new System.Windows.Forms.MaskedTextBox();
            this.Label34 = new System.Windows.Forms.Label();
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
            this.cmdChoixPiedFactureMission = new System.Windows.Forms.Button();
            this.cmdChoixLibelleFactureMission = new System.Windows.Forms.Button();
            this.cmdChoixTitreFactureMission = new System.Windows.Forms.Button();
            this.cmdChoixCommentaireFactureMission = new System.Windows.Forms.Button();
            this.txtPiedFactureMission = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtLibelleFactureMission = new System.Windows.Forms.TextBox();
            this.Label41 = new System.Windows.Forms.Label();
            this.txtTitreFactureMission = new System.Windows.Forms.TextBox();
            this.mnuAfficherLstFactBeforeLstMissToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParamètresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOuvrirBudgetsDesTempsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEtatsAccessFacturationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEtatsLettreMissionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelTreeViewAndDbComboDoss = new System.Windows.Forms.Panel();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModelesMissionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPeriodicitePriberelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImprimerListeFacturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.TabControlGrids.SuspendLayout();
            this.TabPageGridActDet.SuspendLayout();
            this.panelButtonDatasActDet.SuspendLayout();
            this.TabPageGridPriberelGlob.SuspendLayout();
            this.panelButtonDatasPriberelGlobal.SuspendLayout();
            this.TabPageGridFactActPrev.SuspendLayout();
            this.panelButtonDatasFactActPrev.SuspendLayout();
            this.TabPageGridObligLegales.SuspendLayout();
            this.PanelForLabelTitreLstObligationsLegales.SuspendLayout();
            this.TabPageGridRegles.SuspendLayout();
            this.panelButtonDatasRegles.SuspendLayout();
            this.TabPageGridEltFac.SuspendLayout();
            this.panelButtonDatasEltFac.SuspendLayout();
            this.TabPageGridLstFact.SuspendLayout();
            this.panelDataGridAndTotauxLstFact.SuspendLayout();
            this.panelDataGridAndTitreLstFact.SuspendLayout();
            this.panelForChkGridLstFact.SuspendLayout();
            this.panelTotauxLstFact.SuspendLayout();
            this.panelButtonDatasLstFact.SuspendLayout();
            this.TabPageGridListeMission.SuspendLayout();
            this.panelDbcModeValorisation.SuspendLayout();
            this.panelButtonsValorisation.SuspendLayout();
            this.panelButtonsAndGridValorisation.SuspendLayout();
            this.TabPageAttribValorisation.SuspendLayout();
            this.tabPageAttribInfoClientI.SuspendLayout();
            this.tabPageAttribInfoClientII.SuspendLayout();
            this.grpReferentielFactActPrev.SuspendLayout();
            this.tabPageAttribOptionsPreparation.SuspendLayout();
            this.panelChoixDossier.SuspendLayout();
            this.TabPageAttribPrepaFactBudget.SuspendLayout();
            this.grpBudgetTemps.SuspendLayout();
            this.TabPageAttribSignLettMiss.SuspendLayout();
            this.TabPageAttribObligLegales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerTreeView)).BeginInit();
            this.SplitContainerTreeView.Panel1.SuspendLayout();
            this.SplitContainerTreeView.Panel2.SuspendLayout();
            this.SplitContainerTreeView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerAttribGrid)).BeginInit();
            this.SplitContainerAttribGrid.Panel1.SuspendLayout();
            this.SplitContainerAttribGrid.Panel2.SuspendLayout();
            this.SplitContainerAttribGrid.SuspendLayout();
            this.TabControlAttribEntDossMiss.SuspendLayout();
            this.TabPageAttribEntite.SuspendLayout();
            this.TabPageAttribDetailLettMiss.SuspendLayout();
            this.TabPageAttribDossier.SuspendLayout();
            this.grpAdresseDossier.SuspendLayout();
            this.TabPageAttribReglement.SuspendLayout();
            this.panelJourFactModeDelaiReglt.SuspendLayout();
            this.PanelDateReglement.SuspendLayout();
            this.grpImpressionFactures.SuspendLayout();
            this.TabPageAttribEcheancier.SuspendLayout();
            this.PanelEcheancier.SuspendLayout();
            this.tabPageAttribLibelles.SuspendLayout();
            this.PanelTreeViewAndDbComboDoss.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAideTxtRefFacActDateActivation
            // 
            resources.ApplyResources(this.cmdAideTxtRefFacActDateActivation, "cmdAideTxtRefFacActDateActivation");
            this.cmdAideTxtRefFacActDateActivation.Name = "cmdAideTxtRefFacActDateActivation";
            this.cmdAideTxtRefFacActDateActivation.UseVisualStyleBackColor = true;
            // 
            // Label58
            // 
            resources.ApplyResources(this.Label58, "Label58");
            this.Label58.Name = "Label58";
            // 
            // chkAjoutMissAvecLI
            // 
            resources.ApplyResources(this.chkAjoutMissAvecLI, "chkAjoutMissAvecLI");
            this.chkAjoutMissAvecLI.Name = "chkAjoutMissAvecLI";
            this.chkAjoutMissAvecLI.UseVisualStyleBackColor = true;
            // 
            // chkAjoutMissAvecBU
            // 
            resources.ApplyResources(this.chkAjoutMissAvecBU, "chkAjoutMissAvecBU");
            this.chkAjoutMissAvecBU.Name = "chkAjoutMissAvecBU";
            this.chkAjoutMissAvecBU.UseVisualStyleBackColor = true;
            // 
            // chkRefActPrevBudget
            // 
            resources.ApplyResources(this.chkRefActPrevBudget, "chkRefActPrevBudget");
            this.chkRefActPrevBudget.Name = "chkRefActPrevBudget";
            this.chkRefActPrevBudget.UseVisualStyleBackColor = true;
            // 
            // cmdAideMisVisibleIndefini
            // 
            resources.ApplyResources(this.cmdAideMisVisibleIndefini, "cmdAideMisVisibleIndefini");
            this.cmdAideMisVisibleIndefini.Name = "cmdAideMisVisibleIndefini";
            this.cmdAideMisVisibleIndefini.UseVisualStyleBackColor = true;
            // 
            // chkMisVisibleIndefini
            // 
            resources.ApplyResources(this.chkMisVisibleIndefini, "chkMisVisibleIndefini");
            this.chkMisVisibleIndefini.Name = "chkMisVisibleIndefini";
            this.chkMisVisibleIndefini.UseVisualStyleBackColor = true;
            // 
            // cmdAideImprimerAnnexeFactureRARAFO
            // 
            resources.ApplyResources(this.cmdAideImprimerAnnexeFactureRARAFO, "cmdAideImprimerAnnexeFactureRARAFO");
            this.cmdAideImprimerAnnexeFactureRARAFO.Name = "cmdAideImprimerAnnexeFactureRARAFO";
            this.cmdAideImprimerAnnexeFactureRARAFO.UseVisualStyleBackColor = true;
            // 
            // cmdAideMisImprFactureSansDetailLignesFOAC
            // 
            resources.ApplyResources(this.cmdAideMisImprFactureSansDetailLignesFOAC, "cmdAideMisImprFactureSansDetailLignesFOAC");
            this.cmdAideMisImprFactureSansDetailLignesFOAC.Name = "cmdAideMisImprFactureSansDetailLignesFOAC";
            this.cmdAideMisImprFactureSansDetailLignesFOAC.UseVisualStyleBackColor = true;
            // 
            // cmdAideRenseignerPrixRevientBUMis
            // 
            resources.ApplyResources(this.cmdAideRenseignerPrixRevientBUMis, "cmdAideRenseignerPrixRevientBUMis");
            this.cmdAideRenseignerPrixRevientBUMis.Name = "cmdAideRenseignerPrixRevientBUMis";
            this.cmdAideRenseignerPrixRevientBUMis.UseVisualStyleBackColor = true;
            // 
            // cmdAideSeuilFacturation
            // 
            resources.ApplyResources(this.cmdAideSeuilFacturation, "cmdAideSeuilFacturation");
            this.cmdAideSeuilFacturation.Name = "cmdAideSeuilFacturation";
            this.cmdAideSeuilFacturation.UseVisualStyleBackColor = true;
            // 
            // cmdAideGenererAvoirAvecRegleRA
            // 
            resources.ApplyResources(this.cmdAideGenererAvoirAvecRegleRA, "cmdAideGenererAvoirAvecRegleRA");
            this.cmdAideGenererAvoirAvecRegleRA.Name = "cmdAideGenererAvoirAvecRegleRA";
            this.cmdAideGenererAvoirAvecRegleRA.UseVisualStyleBackColor = true;
            // 
            // cmdAideMisLimiterFraisComplAuxFO_AC
            // 
            resources.ApplyResources(this.cmdAideMisLimiterFraisComplAuxFO_AC, "cmdAideMisLimiterFraisComplAuxFO_AC");
            this.cmdAideMisLimiterFraisComplAuxFO_AC.Name = "cmdAideMisLimiterFraisComplAuxFO_AC";
            this.cmdAideMisLimiterFraisComplAuxFO_AC.UseVisualStyleBackColor = true;
            // 
            // cmdAideActAdrMis
            // 
            resources.ApplyResources(this.cmdAideActAdrMis, "cmdAideActAdrMis");
            this.cmdAideActAdrMis.Name = "cmdAideActAdrMis";
            this.cmdAideActAdrMis.UseVisualStyleBackColor = true;
            // 
            // cmdAideMisImprSansNbreEtTauxLigneFactureTP
            // 
            resources.ApplyResources(this.cmdAideMisImprSansNbreEtTauxLigneFactureTP, "cmdAideMisImprSansNbreEtTauxLigneFactureTP");
            this.cmdAideMisImprSansNbreEtTauxLigneFactureTP.Name = "cmdAideMisImprSansNbreEtTauxLigneFactureTP";
            this.cmdAideMisImprSansNbreEtTauxLigneFactureTP.UseVisualStyleBackColor = true;
            // 
            // cmdAideAvecTvaIntraMis
            // 
            resources.ApplyResources(this.cmdAideAvecTvaIntraMis, "cmdAideAvecTvaIntraMis");
            this.cmdAideAvecTvaIntraMis.Name = "cmdAideAvecTvaIntraMis";
            this.cmdAideAvecTvaIntraMis.UseVisualStyleBackColor = true;
            // 
            // chkImprimerAnnexeFactureRARAFO
            // 
            resources.ApplyResources(this.chkImprimerAnnexeFactureRARAFO, "chkImprimerAnnexeFactureRARAFO");
            this.chkImprimerAnnexeFactureRARAFO.Name = "chkImprimerAnnexeFactureRARAFO";
            this.chkImprimerAnnexeFactureRARAFO.UseVisualStyleBackColor = true;
            // 
            // chkMisImprFactureSansDetailLignesFOAC
            // 
            resources.ApplyResources(this.chkMisImprFactureSansDetailLignesFOAC, "chkMisImprFactureSansDetailLignesFOAC");
            this.chkMisImprFactureSansDetailLignesFOAC.Name = "chkMisImprFactureSansDetailLignesFOAC";
            this.chkMisImprFactureSansDetailLignesFOAC.UseVisualStyleBackColor = true;
            // 
            // txtRefFacActDateActivation
            // 
            resources.ApplyResources(this.txtRefFacActDateActivation, "txtRefFacActDateActivation");
            this.txtRefFacActDateActivation.Name = "txtRefFacActDateActivation";
            this.txtRefFacActDateActivation.ValidatingType = typeof(System.DateTime);
            // 
            // cmdAideRenseignerPrixRevientLIMis
            // 
            resources.ApplyResources(this.cmdAideRenseignerPrixRevientLIMis, "cmdAideRenseignerPrixRevientLIMis");
            this.cmdAideRenseignerPrixRevientLIMis.Name = "cmdAideRenseignerPrixRevientLIMis";
            this.cmdAideRenseignerPrixRevientLIMis.UseVisualStyleBackColor = true;
            // 
            // chkRenseignerPrixRevientLIMis
            // 
            resources.ApplyResources(this.chkRenseignerPrixRevientLIMis, "chkRenseignerPrixRevientLIMis");
            this.chkRenseignerPrixRevientLIMis.Name = "chkRenseignerPrixRevientLIMis";
            this.chkRenseignerPrixRevientLIMis.UseVisualStyleBackColor = true;
            // 
            // panelDataGridActDet
            // 
            resources.ApplyResources(this.panelDataGridActDet, "panelDataGridActDet");
            this.panelDataGridActDet.Name = "panelDataGridActDet";
            // 
            // TabControlGrids
            // 
            this.TabControlGrids.Controls.Add(this.TabPageGridActDet);
            this.TabControlGrids.Controls.Add(this.TabPageGridPriberelGlob);
            this.TabControlGrids.Controls.Add(this.TabPageGridFactActPrev);
            this.TabControlGrids.Controls.Add(this.TabPageGridObligLegales);
            this.TabControlGrids.Controls.Add(this.TabPageGridRegles);
            this.TabControlGrids.Controls.Add(this.TabPageGridEltFac);
            this.TabControlGrids.Controls.Add(this.TabPageGridLstFact);
            this.TabControlGrids.Controls.Add(this.TabPageGridListeMission);
            resources.ApplyResources(this.TabControlGrids, "TabControlGrids");
            this.TabControlGrids.Name = "TabControlGrids";
            this.TabControlGrids.SelectedIndex = 0;
            // 
            // TabPageGridActDet
            // 
            this.TabPageGridActDet.Controls.Add(this.panelDataGridActDet);
            this.TabPageGridActDet.Controls.Add(this.panelButtonDatasActDet);
            resources.ApplyResources(this.TabPageGridActDet, "TabPageGridActDet");
            this.TabPageGridActDet.Name = "TabPageGridActDet";
            this.TabPageGridActDet.UseVisualStyleBackColor = true;
            // 
            // panelButtonDatasActDet
            // 
            this.panelButtonDatasActDet.Controls.Add(this.cmdReafficherListeActDet);
            this.panelButtonDatasActDet.Controls.Add(this.cmdExportExcelActDetLettMiss);
            this.panelButtonDatasActDet.Controls.Add(this.cmdAideGridActDet);
            this.panelButtonDatasActDet.Controls.Add(this.cmdCalcValorActDet);
            this.panelButtonDatasActDet.Controls.Add(this.cmdRazActDet);
            this.panelButtonDatasActDet.Controls.Add(this.cmdDelOneLineActDet);
            this.panelButtonDatasActDet.Controls.Add(this.cmdAjoutOneLineActDet);
            resources.ApplyResources(this.panelButtonDatasActDet, "panelButtonDatasActDet");
            this.panelButtonDatasActDet.Name = "panelButtonDatasActDet";
            // 
            // cmdReafficherListeActDet
            // 
            resources.ApplyResources(this.cmdReafficherListeActDet, "cmdReafficherListeActDet");
            this.cmdReafficherListeActDet.Name = "cmdReafficherListeActDet";
            this.cmdReafficherListeActDet.UseVisualStyleBackColor = true;
            // 
            // cmdExportExcelActDetLettMiss
            // 
            resources.ApplyResources(this.cmdExportExcelActDetLettMiss, "cmdExportExcelActDetLettMiss");
            this.cmdExportExcelActDetLettMiss.Name = "cmdExportExcelActDetLettMiss";
            this.cmdExportExcelActDetLettMiss.UseVisualStyleBackColor = true;
            // 
            // cmdAideGridActDet
            // 
            resources.ApplyResources(this.cmdAideGridActDet, "cmdAideGridActDet");
            this.cmdAideGridActDet.Name = "cmdAideGridActDet";
            this.cmdAideGridActDet.UseVisualStyleBackColor = true;
            // 
            // cmdCalcValorActDet
            // 
            resources.ApplyResources(this.cmdCalcValorActDet, "cmdCalcValorActDet");
            this.cmdCalcValorActDet.Name = "cmdCalcValorActDet";
            this.cmdCalcValorActDet.UseVisualStyleBackColor = true;
            // 
            // cmdRazActDet
            // 
            resources.ApplyResources(this.cmdRazActDet, "cmdRazActDet");
            this.cmdRazActDet.Name = "cmdRazActDet";
            this.cmdRazActDet.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineActDet
            // 
            resources.ApplyResources(this.cmdDelOneLineActDet, "cmdDelOneLineActDet");
            this.cmdDelOneLineActDet.Name = "cmdDelOneLineActDet";
            this.cmdDelOneLineActDet.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutOneLineActDet
            // 
            resources.ApplyResources(this.cmdAjoutOneLineActDet, "cmdAjoutOneLineActDet");
            this.cmdAjoutOneLineActDet.Name = "cmdAjoutOneLineActDet";
            this.cmdAjoutOneLineActDet.UseVisualStyleBackColor = true;
            // 
            // TabPageGridPriberelGlob
            // 
            this.TabPageGridPriberelGlob.Controls.Add(this.panelDataGridPriberelGlobal);
            this.TabPageGridPriberelGlob.Controls.Add(this.panelButtonDatasPriberelGlobal);
            resources.ApplyResources(this.TabPageGridPriberelGlob, "TabPageGridPriberelGlob");
            this.TabPageGridPriberelGlob.Name = "TabPageGridPriberelGlob";
            this.TabPageGridPriberelGlob.UseVisualStyleBackColor = true;
            // 
            // panelDataGridPriberelGlobal
            // 
            resources.ApplyResources(this.panelDataGridPriberelGlobal, "panelDataGridPriberelGlobal");
            this.panelDataGridPriberelGlobal.Name = "panelDataGridPriberelGlobal";
            // 
            // panelButtonDatasPriberelGlobal
            // 
            this.panelButtonDatasPriberelGlobal.Controls.Add(this.cmdReafficherListePriberelGlobalPriberel);
            this.panelButtonDatasPriberelGlobal.Controls.Add(this.cmdCalcValorPriberelGlobalPriberel);
            this.panelButtonDatasPriberelGlobal.Controls.Add(this.cmdRazPriberelGlobalPriberel);
            this.panelButtonDatasPriberelGlobal.Controls.Add(this.cmdDelOneLinePriberelGlobalPriberel);
            this.panelButtonDatasPriberelGlobal.Controls.Add(this.cmdAjoutOneLinePriberelGlobalPriberel);
            resources.ApplyResources(this.panelButtonDatasPriberelGlobal, "panelButtonDatasPriberelGlobal");
            this.panelButtonDatasPriberelGlobal.Name = "panelButtonDatasPriberelGlobal";
            // 
            // cmdReafficherListePriberelGlobalPriberel
            // 
            resources.ApplyResources(this.cmdReafficherListePriberelGlobalPriberel, "cmdReafficherListePriberelGlobalPriberel");
            this.cmdReafficherListePriberelGlobalPriberel.Name = "cmdReafficherListePriberelGlobalPriberel";
            this.cmdReafficherListePriberelGlobalPriberel.UseVisualStyleBackColor = true;
            // 
            // cmdCalcValorPriberelGlobalPriberel
            // 
            resources.ApplyResources(this.cmdCalcValorPriberelGlobalPriberel, "cmdCalcValorPriberelGlobalPriberel");
            this.cmdCalcValorPriberelGlobalPriberel.Name = "cmdCalcValorPriberelGlobalPriberel";
            this.cmdCalcValorPriberelGlobalPriberel.UseVisualStyleBackColor = true;
            // 
            // cmdRazPriberelGlobalPriberel
            // 
            resources.ApplyResources(this.cmdRazPriberelGlobalPriberel, "cmdRazPriberelGlobalPriberel");
            this.cmdRazPriberelGlobalPriberel.Name = "cmdRazPriberelGlobalPriberel";
            this.cmdRazPriberelGlobalPriberel.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLinePriberelGlobalPriberel
            // 
            resources.ApplyResources(this.cmdDelOneLinePriberelGlobalPriberel, "cmdDelOneLinePriberelGlobalPriberel");
            this.cmdDelOneLinePriberelGlobalPriberel.Name = "cmdDelOneLinePriberelGlobalPriberel";
            this.cmdDelOneLinePriberelGlobalPriberel.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutOneLinePriberelGlobalPriberel
            // 
            resources.ApplyResources(this.cmdAjoutOneLinePriberelGlobalPriberel, "cmdAjoutOneLinePriberelGlobalPriberel");
            this.cmdAjoutOneLinePriberelGlobalPriberel.Name = "cmdAjoutOneLinePriberelGlobalPriberel";
            this.cmdAjoutOneLinePriberelGlobalPriberel.UseVisualStyleBackColor = true;
            // 
            // TabPageGridFactActPrev
            // 
            this.TabPageGridFactActPrev.Controls.Add(this.panelDataGridFactActPrev);
            this.TabPageGridFactActPrev.Controls.Add(this.panelButtonDatasFactActPrev);
            resources.ApplyResources(this.TabPageGridFactActPrev, "TabPageGridFactActPrev");
            this.TabPageGridFactActPrev.Name = "TabPageGridFactActPrev";
            this.TabPageGridFactActPrev.UseVisualStyleBackColor = true;
            // 
            // panelDataGridFactActPrev
            // 
            resources.ApplyResources(this.panelDataGridFactActPrev, "panelDataGridFactActPrev");
            this.panelDataGridFactActPrev.Name = "panelDataGridFactActPrev";
            // 
            // panelButtonDatasFactActPrev
            // 
            this.panelButtonDatasFactActPrev.Controls.Add(this.cmdReafficherListeFactActPrev);
            this.panelButtonDatasFactActPrev.Controls.Add(this.cmdRazAllLinesFactActPrev);
            this.panelButtonDatasFactActPrev.Controls.Add(this.cmdDelOneLineFactActPrev);
            this.panelButtonDatasFactActPrev.Controls.Add(this.cmdAjoutOneLineFactActPrev);
            resources.ApplyResources(this.panelButtonDatasFactActPrev, "panelButtonDatasFactActPrev");
            this.panelButtonDatasFactActPrev.Name = "panelButtonDatasFactActPrev";
            // 
            // cmdReafficherListeFactActPrev
            // 
            resources.ApplyResources(this.cmdReafficherListeFactActPrev, "cmdReafficherListeFactActPrev");
            this.cmdReafficherListeFactActPrev.Name = "cmdReafficherListeFactActPrev";
            this.cmdReafficherListeFactActPrev.UseVisualStyleBackColor = true;
            // 
            // cmdRazAllLinesFactActPrev
            // 
            resources.ApplyResources(this.cmdRazAllLinesFactActPrev, "cmdRazAllLinesFactActPrev");
            this.cmdRazAllLinesFactActPrev.Name = "cmdRazAllLinesFactActPrev";
            this.cmdRazAllLinesFactActPrev.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineFactActPrev
            // 
            resources.ApplyResources(this.cmdDelOneLineFactActPrev, "cmdDelOneLineFactActPrev");
            this.cmdDelOneLineFactActPrev.Name = "cmdDelOneLineFactActPrev";
            this.cmdDelOneLineFactActPrev.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutOneLineFactActPrev
            // 
            resources.ApplyResources(this.cmdAjoutOneLineFactActPrev, "cmdAjoutOneLineFactActPrev");
            this.cmdAjoutOneLineFactActPrev.Name = "cmdAjoutOneLineFactActPrev";
            this.cmdAjoutOneLineFactActPrev.UseVisualStyleBackColor = true;
            // 
            // TabPageGridObligLegales
            // 
            this.TabPageGridObligLegales.Controls.Add(this.panelDataGridObligationsLegales);
            this.TabPageGridObligLegales.Controls.Add(this.PanelForLabelTitreLstObligationsLegales);
            resources.ApplyResources(this.TabPageGridObligLegales, "TabPageGridObligLegales");
            this.TabPageGridObligLegales.Name = "TabPageGridObligLegales";
            this.TabPageGridObligLegales.UseVisualStyleBackColor = true;
            // 
            // panelDataGridObligationsLegales
            // 
            resources.ApplyResources(this.panelDataGridObligationsLegales, "panelDataGridObligationsLegales");
            this.panelDataGridObligationsLegales.Name = "panelDataGridObligationsLegales";
            // 
            // PanelForLabelTitreLstObligationsLegales
            // 
            this.PanelForLabelTitreLstObligationsLegales.Controls.Add(this.lblTitreListeObligationsLegales);
            resources.ApplyResources(this.PanelForLabelTitreLstObligationsLegales, "PanelForLabelTitreLstObligationsLegales");
            this.PanelForLabelTitreLstObligationsLegales.Name = "PanelForLabelTitreLstObligationsLegales";
            // 
            // lblTitreListeObligationsLegales
            // 
            resources.ApplyResources(this.lblTitreListeObligationsLegales, "lblTitreListeObligationsLegales");
            this.lblTitreListeObligationsLegales.Name = "lblTitreListeObligationsLegales";
            // 
            // TabPageGridRegles
            // 
            this.TabPageGridRegles.Controls.Add(this.panelDataGridRegles);
            this.TabPageGridRegles.Controls.Add(this.panelButtonDatasRegles);
            resources.ApplyResources(this.TabPageGridRegles, "TabPageGridRegles");
            this.TabPageGridRegles.Name = "TabPageGridRegles";
            this.TabPageGridRegles.UseVisualStyleBackColor = true;
            // 
            // panelDataGridRegles
            // 
            resources.ApplyResources(this.panelDataGridRegles, "panelDataGridRegles");
            this.panelDataGridRegles.Name = "panelDataGridRegles";
            // 
            // panelButtonDatasRegles
            // 
            this.panelButtonDatasRegles.Controls.Add(this.cmdImprimerPlanFact);
            this.panelButtonDatasRegles.Controls.Add(this.cmdExportExcelPlanFact);
            this.panelButtonDatasRegles.Controls.Add(this.cmdAideGridPlanFacturation);
            this.panelButtonDatasRegles.Controls.Add(this.cmdRazPlanFacturation);
            this.panelButtonDatasRegles.Controls.Add(this.cmdReafficherPlanFacturation);
            this.panelButtonDatasRegles.Controls.Add(this.cmdDelOneLineRegle);
            this.panelButtonDatasRegles.Controls.Add(this.cmdAjoutOneLineRegle);
            resources.ApplyResources(this.panelButtonDatasRegles, "panelButtonDatasRegles");
            this.panelButtonDatasRegles.Name = "panelButtonDatasRegles";
            // 
            // cmdImprimerPlanFact
            // 
            resources.ApplyResources(this.cmdImprimerPlanFact, "cmdImprimerPlanFact");
            this.cmdImprimerPlanFact.Name = "cmdImprimerPlanFact";
            this.cmdImprimerPlanFact.UseVisualStyleBackColor = true;
            // 
            // cmdExportExcelPlanFact
            // 
            resources.ApplyResources(this.cmdExportExcelPlanFact, "cmdExportExcelPlanFact");
            this.cmdExportExcelPlanFact.Name = "cmdExportExcelPlanFact";
            this.cmdExportExcelPlanFact.UseVisualStyleBackColor = true;
            // 
            // cmdAideGridPlanFacturation
            // 
            resources.ApplyResources(this.cmdAideGridPlanFacturation, "cmdAideGridPlanFacturation");
            this.cmdAideGridPlanFacturation.Name = "cmdAideGridPlanFacturation";
            this.cmdAideGridPlanFacturation.UseVisualStyleBackColor = true;
            // 
            // cmdRazPlanFacturation
            // 
            resources.ApplyResources(this.cmdRazPlanFacturation, "cmdRazPlanFacturation");
            this.cmdRazPlanFacturation.Name = "cmdRazPlanFacturation";
            this.cmdRazPlanFacturation.UseVisualStyleBackColor = true;
            // 
            // cmdReafficherPlanFacturation
            // 
            resources.ApplyResources(this.cmdReafficherPlanFacturation, "cmdReafficherPlanFacturation");
            this.cmdReafficherPlanFacturation.Name = "cmdReafficherPlanFacturation";
            this.cmdReafficherPlanFacturation.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineRegle
            // 
            resources.ApplyResources(this.cmdDelOneLineRegle, "cmdDelOneLineRegle");
            this.cmdDelOneLineRegle.Name = "cmdDelOneLineRegle";
            this.cmdDelOneLineRegle.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutOneLineRegle
            // 
            resources.ApplyResources(this.cmdAjoutOneLineRegle, "cmdAjoutOneLineRegle");
            this.cmdAjoutOneLineRegle.Name = "cmdAjoutOneLineRegle";
            this.cmdAjoutOneLineRegle.UseVisualStyleBackColor = true;
            // 
            // TabPageGridEltFac
            // 
            this.TabPageGridEltFac.Controls.Add(this.panelDataGridEltFac);
            this.TabPageGridEltFac.Controls.Add(this.panelButtonDatasEltFac);
            resources.ApplyResources(this.TabPageGridEltFac, "TabPageGridEltFac");
            this.TabPageGridEltFac.Name = "TabPageGridEltFac";
            this.TabPageGridEltFac.UseVisualStyleBackColor = true;
            // 
            // panelDataGridEltFac
            // 
            resources.ApplyResources(this.panelDataGridEltFac, "panelDataGridEltFac");
            this.panelDataGridEltFac.Name = "panelDataGridEltFac";
            // 
            // panelButtonDatasEltFac
            // 
            this.panelButtonDatasEltFac.Controls.Add(this.cmdCalcValorEltFac);
            this.panelButtonDatasEltFac.Controls.Add(this.cmdImprimerEltFac);
            this.panelButtonDatasEltFac.Controls.Add(this.cmdExportExcelEltFac);
            this.panelButtonDatasEltFac.Controls.Add(this.cmdReafficherEltFac);
            this.panelButtonDatasEltFac.Controls.Add(this.cmdDelOneLineEltFac);
            this.panelButtonDatasEltFac.Controls.Add(this.cmdAjoutOneLineEltFac);
            resources.ApplyResources(this.panelButtonDatasEltFac, "panelButtonDatasEltFac");
            this.panelButtonDatasEltFac.Name = "panelButtonDatasEltFac";
            // 
            // cmdCalcValorEltFac
            // 
            resources.ApplyResources(this.cmdCalcValorEltFac, "cmdCalcValorEltFac");
            this.cmdCalcValorEltFac.Name = "cmdCalcValorEltFac";
            this.cmdCalcValorEltFac.UseVisualStyleBackColor = true;
            // 
            // cmdImprimerEltFac
            // 
            resources.ApplyResources(this.cmdImprimerEltFac, "cmdImprimerEltFac");
            this.cmdImprimerEltFac.Name = "cmdImprimerEltFac";
            this.cmdImprimerEltFac.UseVisualStyleBackColor = true;
            // 
            // cmdExportExcelEltFac
            // 
            resources.ApplyResources(this.cmdExportExcelEltFac, "cmdExportExcelEltFac");
            this.cmdExportExcelEltFac.Name = "cmdExportExcelEltFac";
            this.cmdExportExcelEltFac.UseVisualStyleBackColor = true;
            // 
            // cmdReafficherEltFac
            // 
            resources.ApplyResources(this.cmdReafficherEltFac, "cmdReafficherEltFac");
            this.cmdReafficherEltFac.Name = "cmdReafficherEltFac";
            this.cmdReafficherEltFac.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineEltFac
            // 
            resources.ApplyResources(this.cmdDelOneLineEltFac, "cmdDelOneLineEltFac");
            this.cmdDelOneLineEltFac.Name = "cmdDelOneLineEltFac";
            this.cmdDelOneLineEltFac.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutOneLineEltFac
            // 
            resources.ApplyResources(this.cmdAjoutOneLineEltFac, "cmdAjoutOneLineEltFac");
            this.cmdAjoutOneLineEltFac.Name = "cmdAjoutOneLineEltFac";
            this.cmdAjoutOneLineEltFac.UseVisualStyleBackColor = true;
            // 
            // TabPageGridLstFact
            // 
            this.TabPageGridLstFact.Controls.Add(this.panelDataGridAndTotauxLstFact);
            this.TabPageGridLstFact.Controls.Add(this.panelButtonDatasLstFact);
            resources.ApplyResources(this.TabPageGridLstFact, "TabPageGridLstFact");
            this.TabPageGridLstFact.Name = "TabPageGridLstFact";
            this.TabPageGridLstFact.UseVisualStyleBackColor = true;
            // 
            // panelDataGridAndTotauxLstFact
            // 
            this.panelDataGridAndTotauxLstFact.Controls.Add(this.panelDataGridAndTitreLstFact);
            this.panelDataGridAndTotauxLstFact.Controls.Add(this.panelTotauxLstFact);
            resources.ApplyResources(this.panelDataGridAndTotauxLstFact, "panelDataGridAndTotauxLstFact");
            this.panelDataGridAndTotauxLstFact.Name = "panelDataGridAndTotauxLstFact";
            // 
            // panelDataGridAndTitreLstFact
            // 
            this.panelDataGridAndTitreLstFact.Controls.Add(this.panelDataGridLstFact);
            this.panelDataGridAndTitreLstFact.Controls.Add(this.panelForChkGridLstFact);
            resources.ApplyResources(this.panelDataGridAndTitreLstFact, "panelDataGridAndTitreLstFact");
            this.panelDataGridAndTitreLstFact.Name = "panelDataGridAndTitreLstFact";
            // 
            // panelDataGridLstFact
            // 
            resources.ApplyResources(this.panelDataGridLstFact, "panelDataGridLstFact");
            this.panelDataGridLstFact.Name = "panelDataGridLstFact";
            // 
            // panelForChkGridLstFact
            // 
            this.panelForChkGridLstFact.Controls.Add(this.chkAfficherAllFacturesInGridLstFact);
            resources.ApplyResources(this.panelForChkGridLstFact, "panelForChkGridLstFact");
            this.panelForChkGridLstFact.Name = "panelForChkGridLstFact";
            // 
            // chkAfficherAllFacturesInGridLstFact
            // 
            resources.ApplyResources(this.chkAfficherAllFacturesInGridLstFact, "chkAfficherAllFacturesInGridLstFact");
            this.chkAfficherAllFacturesInGridLstFact.Name = "chkAfficherAllFacturesInGridLstFact";
            this.chkAfficherAllFacturesInGridLstFact.UseVisualStyleBackColor = true;
            // 
            // panelTotauxLstFact
            // 
            this.panelTotauxLstFact.Controls.Add(this.lblLstFactMontantTotalTTC);
            this.panelTotauxLstFact.Controls.Add(this.lblLstFactMontantTotalTVA);
            this.panelTotauxLstFact.Controls.Add(this.lblLstFactMontantTotalHT);
            this.panelTotauxLstFact.Controls.Add(this.lblLstFactLibelleMontantTotal);
            resources.ApplyResources(this.panelTotauxLstFact, "panelTotauxLstFact");
            this.panelTotauxLstFact.Name = "panelTotauxLstFact";
            // 
            // lblLstFactMontantTotalTTC
            // 
            resources.ApplyResources(this.lblLstFactMontantTotalTTC, "lblLstFactMontantTotalTTC");
            this.lblLstFactMontantTotalTTC.Name = "lblLstFactMontantTotalTTC";
            // 
            // lblLstFactMontantTotalTVA
            // 
            resources.ApplyResources(this.lblLstFactMontantTotalTVA, "lblLstFactMontantTotalTVA");
            this.lblLstFactMontantTotalTVA.Name = "lblLstFactMontantTotalTVA";
            // 
            // lblLstFactMontantTotalHT
            // 
            resources.ApplyResources(this.lblLstFactMontantTotalHT, "lblLstFactMontantTotalHT");
            this.lblLstFactMontantTotalHT.Name = "lblLstFactMontantTotalHT";
            // 
            // lblLstFactLibelleMontantTotal
            // 
            resources.ApplyResources(this.lblLstFactLibelleMontantTotal, "lblLstFactLibelleMontantTotal");
            this.lblLstFactLibelleMontantTotal.Name = "lblLstFactLibelleMontantTotal";
            // 
            // panelButtonDatasLstFact
            // 
            this.panelButtonDatasLstFact.Controls.Add(this.cmdDeverrouOneLineLstFact);
            this.panelButtonDatasLstFact.Controls.Add(this.cmdVerrouOneLineLstFact);
            this.panelButtonDatasLstFact.Controls.Add(this.cmdImprimerLstFact);
            this.panelButtonDatasLstFact.Controls.Add(this.cmdExportExcelLstFact);
            this.panelButtonDatasLstFact.Controls.Add(this.cmdReafficherLstFact);
            this.panelButtonDatasLstFact.Controls.Add(this.cmdDelOneLineLstFact);
            this.panelButtonDatasLstFact.Controls.Add(this.cmdAjoutOneLineLstFact);
            resources.ApplyResources(this.panelButtonDatasLstFact, "panelButtonDatasLstFact");
            this.panelButtonDatasLstFact.Name = "panelButtonDatasLstFact";
            // 
            // cmdDeverrouOneLineLstFact
            // 
            resources.ApplyResources(this.cmdDeverrouOneLineLstFact, "cmdDeverrouOneLineLstFact");
            this.cmdDeverrouOneLineLstFact.Name = "cmdDeverrouOneLineLstFact";
            this.cmdDeverrouOneLineLstFact.UseVisualStyleBackColor = true;
            // 
            // cmdVerrouOneLineLstFact
            // 
            resources.ApplyResources(this.cmdVerrouOneLineLstFact, "cmdVerrouOneLineLstFact");
            this.cmdVerrouOneLineLstFact.Name = "cmdVerrouOneLineLstFact";
            this.cmdVerrouOneLineLstFact.UseVisualStyleBackColor = true;
            // 
            // cmdImprimerLstFact
            // 
            resources.ApplyResources(this.cmdImprimerLstFact, "cmdImprimerLstFact");
            this.cmdImprimerLstFact.Name = "cmdImprimerLstFact";
            this.cmdImprimerLstFact.UseVisualStyleBackColor = true;
            // 
            // cmdExportExcelLstFact
            // 
            resources.ApplyResources(this.cmdExportExcelLstFact, "cmdExportExcelLstFact");
            this.cmdExportExcelLstFact.Name = "cmdExportExcelLstFact";
            this.cmdExportExcelLstFact.UseVisualStyleBackColor = true;
            // 
            // cmdReafficherLstFact
            // 
            resources.ApplyResources(this.cmdReafficherLstFact, "cmdReafficherLstFact");
            this.cmdReafficherLstFact.Name = "cmdReafficherLstFact";
            this.cmdReafficherLstFact.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineLstFact
            // 
            resources.ApplyResources(this.cmdDelOneLineLstFact, "cmdDelOneLineLstFact");
            this.cmdDelOneLineLstFact.Name = "cmdDelOneLineLstFact";
            this.cmdDelOneLineLstFact.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutOneLineLstFact
            // 
            resources.ApplyResources(this.cmdAjoutOneLineLstFact, "cmdAjoutOneLineLstFact");
            this.cmdAjoutOneLineLstFact.Name = "cmdAjoutOneLineLstFact";
            this.cmdAjoutOneLineLstFact.UseVisualStyleBackColor = true;
            // 
            // TabPageGridListeMission
            // 
            this.TabPageGridListeMission.Controls.Add(this.panelDataGridLstMission);
            resources.ApplyResources(this.TabPageGridListeMission, "TabPageGridListeMission");
            this.TabPageGridListeMission.Name = "TabPageGridListeMission";
            this.TabPageGridListeMission.UseVisualStyleBackColor = true;
            // 
            // panelDataGridLstMission
            // 
            resources.ApplyResources(this.panelDataGridLstMission, "panelDataGridLstMission");
            this.panelDataGridLstMission.Name = "panelDataGridLstMission";
            // 
            // dbcModeValorisation
            // 
            this.dbcModeValorisation.FormattingEnabled = true;
            resources.ApplyResources(this.dbcModeValorisation, "dbcModeValorisation");
            this.dbcModeValorisation.Name = "dbcModeValorisation";
            // 
            // lblDbcModeValorisationLM
            // 
            this.lblDbcModeValorisationLM.BackColor = System.Drawing.SystemColors.Control;
            this.lblDbcModeValorisationLM.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDbcModeValorisationLM.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblDbcModeValorisationLM, "lblDbcModeValorisationLM");
            this.lblDbcModeValorisationLM.Name = "lblDbcModeValorisationLM";
            // 
            // panelDbcModeValorisation
            // 
            this.panelDbcModeValorisation.Controls.Add(this.dbcModeValorisation);
            this.panelDbcModeValorisation.Controls.Add(this.lblDbcModeValorisationLM);
            resources.ApplyResources(this.panelDbcModeValorisation, "panelDbcModeValorisation");
            this.panelDbcModeValorisation.Name = "panelDbcModeValorisation";
            // 
            // cmdRazAllLinesValorisation
            // 
            resources.ApplyResources(this.cmdRazAllLinesValorisation, "cmdRazAllLinesValorisation");
            this.cmdRazAllLinesValorisation.Name = "cmdRazAllLinesValorisation";
            this.cmdRazAllLinesValorisation.UseVisualStyleBackColor = true;
            // 
            // cmdDelOneLineValorisation
            // 
            resources.ApplyResources(this.cmdDelOneLineValorisation, "cmdDelOneLineValorisation");
            this.cmdDelOneLineValorisation.Name = "cmdDelOneLineValorisation";
            this.cmdDelOneLineValorisation.UseVisualStyleBackColor = true;
            // 
            // cmdAjoutOneLineValorisation
            // 
            resources.ApplyResources(this.cmdAjoutOneLineValorisation, "cmdAjoutOneLineValorisation");
            this.cmdAjoutOneLineValorisation.Name = "cmdAjoutOneLineValorisation";
            this.cmdAjoutOneLineValorisation.UseVisualStyleBackColor = true;
            // 
            // panelGridValorisation
            // 
            resources.ApplyResources(this.panelGridValorisation, "panelGridValorisation");
            this.panelGridValorisation.Name = "panelGridValorisation";
            // 
            // cmdReafficherGridValor
            // 
            resources.ApplyResources(this.cmdReafficherGridValor, "cmdReafficherGridValor");
            this.cmdReafficherGridValor.Name = "cmdReafficherGridValor";
            this.cmdReafficherGridValor.UseVisualStyleBackColor = true;
            // 
            // panelButtonsValorisation
            // 
            this.panelButtonsValorisation.Controls.Add(this.cmdReafficherGridValor);
            this.panelButtonsValorisation.Controls.Add(this.cmdRazAllLinesValorisation);
            this.panelButtonsValorisation.Controls.Add(this.cmdDelOneLineValorisation);
            this.panelButtonsValorisation.Controls.Add(this.cmdAjoutOneLineValorisation);
            resources.ApplyResources(this.panelButtonsValorisation, "panelButtonsValorisation");
            this.panelButtonsValorisation.Name = "panelButtonsValorisation";
            // 
            // panelButtonsAndGridValorisation
            // 
            this.panelButtonsAndGridValorisation.Controls.Add(this.panelGridValorisation);
            this.panelButtonsAndGridValorisation.Controls.Add(this.panelButtonsValorisation);
            resources.ApplyResources(this.panelButtonsAndGridValorisation, "panelButtonsAndGridValorisation");
            this.panelButtonsAndGridValorisation.Name = "panelButtonsAndGridValorisation";
            // 
            // TabPageAttribValorisation
            // 
            this.TabPageAttribValorisation.Controls.Add(this.panelButtonsAndGridValorisation);
            this.TabPageAttribValorisation.Controls.Add(this.panelDbcModeValorisation);
            resources.ApplyResources(this.TabPageAttribValorisation, "TabPageAttribValorisation");
            this.TabPageAttribValorisation.Name = "TabPageAttribValorisation";
            this.TabPageAttribValorisation.UseVisualStyleBackColor = true;
            // 
            // chkRenseignerPrixRevientBUMis
            // 
            resources.ApplyResources(this.chkRenseignerPrixRevientBUMis, "chkRenseignerPrixRevientBUMis");
            this.chkRenseignerPrixRevientBUMis.Name = "chkRenseignerPrixRevientBUMis";
            this.chkRenseignerPrixRevientBUMis.UseVisualStyleBackColor = true;
            // 
            // chkSeuilFacturation
            // 
            resources.ApplyResources(this.chkSeuilFacturation, "chkSeuilFacturation");
            this.chkSeuilFacturation.Name = "chkSeuilFacturation";
            this.chkSeuilFacturation.UseVisualStyleBackColor = true;
            // 
            // chkGenererAvoirAvecRegleRA
            // 
            resources.ApplyResources(this.chkGenererAvoirAvecRegleRA, "chkGenererAvoirAvecRegleRA");
            this.chkGenererAvoirAvecRegleRA.Name = "chkGenererAvoirAvecRegleRA";
            this.chkGenererAvoirAvecRegleRA.UseVisualStyleBackColor = true;
            // 
            // chkMisLimiterFraisComplAuxFO_AC
            // 
            resources.ApplyResources(this.chkMisLimiterFraisComplAuxFO_AC, "chkMisLimiterFraisComplAuxFO_AC");
            this.chkMisLimiterFraisComplAuxFO_AC.Name = "chkMisLimiterFraisComplAuxFO_AC";
            this.chkMisLimiterFraisComplAuxFO_AC.UseVisualStyleBackColor = true;
            // 
            // chkActAdrMis
            // 
            resources.ApplyResources(this.chkActAdrMis, "chkActAdrMis");
            this.chkActAdrMis.Name = "chkActAdrMis";
            this.chkActAdrMis.UseVisualStyleBackColor = true;
            // 
            // chkMisImprSansNbreEtTauxLigneFactureTP
            // 
            resources.ApplyResources(this.chkMisImprSansNbreEtTauxLigneFactureTP, "chkMisImprSansNbreEtTauxLigneFactureTP");
            this.chkMisImprSansNbreEtTauxLigneFactureTP.Name = "chkMisImprSansNbreEtTauxLigneFactureTP";
            this.chkMisImprSansNbreEtTauxLigneFactureTP.UseVisualStyleBackColor = true;
            // 
            // chkAvecTvaIntraMis
            // 
            resources.ApplyResources(this.chkAvecTvaIntraMis, "chkAvecTvaIntraMis");
            this.chkAvecTvaIntraMis.Name = "chkAvecTvaIntraMis";
            this.chkAvecTvaIntraMis.UseVisualStyleBackColor = true;
            // 
            // chkRefActPrevLettreMission
            // 
            resources.ApplyResources(this.chkRefActPrevLettreMission, "chkRefActPrevLettreMission");
            this.chkRefActPrevLettreMission.Name = "chkRefActPrevLettreMission";
            this.chkRefActPrevLettreMission.UseVisualStyleBackColor = true;
            // 
            // Label53
            // 
            resources.ApplyResources(this.Label53, "Label53");
            this.Label53.Name = "Label53";
            // 
            // tabPageAttribInfoClientI
            // 
            this.tabPageAttribInfoClientI.Controls.Add(this.cmdAideAdrVille);
            this.tabPageAttribInfoClientI.Controls.Add(this.cmdAideAdrCodePostal);
            this.tabPageAttribInfoClientI.Controls.Add(this.cmdAideAdrAdresse3);
            this.tabPageAttribInfoClientI.Controls.Add(this.cmdAideAdrAdresse2);
            this.tabPageAttribInfoClientI.Controls.Add(this.cmdAideAdrAdresse1);
            this.tabPageAttribInfoClientI.Controls.Add(this.cmdAideCompteClient);
            this.tabPageAttribInfoClientI.Controls.Add(this.cmdChoixCompteClient);
            this.tabPageAttribInfoClientI.Controls.Add(this.txtCompteClientMission);
            this.tabPageAttribInfoClientI.Controls.Add(this.lblCompteClient);
            this.tabPageAttribInfoClientI.Controls.Add(this.txtTauxTVAMission);
            this.tabPageAttribInfoClientI.Controls.Add(this.Label44);
            this.tabPageAttribInfoClientI.Controls.Add(this.txtVilleMission);
            this.tabPageAttribInfoClientI.Controls.Add(this.Label45);
            this.tabPageAttribInfoClientI.Controls.Add(this.txtCodePostalMission);
            this.tabPageAttribInfoClientI.Controls.Add(this.Label46);
            this.tabPageAttribInfoClientI.Controls.Add(this.txtAdresse3Mission);
            this.tabPageAttribInfoClientI.Controls.Add(this.Label47);
            this.tabPageAttribInfoClientI.Controls.Add(this.txtAdresse2Mission);
            this.tabPageAttribInfoClientI.Controls.Add(this.Label48);
            this.tabPageAttribInfoClientI.Controls.Add(this.txtAdresse1Mission);
            this.tabPageAttribInfoClientI.Controls.Add(this.Label49);
            this.tabPageAttribInfoClientI.Controls.Add(this.cmdAideDossierArchive);
            this.tabPageAttribInfoClientI.Controls.Add(this.chkDossierArchiveOnMission);
            resources.ApplyResources(this.tabPageAttribInfoClientI, "tabPageAttribInfoClientI");
            this.tabPageAttribInfoClientI.Name = "tabPageAttribInfoClientI";
            this.tabPageAttribInfoClientI.UseVisualStyleBackColor = true;
            // 
            // cmdAideAdrVille
            // 
            resources.ApplyResources(this.cmdAideAdrVille, "cmdAideAdrVille");
            this.cmdAideAdrVille.Name = "cmdAideAdrVille";
            this.cmdAideAdrVille.UseVisualStyleBackColor = true;
            // 
            // cmdAideAdrCodePostal
            // 
            resources.ApplyResources(this.cmdAideAdrCodePostal, "cmdAideAdrCodePostal");
            this.cmdAideAdrCodePostal.Name = "cmdAideAdrCodePostal";
            this.cmdAideAdrCodePostal.UseVisualStyleBackColor = true;
            // 
            // cmdAideAdrAdresse3
            // 
            resources.ApplyResources(this.cmdAideAdrAdresse3, "cmdAideAdrAdresse3");
            this.cmdAideAdrAdresse3.Name = "cmdAideAdrAdresse3";
            this.cmdAideAdrAdresse3.UseVisualStyleBackColor = true;
            // 
            // cmdAideAdrAdresse2
            // 
            resources.ApplyResources(this.cmdAideAdrAdresse2, "cmdAideAdrAdresse2");
            this.cmdAideAdrAdresse2.Name = "cmdAideAdrAdresse2";
            this.cmdAideAdrAdresse2.UseVisualStyleBackColor = true;
            // 
            // cmdAideAdrAdresse1
            // 
            resources.ApplyResources(this.cmdAideAdrAdresse1, "cmdAideAdrAdresse1");
            this.cmdAideAdrAdresse1.Name = "cmdAideAdrAdresse1";
            this.cmdAideAdrAdresse1.UseVisualStyleBackColor = true;
            // 
            // cmdAideCompteClient
            // 
            resources.ApplyResources(this.cmdAideCompteClient, "cmdAideCompteClient");
            this.cmdAideCompteClient.Name = "cmdAideCompteClient";
            this.cmdAideCompteClient.UseVisualStyleBackColor = true;
            // 
            // cmdChoixCompteClient
            // 
            this.cmdChoixCompteClient.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixCompteClient.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixCompteClient.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.cmdChoixCompteClient, "cmdChoixCompteClient");
            this.cmdChoixCompteClient.Name = "cmdChoixCompteClient";
            this.cmdChoixCompteClient.UseVisualStyleBackColor = false;
            // 
            // txtCompteClientMission
            // 
            this.txtCompteClientMission.AcceptsReturn = true;
            this.txtCompteClientMission.BackColor = System.Drawing.SystemColors.Control;
            this.txtCompteClientMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCompteClientMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtCompteClientMission, "txtCompteClientMission");
            this.txtCompteClientMission.Name = "txtCompteClientMission";
            this.txtCompteClientMission.ReadOnly = true;
            // 
            // lblCompteClient
            // 
            resources.ApplyResources(this.lblCompteClient, "lblCompteClient");
            this.lblCompteClient.Name = "lblCompteClient";
            // 
            // txtTauxTVAMission
            // 
            resources.ApplyResources(this.txtTauxTVAMission, "txtTauxTVAMission");
            this.txtTauxTVAMission.Name = "txtTauxTVAMission";
            // 
            // Label44
            // 
            this.Label44.BackColor = System.Drawing.SystemColors.Control;
            this.Label44.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label44.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label44, "Label44");
            this.Label44.Name = "Label44";
            // 
            // txtVilleMission
            // 
            this.txtVilleMission.AcceptsReturn = true;
            this.txtVilleMission.BackColor = System.Drawing.SystemColors.Window;
            this.txtVilleMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVilleMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtVilleMission, "txtVilleMission");
            this.txtVilleMission.Name = "txtVilleMission";
            // 
            // Label45
            // 
            this.Label45.BackColor = System.Drawing.SystemColors.Control;
            this.Label45.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label45.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label45, "Label45");
            this.Label45.Name = "Label45";
            // 
            // txtCodePostalMission
            // 
            this.txtCodePostalMission.AcceptsReturn = true;
            this.txtCodePostalMission.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodePostalMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCodePostalMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtCodePostalMission, "txtCodePostalMission");
            this.txtCodePostalMission.Name = "txtCodePostalMission";
            // 
            // Label46
            // 
            this.Label46.BackColor = System.Drawing.SystemColors.Control;
            this.Label46.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label46.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label46, "Label46");
            this.Label46.Name = "Label46";
            // 
            // txtAdresse3Mission
            // 
            this.txtAdresse3Mission.AcceptsReturn = true;
            this.txtAdresse3Mission.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdresse3Mission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdresse3Mission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtAdresse3Mission, "txtAdresse3Mission");
            this.txtAdresse3Mission.Name = "txtAdresse3Mission";
            // 
            // Label47
            // 
            this.Label47.BackColor = System.Drawing.SystemColors.Control;
            this.Label47.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label47.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label47, "Label47");
            this.Label47.Name = "Label47";
            // 
            // txtAdresse2Mission
            // 
            this.txtAdresse2Mission.AcceptsReturn = true;
            this.txtAdresse2Mission.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdresse2Mission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdresse2Mission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtAdresse2Mission, "txtAdresse2Mission");
            this.txtAdresse2Mission.Name = "txtAdresse2Mission";
            // 
            // Label48
            // 
            this.Label48.BackColor = System.Drawing.SystemColors.Control;
            this.Label48.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label48.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label48, "Label48");
            this.Label48.Name = "Label48";
            // 
            // txtAdresse1Mission
            // 
            this.txtAdresse1Mission.AcceptsReturn = true;
            this.txtAdresse1Mission.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdresse1Mission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdresse1Mission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtAdresse1Mission, "txtAdresse1Mission");
            this.txtAdresse1Mission.Name = "txtAdresse1Mission";
            // 
            // Label49
            // 
            this.Label49.BackColor = System.Drawing.SystemColors.Control;
            this.Label49.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label49.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label49, "Label49");
            this.Label49.Name = "Label49";
            // 
            // cmdAideDossierArchive
            // 
            resources.ApplyResources(this.cmdAideDossierArchive, "cmdAideDossierArchive");
            this.cmdAideDossierArchive.Name = "cmdAideDossierArchive";
            this.cmdAideDossierArchive.UseVisualStyleBackColor = true;
            // 
            // chkDossierArchiveOnMission
            // 
            resources.ApplyResources(this.chkDossierArchiveOnMission, "chkDossierArchiveOnMission");
            this.chkDossierArchiveOnMission.Name = "chkDossierArchiveOnMission";
            this.chkDossierArchiveOnMission.UseVisualStyleBackColor = true;
            // 
            // dbcCollaborateurMission
            // 
            this.dbcCollaborateurMission.FormattingEnabled = true;
            resources.ApplyResources(this.dbcCollaborateurMission, "dbcCollaborateurMission");
            this.dbcCollaborateurMission.Name = "dbcCollaborateurMission";
            // 
            // dbcResponsableMission
            // 
            this.dbcResponsableMission.FormattingEnabled = true;
            resources.ApplyResources(this.dbcResponsableMission, "dbcResponsableMission");
            this.dbcResponsableMission.Name = "dbcResponsableMission";
            // 
            // Label50
            // 
            resources.ApplyResources(this.Label50, "Label50");
            this.Label50.Name = "Label50";
            // 
            // Label51
            // 
            resources.ApplyResources(this.Label51, "Label51");
            this.Label51.Name = "Label51";
            // 
            // cmdAideAdresseEmailEnvoiFacture
            // 
            resources.ApplyResources(this.cmdAideAdresseEmailEnvoiFacture, "cmdAideAdresseEmailEnvoiFacture");
            this.cmdAideAdresseEmailEnvoiFacture.Name = "cmdAideAdresseEmailEnvoiFacture";
            this.cmdAideAdresseEmailEnvoiFacture.UseVisualStyleBackColor = true;
            // 
            // txtAdresseEmailEnvoiFactureMission
            // 
            this.txtAdresseEmailEnvoiFactureMission.AcceptsReturn = true;
            this.txtAdresseEmailEnvoiFactureMission.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdresseEmailEnvoiFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdresseEmailEnvoiFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtAdresseEmailEnvoiFactureMission, "txtAdresseEmailEnvoiFactureMission");
            this.txtAdresseEmailEnvoiFactureMission.Name = "txtAdresseEmailEnvoiFactureMission";
            // 
            // Label52
            // 
            this.Label52.BackColor = System.Drawing.SystemColors.Control;
            this.Label52.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label52.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label52, "Label52");
            this.Label52.Name = "Label52";
            // 
            // tabPageAttribInfoClientII
            // 
            this.tabPageAttribInfoClientII.Controls.Add(this.dbcCollaborateurMission);
            this.tabPageAttribInfoClientII.Controls.Add(this.dbcResponsableMission);
            this.tabPageAttribInfoClientII.Controls.Add(this.Label50);
            this.tabPageAttribInfoClientII.Controls.Add(this.Label51);
            this.tabPageAttribInfoClientII.Controls.Add(this.cmdAideAdresseEmailEnvoiFacture);
            this.tabPageAttribInfoClientII.Controls.Add(this.txtAdresseEmailEnvoiFactureMission);
            this.tabPageAttribInfoClientII.Controls.Add(this.Label52);
            this.tabPageAttribInfoClientII.Controls.Add(this.txtResponsableDossierMission);
            this.tabPageAttribInfoClientII.Controls.Add(this.Label53);
            this.tabPageAttribInfoClientII.Controls.Add(this.cmdChoixDossierProprietaire);
            this.tabPageAttribInfoClientII.Controls.Add(this.txtDossierProprietaireMission);
            this.tabPageAttribInfoClientII.Controls.Add(this.Label54);
            this.tabPageAttribInfoClientII.Controls.Add(this.cmdAideCompteAuxiliaireFD);
            this.tabPageAttribInfoClientII.Controls.Add(this.cmdAideCompteVenteParDefaut);
            this.tabPageAttribInfoClientII.Controls.Add(this.cmdChoixCompteAuxiliaireFD);
            this.tabPageAttribInfoClientII.Controls.Add(this.txtCompteAuxiliaireFDMission);
            this.tabPageAttribInfoClientII.Controls.Add(this.Label55);
            this.tabPageAttribInfoClientII.Controls.Add(this.cmdChoixCompteVenteParDefaut);
            this.tabPageAttribInfoClientII.Controls.Add(this.txtCompteVenteParDefautMission);
            this.tabPageAttribInfoClientII.Controls.Add(this.Label56);
            resources.ApplyResources(this.tabPageAttribInfoClientII, "tabPageAttribInfoClientII");
            this.tabPageAttribInfoClientII.Name = "tabPageAttribInfoClientII";
            this.tabPageAttribInfoClientII.UseVisualStyleBackColor = true;
            // 
            // txtResponsableDossierMission
            // 
            this.txtResponsableDossierMission.AcceptsReturn = true;
            this.txtResponsableDossierMission.BackColor = System.Drawing.SystemColors.Control;
            this.txtResponsableDossierMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtResponsableDossierMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtResponsableDossierMission, "txtResponsableDossierMission");
            this.txtResponsableDossierMission.Name = "txtResponsableDossierMission";
            this.txtResponsableDossierMission.ReadOnly = true;
            // 
            // cmdChoixDossierProprietaire
            // 
            this.cmdChoixDossierProprietaire.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixDossierProprietaire.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixDossierProprietaire.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.cmdChoixDossierProprietaire, "cmdChoixDossierProprietaire");
            this.cmdChoixDossierProprietaire.Name = "cmdChoixDossierProprietaire";
            this.cmdChoixDossierProprietaire.UseVisualStyleBackColor = false;
            // 
            // txtDossierProprietaireMission
            // 
            this.txtDossierProprietaireMission.AcceptsReturn = true;
            this.txtDossierProprietaireMission.BackColor = System.Drawing.SystemColors.Control;
            this.txtDossierProprietaireMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDossierProprietaireMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtDossierProprietaireMission, "txtDossierProprietaireMission");
            this.txtDossierProprietaireMission.Name = "txtDossierProprietaireMission";
            this.txtDossierProprietaireMission.ReadOnly = true;
            // 
            // Label54
            // 
            resources.ApplyResources(this.Label54, "Label54");
            this.Label54.Name = "Label54";
            // 
            // cmdAideCompteAuxiliaireFD
            // 
            resources.ApplyResources(this.cmdAideCompteAuxiliaireFD, "cmdAideCompteAuxiliaireFD");
            this.cmdAideCompteAuxiliaireFD.Name = "cmdAideCompteAuxiliaireFD";
            this.cmdAideCompteAuxiliaireFD.UseVisualStyleBackColor = true;
            // 
            // cmdAideCompteVenteParDefaut
            // 
            resources.ApplyResources(this.cmdAideCompteVenteParDefaut, "cmdAideCompteVenteParDefaut");
            this.cmdAideCompteVenteParDefaut.Name = "cmdAideCompteVenteParDefaut";
            this.cmdAideCompteVenteParDefaut.UseVisualStyleBackColor = true;
            // 
            // cmdChoixCompteAuxiliaireFD
            // 
            this.cmdChoixCompteAuxiliaireFD.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixCompteAuxiliaireFD.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixCompteAuxiliaireFD.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.cmdChoixCompteAuxiliaireFD, "cmdChoixCompteAuxiliaireFD");
            this.cmdChoixCompteAuxiliaireFD.Name = "cmdChoixCompteAuxiliaireFD";
            this.cmdChoixCompteAuxiliaireFD.UseVisualStyleBackColor = false;
            // 
            // txtCompteAuxiliaireFDMission
            // 
            this.txtCompteAuxiliaireFDMission.AcceptsReturn = true;
            this.txtCompteAuxiliaireFDMission.BackColor = System.Drawing.SystemColors.Control;
            this.txtCompteAuxiliaireFDMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCompteAuxiliaireFDMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtCompteAuxiliaireFDMission, "txtCompteAuxiliaireFDMission");
            this.txtCompteAuxiliaireFDMission.Name = "txtCompteAuxiliaireFDMission";
            this.txtCompteAuxiliaireFDMission.ReadOnly = true;
            // 
            // Label55
            // 
            resources.ApplyResources(this.Label55, "Label55");
            this.Label55.Name = "Label55";
            // 
            // cmdChoixCompteVenteParDefaut
            // 
            this.cmdChoixCompteVenteParDefaut.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixCompteVenteParDefaut.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixCompteVenteParDefaut.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.cmdChoixCompteVenteParDefaut, "cmdChoixCompteVenteParDefaut");
            this.cmdChoixCompteVenteParDefaut.Name = "cmdChoixCompteVenteParDefaut";
            this.cmdChoixCompteVenteParDefaut.UseVisualStyleBackColor = false;
            // 
            // txtCompteVenteParDefautMission
            // 
            this.txtCompteVenteParDefautMission.AcceptsReturn = true;
            this.txtCompteVenteParDefautMission.BackColor = System.Drawing.SystemColors.Control;
            this.txtCompteVenteParDefautMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCompteVenteParDefautMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtCompteVenteParDefautMission, "txtCompteVenteParDefautMission");
            this.txtCompteVenteParDefautMission.Name = "txtCompteVenteParDefautMission";
            this.txtCompteVenteParDefautMission.ReadOnly = true;
            // 
            // Label56
            // 
            resources.ApplyResources(this.Label56, "Label56");
            this.Label56.Name = "Label56";
            // 
            // dbcDossier
            // 
            this.dbcDossier.FormattingEnabled = true;
            resources.ApplyResources(this.dbcDossier, "dbcDossier");
            this.dbcDossier.Name = "dbcDossier";
            // 
            // txtCommentaireFactureMission
            // 
            this.txtCommentaireFactureMission.AcceptsReturn = true;
            this.txtCommentaireFactureMission.BackColor = System.Drawing.SystemColors.Window;
            this.txtCommentaireFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCommentaireFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtCommentaireFactureMission, "txtCommentaireFactureMission");
            this.txtCommentaireFactureMission.Name = "txtCommentaireFactureMission";
            // 
            // chkRefActPrevMission
            // 
            resources.ApplyResources(this.chkRefActPrevMission, "chkRefActPrevMission");
            this.chkRefActPrevMission.Name = "chkRefActPrevMission";
            this.chkRefActPrevMission.UseVisualStyleBackColor = true;
            // 
            // cmdAideGenererAvoirAvecRegleRALI
            // 
            resources.ApplyResources(this.cmdAideGenererAvoirAvecRegleRALI, "cmdAideGenererAvoirAvecRegleRALI");
            this.cmdAideGenererAvoirAvecRegleRALI.Name = "cmdAideGenererAvoirAvecRegleRALI";
            this.cmdAideGenererAvoirAvecRegleRALI.UseVisualStyleBackColor = true;
            // 
            // chkGenererAvoirAvecRegleRALI
            // 
            resources.ApplyResources(this.chkGenererAvoirAvecRegleRALI, "chkGenererAvoirAvecRegleRALI");
            this.chkGenererAvoirAvecRegleRALI.Name = "chkGenererAvoirAvecRegleRALI";
            this.chkGenererAvoirAvecRegleRALI.UseVisualStyleBackColor = true;
            // 
            // cmdAideGenererAvoirAvecRegleRABU
            // 
            resources.ApplyResources(this.cmdAideGenererAvoirAvecRegleRABU, "cmdAideGenererAvoirAvecRegleRABU");
            this.cmdAideGenererAvoirAvecRegleRABU.Name = "cmdAideGenererAvoirAvecRegleRABU";
            this.cmdAideGenererAvoirAvecRegleRABU.UseVisualStyleBackColor = true;
            // 
            // chkGenererAvoirAvecRegleRABU
            // 
            resources.ApplyResources(this.chkGenererAvoirAvecRegleRABU, "chkGenererAvoirAvecRegleRABU");
            this.chkGenererAvoirAvecRegleRABU.Name = "chkGenererAvoirAvecRegleRABU";
            this.chkGenererAvoirAvecRegleRABU.UseVisualStyleBackColor = true;
            // 
            // grpReferentielFactActPrev
            // 
            this.grpReferentielFactActPrev.Controls.Add(this.cmdAideTxtRefFacActDateActivation);
            this.grpReferentielFactActPrev.Controls.Add(this.Label58);
            this.grpReferentielFactActPrev.Controls.Add(this.txtRefFacActDateActivation);
            this.grpReferentielFactActPrev.Controls.Add(this.chkRefActPrevBudget);
            this.grpReferentielFactActPrev.Controls.Add(this.chkRefActPrevLettreMission);
            this.grpReferentielFactActPrev.Controls.Add(this.chkRefActPrevMission);
            resources.ApplyResources(this.grpReferentielFactActPrev, "grpReferentielFactActPrev");
            this.grpReferentielFactActPrev.Name = "grpReferentielFactActPrev";
            this.grpReferentielFactActPrev.TabStop = false;
            // 
            // tabPageAttribOptionsPreparation
            // 
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideGenererAvoirAvecRegleRALI);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkGenererAvoirAvecRegleRALI);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideGenererAvoirAvecRegleRABU);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkGenererAvoirAvecRegleRABU);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.grpReferentielFactActPrev);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkAjoutMissMissionJuridiqueInterne);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkAjoutMissAvecLI);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkAjoutMissAvecBU);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideMisVisibleIndefini);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkMisVisibleIndefini);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideImprimerAnnexeFactureRARAFO);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideMisImprFactureSansDetailLignesFOAC);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideRenseignerPrixRevientLIMis);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideRenseignerPrixRevientBUMis);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideSeuilFacturation);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideGenererAvoirAvecRegleRA);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideMisLimiterFraisComplAuxFO_AC);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideActAdrMis);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideMisImprSansNbreEtTauxLigneFactureTP);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.cmdAideAvecTvaIntraMis);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkImprimerAnnexeFactureRARAFO);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkMisImprFactureSansDetailLignesFOAC);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkRenseignerPrixRevientLIMis);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkRenseignerPrixRevientBUMis);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkSeuilFacturation);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkGenererAvoirAvecRegleRA);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkMisLimiterFraisComplAuxFO_AC);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkActAdrMis);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkMisImprSansNbreEtTauxLigneFactureTP);
            this.tabPageAttribOptionsPreparation.Controls.Add(this.chkAvecTvaIntraMis);
            resources.ApplyResources(this.tabPageAttribOptionsPreparation, "tabPageAttribOptionsPreparation");
            this.tabPageAttribOptionsPreparation.Name = "tabPageAttribOptionsPreparation";
            this.tabPageAttribOptionsPreparation.UseVisualStyleBackColor = true;
            // 
            // chkAjoutMissMissionJuridiqueInterne
            // 
            resources.ApplyResources(this.chkAjoutMissMissionJuridiqueInterne, "chkAjoutMissMissionJuridiqueInterne");
            this.chkAjoutMissMissionJuridiqueInterne.Name = "chkAjoutMissMissionJuridiqueInterne";
            this.chkAjoutMissMissionJuridiqueInterne.UseVisualStyleBackColor = true;
            // 
            // Label43
            // 
            this.Label43.BackColor = System.Drawing.SystemColors.Control;
            this.Label43.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label43.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label43, "Label43");
            this.Label43.Name = "Label43";
            // 
            // cmdYearPcdt
            // 
            resources.ApplyResources(this.cmdYearPcdt, "cmdYearPcdt");
            this.cmdYearPcdt.Name = "cmdYearPcdt";
            this.cmdYearPcdt.UseVisualStyleBackColor = true;
            // 
            // cmdYearSvt
            // 
            resources.ApplyResources(this.cmdYearSvt, "cmdYearSvt");
            this.cmdYearSvt.Name = "cmdYearSvt";
            this.cmdYearSvt.UseVisualStyleBackColor = true;
            // 
            // cmdPeriodicitePriberel
            // 
            resources.ApplyResources(this.cmdPeriodicitePriberel, "cmdPeriodicitePriberel");
            this.cmdPeriodicitePriberel.Name = "cmdPeriodicitePriberel";
            this.cmdPeriodicitePriberel.UseVisualStyleBackColor = true;
            // 
            // cmdMoisSvt
            // 
            resources.ApplyResources(this.cmdMoisSvt, "cmdMoisSvt");
            this.cmdMoisSvt.Name = "cmdMoisSvt";
            this.cmdMoisSvt.UseVisualStyleBackColor = true;
            // 
            // cmdMoisPcdt
            // 
            resources.ApplyResources(this.cmdMoisPcdt, "cmdMoisPcdt");
            this.cmdMoisPcdt.Name = "cmdMoisPcdt";
            this.cmdMoisPcdt.UseVisualStyleBackColor = true;
            // 
            // lblDbcMois
            // 
            resources.ApplyResources(this.lblDbcMois, "lblDbcMois");
            this.lblDbcMois.Name = "lblDbcMois";
            this.lblDbcMois.Tag = "00";
            // 
            // dbcMoisPlanning
            // 
            this.dbcMoisPlanning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcMoisPlanning.FormattingEnabled = true;
            resources.ApplyResources(this.dbcMoisPlanning, "dbcMoisPlanning");
            this.dbcMoisPlanning.Name = "dbcMoisPlanning";
            // 
            // chkAfficherToutesLesMissions
            // 
            resources.ApplyResources(this.chkAfficherToutesLesMissions, "chkAfficherToutesLesMissions");
            this.chkAfficherToutesLesMissions.Name = "chkAfficherToutesLesMissions";
            this.chkAfficherToutesLesMissions.UseVisualStyleBackColor = true;
            // 
            // cmdPlanChargeCollabo
            // 
            resources.ApplyResources(this.cmdPlanChargeCollabo, "cmdPlanChargeCollabo");
            this.cmdPlanChargeCollabo.Name = "cmdPlanChargeCollabo";
            this.cmdPlanChargeCollabo.UseVisualStyleBackColor = true;
            // 
            // cmdOuvrirAbsences
            // 
            resources.ApplyResources(this.cmdOuvrirAbsences, "cmdOuvrirAbsences");
            this.cmdOuvrirAbsences.Name = "cmdOuvrirAbsences";
            this.cmdOuvrirAbsences.UseVisualStyleBackColor = true;
            // 
            // cmdAideDbcDossier
            // 
            resources.ApplyResources(this.cmdAideDbcDossier, "cmdAideDbcDossier");
            this.cmdAideDbcDossier.Name = "cmdAideDbcDossier";
            this.cmdAideDbcDossier.UseVisualStyleBackColor = true;
            // 
            // cmdPlanifierTachesCollabo
            // 
            resources.ApplyResources(this.cmdPlanifierTachesCollabo, "cmdPlanifierTachesCollabo");
            this.cmdPlanifierTachesCollabo.Name = "cmdPlanifierTachesCollabo";
            this.cmdPlanifierTachesCollabo.UseVisualStyleBackColor = true;
            // 
            // Label19
            // 
            resources.ApplyResources(this.Label19, "Label19");
            this.Label19.Name = "Label19";
            // 
            // panelChoixDossier
            // 
            this.panelChoixDossier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelChoixDossier.Controls.Add(this.cmdYearPcdt);
            this.panelChoixDossier.Controls.Add(this.cmdYearSvt);
            this.panelChoixDossier.Controls.Add(this.cmdPeriodicitePriberel);
            this.panelChoixDossier.Controls.Add(this.cmdMoisSvt);
            this.panelChoixDossier.Controls.Add(this.cmdMoisPcdt);
            this.panelChoixDossier.Controls.Add(this.lblDbcMois);
            this.panelChoixDossier.Controls.Add(this.dbcMoisPlanning);
            this.panelChoixDossier.Controls.Add(this.chkAfficherToutesLesMissions);
            this.panelChoixDossier.Controls.Add(this.cmdPlanChargeCollabo);
            this.panelChoixDossier.Controls.Add(this.cmdOuvrirAbsences);
            this.panelChoixDossier.Controls.Add(this.cmdAideDbcDossier);
            this.panelChoixDossier.Controls.Add(this.cmdPlanifierTachesCollabo);
            this.panelChoixDossier.Controls.Add(this.dbcDossier);
            this.panelChoixDossier.Controls.Add(this.Label19);
            resources.ApplyResources(this.panelChoixDossier, "panelChoixDossier");
            this.panelChoixDossier.Name = "panelChoixDossier";
            // 
            // TabPageAttribPrepaFactBudget
            // 
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.txtPlanFactMontantHonoraires);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.cmdAideTxtPlanFactNbreMoisTrimestres);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.chkAffichagePrixRevientEltFact);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.grpBudgetTemps);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.chkAffichageMargePrevueParActivite);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.Label14);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.Label13);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.dbcPlanFactTypeRegle);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.txtPlanFactNbreMoisTrimestres);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.Label10);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.lblDbcPlanFactPeriodicite);
            this.TabPageAttribPrepaFactBudget.Controls.Add(this.dbcPlanFactPeriodicite);
            resources.ApplyResources(this.TabPageAttribPrepaFactBudget, "TabPageAttribPrepaFactBudget");
            this.TabPageAttribPrepaFactBudget.Name = "TabPageAttribPrepaFactBudget";
            this.TabPageAttribPrepaFactBudget.UseVisualStyleBackColor = true;
            // 
            // txtPlanFactMontantHonoraires
            // 
            resources.ApplyResources(this.txtPlanFactMontantHonoraires, "txtPlanFactMontantHonoraires");
            this.txtPlanFactMontantHonoraires.Name = "txtPlanFactMontantHonoraires";
            // 
            // cmdAideTxtPlanFactNbreMoisTrimestres
            // 
            resources.ApplyResources(this.cmdAideTxtPlanFactNbreMoisTrimestres, "cmdAideTxtPlanFactNbreMoisTrimestres");
            this.cmdAideTxtPlanFactNbreMoisTrimestres.Name = "cmdAideTxtPlanFactNbreMoisTrimestres";
            this.cmdAideTxtPlanFactNbreMoisTrimestres.UseVisualStyleBackColor = true;
            // 
            // chkAffichagePrixRevientEltFact
            // 
            resources.ApplyResources(this.chkAffichagePrixRevientEltFact, "chkAffichagePrixRevientEltFact");
            this.chkAffichagePrixRevientEltFact.Name = "chkAffichagePrixRevientEltFact";
            this.chkAffichagePrixRevientEltFact.UseVisualStyleBackColor = true;
            // 
            // grpBudgetTemps
            // 
            this.grpBudgetTemps.Controls.Add(this.cmdAideChkBudgetRecondDecalerOneYear);
            this.grpBudgetTemps.Controls.Add(this.chkBudgetRecondDecalerOneYear);
            this.grpBudgetTemps.Controls.Add(this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth);
            this.grpBudgetTemps.Controls.Add(this.cmdAideTxtHeuresTotalesBudget);
            this.grpBudgetTemps.Controls.Add(this.txtHeuresTotalesBudget);
            this.grpBudgetTemps.Controls.Add(this.lblTxtHeuresTotalesBudget);
            this.grpBudgetTemps.Controls.Add(this.chkPriseEnComptePeriodeConges);
            this.grpBudgetTemps.Controls.Add(this.dbcTypeBudgetMission);
            this.grpBudgetTemps.Controls.Add(this.Label15);
            resources.ApplyResources(this.grpBudgetTemps, "grpBudgetTemps");
            this.grpBudgetTemps.Name = "grpBudgetTemps";
            this.grpBudgetTemps.TabStop = false;
            // 
            // cmdAideChkBudgetRecondDecalerOneYear
            // 
            resources.ApplyResources(this.cmdAideChkBudgetRecondDecalerOneYear, "cmdAideChkBudgetRecondDecalerOneYear");
            this.cmdAideChkBudgetRecondDecalerOneYear.Name = "cmdAideChkBudgetRecondDecalerOneYear";
            this.cmdAideChkBudgetRecondDecalerOneYear.UseVisualStyleBackColor = true;
            // 
            // chkBudgetRecondDecalerOneYear
            // 
            resources.ApplyResources(this.chkBudgetRecondDecalerOneYear, "chkBudgetRecondDecalerOneYear");
            this.chkBudgetRecondDecalerOneYear.Name = "chkBudgetRecondDecalerOneYear";
            this.chkBudgetRecondDecalerOneYear.UseVisualStyleBackColor = true;
            // 
            // cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth
            // 
            resources.ApplyResources(this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth, "cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth");
            this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.Name = "cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth";
            this.cmdAideChkBudgetPriseEnCompteCongesPayesAllMonth.UseVisualStyleBackColor = true;
            // 
            // cmdAideTxtHeuresTotalesBudget
            // 
            resources.ApplyResources(this.cmdAideTxtHeuresTotalesBudget, "cmdAideTxtHeuresTotalesBudget");
            this.cmdAideTxtHeuresTotalesBudget.Name = "cmdAideTxtHeuresTotalesBudget";
            this.cmdAideTxtHeuresTotalesBudget.UseVisualStyleBackColor = true;
            // 
            // txtHeuresTotalesBudget
            // 
            resources.ApplyResources(this.txtHeuresTotalesBudget, "txtHeuresTotalesBudget");
            this.txtHeuresTotalesBudget.Name = "txtHeuresTotalesBudget";
            this.txtHeuresTotalesBudget.ValidatingType = typeof(System.DateTime);
            // 
            // lblTxtHeuresTotalesBudget
            // 
            resources.ApplyResources(this.lblTxtHeuresTotalesBudget, "lblTxtHeuresTotalesBudget");
            this.lblTxtHeuresTotalesBudget.BackColor = System.Drawing.SystemColors.Control;
            this.lblTxtHeuresTotalesBudget.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTxtHeuresTotalesBudget.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTxtHeuresTotalesBudget.Name = "lblTxtHeuresTotalesBudget";
            // 
            // chkPriseEnComptePeriodeConges
            // 
            resources.ApplyResources(this.chkPriseEnComptePeriodeConges, "chkPriseEnComptePeriodeConges");
            this.chkPriseEnComptePeriodeConges.Name = "chkPriseEnComptePeriodeConges";
            this.chkPriseEnComptePeriodeConges.UseVisualStyleBackColor = true;
            // 
            // dbcTypeBudgetMission
            // 
            this.dbcTypeBudgetMission.FormattingEnabled = true;
            resources.ApplyResources(this.dbcTypeBudgetMission, "dbcTypeBudgetMission");
            this.dbcTypeBudgetMission.Name = "dbcTypeBudgetMission";
            // 
            // Label15
            // 
            resources.ApplyResources(this.Label15, "Label15");
            this.Label15.Name = "Label15";
            // 
            // chkAffichageMargePrevueParActivite
            // 
            resources.ApplyResources(this.chkAffichageMargePrevueParActivite, "chkAffichageMargePrevueParActivite");
            this.chkAffichageMargePrevueParActivite.Name = "chkAffichageMargePrevueParActivite";
            this.chkAffichageMargePrevueParActivite.UseVisualStyleBackColor = true;
            // 
            // Label14
            // 
            resources.ApplyResources(this.Label14, "Label14");
            this.Label14.BackColor = System.Drawing.SystemColors.Control;
            this.Label14.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label14.Name = "Label14";
            // 
            // Label13
            // 
            resources.ApplyResources(this.Label13, "Label13");
            this.Label13.Name = "Label13";
            // 
            // dbcPlanFactTypeRegle
            // 
            this.dbcPlanFactTypeRegle.FormattingEnabled = true;
            resources.ApplyResources(this.dbcPlanFactTypeRegle, "dbcPlanFactTypeRegle");
            this.dbcPlanFactTypeRegle.Name = "dbcPlanFactTypeRegle";
            // 
            // txtPlanFactNbreMoisTrimestres
            // 
            resources.ApplyResources(this.txtPlanFactNbreMoisTrimestres, "txtPlanFactNbreMoisTrimestres");
            this.txtPlanFactNbreMoisTrimestres.Name = "txtPlanFactNbreMoisTrimestres";
            this.txtPlanFactNbreMoisTrimestres.ValidatingType = typeof(System.DateTime);
            // 
            // Label10
            // 
            resources.ApplyResources(this.Label10, "Label10");
            this.Label10.BackColor = System.Drawing.SystemColors.Control;
            this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label10.Name = "Label10";
            // 
            // lblDbcPlanFactPeriodicite
            // 
            resources.ApplyResources(this.lblDbcPlanFactPeriodicite, "lblDbcPlanFactPeriodicite");
            this.lblDbcPlanFactPeriodicite.Name = "lblDbcPlanFactPeriodicite";
            // 
            // dbcPlanFactPeriodicite
            // 
            this.dbcPlanFactPeriodicite.FormattingEnabled = true;
            resources.ApplyResources(this.dbcPlanFactPeriodicite, "dbcPlanFactPeriodicite");
            this.dbcPlanFactPeriodicite.Name = "dbcPlanFactPeriodicite";
            // 
            // txtDateSignatureLettMiss
            // 
            resources.ApplyResources(this.txtDateSignatureLettMiss, "txtDateSignatureLettMiss");
            this.txtDateSignatureLettMiss.Name = "txtDateSignatureLettMiss";
            this.txtDateSignatureLettMiss.ValidatingType = typeof(System.DateTime);
            // 
            // Label6
            // 
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.Name = "Label6";
            // 
            // chkMisProductionFacturation
            // 
            resources.ApplyResources(this.chkMisProductionFacturation, "chkMisProductionFacturation");
            this.chkMisProductionFacturation.Name = "chkMisProductionFacturation";
            this.chkMisProductionFacturation.UseVisualStyleBackColor = true;
            // 
            // chkMiaVerrouLettreDeMission
            // 
            resources.ApplyResources(this.chkMiaVerrouLettreDeMission, "chkMiaVerrouLettreDeMission");
            this.chkMiaVerrouLettreDeMission.Name = "chkMiaVerrouLettreDeMission";
            this.chkMiaVerrouLettreDeMission.UseVisualStyleBackColor = true;
            // 
            // chkMiaLettreDeMission
            // 
            resources.ApplyResources(this.chkMiaLettreDeMission, "chkMiaLettreDeMission");
            this.chkMiaLettreDeMission.Name = "chkMiaLettreDeMission";
            this.chkMiaLettreDeMission.UseVisualStyleBackColor = true;
            // 
            // chkAnnexeObligationsLegales
            // 
            resources.ApplyResources(this.chkAnnexeObligationsLegales, "chkAnnexeObligationsLegales");
            this.chkAnnexeObligationsLegales.Name = "chkAnnexeObligationsLegales";
            this.chkAnnexeObligationsLegales.UseVisualStyleBackColor = true;
            // 
            // chkAnnexeActivitesTravauxMission
            // 
            resources.ApplyResources(this.chkAnnexeActivitesTravauxMission, "chkAnnexeActivitesTravauxMission");
            this.chkAnnexeActivitesTravauxMission.Name = "chkAnnexeActivitesTravauxMission";
            this.chkAnnexeActivitesTravauxMission.UseVisualStyleBackColor = true;
            // 
            // chkMisVerrouillePriberel
            // 
            resources.ApplyResources(this.chkMisVerrouillePriberel, "chkMisVerrouillePriberel");
            this.chkMisVerrouillePriberel.Name = "chkMisVerrouillePriberel";
            this.chkMisVerrouillePriberel.UseVisualStyleBackColor = true;
            // 
            // chkMisClotureePriberel
            // 
            resources.ApplyResources(this.chkMisClotureePriberel, "chkMisClotureePriberel");
            this.chkMisClotureePriberel.Name = "chkMisClotureePriberel";
            this.chkMisClotureePriberel.UseVisualStyleBackColor = true;
            // 
            // txtDatePropositionLettMiss
            // 
            resources.ApplyResources(this.txtDatePropositionLettMiss, "txtDatePropositionLettMiss");
            this.txtDatePropositionLettMiss.Name = "txtDatePropositionLettMiss";
            this.txtDatePropositionLettMiss.ValidatingType = typeof(System.DateTime);
            // 
            // chkMisVerrouilleeFacturation
            // 
            resources.ApplyResources(this.chkMisVerrouilleeFacturation, "chkMisVerrouilleeFacturation");
            this.chkMisVerrouilleeFacturation.Name = "chkMisVerrouilleeFacturation";
            this.chkMisVerrouilleeFacturation.UseVisualStyleBackColor = true;
            // 
            // chkMisTransferee
            // 
            resources.ApplyResources(this.chkMisTransferee, "chkMisTransferee");
            this.chkMisTransferee.Name = "chkMisTransferee";
            this.chkMisTransferee.UseVisualStyleBackColor = true;
            // 
            // lblDateFinBudget
            // 
            resources.ApplyResources(this.lblDateFinBudget, "lblDateFinBudget");
            this.lblDateFinBudget.Name = "lblDateFinBudget";
            // 
            // txtDateFinBudget
            // 
            resources.ApplyResources(this.txtDateFinBudget, "txtDateFinBudget");
            this.txtDateFinBudget.Name = "txtDateFinBudget";
            this.txtDateFinBudget.ValidatingType = typeof(System.DateTime);
            // 
            // lblDateDebutBudget
            // 
            resources.ApplyResources(this.lblDateDebutBudget, "lblDateDebutBudget");
            this.lblDateDebutBudget.Name = "lblDateDebutBudget";
            // 
            // txtDateDebutBudget
            // 
            resources.ApplyResources(this.txtDateDebutBudget, "txtDateDebutBudget");
            this.txtDateDebutBudget.Name = "txtDateDebutBudget";
            this.txtDateDebutBudget.ValidatingType = typeof(System.DateTime);
            // 
            // Label12
            // 
            resources.ApplyResources(this.Label12, "Label12");
            this.Label12.Name = "Label12";
            // 
            // txtDateFinMission
            // 
            this.txtDateFinMission.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDateFinMission, "txtDateFinMission");
            this.txtDateFinMission.Name = "txtDateFinMission";
            this.txtDateFinMission.ValidatingType = typeof(System.DateTime);
            // 
            // chkLettreMissionSigneeParClient
            // 
            resources.ApplyResources(this.chkLettreMissionSigneeParClient, "chkLettreMissionSigneeParClient");
            this.chkLettreMissionSigneeParClient.Name = "chkLettreMissionSigneeParClient";
            this.chkLettreMissionSigneeParClient.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.Name = "Label2";
            // 
            // chkMisClotureeFacturation
            // 
            resources.ApplyResources(this.chkMisClotureeFacturation, "chkMisClotureeFacturation");
            this.chkMisClotureeFacturation.Name = "chkMisClotureeFacturation";
            this.chkMisClotureeFacturation.UseVisualStyleBackColor = true;
            // 
            // TabPageAttribSignLettMiss
            // 
            this.TabPageAttribSignLettMiss.Controls.Add(this.Label57);
            this.TabPageAttribSignLettMiss.Controls.Add(this.chkLettreMissionSigneeParClient);
            this.TabPageAttribSignLettMiss.Controls.Add(this.Label2);
            this.TabPageAttribSignLettMiss.Controls.Add(this.txtDateSignatureLettMiss);
            this.TabPageAttribSignLettMiss.Controls.Add(this.Label6);
            this.TabPageAttribSignLettMiss.Controls.Add(this.txtDatePropositionLettMiss);
            resources.ApplyResources(this.TabPageAttribSignLettMiss, "TabPageAttribSignLettMiss");
            this.TabPageAttribSignLettMiss.Name = "TabPageAttribSignLettMiss";
            this.TabPageAttribSignLettMiss.UseVisualStyleBackColor = true;
            // 
            // Label57
            // 
            resources.ApplyResources(this.Label57, "Label57");
            this.Label57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label57.Name = "Label57";
            // 
            // Label42
            // 
            this.Label42.BackColor = System.Drawing.SystemColors.Control;
            this.Label42.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label42.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label42, "Label42");
            this.Label42.Name = "Label42";
            // 
            // chkOlgMemoPersonnel
            // 
            resources.ApplyResources(this.chkOlgMemoPersonnel, "chkOlgMemoPersonnel");
            this.chkOlgMemoPersonnel.Name = "chkOlgMemoPersonnel";
            this.chkOlgMemoPersonnel.UseVisualStyleBackColor = true;
            // 
            // TabPageAttribObligLegales
            // 
            this.TabPageAttribObligLegales.Controls.Add(this.chkOlgMemoPersonnel);
            this.TabPageAttribObligLegales.Controls.Add(this.chkOlgComptables);
            this.TabPageAttribObligLegales.Controls.Add(this.chkOlgSocialesTNS);
            this.TabPageAttribObligLegales.Controls.Add(this.chkOlgSociales);
            this.TabPageAttribObligLegales.Controls.Add(this.chkOlgFiscales);
            this.TabPageAttribObligLegales.Controls.Add(this.chkOlgJuridiques);
            resources.ApplyResources(this.TabPageAttribObligLegales, "TabPageAttribObligLegales");
            this.TabPageAttribObligLegales.Name = "TabPageAttribObligLegales";
            this.TabPageAttribObligLegales.UseVisualStyleBackColor = true;
            // 
            // chkOlgComptables
            // 
            resources.ApplyResources(this.chkOlgComptables, "chkOlgComptables");
            this.chkOlgComptables.Name = "chkOlgComptables";
            this.chkOlgComptables.UseVisualStyleBackColor = true;
            // 
            // chkOlgSocialesTNS
            // 
            resources.ApplyResources(this.chkOlgSocialesTNS, "chkOlgSocialesTNS");
            this.chkOlgSocialesTNS.Name = "chkOlgSocialesTNS";
            this.chkOlgSocialesTNS.UseVisualStyleBackColor = true;
            // 
            // chkOlgSociales
            // 
            resources.ApplyResources(this.chkOlgSociales, "chkOlgSociales");
            this.chkOlgSociales.Name = "chkOlgSociales";
            this.chkOlgSociales.UseVisualStyleBackColor = true;
            // 
            // chkOlgFiscales
            // 
            resources.ApplyResources(this.chkOlgFiscales, "chkOlgFiscales");
            this.chkOlgFiscales.Name = "chkOlgFiscales";
            this.chkOlgFiscales.UseVisualStyleBackColor = true;
            // 
            // chkOlgJuridiques
            // 
            resources.ApplyResources(this.chkOlgJuridiques, "chkOlgJuridiques");
            this.chkOlgJuridiques.Name = "chkOlgJuridiques";
            this.chkOlgJuridiques.UseVisualStyleBackColor = true;
            // 
            // Label11
            // 
            resources.ApplyResources(this.Label11, "Label11");
            this.Label11.Name = "Label11";
            // 
            // SplitContainerTreeView
            // 
            resources.ApplyResources(this.SplitContainerTreeView, "SplitContainerTreeView");
            this.SplitContainerTreeView.Name = "SplitContainerTreeView";
            // 
            // SplitContainerTreeView.Panel1
            // 
            this.SplitContainerTreeView.Panel1.Controls.Add(this.trvMissions);
            // 
            // SplitContainerTreeView.Panel2
            // 
            this.SplitContainerTreeView.Panel2.Controls.Add(this.SplitContainerAttribGrid);
            // 
            // trvMissions
            // 
            resources.ApplyResources(this.trvMissions, "trvMissions");
            this.trvMissions.Name = "trvMissions";
            // 
            // SplitContainerAttribGrid
            // 
            resources.ApplyResources(this.SplitContainerAttribGrid, "SplitContainerAttribGrid");
            this.SplitContainerAttribGrid.Name = "SplitContainerAttribGrid";
            // 
            // SplitContainerAttribGrid.Panel1
            // 
            this.SplitContainerAttribGrid.Panel1.Controls.Add(this.TabControlAttribEntDossMiss);
            // 
            // SplitContainerAttribGrid.Panel2
            // 
            this.SplitContainerAttribGrid.Panel2.Controls.Add(this.TabControlGrids);
            // 
            // TabControlAttribEntDossMiss
            // 
            this.TabControlAttribEntDossMiss.Controls.Add(this.TabPageAttribEntite);
            this.TabControlAttribEntDossMiss.Controls.Add(this.TabPageAttribDetailLettMiss);
            this.TabControlAttribEntDossMiss.Controls.Add(this.TabPageAttribSignLettMiss);
            this.TabControlAttribEntDossMiss.Controls.Add(this.TabPageAttribPrepaFactBudget);
            this.TabControlAttribEntDossMiss.Controls.Add(this.TabPageAttribObligLegales);
            this.TabControlAttribEntDossMiss.Controls.Add(this.TabPageAttribDossier);
            this.TabControlAttribEntDossMiss.Controls.Add(this.TabPageAttribReglement);
            this.TabControlAttribEntDossMiss.Controls.Add(this.TabPageAttribEcheancier);
            this.TabControlAttribEntDossMiss.Controls.Add(this.tabPageAttribLibelles);
            this.TabControlAttribEntDossMiss.Controls.Add(this.tabPageAttribInfoClientI);
            this.TabControlAttribEntDossMiss.Controls.Add(this.tabPageAttribInfoClientII);
            this.TabControlAttribEntDossMiss.Controls.Add(this.tabPageAttribOptionsPreparation);
            this.TabControlAttribEntDossMiss.Controls.Add(this.TabPageAttribValorisation);
            resources.ApplyResources(this.TabControlAttribEntDossMiss, "TabControlAttribEntDossMiss");
            this.TabControlAttribEntDossMiss.Name = "TabControlAttribEntDossMiss";
            this.TabControlAttribEntDossMiss.SelectedIndex = 0;
            // 
            // TabPageAttribEntite
            // 
            this.TabPageAttribEntite.Controls.Add(this.txtEntiteRaisonSociale);
            this.TabPageAttribEntite.Controls.Add(this.Label17);
            this.TabPageAttribEntite.Controls.Add(this.txtEntiteNomDossier);
            this.TabPageAttribEntite.Controls.Add(this.Label16);
            resources.ApplyResources(this.TabPageAttribEntite, "TabPageAttribEntite");
            this.TabPageAttribEntite.Name = "TabPageAttribEntite";
            this.TabPageAttribEntite.UseVisualStyleBackColor = true;
            // 
            // txtEntiteRaisonSociale
            // 
            resources.ApplyResources(this.txtEntiteRaisonSociale, "txtEntiteRaisonSociale");
            this.txtEntiteRaisonSociale.Name = "txtEntiteRaisonSociale";
            this.txtEntiteRaisonSociale.ReadOnly = true;
            // 
            // Label17
            // 
            resources.ApplyResources(this.Label17, "Label17");
            this.Label17.Name = "Label17";
            // 
            // txtEntiteNomDossier
            // 
            resources.ApplyResources(this.txtEntiteNomDossier, "txtEntiteNomDossier");
            this.txtEntiteNomDossier.Name = "txtEntiteNomDossier";
            this.txtEntiteNomDossier.ReadOnly = true;
            // 
            // Label16
            // 
            resources.ApplyResources(this.Label16, "Label16");
            this.Label16.Name = "Label16";
            // 
            // TabPageAttribDetailLettMiss
            // 
            this.TabPageAttribDetailLettMiss.Controls.Add(this.chkMisProductionFacturation);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.chkMiaVerrouLettreDeMission);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.chkMiaLettreDeMission);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.chkAnnexeObligationsLegales);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.chkAnnexeActivitesTravauxMission);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.chkMisVerrouillePriberel);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.chkMisClotureePriberel);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.chkMisVerrouilleeFacturation);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.chkMisClotureeFacturation);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.chkMisTransferee);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.lblDateFinBudget);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.txtDateFinBudget);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.lblDateDebutBudget);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.txtDateDebutBudget);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.Label12);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.txtDateFinMission);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.Label11);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.txtDateDebutMission);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.txtCodeMillesime);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.Label8);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.txtLibelleCodeMission);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.Label7);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.txtGroupeFacturation);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.Label3);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.txtNomDossierMission);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.Label4);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.txtEntiteFacturation);
            this.TabPageAttribDetailLettMiss.Controls.Add(this.Label5);
            resources.ApplyResources(this.TabPageAttribDetailLettMiss, "TabPageAttribDetailLettMiss");
            this.TabPageAttribDetailLettMiss.Name = "TabPageAttribDetailLettMiss";
            this.TabPageAttribDetailLettMiss.UseVisualStyleBackColor = true;
            // 
            // txtDateDebutMission
            // 
            this.txtDateDebutMission.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDateDebutMission, "txtDateDebutMission");
            this.txtDateDebutMission.Name = "txtDateDebutMission";
            this.txtDateDebutMission.ValidatingType = typeof(System.DateTime);
            // 
            // txtCodeMillesime
            // 
            resources.ApplyResources(this.txtCodeMillesime, "txtCodeMillesime");
            this.txtCodeMillesime.Name = "txtCodeMillesime";
            this.txtCodeMillesime.ReadOnly = true;
            // 
            // Label8
            // 
            resources.ApplyResources(this.Label8, "Label8");
            this.Label8.Name = "Label8";
            // 
            // txtLibelleCodeMission
            // 
            resources.ApplyResources(this.txtLibelleCodeMission, "txtLibelleCodeMission");
            this.txtLibelleCodeMission.Name = "txtLibelleCodeMission";
            this.txtLibelleCodeMission.ReadOnly = true;
            // 
            // Label7
            // 
            resources.ApplyResources(this.Label7, "Label7");
            this.Label7.Name = "Label7";
            // 
            // txtGroupeFacturation
            // 
            resources.ApplyResources(this.txtGroupeFacturation, "txtGroupeFacturation");
            this.txtGroupeFacturation.Name = "txtGroupeFacturation";
            this.txtGroupeFacturation.ReadOnly = true;
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // txtNomDossierMission
            // 
            resources.ApplyResources(this.txtNomDossierMission, "txtNomDossierMission");
            this.txtNomDossierMission.Name = "txtNomDossierMission";
            this.txtNomDossierMission.ReadOnly = true;
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // txtEntiteFacturation
            // 
            resources.ApplyResources(this.txtEntiteFacturation, "txtEntiteFacturation");
            this.txtEntiteFacturation.Name = "txtEntiteFacturation";
            this.txtEntiteFacturation.ReadOnly = true;
            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            // 
            // TabPageAttribDossier
            // 
            this.TabPageAttribDossier.Controls.Add(this.chkDossierProspectDossier);
            this.TabPageAttribDossier.Controls.Add(this.chkDossierArchiveDossier);
            this.TabPageAttribDossier.Controls.Add(this.txtRespDossierDossier);
            this.TabPageAttribDossier.Controls.Add(this.Label24);
            this.TabPageAttribDossier.Controls.Add(this.txtExpComptSignDossier);
            this.TabPageAttribDossier.Controls.Add(this.Label23);
            this.TabPageAttribDossier.Controls.Add(this.txtGroupeDossierDossier);
            this.TabPageAttribDossier.Controls.Add(this.Label22);
            this.TabPageAttribDossier.Controls.Add(this.txtEmailDossier);
            this.TabPageAttribDossier.Controls.Add(this.Label21);
            this.TabPageAttribDossier.Controls.Add(this.txtFaxDossier);
            this.TabPageAttribDossier.Controls.Add(this.Label20);
            this.TabPageAttribDossier.Controls.Add(this.grpAdresseDossier);
            this.TabPageAttribDossier.Controls.Add(this.txtTelephoneDossier);
            this.TabPageAttribDossier.Controls.Add(this.Label30);
            this.TabPageAttribDossier.Controls.Add(this.txtRaisonSocialeDossier);
            this.TabPageAttribDossier.Controls.Add(this.Label31);
            this.TabPageAttribDossier.Controls.Add(this.txtNomDossierDossier);
            this.TabPageAttribDossier.Controls.Add(this.Label32);
            resources.ApplyResources(this.TabPageAttribDossier, "TabPageAttribDossier");
            this.TabPageAttribDossier.Name = "TabPageAttribDossier";
            this.TabPageAttribDossier.UseVisualStyleBackColor = true;
            // 
            // chkDossierProspectDossier
            // 
            resources.ApplyResources(this.chkDossierProspectDossier, "chkDossierProspectDossier");
            this.chkDossierProspectDossier.Name = "chkDossierProspectDossier";
            this.chkDossierProspectDossier.UseVisualStyleBackColor = true;
            // 
            // chkDossierArchiveDossier
            // 
            resources.ApplyResources(this.chkDossierArchiveDossier, "chkDossierArchiveDossier");
            this.chkDossierArchiveDossier.Name = "chkDossierArchiveDossier";
            this.chkDossierArchiveDossier.UseVisualStyleBackColor = true;
            // 
            // txtRespDossierDossier
            // 
            this.txtRespDossierDossier.AcceptsReturn = true;
            this.txtRespDossierDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtRespDossierDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtRespDossierDossier, "txtRespDossierDossier");
            this.txtRespDossierDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRespDossierDossier.Name = "txtRespDossierDossier";
            this.txtRespDossierDossier.ReadOnly = true;
            // 
            // Label24
            // 
            resources.ApplyResources(this.Label24, "Label24");
            this.Label24.BackColor = System.Drawing.SystemColors.Control;
            this.Label24.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label24.Name = "Label24";
            // 
            // txtExpComptSignDossier
            // 
            this.txtExpComptSignDossier.AcceptsReturn = true;
            this.txtExpComptSignDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtExpComptSignDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtExpComptSignDossier, "txtExpComptSignDossier");
            this.txtExpComptSignDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExpComptSignDossier.Name = "txtExpComptSignDossier";
            this.txtExpComptSignDossier.ReadOnly = true;
            // 
            // Label23
            // 
            resources.ApplyResources(this.Label23, "Label23");
            this.Label23.BackColor = System.Drawing.SystemColors.Control;
            this.Label23.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label23.Name = "Label23";
            // 
            // txtGroupeDossierDossier
            // 
            this.txtGroupeDossierDossier.AcceptsReturn = true;
            this.txtGroupeDossierDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtGroupeDossierDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtGroupeDossierDossier, "txtGroupeDossierDossier");
            this.txtGroupeDossierDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtGroupeDossierDossier.Name = "txtGroupeDossierDossier";
            this.txtGroupeDossierDossier.ReadOnly = true;
            // 
            // Label22
            // 
            resources.ApplyResources(this.Label22, "Label22");
            this.Label22.BackColor = System.Drawing.SystemColors.Control;
            this.Label22.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label22.Name = "Label22";
            // 
            // txtEmailDossier
            // 
            this.txtEmailDossier.AcceptsReturn = true;
            this.txtEmailDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtEmailDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtEmailDossier, "txtEmailDossier");
            this.txtEmailDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtEmailDossier.Name = "txtEmailDossier";
            this.txtEmailDossier.ReadOnly = true;
            // 
            // Label21
            // 
            resources.ApplyResources(this.Label21, "Label21");
            this.Label21.BackColor = System.Drawing.SystemColors.Control;
            this.Label21.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label21.Name = "Label21";
            // 
            // txtFaxDossier
            // 
            this.txtFaxDossier.AcceptsReturn = true;
            this.txtFaxDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtFaxDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtFaxDossier, "txtFaxDossier");
            this.txtFaxDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFaxDossier.Name = "txtFaxDossier";
            this.txtFaxDossier.ReadOnly = true;
            // 
            // Label20
            // 
            resources.ApplyResources(this.Label20, "Label20");
            this.Label20.BackColor = System.Drawing.SystemColors.Control;
            this.Label20.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label20.Name = "Label20";
            // 
            // grpAdresseDossier
            // 
            this.grpAdresseDossier.Controls.Add(this.Label25);
            this.grpAdresseDossier.Controls.Add(this.txtCodePostalDossier);
            this.grpAdresseDossier.Controls.Add(this.txtAdresse1Dossier);
            this.grpAdresseDossier.Controls.Add(this.txtVilleDossier);
            this.grpAdresseDossier.Controls.Add(this.Label26);
            this.grpAdresseDossier.Controls.Add(this.Label27);
            this.grpAdresseDossier.Controls.Add(this.Label28);
            this.grpAdresseDossier.Controls.Add(this.txtAdresse3Dossier);
            this.grpAdresseDossier.Controls.Add(this.txtAdresse2Dossier);
            this.grpAdresseDossier.Controls.Add(this.Label29);
            resources.ApplyResources(this.grpAdresseDossier, "grpAdresseDossier");
            this.grpAdresseDossier.Name = "grpAdresseDossier";
            this.grpAdresseDossier.TabStop = false;
            // 
            // Label25
            // 
            resources.ApplyResources(this.Label25, "Label25");
            this.Label25.BackColor = System.Drawing.SystemColors.Control;
            this.Label25.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label25.Name = "Label25";
            // 
            // txtCodePostalDossier
            // 
            this.txtCodePostalDossier.AcceptsReturn = true;
            this.txtCodePostalDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodePostalDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtCodePostalDossier, "txtCodePostalDossier");
            this.txtCodePostalDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodePostalDossier.Name = "txtCodePostalDossier";
            this.txtCodePostalDossier.ReadOnly = true;
            // 
            // txtAdresse1Dossier
            // 
            this.txtAdresse1Dossier.AcceptsReturn = true;
            this.txtAdresse1Dossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdresse1Dossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtAdresse1Dossier, "txtAdresse1Dossier");
            this.txtAdresse1Dossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdresse1Dossier.Name = "txtAdresse1Dossier";
            this.txtAdresse1Dossier.ReadOnly = true;
            // 
            // txtVilleDossier
            // 
            this.txtVilleDossier.AcceptsReturn = true;
            this.txtVilleDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtVilleDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtVilleDossier, "txtVilleDossier");
            this.txtVilleDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVilleDossier.Name = "txtVilleDossier";
            this.txtVilleDossier.ReadOnly = true;
            // 
            // Label26
            // 
            resources.ApplyResources(this.Label26, "Label26");
            this.Label26.BackColor = System.Drawing.SystemColors.Control;
            this.Label26.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label26.Name = "Label26";
            // 
            // Label27
            // 
            resources.ApplyResources(this.Label27, "Label27");
            this.Label27.BackColor = System.Drawing.SystemColors.Control;
            this.Label27.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label27.Name = "Label27";
            // 
            // Label28
            // 
            resources.ApplyResources(this.Label28, "Label28");
            this.Label28.BackColor = System.Drawing.SystemColors.Control;
            this.Label28.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label28.Name = "Label28";
            // 
            // txtAdresse3Dossier
            // 
            this.txtAdresse3Dossier.AcceptsReturn = true;
            this.txtAdresse3Dossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdresse3Dossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtAdresse3Dossier, "txtAdresse3Dossier");
            this.txtAdresse3Dossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdresse3Dossier.Name = "txtAdresse3Dossier";
            this.txtAdresse3Dossier.ReadOnly = true;
            // 
            // txtAdresse2Dossier
            // 
            this.txtAdresse2Dossier.AcceptsReturn = true;
            this.txtAdresse2Dossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdresse2Dossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtAdresse2Dossier, "txtAdresse2Dossier");
            this.txtAdresse2Dossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdresse2Dossier.Name = "txtAdresse2Dossier";
            this.txtAdresse2Dossier.ReadOnly = true;
            // 
            // Label29
            // 
            resources.ApplyResources(this.Label29, "Label29");
            this.Label29.BackColor = System.Drawing.SystemColors.Control;
            this.Label29.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label29.Name = "Label29";
            // 
            // txtTelephoneDossier
            // 
            this.txtTelephoneDossier.AcceptsReturn = true;
            this.txtTelephoneDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtTelephoneDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtTelephoneDossier, "txtTelephoneDossier");
            this.txtTelephoneDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTelephoneDossier.Name = "txtTelephoneDossier";
            this.txtTelephoneDossier.ReadOnly = true;
            // 
            // Label30
            // 
            resources.ApplyResources(this.Label30, "Label30");
            this.Label30.BackColor = System.Drawing.SystemColors.Control;
            this.Label30.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label30.Name = "Label30";
            // 
            // txtRaisonSocialeDossier
            // 
            this.txtRaisonSocialeDossier.AcceptsReturn = true;
            this.txtRaisonSocialeDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtRaisonSocialeDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtRaisonSocialeDossier, "txtRaisonSocialeDossier");
            this.txtRaisonSocialeDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRaisonSocialeDossier.Name = "txtRaisonSocialeDossier";
            this.txtRaisonSocialeDossier.ReadOnly = true;
            // 
            // Label31
            // 
            resources.ApplyResources(this.Label31, "Label31");
            this.Label31.BackColor = System.Drawing.SystemColors.Control;
            this.Label31.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label31.Name = "Label31";
            // 
            // txtNomDossierDossier
            // 
            this.txtNomDossierDossier.AcceptsReturn = true;
            this.txtNomDossierDossier.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomDossierDossier.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtNomDossierDossier, "txtNomDossierDossier");
            this.txtNomDossierDossier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomDossierDossier.Name = "txtNomDossierDossier";
            this.txtNomDossierDossier.ReadOnly = true;
            // 
            // Label32
            // 
            resources.ApplyResources(this.Label32, "Label32");
            this.Label32.BackColor = System.Drawing.SystemColors.Control;
            this.Label32.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label32.Name = "Label32";
            // 
            // TabPageAttribReglement
            // 
            this.TabPageAttribReglement.Controls.Add(this.Label40);
            this.TabPageAttribReglement.Controls.Add(this.dbcInformationsBancairesMission);
            this.TabPageAttribReglement.Controls.Add(this.panelJourFactModeDelaiReglt);
            this.TabPageAttribReglement.Controls.Add(this.PanelDateReglement);
            resources.ApplyResources(this.TabPageAttribReglement, "TabPageAttribReglement");
            this.TabPageAttribReglement.Name = "TabPageAttribReglement";
            this.TabPageAttribReglement.UseVisualStyleBackColor = true;
            // 
            // Label40
            // 
            resources.ApplyResources(this.Label40, "Label40");
            this.Label40.Name = "Label40";
            // 
            // dbcInformationsBancairesMission
            // 
            this.dbcInformationsBancairesMission.FormattingEnabled = true;
            resources.ApplyResources(this.dbcInformationsBancairesMission, "dbcInformationsBancairesMission");
            this.dbcInformationsBancairesMission.Name = "dbcInformationsBancairesMission";
            // 
            // panelJourFactModeDelaiReglt
            // 
            this.panelJourFactModeDelaiReglt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelJourFactModeDelaiReglt.Controls.Add(this.dbcDelaiReglement);
            this.panelJourFactModeDelaiReglt.Controls.Add(this.Label33);
            this.panelJourFactModeDelaiReglt.Controls.Add(this.txtJourFacturation);
            this.panelJourFactModeDelaiReglt.Controls.Add(this.Label34);
            this.panelJourFactModeDelaiReglt.Controls.Add(this.dbcModeReglement);
            this.panelJourFactModeDelaiReglt.Controls.Add(this.Label35);
            resources.ApplyResources(this.panelJourFactModeDelaiReglt, "panelJourFactModeDelaiReglt");
            this.panelJourFactModeDelaiReglt.Name = "panelJourFactModeDelaiReglt";
            // 
            // dbcDelaiReglement
            // 
            this.dbcDelaiReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcDelaiReglement.FormattingEnabled = true;
            resources.ApplyResources(this.dbcDelaiReglement, "dbcDelaiReglement");
            this.dbcDelaiReglement.Name = "dbcDelaiReglement";
            // 
            // Label33
            // 
            this.Label33.BackColor = System.Drawing.SystemColors.Control;
            this.Label33.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label33.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label33, "Label33");
            this.Label33.Name = "Label33";
            // 
            // txtJourFacturation
            // 
            resources.ApplyResources(this.txtJourFacturation, "txtJourFacturation");
            this.txtJourFacturation.Name = "txtJourFacturation";
            // 
            // Label34
            // 
            this.Label34.BackColor = System.Drawing.SystemColors.Control;
            this.Label34.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label34.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label34, "Label34");
            this.Label34.Name = "Label34";
            // 
            // dbcModeReglement
            // 
            this.dbcModeReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcModeReglement.FormattingEnabled = true;
            resources.ApplyResources(this.dbcModeReglement, "dbcModeReglement");
            this.dbcModeReglement.Name = "dbcModeReglement";
            // 
            // Label35
            // 
            this.Label35.BackColor = System.Drawing.SystemColors.Control;
            this.Label35.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label35.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label35, "Label35");
            this.Label35.Name = "Label35";
            // 
            // PanelDateReglement
            // 
            this.PanelDateReglement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelDateReglement.Controls.Add(this.txtJourDateReglement);
            this.PanelDateReglement.Controls.Add(this.Label36);
            this.PanelDateReglement.Controls.Add(this.grpImpressionFactures);
            resources.ApplyResources(this.PanelDateReglement, "PanelDateReglement");
            this.PanelDateReglement.Name = "PanelDateReglement";
            // 
            // txtJourDateReglement
            // 
            resources.ApplyResources(this.txtJourDateReglement, "txtJourDateReglement");
            this.txtJourDateReglement.Name = "txtJourDateReglement";
            // 
            // Label36
            // 
            this.Label36.BackColor = System.Drawing.SystemColors.Control;
            this.Label36.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label36.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label36, "Label36");
            this.Label36.Name = "Label36";
            // 
            // grpImpressionFactures
            // 
            this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant20);
            this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant10);
            this.grpImpressionFactures.Controls.Add(this.optDateRgltIndefini);
            this.grpImpressionFactures.Controls.Add(this.optDateRgltDateDeFacture);
            this.grpImpressionFactures.Controls.Add(this.optDateRgltDeCeMois);
            this.grpImpressionFactures.Controls.Add(this.optDateRgltMoisSuivant);
            this.grpImpressionFactures.Controls.Add(this.optDateRgltFinDeMois);
            resources.ApplyResources(this.grpImpressionFactures, "grpImpressionFactures");
            this.grpImpressionFactures.Name = "grpImpressionFactures";
            this.grpImpressionFactures.TabStop = false;
            // 
            // optDateRgltMoisSuivant20
            // 
            resources.ApplyResources(this.optDateRgltMoisSuivant20, "optDateRgltMoisSuivant20");
            this.optDateRgltMoisSuivant20.Name = "optDateRgltMoisSuivant20";
            this.optDateRgltMoisSuivant20.UseVisualStyleBackColor = true;
            // 
            // optDateRgltMoisSuivant10
            // 
            resources.ApplyResources(this.optDateRgltMoisSuivant10, "optDateRgltMoisSuivant10");
            this.optDateRgltMoisSuivant10.Name = "optDateRgltMoisSuivant10";
            this.optDateRgltMoisSuivant10.UseVisualStyleBackColor = true;
            // 
            // optDateRgltIndefini
            // 
            resources.ApplyResources(this.optDateRgltIndefini, "optDateRgltIndefini");
            this.optDateRgltIndefini.Checked = true;
            this.optDateRgltIndefini.Name = "optDateRgltIndefini";
            this.optDateRgltIndefini.TabStop = true;
            this.optDateRgltIndefini.UseVisualStyleBackColor = true;
            // 
            // optDateRgltDateDeFacture
            // 
            resources.ApplyResources(this.optDateRgltDateDeFacture, "optDateRgltDateDeFacture");
            this.optDateRgltDateDeFacture.Name = "optDateRgltDateDeFacture";
            this.optDateRgltDateDeFacture.UseVisualStyleBackColor = true;
            // 
            // optDateRgltDeCeMois
            // 
            resources.ApplyResources(this.optDateRgltDeCeMois, "optDateRgltDeCeMois");
            this.optDateRgltDeCeMois.Name = "optDateRgltDeCeMois";
            this.optDateRgltDeCeMois.UseVisualStyleBackColor = true;
            // 
            // optDateRgltMoisSuivant
            // 
            resources.ApplyResources(this.optDateRgltMoisSuivant, "optDateRgltMoisSuivant");
            this.optDateRgltMoisSuivant.Name = "optDateRgltMoisSuivant";
            this.optDateRgltMoisSuivant.UseVisualStyleBackColor = true;
            // 
            // optDateRgltFinDeMois
            // 
            resources.ApplyResources(this.optDateRgltFinDeMois, "optDateRgltFinDeMois");
            this.optDateRgltFinDeMois.Name = "optDateRgltFinDeMois";
            this.optDateRgltFinDeMois.UseVisualStyleBackColor = true;
            // 
            // TabPageAttribEcheancier
            // 
            this.TabPageAttribEcheancier.Controls.Add(this.PanelEcheancier);
            resources.ApplyResources(this.TabPageAttribEcheancier, "TabPageAttribEcheancier");
            this.TabPageAttribEcheancier.Name = "TabPageAttribEcheancier";
            this.TabPageAttribEcheancier.UseVisualStyleBackColor = true;
            // 
            // PanelEcheancier
            // 
            this.PanelEcheancier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelEcheancier.Controls.Add(this.txtNombreEcheances);
            this.PanelEcheancier.Controls.Add(this.Label37);
            this.PanelEcheancier.Controls.Add(this.txtSemainesJoursIntervalle);
            this.PanelEcheancier.Controls.Add(this.Label38);
            this.PanelEcheancier.Controls.Add(this.dbcTypeEcheance);
            this.PanelEcheancier.Controls.Add(this.Label39);
            resources.ApplyResources(this.PanelEcheancier, "PanelEcheancier");
            this.PanelEcheancier.Name = "PanelEcheancier";
            // 
            // txtNombreEcheances
            // 
            resources.ApplyResources(this.txtNombreEcheances, "txtNombreEcheances");
            this.txtNombreEcheances.Name = "txtNombreEcheances";
            // 
            // Label37
            // 
            this.Label37.BackColor = System.Drawing.SystemColors.Control;
            this.Label37.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label37.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label37, "Label37");
            this.Label37.Name = "Label37";
            // 
            // txtSemainesJoursIntervalle
            // 
            resources.ApplyResources(this.txtSemainesJoursIntervalle, "txtSemainesJoursIntervalle");
            this.txtSemainesJoursIntervalle.Name = "txtSemainesJoursIntervalle";
            // 
            // Label38
            // 
            this.Label38.BackColor = System.Drawing.SystemColors.Control;
            this.Label38.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label38.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label38, "Label38");
            this.Label38.Name = "Label38";
            // 
            // dbcTypeEcheance
            // 
            this.dbcTypeEcheance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dbcTypeEcheance.FormattingEnabled = true;
            resources.ApplyResources(this.dbcTypeEcheance, "dbcTypeEcheance");
            this.dbcTypeEcheance.Name = "dbcTypeEcheance";
            // 
            // Label39
            // 
            this.Label39.BackColor = System.Drawing.SystemColors.Control;
            this.Label39.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label39.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label39, "Label39");
            this.Label39.Name = "Label39";
            // 
            // tabPageAttribLibelles
            // 
            this.tabPageAttribLibelles.Controls.Add(this.cmdChoixPiedFactureMission);
            this.tabPageAttribLibelles.Controls.Add(this.cmdChoixLibelleFactureMission);
            this.tabPageAttribLibelles.Controls.Add(this.cmdChoixTitreFactureMission);
            this.tabPageAttribLibelles.Controls.Add(this.cmdChoixCommentaireFactureMission);
            this.tabPageAttribLibelles.Controls.Add(this.txtPiedFactureMission);
            this.tabPageAttribLibelles.Controls.Add(this.Label1);
            this.tabPageAttribLibelles.Controls.Add(this.txtLibelleFactureMission);
            this.tabPageAttribLibelles.Controls.Add(this.Label41);
            this.tabPageAttribLibelles.Controls.Add(this.txtTitreFactureMission);
            this.tabPageAttribLibelles.Controls.Add(this.Label42);
            this.tabPageAttribLibelles.Controls.Add(this.txtCommentaireFactureMission);
            this.tabPageAttribLibelles.Controls.Add(this.Label43);
            resources.ApplyResources(this.tabPageAttribLibelles, "tabPageAttribLibelles");
            this.tabPageAttribLibelles.Name = "tabPageAttribLibelles";
            this.tabPageAttribLibelles.UseVisualStyleBackColor = true;
            // 
            // cmdChoixPiedFactureMission
            // 
            this.cmdChoixPiedFactureMission.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixPiedFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixPiedFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.cmdChoixPiedFactureMission, "cmdChoixPiedFactureMission");
            this.cmdChoixPiedFactureMission.Name = "cmdChoixPiedFactureMission";
            this.cmdChoixPiedFactureMission.UseVisualStyleBackColor = false;
            // 
            // cmdChoixLibelleFactureMission
            // 
            this.cmdChoixLibelleFactureMission.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixLibelleFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixLibelleFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.cmdChoixLibelleFactureMission, "cmdChoixLibelleFactureMission");
            this.cmdChoixLibelleFactureMission.Name = "cmdChoixLibelleFactureMission";
            this.cmdChoixLibelleFactureMission.UseVisualStyleBackColor = false;
            // 
            // cmdChoixTitreFactureMission
            // 
            this.cmdChoixTitreFactureMission.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixTitreFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixTitreFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.cmdChoixTitreFactureMission, "cmdChoixTitreFactureMission");
            this.cmdChoixTitreFactureMission.Name = "cmdChoixTitreFactureMission";
            this.cmdChoixTitreFactureMission.UseVisualStyleBackColor = false;
            // 
            // cmdChoixCommentaireFactureMission
            // 
            this.cmdChoixCommentaireFactureMission.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChoixCommentaireFactureMission.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChoixCommentaireFactureMission.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.cmdChoixCommentaireFactureMission, "cmdChoixCommentaireFactureMission");
            this.cmdChoixCommentaireFactureMission.Name = "cmdChoixCommentaireFactureMission";
            this.cmdChoixCommentaireFactureMission.UseVisualStyleBackColor = false;
            // 
            // txtPiedFactureMission
            // 
            this.txtPiedFactureMission.AcceptsReturn = true;
            this.txtPiedFactureMission.BackColor = System.Drawing.SystemColors.Window;
            this.txtPiedFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPiedFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtPiedFactureMission, "txtPiedFactureMission");
            this.txtPiedFactureMission.Name = "txtPiedFactureMission";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // txtLibelleFactureMission
            // 
            this.txtLibelleFactureMission.AcceptsReturn = true;
            this.txtLibelleFactureMission.BackColor = System.Drawing.SystemColors.Window;
            this.txtLibelleFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLibelleFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtLibelleFactureMission, "txtLibelleFactureMission");
            this.txtLibelleFactureMission.Name = "txtLibelleFactureMission";
            // 
            // Label41
            // 
            this.Label41.BackColor = System.Drawing.SystemColors.Control;
            this.Label41.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label41.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Label41, "Label41");
            this.Label41.Name = "Label41";
            // 
            // txtTitreFactureMission
            // 
            this.txtTitreFactureMission.AcceptsReturn = true;
            this.txtTitreFactureMission.BackColor = System.Drawing.SystemColors.Window;
            this.txtTitreFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTitreFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtTitreFactureMission, "txtTitreFactureMission");
            this.txtTitreFactureMission.Name = "txtTitreFactureMission";
            // 
            // mnuAfficherLstFactBeforeLstMissToolStripMenuItem
            // 
            this.mnuAfficherLstFactBeforeLstMissToolStripMenuItem.CheckOnClick = true;
            this.mnuAfficherLstFactBeforeLstMissToolStripMenuItem.Name = "mnuAfficherLstFactBeforeLstMissToolStripMenuItem";
            resources.ApplyResources(this.mnuAfficherLstFactBeforeLstMissToolStripMenuItem, "mnuAfficherLstFactBeforeLstMissToolStripMenuItem");
            // 
            // mnuChoixDesCouleursToolStripMenuItem
            // 
            this.mnuChoixDesCouleursToolStripMenuItem.Name = "mnuChoixDesCouleursToolStripMenuItem";
            resources.ApplyResources(this.mnuChoixDesCouleursToolStripMenuItem, "mnuChoixDesCouleursToolStripMenuItem");
            // 
            // ParamètresToolStripMenuItem
            // 
            this.ParamètresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuChoixDesCouleursToolStripMenuItem,
            this.mnuAfficherLstFactBeforeLstMissToolStripMenuItem});
            this.ParamètresToolStripMenuItem.Name = "ParamètresToolStripMenuItem";
            resources.ApplyResources(this.ParamètresToolStripMenuItem, "ParamètresToolStripMenuItem");
            // 
            // mnuOuvrirBudgetsDesTempsToolStripMenuItem
            // 
            this.mnuOuvrirBudgetsDesTempsToolStripMenuItem.Name = "mnuOuvrirBudgetsDesTempsToolStripMenuItem";
            resources.ApplyResources(this.mnuOuvrirBudgetsDesTempsToolStripMenuItem, "mnuOuvrirBudgetsDesTempsToolStripMenuItem");
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            resources.ApplyResources(this.ToolStripSeparator1, "ToolStripSeparator1");
            // 
            // mnuEtatsAccessFacturationToolStripMenuItem
            // 
            this.mnuEtatsAccessFacturationToolStripMenuItem.Name = "mnuEtatsAccessFacturationToolStripMenuItem";
            resources.ApplyResources(this.mnuEtatsAccessFacturationToolStripMenuItem, "mnuEtatsAccessFacturationToolStripMenuItem");
            // 
            // mnuEtatsLettreMissionToolStripMenuItem
            // 
            this.mnuEtatsLettreMissionToolStripMenuItem.Name = "mnuEtatsLettreMissionToolStripMenuItem";
            resources.ApplyResources(this.mnuEtatsLettreMissionToolStripMenuItem, "mnuEtatsLettreMissionToolStripMenuItem");
            // 
            // PanelTreeViewAndDbComboDoss
            // 
            this.PanelTreeViewAndDbComboDoss.Controls.Add(this.SplitContainerTreeView);
            this.PanelTreeViewAndDbComboDoss.Controls.Add(this.panelChoixDossier);
            resources.ApplyResources(this.PanelTreeViewAndDbComboDoss, "PanelTreeViewAndDbComboDoss");
            this.PanelTreeViewAndDbComboDoss.Name = "PanelTreeViewAndDbComboDoss";
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            resources.ApplyResources(this.ToolStripSeparator2, "ToolStripSeparator2");
            // 
            // mnuPlanDeChargeCollaborateurToolStripMenuItem
            // 
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem.Name = "mnuPlanDeChargeCollaborateurToolStripMenuItem";
            resources.ApplyResources(this.mnuPlanDeChargeCollaborateurToolStripMenuItem, "mnuPlanDeChargeCollaborateurToolStripMenuItem");
            // 
            // mnuModelesMissionToolStripMenuItem1
            // 
            this.mnuModelesMissionToolStripMenuItem1.Name = "mnuModelesMissionToolStripMenuItem1";
            resources.ApplyResources(this.mnuModelesMissionToolStripMenuItem1, "mnuModelesMissionToolStripMenuItem1");
            // 
            // mnuAffecterReporterCloturerLesActivitesToolStripMenuItem
            // 
            this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem.Name = "mnuAffecterReporterCloturerLesActivitesToolStripMenuItem";
            resources.ApplyResources(this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem, "mnuAffecterReporterCloturerLesActivitesToolStripMenuItem");
            // 
            // mnuPeriodicitePriberelToolStripMenuItem
            // 
            this.mnuPeriodicitePriberelToolStripMenuItem.Name = "mnuPeriodicitePriberelToolStripMenuItem";
            resources.ApplyResources(this.mnuPeriodicitePriberelToolStripMenuItem, "mnuPeriodicitePriberelToolStripMenuItem");
            // 
            // TraitementsToolStripMenuItem
            // 
            this.TraitementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPeriodicitePriberelToolStripMenuItem,
            this.mnuAffecterReporterCloturerLesActivitesToolStripMenuItem,
            this.mnuModelesMissionToolStripMenuItem1,
            this.mnuPlanDeChargeCollaborateurToolStripMenuItem,
            this.mnuImprimerListeFacturesToolStripMenuItem,
            this.ToolStripSeparator2,
            this.mnuEtatsLettreMissionToolStripMenuItem,
            this.mnuEtatsAccessFacturationToolStripMenuItem,
            this.ToolStripSeparator1,
            this.mnuOuvrirBudgetsDesTempsToolStripMenuItem});
            this.TraitementsToolStripMenuItem.Name = "TraitementsToolStripMenuItem";
            resources.ApplyResources(this.TraitementsToolStripMenuItem, "TraitementsToolStripMenuItem");
            // 
            // mnuImprimerListeFacturesToolStripMenuItem
            // 
            this.mnuImprimerListeFacturesToolStripMenuItem.Name = "mnuImprimerListeFacturesToolStripMenuItem";
            resources.ApplyResources(this.mnuImprimerListeFacturesToolStripMenuItem, "mnuImprimerListeFacturesToolStripMenuItem");
            // 
            // mnuFermerToolStripMenuItem
            // 
            this.mnuFermerToolStripMenuItem.Name = "mnuFermerToolStripMenuItem";
            resources.ApplyResources(this.mnuFermerToolStripMenuItem, "mnuFermerToolStripMenuItem");
            // 
            // FichierToolStripMenuItem
            // 
            this.FichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFermerToolStripMenuItem});
            this.FichierToolStripMenuItem.Name = "FichierToolStripMenuItem";
            resources.ApplyResources(this.FichierToolStripMenuItem, "FichierToolStripMenuItem");
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FichierToolStripMenuItem,
            this.TraitementsToolStripMenuItem,
            this.ParamètresToolStripMenuItem});
            resources.ApplyResources(this.MenuStrip1, "MenuStrip1");
            this.MenuStrip1.Name = "MenuStrip1";
            // 
            // FrmPriberelLettMiss01
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelTreeViewAndDbComboDoss);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "FrmPriberelLettMiss01";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            DisposerFrm(); // the layout of the .resx, which is not in the first commit
            this.TabControlGrids.ResumeLayout(false);
            this.TabPageGridActDet.ResumeLayout(false);
            this.panelButtonDatasActDet.ResumeLayout(false);
            this.TabPageGridPriberelGlob.ResumeLayout(false);
            this.panelButtonDatasPriberelGlobal.ResumeLayout(false);
            this.TabPageGridFactActPrev.ResumeLayout(false);
            this.panelButtonDatasFactActPrev.ResumeLayout(false);
            this.TabPageGridObligLegales.ResumeLayout(false);
            this.PanelForLabelTitreLstObligationsLegales.ResumeLayout(false);
            this.TabPageGridRegles.ResumeLayout(false);
            this.panelButtonDatasRegles.ResumeLayout(false);
            this.TabPageGridEltFac.ResumeLayout(false);
            this.panelButtonDatasEltFac.ResumeLayout(false);
            this.TabPageGridLstFact.ResumeLayout(false);
            this.panelDataGridAndTotauxLstFact.ResumeLayout(false);
            this.panelDataGridAndTitreLstFact.ResumeLayout(false);
            this.panelForChkGridLstFact.ResumeLayout(false);
            this.panelForChkGridLstFact.PerformLayout();
            this.panelTotauxLstFact.ResumeLayout(false);
            this.panelTotauxLstFact.PerformLayout();
            this.panelButtonDatasLstFact.ResumeLayout(false);
            this.TabPageGridListeMission.ResumeLayout(false);
            this.panelDbcModeValorisation.ResumeLayout(false);
            this.panelButtonsValorisation.ResumeLayout(false);
            this.panelButtonsAndGridValorisation.ResumeLayout(false);
            this.TabPageAttribValorisation.ResumeLayout(false);
            this.tabPageAttribInfoClientI.ResumeLayout(false);
            this.tabPageAttribInfoClientI.PerformLayout();
            this.tabPageAttribInfoClientII.ResumeLayout(false);
            this.tabPageAttribInfoClientII.PerformLayout();
            this.grpReferentielFactActPrev.ResumeLayout(false);
            this.grpReferentielFactActPrev.PerformLayout();
            this.tabPageAttribOptionsPreparation.ResumeLayout(false);
            this.tabPageAttribOptionsPreparation.PerformLayout();
            this.panelChoixDossier.ResumeLayout(false);
            this.panelChoixDossier.PerformLayout();
            this.TabPageAttribPrepaFactBudget.ResumeLayout(false);
            this.TabPageAttribPrepaFactBudget.PerformLayout();
            this.grpBudgetTemps.ResumeLayout(false);
            this.grpBudgetTemps.PerformLayout();
            this.TabPageAttribSignLettMiss.ResumeLayout(false);
            this.TabPageAttribSignLettMiss.PerformLayout();
            this.TabPageAttribObligLegales.ResumeLayout(false);
            this.TabPageAttribObligLegales.PerformLayout();
            this.SplitContainerTreeView.Panel1.ResumeLayout(false);
            this.SplitContainerTreeView.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerTreeView)).EndInit();
            this.SplitContainerTreeView.ResumeLayout(false);
            this.SplitContainerAttribGrid.Panel1.ResumeLayout(false);
            this.SplitContainerAttribGrid.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainerAttribGrid)).EndInit();
            this.SplitContainerAttribGrid.ResumeLayout(false);
            this.TabControlAttribEntDossMiss.ResumeLayout(false);
            this.TabPageAttribEntite.ResumeLayout(false);
            this.TabPageAttribEntite.PerformLayout();
            this.TabPageAttribDetailLettMiss.ResumeLayout(false);
            this.TabPageAttribDetailLettMiss.PerformLayout();
            this.TabPageAttribDossier.ResumeLayout(false);
            this.TabPageAttribDossier.PerformLayout();
            this.grpAdresseDossier.ResumeLayout(false);
            this.grpAdresseDossier.PerformLayout();
            this.TabPageAttribReglement.ResumeLayout(false);
            this.TabPageAttribReglement.PerformLayout();
            this.panelJourFactModeDelaiReglt.ResumeLayout(false);
            this.panelJourFactModeDelaiReglt.PerformLayout();
            this.PanelDateReglement.ResumeLayout(false);
            this.PanelDateReglement.PerformLayout();
            this.grpImpressionFactures.ResumeLayout(false);
            this.grpImpressionFactures.PerformLayout();
            this.TabPageAttribEcheancier.ResumeLayout(false);
            this.PanelEcheancier.ResumeLayout(false);
            this.PanelEcheancier.PerformLayout();
            this.tabPageAttribLibelles.ResumeLayout(false);
            this.tabPageAttribLibelles.PerformLayout();
            this.PanelTreeViewAndDbComboDoss.ResumeLayout(false);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
