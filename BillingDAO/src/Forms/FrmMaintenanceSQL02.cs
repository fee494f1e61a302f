/*
 * A Windows Forms maintenance dialog for the billing database, built on an ArgumentsDAO and
 * ClassesDAO pair handed in by the caller. The constructor keeps that pair, builds helper objects
 * and one ClsForDataCombo per combo box, runs InitializeComponent, and then subscribes every event
 * handler in code. The production/billing link handler reads two date boxes into a freshly reset
 * filter. Depending on the checked radio button, it either fills the shared
 * ArgumentsDAO.StruFrmQueryDtg01 and asks Tgi34 to show a query grid, or picks a correction group
 * from 1 to 3, runs it through Tgi31, hides the main window and opens the journal dialog modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using System.Data.SqlClient;
using CalneLia.BillingCore.Database;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL02 : Form
    {

        #region "Déclarations variables globales"

        /// <summary>
        /// Shared argument holder received from the caller; the handlers read its strArg and write
        /// the grid request into its StruFrmQueryDtg01, so its state is visible beyond this form.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gives the form access to CopyLibrary (text to date conversion), Library (server name for
        /// the caption), Tgi31 (corrections) and Tgi34 (query building and display).
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Built in the constructor from the same ArgumentsDAO and ClassesDAO pair the form
        /// receives.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Built from ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR; the link handler uses it to reset
        /// the main filter before filling in the dates.
        /// </summary>
        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
        /// <summary>
        /// Built in the constructor with the same shared pair as the other helpers.
        /// </summary>
        private Others.Production01 Production01 { get; set; }

        private SqlConnection ObjetConnection;

        /// <summary>
        /// Combo helpers for the production tab controls; each combo has its own instance, all
        /// created in the constructor with the shared pair before InitializeComponent runs.
        /// </summary>
        private ClsForDataCombo clsForDataComboEntiteProd;
        private ClsForDataCombo clsForDataComboGrpFactProd;
        private ClsForDataCombo clsForDataComboDossierProd;
        private ClsForDataCombo clsForDataComboMissionProd;
        private ClsForDataCombo clsForDataComboMillesimeProd;
        private ClsForDataCombo clsForDataComboCollaboProd;
        private ClsForDataCombo clsForDataComboCategorieProd;

        /// <summary>
        /// Combo helpers for the billing test tab, one per selection combo (entity, group, folder,
        /// mission code, millesime).
        /// </summary>
        private ClsForDataCombo clsForDataComboEntiteFact;
        private ClsForDataCombo clsForDataComboGrpFact;
        private ClsForDataCombo clsForDataComboDosFact;
        private ClsForDataCombo clsForDataComboCodeLibMisFact;
        private ClsForDataCombo clsForDataComboMilFact;

        /// <summary>
        /// Combo helpers for the Miss01 tab, mirroring the five billing selection combos.
        /// </summary>
        private ClsForDataCombo clsForDataComboEntiteMiss01;
        private ClsForDataCombo clsForDataComboGrpMiss01;
        private ClsForDataCombo clsForDataComboDosMiss01;
        private ClsForDataCombo clsForDataComboCodeLibMisMiss01;
        private ClsForDataCombo clsForDataComboMilMiss01;

        /// <summary>
        /// Combo helpers for the erase tab; dbcCodeEntiteEffacer has a SelectedValueChanged handler
        /// wired in the constructor.
        /// </summary>
        private ClsForDataCombo clsForDataComboEntiteEffacer;
        private ClsForDataCombo clsForDataComboGrpEffacer;

        /// <summary>
        /// Single combo helper for the MP100 entity selector.
        /// </summary>
        private ClsForDataCombo clsForDataComboEntiteMP100;

        /// <summary>
        /// Single combo helper for the SepaRUM entity selector.
        /// </summary>
        private ClsForDataCombo clsForDataComboEntiteSepaRUM;

        private bool gLoadUnLoadFrm;
        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;


        /// <summary>
        /// Designer component container; the controls declared below are created and laid out by
        /// InitializeComponent, so they are null until that call has run.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer controls. Most are internal and some are public, so other code in the assembly
        /// can read or set them directly, for example the SQL text box txtRequeteSQL.
        /// </summary>
        internal MaskedTextBox txtDureeMaxPeriodeMission;
        public Label lblTxtDureeMaxPeriodeMission;
        internal MaskedTextBox txtDateDebMissNbreAnneesMaxAvantMill;
        public Label lblTxtDateDebMissNbreAnneesMaxAvantMill;
        internal MaskedTextBox txtDateFinMissNbreAnneesMaxApresMill;
        internal RadioButton optStatutMissClotureeOuPas3Miss01;
        internal RadioButton optStatutMissNonCloturee2Miss01;
        internal RadioButton optStatutMissCloturee1Miss01;
        public Label lblTxtDateFinMissNbreAnneesMaxApresMill;
        internal RadioButton optStatutMissTransfereeouPas3Miss01;
        internal RadioButton optStatutMissNonTransferee2Miss01;
        internal MaskedTextBox txtNbreMoisAvantDateDebutMission;
        public Label lblTxtNbreMoisAvantDateDebutMission;
        internal MaskedTextBox txtDateDebutMissionMiss01;
        internal Label Label41;
        internal RadioButton optStatutMissTransferee1Miss01;
        internal MaskedTextBox txtNbreMoisApresDateFinMission;
        internal GroupBox grpStatutMission3Miss01;
        public Label lblTxtNbreMoisApresDateFinMission;
        internal RadioButton optStatutMissVerrouilleeOuPas3Miss01;
        internal RadioButton optStatutMissNonVerrouillee2Miss01;
        internal GroupBox grpStatutMission2Miss01;
        internal GroupBox grpStatutMission1Miss01;
        internal RadioButton optStatutMissVerrouillee1Miss01;
        internal Label Label33;
        internal MaskedTextBox txtDateFinMissionMiss01;
        internal Label Label21;
        internal Label Label22;
        internal Label Label23;
        internal TextBox txtCategorieRegleMiss01;
        internal Label Label24;
        internal Button cmdMissLancer;
        internal Button cmdAideCorrigerDatesMission;
        internal Button cmdAideTesterDatesMission;
        internal RadioButton optMissCorrigerDateDebFinMission;
        internal RadioButton optMissTesterDateDebFinMission;
        internal Button cmdAideMissSupprimerMissions;
        internal RadioButton optMissSupprimerMissions;
        internal Button cmdAideMissEditerMissionsGrille;
        internal RadioButton optMissEditerMissionsEtat;
        internal Button cmdAideMissEditerMissionsEtat;
        internal RadioButton optMissEditerMissionsGrille;
        internal Button cmdAideCorrigerDatesBudget;
        internal Button cmdAideTesterDatesBudget;
        internal RadioButton optMissCorrigerDateDebFinBudget;
        internal Button cmdAideSupprimerReglesDoubleMiss01;
        internal Button cmdAideTesterReglesDoubleMiss01;
        internal Button cmdAideTesterMissTransfMiss01;
        internal Button cmdAideTesterRecondMiss01;
        internal RadioButton optMissTesterDateDebFinBudget;
        internal RadioButton optMissSupprimerReglesEnDouble;
        internal RadioButton optMissTesterReglesEnDouble;
        internal RadioButton optMissTesterMissionsTransfNonVerr;
        internal RadioButton optMissTesterReconductionMissions;
        internal Label Label25;
        internal TabPage TabPage5;
        internal Panel Panel10;
        internal Label Label10;
        internal Label Label40;
        internal Button cmdDegriserMP100;
        internal Label Label45;
        internal ComboBox dbcCodeEntiteMP100;
        internal Label Label46;
        internal Button cmdAideChkRazSemCldTypeCldColl;
        internal CheckBox chkRazSemCldTypeCldColl;
        internal TabPage tabPageSepaRUM;
        internal Panel Panel6;
        internal Label Label29;
        internal Label Label31;
        internal Button cmdEffacerSepaRUM;
        internal Label Label32;
        internal ComboBox dbcCodeEntiteSepaRUM;
        internal Label Label62;
        internal CheckBox chkRazModeleMissionDevisPM;
        internal Button cmdQuitter;
        internal Label Label64;
        internal Button cmdExecuteReqSQL;
        internal TabPage tabPageRequeteSQL;
        public TextBox txtRequeteSQL;
        internal CheckBox chkRazLettreMissionDevisPMDossiers;
        internal CheckBox chkRazMillesimesMissionNonUtilises;
        internal Button cmdAideRazExercicesComptables;
        internal CheckBox chkRazBudgetsPlannings;
        internal CheckBox chkRazExercicesComptables;
        internal CheckBox chkRazLibellesCommentaires;
        internal CheckBox chkRazARTempsChgtMission;
        internal CheckBox chkRazLibellesMissionNonUtilises;
        internal CheckBox chkRazGroupesFacturation;
        internal CheckBox chkRazMissions;
        internal Label Label34;
        internal ComboBox dbcGroupeFacturationMiss01;
        internal ComboBox dbcMillesimeMiss01;
        internal ComboBox dbcCodeLibelleMissionMiss01;
        internal ComboBox dbcDossierClientMiss01;
        internal Label Label26;
        internal ComboBox dbcCodeEntiteMiss01;
        internal Label Label27;
        internal TabPage TabPage4;
        internal Label Label43;
        internal Label Label36;
        internal Label Label39;
        internal Label Label37;
        internal Label Label38;
        internal Panel Panel9;
        internal ComboBox dbcCodeGroupeEffacer;
        internal Label Label35;
        internal ComboBox dbcCodeEntiteEffacer;
        internal CheckBox chkRazLettreMissionSimplifiee;
        internal Button cmdEffacerRaz;
        internal CheckBox chkRazGestionCabinet;
        internal GroupBox GroupBox2;
        internal GroupBox grpStatProd01Facturation;
        internal RadioButton optStatProd01SansChangement;
        internal Label lblTxtProDateFacturationUlterieure;
        internal MaskedTextBox txtProDateFacturationUlterieure;
        internal RadioButton optStatProd01LigneAFacturerUlterieurement;
        internal RadioButton optStatProd01LigneFacturee;
        internal RadioButton optStatProd01LigneAFacturer;
        internal RadioButton optStatProd01LigneNonFacturable;
        internal Label Label63;
        internal Panel Panel12;
        internal Button cmdChoixProduitStatProd;
        internal TextBox txtProPrdLibelleProduit;
        internal Label Label58;
        internal TextBox txtProPrdCodeProduit;
        internal Label Label59;
        internal TextBox txtProPrdLibelleTypeProduit;
        internal Label Label60;
        internal TextBox txtProPrdCodeTypeProduit;
        internal Label Label61;
        internal Button cmdLancerModifStatutProduction;
        internal ComboBox dbcProCafChoixCategorie;
        internal Label Label57;
        internal Label Label47;
        internal Label Label28;
        internal Label Label30;
        internal ComboBox dbcCodeCollaboSelProd;
        internal Label Label48;
        internal MaskedTextBox txtDateFinSelProd;
        internal Label Label49;
        internal MaskedTextBox txtDateDebutSelProd;
        internal TabPage TabPage3;
        internal Panel Panel5;
        internal TabControl TabStripControl;
        internal TabPage TabPage1;
        internal Panel Panel1;
        internal Button cmdLancerLienProLfa;
        internal GroupBox grpLancerProd;
        internal RadioButton optCorrigerLignesProductionRefacturables3Prod;
        internal RadioButton optCorrigerLignesProductionRefacturables2Prod;
        internal RadioButton optCorrigerLignesProdNonRefacturables1Prod;
        internal RadioButton optAfficherLignesProductionProd;
        internal RadioButton optAfficherLignesFacturesProd;
        internal MaskedTextBox txtDateFinProd;
        internal Label Label6;
        internal Label Label5;
        internal Label Label4;
        internal Label Label3;
        internal Label Label2;
        internal MaskedTextBox txtDateDebutProd;
        internal Label Label13;
        internal Label Label1;
        internal TabPage TabPage6;
        internal Panel Panel11;
        internal GroupBox grpStatProd02Valorisation;
        internal RadioButton optStatProd02SansChangement;
        internal RadioButton optStatProd02LigneValorisable;
        internal RadioButton optStatProd02LigneNonValorisable;
        internal Label Label50;
        internal Label Label51;
        internal Label Label52;
        internal Label Label53;
        internal ComboBox dbcGroupeFacturationSelProd;
        internal ComboBox dbcMillesimeSelProd;
        internal ComboBox dbcCodeLibelleMissionSelProd;
        internal ComboBox dbcDossierClientSelProd;
        internal Label Label54;
        internal ComboBox dbcCodeEntiteSelProd;
        internal Label Label55;
        internal Label Label56;
        internal Label Label44;
        internal TabPage TabPage2;
        internal Panel Panel2;
        internal Panel Panel4;
        internal Button cmdAideComparerToutesReglesFact;
        internal Button cmdTesterGenerFact;
        internal Label Label17;
        internal CheckBox chkComparerToutesReglesFact;
        internal Label Label12;
        internal MaskedTextBox txtDateFinPeriodeFact;
        internal Label Label11;
        internal MaskedTextBox txtDateDebutPeriodeFact;
        internal Panel Panel3;
        internal MaskedTextBox txtDateDebutMissionFact;
        internal Label Label42;
        internal Button cmdEditerMissionsFact;
        internal GroupBox grpStatutMission3Fact;
        internal RadioButton optStatutMissClotureeOuPas3Fact;
        internal RadioButton optStatutMissNonCloturee2Fact;
        internal RadioButton optStatutMissCloturee1Fact;
        internal GroupBox grpStatutMission2Fact;
        internal RadioButton optStatutMissTransfereeOuPas3Fact;
        internal RadioButton optStatutMissNonTransferee2Fact;
        internal RadioButton optStatutMissTransferee1Fact;
        internal GroupBox grpStatutMission1Fact;
        internal RadioButton optStatutMissVerrouilleeOuPas3Fact;
        internal RadioButton optStatutMissNonVerrouillee2Fact;
        internal RadioButton optStatutMissVerrouillee1Fact;
        internal MaskedTextBox txtDateFinMissionFact;
        internal Label Label9;
        internal Label Label16;
        internal Label Label15;
        internal Label Label14;
        internal Label Label18;
        internal ComboBox dbcGroupeFacturationFact;
        internal ComboBox dbcMillesimeFact;
        internal ComboBox dbcCodeLibelleMissionFact;
        internal ComboBox dbcDossierClientFact;
        internal Label Label19;
        internal ComboBox dbcCodeEntiteFact;
        internal Label Label20;
        internal Label Label7;
        internal Label Label8;
        internal Label lblTesterGenerationFactures;
        private TabPage tabPageClotureDefinitive;
        internal Panel panel7;
        internal Label label65;
        internal Label label66;
        internal Button cmdCloturerGroupesFacturation;
        internal Label label68;
        internal Label label69;
        internal Label label67;
        internal Panel panel8;
        internal MaskedTextBox TxtDateMaximumCloture;
        internal Label LblTxtDateMaximumCloture;
        internal Label label70;
        internal Label label72;
        internal Label label73;
        internal Button cmdClotureDefinitiveFacturation;
        internal Label label74;
        internal Label label71;
        internal Label label75;
        #endregion



        #region "Objet"

        /// <summary>
        /// Assigns the shared pair first, then builds the helpers and combo objects, then creates
        /// the controls, sets the icon and caption, and finally wires every handler. Handler wiring
        /// must stay after InitializeComponent because the controls are null before it, and
        /// subscribing to them earlier would throw a NullReferenceException.
        /// </summary>
        public FrmMaintenanceSQL02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {

         
        // These properties must be set before AppliFiltrePrcp01 is created below, because that
        // line reads ArgumentsDAO through the property rather than the parameter.
        ArgumentsDAO = myArgumentsDAO;
        ClassesDAO = myClassesDAO;

        // Receives the constructor parameters directly, so it does not depend on the properties
        // above.
        RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

        // Depends on ArgumentsDAO having been assigned on the line above.
        AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

        // Uses the Others namespace qualifier; the property of the same name holds the instance.
        Production01 = new Others.Production01(ArgumentsDAO, ClassesDAO);

            // Twenty combo helpers in all, each built with the same ArgumentsDAO and ClassesDAO;
            // none is bound to a control here.
            clsForDataComboEntiteProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpFactProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDossierProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMissionProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMillesimeProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCollaboProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCategorieProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboEntiteFact = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpFact = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosFact = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCodeLibMisFact = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMilFact = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboEntiteMiss01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpMiss01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosMiss01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboCodeLibMisMiss01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMilMiss01 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboEntiteEffacer = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboGrpEffacer = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboEntiteMP100 = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            clsForDataComboEntiteSepaRUM = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);


            //This call is required by the Windows Form Designer.
            InitializeComponent();


            //Ajoute n'importe quel code d'initialisation après l'appel a InitializeComponent
            
            Icon = EnumResources.copieTableSqlSvr;
            // Runs after InitializeComponent so the server name is appended to the designer
            // caption instead of being replaced by it.
            this.Text = this.Text + ClassesDAO.Library.szGetNomServeurWithTiret();

            // Events are subscribed here and not in the designer file, so this list is where to
            // look when tracing which handler a control triggers. Each subscription happens once
            // per form instance.
            this.FormClosed += FrmMaintenanceSQL02_FormClosed;
            this.Load += FrmMaintenanceSQL02_Load;
            cmdQuitter.Click += cmdQuitter_Click;
            cmdLancerLienProLfa.Click += cmdLancerLienProLfa_Click;
            dbcCodeEntiteEffacer.SelectedValueChanged += dbcCodeEntiteEffacer_SelectedValueChanged;
            cmdEditerMissionsFact.Click += cmdEditerMissionsFact_Click;
            cmdTesterGenerFact.Click += cmdTesterGenerFact_Click;
            cmdEffacerRaz.Click += cmdEffacerRaz_Click;
            cmdDegriserMP100.Click += cmdDegriserMP100_Click;
            cmdEffacerSepaRUM.Click += cmdEffacerSepaRUM_Click;
            // The button and the handler names differ (Cloturer versus ForcerCloture), which
            // matters when searching for this button's handler.
            cmdCloturerGroupesFacturation.Click += cmdForcerClotureGroupesFacturation_Click;
            cmdClotureDefinitiveFacturation.Click += cmdClotureDefinitiveFacturation_Click;
            cmdChoixProduitStatProd.Click += cmdChoixProduitStatProd_Click;
            // Five CheckedChanged handlers, one per option in the billing status group.
            optStatProd01LigneAFacturer.CheckedChanged += optStatProd01LigneAFacturer_CheckedChanged;
            optStatProd01LigneAFacturerUlterieurement.CheckedChanged += optStatProd01LigneAFacturerUlterieurement_CheckedChanged;
            optStatProd01LigneFacturee.CheckedChanged += optStatProd01LigneFacturee_CheckedChanged;
            optStatProd01LigneNonFacturable.CheckedChanged += optStatProd01LigneNonFacturable_CheckedChanged;
            optStatProd01SansChangement.CheckedChanged += optStatProd01SansChangement_CheckedChanged;

            cmdLancerModifStatutProduction.Click += cmdLancerModifStatutProduction_Click;

            // Help buttons for the mission options are wired one by one, each to its own handler.
            cmdAideMissSupprimerMissions.Click += cmdAideMissSupprimerMissions_Click;

            cmdAideTesterDatesBudget.Click += cmdAideTesterDatesBudget_Click;
            cmdAideCorrigerDatesBudget.Click += cmdAideCorrigerDatesBudget_Click;

            cmdAideTesterDatesMission.Click += cmdAideTesterDatesMission_Click;
            cmdAideCorrigerDatesMission.Click += cmdAideCorrigerDatesMission_Click;

            cmdAideTesterMissTransfMiss01.Click += cmdAideTesterMissTransfMiss01_Click;
            cmdAideTesterRecondMiss01.Click += cmdAideTesterRecondMiss01_Click;
            cmdAideTesterReglesDoubleMiss01.Click += cmdAideTesterReglesDoubleMiss01_Click;
            cmdAideSupprimerReglesDoubleMiss01.Click += cmdAideSupprimerReglesDoubleMiss01_Click;

            cmdAideMissEditerMissionsEtat.Click += cmdAideMissEditerMissionsEtat_Click;
            cmdAideMissEditerMissionsGrille.Click += cmdAideMissEditerMissionsGrille_Click;

            cmdAideComparerToutesReglesFact.Click += cmdAideComparerToutesReglesFact_Click;

            cmdAideRazExercicesComptables.Click += cmdAideRazExercicesComptables_Click;

            cmdAideChkRazSemCldTypeCldColl.Click += cmdAideChkRazSemCldTypeCldColl_Click;

            // cmdMissLancer is the launch button for the mission tab options listed in the
            // designer fields.
            cmdMissLancer.Click += cmdMissLancer_Click;

            // Runs the query typed into txtRequeteSQL on the SQL tab.
            cmdExecuteReqSQL.Click += cmdExecuteReqSQL_Click;

        }

        #endregion


        #region Quitter

        /// <summary>
        /// Close raises FormClosed, which runs FrmMaintenanceSQL02_FormClosed as subscribed in the
        /// constructor.
        /// </summary>
        private void cmdQuitter_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion



        #region Lien Production Facturation

        /// <summary>
        /// Builds two request structures, one for grid display and one for correction. It then acts
        /// on whichever radio options are checked: the two display options each show a grid, and
        /// the three correction options set a group number that leads to a Tgi31 run followed by
        /// the journal dialog.
        /// </summary>
        private void cmdLancerLienProLfa_Click(object sender, EventArgs e)
        {

            // Permet de lancer la validation des liens entre les lignes de production et les lignes de facturation


            ConstantsTypes.StruProdFac01 uStruProdFac01 = new ConstantsTypes.StruProdFac01(ArgumentsDAO, ClassesDAO);

            // Set only by the three correction options, so the display options never reach the
            // Tgi31 run and journal dialog at the end.
            bool bLancer;
            // The grid request only receives Initialize and the application code with strArg; the
            // dates entered on the form go into uStruProdFac01, not into this structure.
            ConstantsTypes.StruQryForDtg uStruQryForDtg = new ConstantsTypes.StruQryForDtg(ArgumentsDAO, ClassesDAO);
            bLancer = false;

            // Initialize is called before any field is set, so values from the call below are not
            // wiped afterwards.
            uStruQryForDtg.Initialize();
            uStruQryForDtg.SetCodeAppliEleFactAndStruArg(ArgumentsDAO.strArg);

            // Same order for the correction structure: reset first, then copy strArg from the
            // shared arguments.
            uStruProdFac01.Initialize();
            uStruProdFac01.strArg = ArgumentsDAO.strArg;

            // The filter is reset before the dates are written, because resetting afterwards would
            // erase the dates written on the next two lines.
            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref uStruProdFac01.strFiltrePrcp01);
            // The start date text is first passed through vszRenvoieVariantChaine with true, then
            // converted to a date by vRenvoieDateWithJJMMAAAA; the end date below follows the same
            // two steps.
            uStruProdFac01.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutProd.Text, true));
            uStruProdFac01.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinProd.Text, true));

            // These checks are separate ifs rather than else-if, so if two of these options were
            // ever checked together, each matching block would run in turn.
            if (optAfficherLignesFacturesProd.Checked)
            {
                // Tgi34 fills uStruQryForDtg by reference with the query for billing lines whose
                // identifier differs from the production lines.
                ClassesDAO.Tgi34.RenvQryLigFactAvecIdentDiffLigProd(ref uStruQryForDtg);

                // All four fields of the shared grid request (title from the option text, dataset
                // name, SQL text from szRenvQrySelect and the structure itself) are set before the
                // display call below.
                ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optAfficherLignesFacturesProd.Text;
                ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "LignesFactures";
                ArgumentsDAO.StruFrmQueryDtg01.szQrySql = uStruQryForDtg.szRenvQrySelect();
                ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = uStruQryForDtg;

                ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
            }

            // Mirror of the block above, with the query reversed: production lines whose
            // identifier differs from the billing lines, shown under the dataset name
            // "Production".
            if (optAfficherLignesProductionProd.Checked)
            {
                ClassesDAO.Tgi34.RenvQryLigProdAvecIdentDiffLigFac(ref uStruQryForDtg);

                ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre = optAfficherLignesProductionProd.Text;
                ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet = "Production";
                ArgumentsDAO.StruFrmQueryDtg01.szQrySql = uStruQryForDtg.szRenvQrySelect();
                ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg = uStruQryForDtg;

                ClassesDAO.Tgi34.AfficherQueryInFrmQueryDtg01(true);
            }

            // The three correction options map to viGrpLancerFrm values 1, 2 and 3. For example,
            // checking the second option stores 2 and sets bLancer to true.
            if (optCorrigerLignesProdNonRefacturables1Prod.Checked)
            {
                uStruProdFac01.strFiltrePrcp01.strWhSof.viGrpLancerFrm = 1;
                bLancer = true;
            }

            if (optCorrigerLignesProductionRefacturables2Prod.Checked)
            {
                uStruProdFac01.strFiltrePrcp01.strWhSof.viGrpLancerFrm = 2;
                bLancer = true;
            }

            if (optCorrigerLignesProductionRefacturables3Prod.Checked)
            {
                uStruProdFac01.strFiltrePrcp01.strWhSof.viGrpLancerFrm = 3;
                bLancer = true;
            }

            // Only reached with a correction group chosen. If none of the five options is checked,
            // the handler ends without doing anything.
            if (bLancer)
            {
                // Runs the correction with the filter holding the dates and the group number; the
                // structure is passed by reference, so Tgi31 can update it.
                ClassesDAO.Tgi31.LancerLigProdAvecIdentDiffLigFacWithStruProdFac01(ref uStruProdFac01);

                // The main window is hidden before the journal dialog opens. ShowDialog blocks
                // this handler until the journal is closed.
                ArgumentsDAO.CacherFenFrmMain01();
                var fRptTempJournal01 = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
                fRptTempJournal01.ShowDialog();
            }
        }


        #endregion

    }
}
