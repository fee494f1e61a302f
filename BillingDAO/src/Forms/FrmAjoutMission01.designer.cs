using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FrmAjoutMission01 : System.Windows.Forms.Form
	{

		//Form réécrasse la méthode Dispose pour nettoyer la liste des composants.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Requis par le Concepteur Windows Form
		//Remarque*: peut être modifié en utilisant l'éditeur Windows Form.
		//Ne pas tenter de le modifier avec l'éditeur de code.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAjoutMission01));
			this.cmdAnnuler = new System.Windows.Forms.Button();
			this.cmdValider = new System.Windows.Forms.Button();
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabPage1 = new System.Windows.Forms.TabPage();
			this.lblInfoSelectModele = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.dbcInformationsBancairesMission = new System.Windows.Forms.ComboBox();
			this.panelModele = new System.Windows.Forms.Panel();
			this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation = new System.Windows.Forms.CheckBox();
			this.chkAjoutMissAvecListeActivitesPrevuesFacturation = new System.Windows.Forms.CheckBox();
			this.lblAppliquerDatasModeleOnMission = new System.Windows.Forms.Label();
			this.chkAjoutMissAvecActivitesBudgetModele = new System.Windows.Forms.CheckBox();
			this.chkAjoutMissAvecAttributsFacturationModele = new System.Windows.Forms.CheckBox();
			this.chkAjoutMissAvecActivitesPrevuesLettMissModele = new System.Windows.Forms.CheckBox();
			this.chkAjoutMissAvecPlanFacturationModele = new System.Windows.Forms.CheckBox();
			this.chkAjoutMissAvecAttributsBudgetModele = new System.Windows.Forms.CheckBox();
			this.chkAjoutMissMissionJuridiqueInterne = new System.Windows.Forms.CheckBox();
			this.chkAjoutMissAvecLI = new System.Windows.Forms.CheckBox();
			this.chkAjoutMissAvecBU = new System.Windows.Forms.CheckBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.dbcTypeBudgetMission = new System.Windows.Forms.ComboBox();
			this.lblDateFinBudget = new System.Windows.Forms.Label();
			this.txtDateFinBudget = new System.Windows.Forms.MaskedTextBox();
			this.lblDateDebutBudget = new System.Windows.Forms.Label();
			this.txtDateDebutBudget = new System.Windows.Forms.MaskedTextBox();
			this.Label12 = new System.Windows.Forms.Label();
			this.txtDateFinMission = new System.Windows.Forms.MaskedTextBox();
			this.Label11 = new System.Windows.Forms.Label();
			this.txtDateDebutMission = new System.Windows.Forms.MaskedTextBox();
			this.Panel2 = new System.Windows.Forms.Panel();
			this.cmdModifDatesDebFin = new System.Windows.Forms.Button();
			this.txtCodeMillesimeMission = new System.Windows.Forms.TextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.txtLibelleMissionMission = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.txtCodeMissionMission = new System.Windows.Forms.TextBox();
			this.lblTableACopier = new System.Windows.Forms.Label();
			this.Label14 = new System.Windows.Forms.Label();
			this.dbcCodeLibelleMissionSelMis = new System.Windows.Forms.ComboBox();
			this.lblChoixModeleMission = new System.Windows.Forms.Label();
			this.dbcModeleMission = new System.Windows.Forms.ComboBox();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.txtGroupeFacturation = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.txtDossierClient = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.txtEntiteFacturation = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.TabPage2 = new System.Windows.Forms.TabPage();
			this.Panel3 = new System.Windows.Forms.Panel();
			this.Panel6 = new System.Windows.Forms.Panel();
			this.txtNombreEcheances = new System.Windows.Forms.MaskedTextBox();
			this.Label21 = new System.Windows.Forms.Label();
			this.txtSemainesJoursIntervalle = new System.Windows.Forms.MaskedTextBox();
			this.Label20 = new System.Windows.Forms.Label();
			this.dbcTypeEcheance = new System.Windows.Forms.ComboBox();
			this.Label19 = new System.Windows.Forms.Label();
			this.lblDatasNonPrisesEnCompte01 = new System.Windows.Forms.Label();
			this.Panel5 = new System.Windows.Forms.Panel();
			this.txtJourDateReglement = new System.Windows.Forms.MaskedTextBox();
			this.Label13 = new System.Windows.Forms.Label();
			this.grpImpressionFactures = new System.Windows.Forms.GroupBox();
			this.optDateRgltMoisSuivant20 = new System.Windows.Forms.RadioButton();
			this.optDateRgltMoisSuivant10 = new System.Windows.Forms.RadioButton();
			this.optDateRgltIndefini = new System.Windows.Forms.RadioButton();
			this.optDateRgltDateDeFacture = new System.Windows.Forms.RadioButton();
			this.optDateRgltDeCeMois = new System.Windows.Forms.RadioButton();
			this.optDateRgltMoisSuivant = new System.Windows.Forms.RadioButton();
			this.optDateRgltFinDeMois = new System.Windows.Forms.RadioButton();
			this.txtJourFacturation = new System.Windows.Forms.MaskedTextBox();
			this.dbcDelaiReglement = new System.Windows.Forms.ComboBox();
			this.dbcModeReglement = new System.Windows.Forms.ComboBox();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label9 = new System.Windows.Forms.Label();
			this.Label10 = new System.Windows.Forms.Label();
			this.TabPage3 = new System.Windows.Forms.TabPage();
			this.Panel4 = new System.Windows.Forms.Panel();
			this.lblDatasNonPrisesEnCompte02 = new System.Windows.Forms.Label();
			this.txtPiedFactureMission = new System.Windows.Forms.TextBox();
			this.Label18 = new System.Windows.Forms.Label();
			this.txtLibelleFactureMission = new System.Windows.Forms.TextBox();
			this.Label17 = new System.Windows.Forms.Label();
			this.txtCommentaireFactureMission = new System.Windows.Forms.TextBox();
			this.Label15 = new System.Windows.Forms.Label();
			this.txtTitreFactureMission = new System.Windows.Forms.TextBox();
			this.Label16 = new System.Windows.Forms.Label();
			this.TabPage4 = new System.Windows.Forms.TabPage();
			this.dbcCollaborateurMission = new System.Windows.Forms.ComboBox();
			this.dbcResponsableMission = new System.Windows.Forms.ComboBox();
			this.Label34 = new System.Windows.Forms.Label();
			this.Label33 = new System.Windows.Forms.Label();
			this.cmdAideAdrVille = new System.Windows.Forms.Button();
			this.cmdAideAdrCodePostal = new System.Windows.Forms.Button();
			this.cmdAideAdrAdresse3 = new System.Windows.Forms.Button();
			this.cmdAideAdrAdresse2 = new System.Windows.Forms.Button();
			this.cmdAideAdrAdresse1 = new System.Windows.Forms.Button();
			this.cmdAideAdresseEmailEnvoiFacture = new System.Windows.Forms.Button();
			this.txtAdresseEmailEnvoiFactureMission = new System.Windows.Forms.TextBox();
			this.Label32 = new System.Windows.Forms.Label();
			this.cmdAideDossierArchive = new System.Windows.Forms.Button();
			this.chkDossierArchiveOnMission = new System.Windows.Forms.CheckBox();
			this.txtResponsableDossierMission = new System.Windows.Forms.TextBox();
			this.Label31 = new System.Windows.Forms.Label();
			this.cmdChoixDossierProprietaire = new System.Windows.Forms.Button();
			this.txtDossierProprietaireMission = new System.Windows.Forms.TextBox();
			this.Label30 = new System.Windows.Forms.Label();
			this.cmdAideCompteAuxiliaireFD = new System.Windows.Forms.Button();
			this.cmdAideCompteVenteParDefaut = new System.Windows.Forms.Button();
			this.cmdAideCompteClient = new System.Windows.Forms.Button();
			this.cmdChoixCompteAuxiliaireFD = new System.Windows.Forms.Button();
			this.txtCompteAuxiliaireFDMission = new System.Windows.Forms.TextBox();
			this.Label29 = new System.Windows.Forms.Label();
			this.cmdChoixCompteVenteParDefaut = new System.Windows.Forms.Button();
			this.txtCompteVenteParDefautMission = new System.Windows.Forms.TextBox();
			this.Label28 = new System.Windows.Forms.Label();
			this.cmdChoixCompteClient = new System.Windows.Forms.Button();
			this.txtCompteClientMission = new System.Windows.Forms.TextBox();
			this.lblCompteClient = new System.Windows.Forms.Label();
			this.txtTauxTVAMission = new System.Windows.Forms.MaskedTextBox();
			this.Label27 = new System.Windows.Forms.Label();
			this.txtVilleMission = new System.Windows.Forms.TextBox();
			this.Label26 = new System.Windows.Forms.Label();
			this.txtCodePostalMission = new System.Windows.Forms.TextBox();
			this.Label25 = new System.Windows.Forms.Label();
			this.txtAdresse3Mission = new System.Windows.Forms.TextBox();
			this.Label24 = new System.Windows.Forms.Label();
			this.txtAdresse2Mission = new System.Windows.Forms.TextBox();
			this.Label23 = new System.Windows.Forms.Label();
			this.txtAdresse1Mission = new System.Windows.Forms.TextBox();
			this.Label22 = new System.Windows.Forms.Label();
			this.TabPage5 = new System.Windows.Forms.TabPage();
			this.cmdAideGenererAvoirAvecRegleRALI = new System.Windows.Forms.Button();
			this.chkGenererAvoirAvecRegleRALI = new System.Windows.Forms.CheckBox();
			this.cmdAideGenererAvoirAvecRegleRABU = new System.Windows.Forms.Button();
			this.chkGenererAvoirAvecRegleRABU = new System.Windows.Forms.CheckBox();
			this.grpReferentielFactActPrev = new System.Windows.Forms.GroupBox();
			this.cmdAideTxtRefFacActDateActivation = new System.Windows.Forms.Button();
			this.Label58 = new System.Windows.Forms.Label();
			this.txtRefFacActDateActivation = new System.Windows.Forms.MaskedTextBox();
			this.chkRefActPrevBudget = new System.Windows.Forms.CheckBox();
			this.chkRefActPrevLettreMission = new System.Windows.Forms.CheckBox();
			this.chkRefActPrevMission = new System.Windows.Forms.CheckBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.chkOlgMemo = new System.Windows.Forms.CheckBox();
			this.chkOlgComptables = new System.Windows.Forms.CheckBox();
			this.chkOlgSocialesTNS = new System.Windows.Forms.CheckBox();
			this.chkOlgSociales = new System.Windows.Forms.CheckBox();
			this.chkOlgFiscales = new System.Windows.Forms.CheckBox();
			this.chkOlgJuridiques = new System.Windows.Forms.CheckBox();
			this.chkAnnexeObligationsLegales = new System.Windows.Forms.CheckBox();
			this.chkAnnexeActiviteTravauxMiss = new System.Windows.Forms.CheckBox();
			this.cmdAideMisVisibleIndefini = new System.Windows.Forms.Button();
			this.chkMisVisibleIndefini = new System.Windows.Forms.CheckBox();
			this.cmdAideImprimerAnnexeFactureRARAFO = new System.Windows.Forms.Button();
			this.cmdAideMisImprFactureSansDetailLignesFOAC = new System.Windows.Forms.Button();
			this.cmdAideRenseignerPrixRevientLIMis = new System.Windows.Forms.Button();
			this.cmdAideRenseignerPrixRevientBUMis = new System.Windows.Forms.Button();
			this.cmdAideSeuilFacturation = new System.Windows.Forms.Button();
			this.cmdAideGenererAvoirAvecRegleRA = new System.Windows.Forms.Button();
			this.cmdAideMisLimiterFraisComplAuxFO_AC = new System.Windows.Forms.Button();
			this.cmdAideActAdrMis = new System.Windows.Forms.Button();
			this.cmdAideMisImprSansNbreEtTauxLigneFactureTP = new System.Windows.Forms.Button();
			this.cmdAideAvecTvaIntraMis = new System.Windows.Forms.Button();
			this.chkImprimerAnnexeFactureRARAFO = new System.Windows.Forms.CheckBox();
			this.chkMisImprFactureSansDetailLignesFOAC = new System.Windows.Forms.CheckBox();
			this.chkRenseignerPrixRevientLIMis = new System.Windows.Forms.CheckBox();
			this.chkRenseignerPrixRevientBUMis = new System.Windows.Forms.CheckBox();
			this.chkSeuilFacturation = new System.Windows.Forms.CheckBox();
			this.chkGenererAvoirAvecRegleRA = new System.Windows.Forms.CheckBox();
			this.chkMisLimiterFraisComplAuxFO_AC = new System.Windows.Forms.CheckBox();
			this.chkActAdrMis = new System.Windows.Forms.CheckBox();
			this.chkMisImprSansNbreEtTauxLigneFactureTP = new System.Windows.Forms.CheckBox();
			this.chkAvecTvaIntraMis = new System.Windows.Forms.CheckBox();
			this.cmdAideSansConcatActiviteLibelle = new System.Windows.Forms.Button();
			this.chkSansConcatActiviteLibelle = new System.Windows.Forms.CheckBox();
			this.TabControl1.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.panelModele.SuspendLayout();
			this.Panel2.SuspendLayout();
			this.Panel1.SuspendLayout();
			this.TabPage2.SuspendLayout();
			this.Panel3.SuspendLayout();
			this.Panel6.SuspendLayout();
			this.Panel5.SuspendLayout();
			this.grpImpressionFactures.SuspendLayout();
			this.TabPage3.SuspendLayout();
			this.Panel4.SuspendLayout();
			this.TabPage4.SuspendLayout();
			this.TabPage5.SuspendLayout();
			this.grpReferentielFactActPrev.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			//cmdAnnuler
			//
			this.cmdAnnuler.Location = new System.Drawing.Point(403, 568);
			this.cmdAnnuler.Name = "cmdAnnuler";
			this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
			this.cmdAnnuler.TabIndex = 2;
			this.cmdAnnuler.Text = "&Annuler";
			this.cmdAnnuler.UseVisualStyleBackColor = true;
			//
			//cmdValider
			//
			this.cmdValider.Location = new System.Drawing.Point(235, 568);
			this.cmdValider.Name = "cmdValider";
			this.cmdValider.Size = new System.Drawing.Size(115, 29);
			this.cmdValider.TabIndex = 1;
			this.cmdValider.Text = "&Valider";
			this.cmdValider.UseVisualStyleBackColor = true;
			//
			//TabControl1
			//
			this.TabControl1.Controls.Add(this.TabPage1);
			this.TabControl1.Controls.Add(this.TabPage2);
			this.TabControl1.Controls.Add(this.TabPage3);
			this.TabControl1.Controls.Add(this.TabPage4);
			this.TabControl1.Controls.Add(this.TabPage5);
			this.TabControl1.Location = new System.Drawing.Point(12, 2);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(733, 560);
			this.TabControl1.TabIndex = 0;
			//
			//TabPage1
			//
			this.TabPage1.Controls.Add(this.lblInfoSelectModele);
			this.TabPage1.Controls.Add(this.Label8);
			this.TabPage1.Controls.Add(this.dbcInformationsBancairesMission);
			this.TabPage1.Controls.Add(this.panelModele);
			this.TabPage1.Controls.Add(this.chkAjoutMissMissionJuridiqueInterne);
			this.TabPage1.Controls.Add(this.chkAjoutMissAvecLI);
			this.TabPage1.Controls.Add(this.chkAjoutMissAvecBU);
			this.TabPage1.Controls.Add(this.Label6);
			this.TabPage1.Controls.Add(this.dbcTypeBudgetMission);
			this.TabPage1.Controls.Add(this.lblDateFinBudget);
			this.TabPage1.Controls.Add(this.txtDateFinBudget);
			this.TabPage1.Controls.Add(this.lblDateDebutBudget);
			this.TabPage1.Controls.Add(this.txtDateDebutBudget);
			this.TabPage1.Controls.Add(this.Label12);
			this.TabPage1.Controls.Add(this.txtDateFinMission);
			this.TabPage1.Controls.Add(this.Label11);
			this.TabPage1.Controls.Add(this.txtDateDebutMission);
			this.TabPage1.Controls.Add(this.Panel2);
			this.TabPage1.Controls.Add(this.Label14);
			this.TabPage1.Controls.Add(this.dbcCodeLibelleMissionSelMis);
			this.TabPage1.Controls.Add(this.lblChoixModeleMission);
			this.TabPage1.Controls.Add(this.dbcModeleMission);
			this.TabPage1.Controls.Add(this.Panel1);
			this.TabPage1.Location = new System.Drawing.Point(4, 22);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage1.Size = new System.Drawing.Size(725, 534);
			this.TabPage1.TabIndex = 0;
			this.TabPage1.Text = "Informations générales";
			this.TabPage1.UseVisualStyleBackColor = true;
			//
			//lblInfoSelectModele
			//
			this.lblInfoSelectModele.BackColor = System.Drawing.SystemColors.Control;
			this.lblInfoSelectModele.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblInfoSelectModele.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInfoSelectModele.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblInfoSelectModele.Location = new System.Drawing.Point(618, 349);
			this.lblInfoSelectModele.Name = "lblInfoSelectModele";
			this.lblInfoSelectModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInfoSelectModele.Size = new System.Drawing.Size(703, 34);
			this.lblInfoSelectModele.TabIndex = 1;
			this.lblInfoSelectModele.Text = "La sélection d\'un modèle de mission permet de donner un nom à la mission à créer." + "\r" + "\n" + "Cela n\'entraine pas une copie des données du modèle vers la nouvelle mis" + "sion.";
			//
			//Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.Location = new System.Drawing.Point(30, 322);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(176, 13);
			this.Label8.TabIndex = 16;
			this.Label8.Text = "Informations bancaires de la mission";
			//
			//dbcInformationsBancairesMission
			//
			this.dbcInformationsBancairesMission.FormattingEnabled = true;
			this.dbcInformationsBancairesMission.Location = new System.Drawing.Point(259, 319);
			this.dbcInformationsBancairesMission.Name = "dbcInformationsBancairesMission";
			this.dbcInformationsBancairesMission.Size = new System.Drawing.Size(257, 21);
			this.dbcInformationsBancairesMission.TabIndex = 17;
			//
			//panelModele
			//
			this.panelModele.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelModele.Controls.Add(this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation);
			this.panelModele.Controls.Add(this.chkAjoutMissAvecListeActivitesPrevuesFacturation);
			this.panelModele.Controls.Add(this.lblAppliquerDatasModeleOnMission);
			this.panelModele.Controls.Add(this.chkAjoutMissAvecActivitesBudgetModele);
			this.panelModele.Controls.Add(this.chkAjoutMissAvecAttributsFacturationModele);
			this.panelModele.Controls.Add(this.chkAjoutMissAvecActivitesPrevuesLettMissModele);
			this.panelModele.Controls.Add(this.chkAjoutMissAvecPlanFacturationModele);
			this.panelModele.Controls.Add(this.chkAjoutMissAvecAttributsBudgetModele);
			this.panelModele.Location = new System.Drawing.Point(9, 412);
			this.panelModele.Name = "panelModele";
			this.panelModele.Size = new System.Drawing.Size(703, 111);
			this.panelModele.TabIndex = 21;
			//
			//chkAjoutMissAvecReferentielActivitesPrevuesFacturation
			//
			this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.AutoSize = true;
			this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Location = new System.Drawing.Point(295, 67);
			this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Name = "chkAjoutMissAvecReferentielActivitesPrevuesFacturation";
			this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Size = new System.Drawing.Size(385, 17);
			this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.TabIndex = 7;
			this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Text = "Avec les attributs du référentiel des activités prévues - facturation du modèle";
			this.chkAjoutMissAvecReferentielActivitesPrevuesFacturation.UseVisualStyleBackColor = true;
			//
			//chkAjoutMissAvecListeActivitesPrevuesFacturation
			//
			this.chkAjoutMissAvecListeActivitesPrevuesFacturation.AutoSize = true;
			this.chkAjoutMissAvecListeActivitesPrevuesFacturation.Location = new System.Drawing.Point(295, 48);
			this.chkAjoutMissAvecListeActivitesPrevuesFacturation.Name = "chkAjoutMissAvecListeActivitesPrevuesFacturation";
			this.chkAjoutMissAvecListeActivitesPrevuesFacturation.Size = new System.Drawing.Size(297, 17);
			this.chkAjoutMissAvecListeActivitesPrevuesFacturation.TabIndex = 6;
			this.chkAjoutMissAvecListeActivitesPrevuesFacturation.Text = "Avec la liste des activités prévues - facturation du modèle";
			this.chkAjoutMissAvecListeActivitesPrevuesFacturation.UseVisualStyleBackColor = true;
			//
			//lblAppliquerDatasModeleOnMission
			//
			this.lblAppliquerDatasModeleOnMission.BackColor = System.Drawing.SystemColors.Control;
			this.lblAppliquerDatasModeleOnMission.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblAppliquerDatasModeleOnMission.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAppliquerDatasModeleOnMission.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAppliquerDatasModeleOnMission.Location = new System.Drawing.Point(22, 6);
			this.lblAppliquerDatasModeleOnMission.Name = "lblAppliquerDatasModeleOnMission";
			this.lblAppliquerDatasModeleOnMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblAppliquerDatasModeleOnMission.Size = new System.Drawing.Size(595, 20);
			this.lblAppliquerDatasModeleOnMission.TabIndex = 0;
			this.lblAppliquerDatasModeleOnMission.Text = "Création de la mission à partir du modèle";
			//
			//chkAjoutMissAvecActivitesBudgetModele
			//
			this.chkAjoutMissAvecActivitesBudgetModele.AutoSize = true;
			this.chkAjoutMissAvecActivitesBudgetModele.Location = new System.Drawing.Point(15, 87);
			this.chkAjoutMissAvecActivitesBudgetModele.Name = "chkAjoutMissAvecActivitesBudgetModele";
			this.chkAjoutMissAvecActivitesBudgetModele.Size = new System.Drawing.Size(248, 17);
			this.chkAjoutMissAvecActivitesBudgetModele.TabIndex = 4;
			this.chkAjoutMissAvecActivitesBudgetModele.Text = "Avec les activités budget des temps du modèle";
			this.chkAjoutMissAvecActivitesBudgetModele.UseVisualStyleBackColor = true;
			//
			//chkAjoutMissAvecAttributsFacturationModele
			//
			this.chkAjoutMissAvecAttributsFacturationModele.AutoSize = true;
			this.chkAjoutMissAvecAttributsFacturationModele.Location = new System.Drawing.Point(15, 29);
			this.chkAjoutMissAvecAttributsFacturationModele.Name = "chkAjoutMissAvecAttributsFacturationModele";
			this.chkAjoutMissAvecAttributsFacturationModele.Size = new System.Drawing.Size(227, 17);
			this.chkAjoutMissAvecAttributsFacturationModele.TabIndex = 1;
			this.chkAjoutMissAvecAttributsFacturationModele.Text = "Avec les attributs de facturation du modèle";
			this.chkAjoutMissAvecAttributsFacturationModele.UseVisualStyleBackColor = true;
			//
			//chkAjoutMissAvecActivitesPrevuesLettMissModele
			//
			this.chkAjoutMissAvecActivitesPrevuesLettMissModele.AutoSize = true;
			this.chkAjoutMissAvecActivitesPrevuesLettMissModele.Location = new System.Drawing.Point(295, 29);
			this.chkAjoutMissAvecActivitesPrevuesLettMissModele.Name = "chkAjoutMissAvecActivitesPrevuesLettMissModele";
			this.chkAjoutMissAvecActivitesPrevuesLettMissModele.Size = new System.Drawing.Size(286, 17);
			this.chkAjoutMissAvecActivitesPrevuesLettMissModele.TabIndex = 5;
			this.chkAjoutMissAvecActivitesPrevuesLettMissModele.Text = "Avec les activités prévues du modèle (lettre de mission)";
			this.chkAjoutMissAvecActivitesPrevuesLettMissModele.UseVisualStyleBackColor = true;
			//
			//chkAjoutMissAvecPlanFacturationModele
			//
			this.chkAjoutMissAvecPlanFacturationModele.AutoSize = true;
			this.chkAjoutMissAvecPlanFacturationModele.Location = new System.Drawing.Point(15, 48);
			this.chkAjoutMissAvecPlanFacturationModele.Name = "chkAjoutMissAvecPlanFacturationModele";
			this.chkAjoutMissAvecPlanFacturationModele.Size = new System.Drawing.Size(205, 17);
			this.chkAjoutMissAvecPlanFacturationModele.TabIndex = 2;
			this.chkAjoutMissAvecPlanFacturationModele.Text = "Avec le plan de facturation du modèle";
			this.chkAjoutMissAvecPlanFacturationModele.UseVisualStyleBackColor = true;
			//
			//chkAjoutMissAvecAttributsBudgetModele
			//
			this.chkAjoutMissAvecAttributsBudgetModele.AutoSize = true;
			this.chkAjoutMissAvecAttributsBudgetModele.Location = new System.Drawing.Point(15, 67);
			this.chkAjoutMissAvecAttributsBudgetModele.Name = "chkAjoutMissAvecAttributsBudgetModele";
			this.chkAjoutMissAvecAttributsBudgetModele.Size = new System.Drawing.Size(246, 17);
			this.chkAjoutMissAvecAttributsBudgetModele.TabIndex = 3;
			this.chkAjoutMissAvecAttributsBudgetModele.Text = "Avec les attributs budget des temps du modèle";
			this.chkAjoutMissAvecAttributsBudgetModele.UseVisualStyleBackColor = true;
			//
			//chkAjoutMissMissionJuridiqueInterne
			//
			this.chkAjoutMissMissionJuridiqueInterne.AutoSize = true;
			this.chkAjoutMissMissionJuridiqueInterne.Location = new System.Drawing.Point(33, 389);
			this.chkAjoutMissMissionJuridiqueInterne.Name = "chkAjoutMissMissionJuridiqueInterne";
			this.chkAjoutMissMissionJuridiqueInterne.Size = new System.Drawing.Size(103, 17);
			this.chkAjoutMissMissionJuridiqueInterne.TabIndex = 20;
			this.chkAjoutMissMissionJuridiqueInterne.Text = "Juridique interne";
			this.chkAjoutMissMissionJuridiqueInterne.UseVisualStyleBackColor = true;
			//
			//chkAjoutMissAvecLI
			//
			this.chkAjoutMissAvecLI.AutoSize = true;
			this.chkAjoutMissAvecLI.Checked = true;
			this.chkAjoutMissAvecLI.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAjoutMissAvecLI.Location = new System.Drawing.Point(33, 369);
			this.chkAjoutMissAvecLI.Name = "chkAjoutMissAvecLI";
			this.chkAjoutMissAvecLI.Size = new System.Drawing.Size(338, 17);
			this.chkAjoutMissAvecLI.TabIndex = 19;
			this.chkAjoutMissAvecLI.Text = "Intégration des lignes comptables dans les éléments de facturation";
			this.chkAjoutMissAvecLI.UseVisualStyleBackColor = true;
			//
			//chkAjoutMissAvecBU
			//
			this.chkAjoutMissAvecBU.AutoSize = true;
			this.chkAjoutMissAvecBU.Checked = true;
			this.chkAjoutMissAvecBU.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAjoutMissAvecBU.Location = new System.Drawing.Point(33, 349);
			this.chkAjoutMissAvecBU.Name = "chkAjoutMissAvecBU";
			this.chkAjoutMissAvecBU.Size = new System.Drawing.Size(330, 17);
			this.chkAjoutMissAvecBU.TabIndex = 18;
			this.chkAjoutMissAvecBU.Text = "Intégration des bulletins de paie dans les éléments de facturation";
			this.chkAjoutMissAvecBU.UseVisualStyleBackColor = true;
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(30, 297);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(197, 13);
			this.Label6.TabIndex = 14;
			this.Label6.Text = "Type de gestion du budget de la mission";
			//
			//dbcTypeBudgetMission
			//
			this.dbcTypeBudgetMission.FormattingEnabled = true;
			this.dbcTypeBudgetMission.Location = new System.Drawing.Point(259, 294);
			this.dbcTypeBudgetMission.Name = "dbcTypeBudgetMission";
			this.dbcTypeBudgetMission.Size = new System.Drawing.Size(257, 21);
			this.dbcTypeBudgetMission.TabIndex = 15;
			//
			//lblDateFinBudget
			//
			this.lblDateFinBudget.AutoSize = true;
			this.lblDateFinBudget.Location = new System.Drawing.Point(297, 270);
			this.lblDateFinBudget.Name = "lblDateFinBudget";
			this.lblDateFinBudget.Size = new System.Drawing.Size(80, 13);
			this.lblDateFinBudget.TabIndex = 12;
			this.lblDateFinBudget.Text = "Date fin budget";
			//
			//txtDateFinBudget
			//
			this.txtDateFinBudget.Location = new System.Drawing.Point(445, 267);
			this.txtDateFinBudget.Mask = "00/00/0000";
			this.txtDateFinBudget.Name = "txtDateFinBudget";
			this.txtDateFinBudget.Size = new System.Drawing.Size(71, 20);
			this.txtDateFinBudget.TabIndex = 13;
			this.txtDateFinBudget.ValidatingType = typeof(System.DateTime);
			//
			//lblDateDebutBudget
			//
			this.lblDateDebutBudget.AutoSize = true;
			this.lblDateDebutBudget.Location = new System.Drawing.Point(297, 245);
			this.lblDateDebutBudget.Name = "lblDateDebutBudget";
			this.lblDateDebutBudget.Size = new System.Drawing.Size(96, 13);
			this.lblDateDebutBudget.TabIndex = 8;
			this.lblDateDebutBudget.Text = "Date début budget";
			//
			//txtDateDebutBudget
			//
			this.txtDateDebutBudget.Location = new System.Drawing.Point(445, 242);
			this.txtDateDebutBudget.Mask = "00/00/0000";
			this.txtDateDebutBudget.Name = "txtDateDebutBudget";
			this.txtDateDebutBudget.Size = new System.Drawing.Size(71, 20);
			this.txtDateDebutBudget.TabIndex = 9;
			this.txtDateDebutBudget.ValidatingType = typeof(System.DateTime);
			//
			//Label12
			//
			this.Label12.AutoSize = true;
			this.Label12.Location = new System.Drawing.Point(31, 270);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(81, 13);
			this.Label12.TabIndex = 10;
			this.Label12.Text = "Date fin mission";
			//
			//txtDateFinMission
			//
			this.txtDateFinMission.Location = new System.Drawing.Point(190, 267);
			this.txtDateFinMission.Mask = "00/00/0000";
			this.txtDateFinMission.Name = "txtDateFinMission";
			this.txtDateFinMission.Size = new System.Drawing.Size(71, 20);
			this.txtDateFinMission.TabIndex = 11;
			this.txtDateFinMission.ValidatingType = typeof(System.DateTime);
			//
			//Label11
			//
			this.Label11.AutoSize = true;
			this.Label11.Location = new System.Drawing.Point(31, 245);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(97, 13);
			this.Label11.TabIndex = 6;
			this.Label11.Text = "Date début mission";
			//
			//txtDateDebutMission
			//
			this.txtDateDebutMission.Location = new System.Drawing.Point(190, 242);
			this.txtDateDebutMission.Mask = "00/00/0000";
			this.txtDateDebutMission.Name = "txtDateDebutMission";
			this.txtDateDebutMission.Size = new System.Drawing.Size(71, 20);
			this.txtDateDebutMission.TabIndex = 7;
			this.txtDateDebutMission.ValidatingType = typeof(System.DateTime);
			//
			//Panel2
			//
			this.Panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel2.Controls.Add(this.cmdModifDatesDebFin);
			this.Panel2.Controls.Add(this.txtCodeMillesimeMission);
			this.Panel2.Controls.Add(this.Label5);
			this.Panel2.Controls.Add(this.txtLibelleMissionMission);
			this.Panel2.Controls.Add(this.Label4);
			this.Panel2.Controls.Add(this.txtCodeMissionMission);
			this.Panel2.Controls.Add(this.lblTableACopier);
			this.Panel2.Location = new System.Drawing.Point(10, 154);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(703, 82);
			this.Panel2.TabIndex = 5;
			//
			//cmdModifDatesDebFin
			//
			this.cmdModifDatesDebFin.Image = EnumResources.EcartVert;
			this.cmdModifDatesDebFin.Location = new System.Drawing.Point(266, 55);
			this.cmdModifDatesDebFin.Name = "cmdModifDatesDebFin";
			this.cmdModifDatesDebFin.Size = new System.Drawing.Size(24, 19);
			this.cmdModifDatesDebFin.TabIndex = 6;
			this.cmdModifDatesDebFin.UseVisualStyleBackColor = true;
			//
			//txtCodeMillesimeMission
			//
			this.txtCodeMillesimeMission.AcceptsReturn = true;
			this.txtCodeMillesimeMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtCodeMillesimeMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCodeMillesimeMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCodeMillesimeMission.Location = new System.Drawing.Point(179, 55);
			this.txtCodeMillesimeMission.MaxLength = 0;
			this.txtCodeMillesimeMission.Name = "txtCodeMillesimeMission";
			this.txtCodeMillesimeMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCodeMillesimeMission.Size = new System.Drawing.Size(71, 20);
			this.txtCodeMillesimeMission.TabIndex = 5;
			//
			//Label5
			//
			this.Label5.BackColor = System.Drawing.SystemColors.Control;
			this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label5.Location = new System.Drawing.Point(20, 55);
			this.Label5.Name = "Label5";
			this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label5.Size = new System.Drawing.Size(89, 20);
			this.Label5.TabIndex = 4;
			this.Label5.Text = "Millésime";
			//
			//txtLibelleMissionMission
			//
			this.txtLibelleMissionMission.AcceptsReturn = true;
			this.txtLibelleMissionMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtLibelleMissionMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtLibelleMissionMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtLibelleMissionMission.Location = new System.Drawing.Point(179, 29);
			this.txtLibelleMissionMission.MaxLength = 0;
			this.txtLibelleMissionMission.Name = "txtLibelleMissionMission";
			this.txtLibelleMissionMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtLibelleMissionMission.Size = new System.Drawing.Size(298, 20);
			this.txtLibelleMissionMission.TabIndex = 3;
			//
			//Label4
			//
			this.Label4.BackColor = System.Drawing.SystemColors.Control;
			this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label4.Location = new System.Drawing.Point(20, 29);
			this.Label4.Name = "Label4";
			this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label4.Size = new System.Drawing.Size(89, 20);
			this.Label4.TabIndex = 2;
			this.Label4.Text = "Nom mission";
			//
			//txtCodeMissionMission
			//
			this.txtCodeMissionMission.BackColor = System.Drawing.SystemColors.Control;
			this.txtCodeMissionMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCodeMissionMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCodeMissionMission.Location = new System.Drawing.Point(179, 3);
			this.txtCodeMissionMission.Name = "txtCodeMissionMission";
			this.txtCodeMissionMission.ReadOnly = true;
			this.txtCodeMissionMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCodeMissionMission.Size = new System.Drawing.Size(298, 20);
			this.txtCodeMissionMission.TabIndex = 1;
			//
			//lblTableACopier
			//
			this.lblTableACopier.BackColor = System.Drawing.SystemColors.Control;
			this.lblTableACopier.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTableACopier.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTableACopier.Location = new System.Drawing.Point(20, 3);
			this.lblTableACopier.Name = "lblTableACopier";
			this.lblTableACopier.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTableACopier.Size = new System.Drawing.Size(89, 20);
			this.lblTableACopier.TabIndex = 0;
			this.lblTableACopier.Text = "Code mission";
			//
			//Label14
			//
			this.Label14.AutoSize = true;
			this.Label14.Location = new System.Drawing.Point(22, 130);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(135, 13);
			this.Label14.TabIndex = 3;
			this.Label14.Text = "Noms de missions existants";
			//
			//dbcCodeLibelleMissionSelMis
			//
			this.dbcCodeLibelleMissionSelMis.FormattingEnabled = true;
			this.dbcCodeLibelleMissionSelMis.Location = new System.Drawing.Point(190, 127);
			this.dbcCodeLibelleMissionSelMis.Name = "dbcCodeLibelleMissionSelMis";
			this.dbcCodeLibelleMissionSelMis.Size = new System.Drawing.Size(298, 21);
			this.dbcCodeLibelleMissionSelMis.TabIndex = 4;
			//
			//lblChoixModeleMission
			//
			this.lblChoixModeleMission.AutoSize = true;
			this.lblChoixModeleMission.Location = new System.Drawing.Point(22, 100);
			this.lblChoixModeleMission.Name = "lblChoixModeleMission";
			this.lblChoixModeleMission.Size = new System.Drawing.Size(135, 13);
			this.lblChoixModeleMission.TabIndex = 1;
			this.lblChoixModeleMission.Text = "Noms de modèles existants";
			//
			//dbcModeleMission
			//
			this.dbcModeleMission.FormattingEnabled = true;
			this.dbcModeleMission.Location = new System.Drawing.Point(190, 100);
			this.dbcModeleMission.Name = "dbcModeleMission";
			this.dbcModeleMission.Size = new System.Drawing.Size(298, 21);
			this.dbcModeleMission.TabIndex = 2;
			//
			//Panel1
			//
			this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel1.Controls.Add(this.txtGroupeFacturation);
			this.Panel1.Controls.Add(this.Label2);
			this.Panel1.Controls.Add(this.txtDossierClient);
			this.Panel1.Controls.Add(this.Label3);
			this.Panel1.Controls.Add(this.txtEntiteFacturation);
			this.Panel1.Controls.Add(this.Label1);
			this.Panel1.Location = new System.Drawing.Point(10, 8);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(703, 86);
			this.Panel1.TabIndex = 0;
			//
			//txtGroupeFacturation
			//
			this.txtGroupeFacturation.Location = new System.Drawing.Point(179, 34);
			this.txtGroupeFacturation.Name = "txtGroupeFacturation";
			this.txtGroupeFacturation.ReadOnly = true;
			this.txtGroupeFacturation.Size = new System.Drawing.Size(298, 20);
			this.txtGroupeFacturation.TabIndex = 3;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(11, 37);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(110, 13);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "Groupe de facturation";
			//
			//txtDossierClient
			//
			this.txtDossierClient.Location = new System.Drawing.Point(179, 59);
			this.txtDossierClient.Name = "txtDossierClient";
			this.txtDossierClient.ReadOnly = true;
			this.txtDossierClient.Size = new System.Drawing.Size(298, 20);
			this.txtDossierClient.TabIndex = 5;
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(11, 62);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(70, 13);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "Dossier client";
			//
			//txtEntiteFacturation
			//
			this.txtEntiteFacturation.Location = new System.Drawing.Point(179, 9);
			this.txtEntiteFacturation.Name = "txtEntiteFacturation";
			this.txtEntiteFacturation.ReadOnly = true;
			this.txtEntiteFacturation.Size = new System.Drawing.Size(298, 20);
			this.txtEntiteFacturation.TabIndex = 1;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(11, 12);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(102, 13);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Entité de facturation";
			//
			//TabPage2
			//
			this.TabPage2.Controls.Add(this.Panel3);
			this.TabPage2.Location = new System.Drawing.Point(4, 22);
			this.TabPage2.Name = "TabPage2";
			this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage2.Size = new System.Drawing.Size(725, 534);
			this.TabPage2.TabIndex = 1;
			this.TabPage2.Text = "Règlement";
			this.TabPage2.UseVisualStyleBackColor = true;
			//
			//Panel3
			//
			this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel3.Controls.Add(this.Panel6);
			this.Panel3.Controls.Add(this.lblDatasNonPrisesEnCompte01);
			this.Panel3.Controls.Add(this.Panel5);
			this.Panel3.Controls.Add(this.txtJourFacturation);
			this.Panel3.Controls.Add(this.dbcDelaiReglement);
			this.Panel3.Controls.Add(this.dbcModeReglement);
			this.Panel3.Controls.Add(this.Label7);
			this.Panel3.Controls.Add(this.Label9);
			this.Panel3.Controls.Add(this.Label10);
			this.Panel3.Location = new System.Drawing.Point(6, 6);
			this.Panel3.Name = "Panel3";
			this.Panel3.Size = new System.Drawing.Size(675, 501);
			this.Panel3.TabIndex = 105;
			//
			//Panel6
			//
			this.Panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel6.Controls.Add(this.txtNombreEcheances);
			this.Panel6.Controls.Add(this.Label21);
			this.Panel6.Controls.Add(this.txtSemainesJoursIntervalle);
			this.Panel6.Controls.Add(this.Label20);
			this.Panel6.Controls.Add(this.dbcTypeEcheance);
			this.Panel6.Controls.Add(this.Label19);
			this.Panel6.Location = new System.Drawing.Point(16, 300);
			this.Panel6.Name = "Panel6";
			this.Panel6.Size = new System.Drawing.Size(640, 78);
			this.Panel6.TabIndex = 130;
			//
			//txtNombreEcheances
			//
			this.txtNombreEcheances.Location = new System.Drawing.Point(153, 46);
			this.txtNombreEcheances.Mask = "99";
			this.txtNombreEcheances.Name = "txtNombreEcheances";
			this.txtNombreEcheances.Size = new System.Drawing.Size(44, 20);
			this.txtNombreEcheances.TabIndex = 134;
			//
			//Label21
			//
			this.Label21.BackColor = System.Drawing.SystemColors.Control;
			this.Label21.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label21.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label21.Location = new System.Drawing.Point(8, 46);
			this.Label21.Name = "Label21";
			this.Label21.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label21.Size = new System.Drawing.Size(131, 20);
			this.Label21.TabIndex = 135;
			this.Label21.Text = "Nombre d\'échéances";
			//
			//txtSemainesJoursIntervalle
			//
			this.txtSemainesJoursIntervalle.Location = new System.Drawing.Point(583, 13);
			this.txtSemainesJoursIntervalle.Mask = "99";
			this.txtSemainesJoursIntervalle.Name = "txtSemainesJoursIntervalle";
			this.txtSemainesJoursIntervalle.Size = new System.Drawing.Size(28, 20);
			this.txtSemainesJoursIntervalle.TabIndex = 132;
			//
			//Label20
			//
			this.Label20.BackColor = System.Drawing.SystemColors.Control;
			this.Label20.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label20.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label20.Location = new System.Drawing.Point(398, 14);
			this.Label20.Name = "Label20";
			this.Label20.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label20.Size = new System.Drawing.Size(179, 20);
			this.Label20.TabIndex = 133;
			this.Label20.Text = "Semaines / jours d\'intervalle  (**)";
			//
			//dbcTypeEcheance
			//
			this.dbcTypeEcheance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcTypeEcheance.FormattingEnabled = true;
			this.dbcTypeEcheance.Location = new System.Drawing.Point(153, 13);
			this.dbcTypeEcheance.Name = "dbcTypeEcheance";
			this.dbcTypeEcheance.Size = new System.Drawing.Size(204, 21);
			this.dbcTypeEcheance.TabIndex = 131;
			//
			//Label19
			//
			this.Label19.BackColor = System.Drawing.SystemColors.Control;
			this.Label19.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label19.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label19.Location = new System.Drawing.Point(8, 14);
			this.Label19.Name = "Label19";
			this.Label19.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label19.Size = new System.Drawing.Size(135, 20);
			this.Label19.TabIndex = 130;
			this.Label19.Text = "Type d\'échéance (**)";
			//
			//lblDatasNonPrisesEnCompte01
			//
			this.lblDatasNonPrisesEnCompte01.BackColor = System.Drawing.SystemColors.Control;
			this.lblDatasNonPrisesEnCompte01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDatasNonPrisesEnCompte01.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDatasNonPrisesEnCompte01.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDatasNonPrisesEnCompte01.Location = new System.Drawing.Point(16, 402);
			this.lblDatasNonPrisesEnCompte01.Name = "lblDatasNonPrisesEnCompte01";
			this.lblDatasNonPrisesEnCompte01.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDatasNonPrisesEnCompte01.Size = new System.Drawing.Size(641, 34);
			this.lblDatasNonPrisesEnCompte01.TabIndex = 127;
			this.lblDatasNonPrisesEnCompte01.Text = "Si vous cochez la case \"Avec les attributs de facturation du modèle\" dans l\'ongle" + "t \"Informations générales\", les données modifiées dans cet onglet ne seront pas " + "prises en compte.";
			//
			//Panel5
			//
			this.Panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel5.Controls.Add(this.txtJourDateReglement);
			this.Panel5.Controls.Add(this.Label13);
			this.Panel5.Controls.Add(this.grpImpressionFactures);
			this.Panel5.Location = new System.Drawing.Point(15, 101);
			this.Panel5.Name = "Panel5";
			this.Panel5.Size = new System.Drawing.Size(641, 193);
			this.Panel5.TabIndex = 126;
			//
			//txtJourDateReglement
			//
			this.txtJourDateReglement.Location = new System.Drawing.Point(269, 73);
			this.txtJourDateReglement.Mask = "99";
			this.txtJourDateReglement.Name = "txtJourDateReglement";
			this.txtJourDateReglement.Size = new System.Drawing.Size(28, 20);
			this.txtJourDateReglement.TabIndex = 53;
			//
			//Label13
			//
			this.Label13.BackColor = System.Drawing.SystemColors.Control;
			this.Label13.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label13.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label13.Location = new System.Drawing.Point(220, 73);
			this.Label13.Name = "Label13";
			this.Label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label13.Size = new System.Drawing.Size(43, 20);
			this.Label13.TabIndex = 127;
			this.Label13.Text = "Jour (*)";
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
			this.grpImpressionFactures.Location = new System.Drawing.Point(16, 12);
			this.grpImpressionFactures.Name = "grpImpressionFactures";
			this.grpImpressionFactures.Size = new System.Drawing.Size(182, 171);
			this.grpImpressionFactures.TabIndex = 53;
			this.grpImpressionFactures.TabStop = false;
			this.grpImpressionFactures.Text = "Date de règlement";
			//
			//optDateRgltMoisSuivant20
			//
			this.optDateRgltMoisSuivant20.AutoSize = true;
			this.optDateRgltMoisSuivant20.Location = new System.Drawing.Point(11, 85);
			this.optDateRgltMoisSuivant20.Name = "optDateRgltMoisSuivant20";
			this.optDateRgltMoisSuivant20.Size = new System.Drawing.Size(128, 17);
			this.optDateRgltMoisSuivant20.TabIndex = 3;
			this.optDateRgltMoisSuivant20.Text = "Le 20 du mois suivant";
			this.optDateRgltMoisSuivant20.UseVisualStyleBackColor = true;
			//
			//optDateRgltMoisSuivant10
			//
			this.optDateRgltMoisSuivant10.AutoSize = true;
			this.optDateRgltMoisSuivant10.Location = new System.Drawing.Point(11, 61);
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
			this.optDateRgltIndefini.Location = new System.Drawing.Point(11, 148);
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
			this.optDateRgltDateDeFacture.Location = new System.Drawing.Point(11, 127);
			this.optDateRgltDateDeFacture.Name = "optDateRgltDateDeFacture";
			this.optDateRgltDateDeFacture.Size = new System.Drawing.Size(158, 17);
			this.optDateRgltDateDeFacture.TabIndex = 5;
			this.optDateRgltDateDeFacture.Text = "A xx jours date de facture (*)";
			this.optDateRgltDateDeFacture.UseVisualStyleBackColor = true;
			//
			//optDateRgltDeCeMois
			//
			this.optDateRgltDeCeMois.AutoSize = true;
			this.optDateRgltDeCeMois.Location = new System.Drawing.Point(11, 106);
			this.optDateRgltDeCeMois.Name = "optDateRgltDeCeMois";
			this.optDateRgltDeCeMois.Size = new System.Drawing.Size(117, 17);
			this.optDateRgltDeCeMois.TabIndex = 4;
			this.optDateRgltDeCeMois.Text = "Le xx de ce mois (*)";
			this.optDateRgltDeCeMois.UseVisualStyleBackColor = true;
			//
			//optDateRgltMoisSuivant
			//
			this.optDateRgltMoisSuivant.AutoSize = true;
			this.optDateRgltMoisSuivant.Location = new System.Drawing.Point(11, 40);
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
			//txtJourFacturation
			//
			this.txtJourFacturation.Location = new System.Drawing.Point(170, 14);
			this.txtJourFacturation.Mask = "99";
			this.txtJourFacturation.Name = "txtJourFacturation";
			this.txtJourFacturation.Size = new System.Drawing.Size(119, 20);
			this.txtJourFacturation.TabIndex = 50;
			//
			//dbcDelaiReglement
			//
			this.dbcDelaiReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcDelaiReglement.FormattingEnabled = true;
			this.dbcDelaiReglement.Location = new System.Drawing.Point(170, 65);
			this.dbcDelaiReglement.Name = "dbcDelaiReglement";
			this.dbcDelaiReglement.Size = new System.Drawing.Size(204, 21);
			this.dbcDelaiReglement.TabIndex = 52;
			//
			//dbcModeReglement
			//
			this.dbcModeReglement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dbcModeReglement.FormattingEnabled = true;
			this.dbcModeReglement.Location = new System.Drawing.Point(170, 40);
			this.dbcModeReglement.Name = "dbcModeReglement";
			this.dbcModeReglement.Size = new System.Drawing.Size(204, 21);
			this.dbcModeReglement.TabIndex = 51;
			//
			//Label7
			//
			this.Label7.BackColor = System.Drawing.SystemColors.Control;
			this.Label7.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label7.Location = new System.Drawing.Point(29, 66);
			this.Label7.Name = "Label7";
			this.Label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label7.Size = new System.Drawing.Size(135, 20);
			this.Label7.TabIndex = 30;
			this.Label7.Text = "Délai de règlement";
			//
			//Label9
			//
			this.Label9.BackColor = System.Drawing.SystemColors.Control;
			this.Label9.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label9.Location = new System.Drawing.Point(29, 40);
			this.Label9.Name = "Label9";
			this.Label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label9.Size = new System.Drawing.Size(135, 20);
			this.Label9.TabIndex = 28;
			this.Label9.Text = "Mode de règlement";
			//
			//Label10
			//
			this.Label10.BackColor = System.Drawing.SystemColors.Control;
			this.Label10.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label10.Location = new System.Drawing.Point(29, 14);
			this.Label10.Name = "Label10";
			this.Label10.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label10.Size = new System.Drawing.Size(139, 20);
			this.Label10.TabIndex = 26;
			this.Label10.Text = "Jour de facturation";
			//
			//TabPage3
			//
			this.TabPage3.Controls.Add(this.Panel4);
			this.TabPage3.Location = new System.Drawing.Point(4, 22);
			this.TabPage3.Name = "TabPage3";
			this.TabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage3.Size = new System.Drawing.Size(725, 534);
			this.TabPage3.TabIndex = 2;
			this.TabPage3.Text = "Libellés";
			this.TabPage3.UseVisualStyleBackColor = true;
			//
			//Panel4
			//
			this.Panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel4.Controls.Add(this.lblDatasNonPrisesEnCompte02);
			this.Panel4.Controls.Add(this.txtPiedFactureMission);
			this.Panel4.Controls.Add(this.Label18);
			this.Panel4.Controls.Add(this.txtLibelleFactureMission);
			this.Panel4.Controls.Add(this.Label17);
			this.Panel4.Controls.Add(this.txtCommentaireFactureMission);
			this.Panel4.Controls.Add(this.Label15);
			this.Panel4.Controls.Add(this.txtTitreFactureMission);
			this.Panel4.Controls.Add(this.Label16);
			this.Panel4.Location = new System.Drawing.Point(4, 7);
			this.Panel4.Name = "Panel4";
			this.Panel4.Size = new System.Drawing.Size(682, 490);
			this.Panel4.TabIndex = 0;
			//
			//lblDatasNonPrisesEnCompte02
			//
			this.lblDatasNonPrisesEnCompte02.BackColor = System.Drawing.SystemColors.Control;
			this.lblDatasNonPrisesEnCompte02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDatasNonPrisesEnCompte02.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblDatasNonPrisesEnCompte02.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDatasNonPrisesEnCompte02.Location = new System.Drawing.Point(12, 334);
			this.lblDatasNonPrisesEnCompte02.Name = "lblDatasNonPrisesEnCompte02";
			this.lblDatasNonPrisesEnCompte02.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDatasNonPrisesEnCompte02.Size = new System.Drawing.Size(641, 34);
			this.lblDatasNonPrisesEnCompte02.TabIndex = 128;
			this.lblDatasNonPrisesEnCompte02.Text = "Si vous cochez la case \"Avec les attributs de facturation du modèle\" dans l\'ongle" + "t \"Informations générales\", les données modifiées dans cet onglet ne seront pas " + "prises en compte.";
			//
			//txtPiedFactureMission
			//
			this.txtPiedFactureMission.AcceptsReturn = true;
			this.txtPiedFactureMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtPiedFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtPiedFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtPiedFactureMission.Location = new System.Drawing.Point(148, 224);
			this.txtPiedFactureMission.MaxLength = 0;
			this.txtPiedFactureMission.Multiline = true;
			this.txtPiedFactureMission.Name = "txtPiedFactureMission";
			this.txtPiedFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPiedFactureMission.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtPiedFactureMission.Size = new System.Drawing.Size(518, 87);
			this.txtPiedFactureMission.TabIndex = 103;
			//
			//Label18
			//
			this.Label18.BackColor = System.Drawing.SystemColors.Control;
			this.Label18.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label18.Location = new System.Drawing.Point(19, 227);
			this.Label18.Name = "Label18";
			this.Label18.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label18.Size = new System.Drawing.Size(123, 19);
			this.Label18.TabIndex = 90;
			this.Label18.Text = "Pied facture";
			//
			//txtLibelleFactureMission
			//
			this.txtLibelleFactureMission.AcceptsReturn = true;
			this.txtLibelleFactureMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtLibelleFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtLibelleFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtLibelleFactureMission.Location = new System.Drawing.Point(148, 131);
			this.txtLibelleFactureMission.MaxLength = 0;
			this.txtLibelleFactureMission.Multiline = true;
			this.txtLibelleFactureMission.Name = "txtLibelleFactureMission";
			this.txtLibelleFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtLibelleFactureMission.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtLibelleFactureMission.Size = new System.Drawing.Size(518, 87);
			this.txtLibelleFactureMission.TabIndex = 102;
			//
			//Label17
			//
			this.Label17.BackColor = System.Drawing.SystemColors.Control;
			this.Label17.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label17.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label17.Location = new System.Drawing.Point(19, 134);
			this.Label17.Name = "Label17";
			this.Label17.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label17.Size = new System.Drawing.Size(123, 19);
			this.Label17.TabIndex = 88;
			this.Label17.Text = "Libellé facture";
			//
			//txtCommentaireFactureMission
			//
			this.txtCommentaireFactureMission.AcceptsReturn = true;
			this.txtCommentaireFactureMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtCommentaireFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCommentaireFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCommentaireFactureMission.Location = new System.Drawing.Point(148, 12);
			this.txtCommentaireFactureMission.MaxLength = 0;
			this.txtCommentaireFactureMission.Multiline = true;
			this.txtCommentaireFactureMission.Name = "txtCommentaireFactureMission";
			this.txtCommentaireFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCommentaireFactureMission.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtCommentaireFactureMission.Size = new System.Drawing.Size(518, 87);
			this.txtCommentaireFactureMission.TabIndex = 100;
			//
			//Label15
			//
			this.Label15.BackColor = System.Drawing.SystemColors.Control;
			this.Label15.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label15.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label15.Location = new System.Drawing.Point(19, 15);
			this.Label15.Name = "Label15";
			this.Label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label15.Size = new System.Drawing.Size(123, 22);
			this.Label15.TabIndex = 86;
			this.Label15.Text = "Commentaire facture";
			//
			//txtTitreFactureMission
			//
			this.txtTitreFactureMission.AcceptsReturn = true;
			this.txtTitreFactureMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtTitreFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtTitreFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtTitreFactureMission.Location = new System.Drawing.Point(148, 105);
			this.txtTitreFactureMission.MaxLength = 0;
			this.txtTitreFactureMission.Name = "txtTitreFactureMission";
			this.txtTitreFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtTitreFactureMission.Size = new System.Drawing.Size(518, 20);
			this.txtTitreFactureMission.TabIndex = 101;
			//
			//Label16
			//
			this.Label16.BackColor = System.Drawing.SystemColors.Control;
			this.Label16.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label16.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label16.Location = new System.Drawing.Point(19, 105);
			this.Label16.Name = "Label16";
			this.Label16.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label16.Size = new System.Drawing.Size(126, 19);
			this.Label16.TabIndex = 85;
			this.Label16.Text = "Titre de la facture";
			//
			//TabPage4
			//
			this.TabPage4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TabPage4.Controls.Add(this.dbcCollaborateurMission);
			this.TabPage4.Controls.Add(this.dbcResponsableMission);
			this.TabPage4.Controls.Add(this.Label34);
			this.TabPage4.Controls.Add(this.Label33);
			this.TabPage4.Controls.Add(this.cmdAideAdrVille);
			this.TabPage4.Controls.Add(this.cmdAideAdrCodePostal);
			this.TabPage4.Controls.Add(this.cmdAideAdrAdresse3);
			this.TabPage4.Controls.Add(this.cmdAideAdrAdresse2);
			this.TabPage4.Controls.Add(this.cmdAideAdrAdresse1);
			this.TabPage4.Controls.Add(this.cmdAideAdresseEmailEnvoiFacture);
			this.TabPage4.Controls.Add(this.txtAdresseEmailEnvoiFactureMission);
			this.TabPage4.Controls.Add(this.Label32);
			this.TabPage4.Controls.Add(this.cmdAideDossierArchive);
			this.TabPage4.Controls.Add(this.chkDossierArchiveOnMission);
			this.TabPage4.Controls.Add(this.txtResponsableDossierMission);
			this.TabPage4.Controls.Add(this.Label31);
			this.TabPage4.Controls.Add(this.cmdChoixDossierProprietaire);
			this.TabPage4.Controls.Add(this.txtDossierProprietaireMission);
			this.TabPage4.Controls.Add(this.Label30);
			this.TabPage4.Controls.Add(this.cmdAideCompteAuxiliaireFD);
			this.TabPage4.Controls.Add(this.cmdAideCompteVenteParDefaut);
			this.TabPage4.Controls.Add(this.cmdAideCompteClient);
			this.TabPage4.Controls.Add(this.cmdChoixCompteAuxiliaireFD);
			this.TabPage4.Controls.Add(this.txtCompteAuxiliaireFDMission);
			this.TabPage4.Controls.Add(this.Label29);
			this.TabPage4.Controls.Add(this.cmdChoixCompteVenteParDefaut);
			this.TabPage4.Controls.Add(this.txtCompteVenteParDefautMission);
			this.TabPage4.Controls.Add(this.Label28);
			this.TabPage4.Controls.Add(this.cmdChoixCompteClient);
			this.TabPage4.Controls.Add(this.txtCompteClientMission);
			this.TabPage4.Controls.Add(this.lblCompteClient);
			this.TabPage4.Controls.Add(this.txtTauxTVAMission);
			this.TabPage4.Controls.Add(this.Label27);
			this.TabPage4.Controls.Add(this.txtVilleMission);
			this.TabPage4.Controls.Add(this.Label26);
			this.TabPage4.Controls.Add(this.txtCodePostalMission);
			this.TabPage4.Controls.Add(this.Label25);
			this.TabPage4.Controls.Add(this.txtAdresse3Mission);
			this.TabPage4.Controls.Add(this.Label24);
			this.TabPage4.Controls.Add(this.txtAdresse2Mission);
			this.TabPage4.Controls.Add(this.Label23);
			this.TabPage4.Controls.Add(this.txtAdresse1Mission);
			this.TabPage4.Controls.Add(this.Label22);
			this.TabPage4.Location = new System.Drawing.Point(4, 22);
			this.TabPage4.Name = "TabPage4";
			this.TabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage4.Size = new System.Drawing.Size(725, 534);
			this.TabPage4.TabIndex = 3;
			this.TabPage4.Text = "Informations client";
			this.TabPage4.UseVisualStyleBackColor = true;
			//
			//dbcCollaborateurMission
			//
			this.dbcCollaborateurMission.FormattingEnabled = true;
			this.dbcCollaborateurMission.Location = new System.Drawing.Point(204, 322);
			this.dbcCollaborateurMission.Name = "dbcCollaborateurMission";
			this.dbcCollaborateurMission.Size = new System.Drawing.Size(312, 21);
			this.dbcCollaborateurMission.TabIndex = 24;
			//
			//dbcResponsableMission
			//
			this.dbcResponsableMission.FormattingEnabled = true;
			this.dbcResponsableMission.Location = new System.Drawing.Point(205, 296);
			this.dbcResponsableMission.Name = "dbcResponsableMission";
			this.dbcResponsableMission.Size = new System.Drawing.Size(312, 21);
			this.dbcResponsableMission.TabIndex = 23;
			//
			//Label34
			//
			this.Label34.AutoSize = true;
			this.Label34.Location = new System.Drawing.Point(18, 325);
			this.Label34.Name = "Label34";
			this.Label34.Size = new System.Drawing.Size(106, 13);
			this.Label34.TabIndex = 145;
			this.Label34.Text = "Collaborateur mission";
			//
			//Label33
			//
			this.Label33.AutoSize = true;
			this.Label33.Location = new System.Drawing.Point(18, 300);
			this.Label33.Name = "Label33";
			this.Label33.Size = new System.Drawing.Size(106, 13);
			this.Label33.TabIndex = 142;
			this.Label33.Text = "Responsable mission";
			//
			//cmdAideAdrVille
			//
			this.cmdAideAdrVille.Location = new System.Drawing.Point(643, 144);
			this.cmdAideAdrVille.Name = "cmdAideAdrVille";
			this.cmdAideAdrVille.Size = new System.Drawing.Size(24, 19);
			this.cmdAideAdrVille.TabIndex = 12;
			this.cmdAideAdrVille.Text = "?";
			this.cmdAideAdrVille.UseVisualStyleBackColor = true;
			//
			//cmdAideAdrCodePostal
			//
			this.cmdAideAdrCodePostal.Location = new System.Drawing.Point(643, 117);
			this.cmdAideAdrCodePostal.Name = "cmdAideAdrCodePostal";
			this.cmdAideAdrCodePostal.Size = new System.Drawing.Size(24, 19);
			this.cmdAideAdrCodePostal.TabIndex = 10;
			this.cmdAideAdrCodePostal.Text = "?";
			this.cmdAideAdrCodePostal.UseVisualStyleBackColor = true;
			//
			//cmdAideAdrAdresse3
			//
			this.cmdAideAdrAdresse3.Location = new System.Drawing.Point(643, 91);
			this.cmdAideAdrAdresse3.Name = "cmdAideAdrAdresse3";
			this.cmdAideAdrAdresse3.Size = new System.Drawing.Size(24, 19);
			this.cmdAideAdrAdresse3.TabIndex = 8;
			this.cmdAideAdrAdresse3.Text = "?";
			this.cmdAideAdrAdresse3.UseVisualStyleBackColor = true;
			//
			//cmdAideAdrAdresse2
			//
			this.cmdAideAdrAdresse2.Location = new System.Drawing.Point(643, 66);
			this.cmdAideAdrAdresse2.Name = "cmdAideAdrAdresse2";
			this.cmdAideAdrAdresse2.Size = new System.Drawing.Size(24, 19);
			this.cmdAideAdrAdresse2.TabIndex = 6;
			this.cmdAideAdrAdresse2.Text = "?";
			this.cmdAideAdrAdresse2.UseVisualStyleBackColor = true;
			//
			//cmdAideAdrAdresse1
			//
			this.cmdAideAdrAdresse1.Location = new System.Drawing.Point(643, 40);
			this.cmdAideAdrAdresse1.Name = "cmdAideAdrAdresse1";
			this.cmdAideAdrAdresse1.Size = new System.Drawing.Size(24, 19);
			this.cmdAideAdrAdresse1.TabIndex = 4;
			this.cmdAideAdrAdresse1.Text = "?";
			this.cmdAideAdrAdresse1.UseVisualStyleBackColor = true;
			//
			//cmdAideAdresseEmailEnvoiFacture
			//
			this.cmdAideAdresseEmailEnvoiFacture.Location = new System.Drawing.Point(643, 347);
			this.cmdAideAdresseEmailEnvoiFacture.Name = "cmdAideAdresseEmailEnvoiFacture";
			this.cmdAideAdresseEmailEnvoiFacture.Size = new System.Drawing.Size(24, 19);
			this.cmdAideAdresseEmailEnvoiFacture.TabIndex = 26;
			this.cmdAideAdresseEmailEnvoiFacture.Text = "?";
			this.cmdAideAdresseEmailEnvoiFacture.UseVisualStyleBackColor = true;
			//
			//txtAdresseEmailEnvoiFactureMission
			//
			this.txtAdresseEmailEnvoiFactureMission.AcceptsReturn = true;
			this.txtAdresseEmailEnvoiFactureMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtAdresseEmailEnvoiFactureMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtAdresseEmailEnvoiFactureMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtAdresseEmailEnvoiFactureMission.Location = new System.Drawing.Point(204, 347);
			this.txtAdresseEmailEnvoiFactureMission.MaxLength = 0;
			this.txtAdresseEmailEnvoiFactureMission.Name = "txtAdresseEmailEnvoiFactureMission";
			this.txtAdresseEmailEnvoiFactureMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtAdresseEmailEnvoiFactureMission.Size = new System.Drawing.Size(433, 20);
			this.txtAdresseEmailEnvoiFactureMission.TabIndex = 25;
			//
			//Label32
			//
			this.Label32.BackColor = System.Drawing.SystemColors.Control;
			this.Label32.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label32.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label32.Location = new System.Drawing.Point(18, 350);
			this.Label32.Name = "Label32";
			this.Label32.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label32.Size = new System.Drawing.Size(180, 19);
			this.Label32.TabIndex = 134;
			this.Label32.Text = "Email : envoi de la facture par mail";
			//
			//cmdAideDossierArchive
			//
			this.cmdAideDossierArchive.Location = new System.Drawing.Point(28, 382);
			this.cmdAideDossierArchive.Name = "cmdAideDossierArchive";
			this.cmdAideDossierArchive.Size = new System.Drawing.Size(24, 19);
			this.cmdAideDossierArchive.TabIndex = 27;
			this.cmdAideDossierArchive.Text = "?";
			this.cmdAideDossierArchive.UseVisualStyleBackColor = true;
			//
			//chkDossierArchiveOnMission
			//
			this.chkDossierArchiveOnMission.AutoSize = true;
			this.chkDossierArchiveOnMission.Location = new System.Drawing.Point(58, 382);
			this.chkDossierArchiveOnMission.Name = "chkDossierArchiveOnMission";
			this.chkDossierArchiveOnMission.Size = new System.Drawing.Size(99, 17);
			this.chkDossierArchiveOnMission.TabIndex = 28;
			this.chkDossierArchiveOnMission.Text = "Dossier archivé";
			this.chkDossierArchiveOnMission.UseVisualStyleBackColor = true;
			//
			//txtResponsableDossierMission
			//
			this.txtResponsableDossierMission.AcceptsReturn = true;
			this.txtResponsableDossierMission.BackColor = System.Drawing.SystemColors.Control;
			this.txtResponsableDossierMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtResponsableDossierMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtResponsableDossierMission.Location = new System.Drawing.Point(205, 270);
			this.txtResponsableDossierMission.MaxLength = 0;
			this.txtResponsableDossierMission.Name = "txtResponsableDossierMission";
			this.txtResponsableDossierMission.ReadOnly = true;
			this.txtResponsableDossierMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtResponsableDossierMission.Size = new System.Drawing.Size(312, 20);
			this.txtResponsableDossierMission.TabIndex = 22;
			//
			//Label31
			//
			this.Label31.AutoSize = true;
			this.Label31.Location = new System.Drawing.Point(18, 273);
			this.Label31.Name = "Label31";
			this.Label31.Size = new System.Drawing.Size(105, 13);
			this.Label31.TabIndex = 130;
			this.Label31.Text = "Responsable dossier";
			//
			//cmdChoixDossierProprietaire
			//
			this.cmdChoixDossierProprietaire.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixDossierProprietaire.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixDossierProprietaire.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixDossierProprietaire.Location = new System.Drawing.Point(523, 245);
			this.cmdChoixDossierProprietaire.Name = "cmdChoixDossierProprietaire";
			this.cmdChoixDossierProprietaire.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixDossierProprietaire.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixDossierProprietaire.TabIndex = 21;
			this.cmdChoixDossierProprietaire.Text = "...";
			this.cmdChoixDossierProprietaire.UseVisualStyleBackColor = false;
			//
			//txtDossierProprietaireMission
			//
			this.txtDossierProprietaireMission.AcceptsReturn = true;
			this.txtDossierProprietaireMission.BackColor = System.Drawing.SystemColors.Control;
			this.txtDossierProprietaireMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtDossierProprietaireMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDossierProprietaireMission.Location = new System.Drawing.Point(205, 244);
			this.txtDossierProprietaireMission.MaxLength = 0;
			this.txtDossierProprietaireMission.Name = "txtDossierProprietaireMission";
			this.txtDossierProprietaireMission.ReadOnly = true;
			this.txtDossierProprietaireMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtDossierProprietaireMission.Size = new System.Drawing.Size(312, 20);
			this.txtDossierProprietaireMission.TabIndex = 20;
			//
			//Label30
			//
			this.Label30.AutoSize = true;
			this.Label30.Location = new System.Drawing.Point(18, 247);
			this.Label30.Name = "Label30";
			this.Label30.Size = new System.Drawing.Size(97, 13);
			this.Label30.TabIndex = 127;
			this.Label30.Text = "Dossier propriétaire";
			//
			//cmdAideCompteAuxiliaireFD
			//
			this.cmdAideCompteAuxiliaireFD.Location = new System.Drawing.Point(553, 219);
			this.cmdAideCompteAuxiliaireFD.Name = "cmdAideCompteAuxiliaireFD";
			this.cmdAideCompteAuxiliaireFD.Size = new System.Drawing.Size(24, 19);
			this.cmdAideCompteAuxiliaireFD.TabIndex = 19;
			this.cmdAideCompteAuxiliaireFD.Text = "?";
			this.cmdAideCompteAuxiliaireFD.UseVisualStyleBackColor = true;
			//
			//cmdAideCompteVenteParDefaut
			//
			this.cmdAideCompteVenteParDefaut.Location = new System.Drawing.Point(553, 193);
			this.cmdAideCompteVenteParDefaut.Name = "cmdAideCompteVenteParDefaut";
			this.cmdAideCompteVenteParDefaut.Size = new System.Drawing.Size(24, 19);
			this.cmdAideCompteVenteParDefaut.TabIndex = 16;
			this.cmdAideCompteVenteParDefaut.Text = "?";
			this.cmdAideCompteVenteParDefaut.UseVisualStyleBackColor = true;
			//
			//cmdAideCompteClient
			//
			this.cmdAideCompteClient.Location = new System.Drawing.Point(553, 13);
			this.cmdAideCompteClient.Name = "cmdAideCompteClient";
			this.cmdAideCompteClient.Size = new System.Drawing.Size(24, 19);
			this.cmdAideCompteClient.TabIndex = 2;
			this.cmdAideCompteClient.Text = "?";
			this.cmdAideCompteClient.UseVisualStyleBackColor = true;
			//
			//cmdChoixCompteAuxiliaireFD
			//
			this.cmdChoixCompteAuxiliaireFD.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixCompteAuxiliaireFD.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixCompteAuxiliaireFD.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixCompteAuxiliaireFD.Location = new System.Drawing.Point(523, 219);
			this.cmdChoixCompteAuxiliaireFD.Name = "cmdChoixCompteAuxiliaireFD";
			this.cmdChoixCompteAuxiliaireFD.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixCompteAuxiliaireFD.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixCompteAuxiliaireFD.TabIndex = 18;
			this.cmdChoixCompteAuxiliaireFD.Text = "...";
			this.cmdChoixCompteAuxiliaireFD.UseVisualStyleBackColor = false;
			//
			//txtCompteAuxiliaireFDMission
			//
			this.txtCompteAuxiliaireFDMission.AcceptsReturn = true;
			this.txtCompteAuxiliaireFDMission.BackColor = System.Drawing.SystemColors.Control;
			this.txtCompteAuxiliaireFDMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCompteAuxiliaireFDMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCompteAuxiliaireFDMission.Location = new System.Drawing.Point(205, 218);
			this.txtCompteAuxiliaireFDMission.MaxLength = 0;
			this.txtCompteAuxiliaireFDMission.Name = "txtCompteAuxiliaireFDMission";
			this.txtCompteAuxiliaireFDMission.ReadOnly = true;
			this.txtCompteAuxiliaireFDMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCompteAuxiliaireFDMission.Size = new System.Drawing.Size(312, 20);
			this.txtCompteAuxiliaireFDMission.TabIndex = 17;
			//
			//Label29
			//
			this.Label29.AutoSize = true;
			this.Label29.Location = new System.Drawing.Point(18, 221);
			this.Label29.Name = "Label29";
			this.Label29.Size = new System.Drawing.Size(161, 13);
			this.Label29.TabIndex = 121;
			this.Label29.Text = "Compte auxiliaire frais et débours";
			//
			//cmdChoixCompteVenteParDefaut
			//
			this.cmdChoixCompteVenteParDefaut.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixCompteVenteParDefaut.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixCompteVenteParDefaut.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixCompteVenteParDefaut.Location = new System.Drawing.Point(523, 193);
			this.cmdChoixCompteVenteParDefaut.Name = "cmdChoixCompteVenteParDefaut";
			this.cmdChoixCompteVenteParDefaut.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixCompteVenteParDefaut.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixCompteVenteParDefaut.TabIndex = 15;
			this.cmdChoixCompteVenteParDefaut.Text = "...";
			this.cmdChoixCompteVenteParDefaut.UseVisualStyleBackColor = false;
			//
			//txtCompteVenteParDefautMission
			//
			this.txtCompteVenteParDefautMission.AcceptsReturn = true;
			this.txtCompteVenteParDefautMission.BackColor = System.Drawing.SystemColors.Control;
			this.txtCompteVenteParDefautMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCompteVenteParDefautMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCompteVenteParDefautMission.Location = new System.Drawing.Point(205, 192);
			this.txtCompteVenteParDefautMission.MaxLength = 0;
			this.txtCompteVenteParDefautMission.Name = "txtCompteVenteParDefautMission";
			this.txtCompteVenteParDefautMission.ReadOnly = true;
			this.txtCompteVenteParDefautMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCompteVenteParDefautMission.Size = new System.Drawing.Size(312, 20);
			this.txtCompteVenteParDefautMission.TabIndex = 14;
			//
			//Label28
			//
			this.Label28.AutoSize = true;
			this.Label28.Location = new System.Drawing.Point(18, 195);
			this.Label28.Name = "Label28";
			this.Label28.Size = new System.Drawing.Size(139, 13);
			this.Label28.TabIndex = 118;
			this.Label28.Text = "Compte de vente par défaut";
			//
			//cmdChoixCompteClient
			//
			this.cmdChoixCompteClient.BackColor = System.Drawing.SystemColors.Control;
			this.cmdChoixCompteClient.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdChoixCompteClient.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdChoixCompteClient.Location = new System.Drawing.Point(523, 13);
			this.cmdChoixCompteClient.Name = "cmdChoixCompteClient";
			this.cmdChoixCompteClient.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdChoixCompteClient.Size = new System.Drawing.Size(24, 19);
			this.cmdChoixCompteClient.TabIndex = 1;
			this.cmdChoixCompteClient.Text = "...";
			this.cmdChoixCompteClient.UseVisualStyleBackColor = false;
			//
			//txtCompteClientMission
			//
			this.txtCompteClientMission.AcceptsReturn = true;
			this.txtCompteClientMission.BackColor = System.Drawing.SystemColors.Control;
			this.txtCompteClientMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCompteClientMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCompteClientMission.Location = new System.Drawing.Point(205, 12);
			this.txtCompteClientMission.MaxLength = 0;
			this.txtCompteClientMission.Name = "txtCompteClientMission";
			this.txtCompteClientMission.ReadOnly = true;
			this.txtCompteClientMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCompteClientMission.Size = new System.Drawing.Size(312, 20);
			this.txtCompteClientMission.TabIndex = 0;
			//
			//lblCompteClient
			//
			this.lblCompteClient.AutoSize = true;
			this.lblCompteClient.Location = new System.Drawing.Point(18, 15);
			this.lblCompteClient.Name = "lblCompteClient";
			this.lblCompteClient.Size = new System.Drawing.Size(71, 13);
			this.lblCompteClient.TabIndex = 115;
			this.lblCompteClient.Text = "Compte client";
			//
			//txtTauxTVAMission
			//
			this.txtTauxTVAMission.Location = new System.Drawing.Point(204, 166);
			this.txtTauxTVAMission.Mask = "99.99";
			this.txtTauxTVAMission.Name = "txtTauxTVAMission";
			this.txtTauxTVAMission.Size = new System.Drawing.Size(62, 20);
			this.txtTauxTVAMission.TabIndex = 13;
			//
			//Label27
			//
			this.Label27.BackColor = System.Drawing.SystemColors.Control;
			this.Label27.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label27.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label27.Location = new System.Drawing.Point(18, 169);
			this.Label27.Name = "Label27";
			this.Label27.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label27.Size = new System.Drawing.Size(126, 19);
			this.Label27.TabIndex = 112;
			this.Label27.Text = "Taux de TVA";
			//
			//txtVilleMission
			//
			this.txtVilleMission.AcceptsReturn = true;
			this.txtVilleMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtVilleMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtVilleMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtVilleMission.Location = new System.Drawing.Point(204, 143);
			this.txtVilleMission.MaxLength = 0;
			this.txtVilleMission.Name = "txtVilleMission";
			this.txtVilleMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtVilleMission.Size = new System.Drawing.Size(433, 20);
			this.txtVilleMission.TabIndex = 11;
			//
			//Label26
			//
			this.Label26.BackColor = System.Drawing.SystemColors.Control;
			this.Label26.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label26.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label26.Location = new System.Drawing.Point(18, 143);
			this.Label26.Name = "Label26";
			this.Label26.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label26.Size = new System.Drawing.Size(126, 19);
			this.Label26.TabIndex = 110;
			this.Label26.Text = "Ville";
			//
			//txtCodePostalMission
			//
			this.txtCodePostalMission.AcceptsReturn = true;
			this.txtCodePostalMission.BackColor = System.Drawing.SystemColors.Window;
			this.txtCodePostalMission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtCodePostalMission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCodePostalMission.Location = new System.Drawing.Point(204, 117);
			this.txtCodePostalMission.MaxLength = 0;
			this.txtCodePostalMission.Name = "txtCodePostalMission";
			this.txtCodePostalMission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCodePostalMission.Size = new System.Drawing.Size(433, 20);
			this.txtCodePostalMission.TabIndex = 9;
			//
			//Label25
			//
			this.Label25.BackColor = System.Drawing.SystemColors.Control;
			this.Label25.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label25.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label25.Location = new System.Drawing.Point(18, 117);
			this.Label25.Name = "Label25";
			this.Label25.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label25.Size = new System.Drawing.Size(126, 19);
			this.Label25.TabIndex = 108;
			this.Label25.Text = "Code postal";
			//
			//txtAdresse3Mission
			//
			this.txtAdresse3Mission.AcceptsReturn = true;
			this.txtAdresse3Mission.BackColor = System.Drawing.SystemColors.Window;
			this.txtAdresse3Mission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtAdresse3Mission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtAdresse3Mission.Location = new System.Drawing.Point(204, 91);
			this.txtAdresse3Mission.MaxLength = 0;
			this.txtAdresse3Mission.Name = "txtAdresse3Mission";
			this.txtAdresse3Mission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtAdresse3Mission.Size = new System.Drawing.Size(433, 20);
			this.txtAdresse3Mission.TabIndex = 7;
			//
			//Label24
			//
			this.Label24.BackColor = System.Drawing.SystemColors.Control;
			this.Label24.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label24.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label24.Location = new System.Drawing.Point(18, 91);
			this.Label24.Name = "Label24";
			this.Label24.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label24.Size = new System.Drawing.Size(126, 19);
			this.Label24.TabIndex = 106;
			this.Label24.Text = "Adresse 3";
			//
			//txtAdresse2Mission
			//
			this.txtAdresse2Mission.AcceptsReturn = true;
			this.txtAdresse2Mission.BackColor = System.Drawing.SystemColors.Window;
			this.txtAdresse2Mission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtAdresse2Mission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtAdresse2Mission.Location = new System.Drawing.Point(204, 65);
			this.txtAdresse2Mission.MaxLength = 0;
			this.txtAdresse2Mission.Name = "txtAdresse2Mission";
			this.txtAdresse2Mission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtAdresse2Mission.Size = new System.Drawing.Size(433, 20);
			this.txtAdresse2Mission.TabIndex = 5;
			//
			//Label23
			//
			this.Label23.BackColor = System.Drawing.SystemColors.Control;
			this.Label23.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label23.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label23.Location = new System.Drawing.Point(18, 65);
			this.Label23.Name = "Label23";
			this.Label23.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label23.Size = new System.Drawing.Size(126, 19);
			this.Label23.TabIndex = 104;
			this.Label23.Text = "Adresse 2";
			//
			//txtAdresse1Mission
			//
			this.txtAdresse1Mission.AcceptsReturn = true;
			this.txtAdresse1Mission.BackColor = System.Drawing.SystemColors.Window;
			this.txtAdresse1Mission.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtAdresse1Mission.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtAdresse1Mission.Location = new System.Drawing.Point(204, 39);
			this.txtAdresse1Mission.MaxLength = 0;
			this.txtAdresse1Mission.Name = "txtAdresse1Mission";
			this.txtAdresse1Mission.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtAdresse1Mission.Size = new System.Drawing.Size(433, 20);
			this.txtAdresse1Mission.TabIndex = 3;
			//
			//Label22
			//
			this.Label22.BackColor = System.Drawing.SystemColors.Control;
			this.Label22.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label22.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label22.Location = new System.Drawing.Point(18, 39);
			this.Label22.Name = "Label22";
			this.Label22.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label22.Size = new System.Drawing.Size(126, 19);
			this.Label22.TabIndex = 102;
			this.Label22.Text = "Adresse 1";
			//
			//TabPage5
			//
			this.TabPage5.Controls.Add(this.cmdAideSansConcatActiviteLibelle);
			this.TabPage5.Controls.Add(this.chkSansConcatActiviteLibelle);
			this.TabPage5.Controls.Add(this.cmdAideGenererAvoirAvecRegleRALI);
			this.TabPage5.Controls.Add(this.chkGenererAvoirAvecRegleRALI);
			this.TabPage5.Controls.Add(this.cmdAideGenererAvoirAvecRegleRABU);
			this.TabPage5.Controls.Add(this.chkGenererAvoirAvecRegleRABU);
			this.TabPage5.Controls.Add(this.grpReferentielFactActPrev);
			this.TabPage5.Controls.Add(this.GroupBox1);
			this.TabPage5.Controls.Add(this.cmdAideMisVisibleIndefini);
			this.TabPage5.Controls.Add(this.chkMisVisibleIndefini);
			this.TabPage5.Controls.Add(this.cmdAideImprimerAnnexeFactureRARAFO);
			this.TabPage5.Controls.Add(this.cmdAideMisImprFactureSansDetailLignesFOAC);
			this.TabPage5.Controls.Add(this.cmdAideRenseignerPrixRevientLIMis);
			this.TabPage5.Controls.Add(this.cmdAideRenseignerPrixRevientBUMis);
			this.TabPage5.Controls.Add(this.cmdAideSeuilFacturation);
			this.TabPage5.Controls.Add(this.cmdAideGenererAvoirAvecRegleRA);
			this.TabPage5.Controls.Add(this.cmdAideMisLimiterFraisComplAuxFO_AC);
			this.TabPage5.Controls.Add(this.cmdAideActAdrMis);
			this.TabPage5.Controls.Add(this.cmdAideMisImprSansNbreEtTauxLigneFactureTP);
			this.TabPage5.Controls.Add(this.cmdAideAvecTvaIntraMis);
			this.TabPage5.Controls.Add(this.chkImprimerAnnexeFactureRARAFO);
			this.TabPage5.Controls.Add(this.chkMisImprFactureSansDetailLignesFOAC);
			this.TabPage5.Controls.Add(this.chkRenseignerPrixRevientLIMis);
			this.TabPage5.Controls.Add(this.chkRenseignerPrixRevientBUMis);
			this.TabPage5.Controls.Add(this.chkSeuilFacturation);
			this.TabPage5.Controls.Add(this.chkGenererAvoirAvecRegleRA);
			this.TabPage5.Controls.Add(this.chkMisLimiterFraisComplAuxFO_AC);
			this.TabPage5.Controls.Add(this.chkActAdrMis);
			this.TabPage5.Controls.Add(this.chkMisImprSansNbreEtTauxLigneFactureTP);
			this.TabPage5.Controls.Add(this.chkAvecTvaIntraMis);
			this.TabPage5.Location = new System.Drawing.Point(4, 22);
			this.TabPage5.Name = "TabPage5";
			this.TabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage5.Size = new System.Drawing.Size(725, 534);
			this.TabPage5.TabIndex = 4;
			this.TabPage5.Text = "Options de préparation";
			this.TabPage5.UseVisualStyleBackColor = true;
			//
			//cmdAideGenererAvoirAvecRegleRALI
			//
			this.cmdAideGenererAvoirAvecRegleRALI.Location = new System.Drawing.Point(43, 139);
			this.cmdAideGenererAvoirAvecRegleRALI.Name = "cmdAideGenererAvoirAvecRegleRALI";
			this.cmdAideGenererAvoirAvecRegleRALI.Size = new System.Drawing.Size(24, 19);
			this.cmdAideGenererAvoirAvecRegleRALI.TabIndex = 12;
			this.cmdAideGenererAvoirAvecRegleRALI.Text = "?";
			this.cmdAideGenererAvoirAvecRegleRALI.UseVisualStyleBackColor = true;
			//
			//chkGenererAvoirAvecRegleRALI
			//
			this.chkGenererAvoirAvecRegleRALI.AutoSize = true;
			this.chkGenererAvoirAvecRegleRALI.Location = new System.Drawing.Point(73, 141);
			this.chkGenererAvoirAvecRegleRALI.Name = "chkGenererAvoirAvecRegleRALI";
			this.chkGenererAvoirAvecRegleRALI.Size = new System.Drawing.Size(220, 17);
			this.chkGenererAvoirAvecRegleRALI.TabIndex = 13;
			this.chkGenererAvoirAvecRegleRALI.Text = "Règles RALI : pouvoir générer des avoirs";
			this.chkGenererAvoirAvecRegleRALI.UseVisualStyleBackColor = true;
			//
			//cmdAideGenererAvoirAvecRegleRABU
			//
			this.cmdAideGenererAvoirAvecRegleRABU.Location = new System.Drawing.Point(43, 118);
			this.cmdAideGenererAvoirAvecRegleRABU.Name = "cmdAideGenererAvoirAvecRegleRABU";
			this.cmdAideGenererAvoirAvecRegleRABU.Size = new System.Drawing.Size(24, 19);
			this.cmdAideGenererAvoirAvecRegleRABU.TabIndex = 10;
			this.cmdAideGenererAvoirAvecRegleRABU.Text = "?";
			this.cmdAideGenererAvoirAvecRegleRABU.UseVisualStyleBackColor = true;
			//
			//chkGenererAvoirAvecRegleRABU
			//
			this.chkGenererAvoirAvecRegleRABU.AutoSize = true;
			this.chkGenererAvoirAvecRegleRABU.Location = new System.Drawing.Point(73, 120);
			this.chkGenererAvoirAvecRegleRABU.Name = "chkGenererAvoirAvecRegleRABU";
			this.chkGenererAvoirAvecRegleRABU.Size = new System.Drawing.Size(226, 17);
			this.chkGenererAvoirAvecRegleRABU.TabIndex = 11;
			this.chkGenererAvoirAvecRegleRABU.Text = "Règles RABU : pouvoir générer des avoirs";
			this.chkGenererAvoirAvecRegleRABU.UseVisualStyleBackColor = true;
			//
			//grpReferentielFactActPrev
			//
			this.grpReferentielFactActPrev.Controls.Add(this.cmdAideTxtRefFacActDateActivation);
			this.grpReferentielFactActPrev.Controls.Add(this.Label58);
			this.grpReferentielFactActPrev.Controls.Add(this.txtRefFacActDateActivation);
			this.grpReferentielFactActPrev.Controls.Add(this.chkRefActPrevBudget);
			this.grpReferentielFactActPrev.Controls.Add(this.chkRefActPrevLettreMission);
			this.grpReferentielFactActPrev.Controls.Add(this.chkRefActPrevMission);
			this.grpReferentielFactActPrev.Location = new System.Drawing.Point(338, 419);
			this.grpReferentielFactActPrev.Name = "grpReferentielFactActPrev";
			this.grpReferentielFactActPrev.Size = new System.Drawing.Size(272, 105);
			this.grpReferentielFactActPrev.TabIndex = 25;
			this.grpReferentielFactActPrev.TabStop = false;
			this.grpReferentielFactActPrev.Text = "Référentiel : activités prévues";
			//
			//cmdAideTxtRefFacActDateActivation
			//
			this.cmdAideTxtRefFacActDateActivation.Location = new System.Drawing.Point(228, 81);
			this.cmdAideTxtRefFacActDateActivation.Name = "cmdAideTxtRefFacActDateActivation";
			this.cmdAideTxtRefFacActDateActivation.Size = new System.Drawing.Size(24, 19);
			this.cmdAideTxtRefFacActDateActivation.TabIndex = 5;
			this.cmdAideTxtRefFacActDateActivation.Text = "?";
			this.cmdAideTxtRefFacActDateActivation.UseVisualStyleBackColor = true;
			//
			//Label58
			//
			this.Label58.AutoSize = true;
			this.Label58.Location = new System.Drawing.Point(24, 84);
			this.Label58.Name = "Label58";
			this.Label58.Size = new System.Drawing.Size(79, 13);
			this.Label58.TabIndex = 3;
			this.Label58.Text = "Date activation";
			//
			//txtRefFacActDateActivation
			//
			this.txtRefFacActDateActivation.Location = new System.Drawing.Point(139, 81);
			this.txtRefFacActDateActivation.Mask = "00/00/0000";
			this.txtRefFacActDateActivation.Name = "txtRefFacActDateActivation";
			this.txtRefFacActDateActivation.Size = new System.Drawing.Size(71, 20);
			this.txtRefFacActDateActivation.TabIndex = 4;
			this.txtRefFacActDateActivation.ValidatingType = typeof(System.DateTime);
			//
			//chkRefActPrevBudget
			//
			this.chkRefActPrevBudget.AutoSize = true;
			this.chkRefActPrevBudget.Location = new System.Drawing.Point(14, 58);
			this.chkRefActPrevBudget.Name = "chkRefActPrevBudget";
			this.chkRefActPrevBudget.Size = new System.Drawing.Size(153, 17);
			this.chkRefActPrevBudget.TabIndex = 2;
			this.chkRefActPrevBudget.Text = "Activités du budget détaillé";
			this.chkRefActPrevBudget.UseVisualStyleBackColor = true;
			//
			//chkRefActPrevLettreMission
			//
			this.chkRefActPrevLettreMission.AutoSize = true;
			this.chkRefActPrevLettreMission.Location = new System.Drawing.Point(14, 38);
			this.chkRefActPrevLettreMission.Name = "chkRefActPrevLettreMission";
			this.chkRefActPrevLettreMission.Size = new System.Drawing.Size(211, 17);
			this.chkRefActPrevLettreMission.TabIndex = 1;
			this.chkRefActPrevLettreMission.Text = "Activités prévues de la lettre de mission";
			this.chkRefActPrevLettreMission.UseVisualStyleBackColor = true;
			//
			//chkRefActPrevMission
			//
			this.chkRefActPrevMission.AutoSize = true;
			this.chkRefActPrevMission.Location = new System.Drawing.Point(14, 18);
			this.chkRefActPrevMission.Name = "chkRefActPrevMission";
			this.chkRefActPrevMission.Size = new System.Drawing.Size(170, 17);
			this.chkRefActPrevMission.TabIndex = 0;
			this.chkRefActPrevMission.Text = "Activités prévues de la mission";
			this.chkRefActPrevMission.UseVisualStyleBackColor = true;
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.GroupBox2);
			this.GroupBox1.Controls.Add(this.chkAnnexeObligationsLegales);
			this.GroupBox1.Controls.Add(this.chkAnnexeActiviteTravauxMiss);
			this.GroupBox1.Location = new System.Drawing.Point(27, 294);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(601, 119);
			this.GroupBox1.TabIndex = 22;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Lettre de mission";
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.chkOlgMemo);
			this.GroupBox2.Controls.Add(this.chkOlgComptables);
			this.GroupBox2.Controls.Add(this.chkOlgSocialesTNS);
			this.GroupBox2.Controls.Add(this.chkOlgSociales);
			this.GroupBox2.Controls.Add(this.chkOlgFiscales);
			this.GroupBox2.Controls.Add(this.chkOlgJuridiques);
			this.GroupBox2.Location = new System.Drawing.Point(311, 19);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(265, 93);
			this.GroupBox2.TabIndex = 2;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Obligations légales";
			//
			//chkOlgMemo
			//
			this.chkOlgMemo.AutoSize = true;
			this.chkOlgMemo.Location = new System.Drawing.Point(129, 69);
			this.chkOlgMemo.Name = "chkOlgMemo";
			this.chkOlgMemo.Size = new System.Drawing.Size(104, 17);
			this.chkOlgMemo.TabIndex = 5;
			this.chkOlgMemo.Text = "Memo personnel";
			this.chkOlgMemo.UseVisualStyleBackColor = true;
			//
			//chkOlgComptables
			//
			this.chkOlgComptables.AutoSize = true;
			this.chkOlgComptables.Location = new System.Drawing.Point(26, 69);
			this.chkOlgComptables.Name = "chkOlgComptables";
			this.chkOlgComptables.Size = new System.Drawing.Size(81, 17);
			this.chkOlgComptables.TabIndex = 4;
			this.chkOlgComptables.Text = "Comptables";
			this.chkOlgComptables.UseVisualStyleBackColor = true;
			//
			//chkOlgSocialesTNS
			//
			this.chkOlgSocialesTNS.AutoSize = true;
			this.chkOlgSocialesTNS.Location = new System.Drawing.Point(129, 46);
			this.chkOlgSocialesTNS.Name = "chkOlgSocialesTNS";
			this.chkOlgSocialesTNS.Size = new System.Drawing.Size(91, 17);
			this.chkOlgSocialesTNS.TabIndex = 3;
			this.chkOlgSocialesTNS.Text = "Sociales TNS";
			this.chkOlgSocialesTNS.UseVisualStyleBackColor = true;
			//
			//chkOlgSociales
			//
			this.chkOlgSociales.AutoSize = true;
			this.chkOlgSociales.Location = new System.Drawing.Point(26, 46);
			this.chkOlgSociales.Name = "chkOlgSociales";
			this.chkOlgSociales.Size = new System.Drawing.Size(66, 17);
			this.chkOlgSociales.TabIndex = 2;
			this.chkOlgSociales.Text = "Sociales";
			this.chkOlgSociales.UseVisualStyleBackColor = true;
			//
			//chkOlgFiscales
			//
			this.chkOlgFiscales.AutoSize = true;
			this.chkOlgFiscales.Location = new System.Drawing.Point(129, 23);
			this.chkOlgFiscales.Name = "chkOlgFiscales";
			this.chkOlgFiscales.Size = new System.Drawing.Size(64, 17);
			this.chkOlgFiscales.TabIndex = 1;
			this.chkOlgFiscales.Text = "Fiscales";
			this.chkOlgFiscales.UseVisualStyleBackColor = true;
			//
			//chkOlgJuridiques
			//
			this.chkOlgJuridiques.AutoSize = true;
			this.chkOlgJuridiques.Location = new System.Drawing.Point(26, 23);
			this.chkOlgJuridiques.Name = "chkOlgJuridiques";
			this.chkOlgJuridiques.Size = new System.Drawing.Size(73, 17);
			this.chkOlgJuridiques.TabIndex = 0;
			this.chkOlgJuridiques.Text = "Juridiques";
			this.chkOlgJuridiques.UseVisualStyleBackColor = true;
			//
			//chkAnnexeObligationsLegales
			//
			this.chkAnnexeObligationsLegales.AutoSize = true;
			this.chkAnnexeObligationsLegales.Location = new System.Drawing.Point(44, 42);
			this.chkAnnexeObligationsLegales.Name = "chkAnnexeObligationsLegales";
			this.chkAnnexeObligationsLegales.Size = new System.Drawing.Size(153, 17);
			this.chkAnnexeObligationsLegales.TabIndex = 1;
			this.chkAnnexeObligationsLegales.Text = "Annexe Obligations légales";
			this.chkAnnexeObligationsLegales.UseVisualStyleBackColor = true;
			//
			//chkAnnexeActiviteTravauxMiss
			//
			this.chkAnnexeActiviteTravauxMiss.AutoSize = true;
			this.chkAnnexeActiviteTravauxMiss.Location = new System.Drawing.Point(44, 19);
			this.chkAnnexeActiviteTravauxMiss.Name = "chkAnnexeActiviteTravauxMiss";
			this.chkAnnexeActiviteTravauxMiss.Size = new System.Drawing.Size(217, 17);
			this.chkAnnexeActiviteTravauxMiss.TabIndex = 0;
			this.chkAnnexeActiviteTravauxMiss.Text = "Annexe activités et travaux de la mission";
			this.chkAnnexeActiviteTravauxMiss.UseVisualStyleBackColor = true;
			//
			//cmdAideMisVisibleIndefini
			//
			this.cmdAideMisVisibleIndefini.Location = new System.Drawing.Point(43, 440);
			this.cmdAideMisVisibleIndefini.Name = "cmdAideMisVisibleIndefini";
			this.cmdAideMisVisibleIndefini.Size = new System.Drawing.Size(24, 19);
			this.cmdAideMisVisibleIndefini.TabIndex = 23;
			this.cmdAideMisVisibleIndefini.Text = "?";
			this.cmdAideMisVisibleIndefini.UseVisualStyleBackColor = true;
			//
			//chkMisVisibleIndefini
			//
			this.chkMisVisibleIndefini.AutoSize = true;
			this.chkMisVisibleIndefini.Location = new System.Drawing.Point(73, 442);
			this.chkMisVisibleIndefini.Name = "chkMisVisibleIndefini";
			this.chkMisVisibleIndefini.Size = new System.Drawing.Size(152, 17);
			this.chkMisVisibleIndefini.TabIndex = 24;
			this.chkMisVisibleIndefini.Text = "Mission visible indéfiniment";
			this.chkMisVisibleIndefini.UseVisualStyleBackColor = true;
			//
			//cmdAideImprimerAnnexeFactureRARAFO
			//
			this.cmdAideImprimerAnnexeFactureRARAFO.Location = new System.Drawing.Point(42, 267);
			this.cmdAideImprimerAnnexeFactureRARAFO.Name = "cmdAideImprimerAnnexeFactureRARAFO";
			this.cmdAideImprimerAnnexeFactureRARAFO.Size = new System.Drawing.Size(24, 19);
			this.cmdAideImprimerAnnexeFactureRARAFO.TabIndex = 18;
			this.cmdAideImprimerAnnexeFactureRARAFO.Text = "?";
			this.cmdAideImprimerAnnexeFactureRARAFO.UseVisualStyleBackColor = true;
			//
			//cmdAideMisImprFactureSansDetailLignesFOAC
			//
			this.cmdAideMisImprFactureSansDetailLignesFOAC.Location = new System.Drawing.Point(43, 221);
			this.cmdAideMisImprFactureSansDetailLignesFOAC.Name = "cmdAideMisImprFactureSansDetailLignesFOAC";
			this.cmdAideMisImprFactureSansDetailLignesFOAC.Size = new System.Drawing.Size(24, 19);
			this.cmdAideMisImprFactureSansDetailLignesFOAC.TabIndex = 20;
			this.cmdAideMisImprFactureSansDetailLignesFOAC.Text = "?";
			this.cmdAideMisImprFactureSansDetailLignesFOAC.UseVisualStyleBackColor = true;
			//
			//cmdAideRenseignerPrixRevientLIMis
			//
			this.cmdAideRenseignerPrixRevientLIMis.Location = new System.Drawing.Point(43, 201);
			this.cmdAideRenseignerPrixRevientLIMis.Name = "cmdAideRenseignerPrixRevientLIMis";
			this.cmdAideRenseignerPrixRevientLIMis.Size = new System.Drawing.Size(24, 19);
			this.cmdAideRenseignerPrixRevientLIMis.TabIndex = 18;
			this.cmdAideRenseignerPrixRevientLIMis.Text = "?";
			this.cmdAideRenseignerPrixRevientLIMis.UseVisualStyleBackColor = true;
			//
			//cmdAideRenseignerPrixRevientBUMis
			//
			this.cmdAideRenseignerPrixRevientBUMis.Location = new System.Drawing.Point(43, 181);
			this.cmdAideRenseignerPrixRevientBUMis.Name = "cmdAideRenseignerPrixRevientBUMis";
			this.cmdAideRenseignerPrixRevientBUMis.Size = new System.Drawing.Size(24, 19);
			this.cmdAideRenseignerPrixRevientBUMis.TabIndex = 16;
			this.cmdAideRenseignerPrixRevientBUMis.Text = "?";
			this.cmdAideRenseignerPrixRevientBUMis.UseVisualStyleBackColor = true;
			//
			//cmdAideSeuilFacturation
			//
			this.cmdAideSeuilFacturation.Location = new System.Drawing.Point(43, 161);
			this.cmdAideSeuilFacturation.Name = "cmdAideSeuilFacturation";
			this.cmdAideSeuilFacturation.Size = new System.Drawing.Size(24, 19);
			this.cmdAideSeuilFacturation.TabIndex = 14;
			this.cmdAideSeuilFacturation.Text = "?";
			this.cmdAideSeuilFacturation.UseVisualStyleBackColor = true;
			//
			//cmdAideGenererAvoirAvecRegleRA
			//
			this.cmdAideGenererAvoirAvecRegleRA.Location = new System.Drawing.Point(43, 98);
			this.cmdAideGenererAvoirAvecRegleRA.Name = "cmdAideGenererAvoirAvecRegleRA";
			this.cmdAideGenererAvoirAvecRegleRA.Size = new System.Drawing.Size(24, 19);
			this.cmdAideGenererAvoirAvecRegleRA.TabIndex = 8;
			this.cmdAideGenererAvoirAvecRegleRA.Text = "?";
			this.cmdAideGenererAvoirAvecRegleRA.UseVisualStyleBackColor = true;
			//
			//cmdAideMisLimiterFraisComplAuxFO_AC
			//
			this.cmdAideMisLimiterFraisComplAuxFO_AC.Location = new System.Drawing.Point(43, 78);
			this.cmdAideMisLimiterFraisComplAuxFO_AC.Name = "cmdAideMisLimiterFraisComplAuxFO_AC";
			this.cmdAideMisLimiterFraisComplAuxFO_AC.Size = new System.Drawing.Size(24, 19);
			this.cmdAideMisLimiterFraisComplAuxFO_AC.TabIndex = 6;
			this.cmdAideMisLimiterFraisComplAuxFO_AC.Text = "?";
			this.cmdAideMisLimiterFraisComplAuxFO_AC.UseVisualStyleBackColor = true;
			//
			//cmdAideActAdrMis
			//
			this.cmdAideActAdrMis.Location = new System.Drawing.Point(43, 58);
			this.cmdAideActAdrMis.Name = "cmdAideActAdrMis";
			this.cmdAideActAdrMis.Size = new System.Drawing.Size(24, 19);
			this.cmdAideActAdrMis.TabIndex = 4;
			this.cmdAideActAdrMis.Text = "?";
			this.cmdAideActAdrMis.UseVisualStyleBackColor = true;
			//
			//cmdAideMisImprSansNbreEtTauxLigneFactureTP
			//
			this.cmdAideMisImprSansNbreEtTauxLigneFactureTP.Location = new System.Drawing.Point(43, 38);
			this.cmdAideMisImprSansNbreEtTauxLigneFactureTP.Name = "cmdAideMisImprSansNbreEtTauxLigneFactureTP";
			this.cmdAideMisImprSansNbreEtTauxLigneFactureTP.Size = new System.Drawing.Size(24, 19);
			this.cmdAideMisImprSansNbreEtTauxLigneFactureTP.TabIndex = 2;
			this.cmdAideMisImprSansNbreEtTauxLigneFactureTP.Text = "?";
			this.cmdAideMisImprSansNbreEtTauxLigneFactureTP.UseVisualStyleBackColor = true;
			//
			//cmdAideAvecTvaIntraMis
			//
			this.cmdAideAvecTvaIntraMis.Location = new System.Drawing.Point(43, 18);
			this.cmdAideAvecTvaIntraMis.Name = "cmdAideAvecTvaIntraMis";
			this.cmdAideAvecTvaIntraMis.Size = new System.Drawing.Size(24, 19);
			this.cmdAideAvecTvaIntraMis.TabIndex = 0;
			this.cmdAideAvecTvaIntraMis.Text = "?";
			this.cmdAideAvecTvaIntraMis.UseVisualStyleBackColor = true;
			//
			//chkImprimerAnnexeFactureRARAFO
			//
			this.chkImprimerAnnexeFactureRARAFO.AutoSize = true;
			this.chkImprimerAnnexeFactureRARAFO.Location = new System.Drawing.Point(72, 269);
			this.chkImprimerAnnexeFactureRARAFO.Name = "chkImprimerAnnexeFactureRARAFO";
			this.chkImprimerAnnexeFactureRARAFO.Size = new System.Drawing.Size(180, 17);
			this.chkImprimerAnnexeFactureRARAFO.TabIndex = 19;
			this.chkImprimerAnnexeFactureRARAFO.Text = "Imprimer une annexe à la facture";
			this.chkImprimerAnnexeFactureRARAFO.UseVisualStyleBackColor = true;
			//
			//chkMisImprFactureSansDetailLignesFOAC
			//
			this.chkMisImprFactureSansDetailLignesFOAC.AutoSize = true;
			this.chkMisImprFactureSansDetailLignesFOAC.Location = new System.Drawing.Point(73, 223);
			this.chkMisImprFactureSansDetailLignesFOAC.Name = "chkMisImprFactureSansDetailLignesFOAC";
			this.chkMisImprFactureSansDetailLignesFOAC.Size = new System.Drawing.Size(289, 17);
			this.chkMisImprFactureSansDetailLignesFOAC.TabIndex = 21;
			this.chkMisImprFactureSansDetailLignesFOAC.Text = "Sans le détail des lignes FOAC (impression des factures)";
			this.chkMisImprFactureSansDetailLignesFOAC.UseVisualStyleBackColor = true;
			//
			//chkRenseignerPrixRevientLIMis
			//
			this.chkRenseignerPrixRevientLIMis.AutoSize = true;
			this.chkRenseignerPrixRevientLIMis.Location = new System.Drawing.Point(73, 203);
			this.chkRenseignerPrixRevientLIMis.Name = "chkRenseignerPrixRevientLIMis";
			this.chkRenseignerPrixRevientLIMis.Size = new System.Drawing.Size(326, 17);
			this.chkRenseignerPrixRevientLIMis.TabIndex = 19;
			this.chkRenseignerPrixRevientLIMis.Text = "Renseigner le prix de revient pour les lignes de saisie comptable";
			this.chkRenseignerPrixRevientLIMis.UseVisualStyleBackColor = true;
			//
			//chkRenseignerPrixRevientBUMis
			//
			this.chkRenseignerPrixRevientBUMis.AutoSize = true;
			this.chkRenseignerPrixRevientBUMis.Location = new System.Drawing.Point(73, 183);
			this.chkRenseignerPrixRevientBUMis.Name = "chkRenseignerPrixRevientBUMis";
			this.chkRenseignerPrixRevientBUMis.Size = new System.Drawing.Size(279, 17);
			this.chkRenseignerPrixRevientBUMis.TabIndex = 17;
			this.chkRenseignerPrixRevientBUMis.Text = "Renseigner le prix de revient pour les bulletins de paie";
			this.chkRenseignerPrixRevientBUMis.UseVisualStyleBackColor = true;
			//
			//chkSeuilFacturation
			//
			this.chkSeuilFacturation.AutoSize = true;
			this.chkSeuilFacturation.Location = new System.Drawing.Point(73, 163);
			this.chkSeuilFacturation.Name = "chkSeuilFacturation";
			this.chkSeuilFacturation.Size = new System.Drawing.Size(143, 17);
			this.chkSeuilFacturation.TabIndex = 15;
			this.chkSeuilFacturation.Text = "Avec seuil de facturation";
			this.chkSeuilFacturation.UseVisualStyleBackColor = true;
			//
			//chkGenererAvoirAvecRegleRA
			//
			this.chkGenererAvoirAvecRegleRA.AutoSize = true;
			this.chkGenererAvoirAvecRegleRA.Location = new System.Drawing.Point(73, 100);
			this.chkGenererAvoirAvecRegleRA.Name = "chkGenererAvoirAvecRegleRA";
			this.chkGenererAvoirAvecRegleRA.Size = new System.Drawing.Size(211, 17);
			this.chkGenererAvoirAvecRegleRA.TabIndex = 9;
			this.chkGenererAvoirAvecRegleRA.Text = "Règles RA : pouvoir générer des avoirs";
			this.chkGenererAvoirAvecRegleRA.UseVisualStyleBackColor = true;
			//
			//chkMisLimiterFraisComplAuxFO_AC
			//
			this.chkMisLimiterFraisComplAuxFO_AC.AutoSize = true;
			this.chkMisLimiterFraisComplAuxFO_AC.Location = new System.Drawing.Point(73, 80);
			this.chkMisLimiterFraisComplAuxFO_AC.Name = "chkMisLimiterFraisComplAuxFO_AC";
			this.chkMisLimiterFraisComplAuxFO_AC.Size = new System.Drawing.Size(291, 17);
			this.chkMisLimiterFraisComplAuxFO_AC.TabIndex = 7;
			this.chkMisLimiterFraisComplAuxFO_AC.Text = "Limiter les frais complémentaires aux forfaits et acomptes";
			this.chkMisLimiterFraisComplAuxFO_AC.UseVisualStyleBackColor = true;
			//
			//chkActAdrMis
			//
			this.chkActAdrMis.AutoSize = true;
			this.chkActAdrMis.Location = new System.Drawing.Point(73, 60);
			this.chkActAdrMis.Name = "chkActAdrMis";
			this.chkActAdrMis.Size = new System.Drawing.Size(169, 17);
			this.chkActAdrMis.TabIndex = 5;
			this.chkActAdrMis.Text = "Inclure l\'activité dans l\'adresse";
			this.chkActAdrMis.UseVisualStyleBackColor = true;
			//
			//chkMisImprSansNbreEtTauxLigneFactureTP
			//
			this.chkMisImprSansNbreEtTauxLigneFactureTP.AutoSize = true;
			this.chkMisImprSansNbreEtTauxLigneFactureTP.Location = new System.Drawing.Point(73, 40);
			this.chkMisImprSansNbreEtTauxLigneFactureTP.Name = "chkMisImprSansNbreEtTauxLigneFactureTP";
			this.chkMisImprSansNbreEtTauxLigneFactureTP.Size = new System.Drawing.Size(203, 17);
			this.chkMisImprSansNbreEtTauxLigneFactureTP.TabIndex = 3;
			this.chkMisImprSansNbreEtTauxLigneFactureTP.Text = "Sans heure et taux pour les règles TP";
			this.chkMisImprSansNbreEtTauxLigneFactureTP.UseVisualStyleBackColor = true;
			//
			//chkAvecTvaIntraMis
			//
			this.chkAvecTvaIntraMis.AutoSize = true;
			this.chkAvecTvaIntraMis.Location = new System.Drawing.Point(73, 20);
			this.chkAvecTvaIntraMis.Name = "chkAvecTvaIntraMis";
			this.chkAvecTvaIntraMis.Size = new System.Drawing.Size(262, 17);
			this.chkAvecTvaIntraMis.TabIndex = 1;
			this.chkAvecTvaIntraMis.Text = "Inclure le N° de TVA Intracommunautaire du client";
			this.chkAvecTvaIntraMis.UseVisualStyleBackColor = true;
			//
			//cmdAideSansConcatActiviteLibelle
			//
			this.cmdAideSansConcatActiviteLibelle.Location = new System.Drawing.Point(43, 244);
			this.cmdAideSansConcatActiviteLibelle.Name = "cmdAideSansConcatActiviteLibelle";
			this.cmdAideSansConcatActiviteLibelle.Size = new System.Drawing.Size(24, 19);
			this.cmdAideSansConcatActiviteLibelle.TabIndex = 26;
			this.cmdAideSansConcatActiviteLibelle.Text = "?";
			this.cmdAideSansConcatActiviteLibelle.UseVisualStyleBackColor = true;
			//
			//chkSansConcatActiviteLibelle
			//
			this.chkSansConcatActiviteLibelle.AutoSize = true;
			this.chkSansConcatActiviteLibelle.Location = new System.Drawing.Point(73, 246);
			this.chkSansConcatActiviteLibelle.Name = "chkSansConcatActiviteLibelle";
			this.chkSansConcatActiviteLibelle.Size = new System.Drawing.Size(311, 17);
			this.chkSansConcatActiviteLibelle.TabIndex = 27;
			this.chkSansConcatActiviteLibelle.Text = "Ne pas faire la concaténation activité + libellé ligne de temps";
			this.chkSansConcatActiviteLibelle.UseVisualStyleBackColor = true;
			//
			//FrmAjoutMission01
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(754, 610);
			this.Controls.Add(this.TabControl1);
			this.Controls.Add(this.cmdAnnuler);
			this.Controls.Add(this.cmdValider);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "FrmAjoutMission01";
			this.Text = "Création d\'une mission";
			this.TabControl1.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.TabPage1.PerformLayout();
			this.panelModele.ResumeLayout(false);
			this.panelModele.PerformLayout();
			this.Panel2.ResumeLayout(false);
			this.Panel2.PerformLayout();
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			this.TabPage2.ResumeLayout(false);
			this.Panel3.ResumeLayout(false);
			this.Panel3.PerformLayout();
			this.Panel6.ResumeLayout(false);
			this.Panel6.PerformLayout();
			this.Panel5.ResumeLayout(false);
			this.Panel5.PerformLayout();
			this.grpImpressionFactures.ResumeLayout(false);
			this.grpImpressionFactures.PerformLayout();
			this.TabPage3.ResumeLayout(false);
			this.Panel4.ResumeLayout(false);
			this.Panel4.PerformLayout();
			this.TabPage4.ResumeLayout(false);
			this.TabPage4.PerformLayout();
			this.TabPage5.ResumeLayout(false);
			this.TabPage5.PerformLayout();
			this.grpReferentielFactActPrev.ResumeLayout(false);
			this.grpReferentielFactActPrev.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
