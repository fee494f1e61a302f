using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
    public partial class FrmOptionActiv01 : Form
    {
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            chkSaisieColonneCodeActiviteLettreMission = new System.Windows.Forms.CheckBox();
            tabPageAutreIII = new System.Windows.Forms.TabPage();
            GroupBoxAutreIII = new System.Windows.Forms.GroupBox();
            ChkFactureAfficherMontantTTCLettrePiedFacture = new System.Windows.Forms.CheckBox();
            LblFactureAfficherMontantTTCLettrePiedFacture = new System.Windows.Forms.Label();
            ChkFactureSaisieCocherAvoir = new System.Windows.Forms.CheckBox();
            LblFactureSaisieCocherAvoir = new System.Windows.Forms.Label();
            chkFactureSaisieDeviseEtrangere = new System.Windows.Forms.CheckBox();
            lblFactureSaisieDeviseEtrangere = new System.Windows.Forms.Label();
            chkFactureAfficherMontantsChiffreDeviseEtrangere = new System.Windows.Forms.CheckBox();
            lblFactureAfficherMontantsChiffreDeviseEtrangere = new System.Windows.Forms.Label();
            chkStockageJustificatifFMInBddSql = new System.Windows.Forms.CheckBox();
            lblStockageJustificatifFMInBddSql = new System.Windows.Forms.Label();
            chkHorodatageFichierPdfFacture = new System.Windows.Forms.CheckBox();
            lblHorodatageFichierPdfFacture = new System.Windows.Forms.Label();
            chkGestionAcomptesOnDatasBULI = new System.Windows.Forms.CheckBox();
            lblGestionAcomptesOnDatasBULI = new System.Windows.Forms.Label();
            chkDossierCivilitePersPhysAvantNomComplet = new System.Windows.Forms.CheckBox();
            lblDossierCivilitePersPhysAvantNomComplet = new System.Windows.Forms.Label();
            chkFacturation2TraitementsMenusCourts = new System.Windows.Forms.CheckBox();
            tabPageAutreII = new System.Windows.Forms.TabPage();
            GroupBoxAutreII = new System.Windows.Forms.GroupBox();
            lblFacturation2TraitementsMenusCourts = new System.Windows.Forms.Label();
            chkSaisieColonneCodeSectAnaPlanFacturation = new System.Windows.Forms.CheckBox();
            lblSaisieColonneCodeSectAnaPlanFacturation = new System.Windows.Forms.Label();
            chkRefacturationActivitesNonPrevues = new System.Windows.Forms.CheckBox();
            lblRefacturationActivitesNonPrevues = new System.Windows.Forms.Label();
            chkLettMissOldImprimerWithRTF = new System.Windows.Forms.CheckBox();
            lblLettMissOldImprimerWithRTF = new System.Windows.Forms.Label();
            chkAfficherOptionsLettreMissionDevisPM = new System.Windows.Forms.CheckBox();
            lblAfficherOptionsLettreMissionDevisPM = new System.Windows.Forms.Label();
            lblSaisieColonneCodeActiviteBudgetMission = new System.Windows.Forms.Label();
            chkSupprFichiersLocalBasesTemporaire = new System.Windows.Forms.CheckBox();
            lblSupprFichiersLocalBasesTemporaire = new System.Windows.Forms.Label();
            chkRegrpMissionDossier = new System.Windows.Forms.CheckBox();
            lblRegrpMissionDossier = new System.Windows.Forms.Label();
            chkSaisieColonneCodeActiviteBudgetMission = new System.Windows.Forms.CheckBox();
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa = new System.Windows.Forms.CheckBox();
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa = new System.Windows.Forms.Label();
            chkNewTimeBudget = new System.Windows.Forms.CheckBox();
            lblNewTimeBudget = new System.Windows.Forms.Label();
            chkAutreDatabaseNameSvrSql = new System.Windows.Forms.CheckBox();
            lblAutreDatabaseNameSvrSql = new System.Windows.Forms.Label();
            chkModelisateurModeFull = new System.Windows.Forms.CheckBox();
            lblModelisateurModeFull = new System.Windows.Forms.Label();
            chkCrystalReports = new System.Windows.Forms.CheckBox();
            lblCrystalReports = new System.Windows.Forms.Label();
            chkEnDevGI = new System.Windows.Forms.CheckBox();
            lblEnDevGI = new System.Windows.Forms.Label();
            lblShowAllOptions = new System.Windows.Forms.Label();
            tabPageOptionsCacheesI = new System.Windows.Forms.TabPage();
            chkShowAllOptions = new System.Windows.Forms.CheckBox();
            lblSaisieColonneCodeActiviteLettreMission = new System.Windows.Forms.Label();
            lblColonneActiviteNonPrevueSaisieTemps = new System.Windows.Forms.Label();
            tabPageSaisieTemps2 = new System.Windows.Forms.TabPage();
            GroupBoxSaisieTpsII = new System.Windows.Forms.GroupBox();
            chkColonneActiviteNonPrevueSaisieTemps = new System.Windows.Forms.CheckBox();
            lblSaisieAssisteeTemps = new System.Windows.Forms.Label();
            chkSaisieAssisteeTemps = new System.Windows.Forms.CheckBox();
            lblSaisieColonneCodeActiviteSaisieFD = new System.Windows.Forms.Label();
            chkSaisieColonneCodeActiviteSaisieFD = new System.Windows.Forms.CheckBox();
            lblSaisieColonneCodeActiviteSaisieTemps = new System.Windows.Forms.Label();
            chkSaisieColonneCodeActiviteSaisieTemps = new System.Windows.Forms.CheckBox();
            lblVerrouTemporelSaisieTemps = new System.Windows.Forms.Label();
            lblGestionTempsCollToutesEntites = new System.Windows.Forms.Label();
            chkVerrouTemporelSaisieTemps = new System.Windows.Forms.CheckBox();
            chkGestionTempsCollToutesEntites = new System.Windows.Forms.CheckBox();
            lblSaisieLibelleLibreSaisieFD = new System.Windows.Forms.Label();
            chkSaisieLibelleLibreSaisieFD = new System.Windows.Forms.CheckBox();
            lblSaisieDirecteTempsSqlServer = new System.Windows.Forms.Label();
            lblSaisieTempsModeDeconnecte = new System.Windows.Forms.Label();
            lblSaisieTempsSiteModeDeconnecte = new System.Windows.Forms.Label();
            lblSaisieForfaitParActivite = new System.Windows.Forms.Label();
            lblAffichageCompteAuxiliaireFD = new System.Windows.Forms.Label();
            tabPageSaisieTemps1 = new System.Windows.Forms.TabPage();
            FrameSaisieTpsI = new System.Windows.Forms.GroupBox();
            lblAffichageSectionAnalytiqueFD = new System.Windows.Forms.Label();
            lblEnvoiTempsDepuisSaisDecentral = new System.Windows.Forms.Label();
            chkSaisieDirecteTempsSqlServer = new System.Windows.Forms.CheckBox();
            chkSaisieTempsModeDeconnecte = new System.Windows.Forms.CheckBox();
            chkSaisieTempsSiteModeDeconnecte = new System.Windows.Forms.CheckBox();
            chkSaisieForfaitParActivite = new System.Windows.Forms.CheckBox();
            chkAffichageCompteAuxiliaireFD = new System.Windows.Forms.CheckBox();
            chkAffichageSectionAnalytiqueFD = new System.Windows.Forms.CheckBox();
            chkEnvoiTempsDepuisSaisDecentral = new System.Windows.Forms.CheckBox();
            ctrlTabPage = new System.Windows.Forms.TabControl();
            tabPageModele = new System.Windows.Forms.TabPage();
            GroupBoxModeleMission = new System.Windows.Forms.GroupBox();
            chkSaisieColonneRangPlanFacturationModeleMission = new System.Windows.Forms.CheckBox();
            lblSaisieColonneRangPlanFacturationModeleMission = new System.Windows.Forms.Label();
            chkSaisieColonneCodeActiviteModeleMission = new System.Windows.Forms.CheckBox();
            lblSaisieColonneCodeActiviteModeleMission = new System.Windows.Forms.Label();
            tabPageAutreI = new System.Windows.Forms.TabPage();
            FrameAutreI = new System.Windows.Forms.GroupBox();
            chkFusionSynchroSQLPortableServeur = new System.Windows.Forms.CheckBox();
            chkMajDonneesChaqueOuverture = new System.Windows.Forms.CheckBox();
            chkExportDonneesComptablesVersBaseSQL = new System.Windows.Forms.CheckBox();
            lblFusionSynchroSQLPortableServeur = new System.Windows.Forms.Label();
            lblMajDonneesChaqueOuverture = new System.Windows.Forms.Label();
            lblExportDonneesComptablesVersBaseSQL = new System.Windows.Forms.Label();
            tabPageAutreIV = new System.Windows.Forms.TabPage();
            GroupBoxAutreIV = new System.Windows.Forms.GroupBox();
            ChkSetParamPaysEntiteImprFact = new System.Windows.Forms.CheckBox();
            LblSetParamPaysEntiteImprFact = new System.Windows.Forms.Label();
            tabPageOptionsCacheesII = new System.Windows.Forms.TabPage();
            ChkSetParamNumerotationFacturesNC_PF = new System.Windows.Forms.CheckBox();
            LblSetParamNumerotationFacturesNC_PF = new System.Windows.Forms.Label();
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts = new System.Windows.Forms.CheckBox();
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts = new System.Windows.Forms.Label();
            cmdFermer = new System.Windows.Forms.Button();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            TxtLblChkSetParamEnvoiParMailVerifierAdresseMail = new System.Windows.Forms.TextBox();
            ChkSetParamEnvoiParMailVerifierAdresseMail = new System.Windows.Forms.CheckBox();
            TxtLblChkVerrouillerModifCpteursMoisAnnee = new System.Windows.Forms.TextBox();
            ChkVerrouillerModifCpteursMoisAnnee = new System.Windows.Forms.CheckBox();
            tabPageAutreIII.SuspendLayout();
            GroupBoxAutreIII.SuspendLayout();
            tabPageAutreII.SuspendLayout();
            GroupBoxAutreII.SuspendLayout();
            tabPageOptionsCacheesI.SuspendLayout();
            tabPageSaisieTemps2.SuspendLayout();
            GroupBoxSaisieTpsII.SuspendLayout();
            tabPageSaisieTemps1.SuspendLayout();
            FrameSaisieTpsI.SuspendLayout();
            ctrlTabPage.SuspendLayout();
            tabPageModele.SuspendLayout();
            GroupBoxModeleMission.SuspendLayout();
            tabPageAutreI.SuspendLayout();
            FrameAutreI.SuspendLayout();
            tabPageAutreIV.SuspendLayout();
            GroupBoxAutreIV.SuspendLayout();
            tabPageOptionsCacheesII.SuspendLayout();
            SuspendLayout();
            // 
            // chkSaisieColonneCodeActiviteLettreMission
            // 
            chkSaisieColonneCodeActiviteLettreMission.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieColonneCodeActiviteLettreMission.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieColonneCodeActiviteLettreMission.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieColonneCodeActiviteLettreMission.Location = new System.Drawing.Point(8, 220);
            chkSaisieColonneCodeActiviteLettreMission.Name = "chkSaisieColonneCodeActiviteLettreMission";
            chkSaisieColonneCodeActiviteLettreMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieColonneCodeActiviteLettreMission.Size = new System.Drawing.Size(481, 17);
            chkSaisieColonneCodeActiviteLettreMission.TabIndex = 6;
            chkSaisieColonneCodeActiviteLettreMission.Text = "Colonne \"Code activité\" en saisie des activités de la lettre de mission";
            chkSaisieColonneCodeActiviteLettreMission.UseVisualStyleBackColor = false;
            // 
            // tabPageAutreIII
            // 
            tabPageAutreIII.Controls.Add(GroupBoxAutreIII);
            tabPageAutreIII.Location = new System.Drawing.Point(4, 22);
            tabPageAutreIII.Name = "tabPageAutreIII";
            tabPageAutreIII.Padding = new System.Windows.Forms.Padding(3);
            tabPageAutreIII.Size = new System.Drawing.Size(913, 508);
            tabPageAutreIII.TabIndex = 6;
            tabPageAutreIII.Text = "Autre (III)";
            tabPageAutreIII.UseVisualStyleBackColor = true;
            // 
            // GroupBoxAutreIII
            // 
            GroupBoxAutreIII.BackColor = System.Drawing.SystemColors.Control;
            GroupBoxAutreIII.Controls.Add(ChkFactureAfficherMontantTTCLettrePiedFacture);
            GroupBoxAutreIII.Controls.Add(LblFactureAfficherMontantTTCLettrePiedFacture);
            GroupBoxAutreIII.Controls.Add(ChkFactureSaisieCocherAvoir);
            GroupBoxAutreIII.Controls.Add(LblFactureSaisieCocherAvoir);
            GroupBoxAutreIII.Controls.Add(chkFactureSaisieDeviseEtrangere);
            GroupBoxAutreIII.Controls.Add(lblFactureSaisieDeviseEtrangere);
            GroupBoxAutreIII.Controls.Add(chkFactureAfficherMontantsChiffreDeviseEtrangere);
            GroupBoxAutreIII.Controls.Add(lblFactureAfficherMontantsChiffreDeviseEtrangere);
            GroupBoxAutreIII.Controls.Add(chkStockageJustificatifFMInBddSql);
            GroupBoxAutreIII.Controls.Add(lblStockageJustificatifFMInBddSql);
            GroupBoxAutreIII.Controls.Add(chkHorodatageFichierPdfFacture);
            GroupBoxAutreIII.Controls.Add(lblHorodatageFichierPdfFacture);
            GroupBoxAutreIII.ForeColor = System.Drawing.SystemColors.ControlText;
            GroupBoxAutreIII.Location = new System.Drawing.Point(12, 11);
            GroupBoxAutreIII.Name = "GroupBoxAutreIII";
            GroupBoxAutreIII.Padding = new System.Windows.Forms.Padding(0);
            GroupBoxAutreIII.RightToLeft = System.Windows.Forms.RightToLeft.No;
            GroupBoxAutreIII.Size = new System.Drawing.Size(889, 486);
            GroupBoxAutreIII.TabIndex = 0;
            GroupBoxAutreIII.TabStop = false;
            // 
            // ChkFactureAfficherMontantTTCLettrePiedFacture
            // 
            ChkFactureAfficherMontantTTCLettrePiedFacture.BackColor = System.Drawing.SystemColors.Control;
            ChkFactureAfficherMontantTTCLettrePiedFacture.Cursor = System.Windows.Forms.Cursors.Default;
            ChkFactureAfficherMontantTTCLettrePiedFacture.ForeColor = System.Drawing.SystemColors.ControlText;
            ChkFactureAfficherMontantTTCLettrePiedFacture.Location = new System.Drawing.Point(8, 256);
            ChkFactureAfficherMontantTTCLettrePiedFacture.Name = "ChkFactureAfficherMontantTTCLettrePiedFacture";
            ChkFactureAfficherMontantTTCLettrePiedFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ChkFactureAfficherMontantTTCLettrePiedFacture.Size = new System.Drawing.Size(581, 17);
            ChkFactureAfficherMontantTTCLettrePiedFacture.TabIndex = 6;
            ChkFactureAfficherMontantTTCLettrePiedFacture.Text = "Afficher sur la facture, le montant TTC en lettre dans le pied de facture";
            ChkFactureAfficherMontantTTCLettrePiedFacture.UseVisualStyleBackColor = false;
            // 
            // LblFactureAfficherMontantTTCLettrePiedFacture
            // 
            LblFactureAfficherMontantTTCLettrePiedFacture.BackColor = System.Drawing.SystemColors.Control;
            LblFactureAfficherMontantTTCLettrePiedFacture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            LblFactureAfficherMontantTTCLettrePiedFacture.Cursor = System.Windows.Forms.Cursors.Default;
            LblFactureAfficherMontantTTCLettrePiedFacture.ForeColor = System.Drawing.SystemColors.ControlText;
            LblFactureAfficherMontantTTCLettrePiedFacture.Location = new System.Drawing.Point(36, 276);
            LblFactureAfficherMontantTTCLettrePiedFacture.Name = "LblFactureAfficherMontantTTCLettrePiedFacture";
            LblFactureAfficherMontantTTCLettrePiedFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
            LblFactureAfficherMontantTTCLettrePiedFacture.Size = new System.Drawing.Size(833, 50);
            LblFactureAfficherMontantTTCLettrePiedFacture.TabIndex = 7;
            LblFactureAfficherMontantTTCLettrePiedFacture.Text = "Label1";
            // 
            // ChkFactureSaisieCocherAvoir
            // 
            ChkFactureSaisieCocherAvoir.BackColor = System.Drawing.SystemColors.Control;
            ChkFactureSaisieCocherAvoir.Cursor = System.Windows.Forms.Cursors.Default;
            ChkFactureSaisieCocherAvoir.ForeColor = System.Drawing.SystemColors.ControlText;
            ChkFactureSaisieCocherAvoir.Location = new System.Drawing.Point(8, 408);
            ChkFactureSaisieCocherAvoir.Name = "ChkFactureSaisieCocherAvoir";
            ChkFactureSaisieCocherAvoir.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ChkFactureSaisieCocherAvoir.Size = new System.Drawing.Size(681, 17);
            ChkFactureSaisieCocherAvoir.TabIndex = 10;
            ChkFactureSaisieCocherAvoir.Text = "Pouvoir cocher la case \"Avoir\" dans l’éditeur des factures";
            ChkFactureSaisieCocherAvoir.UseVisualStyleBackColor = false;
            // 
            // LblFactureSaisieCocherAvoir
            // 
            LblFactureSaisieCocherAvoir.BackColor = System.Drawing.SystemColors.Control;
            LblFactureSaisieCocherAvoir.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            LblFactureSaisieCocherAvoir.Cursor = System.Windows.Forms.Cursors.Default;
            LblFactureSaisieCocherAvoir.ForeColor = System.Drawing.SystemColors.ControlText;
            LblFactureSaisieCocherAvoir.Location = new System.Drawing.Point(40, 428);
            LblFactureSaisieCocherAvoir.Name = "LblFactureSaisieCocherAvoir";
            LblFactureSaisieCocherAvoir.RightToLeft = System.Windows.Forms.RightToLeft.No;
            LblFactureSaisieCocherAvoir.Size = new System.Drawing.Size(833, 50);
            LblFactureSaisieCocherAvoir.TabIndex = 11;
            LblFactureSaisieCocherAvoir.Text = "Label1";
            // 
            // chkFactureSaisieDeviseEtrangere
            // 
            chkFactureSaisieDeviseEtrangere.BackColor = System.Drawing.SystemColors.Control;
            chkFactureSaisieDeviseEtrangere.Cursor = System.Windows.Forms.Cursors.Default;
            chkFactureSaisieDeviseEtrangere.ForeColor = System.Drawing.SystemColors.ControlText;
            chkFactureSaisieDeviseEtrangere.Location = new System.Drawing.Point(8, 334);
            chkFactureSaisieDeviseEtrangere.Name = "chkFactureSaisieDeviseEtrangere";
            chkFactureSaisieDeviseEtrangere.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkFactureSaisieDeviseEtrangere.Size = new System.Drawing.Size(681, 17);
            chkFactureSaisieDeviseEtrangere.TabIndex = 8;
            chkFactureSaisieDeviseEtrangere.Text = "Afficher dans l’éditeur des factures, en saisie, la colonne « Montant en devise »" + " et l’onglet « Calcul en devise »";
            chkFactureSaisieDeviseEtrangere.UseVisualStyleBackColor = false;
            // 
            // lblFactureSaisieDeviseEtrangere
            // 
            lblFactureSaisieDeviseEtrangere.BackColor = System.Drawing.SystemColors.Control;
            lblFactureSaisieDeviseEtrangere.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblFactureSaisieDeviseEtrangere.Cursor = System.Windows.Forms.Cursors.Default;
            lblFactureSaisieDeviseEtrangere.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFactureSaisieDeviseEtrangere.Location = new System.Drawing.Point(40, 354);
            lblFactureSaisieDeviseEtrangere.Name = "lblFactureSaisieDeviseEtrangere";
            lblFactureSaisieDeviseEtrangere.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblFactureSaisieDeviseEtrangere.Size = new System.Drawing.Size(833, 50);
            lblFactureSaisieDeviseEtrangere.TabIndex = 9;
            lblFactureSaisieDeviseEtrangere.Text = "Label1";
            // 
            // chkFactureAfficherMontantsChiffreDeviseEtrangere
            // 
            chkFactureAfficherMontantsChiffreDeviseEtrangere.BackColor = System.Drawing.SystemColors.Control;
            chkFactureAfficherMontantsChiffreDeviseEtrangere.Cursor = System.Windows.Forms.Cursors.Default;
            chkFactureAfficherMontantsChiffreDeviseEtrangere.ForeColor = System.Drawing.SystemColors.ControlText;
            chkFactureAfficherMontantsChiffreDeviseEtrangere.Location = new System.Drawing.Point(8, 179);
            chkFactureAfficherMontantsChiffreDeviseEtrangere.Name = "chkFactureAfficherMontantsChiffreDeviseEtrangere";
            chkFactureAfficherMontantsChiffreDeviseEtrangere.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkFactureAfficherMontantsChiffreDeviseEtrangere.Size = new System.Drawing.Size(581, 17);
            chkFactureAfficherMontantsChiffreDeviseEtrangere.TabIndex = 4;
            chkFactureAfficherMontantsChiffreDeviseEtrangere.Text = "Afficher sur la facture, les montants en chiffre en devise étrangère";
            chkFactureAfficherMontantsChiffreDeviseEtrangere.UseVisualStyleBackColor = false;
            // 
            // lblFactureAfficherMontantsChiffreDeviseEtrangere
            // 
            lblFactureAfficherMontantsChiffreDeviseEtrangere.BackColor = System.Drawing.SystemColors.Control;
            lblFactureAfficherMontantsChiffreDeviseEtrangere.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblFactureAfficherMontantsChiffreDeviseEtrangere.Cursor = System.Windows.Forms.Cursors.Default;
            lblFactureAfficherMontantsChiffreDeviseEtrangere.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFactureAfficherMontantsChiffreDeviseEtrangere.Location = new System.Drawing.Point(40, 199);
            lblFactureAfficherMontantsChiffreDeviseEtrangere.Name = "lblFactureAfficherMontantsChiffreDeviseEtrangere";
            lblFactureAfficherMontantsChiffreDeviseEtrangere.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblFactureAfficherMontantsChiffreDeviseEtrangere.Size = new System.Drawing.Size(833, 50);
            lblFactureAfficherMontantsChiffreDeviseEtrangere.TabIndex = 5;
            lblFactureAfficherMontantsChiffreDeviseEtrangere.Text = "Label1";
            // 
            // chkStockageJustificatifFMInBddSql
            // 
            chkStockageJustificatifFMInBddSql.BackColor = System.Drawing.SystemColors.Control;
            chkStockageJustificatifFMInBddSql.Cursor = System.Windows.Forms.Cursors.Default;
            chkStockageJustificatifFMInBddSql.ForeColor = System.Drawing.SystemColors.ControlText;
            chkStockageJustificatifFMInBddSql.Location = new System.Drawing.Point(8, 76);
            chkStockageJustificatifFMInBddSql.Name = "chkStockageJustificatifFMInBddSql";
            chkStockageJustificatifFMInBddSql.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkStockageJustificatifFMInBddSql.Size = new System.Drawing.Size(481, 17);
            chkStockageJustificatifFMInBddSql.TabIndex = 2;
            chkStockageJustificatifFMInBddSql.Text = "Stockage des justificatifs des frais de mission en base de données SQL";
            chkStockageJustificatifFMInBddSql.UseVisualStyleBackColor = false;
            // 
            // lblStockageJustificatifFMInBddSql
            // 
            lblStockageJustificatifFMInBddSql.BackColor = System.Drawing.SystemColors.Control;
            lblStockageJustificatifFMInBddSql.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblStockageJustificatifFMInBddSql.Cursor = System.Windows.Forms.Cursors.Default;
            lblStockageJustificatifFMInBddSql.ForeColor = System.Drawing.SystemColors.ControlText;
            lblStockageJustificatifFMInBddSql.Location = new System.Drawing.Point(40, 100);
            lblStockageJustificatifFMInBddSql.Name = "lblStockageJustificatifFMInBddSql";
            lblStockageJustificatifFMInBddSql.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblStockageJustificatifFMInBddSql.Size = new System.Drawing.Size(833, 67);
            lblStockageJustificatifFMInBddSql.TabIndex = 3;
            lblStockageJustificatifFMInBddSql.Text = "Label1";
            // 
            // chkHorodatageFichierPdfFacture
            // 
            chkHorodatageFichierPdfFacture.BackColor = System.Drawing.SystemColors.Control;
            chkHorodatageFichierPdfFacture.Cursor = System.Windows.Forms.Cursors.Default;
            chkHorodatageFichierPdfFacture.ForeColor = System.Drawing.SystemColors.ControlText;
            chkHorodatageFichierPdfFacture.Location = new System.Drawing.Point(8, 16);
            chkHorodatageFichierPdfFacture.Name = "chkHorodatageFichierPdfFacture";
            chkHorodatageFichierPdfFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkHorodatageFichierPdfFacture.Size = new System.Drawing.Size(481, 17);
            chkHorodatageFichierPdfFacture.TabIndex = 0;
            chkHorodatageFichierPdfFacture.Text = "Horodatage des fichiers PDF lors de la numérotation/impression des factures";
            chkHorodatageFichierPdfFacture.UseVisualStyleBackColor = false;
            // 
            // lblHorodatageFichierPdfFacture
            // 
            lblHorodatageFichierPdfFacture.BackColor = System.Drawing.SystemColors.Control;
            lblHorodatageFichierPdfFacture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblHorodatageFichierPdfFacture.Cursor = System.Windows.Forms.Cursors.Default;
            lblHorodatageFichierPdfFacture.ForeColor = System.Drawing.SystemColors.ControlText;
            lblHorodatageFichierPdfFacture.Location = new System.Drawing.Point(40, 40);
            lblHorodatageFichierPdfFacture.Name = "lblHorodatageFichierPdfFacture";
            lblHorodatageFichierPdfFacture.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblHorodatageFichierPdfFacture.Size = new System.Drawing.Size(833, 33);
            lblHorodatageFichierPdfFacture.TabIndex = 1;
            lblHorodatageFichierPdfFacture.Text = "Label1";
            // 
            // chkGestionAcomptesOnDatasBULI
            // 
            chkGestionAcomptesOnDatasBULI.BackColor = System.Drawing.SystemColors.Control;
            chkGestionAcomptesOnDatasBULI.Cursor = System.Windows.Forms.Cursors.Default;
            chkGestionAcomptesOnDatasBULI.ForeColor = System.Drawing.SystemColors.ControlText;
            chkGestionAcomptesOnDatasBULI.Location = new System.Drawing.Point(12, 420);
            chkGestionAcomptesOnDatasBULI.Name = "chkGestionAcomptesOnDatasBULI";
            chkGestionAcomptesOnDatasBULI.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkGestionAcomptesOnDatasBULI.Size = new System.Drawing.Size(481, 17);
            chkGestionAcomptesOnDatasBULI.TabIndex = 12;
            chkGestionAcomptesOnDatasBULI.Text = "Gestion des acomptes sur les données BU/LI";
            chkGestionAcomptesOnDatasBULI.UseVisualStyleBackColor = false;
            // 
            // lblGestionAcomptesOnDatasBULI
            // 
            lblGestionAcomptesOnDatasBULI.BackColor = System.Drawing.SystemColors.Control;
            lblGestionAcomptesOnDatasBULI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblGestionAcomptesOnDatasBULI.Cursor = System.Windows.Forms.Cursors.Default;
            lblGestionAcomptesOnDatasBULI.ForeColor = System.Drawing.SystemColors.ControlText;
            lblGestionAcomptesOnDatasBULI.Location = new System.Drawing.Point(44, 444);
            lblGestionAcomptesOnDatasBULI.Name = "lblGestionAcomptesOnDatasBULI";
            lblGestionAcomptesOnDatasBULI.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblGestionAcomptesOnDatasBULI.Size = new System.Drawing.Size(833, 33);
            lblGestionAcomptesOnDatasBULI.TabIndex = 13;
            lblGestionAcomptesOnDatasBULI.Text = "Label1";
            // 
            // chkDossierCivilitePersPhysAvantNomComplet
            // 
            chkDossierCivilitePersPhysAvantNomComplet.BackColor = System.Drawing.SystemColors.Control;
            chkDossierCivilitePersPhysAvantNomComplet.Cursor = System.Windows.Forms.Cursors.Default;
            chkDossierCivilitePersPhysAvantNomComplet.ForeColor = System.Drawing.SystemColors.ControlText;
            chkDossierCivilitePersPhysAvantNomComplet.Location = new System.Drawing.Point(12, 350);
            chkDossierCivilitePersPhysAvantNomComplet.Name = "chkDossierCivilitePersPhysAvantNomComplet";
            chkDossierCivilitePersPhysAvantNomComplet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkDossierCivilitePersPhysAvantNomComplet.Size = new System.Drawing.Size(865, 17);
            chkDossierCivilitePersPhysAvantNomComplet.TabIndex = 10;
            chkDossierCivilitePersPhysAvantNomComplet.Text = "Impression des factures : civilité de la personne physique affichée avant le nom complet";
            chkDossierCivilitePersPhysAvantNomComplet.UseVisualStyleBackColor = false;
            // 
            // lblDossierCivilitePersPhysAvantNomComplet
            // 
            lblDossierCivilitePersPhysAvantNomComplet.BackColor = System.Drawing.SystemColors.Control;
            lblDossierCivilitePersPhysAvantNomComplet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblDossierCivilitePersPhysAvantNomComplet.Cursor = System.Windows.Forms.Cursors.Default;
            lblDossierCivilitePersPhysAvantNomComplet.ForeColor = System.Drawing.SystemColors.ControlText;
            lblDossierCivilitePersPhysAvantNomComplet.Location = new System.Drawing.Point(44, 374);
            lblDossierCivilitePersPhysAvantNomComplet.Name = "lblDossierCivilitePersPhysAvantNomComplet";
            lblDossierCivilitePersPhysAvantNomComplet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblDossierCivilitePersPhysAvantNomComplet.Size = new System.Drawing.Size(833, 43);
            lblDossierCivilitePersPhysAvantNomComplet.TabIndex = 11;
            lblDossierCivilitePersPhysAvantNomComplet.Text = "Label1";
            // 
            // chkFacturation2TraitementsMenusCourts
            // 
            chkFacturation2TraitementsMenusCourts.BackColor = System.Drawing.SystemColors.Control;
            chkFacturation2TraitementsMenusCourts.Cursor = System.Windows.Forms.Cursors.Default;
            chkFacturation2TraitementsMenusCourts.ForeColor = System.Drawing.SystemColors.ControlText;
            chkFacturation2TraitementsMenusCourts.Location = new System.Drawing.Point(12, 284);
            chkFacturation2TraitementsMenusCourts.Name = "chkFacturation2TraitementsMenusCourts";
            chkFacturation2TraitementsMenusCourts.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkFacturation2TraitementsMenusCourts.Size = new System.Drawing.Size(865, 17);
            chkFacturation2TraitementsMenusCourts.TabIndex = 8;
            chkFacturation2TraitementsMenusCourts.Text = "Menus courts activés sur les traitements de la mission, du dossier, de la facture," + " du groupe de facturation et sur \'groupes de facturation\' dans la fenêtre facturation";
            chkFacturation2TraitementsMenusCourts.UseVisualStyleBackColor = false;
            // 
            // tabPageAutreII
            // 
            tabPageAutreII.Controls.Add(GroupBoxAutreII);
            tabPageAutreII.Location = new System.Drawing.Point(4, 22);
            tabPageAutreII.Name = "tabPageAutreII";
            tabPageAutreII.Padding = new System.Windows.Forms.Padding(3);
            tabPageAutreII.Size = new System.Drawing.Size(913, 508);
            tabPageAutreII.TabIndex = 4;
            tabPageAutreII.Text = "Autre (II)";
            tabPageAutreII.UseVisualStyleBackColor = true;
            // 
            // GroupBoxAutreII
            // 
            GroupBoxAutreII.BackColor = System.Drawing.SystemColors.Control;
            GroupBoxAutreII.Controls.Add(chkGestionAcomptesOnDatasBULI);
            GroupBoxAutreII.Controls.Add(lblGestionAcomptesOnDatasBULI);
            GroupBoxAutreII.Controls.Add(chkDossierCivilitePersPhysAvantNomComplet);
            GroupBoxAutreII.Controls.Add(lblDossierCivilitePersPhysAvantNomComplet);
            GroupBoxAutreII.Controls.Add(chkFacturation2TraitementsMenusCourts);
            GroupBoxAutreII.Controls.Add(lblFacturation2TraitementsMenusCourts);
            GroupBoxAutreII.Controls.Add(chkSaisieColonneCodeSectAnaPlanFacturation);
            GroupBoxAutreII.Controls.Add(lblSaisieColonneCodeSectAnaPlanFacturation);
            GroupBoxAutreII.Controls.Add(chkRefacturationActivitesNonPrevues);
            GroupBoxAutreII.Controls.Add(lblRefacturationActivitesNonPrevues);
            GroupBoxAutreII.Controls.Add(chkLettMissOldImprimerWithRTF);
            GroupBoxAutreII.Controls.Add(lblLettMissOldImprimerWithRTF);
            GroupBoxAutreII.Controls.Add(chkAfficherOptionsLettreMissionDevisPM);
            GroupBoxAutreII.Controls.Add(lblAfficherOptionsLettreMissionDevisPM);
            GroupBoxAutreII.ForeColor = System.Drawing.SystemColors.ControlText;
            GroupBoxAutreII.Location = new System.Drawing.Point(12, 11);
            GroupBoxAutreII.Name = "GroupBoxAutreII";
            GroupBoxAutreII.Padding = new System.Windows.Forms.Padding(0);
            GroupBoxAutreII.RightToLeft = System.Windows.Forms.RightToLeft.No;
            GroupBoxAutreII.Size = new System.Drawing.Size(889, 486);
            GroupBoxAutreII.TabIndex = 0;
            GroupBoxAutreII.TabStop = false;
            // 
            // lblFacturation2TraitementsMenusCourts
            // 
            lblFacturation2TraitementsMenusCourts.BackColor = System.Drawing.SystemColors.Control;
            lblFacturation2TraitementsMenusCourts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblFacturation2TraitementsMenusCourts.Cursor = System.Windows.Forms.Cursors.Default;
            lblFacturation2TraitementsMenusCourts.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFacturation2TraitementsMenusCourts.Location = new System.Drawing.Point(44, 308);
            lblFacturation2TraitementsMenusCourts.Name = "lblFacturation2TraitementsMenusCourts";
            lblFacturation2TraitementsMenusCourts.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblFacturation2TraitementsMenusCourts.Size = new System.Drawing.Size(833, 33);
            lblFacturation2TraitementsMenusCourts.TabIndex = 9;
            lblFacturation2TraitementsMenusCourts.Text = "Label1";
            // 
            // chkSaisieColonneCodeSectAnaPlanFacturation
            // 
            chkSaisieColonneCodeSectAnaPlanFacturation.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieColonneCodeSectAnaPlanFacturation.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieColonneCodeSectAnaPlanFacturation.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieColonneCodeSectAnaPlanFacturation.Location = new System.Drawing.Point(12, 217);
            chkSaisieColonneCodeSectAnaPlanFacturation.Name = "chkSaisieColonneCodeSectAnaPlanFacturation";
            chkSaisieColonneCodeSectAnaPlanFacturation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieColonneCodeSectAnaPlanFacturation.Size = new System.Drawing.Size(865, 17);
            chkSaisieColonneCodeSectAnaPlanFacturation.TabIndex = 6;
            chkSaisieColonneCodeSectAnaPlanFacturation.Text = "Colonne \"Code Section analytique\" visible en saisie du plan de facturation des mod" + "èles de mission et des missions";
            chkSaisieColonneCodeSectAnaPlanFacturation.UseVisualStyleBackColor = false;
            // 
            // lblSaisieColonneCodeSectAnaPlanFacturation
            // 
            lblSaisieColonneCodeSectAnaPlanFacturation.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieColonneCodeSectAnaPlanFacturation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieColonneCodeSectAnaPlanFacturation.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieColonneCodeSectAnaPlanFacturation.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieColonneCodeSectAnaPlanFacturation.Location = new System.Drawing.Point(44, 241);
            lblSaisieColonneCodeSectAnaPlanFacturation.Name = "lblSaisieColonneCodeSectAnaPlanFacturation";
            lblSaisieColonneCodeSectAnaPlanFacturation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieColonneCodeSectAnaPlanFacturation.Size = new System.Drawing.Size(833, 33);
            lblSaisieColonneCodeSectAnaPlanFacturation.TabIndex = 7;
            lblSaisieColonneCodeSectAnaPlanFacturation.Text = "Label1";
            // 
            // chkRefacturationActivitesNonPrevues
            // 
            chkRefacturationActivitesNonPrevues.BackColor = System.Drawing.SystemColors.Control;
            chkRefacturationActivitesNonPrevues.Cursor = System.Windows.Forms.Cursors.Default;
            chkRefacturationActivitesNonPrevues.ForeColor = System.Drawing.SystemColors.ControlText;
            chkRefacturationActivitesNonPrevues.Location = new System.Drawing.Point(8, 154);
            chkRefacturationActivitesNonPrevues.Name = "chkRefacturationActivitesNonPrevues";
            chkRefacturationActivitesNonPrevues.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkRefacturationActivitesNonPrevues.Size = new System.Drawing.Size(481, 17);
            chkRefacturationActivitesNonPrevues.TabIndex = 4;
            chkRefacturationActivitesNonPrevues.Text = "Refacturation des activités non prévues";
            chkRefacturationActivitesNonPrevues.UseVisualStyleBackColor = false;
            // 
            // lblRefacturationActivitesNonPrevues
            // 
            lblRefacturationActivitesNonPrevues.BackColor = System.Drawing.SystemColors.Control;
            lblRefacturationActivitesNonPrevues.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblRefacturationActivitesNonPrevues.Cursor = System.Windows.Forms.Cursors.Default;
            lblRefacturationActivitesNonPrevues.ForeColor = System.Drawing.SystemColors.ControlText;
            lblRefacturationActivitesNonPrevues.Location = new System.Drawing.Point(40, 178);
            lblRefacturationActivitesNonPrevues.Name = "lblRefacturationActivitesNonPrevues";
            lblRefacturationActivitesNonPrevues.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblRefacturationActivitesNonPrevues.Size = new System.Drawing.Size(833, 33);
            lblRefacturationActivitesNonPrevues.TabIndex = 5;
            lblRefacturationActivitesNonPrevues.Text = "Label1";
            // 
            // chkLettMissOldImprimerWithRTF
            // 
            chkLettMissOldImprimerWithRTF.BackColor = System.Drawing.SystemColors.Control;
            chkLettMissOldImprimerWithRTF.Cursor = System.Windows.Forms.Cursors.Default;
            chkLettMissOldImprimerWithRTF.ForeColor = System.Drawing.SystemColors.ControlText;
            chkLettMissOldImprimerWithRTF.Location = new System.Drawing.Point(8, 85);
            chkLettMissOldImprimerWithRTF.Name = "chkLettMissOldImprimerWithRTF";
            chkLettMissOldImprimerWithRTF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkLettMissOldImprimerWithRTF.Size = new System.Drawing.Size(481, 17);
            chkLettMissOldImprimerWithRTF.TabIndex = 2;
            chkLettMissOldImprimerWithRTF.Text = "Imprimer les documents de la lettre de mission simplifiée en utilisant les fichier" + "s RTF";
            chkLettMissOldImprimerWithRTF.UseVisualStyleBackColor = false;
            // 
            // lblLettMissOldImprimerWithRTF
            // 
            lblLettMissOldImprimerWithRTF.BackColor = System.Drawing.SystemColors.Control;
            lblLettMissOldImprimerWithRTF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLettMissOldImprimerWithRTF.Cursor = System.Windows.Forms.Cursors.Default;
            lblLettMissOldImprimerWithRTF.ForeColor = System.Drawing.SystemColors.ControlText;
            lblLettMissOldImprimerWithRTF.Location = new System.Drawing.Point(40, 109);
            lblLettMissOldImprimerWithRTF.Name = "lblLettMissOldImprimerWithRTF";
            lblLettMissOldImprimerWithRTF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblLettMissOldImprimerWithRTF.Size = new System.Drawing.Size(833, 33);
            lblLettMissOldImprimerWithRTF.TabIndex = 3;
            lblLettMissOldImprimerWithRTF.Text = "Label1";
            // 
            // chkAfficherOptionsLettreMissionDevisPM
            // 
            chkAfficherOptionsLettreMissionDevisPM.BackColor = System.Drawing.SystemColors.Control;
            chkAfficherOptionsLettreMissionDevisPM.Cursor = System.Windows.Forms.Cursors.Default;
            chkAfficherOptionsLettreMissionDevisPM.ForeColor = System.Drawing.SystemColors.ControlText;
            chkAfficherOptionsLettreMissionDevisPM.Location = new System.Drawing.Point(8, 16);
            chkAfficherOptionsLettreMissionDevisPM.Name = "chkAfficherOptionsLettreMissionDevisPM";
            chkAfficherOptionsLettreMissionDevisPM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkAfficherOptionsLettreMissionDevisPM.Size = new System.Drawing.Size(481, 17);
            chkAfficherOptionsLettreMissionDevisPM.TabIndex = 0;
            chkAfficherOptionsLettreMissionDevisPM.Text = "Afficher les options de la nouvelle lettre de mission - devis : Sage Lettre de miss" + "ion Expert";
            chkAfficherOptionsLettreMissionDevisPM.UseVisualStyleBackColor = false;
            // 
            // lblAfficherOptionsLettreMissionDevisPM
            // 
            lblAfficherOptionsLettreMissionDevisPM.BackColor = System.Drawing.SystemColors.Control;
            lblAfficherOptionsLettreMissionDevisPM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblAfficherOptionsLettreMissionDevisPM.Cursor = System.Windows.Forms.Cursors.Default;
            lblAfficherOptionsLettreMissionDevisPM.ForeColor = System.Drawing.SystemColors.ControlText;
            lblAfficherOptionsLettreMissionDevisPM.Location = new System.Drawing.Point(40, 40);
            lblAfficherOptionsLettreMissionDevisPM.Name = "lblAfficherOptionsLettreMissionDevisPM";
            lblAfficherOptionsLettreMissionDevisPM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblAfficherOptionsLettreMissionDevisPM.Size = new System.Drawing.Size(833, 33);
            lblAfficherOptionsLettreMissionDevisPM.TabIndex = 1;
            lblAfficherOptionsLettreMissionDevisPM.Text = "Label1";
            // 
            // lblSaisieColonneCodeActiviteBudgetMission
            // 
            lblSaisieColonneCodeActiviteBudgetMission.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieColonneCodeActiviteBudgetMission.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieColonneCodeActiviteBudgetMission.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieColonneCodeActiviteBudgetMission.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieColonneCodeActiviteBudgetMission.Location = new System.Drawing.Point(40, 304);
            lblSaisieColonneCodeActiviteBudgetMission.Name = "lblSaisieColonneCodeActiviteBudgetMission";
            lblSaisieColonneCodeActiviteBudgetMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieColonneCodeActiviteBudgetMission.Size = new System.Drawing.Size(833, 33);
            lblSaisieColonneCodeActiviteBudgetMission.TabIndex = 9;
            lblSaisieColonneCodeActiviteBudgetMission.Text = "Label1";
            // 
            // chkSupprFichiersLocalBasesTemporaire
            // 
            chkSupprFichiersLocalBasesTemporaire.BackColor = System.Drawing.SystemColors.Control;
            chkSupprFichiersLocalBasesTemporaire.Cursor = System.Windows.Forms.Cursors.Default;
            chkSupprFichiersLocalBasesTemporaire.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSupprFichiersLocalBasesTemporaire.Location = new System.Drawing.Point(8, 342);
            chkSupprFichiersLocalBasesTemporaire.Name = "chkSupprFichiersLocalBasesTemporaire";
            chkSupprFichiersLocalBasesTemporaire.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSupprFichiersLocalBasesTemporaire.Size = new System.Drawing.Size(481, 17);
            chkSupprFichiersLocalBasesTemporaire.TabIndex = 10;
            chkSupprFichiersLocalBasesTemporaire.Text = "Suppression des fichiers présents dans local/bases/temporaire";
            chkSupprFichiersLocalBasesTemporaire.UseVisualStyleBackColor = false;
            // 
            // lblSupprFichiersLocalBasesTemporaire
            // 
            lblSupprFichiersLocalBasesTemporaire.BackColor = System.Drawing.SystemColors.Control;
            lblSupprFichiersLocalBasesTemporaire.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSupprFichiersLocalBasesTemporaire.Cursor = System.Windows.Forms.Cursors.Default;
            lblSupprFichiersLocalBasesTemporaire.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSupprFichiersLocalBasesTemporaire.Location = new System.Drawing.Point(40, 366);
            lblSupprFichiersLocalBasesTemporaire.Name = "lblSupprFichiersLocalBasesTemporaire";
            lblSupprFichiersLocalBasesTemporaire.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSupprFichiersLocalBasesTemporaire.Size = new System.Drawing.Size(833, 33);
            lblSupprFichiersLocalBasesTemporaire.TabIndex = 11;
            lblSupprFichiersLocalBasesTemporaire.Text = "Label1";
            // 
            // chkRegrpMissionDossier
            // 
            chkRegrpMissionDossier.BackColor = System.Drawing.SystemColors.Control;
            chkRegrpMissionDossier.Cursor = System.Windows.Forms.Cursors.Default;
            chkRegrpMissionDossier.ForeColor = System.Drawing.SystemColors.ControlText;
            chkRegrpMissionDossier.Location = new System.Drawing.Point(8, 402);
            chkRegrpMissionDossier.Name = "chkRegrpMissionDossier";
            chkRegrpMissionDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkRegrpMissionDossier.Size = new System.Drawing.Size(481, 17);
            chkRegrpMissionDossier.TabIndex = 12;
            chkRegrpMissionDossier.Text = "Regroupement de(s) mission(s) et facture(s) du dossier dans la fenêtre facturatio" + "n";
            chkRegrpMissionDossier.UseVisualStyleBackColor = false;
            // 
            // lblRegrpMissionDossier
            // 
            lblRegrpMissionDossier.BackColor = System.Drawing.SystemColors.Control;
            lblRegrpMissionDossier.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblRegrpMissionDossier.Cursor = System.Windows.Forms.Cursors.Default;
            lblRegrpMissionDossier.ForeColor = System.Drawing.SystemColors.ControlText;
            lblRegrpMissionDossier.Location = new System.Drawing.Point(40, 426);
            lblRegrpMissionDossier.Name = "lblRegrpMissionDossier";
            lblRegrpMissionDossier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblRegrpMissionDossier.Size = new System.Drawing.Size(833, 33);
            lblRegrpMissionDossier.TabIndex = 13;
            lblRegrpMissionDossier.Text = "Label1";
            // 
            // chkSaisieColonneCodeActiviteBudgetMission
            // 
            chkSaisieColonneCodeActiviteBudgetMission.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieColonneCodeActiviteBudgetMission.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieColonneCodeActiviteBudgetMission.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieColonneCodeActiviteBudgetMission.Location = new System.Drawing.Point(8, 280);
            chkSaisieColonneCodeActiviteBudgetMission.Name = "chkSaisieColonneCodeActiviteBudgetMission";
            chkSaisieColonneCodeActiviteBudgetMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieColonneCodeActiviteBudgetMission.Size = new System.Drawing.Size(481, 17);
            chkSaisieColonneCodeActiviteBudgetMission.TabIndex = 8;
            chkSaisieColonneCodeActiviteBudgetMission.Text = "Colonne \"Code activité\" en saisie du budget des temps de la mission";
            chkSaisieColonneCodeActiviteBudgetMission.UseVisualStyleBackColor = false;
            // 
            // chkColumnMontantNonModifiableInGridEcheancePrlvtSepa
            // 
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.BackColor = System.Drawing.SystemColors.Control;
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.Cursor = System.Windows.Forms.Cursors.Default;
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.ForeColor = System.Drawing.SystemColors.ControlText;
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.Location = new System.Drawing.Point(16, 405);
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.Name = "chkColumnMontantNonModifiableInGridEcheancePrlvtSepa";
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.Size = new System.Drawing.Size(675, 17);
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.TabIndex = 12;
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.Text = "Modification du montant de l\'échéance impossible dans le tableau des échéances d" + "e l\'état \"Prélèvement SEPA\"";
            chkColumnMontantNonModifiableInGridEcheancePrlvtSepa.UseVisualStyleBackColor = false;
            // 
            // lblColumnMontantNonModifiableInGridEcheancePrlvtSepa
            // 
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.BackColor = System.Drawing.SystemColors.Control;
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.Cursor = System.Windows.Forms.Cursors.Default;
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.ForeColor = System.Drawing.SystemColors.ControlText;
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.Location = new System.Drawing.Point(48, 429);
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.Name = "lblColumnMontantNonModifiableInGridEcheancePrlvtSepa";
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.Size = new System.Drawing.Size(833, 33);
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.TabIndex = 13;
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.Text = "Label1";
            // 
            // chkNewTimeBudget
            // 
            chkNewTimeBudget.BackColor = System.Drawing.SystemColors.Control;
            chkNewTimeBudget.Cursor = System.Windows.Forms.Cursors.Default;
            chkNewTimeBudget.ForeColor = System.Drawing.SystemColors.ControlText;
            chkNewTimeBudget.Location = new System.Drawing.Point(16, 343);
            chkNewTimeBudget.Name = "chkNewTimeBudget";
            chkNewTimeBudget.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkNewTimeBudget.Size = new System.Drawing.Size(675, 17);
            chkNewTimeBudget.TabIndex = 10;
            chkNewTimeBudget.Text = "Budgets des temps / plannings / lettre de mission / saisie des temps directe : ac" + "cès à la nouvelle interface";
            chkNewTimeBudget.UseVisualStyleBackColor = false;
            // 
            // lblNewTimeBudget
            // 
            lblNewTimeBudget.BackColor = System.Drawing.SystemColors.Control;
            lblNewTimeBudget.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblNewTimeBudget.Cursor = System.Windows.Forms.Cursors.Default;
            lblNewTimeBudget.ForeColor = System.Drawing.SystemColors.ControlText;
            lblNewTimeBudget.Location = new System.Drawing.Point(48, 367);
            lblNewTimeBudget.Name = "lblNewTimeBudget";
            lblNewTimeBudget.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblNewTimeBudget.Size = new System.Drawing.Size(833, 33);
            lblNewTimeBudget.TabIndex = 11;
            lblNewTimeBudget.Text = "Label2";
            // 
            // chkAutreDatabaseNameSvrSql
            // 
            chkAutreDatabaseNameSvrSql.BackColor = System.Drawing.SystemColors.Control;
            chkAutreDatabaseNameSvrSql.Cursor = System.Windows.Forms.Cursors.Default;
            chkAutreDatabaseNameSvrSql.ForeColor = System.Drawing.SystemColors.ControlText;
            chkAutreDatabaseNameSvrSql.Location = new System.Drawing.Point(16, 280);
            chkAutreDatabaseNameSvrSql.Name = "chkAutreDatabaseNameSvrSql";
            chkAutreDatabaseNameSvrSql.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkAutreDatabaseNameSvrSql.Size = new System.Drawing.Size(675, 17);
            chkAutreDatabaseNameSvrSql.TabIndex = 8;
            chkAutreDatabaseNameSvrSql.Text = "Sage Production Experts : gestion base SQL Server en multibase / hébergement";
            chkAutreDatabaseNameSvrSql.UseVisualStyleBackColor = false;
            // 
            // lblAutreDatabaseNameSvrSql
            // 
            lblAutreDatabaseNameSvrSql.BackColor = System.Drawing.SystemColors.Control;
            lblAutreDatabaseNameSvrSql.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblAutreDatabaseNameSvrSql.Cursor = System.Windows.Forms.Cursors.Default;
            lblAutreDatabaseNameSvrSql.ForeColor = System.Drawing.SystemColors.ControlText;
            lblAutreDatabaseNameSvrSql.Location = new System.Drawing.Point(48, 304);
            lblAutreDatabaseNameSvrSql.Name = "lblAutreDatabaseNameSvrSql";
            lblAutreDatabaseNameSvrSql.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblAutreDatabaseNameSvrSql.Size = new System.Drawing.Size(833, 33);
            lblAutreDatabaseNameSvrSql.TabIndex = 9;
            lblAutreDatabaseNameSvrSql.Text = "Label2";
            // 
            // chkModelisateurModeFull
            // 
            chkModelisateurModeFull.BackColor = System.Drawing.SystemColors.Control;
            chkModelisateurModeFull.Cursor = System.Windows.Forms.Cursors.Default;
            chkModelisateurModeFull.ForeColor = System.Drawing.SystemColors.ControlText;
            chkModelisateurModeFull.Location = new System.Drawing.Point(16, 216);
            chkModelisateurModeFull.Name = "chkModelisateurModeFull";
            chkModelisateurModeFull.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkModelisateurModeFull.Size = new System.Drawing.Size(675, 17);
            chkModelisateurModeFull.TabIndex = 6;
            chkModelisateurModeFull.Text = "Accéder à toutes les fonctionnalités du modélisateur de la facture (paramètres d\'" + "édition de la facture)";
            chkModelisateurModeFull.UseVisualStyleBackColor = false;
            // 
            // lblModelisateurModeFull
            // 
            lblModelisateurModeFull.BackColor = System.Drawing.SystemColors.Control;
            lblModelisateurModeFull.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblModelisateurModeFull.Cursor = System.Windows.Forms.Cursors.Default;
            lblModelisateurModeFull.ForeColor = System.Drawing.SystemColors.ControlText;
            lblModelisateurModeFull.Location = new System.Drawing.Point(48, 240);
            lblModelisateurModeFull.Name = "lblModelisateurModeFull";
            lblModelisateurModeFull.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblModelisateurModeFull.Size = new System.Drawing.Size(833, 33);
            lblModelisateurModeFull.TabIndex = 7;
            lblModelisateurModeFull.Text = "Label2";
            // 
            // chkCrystalReports
            // 
            chkCrystalReports.BackColor = System.Drawing.SystemColors.Control;
            chkCrystalReports.Cursor = System.Windows.Forms.Cursors.Default;
            chkCrystalReports.ForeColor = System.Drawing.SystemColors.ControlText;
            chkCrystalReports.Location = new System.Drawing.Point(16, 149);
            chkCrystalReports.Name = "chkCrystalReports";
            chkCrystalReports.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkCrystalReports.Size = new System.Drawing.Size(675, 17);
            chkCrystalReports.TabIndex = 4;
            chkCrystalReports.Text = "Afficher les options \"Crystal Reports\" dans les paramètres d\'édition de la facture";
            chkCrystalReports.UseVisualStyleBackColor = false;
            // 
            // lblCrystalReports
            // 
            lblCrystalReports.BackColor = System.Drawing.SystemColors.Control;
            lblCrystalReports.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblCrystalReports.Cursor = System.Windows.Forms.Cursors.Default;
            lblCrystalReports.ForeColor = System.Drawing.SystemColors.ControlText;
            lblCrystalReports.Location = new System.Drawing.Point(48, 173);
            lblCrystalReports.Name = "lblCrystalReports";
            lblCrystalReports.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCrystalReports.Size = new System.Drawing.Size(833, 33);
            lblCrystalReports.TabIndex = 5;
            lblCrystalReports.Text = "Label2";
            // 
            // chkEnDevGI
            // 
            chkEnDevGI.BackColor = System.Drawing.SystemColors.Control;
            chkEnDevGI.Cursor = System.Windows.Forms.Cursors.Default;
            chkEnDevGI.ForeColor = System.Drawing.SystemColors.ControlText;
            chkEnDevGI.Location = new System.Drawing.Point(16, 80);
            chkEnDevGI.Name = "chkEnDevGI";
            chkEnDevGI.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkEnDevGI.Size = new System.Drawing.Size(675, 17);
            chkEnDevGI.TabIndex = 2;
            chkEnDevGI.Text = "Passer application ....";
            chkEnDevGI.UseVisualStyleBackColor = false;
            // 
            // lblEnDevGI
            // 
            lblEnDevGI.BackColor = System.Drawing.SystemColors.Control;
            lblEnDevGI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblEnDevGI.Cursor = System.Windows.Forms.Cursors.Default;
            lblEnDevGI.ForeColor = System.Drawing.SystemColors.ControlText;
            lblEnDevGI.Location = new System.Drawing.Point(48, 104);
            lblEnDevGI.Name = "lblEnDevGI";
            lblEnDevGI.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblEnDevGI.Size = new System.Drawing.Size(833, 33);
            lblEnDevGI.TabIndex = 3;
            lblEnDevGI.Text = "Label1";
            // 
            // lblShowAllOptions
            // 
            lblShowAllOptions.BackColor = System.Drawing.SystemColors.Control;
            lblShowAllOptions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblShowAllOptions.Cursor = System.Windows.Forms.Cursors.Default;
            lblShowAllOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            lblShowAllOptions.Location = new System.Drawing.Point(48, 39);
            lblShowAllOptions.Name = "lblShowAllOptions";
            lblShowAllOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblShowAllOptions.Size = new System.Drawing.Size(833, 33);
            lblShowAllOptions.TabIndex = 1;
            lblShowAllOptions.Text = "Label1";
            // 
            // tabPageOptionsCacheesI
            // 
            tabPageOptionsCacheesI.Controls.Add(chkColumnMontantNonModifiableInGridEcheancePrlvtSepa);
            tabPageOptionsCacheesI.Controls.Add(lblColumnMontantNonModifiableInGridEcheancePrlvtSepa);
            tabPageOptionsCacheesI.Controls.Add(chkNewTimeBudget);
            tabPageOptionsCacheesI.Controls.Add(lblNewTimeBudget);
            tabPageOptionsCacheesI.Controls.Add(chkAutreDatabaseNameSvrSql);
            tabPageOptionsCacheesI.Controls.Add(lblAutreDatabaseNameSvrSql);
            tabPageOptionsCacheesI.Controls.Add(chkModelisateurModeFull);
            tabPageOptionsCacheesI.Controls.Add(lblModelisateurModeFull);
            tabPageOptionsCacheesI.Controls.Add(chkCrystalReports);
            tabPageOptionsCacheesI.Controls.Add(lblCrystalReports);
            tabPageOptionsCacheesI.Controls.Add(chkEnDevGI);
            tabPageOptionsCacheesI.Controls.Add(lblEnDevGI);
            tabPageOptionsCacheesI.Controls.Add(chkShowAllOptions);
            tabPageOptionsCacheesI.Controls.Add(lblShowAllOptions);
            tabPageOptionsCacheesI.Location = new System.Drawing.Point(4, 22);
            tabPageOptionsCacheesI.Name = "tabPageOptionsCacheesI";
            tabPageOptionsCacheesI.Padding = new System.Windows.Forms.Padding(3);
            tabPageOptionsCacheesI.Size = new System.Drawing.Size(913, 508);
            tabPageOptionsCacheesI.TabIndex = 5;
            tabPageOptionsCacheesI.Text = "Options (I)...";
            tabPageOptionsCacheesI.UseVisualStyleBackColor = true;
            // 
            // chkShowAllOptions
            // 
            chkShowAllOptions.BackColor = System.Drawing.SystemColors.Control;
            chkShowAllOptions.Cursor = System.Windows.Forms.Cursors.Default;
            chkShowAllOptions.ForeColor = System.Drawing.SystemColors.ControlText;
            chkShowAllOptions.Location = new System.Drawing.Point(16, 15);
            chkShowAllOptions.Name = "chkShowAllOptions";
            chkShowAllOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkShowAllOptions.Size = new System.Drawing.Size(675, 17);
            chkShowAllOptions.TabIndex = 0;
            chkShowAllOptions.Text = "Afficher toutes les options de menu dans la fenêtre facturation";
            chkShowAllOptions.UseVisualStyleBackColor = false;
            // 
            // lblSaisieColonneCodeActiviteLettreMission
            // 
            lblSaisieColonneCodeActiviteLettreMission.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieColonneCodeActiviteLettreMission.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieColonneCodeActiviteLettreMission.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieColonneCodeActiviteLettreMission.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieColonneCodeActiviteLettreMission.Location = new System.Drawing.Point(40, 244);
            lblSaisieColonneCodeActiviteLettreMission.Name = "lblSaisieColonneCodeActiviteLettreMission";
            lblSaisieColonneCodeActiviteLettreMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieColonneCodeActiviteLettreMission.Size = new System.Drawing.Size(833, 33);
            lblSaisieColonneCodeActiviteLettreMission.TabIndex = 7;
            lblSaisieColonneCodeActiviteLettreMission.Text = "Label1";
            // 
            // lblColonneActiviteNonPrevueSaisieTemps
            // 
            lblColonneActiviteNonPrevueSaisieTemps.BackColor = System.Drawing.SystemColors.Control;
            lblColonneActiviteNonPrevueSaisieTemps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblColonneActiviteNonPrevueSaisieTemps.Cursor = System.Windows.Forms.Cursors.Default;
            lblColonneActiviteNonPrevueSaisieTemps.ForeColor = System.Drawing.SystemColors.ControlText;
            lblColonneActiviteNonPrevueSaisieTemps.Location = new System.Drawing.Point(40, 296);
            lblColonneActiviteNonPrevueSaisieTemps.Name = "lblColonneActiviteNonPrevueSaisieTemps";
            lblColonneActiviteNonPrevueSaisieTemps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblColonneActiviteNonPrevueSaisieTemps.Size = new System.Drawing.Size(833, 33);
            lblColonneActiviteNonPrevueSaisieTemps.TabIndex = 11;
            lblColonneActiviteNonPrevueSaisieTemps.Text = "Label8";
            // 
            // tabPageSaisieTemps2
            // 
            tabPageSaisieTemps2.Controls.Add(GroupBoxSaisieTpsII);
            tabPageSaisieTemps2.Location = new System.Drawing.Point(4, 22);
            tabPageSaisieTemps2.Name = "tabPageSaisieTemps2";
            tabPageSaisieTemps2.Size = new System.Drawing.Size(913, 508);
            tabPageSaisieTemps2.TabIndex = 1;
            tabPageSaisieTemps2.Text = "Saisie des temps (II)";
            // 
            // GroupBoxSaisieTpsII
            // 
            GroupBoxSaisieTpsII.BackColor = System.Drawing.SystemColors.Control;
            GroupBoxSaisieTpsII.Controls.Add(lblColonneActiviteNonPrevueSaisieTemps);
            GroupBoxSaisieTpsII.Controls.Add(chkColonneActiviteNonPrevueSaisieTemps);
            GroupBoxSaisieTpsII.Controls.Add(lblSaisieAssisteeTemps);
            GroupBoxSaisieTpsII.Controls.Add(chkSaisieAssisteeTemps);
            GroupBoxSaisieTpsII.Controls.Add(lblSaisieColonneCodeActiviteSaisieFD);
            GroupBoxSaisieTpsII.Controls.Add(chkSaisieColonneCodeActiviteSaisieFD);
            GroupBoxSaisieTpsII.Controls.Add(lblSaisieColonneCodeActiviteSaisieTemps);
            GroupBoxSaisieTpsII.Controls.Add(chkSaisieColonneCodeActiviteSaisieTemps);
            GroupBoxSaisieTpsII.Controls.Add(lblVerrouTemporelSaisieTemps);
            GroupBoxSaisieTpsII.Controls.Add(lblGestionTempsCollToutesEntites);
            GroupBoxSaisieTpsII.Controls.Add(chkVerrouTemporelSaisieTemps);
            GroupBoxSaisieTpsII.Controls.Add(chkGestionTempsCollToutesEntites);
            GroupBoxSaisieTpsII.ForeColor = System.Drawing.SystemColors.ControlText;
            GroupBoxSaisieTpsII.Location = new System.Drawing.Point(16, 11);
            GroupBoxSaisieTpsII.Name = "GroupBoxSaisieTpsII";
            GroupBoxSaisieTpsII.Padding = new System.Windows.Forms.Padding(0);
            GroupBoxSaisieTpsII.RightToLeft = System.Windows.Forms.RightToLeft.No;
            GroupBoxSaisieTpsII.Size = new System.Drawing.Size(889, 486);
            GroupBoxSaisieTpsII.TabIndex = 0;
            GroupBoxSaisieTpsII.TabStop = false;
            // 
            // chkColonneActiviteNonPrevueSaisieTemps
            // 
            chkColonneActiviteNonPrevueSaisieTemps.BackColor = System.Drawing.SystemColors.Control;
            chkColonneActiviteNonPrevueSaisieTemps.Cursor = System.Windows.Forms.Cursors.Default;
            chkColonneActiviteNonPrevueSaisieTemps.ForeColor = System.Drawing.SystemColors.ControlText;
            chkColonneActiviteNonPrevueSaisieTemps.Location = new System.Drawing.Point(8, 280);
            chkColonneActiviteNonPrevueSaisieTemps.Name = "chkColonneActiviteNonPrevueSaisieTemps";
            chkColonneActiviteNonPrevueSaisieTemps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkColonneActiviteNonPrevueSaisieTemps.Size = new System.Drawing.Size(481, 17);
            chkColonneActiviteNonPrevueSaisieTemps.TabIndex = 10;
            chkColonneActiviteNonPrevueSaisieTemps.Text = "Colonne \"Activité non prévue\" en saisie des temps";
            chkColonneActiviteNonPrevueSaisieTemps.UseVisualStyleBackColor = false;
            // 
            // lblSaisieAssisteeTemps
            // 
            lblSaisieAssisteeTemps.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieAssisteeTemps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieAssisteeTemps.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieAssisteeTemps.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieAssisteeTemps.Location = new System.Drawing.Point(40, 244);
            lblSaisieAssisteeTemps.Name = "lblSaisieAssisteeTemps";
            lblSaisieAssisteeTemps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieAssisteeTemps.Size = new System.Drawing.Size(833, 33);
            lblSaisieAssisteeTemps.TabIndex = 9;
            lblSaisieAssisteeTemps.Text = "Label8";
            // 
            // chkSaisieAssisteeTemps
            // 
            chkSaisieAssisteeTemps.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieAssisteeTemps.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieAssisteeTemps.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieAssisteeTemps.Location = new System.Drawing.Point(8, 228);
            chkSaisieAssisteeTemps.Name = "chkSaisieAssisteeTemps";
            chkSaisieAssisteeTemps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieAssisteeTemps.Size = new System.Drawing.Size(481, 17);
            chkSaisieAssisteeTemps.TabIndex = 8;
            chkSaisieAssisteeTemps.Text = "Saisie des temps assistée";
            chkSaisieAssisteeTemps.UseVisualStyleBackColor = false;
            // 
            // lblSaisieColonneCodeActiviteSaisieFD
            // 
            lblSaisieColonneCodeActiviteSaisieFD.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieColonneCodeActiviteSaisieFD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieColonneCodeActiviteSaisieFD.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieColonneCodeActiviteSaisieFD.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieColonneCodeActiviteSaisieFD.Location = new System.Drawing.Point(40, 192);
            lblSaisieColonneCodeActiviteSaisieFD.Name = "lblSaisieColonneCodeActiviteSaisieFD";
            lblSaisieColonneCodeActiviteSaisieFD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieColonneCodeActiviteSaisieFD.Size = new System.Drawing.Size(833, 33);
            lblSaisieColonneCodeActiviteSaisieFD.TabIndex = 7;
            lblSaisieColonneCodeActiviteSaisieFD.Text = "Label8";
            // 
            // chkSaisieColonneCodeActiviteSaisieFD
            // 
            chkSaisieColonneCodeActiviteSaisieFD.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieColonneCodeActiviteSaisieFD.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieColonneCodeActiviteSaisieFD.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieColonneCodeActiviteSaisieFD.Location = new System.Drawing.Point(8, 176);
            chkSaisieColonneCodeActiviteSaisieFD.Name = "chkSaisieColonneCodeActiviteSaisieFD";
            chkSaisieColonneCodeActiviteSaisieFD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieColonneCodeActiviteSaisieFD.Size = new System.Drawing.Size(481, 17);
            chkSaisieColonneCodeActiviteSaisieFD.TabIndex = 6;
            chkSaisieColonneCodeActiviteSaisieFD.Text = "Colonne \"Code FD\" en saisie des frais et débours";
            chkSaisieColonneCodeActiviteSaisieFD.UseVisualStyleBackColor = false;
            // 
            // lblSaisieColonneCodeActiviteSaisieTemps
            // 
            lblSaisieColonneCodeActiviteSaisieTemps.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieColonneCodeActiviteSaisieTemps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieColonneCodeActiviteSaisieTemps.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieColonneCodeActiviteSaisieTemps.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieColonneCodeActiviteSaisieTemps.Location = new System.Drawing.Point(40, 140);
            lblSaisieColonneCodeActiviteSaisieTemps.Name = "lblSaisieColonneCodeActiviteSaisieTemps";
            lblSaisieColonneCodeActiviteSaisieTemps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieColonneCodeActiviteSaisieTemps.Size = new System.Drawing.Size(833, 33);
            lblSaisieColonneCodeActiviteSaisieTemps.TabIndex = 5;
            lblSaisieColonneCodeActiviteSaisieTemps.Text = "Label8";
            // 
            // chkSaisieColonneCodeActiviteSaisieTemps
            // 
            chkSaisieColonneCodeActiviteSaisieTemps.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieColonneCodeActiviteSaisieTemps.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieColonneCodeActiviteSaisieTemps.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieColonneCodeActiviteSaisieTemps.Location = new System.Drawing.Point(8, 124);
            chkSaisieColonneCodeActiviteSaisieTemps.Name = "chkSaisieColonneCodeActiviteSaisieTemps";
            chkSaisieColonneCodeActiviteSaisieTemps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieColonneCodeActiviteSaisieTemps.Size = new System.Drawing.Size(481, 17);
            chkSaisieColonneCodeActiviteSaisieTemps.TabIndex = 4;
            chkSaisieColonneCodeActiviteSaisieTemps.Text = "Colonne \"Code activité\" en saisie des temps";
            chkSaisieColonneCodeActiviteSaisieTemps.UseVisualStyleBackColor = false;
            // 
            // lblVerrouTemporelSaisieTemps
            // 
            lblVerrouTemporelSaisieTemps.BackColor = System.Drawing.SystemColors.Control;
            lblVerrouTemporelSaisieTemps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblVerrouTemporelSaisieTemps.Cursor = System.Windows.Forms.Cursors.Default;
            lblVerrouTemporelSaisieTemps.ForeColor = System.Drawing.SystemColors.ControlText;
            lblVerrouTemporelSaisieTemps.Location = new System.Drawing.Point(40, 88);
            lblVerrouTemporelSaisieTemps.Name = "lblVerrouTemporelSaisieTemps";
            lblVerrouTemporelSaisieTemps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblVerrouTemporelSaisieTemps.Size = new System.Drawing.Size(833, 33);
            lblVerrouTemporelSaisieTemps.TabIndex = 3;
            lblVerrouTemporelSaisieTemps.Text = "Label8";
            // 
            // lblGestionTempsCollToutesEntites
            // 
            lblGestionTempsCollToutesEntites.BackColor = System.Drawing.SystemColors.Control;
            lblGestionTempsCollToutesEntites.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblGestionTempsCollToutesEntites.Cursor = System.Windows.Forms.Cursors.Default;
            lblGestionTempsCollToutesEntites.ForeColor = System.Drawing.SystemColors.ControlText;
            lblGestionTempsCollToutesEntites.Location = new System.Drawing.Point(40, 32);
            lblGestionTempsCollToutesEntites.Name = "lblGestionTempsCollToutesEntites";
            lblGestionTempsCollToutesEntites.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblGestionTempsCollToutesEntites.Size = new System.Drawing.Size(833, 33);
            lblGestionTempsCollToutesEntites.TabIndex = 1;
            lblGestionTempsCollToutesEntites.Text = "Label7";
            // 
            // chkVerrouTemporelSaisieTemps
            // 
            chkVerrouTemporelSaisieTemps.BackColor = System.Drawing.SystemColors.Control;
            chkVerrouTemporelSaisieTemps.Cursor = System.Windows.Forms.Cursors.Default;
            chkVerrouTemporelSaisieTemps.ForeColor = System.Drawing.SystemColors.ControlText;
            chkVerrouTemporelSaisieTemps.Location = new System.Drawing.Point(8, 72);
            chkVerrouTemporelSaisieTemps.Name = "chkVerrouTemporelSaisieTemps";
            chkVerrouTemporelSaisieTemps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkVerrouTemporelSaisieTemps.Size = new System.Drawing.Size(481, 17);
            chkVerrouTemporelSaisieTemps.TabIndex = 2;
            chkVerrouTemporelSaisieTemps.Text = "Verrou temporel de la saisie des temps";
            chkVerrouTemporelSaisieTemps.UseVisualStyleBackColor = false;
            // 
            // chkGestionTempsCollToutesEntites
            // 
            chkGestionTempsCollToutesEntites.BackColor = System.Drawing.SystemColors.Control;
            chkGestionTempsCollToutesEntites.Cursor = System.Windows.Forms.Cursors.Default;
            chkGestionTempsCollToutesEntites.ForeColor = System.Drawing.SystemColors.ControlText;
            chkGestionTempsCollToutesEntites.Location = new System.Drawing.Point(8, 16);
            chkGestionTempsCollToutesEntites.Name = "chkGestionTempsCollToutesEntites";
            chkGestionTempsCollToutesEntites.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkGestionTempsCollToutesEntites.Size = new System.Drawing.Size(481, 17);
            chkGestionTempsCollToutesEntites.TabIndex = 0;
            chkGestionTempsCollToutesEntites.Text = "Gestion des temps collaborateurs toutes entités confondues";
            chkGestionTempsCollToutesEntites.UseVisualStyleBackColor = false;
            // 
            // lblSaisieLibelleLibreSaisieFD
            // 
            lblSaisieLibelleLibreSaisieFD.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieLibelleLibreSaisieFD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieLibelleLibreSaisieFD.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieLibelleLibreSaisieFD.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieLibelleLibreSaisieFD.Location = new System.Drawing.Point(40, 380);
            lblSaisieLibelleLibreSaisieFD.Name = "lblSaisieLibelleLibreSaisieFD";
            lblSaisieLibelleLibreSaisieFD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieLibelleLibreSaisieFD.Size = new System.Drawing.Size(833, 33);
            lblSaisieLibelleLibreSaisieFD.TabIndex = 13;
            lblSaisieLibelleLibreSaisieFD.Text = "Label1";
            // 
            // chkSaisieLibelleLibreSaisieFD
            // 
            chkSaisieLibelleLibreSaisieFD.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieLibelleLibreSaisieFD.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieLibelleLibreSaisieFD.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieLibelleLibreSaisieFD.Location = new System.Drawing.Point(8, 364);
            chkSaisieLibelleLibreSaisieFD.Name = "chkSaisieLibelleLibreSaisieFD";
            chkSaisieLibelleLibreSaisieFD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieLibelleLibreSaisieFD.Size = new System.Drawing.Size(609, 17);
            chkSaisieLibelleLibreSaisieFD.TabIndex = 12;
            chkSaisieLibelleLibreSaisieFD.Text = "Saisie du libellé libre pour les FD";
            chkSaisieLibelleLibreSaisieFD.UseVisualStyleBackColor = false;
            // 
            // lblSaisieDirecteTempsSqlServer
            // 
            lblSaisieDirecteTempsSqlServer.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieDirecteTempsSqlServer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieDirecteTempsSqlServer.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieDirecteTempsSqlServer.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieDirecteTempsSqlServer.Location = new System.Drawing.Point(40, 40);
            lblSaisieDirecteTempsSqlServer.Name = "lblSaisieDirecteTempsSqlServer";
            lblSaisieDirecteTempsSqlServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieDirecteTempsSqlServer.Size = new System.Drawing.Size(833, 33);
            lblSaisieDirecteTempsSqlServer.TabIndex = 1;
            lblSaisieDirecteTempsSqlServer.Text = "Label1";
            // 
            // lblSaisieTempsModeDeconnecte
            // 
            lblSaisieTempsModeDeconnecte.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieTempsModeDeconnecte.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieTempsModeDeconnecte.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieTempsModeDeconnecte.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieTempsModeDeconnecte.Location = new System.Drawing.Point(40, 96);
            lblSaisieTempsModeDeconnecte.Name = "lblSaisieTempsModeDeconnecte";
            lblSaisieTempsModeDeconnecte.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieTempsModeDeconnecte.Size = new System.Drawing.Size(833, 33);
            lblSaisieTempsModeDeconnecte.TabIndex = 3;
            lblSaisieTempsModeDeconnecte.Text = "Label2";
            // 
            // lblSaisieTempsSiteModeDeconnecte
            // 
            lblSaisieTempsSiteModeDeconnecte.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieTempsSiteModeDeconnecte.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieTempsSiteModeDeconnecte.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieTempsSiteModeDeconnecte.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieTempsSiteModeDeconnecte.Location = new System.Drawing.Point(40, 152);
            lblSaisieTempsSiteModeDeconnecte.Name = "lblSaisieTempsSiteModeDeconnecte";
            lblSaisieTempsSiteModeDeconnecte.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieTempsSiteModeDeconnecte.Size = new System.Drawing.Size(833, 41);
            lblSaisieTempsSiteModeDeconnecte.TabIndex = 5;
            lblSaisieTempsSiteModeDeconnecte.Text = "Label3";
            // 
            // lblSaisieForfaitParActivite
            // 
            lblSaisieForfaitParActivite.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieForfaitParActivite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieForfaitParActivite.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieForfaitParActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieForfaitParActivite.Location = new System.Drawing.Point(40, 216);
            lblSaisieForfaitParActivite.Name = "lblSaisieForfaitParActivite";
            lblSaisieForfaitParActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieForfaitParActivite.Size = new System.Drawing.Size(833, 33);
            lblSaisieForfaitParActivite.TabIndex = 7;
            lblSaisieForfaitParActivite.Text = "Label4";
            // 
            // lblAffichageCompteAuxiliaireFD
            // 
            lblAffichageCompteAuxiliaireFD.BackColor = System.Drawing.SystemColors.Control;
            lblAffichageCompteAuxiliaireFD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblAffichageCompteAuxiliaireFD.Cursor = System.Windows.Forms.Cursors.Default;
            lblAffichageCompteAuxiliaireFD.ForeColor = System.Drawing.SystemColors.ControlText;
            lblAffichageCompteAuxiliaireFD.Location = new System.Drawing.Point(40, 272);
            lblAffichageCompteAuxiliaireFD.Name = "lblAffichageCompteAuxiliaireFD";
            lblAffichageCompteAuxiliaireFD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblAffichageCompteAuxiliaireFD.Size = new System.Drawing.Size(833, 33);
            lblAffichageCompteAuxiliaireFD.TabIndex = 9;
            lblAffichageCompteAuxiliaireFD.Text = "Label5";
            // 
            // tabPageSaisieTemps1
            // 
            tabPageSaisieTemps1.Controls.Add(FrameSaisieTpsI);
            tabPageSaisieTemps1.Location = new System.Drawing.Point(4, 22);
            tabPageSaisieTemps1.Name = "tabPageSaisieTemps1";
            tabPageSaisieTemps1.Size = new System.Drawing.Size(913, 508);
            tabPageSaisieTemps1.TabIndex = 0;
            tabPageSaisieTemps1.Text = "Saisie des temps (I)";
            // 
            // FrameSaisieTpsI
            // 
            FrameSaisieTpsI.BackColor = System.Drawing.SystemColors.Control;
            FrameSaisieTpsI.Controls.Add(lblSaisieLibelleLibreSaisieFD);
            FrameSaisieTpsI.Controls.Add(chkSaisieLibelleLibreSaisieFD);
            FrameSaisieTpsI.Controls.Add(lblSaisieDirecteTempsSqlServer);
            FrameSaisieTpsI.Controls.Add(lblSaisieTempsModeDeconnecte);
            FrameSaisieTpsI.Controls.Add(lblSaisieTempsSiteModeDeconnecte);
            FrameSaisieTpsI.Controls.Add(lblSaisieForfaitParActivite);
            FrameSaisieTpsI.Controls.Add(lblAffichageCompteAuxiliaireFD);
            FrameSaisieTpsI.Controls.Add(lblAffichageSectionAnalytiqueFD);
            FrameSaisieTpsI.Controls.Add(lblEnvoiTempsDepuisSaisDecentral);
            FrameSaisieTpsI.Controls.Add(chkSaisieDirecteTempsSqlServer);
            FrameSaisieTpsI.Controls.Add(chkSaisieTempsModeDeconnecte);
            FrameSaisieTpsI.Controls.Add(chkSaisieTempsSiteModeDeconnecte);
            FrameSaisieTpsI.Controls.Add(chkSaisieForfaitParActivite);
            FrameSaisieTpsI.Controls.Add(chkAffichageCompteAuxiliaireFD);
            FrameSaisieTpsI.Controls.Add(chkAffichageSectionAnalytiqueFD);
            FrameSaisieTpsI.Controls.Add(chkEnvoiTempsDepuisSaisDecentral);
            FrameSaisieTpsI.ForeColor = System.Drawing.SystemColors.ControlText;
            FrameSaisieTpsI.Location = new System.Drawing.Point(16, 11);
            FrameSaisieTpsI.Name = "FrameSaisieTpsI";
            FrameSaisieTpsI.Padding = new System.Windows.Forms.Padding(0);
            FrameSaisieTpsI.RightToLeft = System.Windows.Forms.RightToLeft.No;
            FrameSaisieTpsI.Size = new System.Drawing.Size(889, 486);
            FrameSaisieTpsI.TabIndex = 0;
            FrameSaisieTpsI.TabStop = false;
            // 
            // lblAffichageSectionAnalytiqueFD
            // 
            lblAffichageSectionAnalytiqueFD.BackColor = System.Drawing.SystemColors.Control;
            lblAffichageSectionAnalytiqueFD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblAffichageSectionAnalytiqueFD.Cursor = System.Windows.Forms.Cursors.Default;
            lblAffichageSectionAnalytiqueFD.ForeColor = System.Drawing.SystemColors.ControlText;
            lblAffichageSectionAnalytiqueFD.Location = new System.Drawing.Point(40, 328);
            lblAffichageSectionAnalytiqueFD.Name = "lblAffichageSectionAnalytiqueFD";
            lblAffichageSectionAnalytiqueFD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblAffichageSectionAnalytiqueFD.Size = new System.Drawing.Size(833, 33);
            lblAffichageSectionAnalytiqueFD.TabIndex = 11;
            lblAffichageSectionAnalytiqueFD.Text = "Label1";
            // 
            // lblEnvoiTempsDepuisSaisDecentral
            // 
            lblEnvoiTempsDepuisSaisDecentral.BackColor = System.Drawing.SystemColors.Control;
            lblEnvoiTempsDepuisSaisDecentral.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblEnvoiTempsDepuisSaisDecentral.Cursor = System.Windows.Forms.Cursors.Default;
            lblEnvoiTempsDepuisSaisDecentral.ForeColor = System.Drawing.SystemColors.ControlText;
            lblEnvoiTempsDepuisSaisDecentral.Location = new System.Drawing.Point(40, 432);
            lblEnvoiTempsDepuisSaisDecentral.Name = "lblEnvoiTempsDepuisSaisDecentral";
            lblEnvoiTempsDepuisSaisDecentral.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblEnvoiTempsDepuisSaisDecentral.Size = new System.Drawing.Size(833, 33);
            lblEnvoiTempsDepuisSaisDecentral.TabIndex = 15;
            lblEnvoiTempsDepuisSaisDecentral.Text = "Label6";
            // 
            // chkSaisieDirecteTempsSqlServer
            // 
            chkSaisieDirecteTempsSqlServer.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieDirecteTempsSqlServer.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieDirecteTempsSqlServer.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieDirecteTempsSqlServer.Location = new System.Drawing.Point(8, 16);
            chkSaisieDirecteTempsSqlServer.Name = "chkSaisieDirecteTempsSqlServer";
            chkSaisieDirecteTempsSqlServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieDirecteTempsSqlServer.Size = new System.Drawing.Size(481, 17);
            chkSaisieDirecteTempsSqlServer.TabIndex = 0;
            chkSaisieDirecteTempsSqlServer.Text = "Saisie directe des temps sous SqlServer";
            chkSaisieDirecteTempsSqlServer.UseVisualStyleBackColor = false;
            // 
            // chkSaisieTempsModeDeconnecte
            // 
            chkSaisieTempsModeDeconnecte.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieTempsModeDeconnecte.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieTempsModeDeconnecte.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieTempsModeDeconnecte.Location = new System.Drawing.Point(8, 80);
            chkSaisieTempsModeDeconnecte.Name = "chkSaisieTempsModeDeconnecte";
            chkSaisieTempsModeDeconnecte.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieTempsModeDeconnecte.Size = new System.Drawing.Size(481, 17);
            chkSaisieTempsModeDeconnecte.TabIndex = 2;
            chkSaisieTempsModeDeconnecte.Text = "Saisie des temps en mode déconnecté";
            chkSaisieTempsModeDeconnecte.UseVisualStyleBackColor = false;
            // 
            // chkSaisieTempsSiteModeDeconnecte
            // 
            chkSaisieTempsSiteModeDeconnecte.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieTempsSiteModeDeconnecte.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieTempsSiteModeDeconnecte.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieTempsSiteModeDeconnecte.Location = new System.Drawing.Point(8, 136);
            chkSaisieTempsSiteModeDeconnecte.Name = "chkSaisieTempsSiteModeDeconnecte";
            chkSaisieTempsSiteModeDeconnecte.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieTempsSiteModeDeconnecte.Size = new System.Drawing.Size(481, 17);
            chkSaisieTempsSiteModeDeconnecte.TabIndex = 4;
            chkSaisieTempsSiteModeDeconnecte.Text = "Saisie des temps du site en mode déconnecté";
            chkSaisieTempsSiteModeDeconnecte.UseVisualStyleBackColor = false;
            // 
            // chkSaisieForfaitParActivite
            // 
            chkSaisieForfaitParActivite.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieForfaitParActivite.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieForfaitParActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieForfaitParActivite.Location = new System.Drawing.Point(8, 200);
            chkSaisieForfaitParActivite.Name = "chkSaisieForfaitParActivite";
            chkSaisieForfaitParActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieForfaitParActivite.Size = new System.Drawing.Size(481, 17);
            chkSaisieForfaitParActivite.TabIndex = 6;
            chkSaisieForfaitParActivite.Text = "Saisie du forfait par activité";
            chkSaisieForfaitParActivite.UseVisualStyleBackColor = false;
            // 
            // chkAffichageCompteAuxiliaireFD
            // 
            chkAffichageCompteAuxiliaireFD.BackColor = System.Drawing.SystemColors.Control;
            chkAffichageCompteAuxiliaireFD.Cursor = System.Windows.Forms.Cursors.Default;
            chkAffichageCompteAuxiliaireFD.ForeColor = System.Drawing.SystemColors.ControlText;
            chkAffichageCompteAuxiliaireFD.Location = new System.Drawing.Point(8, 256);
            chkAffichageCompteAuxiliaireFD.Name = "chkAffichageCompteAuxiliaireFD";
            chkAffichageCompteAuxiliaireFD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkAffichageCompteAuxiliaireFD.Size = new System.Drawing.Size(481, 17);
            chkAffichageCompteAuxiliaireFD.TabIndex = 8;
            chkAffichageCompteAuxiliaireFD.Text = "Affichage du compte auxiliaire FD";
            chkAffichageCompteAuxiliaireFD.UseVisualStyleBackColor = false;
            // 
            // chkAffichageSectionAnalytiqueFD
            // 
            chkAffichageSectionAnalytiqueFD.BackColor = System.Drawing.SystemColors.Control;
            chkAffichageSectionAnalytiqueFD.Cursor = System.Windows.Forms.Cursors.Default;
            chkAffichageSectionAnalytiqueFD.ForeColor = System.Drawing.SystemColors.ControlText;
            chkAffichageSectionAnalytiqueFD.Location = new System.Drawing.Point(8, 312);
            chkAffichageSectionAnalytiqueFD.Name = "chkAffichageSectionAnalytiqueFD";
            chkAffichageSectionAnalytiqueFD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkAffichageSectionAnalytiqueFD.Size = new System.Drawing.Size(609, 17);
            chkAffichageSectionAnalytiqueFD.TabIndex = 10;
            chkAffichageSectionAnalytiqueFD.Text = "Affichage de la section analytique FD";
            chkAffichageSectionAnalytiqueFD.UseVisualStyleBackColor = false;
            // 
            // chkEnvoiTempsDepuisSaisDecentral
            // 
            chkEnvoiTempsDepuisSaisDecentral.BackColor = System.Drawing.SystemColors.Control;
            chkEnvoiTempsDepuisSaisDecentral.Cursor = System.Windows.Forms.Cursors.Default;
            chkEnvoiTempsDepuisSaisDecentral.ForeColor = System.Drawing.SystemColors.ControlText;
            chkEnvoiTempsDepuisSaisDecentral.Location = new System.Drawing.Point(8, 416);
            chkEnvoiTempsDepuisSaisDecentral.Name = "chkEnvoiTempsDepuisSaisDecentral";
            chkEnvoiTempsDepuisSaisDecentral.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkEnvoiTempsDepuisSaisDecentral.Size = new System.Drawing.Size(481, 17);
            chkEnvoiTempsDepuisSaisDecentral.TabIndex = 14;
            chkEnvoiTempsDepuisSaisDecentral.Text = "Envoi des temps depuis les saisies décentralisées";
            chkEnvoiTempsDepuisSaisDecentral.UseVisualStyleBackColor = false;
            // 
            // ctrlTabPage
            // 
            ctrlTabPage.Controls.Add(tabPageSaisieTemps1);
            ctrlTabPage.Controls.Add(tabPageSaisieTemps2);
            ctrlTabPage.Controls.Add(tabPageModele);
            ctrlTabPage.Controls.Add(tabPageAutreI);
            ctrlTabPage.Controls.Add(tabPageAutreII);
            ctrlTabPage.Controls.Add(tabPageAutreIII);
            ctrlTabPage.Controls.Add(tabPageAutreIV);
            ctrlTabPage.Controls.Add(tabPageOptionsCacheesI);
            ctrlTabPage.Controls.Add(tabPageOptionsCacheesII);
            ctrlTabPage.ItemSize = new System.Drawing.Size(42, 18);
            ctrlTabPage.Location = new System.Drawing.Point(19, 9);
            ctrlTabPage.Name = "ctrlTabPage";
            ctrlTabPage.SelectedIndex = 0;
            ctrlTabPage.Size = new System.Drawing.Size(921, 534);
            ctrlTabPage.TabIndex = 2;
            // 
            // tabPageModele
            // 
            tabPageModele.Controls.Add(GroupBoxModeleMission);
            tabPageModele.Location = new System.Drawing.Point(4, 22);
            tabPageModele.Name = "tabPageModele";
            tabPageModele.Padding = new System.Windows.Forms.Padding(3);
            tabPageModele.Size = new System.Drawing.Size(913, 508);
            tabPageModele.TabIndex = 3;
            tabPageModele.Text = "Modèle de mission";
            tabPageModele.UseVisualStyleBackColor = true;
            // 
            // GroupBoxModeleMission
            // 
            GroupBoxModeleMission.BackColor = System.Drawing.SystemColors.Control;
            GroupBoxModeleMission.Controls.Add(chkSaisieColonneRangPlanFacturationModeleMission);
            GroupBoxModeleMission.Controls.Add(lblSaisieColonneRangPlanFacturationModeleMission);
            GroupBoxModeleMission.Controls.Add(chkSaisieColonneCodeActiviteModeleMission);
            GroupBoxModeleMission.Controls.Add(lblSaisieColonneCodeActiviteModeleMission);
            GroupBoxModeleMission.ForeColor = System.Drawing.SystemColors.ControlText;
            GroupBoxModeleMission.Location = new System.Drawing.Point(12, 11);
            GroupBoxModeleMission.Name = "GroupBoxModeleMission";
            GroupBoxModeleMission.Padding = new System.Windows.Forms.Padding(0);
            GroupBoxModeleMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            GroupBoxModeleMission.Size = new System.Drawing.Size(889, 486);
            GroupBoxModeleMission.TabIndex = 0;
            GroupBoxModeleMission.TabStop = false;
            // 
            // chkSaisieColonneRangPlanFacturationModeleMission
            // 
            chkSaisieColonneRangPlanFacturationModeleMission.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieColonneRangPlanFacturationModeleMission.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieColonneRangPlanFacturationModeleMission.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieColonneRangPlanFacturationModeleMission.Location = new System.Drawing.Point(8, 86);
            chkSaisieColonneRangPlanFacturationModeleMission.Name = "chkSaisieColonneRangPlanFacturationModeleMission";
            chkSaisieColonneRangPlanFacturationModeleMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieColonneRangPlanFacturationModeleMission.Size = new System.Drawing.Size(481, 17);
            chkSaisieColonneRangPlanFacturationModeleMission.TabIndex = 2;
            chkSaisieColonneRangPlanFacturationModeleMission.Text = "Colonne \"Rang\" visible en saisie du plan de facturation des modèles de mission";
            chkSaisieColonneRangPlanFacturationModeleMission.UseVisualStyleBackColor = false;
            // 
            // lblSaisieColonneRangPlanFacturationModeleMission
            // 
            lblSaisieColonneRangPlanFacturationModeleMission.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieColonneRangPlanFacturationModeleMission.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieColonneRangPlanFacturationModeleMission.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieColonneRangPlanFacturationModeleMission.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieColonneRangPlanFacturationModeleMission.Location = new System.Drawing.Point(40, 110);
            lblSaisieColonneRangPlanFacturationModeleMission.Name = "lblSaisieColonneRangPlanFacturationModeleMission";
            lblSaisieColonneRangPlanFacturationModeleMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieColonneRangPlanFacturationModeleMission.Size = new System.Drawing.Size(833, 33);
            lblSaisieColonneRangPlanFacturationModeleMission.TabIndex = 3;
            lblSaisieColonneRangPlanFacturationModeleMission.Text = "Label1";
            // 
            // chkSaisieColonneCodeActiviteModeleMission
            // 
            chkSaisieColonneCodeActiviteModeleMission.BackColor = System.Drawing.SystemColors.Control;
            chkSaisieColonneCodeActiviteModeleMission.Cursor = System.Windows.Forms.Cursors.Default;
            chkSaisieColonneCodeActiviteModeleMission.ForeColor = System.Drawing.SystemColors.ControlText;
            chkSaisieColonneCodeActiviteModeleMission.Location = new System.Drawing.Point(8, 16);
            chkSaisieColonneCodeActiviteModeleMission.Name = "chkSaisieColonneCodeActiviteModeleMission";
            chkSaisieColonneCodeActiviteModeleMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkSaisieColonneCodeActiviteModeleMission.Size = new System.Drawing.Size(481, 17);
            chkSaisieColonneCodeActiviteModeleMission.TabIndex = 0;
            chkSaisieColonneCodeActiviteModeleMission.Text = "Colonne \"Code activité\" en saisie des modèles de mission";
            chkSaisieColonneCodeActiviteModeleMission.UseVisualStyleBackColor = false;
            // 
            // lblSaisieColonneCodeActiviteModeleMission
            // 
            lblSaisieColonneCodeActiviteModeleMission.BackColor = System.Drawing.SystemColors.Control;
            lblSaisieColonneCodeActiviteModeleMission.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblSaisieColonneCodeActiviteModeleMission.Cursor = System.Windows.Forms.Cursors.Default;
            lblSaisieColonneCodeActiviteModeleMission.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSaisieColonneCodeActiviteModeleMission.Location = new System.Drawing.Point(40, 40);
            lblSaisieColonneCodeActiviteModeleMission.Name = "lblSaisieColonneCodeActiviteModeleMission";
            lblSaisieColonneCodeActiviteModeleMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSaisieColonneCodeActiviteModeleMission.Size = new System.Drawing.Size(833, 33);
            lblSaisieColonneCodeActiviteModeleMission.TabIndex = 1;
            lblSaisieColonneCodeActiviteModeleMission.Text = "Label1";
            // 
            // tabPageAutreI
            // 
            tabPageAutreI.Controls.Add(FrameAutreI);
            tabPageAutreI.Location = new System.Drawing.Point(4, 22);
            tabPageAutreI.Name = "tabPageAutreI";
            tabPageAutreI.Padding = new System.Windows.Forms.Padding(3);
            tabPageAutreI.Size = new System.Drawing.Size(913, 508);
            tabPageAutreI.TabIndex = 2;
            tabPageAutreI.Text = "Autre (I)";
            tabPageAutreI.UseVisualStyleBackColor = true;
            // 
            // FrameAutreI
            // 
            FrameAutreI.BackColor = System.Drawing.SystemColors.Control;
            FrameAutreI.Controls.Add(chkRegrpMissionDossier);
            FrameAutreI.Controls.Add(lblRegrpMissionDossier);
            FrameAutreI.Controls.Add(chkSupprFichiersLocalBasesTemporaire);
            FrameAutreI.Controls.Add(lblSupprFichiersLocalBasesTemporaire);
            FrameAutreI.Controls.Add(chkSaisieColonneCodeActiviteBudgetMission);
            FrameAutreI.Controls.Add(lblSaisieColonneCodeActiviteBudgetMission);
            FrameAutreI.Controls.Add(chkSaisieColonneCodeActiviteLettreMission);
            FrameAutreI.Controls.Add(lblSaisieColonneCodeActiviteLettreMission);
            FrameAutreI.Controls.Add(chkFusionSynchroSQLPortableServeur);
            FrameAutreI.Controls.Add(chkMajDonneesChaqueOuverture);
            FrameAutreI.Controls.Add(chkExportDonneesComptablesVersBaseSQL);
            FrameAutreI.Controls.Add(lblFusionSynchroSQLPortableServeur);
            FrameAutreI.Controls.Add(lblMajDonneesChaqueOuverture);
            FrameAutreI.Controls.Add(lblExportDonneesComptablesVersBaseSQL);
            FrameAutreI.ForeColor = System.Drawing.SystemColors.ControlText;
            FrameAutreI.Location = new System.Drawing.Point(16, 11);
            FrameAutreI.Name = "FrameAutreI";
            FrameAutreI.Padding = new System.Windows.Forms.Padding(0);
            FrameAutreI.RightToLeft = System.Windows.Forms.RightToLeft.No;
            FrameAutreI.Size = new System.Drawing.Size(889, 486);
            FrameAutreI.TabIndex = 0;
            FrameAutreI.TabStop = false;
            // 
            // chkFusionSynchroSQLPortableServeur
            // 
            chkFusionSynchroSQLPortableServeur.BackColor = System.Drawing.SystemColors.Control;
            chkFusionSynchroSQLPortableServeur.Cursor = System.Windows.Forms.Cursors.Default;
            chkFusionSynchroSQLPortableServeur.ForeColor = System.Drawing.SystemColors.ControlText;
            chkFusionSynchroSQLPortableServeur.Location = new System.Drawing.Point(8, 160);
            chkFusionSynchroSQLPortableServeur.Name = "chkFusionSynchroSQLPortableServeur";
            chkFusionSynchroSQLPortableServeur.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkFusionSynchroSQLPortableServeur.Size = new System.Drawing.Size(697, 17);
            chkFusionSynchroSQLPortableServeur.TabIndex = 4;
            chkFusionSynchroSQLPortableServeur.Text = "Fusion pour la synchronisation SQL portable - serveur";
            chkFusionSynchroSQLPortableServeur.UseVisualStyleBackColor = false;
            // 
            // chkMajDonneesChaqueOuverture
            // 
            chkMajDonneesChaqueOuverture.BackColor = System.Drawing.SystemColors.Control;
            chkMajDonneesChaqueOuverture.Cursor = System.Windows.Forms.Cursors.Default;
            chkMajDonneesChaqueOuverture.ForeColor = System.Drawing.SystemColors.ControlText;
            chkMajDonneesChaqueOuverture.Location = new System.Drawing.Point(8, 80);
            chkMajDonneesChaqueOuverture.Name = "chkMajDonneesChaqueOuverture";
            chkMajDonneesChaqueOuverture.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkMajDonneesChaqueOuverture.Size = new System.Drawing.Size(697, 17);
            chkMajDonneesChaqueOuverture.TabIndex = 2;
            chkMajDonneesChaqueOuverture.Text = "Mise à jour des données à chaque ouverture";
            chkMajDonneesChaqueOuverture.UseVisualStyleBackColor = false;
            // 
            // chkExportDonneesComptablesVersBaseSQL
            // 
            chkExportDonneesComptablesVersBaseSQL.BackColor = System.Drawing.SystemColors.Control;
            chkExportDonneesComptablesVersBaseSQL.Cursor = System.Windows.Forms.Cursors.Default;
            chkExportDonneesComptablesVersBaseSQL.ForeColor = System.Drawing.SystemColors.ControlText;
            chkExportDonneesComptablesVersBaseSQL.Location = new System.Drawing.Point(8, 16);
            chkExportDonneesComptablesVersBaseSQL.Name = "chkExportDonneesComptablesVersBaseSQL";
            chkExportDonneesComptablesVersBaseSQL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkExportDonneesComptablesVersBaseSQL.Size = new System.Drawing.Size(481, 17);
            chkExportDonneesComptablesVersBaseSQL.TabIndex = 0;
            chkExportDonneesComptablesVersBaseSQL.Text = "Export des données comptables vers la base SQL";
            chkExportDonneesComptablesVersBaseSQL.UseVisualStyleBackColor = false;
            // 
            // lblFusionSynchroSQLPortableServeur
            // 
            lblFusionSynchroSQLPortableServeur.BackColor = System.Drawing.SystemColors.Control;
            lblFusionSynchroSQLPortableServeur.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblFusionSynchroSQLPortableServeur.Cursor = System.Windows.Forms.Cursors.Default;
            lblFusionSynchroSQLPortableServeur.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFusionSynchroSQLPortableServeur.Location = new System.Drawing.Point(40, 184);
            lblFusionSynchroSQLPortableServeur.Name = "lblFusionSynchroSQLPortableServeur";
            lblFusionSynchroSQLPortableServeur.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblFusionSynchroSQLPortableServeur.Size = new System.Drawing.Size(833, 33);
            lblFusionSynchroSQLPortableServeur.TabIndex = 5;
            lblFusionSynchroSQLPortableServeur.Text = "Label1";
            // 
            // lblMajDonneesChaqueOuverture
            // 
            lblMajDonneesChaqueOuverture.BackColor = System.Drawing.SystemColors.Control;
            lblMajDonneesChaqueOuverture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblMajDonneesChaqueOuverture.Cursor = System.Windows.Forms.Cursors.Default;
            lblMajDonneesChaqueOuverture.ForeColor = System.Drawing.SystemColors.ControlText;
            lblMajDonneesChaqueOuverture.Location = new System.Drawing.Point(40, 104);
            lblMajDonneesChaqueOuverture.Name = "lblMajDonneesChaqueOuverture";
            lblMajDonneesChaqueOuverture.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMajDonneesChaqueOuverture.Size = new System.Drawing.Size(833, 49);
            lblMajDonneesChaqueOuverture.TabIndex = 3;
            lblMajDonneesChaqueOuverture.Text = "Label2";
            // 
            // lblExportDonneesComptablesVersBaseSQL
            // 
            lblExportDonneesComptablesVersBaseSQL.BackColor = System.Drawing.SystemColors.Control;
            lblExportDonneesComptablesVersBaseSQL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblExportDonneesComptablesVersBaseSQL.Cursor = System.Windows.Forms.Cursors.Default;
            lblExportDonneesComptablesVersBaseSQL.ForeColor = System.Drawing.SystemColors.ControlText;
            lblExportDonneesComptablesVersBaseSQL.Location = new System.Drawing.Point(40, 40);
            lblExportDonneesComptablesVersBaseSQL.Name = "lblExportDonneesComptablesVersBaseSQL";
            lblExportDonneesComptablesVersBaseSQL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblExportDonneesComptablesVersBaseSQL.Size = new System.Drawing.Size(833, 33);
            lblExportDonneesComptablesVersBaseSQL.TabIndex = 1;
            lblExportDonneesComptablesVersBaseSQL.Text = "Label1";
            // 
            // tabPageAutreIV
            // 
            tabPageAutreIV.Controls.Add(GroupBoxAutreIV);
            tabPageAutreIV.Location = new System.Drawing.Point(4, 22);
            tabPageAutreIV.Name = "tabPageAutreIV";
            tabPageAutreIV.Padding = new System.Windows.Forms.Padding(3);
            tabPageAutreIV.Size = new System.Drawing.Size(913, 508);
            tabPageAutreIV.TabIndex = 7;
            tabPageAutreIV.Text = "Autre (IV)";
            tabPageAutreIV.UseVisualStyleBackColor = true;
            // 
            // GroupBoxAutreIV
            // 
            GroupBoxAutreIV.BackColor = System.Drawing.SystemColors.Control;
            GroupBoxAutreIV.Controls.Add(TxtLblChkSetParamEnvoiParMailVerifierAdresseMail);
            GroupBoxAutreIV.Controls.Add(ChkSetParamEnvoiParMailVerifierAdresseMail);
            GroupBoxAutreIV.Controls.Add(TxtLblChkVerrouillerModifCpteursMoisAnnee);
            GroupBoxAutreIV.Controls.Add(ChkVerrouillerModifCpteursMoisAnnee);
            GroupBoxAutreIV.Controls.Add(ChkSetParamPaysEntiteImprFact);
            GroupBoxAutreIV.Controls.Add(LblSetParamPaysEntiteImprFact);
            GroupBoxAutreIV.Location = new System.Drawing.Point(16, 16);
            GroupBoxAutreIV.Name = "GroupBoxAutreIV";
            GroupBoxAutreIV.Size = new System.Drawing.Size(891, 486);
            GroupBoxAutreIV.TabIndex = 0;
            GroupBoxAutreIV.TabStop = false;
            // 
            // ChkSetParamPaysEntiteImprFact
            // 
            ChkSetParamPaysEntiteImprFact.BackColor = System.Drawing.SystemColors.Control;
            ChkSetParamPaysEntiteImprFact.Cursor = System.Windows.Forms.Cursors.Default;
            ChkSetParamPaysEntiteImprFact.ForeColor = System.Drawing.SystemColors.ControlText;
            ChkSetParamPaysEntiteImprFact.Location = new System.Drawing.Point(15, 19);
            ChkSetParamPaysEntiteImprFact.Name = "ChkSetParamPaysEntiteImprFact";
            ChkSetParamPaysEntiteImprFact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ChkSetParamPaysEntiteImprFact.Size = new System.Drawing.Size(681, 17);
            ChkSetParamPaysEntiteImprFact.TabIndex = 12;
            ChkSetParamPaysEntiteImprFact.Text = "Pouvoir affecter un paramétrage \"Pays\" aux entités dans les paramètres d\'édition f" + "acture";
            ChkSetParamPaysEntiteImprFact.UseVisualStyleBackColor = false;
            // 
            // LblSetParamPaysEntiteImprFact
            // 
            LblSetParamPaysEntiteImprFact.BackColor = System.Drawing.SystemColors.Control;
            LblSetParamPaysEntiteImprFact.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            LblSetParamPaysEntiteImprFact.Cursor = System.Windows.Forms.Cursors.Default;
            LblSetParamPaysEntiteImprFact.ForeColor = System.Drawing.SystemColors.ControlText;
            LblSetParamPaysEntiteImprFact.Location = new System.Drawing.Point(38, 39);
            LblSetParamPaysEntiteImprFact.Name = "LblSetParamPaysEntiteImprFact";
            LblSetParamPaysEntiteImprFact.RightToLeft = System.Windows.Forms.RightToLeft.No;
            LblSetParamPaysEntiteImprFact.Size = new System.Drawing.Size(833, 50);
            LblSetParamPaysEntiteImprFact.TabIndex = 13;
            LblSetParamPaysEntiteImprFact.Text = "Label1";
            // 
            // tabPageOptionsCacheesII
            // 
            tabPageOptionsCacheesII.Controls.Add(ChkSetParamNumerotationFacturesNC_PF);
            tabPageOptionsCacheesII.Controls.Add(LblSetParamNumerotationFacturesNC_PF);
            tabPageOptionsCacheesII.Controls.Add(ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts);
            tabPageOptionsCacheesII.Controls.Add(LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts);
            tabPageOptionsCacheesII.Location = new System.Drawing.Point(4, 22);
            tabPageOptionsCacheesII.Name = "tabPageOptionsCacheesII";
            tabPageOptionsCacheesII.Padding = new System.Windows.Forms.Padding(3);
            tabPageOptionsCacheesII.Size = new System.Drawing.Size(913, 508);
            tabPageOptionsCacheesII.TabIndex = 8;
            tabPageOptionsCacheesII.Text = "Options (II)...";
            tabPageOptionsCacheesII.UseVisualStyleBackColor = true;
            // 
            // ChkSetParamNumerotationFacturesNC_PF
            // 
            ChkSetParamNumerotationFacturesNC_PF.BackColor = System.Drawing.SystemColors.Control;
            ChkSetParamNumerotationFacturesNC_PF.Cursor = System.Windows.Forms.Cursors.Default;
            ChkSetParamNumerotationFacturesNC_PF.ForeColor = System.Drawing.SystemColors.ControlText;
            ChkSetParamNumerotationFacturesNC_PF.Location = new System.Drawing.Point(16, 76);
            ChkSetParamNumerotationFacturesNC_PF.Name = "ChkSetParamNumerotationFacturesNC_PF";
            ChkSetParamNumerotationFacturesNC_PF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ChkSetParamNumerotationFacturesNC_PF.Size = new System.Drawing.Size(840, 17);
            ChkSetParamNumerotationFacturesNC_PF.TabIndex = 16;
            ChkSetParamNumerotationFacturesNC_PF.Text = "Si ....";
            ChkSetParamNumerotationFacturesNC_PF.UseVisualStyleBackColor = false;
            // 
            // LblSetParamNumerotationFacturesNC_PF
            // 
            LblSetParamNumerotationFacturesNC_PF.BackColor = System.Drawing.SystemColors.Control;
            LblSetParamNumerotationFacturesNC_PF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            LblSetParamNumerotationFacturesNC_PF.Cursor = System.Windows.Forms.Cursors.Default;
            LblSetParamNumerotationFacturesNC_PF.ForeColor = System.Drawing.SystemColors.ControlText;
            LblSetParamNumerotationFacturesNC_PF.Location = new System.Drawing.Point(48, 100);
            LblSetParamNumerotationFacturesNC_PF.Name = "LblSetParamNumerotationFacturesNC_PF";
            LblSetParamNumerotationFacturesNC_PF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            LblSetParamNumerotationFacturesNC_PF.Size = new System.Drawing.Size(833, 53);
            LblSetParamNumerotationFacturesNC_PF.TabIndex = 17;
            LblSetParamNumerotationFacturesNC_PF.Text = "Label1";
            // 
            // ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts
            // 
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.BackColor = System.Drawing.SystemColors.Control;
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Cursor = System.Windows.Forms.Cursors.Default;
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.ForeColor = System.Drawing.SystemColors.ControlText;
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Location = new System.Drawing.Point(16, 6);
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Name = "ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts";
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Size = new System.Drawing.Size(840, 17);
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.TabIndex = 14;
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Text = "Si ....";
            ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.UseVisualStyleBackColor = false;
            // 
            // LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts
            // 
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.BackColor = System.Drawing.SystemColors.Control;
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Cursor = System.Windows.Forms.Cursors.Default;
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.ForeColor = System.Drawing.SystemColors.ControlText;
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Location = new System.Drawing.Point(48, 30);
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Name = "LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts";
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.RightToLeft = System.Windows.Forms.RightToLeft.No;
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Size = new System.Drawing.Size(833, 33);
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.TabIndex = 15;
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Text = "Label1";
            // 
            // cmdFermer
            // 
            cmdFermer.BackColor = System.Drawing.SystemColors.Control;
            cmdFermer.Cursor = System.Windows.Forms.Cursors.Default;
            cmdFermer.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdFermer.Location = new System.Drawing.Point(39, 549);
            cmdFermer.Name = "cmdFermer";
            cmdFermer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdFermer.Size = new System.Drawing.Size(105, 25);
            cmdFermer.TabIndex = 3;
            cmdFermer.Text = "&Fermer";
            cmdFermer.UseVisualStyleBackColor = false;
            // 
            // TxtLblChkSetParamEnvoiParMailVerifierAdresseMail
            // 
            TxtLblChkSetParamEnvoiParMailVerifierAdresseMail.BackColor = System.Drawing.SystemColors.Control;
            TxtLblChkSetParamEnvoiParMailVerifierAdresseMail.Enabled = false;
            TxtLblChkSetParamEnvoiParMailVerifierAdresseMail.Location = new System.Drawing.Point(38, 227);
            TxtLblChkSetParamEnvoiParMailVerifierAdresseMail.Multiline = true;
            TxtLblChkSetParamEnvoiParMailVerifierAdresseMail.Name = "TxtLblChkSetParamEnvoiParMailVerifierAdresseMail";
            TxtLblChkSetParamEnvoiParMailVerifierAdresseMail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            TxtLblChkSetParamEnvoiParMailVerifierAdresseMail.Size = new System.Drawing.Size(833, 58);
            TxtLblChkSetParamEnvoiParMailVerifierAdresseMail.TabIndex = 22;
            // 
            // ChkSetParamEnvoiParMailVerifierAdresseMail
            // 
            ChkSetParamEnvoiParMailVerifierAdresseMail.BackColor = System.Drawing.SystemColors.Control;
            ChkSetParamEnvoiParMailVerifierAdresseMail.Cursor = System.Windows.Forms.Cursors.Default;
            ChkSetParamEnvoiParMailVerifierAdresseMail.ForeColor = System.Drawing.SystemColors.ControlText;
            ChkSetParamEnvoiParMailVerifierAdresseMail.Location = new System.Drawing.Point(15, 204);
            ChkSetParamEnvoiParMailVerifierAdresseMail.Name = "ChkSetParamEnvoiParMailVerifierAdresseMail";
            ChkSetParamEnvoiParMailVerifierAdresseMail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ChkSetParamEnvoiParMailVerifierAdresseMail.Size = new System.Drawing.Size(675, 17);
            ChkSetParamEnvoiParMailVerifierAdresseMail.TabIndex = 21;
            ChkSetParamEnvoiParMailVerifierAdresseMail.Text = "Envoi \'facture\' / \'fichier de prélèvement SEPA\' / \'relevé et relance\' par mail : " + "vérification de l\'adresse des destinataires";
            ChkSetParamEnvoiParMailVerifierAdresseMail.UseVisualStyleBackColor = false;
            // 
            // TxtLblChkVerrouillerModifCpteursMoisAnnee
            // 
            TxtLblChkVerrouillerModifCpteursMoisAnnee.BackColor = System.Drawing.SystemColors.Control;
            TxtLblChkVerrouillerModifCpteursMoisAnnee.Enabled = false;
            TxtLblChkVerrouillerModifCpteursMoisAnnee.Location = new System.Drawing.Point(38, 126);
            TxtLblChkVerrouillerModifCpteursMoisAnnee.Multiline = true;
            TxtLblChkVerrouillerModifCpteursMoisAnnee.Name = "TxtLblChkVerrouillerModifCpteursMoisAnnee";
            TxtLblChkVerrouillerModifCpteursMoisAnnee.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            TxtLblChkVerrouillerModifCpteursMoisAnnee.Size = new System.Drawing.Size(833, 64);
            TxtLblChkVerrouillerModifCpteursMoisAnnee.TabIndex = 20;
            // 
            // ChkVerrouillerModifCpteursMoisAnnee
            // 
            ChkVerrouillerModifCpteursMoisAnnee.BackColor = System.Drawing.SystemColors.Control;
            ChkVerrouillerModifCpteursMoisAnnee.Cursor = System.Windows.Forms.Cursors.Default;
            ChkVerrouillerModifCpteursMoisAnnee.ForeColor = System.Drawing.SystemColors.ControlText;
            ChkVerrouillerModifCpteursMoisAnnee.Location = new System.Drawing.Point(15, 103);
            ChkVerrouillerModifCpteursMoisAnnee.Name = "ChkVerrouillerModifCpteursMoisAnnee";
            ChkVerrouillerModifCpteursMoisAnnee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ChkVerrouillerModifCpteursMoisAnnee.Size = new System.Drawing.Size(675, 17);
            ChkVerrouillerModifCpteursMoisAnnee.TabIndex = 19;
            ChkVerrouillerModifCpteursMoisAnnee.Text = "Numérotation des factures : verrouiller la modification des compteurs mois et ann" + "ée";
            ChkVerrouillerModifCpteursMoisAnnee.UseVisualStyleBackColor = false;
            // 
            // FrmOptionActiv01
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(958, 582);
            Controls.Add(ctrlTabPage);
            Controls.Add(cmdFermer);
            Name = "FrmOptionActiv01";
            Text = "Options d\'activation";
            tabPageAutreIII.ResumeLayout(false);
            GroupBoxAutreIII.ResumeLayout(false);
            tabPageAutreII.ResumeLayout(false);
            GroupBoxAutreII.ResumeLayout(false);
            tabPageOptionsCacheesI.ResumeLayout(false);
            tabPageSaisieTemps2.ResumeLayout(false);
            GroupBoxSaisieTpsII.ResumeLayout(false);
            tabPageSaisieTemps1.ResumeLayout(false);
            FrameSaisieTpsI.ResumeLayout(false);
            ctrlTabPage.ResumeLayout(false);
            tabPageModele.ResumeLayout(false);
            GroupBoxModeleMission.ResumeLayout(false);
            tabPageAutreI.ResumeLayout(false);
            FrameAutreI.ResumeLayout(false);
            tabPageAutreIV.ResumeLayout(false);
            GroupBoxAutreIV.ResumeLayout(false);
            GroupBoxAutreIV.PerformLayout();
            tabPageOptionsCacheesII.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
