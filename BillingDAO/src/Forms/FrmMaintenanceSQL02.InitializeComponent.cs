using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL02 : Form
    {
        /// <summary>
        /// The designer's InitializeComponent of this form is not in the first commit: this creates
        /// the declared controls and lays them out plainly (DispositionFrm01), one tab per task as
        /// the names of its panels and controls give it, Quitter below. The captions whose text
        /// the code does not give are not placed.
        /// </summary>
        private void InitializeComponent()
        {
            txtDureeMaxPeriodeMission = new System.Windows.Forms.MaskedTextBox();
            lblTxtDureeMaxPeriodeMission = new System.Windows.Forms.Label();
            txtDateDebMissNbreAnneesMaxAvantMill = new System.Windows.Forms.MaskedTextBox();
            lblTxtDateDebMissNbreAnneesMaxAvantMill = new System.Windows.Forms.Label();
            txtDateFinMissNbreAnneesMaxApresMill = new System.Windows.Forms.MaskedTextBox();
            optStatutMissClotureeOuPas3Miss01 = new System.Windows.Forms.RadioButton();
            optStatutMissNonCloturee2Miss01 = new System.Windows.Forms.RadioButton();
            optStatutMissCloturee1Miss01 = new System.Windows.Forms.RadioButton();
            lblTxtDateFinMissNbreAnneesMaxApresMill = new System.Windows.Forms.Label();
            optStatutMissTransfereeouPas3Miss01 = new System.Windows.Forms.RadioButton();
            optStatutMissNonTransferee2Miss01 = new System.Windows.Forms.RadioButton();
            txtNbreMoisAvantDateDebutMission = new System.Windows.Forms.MaskedTextBox();
            lblTxtNbreMoisAvantDateDebutMission = new System.Windows.Forms.Label();
            txtDateDebutMissionMiss01 = new System.Windows.Forms.MaskedTextBox();
            Label41 = new System.Windows.Forms.Label();
            optStatutMissTransferee1Miss01 = new System.Windows.Forms.RadioButton();
            txtNbreMoisApresDateFinMission = new System.Windows.Forms.MaskedTextBox();
            grpStatutMission3Miss01 = new System.Windows.Forms.GroupBox();
            lblTxtNbreMoisApresDateFinMission = new System.Windows.Forms.Label();
            optStatutMissVerrouilleeOuPas3Miss01 = new System.Windows.Forms.RadioButton();
            optStatutMissNonVerrouillee2Miss01 = new System.Windows.Forms.RadioButton();
            grpStatutMission2Miss01 = new System.Windows.Forms.GroupBox();
            grpStatutMission1Miss01 = new System.Windows.Forms.GroupBox();
            optStatutMissVerrouillee1Miss01 = new System.Windows.Forms.RadioButton();
            Label33 = new System.Windows.Forms.Label();
            txtDateFinMissionMiss01 = new System.Windows.Forms.MaskedTextBox();
            Label21 = new System.Windows.Forms.Label();
            Label22 = new System.Windows.Forms.Label();
            Label23 = new System.Windows.Forms.Label();
            txtCategorieRegleMiss01 = new System.Windows.Forms.TextBox();
            Label24 = new System.Windows.Forms.Label();
            cmdMissLancer = new System.Windows.Forms.Button();
            cmdAideCorrigerDatesMission = new System.Windows.Forms.Button();
            cmdAideTesterDatesMission = new System.Windows.Forms.Button();
            optMissCorrigerDateDebFinMission = new System.Windows.Forms.RadioButton();
            optMissTesterDateDebFinMission = new System.Windows.Forms.RadioButton();
            cmdAideMissSupprimerMissions = new System.Windows.Forms.Button();
            optMissSupprimerMissions = new System.Windows.Forms.RadioButton();
            cmdAideMissEditerMissionsGrille = new System.Windows.Forms.Button();
            optMissEditerMissionsEtat = new System.Windows.Forms.RadioButton();
            cmdAideMissEditerMissionsEtat = new System.Windows.Forms.Button();
            optMissEditerMissionsGrille = new System.Windows.Forms.RadioButton();
            cmdAideCorrigerDatesBudget = new System.Windows.Forms.Button();
            cmdAideTesterDatesBudget = new System.Windows.Forms.Button();
            optMissCorrigerDateDebFinBudget = new System.Windows.Forms.RadioButton();
            cmdAideSupprimerReglesDoubleMiss01 = new System.Windows.Forms.Button();
            cmdAideTesterReglesDoubleMiss01 = new System.Windows.Forms.Button();
            cmdAideTesterMissTransfMiss01 = new System.Windows.Forms.Button();
            cmdAideTesterRecondMiss01 = new System.Windows.Forms.Button();
            optMissTesterDateDebFinBudget = new System.Windows.Forms.RadioButton();
            optMissSupprimerReglesEnDouble = new System.Windows.Forms.RadioButton();
            optMissTesterReglesEnDouble = new System.Windows.Forms.RadioButton();
            optMissTesterMissionsTransfNonVerr = new System.Windows.Forms.RadioButton();
            optMissTesterReconductionMissions = new System.Windows.Forms.RadioButton();
            Label25 = new System.Windows.Forms.Label();
            TabPage5 = new System.Windows.Forms.TabPage();
            Panel10 = new System.Windows.Forms.Panel();
            Label10 = new System.Windows.Forms.Label();
            Label40 = new System.Windows.Forms.Label();
            cmdDegriserMP100 = new System.Windows.Forms.Button();
            Label45 = new System.Windows.Forms.Label();
            dbcCodeEntiteMP100 = new System.Windows.Forms.ComboBox();
            Label46 = new System.Windows.Forms.Label();
            cmdAideChkRazSemCldTypeCldColl = new System.Windows.Forms.Button();
            chkRazSemCldTypeCldColl = new System.Windows.Forms.CheckBox();
            tabPageSepaRUM = new System.Windows.Forms.TabPage();
            Panel6 = new System.Windows.Forms.Panel();
            Label29 = new System.Windows.Forms.Label();
            Label31 = new System.Windows.Forms.Label();
            cmdEffacerSepaRUM = new System.Windows.Forms.Button();
            Label32 = new System.Windows.Forms.Label();
            dbcCodeEntiteSepaRUM = new System.Windows.Forms.ComboBox();
            Label62 = new System.Windows.Forms.Label();
            chkRazModeleMissionDevisPM = new System.Windows.Forms.CheckBox();
            cmdQuitter = new System.Windows.Forms.Button();
            Label64 = new System.Windows.Forms.Label();
            cmdExecuteReqSQL = new System.Windows.Forms.Button();
            tabPageRequeteSQL = new System.Windows.Forms.TabPage();
            txtRequeteSQL = new System.Windows.Forms.TextBox();
            chkRazLettreMissionDevisPMDossiers = new System.Windows.Forms.CheckBox();
            chkRazMillesimesMissionNonUtilises = new System.Windows.Forms.CheckBox();
            cmdAideRazExercicesComptables = new System.Windows.Forms.Button();
            chkRazBudgetsPlannings = new System.Windows.Forms.CheckBox();
            chkRazExercicesComptables = new System.Windows.Forms.CheckBox();
            chkRazLibellesCommentaires = new System.Windows.Forms.CheckBox();
            chkRazARTempsChgtMission = new System.Windows.Forms.CheckBox();
            chkRazLibellesMissionNonUtilises = new System.Windows.Forms.CheckBox();
            chkRazGroupesFacturation = new System.Windows.Forms.CheckBox();
            chkRazMissions = new System.Windows.Forms.CheckBox();
            Label34 = new System.Windows.Forms.Label();
            dbcGroupeFacturationMiss01 = new System.Windows.Forms.ComboBox();
            dbcMillesimeMiss01 = new System.Windows.Forms.ComboBox();
            dbcCodeLibelleMissionMiss01 = new System.Windows.Forms.ComboBox();
            dbcDossierClientMiss01 = new System.Windows.Forms.ComboBox();
            Label26 = new System.Windows.Forms.Label();
            dbcCodeEntiteMiss01 = new System.Windows.Forms.ComboBox();
            Label27 = new System.Windows.Forms.Label();
            TabPage4 = new System.Windows.Forms.TabPage();
            Label43 = new System.Windows.Forms.Label();
            Label36 = new System.Windows.Forms.Label();
            Label39 = new System.Windows.Forms.Label();
            Label37 = new System.Windows.Forms.Label();
            Label38 = new System.Windows.Forms.Label();
            Panel9 = new System.Windows.Forms.Panel();
            dbcCodeGroupeEffacer = new System.Windows.Forms.ComboBox();
            Label35 = new System.Windows.Forms.Label();
            dbcCodeEntiteEffacer = new System.Windows.Forms.ComboBox();
            chkRazLettreMissionSimplifiee = new System.Windows.Forms.CheckBox();
            cmdEffacerRaz = new System.Windows.Forms.Button();
            chkRazGestionCabinet = new System.Windows.Forms.CheckBox();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            grpStatProd01Facturation = new System.Windows.Forms.GroupBox();
            optStatProd01SansChangement = new System.Windows.Forms.RadioButton();
            lblTxtProDateFacturationUlterieure = new System.Windows.Forms.Label();
            txtProDateFacturationUlterieure = new System.Windows.Forms.MaskedTextBox();
            optStatProd01LigneAFacturerUlterieurement = new System.Windows.Forms.RadioButton();
            optStatProd01LigneFacturee = new System.Windows.Forms.RadioButton();
            optStatProd01LigneAFacturer = new System.Windows.Forms.RadioButton();
            optStatProd01LigneNonFacturable = new System.Windows.Forms.RadioButton();
            Label63 = new System.Windows.Forms.Label();
            Panel12 = new System.Windows.Forms.Panel();
            cmdChoixProduitStatProd = new System.Windows.Forms.Button();
            txtProPrdLibelleProduit = new System.Windows.Forms.TextBox();
            Label58 = new System.Windows.Forms.Label();
            txtProPrdCodeProduit = new System.Windows.Forms.TextBox();
            Label59 = new System.Windows.Forms.Label();
            txtProPrdLibelleTypeProduit = new System.Windows.Forms.TextBox();
            Label60 = new System.Windows.Forms.Label();
            txtProPrdCodeTypeProduit = new System.Windows.Forms.TextBox();
            Label61 = new System.Windows.Forms.Label();
            cmdLancerModifStatutProduction = new System.Windows.Forms.Button();
            dbcProCafChoixCategorie = new System.Windows.Forms.ComboBox();
            Label57 = new System.Windows.Forms.Label();
            Label47 = new System.Windows.Forms.Label();
            Label28 = new System.Windows.Forms.Label();
            Label30 = new System.Windows.Forms.Label();
            dbcCodeCollaboSelProd = new System.Windows.Forms.ComboBox();
            Label48 = new System.Windows.Forms.Label();
            txtDateFinSelProd = new System.Windows.Forms.MaskedTextBox();
            Label49 = new System.Windows.Forms.Label();
            txtDateDebutSelProd = new System.Windows.Forms.MaskedTextBox();
            TabPage3 = new System.Windows.Forms.TabPage();
            Panel5 = new System.Windows.Forms.Panel();
            TabStripControl = new System.Windows.Forms.TabControl();
            TabPage1 = new System.Windows.Forms.TabPage();
            Panel1 = new System.Windows.Forms.Panel();
            cmdLancerLienProLfa = new System.Windows.Forms.Button();
            grpLancerProd = new System.Windows.Forms.GroupBox();
            optCorrigerLignesProductionRefacturables3Prod = new System.Windows.Forms.RadioButton();
            optCorrigerLignesProductionRefacturables2Prod = new System.Windows.Forms.RadioButton();
            optCorrigerLignesProdNonRefacturables1Prod = new System.Windows.Forms.RadioButton();
            optAfficherLignesProductionProd = new System.Windows.Forms.RadioButton();
            optAfficherLignesFacturesProd = new System.Windows.Forms.RadioButton();
            txtDateFinProd = new System.Windows.Forms.MaskedTextBox();
            Label6 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            txtDateDebutProd = new System.Windows.Forms.MaskedTextBox();
            Label13 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            TabPage6 = new System.Windows.Forms.TabPage();
            Panel11 = new System.Windows.Forms.Panel();
            grpStatProd02Valorisation = new System.Windows.Forms.GroupBox();
            optStatProd02SansChangement = new System.Windows.Forms.RadioButton();
            optStatProd02LigneValorisable = new System.Windows.Forms.RadioButton();
            optStatProd02LigneNonValorisable = new System.Windows.Forms.RadioButton();
            Label50 = new System.Windows.Forms.Label();
            Label51 = new System.Windows.Forms.Label();
            Label52 = new System.Windows.Forms.Label();
            Label53 = new System.Windows.Forms.Label();
            dbcGroupeFacturationSelProd = new System.Windows.Forms.ComboBox();
            dbcMillesimeSelProd = new System.Windows.Forms.ComboBox();
            dbcCodeLibelleMissionSelProd = new System.Windows.Forms.ComboBox();
            dbcDossierClientSelProd = new System.Windows.Forms.ComboBox();
            Label54 = new System.Windows.Forms.Label();
            dbcCodeEntiteSelProd = new System.Windows.Forms.ComboBox();
            Label55 = new System.Windows.Forms.Label();
            Label56 = new System.Windows.Forms.Label();
            Label44 = new System.Windows.Forms.Label();
            TabPage2 = new System.Windows.Forms.TabPage();
            Panel2 = new System.Windows.Forms.Panel();
            Panel4 = new System.Windows.Forms.Panel();
            cmdAideComparerToutesReglesFact = new System.Windows.Forms.Button();
            cmdTesterGenerFact = new System.Windows.Forms.Button();
            Label17 = new System.Windows.Forms.Label();
            chkComparerToutesReglesFact = new System.Windows.Forms.CheckBox();
            Label12 = new System.Windows.Forms.Label();
            txtDateFinPeriodeFact = new System.Windows.Forms.MaskedTextBox();
            Label11 = new System.Windows.Forms.Label();
            txtDateDebutPeriodeFact = new System.Windows.Forms.MaskedTextBox();
            Panel3 = new System.Windows.Forms.Panel();
            txtDateDebutMissionFact = new System.Windows.Forms.MaskedTextBox();
            Label42 = new System.Windows.Forms.Label();
            cmdEditerMissionsFact = new System.Windows.Forms.Button();
            grpStatutMission3Fact = new System.Windows.Forms.GroupBox();
            optStatutMissClotureeOuPas3Fact = new System.Windows.Forms.RadioButton();
            optStatutMissNonCloturee2Fact = new System.Windows.Forms.RadioButton();
            optStatutMissCloturee1Fact = new System.Windows.Forms.RadioButton();
            grpStatutMission2Fact = new System.Windows.Forms.GroupBox();
            optStatutMissTransfereeOuPas3Fact = new System.Windows.Forms.RadioButton();
            optStatutMissNonTransferee2Fact = new System.Windows.Forms.RadioButton();
            optStatutMissTransferee1Fact = new System.Windows.Forms.RadioButton();
            grpStatutMission1Fact = new System.Windows.Forms.GroupBox();
            optStatutMissVerrouilleeOuPas3Fact = new System.Windows.Forms.RadioButton();
            optStatutMissNonVerrouillee2Fact = new System.Windows.Forms.RadioButton();
            optStatutMissVerrouillee1Fact = new System.Windows.Forms.RadioButton();
            txtDateFinMissionFact = new System.Windows.Forms.MaskedTextBox();
            Label9 = new System.Windows.Forms.Label();
            Label16 = new System.Windows.Forms.Label();
            Label15 = new System.Windows.Forms.Label();
            Label14 = new System.Windows.Forms.Label();
            Label18 = new System.Windows.Forms.Label();
            dbcGroupeFacturationFact = new System.Windows.Forms.ComboBox();
            dbcMillesimeFact = new System.Windows.Forms.ComboBox();
            dbcCodeLibelleMissionFact = new System.Windows.Forms.ComboBox();
            dbcDossierClientFact = new System.Windows.Forms.ComboBox();
            Label19 = new System.Windows.Forms.Label();
            dbcCodeEntiteFact = new System.Windows.Forms.ComboBox();
            Label20 = new System.Windows.Forms.Label();
            Label7 = new System.Windows.Forms.Label();
            Label8 = new System.Windows.Forms.Label();
            lblTesterGenerationFactures = new System.Windows.Forms.Label();
            tabPageClotureDefinitive = new System.Windows.Forms.TabPage();
            panel7 = new System.Windows.Forms.Panel();
            label65 = new System.Windows.Forms.Label();
            label66 = new System.Windows.Forms.Label();
            cmdCloturerGroupesFacturation = new System.Windows.Forms.Button();
            label68 = new System.Windows.Forms.Label();
            label69 = new System.Windows.Forms.Label();
            label67 = new System.Windows.Forms.Label();
            panel8 = new System.Windows.Forms.Panel();
            TxtDateMaximumCloture = new System.Windows.Forms.MaskedTextBox();
            LblTxtDateMaximumCloture = new System.Windows.Forms.Label();
            label70 = new System.Windows.Forms.Label();
            label72 = new System.Windows.Forms.Label();
            label73 = new System.Windows.Forms.Label();
            cmdClotureDefinitiveFacturation = new System.Windows.Forms.Button();
            label74 = new System.Windows.Forms.Label();
            label71 = new System.Windows.Forms.Label();
            label75 = new System.Windows.Forms.Label();

            DispositionFrm01.Nommer(this);
            SuspendLayout();

            // Lien production / facturation
            TabPage1.Text = "Production / facturation";
            Label1.Text = "Date début";
            Label2.Text = "Date fin";
            grpLancerProd.Text = "Traitement";
            optAfficherLignesFacturesProd.Text = "Afficher les lignes de factures sans ligne de production identique";
            optAfficherLignesProductionProd.Text = "Afficher les lignes de production sans ligne de facture identique";
            optCorrigerLignesProdNonRefacturables1Prod.Text = "Corriger les lignes de production non refacturables";
            optCorrigerLignesProductionRefacturables2Prod.Text = "Corriger les lignes de production refacturables (2)";
            optCorrigerLignesProductionRefacturables3Prod.Text = "Corriger les lignes de production refacturables (3)";
            DispositionFrm01.Empiler(grpLancerProd, 18, optAfficherLignesFacturesProd, optAfficherLignesProductionProd, optCorrigerLignesProdNonRefacturables1Prod, optCorrigerLignesProductionRefacturables2Prod, optCorrigerLignesProductionRefacturables3Prod);
            cmdLancerLienProLfa.Text = "Lancer";
            DispositionFrm01.Empiler(Panel1, 8, Label1, txtDateDebutProd, Label2, txtDateFinProd, grpLancerProd, cmdLancerLienProLfa);
            DispositionFrm01.Empiler(TabPage1, 8, Panel1);

            // Facturation: the missions chosen, then the test of their invoice generation
            TabPage2.Text = "Facturation";
            Label20.Text = "Entité";
            Label19.Text = "Groupe de facturation";
            Label18.Text = "Dossier";
            Label14.Text = "Mission";
            Label15.Text = "Millésime";
            Label42.Text = "Date début de mission";
            Label16.Text = "Date fin de mission";
            grpStatutMission1Fact.Text = "Verrouillée";
            optStatutMissVerrouillee1Fact.Text = "Oui";
            optStatutMissNonVerrouillee2Fact.Text = "Non";
            optStatutMissVerrouilleeOuPas3Fact.Text = "Oui ou non";
            DispositionFrm01.Empiler(grpStatutMission1Fact, 18, optStatutMissVerrouillee1Fact, optStatutMissNonVerrouillee2Fact, optStatutMissVerrouilleeOuPas3Fact);
            grpStatutMission2Fact.Text = "Transférée";
            optStatutMissTransferee1Fact.Text = "Oui";
            optStatutMissNonTransferee2Fact.Text = "Non";
            optStatutMissTransfereeOuPas3Fact.Text = "Oui ou non";
            DispositionFrm01.Empiler(grpStatutMission2Fact, 18, optStatutMissTransferee1Fact, optStatutMissNonTransferee2Fact, optStatutMissTransfereeOuPas3Fact);
            grpStatutMission3Fact.Text = "Clôturée";
            optStatutMissCloturee1Fact.Text = "Oui";
            optStatutMissNonCloturee2Fact.Text = "Non";
            optStatutMissClotureeOuPas3Fact.Text = "Oui ou non";
            DispositionFrm01.Empiler(grpStatutMission3Fact, 18, optStatutMissCloturee1Fact, optStatutMissNonCloturee2Fact, optStatutMissClotureeOuPas3Fact);
            grpStatutMission2Fact.Left = grpStatutMission1Fact.Right + 8;
            grpStatutMission3Fact.Left = grpStatutMission2Fact.Right + 8;
            DispositionFrm01.Empiler(Panel2, 8, Label20, dbcCodeEntiteFact, Label19, dbcGroupeFacturationFact, Label18, dbcDossierClientFact, Label14, dbcCodeLibelleMissionFact, Label15, dbcMillesimeFact,
                Label42, txtDateDebutMissionFact, Label16, txtDateFinMissionFact);
            int yStatutsFact = Panel2.Height;
            foreach (GroupBox groupBox in new[] { grpStatutMission1Fact, grpStatutMission2Fact, grpStatutMission3Fact })
            {
                groupBox.Top = yStatutsFact;
                Panel2.Controls.Add(groupBox);
            }
            Panel2.Size = new Size(Math.Max(Panel2.Width, grpStatutMission3Fact.Right + 8), grpStatutMission1Fact.Bottom + 8);
            cmdEditerMissionsFact.Text = "Éditer les missions";
            DispositionFrm01.Empiler(Panel3, 4, cmdEditerMissionsFact);
            Label11.Text = "Date début de période";
            Label12.Text = "Date fin de période";
            chkComparerToutesReglesFact.Text = "Comparer toutes les règles";
            lblTesterGenerationFactures.Text = "Tester la génération des factures";
            cmdTesterGenerFact.Text = "Tester";
            DispositionFrm01.Empiler(Panel4, 4, Label11, txtDateDebutPeriodeFact, Label12, txtDateFinPeriodeFact, chkComparerToutesReglesFact, cmdAideComparerToutesReglesFact, lblTesterGenerationFactures, cmdTesterGenerFact);
            DispositionFrm01.Empiler(TabPage2, 8, Panel2, Panel3, Panel4);

            // Missions: the missions chosen, then the test or correction to run on them
            TabPage3.Text = "Missions";
            Label27.Text = "Entité";
            Label26.Text = "Groupe de facturation";
            Label24.Text = "Dossier";
            Label23.Text = "Mission";
            Label22.Text = "Millésime";
            Label21.Text = "Catégorie de règle";
            Label41.Text = "Date début de mission";
            Label33.Text = "Date fin de mission";
            grpStatutMission1Miss01.Text = "Verrouillée";
            optStatutMissVerrouillee1Miss01.Text = "Oui";
            optStatutMissNonVerrouillee2Miss01.Text = "Non";
            optStatutMissVerrouilleeOuPas3Miss01.Text = "Oui ou non";
            DispositionFrm01.Empiler(grpStatutMission1Miss01, 18, optStatutMissVerrouillee1Miss01, optStatutMissNonVerrouillee2Miss01, optStatutMissVerrouilleeOuPas3Miss01);
            grpStatutMission2Miss01.Text = "Transférée";
            optStatutMissTransferee1Miss01.Text = "Oui";
            optStatutMissNonTransferee2Miss01.Text = "Non";
            optStatutMissTransfereeouPas3Miss01.Text = "Oui ou non";
            DispositionFrm01.Empiler(grpStatutMission2Miss01, 18, optStatutMissTransferee1Miss01, optStatutMissNonTransferee2Miss01, optStatutMissTransfereeouPas3Miss01);
            grpStatutMission3Miss01.Text = "Clôturée";
            optStatutMissCloturee1Miss01.Text = "Oui";
            optStatutMissNonCloturee2Miss01.Text = "Non";
            optStatutMissClotureeOuPas3Miss01.Text = "Oui ou non";
            DispositionFrm01.Empiler(grpStatutMission3Miss01, 18, optStatutMissCloturee1Miss01, optStatutMissNonCloturee2Miss01, optStatutMissClotureeOuPas3Miss01);
            optMissTesterDateDebFinMission.Text = "Tester les dates début et fin de mission";
            optMissCorrigerDateDebFinMission.Text = "Corriger les dates début et fin de mission";
            lblTxtDateDebMissNbreAnneesMaxAvantMill.Text = "Nombre d'années maximum avant le millésime";
            lblTxtDateFinMissNbreAnneesMaxApresMill.Text = "Nombre d'années maximum après le millésime";
            lblTxtDureeMaxPeriodeMission.Text = "Durée maximum de la mission";
            optMissTesterDateDebFinBudget.Text = "Tester les dates début et fin de budget";
            optMissCorrigerDateDebFinBudget.Text = "Corriger les dates début et fin de budget";
            lblTxtNbreMoisAvantDateDebutMission.Text = "Nombre de mois avant la date début de mission";
            lblTxtNbreMoisApresDateFinMission.Text = "Nombre de mois après la date fin de mission";
            optMissTesterReglesEnDouble.Text = "Tester les règles en double";
            optMissSupprimerReglesEnDouble.Text = "Supprimer les règles en double";
            optMissTesterReconductionMissions.Text = "Tester la reconduction des missions";
            optMissTesterMissionsTransfNonVerr.Text = "Tester les missions transférées non verrouillées";
            optMissEditerMissionsEtat.Text = "Éditer les missions (état)";
            optMissEditerMissionsGrille.Text = "Éditer les missions (grille)";
            optMissSupprimerMissions.Text = "Supprimer les missions";
            cmdMissLancer.Text = "Lancer";
            DispositionFrm01.Empiler(Panel5, 8, Label27, dbcCodeEntiteMiss01, Label26, dbcGroupeFacturationMiss01, Label24, dbcDossierClientMiss01, Label23, dbcCodeLibelleMissionMiss01, Label22, dbcMillesimeMiss01,
                Label21, txtCategorieRegleMiss01, Label41, txtDateDebutMissionMiss01, Label33, txtDateFinMissionMiss01);
            int yStatutsMiss = Panel5.Height;
            foreach (GroupBox groupBox in new[] { grpStatutMission1Miss01, grpStatutMission2Miss01, grpStatutMission3Miss01 })
            {
                groupBox.Top = yStatutsMiss;
                Panel5.Controls.Add(groupBox);
            }
            grpStatutMission2Miss01.Left = grpStatutMission1Miss01.Right + 8;
            grpStatutMission3Miss01.Left = grpStatutMission2Miss01.Right + 8;
            DispositionFrm01.Empiler(Panel5, grpStatutMission1Miss01.Bottom + 8, optMissTesterDateDebFinMission, cmdAideTesterDatesMission, optMissCorrigerDateDebFinMission, cmdAideCorrigerDatesMission,
                lblTxtDateDebMissNbreAnneesMaxAvantMill, txtDateDebMissNbreAnneesMaxAvantMill, lblTxtDateFinMissNbreAnneesMaxApresMill, txtDateFinMissNbreAnneesMaxApresMill, lblTxtDureeMaxPeriodeMission, txtDureeMaxPeriodeMission,
                optMissTesterDateDebFinBudget, cmdAideTesterDatesBudget, optMissCorrigerDateDebFinBudget, cmdAideCorrigerDatesBudget,
                lblTxtNbreMoisAvantDateDebutMission, txtNbreMoisAvantDateDebutMission, lblTxtNbreMoisApresDateFinMission, txtNbreMoisApresDateFinMission,
                optMissTesterReglesEnDouble, cmdAideTesterReglesDoubleMiss01, optMissSupprimerReglesEnDouble, cmdAideSupprimerReglesDoubleMiss01, optMissTesterReconductionMissions, cmdAideTesterRecondMiss01,
                optMissTesterMissionsTransfNonVerr, cmdAideTesterMissTransfMiss01, optMissEditerMissionsEtat, cmdAideMissEditerMissionsEtat, optMissEditerMissionsGrille, cmdAideMissEditerMissionsGrille,
                optMissSupprimerMissions, cmdAideMissSupprimerMissions, cmdMissLancer);
            Panel5.Width = Math.Max(Panel5.Width, grpStatutMission3Miss01.Right + 8);
            DispositionFrm01.Empiler(TabPage3, 8, Panel5);

            // Effacer les données d'une entité ou d'un groupe
            TabPage4.Text = "Effacer";
            Label35.Text = "Entité";
            Label34.Text = "Groupe de facturation";
            chkRazGestionCabinet.Text = "Effacer les données de gestion cabinet";
            chkRazBudgetsPlannings.Text = "Effacer les budgets et plannings";
            chkRazLettreMissionSimplifiee.Text = "Effacer les lettres de mission simplifiées";
            chkRazMissions.Text = "Effacer les missions";
            chkRazGroupesFacturation.Text = "Effacer les groupes de facturation";
            chkRazLibellesMissionNonUtilises.Text = "Effacer les libellés de mission non utilisés";
            chkRazMillesimesMissionNonUtilises.Text = "Effacer les millésimes de mission non utilisés";
            chkRazARTempsChgtMission.Text = "Effacer les accusés de réception des changements de mission";
            chkRazLibellesCommentaires.Text = "Effacer les libellés commentaires";
            chkRazExercicesComptables.Text = "Effacer les exercices comptables";
            chkRazSemCldTypeCldColl.Text = "Effacer les semaines types des calendriers des collaborateurs";
            cmdEffacerRaz.Text = "Effacer";
            DispositionFrm01.Empiler(Panel9, 8, Label35, dbcCodeEntiteEffacer, Label34, dbcCodeGroupeEffacer, chkRazGestionCabinet, chkRazBudgetsPlannings, chkRazLettreMissionSimplifiee,
                chkRazLettreMissionDevisPMDossiers, chkRazModeleMissionDevisPM, chkRazMissions, chkRazGroupesFacturation, chkRazLibellesMissionNonUtilises, chkRazMillesimesMissionNonUtilises,
                chkRazARTempsChgtMission, chkRazLibellesCommentaires, chkRazExercicesComptables, cmdAideRazExercicesComptables, chkRazSemCldTypeCldColl, cmdAideChkRazSemCldTypeCldColl, cmdEffacerRaz);
            // Their captions come with the Load (longest of the list)
            chkRazLettreMissionDevisPMDossiers.Width = chkRazModeleMissionDevisPM.Width = 420;
            DispositionFrm01.Empiler(TabPage4, 8, Panel9);

            // MP100
            TabPage5.Text = "MP100";
            Label45.Text = "Entité";
            cmdDegriserMP100.Text = "Dégriser";
            DispositionFrm01.Empiler(Panel10, 8, Label45, dbcCodeEntiteMP100, cmdDegriserMP100);
            DispositionFrm01.Empiler(TabPage5, 8, Panel10);

            // RUM des mandats SEPA
            tabPageSepaRUM.Text = "SEPA RUM";
            Label32.Text = "Entité";
            cmdEffacerSepaRUM.Text = "Effacer les données RUM";
            DispositionFrm01.Empiler(Panel6, 8, Label32, dbcCodeEntiteSepaRUM, cmdEffacerSepaRUM);
            DispositionFrm01.Empiler(tabPageSepaRUM, 8, Panel6);

            // Statut des lignes de production: the lines chosen, then their new statuses
            TabPage6.Text = "Statut production";
            Label56.Text = "Entité";
            Label55.Text = "Groupe de facturation";
            Label54.Text = "Dossier";
            Label53.Text = "Mission";
            Label52.Text = "Millésime";
            Label48.Text = "Collaborateur";
            Label49.Text = "Date début";
            Label51.Text = "Date fin";
            Label57.Text = "Catégorie";
            Label61.Text = "Code type de produit";
            Label60.Text = "Libellé type de produit";
            Label59.Text = "Code produit";
            Label58.Text = "Libellé produit";
            cmdChoixProduitStatProd.Text = "Choisir le produit";
            DispositionFrm01.Empiler(Panel12, 4, Label61, txtProPrdCodeTypeProduit, Label60, txtProPrdLibelleTypeProduit, Label59, txtProPrdCodeProduit, Label58, txtProPrdLibelleProduit, cmdChoixProduitStatProd);
            grpStatProd01Facturation.Text = "Facturation";
            optStatProd01SansChangement.Text = "Sans changement";
            optStatProd01LigneAFacturer.Text = "Ligne à facturer";
            optStatProd01LigneAFacturerUlterieurement.Text = "Ligne à facturer ultérieurement";
            lblTxtProDateFacturationUlterieure.Text = "Date de facturation ultérieure";
            optStatProd01LigneFacturee.Text = "Ligne facturée";
            optStatProd01LigneNonFacturable.Text = "Ligne non facturable";
            DispositionFrm01.Empiler(grpStatProd01Facturation, 18, optStatProd01SansChangement, optStatProd01LigneAFacturer, optStatProd01LigneAFacturerUlterieurement, lblTxtProDateFacturationUlterieure,
                txtProDateFacturationUlterieure, optStatProd01LigneFacturee, optStatProd01LigneNonFacturable);
            grpStatProd02Valorisation.Text = "Valorisation";
            optStatProd02SansChangement.Text = "Sans changement";
            optStatProd02LigneValorisable.Text = "Ligne valorisable";
            optStatProd02LigneNonValorisable.Text = "Ligne non valorisable";
            DispositionFrm01.Empiler(grpStatProd02Valorisation, 18, optStatProd02SansChangement, optStatProd02LigneValorisable, optStatProd02LigneNonValorisable);
            cmdLancerModifStatutProduction.Text = "Modifier le statut";
            DispositionFrm01.Empiler(Panel11, 8, Label56, dbcCodeEntiteSelProd, Label55, dbcGroupeFacturationSelProd, Label54, dbcDossierClientSelProd, Label53, dbcCodeLibelleMissionSelProd, Label52, dbcMillesimeSelProd,
                Label48, dbcCodeCollaboSelProd, Label49, txtDateDebutSelProd, Label51, txtDateFinSelProd, Label57, dbcProCafChoixCategorie, Panel12, grpStatProd01Facturation, grpStatProd02Valorisation, cmdLancerModifStatutProduction);
            DispositionFrm01.Empiler(TabPage6, 8, Panel11);

            // Requête SQL
            tabPageRequeteSQL.Text = "Requête SQL";
            Label64.Text = "Requête SQL";
            txtRequeteSQL.Multiline = true;
            txtRequeteSQL.ScrollBars = ScrollBars.Both;
            txtRequeteSQL.Size = new Size(520, 300);
            cmdExecuteReqSQL.Text = "Exécuter";
            DispositionFrm01.Empiler(tabPageRequeteSQL, 8, Label64, txtRequeteSQL, cmdExecuteReqSQL);

            // Clôture définitive
            tabPageClotureDefinitive.Text = "Clôture définitive";
            label65.Text = "Clôturer les groupes de facturation";
            cmdCloturerGroupesFacturation.Text = "Clôturer";
            DispositionFrm01.Empiler(panel7, 4, label65, cmdCloturerGroupesFacturation);
            LblTxtDateMaximumCloture.Text = "Date maximum de clôture";
            cmdClotureDefinitiveFacturation.Text = "Clôture définitive";
            DispositionFrm01.Empiler(panel8, 4, LblTxtDateMaximumCloture, TxtDateMaximumCloture, cmdClotureDefinitiveFacturation);
            DispositionFrm01.Empiler(tabPageClotureDefinitive, 8, panel7, panel8);

            foreach (TabPage tabPage in new TabPage[] { TabPage1, TabPage2, TabPage3, TabPage4, TabPage5, tabPageSepaRUM, TabPage6, tabPageRequeteSQL, tabPageClotureDefinitive })
            {
                tabPage.AutoScroll = true;
                TabStripControl.TabPages.Add(tabPage);
            }
            TabStripControl.SetBounds(4, 4, 812, 600);
            TabStripControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cmdQuitter.Text = "&Quitter";
            cmdQuitter.SetBounds(701, 610, 115, 29);
            cmdQuitter.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new Size(820, 645);
            Controls.Add(TabStripControl);
            Controls.Add(cmdQuitter);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Maintenance Base SQL : production, facturation, missions";
            ResumeLayout(false);
        }
    }
}
