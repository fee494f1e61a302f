using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        /// <summary>
        /// The designer's InitializeComponent of this form is not in the first commit: this creates
        /// the declared controls and lays them out plainly (DispositionFrm01): the tree left, the
        /// tabs right, each control in the tab or group its name gives. The grids are created by the
        /// code itself, in their group boxes, right of their buttons.
        /// </summary>
        private void InitializeComponent()
        {
            SplitContainer1 = new System.Windows.Forms.SplitContainer();
            trvActivites = new System.Windows.Forms.TreeView();
            onglet01 = new System.Windows.Forms.TabControl();
            tabFamilleTP = new System.Windows.Forms.TabPage();
            txtCouleurFamilleTP = new System.Windows.Forms.TextBox();
            lblCouleurFamilleTP = new System.Windows.Forms.Label();
            txtNomFamilleTP = new System.Windows.Forms.TextBox();
            Label1 = new System.Windows.Forms.Label();
            tabForTarifDegrVolu = new System.Windows.Forms.TabPage();
            txtDatasAffecteesTarifVolDegr = new System.Windows.Forms.TextBox();
            Label10 = new System.Windows.Forms.Label();
            grpDataGridsTarifVolu = new System.Windows.Forms.GroupBox();
            Label3 = new System.Windows.Forms.Label();
            cmdSauverPeriodeTarifVolu = new System.Windows.Forms.Button();
            cmdAjoutPeriodeTarifVolu = new System.Windows.Forms.Button();
            cmdSupprPeriodeTarifVolu = new System.Windows.Forms.Button();
            cmdSauverTarifTarifVolu = new System.Windows.Forms.Button();
            cmdSupprimerTarifTarifVolu = new System.Windows.Forms.Button();
            cmdAjouterTarifTarifVolu = new System.Windows.Forms.Button();
            grpDataGridsTarifDegr = new System.Windows.Forms.GroupBox();
            cmdSauverPeriodeTarifDegr = new System.Windows.Forms.Button();
            cmdAjoutPeriodeTarifDegr = new System.Windows.Forms.Button();
            cmdSupprPeriodeTarifDegr = new System.Windows.Forms.Button();
            Label4 = new System.Windows.Forms.Label();
            cmdSauverTarifTarifDegr = new System.Windows.Forms.Button();
            cmdSupprimerTarifTarifDegr = new System.Windows.Forms.Button();
            cmdAjouterTarifTarifDegr = new System.Windows.Forms.Button();
            tabFamilleFD = new System.Windows.Forms.TabPage();
            chkFamFDAvecCompteAuxiliaire = new System.Windows.Forms.CheckBox();
            txtNomFamilleFD = new System.Windows.Forms.TextBox();
            lblPathMdb = new System.Windows.Forms.Label();
            tabActivite01 = new System.Windows.Forms.TabPage();
            chkPrdVerrouilleEspaceExpert = new System.Windows.Forms.CheckBox();
            chkPrdVerrouilleTP = new System.Windows.Forms.CheckBox();
            grpDonneesAutresFD = new System.Windows.Forms.GroupBox();
            Label12 = new System.Windows.Forms.Label();
            dbcPrdFDSectAnaAux = new System.Windows.Forms.ComboBox();
            Label11 = new System.Windows.Forms.Label();
            dbcPrdFDCompteAux = new System.Windows.Forms.ComboBox();
            txtProdFDTauxTVA = new System.Windows.Forms.TextBox();
            Label9 = new System.Windows.Forms.Label();
            chkPrdFDFacturationFDSansTva = new System.Windows.Forms.CheckBox();
            chkProdFDAvecCompteAuxiliaire = new System.Windows.Forms.CheckBox();
            grpTarifActiviteEntDos = new System.Windows.Forms.GroupBox();
            txtDonneesAffecteesActiviteEntDos = new System.Windows.Forms.TextBox();
            Label18 = new System.Windows.Forms.Label();
            cmdSauverPeriodeActiviteEntDos = new System.Windows.Forms.Button();
            cmdAjoutPeriodeActiviteEntDos = new System.Windows.Forms.Button();
            cmdSupprPeriodeActiviteEntDos = new System.Windows.Forms.Button();
            chkActiviteNonFacturableTP = new System.Windows.Forms.CheckBox();
            grpTypeActiviteIntExt = new System.Windows.Forms.GroupBox();
            optTypeActiviteExterne = new System.Windows.Forms.RadioButton();
            optTypeActiviteInterne = new System.Windows.Forms.RadioButton();
            grpTarifActiviteAllEntAllDos = new System.Windows.Forms.GroupBox();
            cmdSauverPeriodeActiviteAllEntAllDos = new System.Windows.Forms.Button();
            cmdAjoutPeriodeActiviteAllEntAllDos = new System.Windows.Forms.Button();
            cmdSupprPeriodeActiviteAllEntAllDos = new System.Windows.Forms.Button();
            lblFamilleActivite = new System.Windows.Forms.Label();
            dbcFamilleActivite = new System.Windows.Forms.ComboBox();
            txtTypeActivite = new System.Windows.Forms.TextBox();
            lblTypeActivite = new System.Windows.Forms.Label();
            txtLibelleActivite = new System.Windows.Forms.TextBox();
            Label6 = new System.Windows.Forms.Label();
            txtCodeActivite = new System.Windows.Forms.TextBox();
            Label5 = new System.Windows.Forms.Label();
            tabActivite02 = new System.Windows.Forms.TabPage();
            txtPrdCouleurProduit = new System.Windows.Forms.TextBox();
            Label8 = new System.Windows.Forms.Label();
            chkPrdAfficherListeAbsence = new System.Windows.Forms.CheckBox();
            chkPrdMotifAbsRTT = new System.Windows.Forms.CheckBox();
            chkPrdMotifAbsUneJournee = new System.Windows.Forms.CheckBox();
            chkPrdMotifAbsDemiJournee = new System.Windows.Forms.CheckBox();
            chkPrdMotifAbsence = new System.Windows.Forms.CheckBox();
            chkPrdMotifAbsJourFerie = new System.Windows.Forms.CheckBox();
            chkPrdMotifAbsCongePaye = new System.Windows.Forms.CheckBox();
            chkPrdLettreDeMissionTP = new System.Windows.Forms.CheckBox();
            chkPrdActiviteEE = new System.Windows.Forms.CheckBox();
            chkPrdEvenementEE = new System.Windows.Forms.CheckBox();
            tabDatasHistoHdd01 = new System.Windows.Forms.TabPage();
            grpDatasHistoDossier = new System.Windows.Forms.GroupBox();
            cmdSauverPeriodeHistoDos = new System.Windows.Forms.Button();
            cmdAjoutPeriodeHistoDos = new System.Windows.Forms.Button();
            cmdSupprPeriodeHistoDos = new System.Windows.Forms.Button();
            txtRaisonSocialeDossier = new System.Windows.Forms.TextBox();
            Label13 = new System.Windows.Forms.Label();
            chkDossierArchive = new System.Windows.Forms.CheckBox();
            txtNomDossier = new System.Windows.Forms.TextBox();
            Label14 = new System.Windows.Forms.Label();
            txtCodeDossier = new System.Windows.Forms.TextBox();
            Label15 = new System.Windows.Forms.Label();
            cmdRenommerCodeProduit = new System.Windows.Forms.Button();
            txtCommentaireProduitTP = new System.Windows.Forms.TextBox();
            Label2 = new System.Windows.Forms.Label();
            grpMotifAbsence = new System.Windows.Forms.GroupBox();
            tabFD02 = new System.Windows.Forms.TabPage();
            txtCommentaireProduitFD = new System.Windows.Forms.TextBox();
            Label16 = new System.Windows.Forms.Label();
            grpAutreDonneesTP = new System.Windows.Forms.GroupBox();
            tabPackNam02 = new System.Windows.Forms.TabPage();
            grpAutresDonneesPackNam = new System.Windows.Forms.GroupBox();
            txtCommentaireProduitPackNam = new System.Windows.Forms.TextBox();
            Label24 = new System.Windows.Forms.Label();
            grpGridPrestationsPack = new System.Windows.Forms.GroupBox();
            cmdSauverActivitePack = new System.Windows.Forms.Button();
            cmdAjoutActivitePack = new System.Windows.Forms.Button();
            cmdSupprActivitePack = new System.Windows.Forms.Button();
            tabRemise02 = new System.Windows.Forms.TabPage();
            grpAutresDonneesRemise = new System.Windows.Forms.GroupBox();
            txtCommentaireProduitRemise = new System.Windows.Forms.TextBox();
            Label21 = new System.Windows.Forms.Label();
            tabQualitat02 = new System.Windows.Forms.TabPage();
            grpPrestationsQualitat = new System.Windows.Forms.GroupBox();
            cmdSauverActiviteQualitat = new System.Windows.Forms.Button();
            cmdAjoutActiviteQualitat = new System.Windows.Forms.Button();
            cmdSupprActiviteQualitat = new System.Windows.Forms.Button();
            grpAutresDonneesQualitat = new System.Windows.Forms.GroupBox();
            txtCommentaireProduitQualitat = new System.Windows.Forms.TextBox();
            Label22 = new System.Windows.Forms.Label();
            cmdAideDbcPrdMissionPACK = new System.Windows.Forms.Button();
            Label26 = new System.Windows.Forms.Label();
            dbcPrdMissionPACK = new System.Windows.Forms.ComboBox();
            grpCalcValorPrestationsPack = new System.Windows.Forms.GroupBox();
            cmdCalculerValorisationPackNam = new System.Windows.Forms.Button();
            txtPrixVentePackNam = new System.Windows.Forms.TextBox();
            Label70 = new System.Windows.Forms.Label();
            txtPrixRevientPackNam = new System.Windows.Forms.TextBox();
            Label71 = new System.Windows.Forms.Label();
            lblDateDebutBudget = new System.Windows.Forms.Label();
            txtDateValorisationPackNam = new System.Windows.Forms.MaskedTextBox();
            cmdAideCalculerValorisationPackNam = new System.Windows.Forms.Button();
            tabActivite03 = new System.Windows.Forms.TabPage();
            grpOtherDatasIII = new System.Windows.Forms.GroupBox();
            cmdAideDbcCritereQualitatifTP = new System.Windows.Forms.Button();
            Label23 = new System.Windows.Forms.Label();
            dbcCritereQualitatifTP = new System.Windows.Forms.ComboBox();
            cmdAideDbcPrdMissionTP = new System.Windows.Forms.Button();
            lblDbcPrdMissionTP = new System.Windows.Forms.Label();
            dbcPrdMissionTP = new System.Windows.Forms.ComboBox();
            cmdAideTxtPteNombreStandardLettreMission = new System.Windows.Forms.Button();
            lblTxtPteNombreStandardLettreMissionTP = new System.Windows.Forms.Label();
            cmdAideChkPteTypeAssembleeGeneraleTP = new System.Windows.Forms.Button();
            chkPteTypeAssembleeGeneraleTP = new System.Windows.Forms.CheckBox();
            cmdAideChkPteTypeSaisieTVA = new System.Windows.Forms.Button();
            chkPteTypeSaisieTVATP = new System.Windows.Forms.CheckBox();
            cmdAideDbcPteNoEnregPrdRegrptTP = new System.Windows.Forms.Button();
            Label7 = new System.Windows.Forms.Label();
            dbcPteNoEnregPrdRegrptTP = new System.Windows.Forms.ComboBox();
            grpValorPrestationsDevisPMTP = new System.Windows.Forms.GroupBox();
            chkPteForfaitActiviteTP = new System.Windows.Forms.CheckBox();
            Label17 = new System.Windows.Forms.Label();
            Label19 = new System.Windows.Forms.Label();
            dbcPteNoEnregPrdQualification = new System.Windows.Forms.ComboBox();
            tabActivite04 = new System.Windows.Forms.TabPage();
            grpDevsModeleDevis = new System.Windows.Forms.GroupBox();
            chkPteAffectationToAllModelesDevis = new System.Windows.Forms.CheckBox();
            grpDataGridProduitCategComptable = new System.Windows.Forms.GroupBox();
            cmdSauverProduitCategComptable = new System.Windows.Forms.Button();
            chkPteAjoutAutomPrestationOnModeleDevis = new System.Windows.Forms.CheckBox();
            cmdAideChkPteAjoutAutomPrestationOnModeleDevis = new System.Windows.Forms.Button();
            chkPtePrestationDevisNonFacturableTP = new System.Windows.Forms.CheckBox();
            cmdAideChkPteAffectationToAllModelesDevis = new System.Windows.Forms.Button();
            tabBULI02 = new System.Windows.Forms.TabPage();
            chkPtePrestationDevisNonFacturableBULI = new System.Windows.Forms.CheckBox();
            dbcPrdMissionBULI = new System.Windows.Forms.ComboBox();
            lblDbcPrdMissionBULI = new System.Windows.Forms.Label();
            cmdAideDbcPrdMissionBULI = new System.Windows.Forms.Button();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            Label20 = new System.Windows.Forms.Label();
            txtCommentaireProduitBULI = new System.Windows.Forms.TextBox();
            cmdAideDbcPteNoEnregPrdRegrptBULI = new System.Windows.Forms.Button();
            Label25 = new System.Windows.Forms.Label();
            dbcPteNoEnregPrdRegrptBULI = new System.Windows.Forms.ComboBox();
            cmdAideDbcCritereQualitatifBULI = new System.Windows.Forms.Button();
            Label27 = new System.Windows.Forms.Label();
            dbcCritereQualitatifBULI = new System.Windows.Forms.ComboBox();
            chkPtePrestationEffectueeParClientDevisBULI = new System.Windows.Forms.CheckBox();
            lblTxtPteNombreSecondesParOperationDevisBULI = new System.Windows.Forms.Label();
            grpPteNoEnregPrdTypeFactureNam = new System.Windows.Forms.GroupBox();
            chkPtePrestationEffectueeParClientDevisTP = new System.Windows.Forms.CheckBox();
            txtPteNombreSecondesParOperationDevisBULI = new System.Windows.Forms.MaskedTextBox();
            txtPteNombreStandardLettreMissionTP = new System.Windows.Forms.MaskedTextBox();
            chkPrdLettreDeMissionBULI = new System.Windows.Forms.CheckBox();
            chkPrdVerrouilleBULI = new System.Windows.Forms.CheckBox();
            txtPteValeurCoefficientCritereQualitat = new System.Windows.Forms.MaskedTextBox();
            lblTxtPteValeurCoefficientCritereQualitat = new System.Windows.Forms.Label();
            cmdCheckProduitCategComptable = new System.Windows.Forms.Button();
            cmdUncheckProduitCategComptable = new System.Windows.Forms.Button();
            cmdAideDbcPrdMissionRemise = new System.Windows.Forms.Button();
            lblDbcPrdMissionRemise = new System.Windows.Forms.Label();
            dbcPrdMissionRemise = new System.Windows.Forms.ComboBox();
            cmdAideChkPteTypeLiasseFiscale = new System.Windows.Forms.Button();
            chkPteTypeLiasseFiscaleTP = new System.Windows.Forms.CheckBox();
            grpActivitesDevisModeleDevisAndPriberel = new System.Windows.Forms.GroupBox();
            Label29 = new System.Windows.Forms.Label();
            dbcPteNoEnregMbu = new System.Windows.Forms.ComboBox();
            Label28 = new System.Windows.Forms.Label();
            dbcPteNoEnregCol = new System.Windows.Forms.ComboBox();
            txtPteQuantieme = new System.Windows.Forms.MaskedTextBox();
            Label30 = new System.Windows.Forms.Label();
            chkPtePrestationAjoutableDansPrestationsMissionDevis = new System.Windows.Forms.CheckBox();
            cmdAideChkPtePrestationAjoutableDansPrestationsMissionDevis = new System.Windows.Forms.Button();
            txtPteQuantiteForfaitActiviteLettreMission = new System.Windows.Forms.MaskedTextBox();
            cmdAideTxtPteQuantiteForfaitActiviteLettreMission = new System.Windows.Forms.Button();
            Label31 = new System.Windows.Forms.Label();
            chkPtePrestationProduitRegroupementTP = new System.Windows.Forms.CheckBox();
            grpModeValorisationProduitRegrptTP = new System.Windows.Forms.GroupBox();
            cmdAideGrpModeValorisationProduitRegrptTP = new System.Windows.Forms.Button();
            chkPtePrestationVisibleInDimTravailDevis = new System.Windows.Forms.CheckBox();
            grpModeValorisationProduitRegrptBULI = new System.Windows.Forms.GroupBox();
            cmdAideGrpModeValorisationProduitRegrptBULI = new System.Windows.Forms.Button();
            chkPtePrestationProduitRegroupementBULI = new System.Windows.Forms.CheckBox();
            chkPteAffectationToAllMissionsDevisBULI = new System.Windows.Forms.CheckBox();
            chkPteAffectationToAllMissionsDevisTP = new System.Windows.Forms.CheckBox();
            chkPteAffectationToAllMissionsDevisPack = new System.Windows.Forms.CheckBox();
            grpDestinationPrestationDevis = new System.Windows.Forms.GroupBox();
            cmdAideGrpDestinationPrestationDevis = new System.Windows.Forms.Button();
            chkPtePrestationForMissionDevisPrestationNam = new System.Windows.Forms.CheckBox();
            chkPtePrestationForEnteteDevisDimTravailNam = new System.Windows.Forms.CheckBox();
            chkPteAffectationToAllMissionsDevisRemise = new System.Windows.Forms.CheckBox();
            txtPteNombreStandardLettreMissionPack = new System.Windows.Forms.MaskedTextBox();
            Label32 = new System.Windows.Forms.Label();
            txtPteNombreStandardLettreMissionRemise = new System.Windows.Forms.MaskedTextBox();
            lblTxtPteNombreStandardLettreMissionRemise = new System.Windows.Forms.Label();
            Label33 = new System.Windows.Forms.Label();
            Label34 = new System.Windows.Forms.Label();
            dbcPteNoEnregPrdTypeFactureNam = new System.Windows.Forms.ComboBox();
            dbcPteNoEnregPrdModeValorisationLM = new System.Windows.Forms.ComboBox();
            dbcPteNoEnregPrdValorProdRegrptTP = new System.Windows.Forms.ComboBox();
            dbcPteNoEnregPrdValorProdRegrptBULI = new System.Windows.Forms.ComboBox();
            tabActivite05 = new System.Windows.Forms.TabPage();
            grpPrestationsProdRegrpt = new System.Windows.Forms.GroupBox();
            cmdSauverPrestationsProdRegrpt = new System.Windows.Forms.Button();
            cmdAjoutPrestationsProdRegrpt = new System.Windows.Forms.Button();
            cmdSupprPrestationsProdRegrpt = new System.Windows.Forms.Button();
            panelForChkExpandTrv = new System.Windows.Forms.Panel();
            chkExpandTreeview = new System.Windows.Forms.CheckBox();
            grpPteNoEnregPrdTypeEcritureNam = new System.Windows.Forms.GroupBox();
            dbcPteNoEnregPrdTypeEcritureNam = new System.Windows.Forms.ComboBox();
            chkPtePrestationLieeLogicielComptabiliteTP = new System.Windows.Forms.CheckBox();
            chkPtePrestationLieeLogicielComptabiliteBULI = new System.Windows.Forms.CheckBox();
            cmdAideChkPtePrestationLieeLogicielComptabiliteTP = new System.Windows.Forms.Button();
            cmdAideChkPtePrestationLieeLogicielComptabiliteBULI = new System.Windows.Forms.Button();
            cmdAideGrpPteNoEnregPrdTypeEcritureNam = new System.Windows.Forms.Button();
            cmdAideChkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis = new System.Windows.Forms.Button();
            chkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis = new System.Windows.Forms.CheckBox();
            menuStripGestCodeProd01 = new System.Windows.Forms.MenuStrip();
            FichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuFermerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuTraitementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuReafficherDonneesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuChoixDesCouleursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuAddFamilleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuSupprimerProduitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuRenommerProduitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuAddFamilleTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuAddFamilleFDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuSupprimerProduitsTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuSupprimerProduitsFDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuRenommerProduitsTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuRenommerProduitsFDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cmdReafficherTarifTarifDegr = new System.Windows.Forms.Button();
            cmdReafficherPeriodeTarifDegr = new System.Windows.Forms.Button();
            cmdReafficherPeriodeTarifVolu = new System.Windows.Forms.Button();
            cmdReafficherTarifTarifVolu = new System.Windows.Forms.Button();
            cmdReafficherPeriodeActiviteEntDos = new System.Windows.Forms.Button();
            cmdReafficherPeriodeActiviteAllEntAllDos = new System.Windows.Forms.Button();
            cmdReafficherPeriodeHistoDos = new System.Windows.Forms.Button();
            cmdReafficherActivitePack = new System.Windows.Forms.Button();
            cmdReafficherActiviteQualitat = new System.Windows.Forms.Button();
            cmdReafficherProduitCategComptable = new System.Windows.Forms.Button();
            cmdReafficherPrestationsProdRegrpt = new System.Windows.Forms.Button();
            cmdRazPeriodeTarifVolu = new System.Windows.Forms.Button();
            cmdRazPeriodeTarifDegr = new System.Windows.Forms.Button();
            cmdRazPeriodeActiviteEntDos = new System.Windows.Forms.Button();
            cmdRazPeriodeActiviteAllEntAllDos = new System.Windows.Forms.Button();
            cmdRazPeriodeHistoDos = new System.Windows.Forms.Button();
            cmdRazActivitePack = new System.Windows.Forms.Button();
            cmdRazActiviteQualitat = new System.Windows.Forms.Button();
            cmdRazPrestationsProdRegrpt = new System.Windows.Forms.Button();
            tabPageDistanceKM = new System.Windows.Forms.TabPage();
            grpGridDistKmSiteDoss = new System.Windows.Forms.GroupBox();
            grpDistanceKMAllEntAllColl = new System.Windows.Forms.GroupBox();
            lblAideDistanceKMAllEntAllColl = new System.Windows.Forms.Label();
            Label36 = new System.Windows.Forms.Label();
            txtDistanceKilomAllEntAllColl = new System.Windows.Forms.TextBox();
            lblAideDistanceKMGridSiteGeo = new System.Windows.Forms.Label();
            cmdRazGridDistKmSiteDoss = new System.Windows.Forms.Button();
            cmdReafficherGridDistKmSiteDoss = new System.Windows.Forms.Button();
            cmdAjoutLineDistKmSiteDoss = new System.Windows.Forms.Button();
            cmdSupprLineDistKmSiteDoss = new System.Windows.Forms.Button();
            Label35 = new System.Windows.Forms.Label();
            ConcatActiviteLibelle = new System.Windows.Forms.CheckBox();

            DispositionFrm01.Nommer(this);
            SuspendLayout();

            // Menus
            FichierToolStripMenuItem.Text = "Fichier";
            mnuFermerToolStripMenuItem.Text = "Fermer";
            FichierToolStripMenuItem.DropDownItems.Add(mnuFermerToolStripMenuItem);
            mnuTraitementsToolStripMenuItem.Text = "Traitements";
            mnuReafficherDonneesToolStripMenuItem.Text = "Réafficher les données";
            mnuAddFamilleToolStripMenuItem.Text = "Ajouter une famille";
            mnuAddFamilleTPToolStripMenuItem.Text = "Activités (TP)";
            mnuAddFamilleFDToolStripMenuItem.Text = "Frais et débours (FD)";
            mnuAddFamilleToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuAddFamilleTPToolStripMenuItem, mnuAddFamilleFDToolStripMenuItem });
            mnuSupprimerProduitsToolStripMenuItem.Text = "Supprimer des produits";
            mnuSupprimerProduitsTPToolStripMenuItem.Text = "Activités (TP)";
            mnuSupprimerProduitsFDToolStripMenuItem.Text = "Frais et débours (FD)";
            mnuSupprimerProduitsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuSupprimerProduitsTPToolStripMenuItem, mnuSupprimerProduitsFDToolStripMenuItem });
            mnuRenommerProduitsToolStripMenuItem.Text = "Renommer des produits";
            mnuRenommerProduitsTPToolStripMenuItem.Text = "Activités (TP)";
            mnuRenommerProduitsFDToolStripMenuItem.Text = "Frais et débours (FD)";
            mnuRenommerProduitsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuRenommerProduitsTPToolStripMenuItem, mnuRenommerProduitsFDToolStripMenuItem });
            mnuChoixDesCouleursToolStripMenuItem.Text = "Choix des couleurs";
            mnuTraitementsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { mnuReafficherDonneesToolStripMenuItem, mnuAddFamilleToolStripMenuItem, mnuSupprimerProduitsToolStripMenuItem, mnuRenommerProduitsToolStripMenuItem, mnuChoixDesCouleursToolStripMenuItem });
            menuStripGestCodeProd01.Items.AddRange(new ToolStripItem[] { FichierToolStripMenuItem, mnuTraitementsToolStripMenuItem });

            // Famille TP / FD
            tabFamilleTP.Text = "Famille";
            Label1.Text = "Nom de la famille";
            lblCouleurFamilleTP.Text = "Couleur";
            DispositionFrm01.Empiler(tabFamilleTP, 12, Label1, txtNomFamilleTP, lblCouleurFamilleTP, txtCouleurFamilleTP);
            tabFamilleFD.Text = "Famille";
            lblPathMdb.Text = "Nom de la famille";
            chkFamFDAvecCompteAuxiliaire.Text = "Frais et débours avec compte auxiliaire";
            DispositionFrm01.Empiler(tabFamilleFD, 12, lblPathMdb, txtNomFamilleFD, chkFamFDAvecCompteAuxiliaire);

            // Tarifs dégressifs et au volume: the period grid above, the tariff grid below
            tabForTarifDegrVolu.Text = "Tarif dégressif";
            Label10.Text = "Données affectées";
            txtDatasAffecteesTarifVolDegr.Width = 480;
            grpDataGridsTarifVolu.Text = "Tarif au volume";
            grpDataGridsTarifVolu.Size = new Size(700, 280);
            Label3.Text = "Périodes, puis tarifs de la période";
            Label3.SetBounds(150, 16, 300, 16);
            grpDataGridsTarifVolu.Controls.Add(Label3);
            DispositionFrm01.Rangee(grpDataGridsTarifVolu, 28, 14, cmdAjoutPeriodeTarifVolu, cmdSupprPeriodeTarifVolu, cmdSauverPeriodeTarifVolu, cmdReafficherPeriodeTarifVolu, cmdRazPeriodeTarifVolu);
            DispositionFrm01.Colonne(grpDataGridsTarifVolu, 121, cmdAjouterTarifTarifVolu, cmdSupprimerTarifTarifVolu, cmdSauverTarifTarifVolu, cmdReafficherTarifTarifVolu);
            grpDataGridsTarifDegr.Text = "Tarif dégressif";
            grpDataGridsTarifDegr.Size = new Size(700, 280);
            Label4.Text = "Périodes, puis tarifs de la période";
            Label4.SetBounds(150, 16, 300, 16);
            grpDataGridsTarifDegr.Controls.Add(Label4);
            DispositionFrm01.Rangee(grpDataGridsTarifDegr, 28, 14, cmdAjoutPeriodeTarifDegr, cmdSupprPeriodeTarifDegr, cmdSauverPeriodeTarifDegr, cmdReafficherPeriodeTarifDegr, cmdRazPeriodeTarifDegr);
            DispositionFrm01.Colonne(grpDataGridsTarifDegr, 121, cmdAjouterTarifTarifDegr, cmdSupprimerTarifTarifDegr, cmdSauverTarifTarifDegr, cmdReafficherTarifTarifDegr);
            DispositionFrm01.Empiler(tabForTarifDegrVolu, 12, Label10, txtDatasAffecteesTarifVolDegr, grpDataGridsTarifDegr, grpDataGridsTarifVolu);

            // Activité: the product itself, its type and its prices
            tabActivite01.Text = "Activité";
            Label5.Text = "Code";
            cmdRenommerCodeProduit.Text = "Renommer";
            Label6.Text = "Libellé";
            txtLibelleActivite.Width = 400;
            lblTypeActivite.Text = "Type";
            lblTxtPteValeurCoefficientCritereQualitat.Text = "Coefficient";
            lblFamilleActivite.Text = "Famille";
            grpTypeActiviteIntExt.Text = "Type d'activité";
            optTypeActiviteInterne.Text = "Interne";
            optTypeActiviteExterne.Text = "Externe";
            DispositionFrm01.Empiler(grpTypeActiviteIntExt, 18, optTypeActiviteInterne, optTypeActiviteExterne);
            chkActiviteNonFacturableTP.Text = "Activité non facturable";
            chkPrdVerrouilleTP.Text = "Verrouillé";
            chkPrdVerrouilleEspaceExpert.Text = "Verrouillé dans l'espace expert";
            grpDonneesAutresFD.Text = "Frais et débours";
            Label9.Text = "Taux de TVA";
            chkPrdFDFacturationFDSansTva.Text = "Facturation sans TVA";
            chkProdFDAvecCompteAuxiliaire.Text = "Avec compte auxiliaire";
            Label11.Text = "Compte auxiliaire";
            Label12.Text = "Section analytique";
            DispositionFrm01.Empiler(grpDonneesAutresFD, 18, Label9, txtProdFDTauxTVA, chkPrdFDFacturationFDSansTva, chkProdFDAvecCompteAuxiliaire, Label11, dbcPrdFDCompteAux, Label12, dbcPrdFDSectAnaAux);
            grpTarifActiviteAllEntAllDos.Text = "Tarif pour toutes les entités et tous les dossiers";
            grpTarifActiviteAllEntAllDos.Size = new Size(700, 195);
            DispositionFrm01.Colonne(grpTarifActiviteAllEntAllDos, 25, cmdAjoutPeriodeActiviteAllEntAllDos, cmdSupprPeriodeActiviteAllEntAllDos, cmdSauverPeriodeActiviteAllEntAllDos, cmdReafficherPeriodeActiviteAllEntAllDos, cmdRazPeriodeActiviteAllEntAllDos);
            grpTarifActiviteEntDos.Text = "Tarif par entité et dossier";
            grpTarifActiviteEntDos.Size = new Size(700, 225);
            Label18.Text = "Données affectées";
            Label18.SetBounds(28, 24, 150, 20);
            txtDonneesAffecteesActiviteEntDos.SetBounds(180, 22, 511, 20);
            grpTarifActiviteEntDos.Controls.AddRange(new Control[] { Label18, txtDonneesAffecteesActiviteEntDos });
            DispositionFrm01.Colonne(grpTarifActiviteEntDos, 56, cmdAjoutPeriodeActiviteEntDos, cmdSupprPeriodeActiviteEntDos, cmdSauverPeriodeActiviteEntDos, cmdReafficherPeriodeActiviteEntDos, cmdRazPeriodeActiviteEntDos);
            DispositionFrm01.Empiler(tabActivite01, 12, Label5, txtCodeActivite, cmdRenommerCodeProduit, Label6, txtLibelleActivite, lblTypeActivite, txtTypeActivite, lblFamilleActivite, dbcFamilleActivite,
                grpTypeActiviteIntExt, chkActiviteNonFacturableTP, chkPrdVerrouilleTP, chkPrdVerrouilleEspaceExpert, grpDonneesAutresFD, grpTarifActiviteAllEntAllDos, grpTarifActiviteEntDos);
            // The coefficient takes the type's place (the code moves it there).
            lblTxtPteValeurCoefficientCritereQualitat.Bounds = lblTypeActivite.Bounds;
            txtPteValeurCoefficientCritereQualitat.Bounds = txtTypeActivite.Bounds;
            tabActivite01.Controls.AddRange(new Control[] { lblTxtPteValeurCoefficientCritereQualitat, txtPteValeurCoefficientCritereQualitat });

            // Autres données TP
            tabActivite02.Text = "Autres données";
            Label8.Text = "Couleur";
            grpMotifAbsence.Text = "Motif d'absence";
            chkPrdMotifAbsence.Text = "Motif d'absence";
            chkPrdAfficherListeAbsence.Text = "Afficher dans la liste des absences";
            chkPrdMotifAbsRTT.Text = "RTT";
            chkPrdMotifAbsUneJournee.Text = "Une journée";
            chkPrdMotifAbsDemiJournee.Text = "Une demi-journée";
            chkPrdMotifAbsJourFerie.Text = "Jour férié";
            chkPrdMotifAbsCongePaye.Text = "Congé payé";
            DispositionFrm01.Empiler(grpMotifAbsence, 18, chkPrdMotifAbsence, chkPrdAfficherListeAbsence, chkPrdMotifAbsRTT, chkPrdMotifAbsUneJournee, chkPrdMotifAbsDemiJournee, chkPrdMotifAbsJourFerie, chkPrdMotifAbsCongePaye);
            grpAutreDonneesTP.Text = "Autres données";
            chkPrdLettreDeMissionTP.Text = "Lettre de mission";
            chkPrdActiviteEE.Text = "Activité de l'espace expert";
            chkPrdEvenementEE.Text = "Événement de l'espace expert";
            Label2.Text = "Commentaire";
            txtCommentaireProduitTP.Multiline = true;
            txtCommentaireProduitTP.Size = new Size(400, 60);
            DispositionFrm01.Empiler(grpAutreDonneesTP, 18, chkPrdLettreDeMissionTP, chkPrdActiviteEE, chkPrdEvenementEE, Label2, txtCommentaireProduitTP);
            DispositionFrm01.Empiler(tabActivite02, 12, Label8, txtPrdCouleurProduit, grpMotifAbsence, grpAutreDonneesTP);

            // Devis / lettre de mission TP
            tabActivite03.Text = "Devis / lettre de mission";
            grpOtherDatasIII.Text = "Lettre de mission";
            lblDbcPrdMissionTP.Text = "Mission de l'activité";
            Label23.Text = "Critère qualitatif";
            lblTxtPteNombreStandardLettreMissionTP.Text = "Nombre heures standard";
            Label7.Text = "Produit de regroupement";
            chkPtePrestationProduitRegroupementTP.Text = "Produit de regroupement";
            grpModeValorisationProduitRegrptTP.Text = "Mode de valorisation du produit de regroupement";
            DispositionFrm01.Empiler(grpModeValorisationProduitRegrptTP, 18, dbcPteNoEnregPrdValorProdRegrptTP, cmdAideGrpModeValorisationProduitRegrptTP);
            chkPteTypeAssembleeGeneraleTP.Text = "Assemblée générale";
            chkPteTypeSaisieTVATP.Text = "Saisie de TVA";
            chkPteTypeLiasseFiscaleTP.Text = "Liasse fiscale";
            chkPteAffectationToAllMissionsDevisTP.Text = "Affectée à toutes les missions des devis";
            chkPtePrestationEffectueeParClientDevisTP.Text = "Prestation effectuée par le client";
            chkPtePrestationLieeLogicielComptabiliteTP.Text = "Prestation liée au logiciel de comptabilité";
            chkPtePrestationAjoutableDansPrestationsMissionDevis.Text = "Ajoutable dans les prestations de la mission du devis";
            chkPtePrestationVisibleInDimTravailDevis.Text = "Visible dans la dimension de travail du devis";
            chkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis.Text = "Budget issu des prestations à regrouper du devis";
            grpDestinationPrestationDevis.Text = "Destination de la prestation dans le devis";
            chkPtePrestationForMissionDevisPrestationNam.Text = "Prestations de la mission";
            chkPtePrestationForEnteteDevisDimTravailNam.Text = "En-tête du devis (dimension de travail)";
            DispositionFrm01.Empiler(grpDestinationPrestationDevis, 18, chkPtePrestationForMissionDevisPrestationNam, cmdAideGrpDestinationPrestationDevis, chkPtePrestationForEnteteDevisDimTravailNam);
            DispositionFrm01.Empiler(grpOtherDatasIII, 18, lblDbcPrdMissionTP, dbcPrdMissionTP, cmdAideDbcPrdMissionTP, Label23, dbcCritereQualitatifTP, cmdAideDbcCritereQualitatifTP,
                lblTxtPteNombreStandardLettreMissionTP, txtPteNombreStandardLettreMissionTP, cmdAideTxtPteNombreStandardLettreMission, Label7, dbcPteNoEnregPrdRegrptTP, cmdAideDbcPteNoEnregPrdRegrptTP,
                chkPtePrestationProduitRegroupementTP, grpModeValorisationProduitRegrptTP, chkPteTypeAssembleeGeneraleTP, cmdAideChkPteTypeAssembleeGeneraleTP, chkPteTypeSaisieTVATP, cmdAideChkPteTypeSaisieTVA,
                chkPteTypeLiasseFiscaleTP, cmdAideChkPteTypeLiasseFiscale, chkPteAffectationToAllMissionsDevisTP, chkPtePrestationEffectueeParClientDevisTP,
                chkPtePrestationLieeLogicielComptabiliteTP, cmdAideChkPtePrestationLieeLogicielComptabiliteTP, chkPtePrestationAjoutableDansPrestationsMissionDevis, cmdAideChkPtePrestationAjoutableDansPrestationsMissionDevis,
                chkPtePrestationVisibleInDimTravailDevis, chkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis, cmdAideChkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis, grpDestinationPrestationDevis);
            grpValorPrestationsDevisPMTP.Text = "Valorisation des prestations";
            Label19.Text = "Qualification";
            Label34.Text = "Mode de valorisation";
            chkPteForfaitActiviteTP.Text = "Forfait d'activité";
            Label31.Text = "Quantité du forfait";
            DispositionFrm01.Empiler(grpValorPrestationsDevisPMTP, 18, Label19, dbcPteNoEnregPrdQualification, Label34, dbcPteNoEnregPrdModeValorisationLM, chkPteForfaitActiviteTP,
                Label31, txtPteQuantiteForfaitActiviteLettreMission, cmdAideTxtPteQuantiteForfaitActiviteLettreMission);
            grpActivitesDevisModeleDevisAndPriberel.Text = "Budget des temps";
            Label29.Text = "Budget";
            Label28.Text = "Collaborateur";
            Label30.Text = "Quantième";
            DispositionFrm01.Empiler(grpActivitesDevisModeleDevisAndPriberel, 18, Label29, dbcPteNoEnregMbu, Label28, dbcPteNoEnregCol, Label30, txtPteQuantieme);
            DispositionFrm01.Empiler(tabActivite03, 12, grpOtherDatasIII, grpValorPrestationsDevisPMTP, grpActivitesDevisModeleDevisAndPriberel);

            // Modèles de devis et catégories comptables TP
            tabActivite04.Text = "Modèles de devis";
            grpDevsModeleDevis.Text = "Modèles de devis";
            chkPteAffectationToAllModelesDevis.Text = "Affectée à tous les modèles de devis";
            chkPteAjoutAutomPrestationOnModeleDevis.Text = "Ajout automatique sur les modèles de devis";
            chkPtePrestationDevisNonFacturableTP.Text = "Prestation de devis non facturable";
            DispositionFrm01.Empiler(grpDevsModeleDevis, 18, chkPteAffectationToAllModelesDevis, cmdAideChkPteAffectationToAllModelesDevis, chkPteAjoutAutomPrestationOnModeleDevis, cmdAideChkPteAjoutAutomPrestationOnModeleDevis, chkPtePrestationDevisNonFacturableTP);
            grpDataGridProduitCategComptable.Text = "Catégories comptables";
            grpDataGridProduitCategComptable.Size = new Size(700, 250);
            DispositionFrm01.Colonne(grpDataGridProduitCategComptable, 25, cmdSauverProduitCategComptable, cmdReafficherProduitCategComptable, cmdCheckProduitCategComptable, cmdUncheckProduitCategComptable);
            DispositionFrm01.Empiler(tabActivite04, 12, grpDevsModeleDevis, grpDataGridProduitCategComptable);

            // Prestations du produit de regroupement TP
            tabActivite05.Text = "Produit de regroupement";
            grpPrestationsProdRegrpt.Text = "Prestations regroupées";
            grpPrestationsProdRegrpt.Size = new Size(700, 300);
            DispositionFrm01.Colonne(grpPrestationsProdRegrpt, 25, cmdAjoutPrestationsProdRegrpt, cmdSupprPrestationsProdRegrpt, cmdSauverPrestationsProdRegrpt, cmdReafficherPrestationsProdRegrpt, cmdRazPrestationsProdRegrpt);
            DispositionFrm01.Empiler(tabActivite05, 12, grpPrestationsProdRegrpt);

            // Autres données FD
            tabFD02.Text = "Autres données";
            Label16.Text = "Commentaire";
            txtCommentaireProduitFD.Multiline = true;
            txtCommentaireProduitFD.Size = new Size(400, 60);
            DispositionFrm01.Empiler(tabFD02, 12, Label16, txtCommentaireProduitFD);

            // Pack
            tabPackNam02.Text = "Pack";
            grpAutresDonneesPackNam.Text = "Autres données";
            Label26.Text = "Mission";
            chkPteAffectationToAllMissionsDevisPack.Text = "Affecté à toutes les missions des devis";
            Label32.Text = "Nombre standard";
            Label24.Text = "Commentaire";
            txtCommentaireProduitPackNam.Multiline = true;
            txtCommentaireProduitPackNam.Size = new Size(400, 60);
            DispositionFrm01.Empiler(grpAutresDonneesPackNam, 18, Label26, dbcPrdMissionPACK, cmdAideDbcPrdMissionPACK, chkPteAffectationToAllMissionsDevisPack, Label32, txtPteNombreStandardLettreMissionPack, Label24, txtCommentaireProduitPackNam);
            grpCalcValorPrestationsPack.Text = "Valorisation des prestations du pack";
            lblDateDebutBudget.Text = "Date de valorisation";
            Label71.Text = "Prix de revient";
            Label70.Text = "Prix de vente";
            cmdCalculerValorisationPackNam.Text = "Calculer";
            DispositionFrm01.Empiler(grpCalcValorPrestationsPack, 18, lblDateDebutBudget, txtDateValorisationPackNam, cmdAideCalculerValorisationPackNam, cmdCalculerValorisationPackNam, Label71, txtPrixRevientPackNam, Label70, txtPrixVentePackNam);
            grpGridPrestationsPack.Text = "Prestations du pack";
            grpGridPrestationsPack.Size = new Size(700, 250);
            DispositionFrm01.Colonne(grpGridPrestationsPack, 25, cmdAjoutActivitePack, cmdSupprActivitePack, cmdSauverActivitePack, cmdReafficherActivitePack, cmdRazActivitePack);
            DispositionFrm01.Empiler(tabPackNam02, 12, grpAutresDonneesPackNam, grpCalcValorPrestationsPack, grpGridPrestationsPack);

            // Remise
            tabRemise02.Text = "Autres données";
            grpAutresDonneesRemise.Text = "Autres données";
            lblDbcPrdMissionRemise.Text = "Mission";
            chkPteAffectationToAllMissionsDevisRemise.Text = "Affectée à toutes les missions des devis";
            lblTxtPteNombreStandardLettreMissionRemise.Text = "Nombre standard";
            Label21.Text = "Commentaire";
            txtCommentaireProduitRemise.Multiline = true;
            txtCommentaireProduitRemise.Size = new Size(400, 60);
            DispositionFrm01.Empiler(grpAutresDonneesRemise, 18, lblDbcPrdMissionRemise, dbcPrdMissionRemise, cmdAideDbcPrdMissionRemise, chkPteAffectationToAllMissionsDevisRemise,
                lblTxtPteNombreStandardLettreMissionRemise, txtPteNombreStandardLettreMissionRemise, Label21, txtCommentaireProduitRemise);
            DispositionFrm01.Empiler(tabRemise02, 12, grpAutresDonneesRemise);

            // Critère qualitatif
            tabQualitat02.Text = "Critère qualitatif";
            grpAutresDonneesQualitat.Text = "Autres données";
            Label22.Text = "Commentaire";
            txtCommentaireProduitQualitat.Multiline = true;
            txtCommentaireProduitQualitat.Size = new Size(400, 60);
            DispositionFrm01.Empiler(grpAutresDonneesQualitat, 18, Label22, txtCommentaireProduitQualitat);
            grpPrestationsQualitat.Text = "Prestations du critère";
            grpPrestationsQualitat.Size = new Size(700, 250);
            DispositionFrm01.Colonne(grpPrestationsQualitat, 25, cmdAjoutActiviteQualitat, cmdSupprActiviteQualitat, cmdSauverActiviteQualitat, cmdReafficherActiviteQualitat, cmdRazActiviteQualitat);
            DispositionFrm01.Empiler(tabQualitat02, 12, grpAutresDonneesQualitat, grpPrestationsQualitat);

            // Bulletins, liasses, écritures, factures
            tabBULI02.Text = "Devis / lettre de mission";
            lblDbcPrdMissionBULI.Text = "Mission";
            Label27.Text = "Critère qualitatif";
            Label25.Text = "Produit de regroupement";
            lblTxtPteNombreSecondesParOperationDevisBULI.Text = "Nombre secondes par opération";
            chkPrdLettreDeMissionBULI.Text = "Lettre de mission";
            chkPrdVerrouilleBULI.Text = "Verrouillé";
            chkPtePrestationDevisNonFacturableBULI.Text = "Prestation de devis non facturable";
            chkPtePrestationEffectueeParClientDevisBULI.Text = "Prestation effectuée par le client";
            chkPtePrestationProduitRegroupementBULI.Text = "Produit de regroupement";
            chkPteAffectationToAllMissionsDevisBULI.Text = "Affectée à toutes les missions des devis";
            chkPtePrestationLieeLogicielComptabiliteBULI.Text = "Prestation liée au logiciel de comptabilité";
            grpModeValorisationProduitRegrptBULI.Text = "Mode de valorisation du produit de regroupement";
            DispositionFrm01.Empiler(grpModeValorisationProduitRegrptBULI, 18, dbcPteNoEnregPrdValorProdRegrptBULI, cmdAideGrpModeValorisationProduitRegrptBULI);
            grpPteNoEnregPrdTypeFactureNam.Text = "Type de facture";
            Label33.Text = "Type de facture";
            DispositionFrm01.Empiler(grpPteNoEnregPrdTypeFactureNam, 18, Label33, dbcPteNoEnregPrdTypeFactureNam);
            grpPteNoEnregPrdTypeEcritureNam.Text = "Type d'écriture";
            DispositionFrm01.Empiler(grpPteNoEnregPrdTypeEcritureNam, 18, dbcPteNoEnregPrdTypeEcritureNam);
            GroupBox2.Text = "Commentaire";
            Label20.Text = "Commentaire";
            txtCommentaireProduitBULI.Multiline = true;
            txtCommentaireProduitBULI.Size = new Size(400, 60);
            DispositionFrm01.Empiler(GroupBox2, 18, Label20, txtCommentaireProduitBULI);
            DispositionFrm01.Empiler(tabBULI02, 12, lblDbcPrdMissionBULI, dbcPrdMissionBULI, cmdAideDbcPrdMissionBULI, Label27, dbcCritereQualitatifBULI, cmdAideDbcCritereQualitatifBULI,
                Label25, dbcPteNoEnregPrdRegrptBULI, cmdAideDbcPteNoEnregPrdRegrptBULI, lblTxtPteNombreSecondesParOperationDevisBULI, txtPteNombreSecondesParOperationDevisBULI,
                chkPrdLettreDeMissionBULI, chkPrdVerrouilleBULI, chkPtePrestationDevisNonFacturableBULI, chkPtePrestationEffectueeParClientDevisBULI, chkPtePrestationProduitRegroupementBULI,
                grpModeValorisationProduitRegrptBULI, chkPteAffectationToAllMissionsDevisBULI, chkPtePrestationLieeLogicielComptabiliteBULI, cmdAideChkPtePrestationLieeLogicielComptabiliteBULI,
                grpPteNoEnregPrdTypeFactureNam, grpPteNoEnregPrdTypeEcritureNam, cmdAideGrpPteNoEnregPrdTypeEcritureNam, GroupBox2);

            // Données historiques du dossier
            tabDatasHistoHdd01.Text = "Données historiques";
            Label15.Text = "Code dossier";
            Label14.Text = "Nom";
            Label13.Text = "Raison sociale";
            chkDossierArchive.Text = "Dossier archivé";
            grpDatasHistoDossier.Text = "Données historiques du dossier";
            grpDatasHistoDossier.Size = new Size(700, 365);
            DispositionFrm01.Colonne(grpDatasHistoDossier, 25, cmdAjoutPeriodeHistoDos, cmdSupprPeriodeHistoDos, cmdSauverPeriodeHistoDos, cmdReafficherPeriodeHistoDos, cmdRazPeriodeHistoDos);
            DispositionFrm01.Empiler(tabDatasHistoHdd01, 12, Label15, txtCodeDossier, Label14, txtNomDossier, Label13, txtRaisonSocialeDossier, chkDossierArchive, grpDatasHistoDossier);

            // Distance kilométrique
            tabPageDistanceKM.Text = "Distance kilométrique";
            grpDistanceKMAllEntAllColl.Text = "Distance kilométrique pour toutes les entités et tous les collaborateurs";
            Label36.Text = "Distance (km)";
            lblAideDistanceKMAllEntAllColl.AutoSize = true;
            DispositionFrm01.Empiler(grpDistanceKMAllEntAllColl, 18, Label36, txtDistanceKilomAllEntAllColl);
            lblAideDistanceKMAllEntAllColl.Location = new Point(8, grpDistanceKMAllEntAllColl.Height - 4);
            grpDistanceKMAllEntAllColl.Controls.Add(lblAideDistanceKMAllEntAllColl);
            grpDistanceKMAllEntAllColl.Size = new Size(700, grpDistanceKMAllEntAllColl.Height + 22);
            grpGridDistKmSiteDoss.Size = new Size(700, 325);
            DispositionFrm01.Colonne(grpGridDistKmSiteDoss, 25, cmdAjoutLineDistKmSiteDoss, cmdSupprLineDistKmSiteDoss, cmdReafficherGridDistKmSiteDoss, cmdRazGridDistKmSiteDoss);
            lblAideDistanceKMGridSiteGeo.AutoSize = true;
            DispositionFrm01.Empiler(tabPageDistanceKM, 12, grpDistanceKMAllEntAllColl, grpGridDistKmSiteDoss, lblAideDistanceKMGridSiteGeo);

            // The tabs, in their designer order (the code hides and shows them by product)
            foreach (TabPage tabPage in new TabPage[] { tabFamilleTP, tabForTarifDegrVolu, tabFamilleFD, tabActivite01, tabActivite02, tabDatasHistoHdd01, tabFD02, tabPackNam02, tabRemise02, tabQualitat02, tabActivite03, tabActivite04, tabBULI02, tabActivite05, tabPageDistanceKM })
            {
                tabPage.AutoScroll = true;
                onglet01.TabPages.Add(tabPage);
            }
            onglet01.Dock = DockStyle.Fill;

            // The tree left, its expand box above it; the tabs right
            chkExpandTreeview.Text = "Développer l'arborescence";
            chkExpandTreeview.Location = new Point(4, 4);
            chkExpandTreeview.AutoSize = true;
            panelForChkExpandTrv.Controls.Add(chkExpandTreeview);
            panelForChkExpandTrv.Dock = DockStyle.Top;
            panelForChkExpandTrv.Height = 28;
            trvActivites.Dock = DockStyle.Fill;
            trvActivites.HideSelection = false;
            SplitContainer1.Panel1.Controls.Add(trvActivites);
            SplitContainer1.Panel1.Controls.Add(panelForChkExpandTrv);
            SplitContainer1.Panel2.Controls.Add(onglet01);
            SplitContainer1.Dock = DockStyle.Fill;
            SplitContainer1.Size = new Size(1120, 716);
            SplitContainer1.SplitterDistance = 300;

            ClientSize = new Size(1120, 740);
            Controls.Add(SplitContainer1);
            Controls.Add(menuStripGestCodeProd01);
            MainMenuStrip = menuStripGestCodeProd01;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Gestion des codes produits";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
