/*
 * Lets the user pick a saved model from a combo filled from the database, choose which of its
 * parts to carry onto a mission, and set the budget start and end dates. Load builds a
 * StruRecondPriberel from the arguments, keeps its filter in gStrFiltrePrcp01, reads two GI03
 * parameters, runs the mission test, and then fills the combo, the title and the date boxes.
 * TransfDatasToStruRecondPriberel is the one place where the screen becomes a fresh struct. The
 * combo change handler passes that struct to AfterModifyChoixModeleForAppliquerModeleOnMission,
 * and validation passes it to bAppliquerModeleOnMission.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Dialog that applies a saved model to a mission. The caller sets the public fields before
    /// showing it and reads gbValiderResFrm after it closes.
    /// </summary>
    public class FrmAppliquerModeleOnMission04 : Form
    {
        /// <summary>
        /// Filter captured once in Load. TransfDatasToStruRecondPriberel copies it into each struct
        /// it rebuilds.
        /// </summary>
        private StruFiltrePrcp01 gStrFiltrePrcp01;
        private ArgumentsDAO ArgumentsDAO { get; }
        private ClassesDAO ClassesDAO { get; }
        /// <summary>
        /// Builds the model query text. It is created in the constructor from the same arguments
        /// and classes as the form.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; }
        /// <summary>
        /// Holds the model rows loaded in LoadDbComboModeleFrm and binds them to dbcModeleMission.
        /// </summary>
        private ClsForDataCombo clsForDataComboModeleMission;
        /// <summary>
        /// Load and Cancel set this to false. Only a successful bAppliquerModeleOnMission sets it
        /// to true.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// Filled from the mission test during Load and sent with each apply.
        /// </summary>
        public bool gbSaisieModifDateDebFinBudgetOnMis;
        /// <summary>
        /// Set by the caller. Load reads it once.
        /// </summary>
        public bool gbTraitementFromLettMissFrm;

        // PARAMETRES POUR FONCTIONS BUDGETS DOSSIERS
        public int? gvlNoEnregMisForBudgetsTempsMissionsDossier;
        /// <summary>
        /// The three budget parameters are never changed here. Every rebuilt struct gets them as
        /// the caller set them, null included.
        /// </summary>
        public int? gvlYearForBudgetsTempsMissionsDossier;
        public string gszCodeDossierForBudgetsTempsMissionsDossier;

        // PARAMETRES JALTERIO ACTIVES OU NON
        private bool gbFactActPrevActivationFrm;
        private bool gbReglesACRABULIActivationFrm;

        private IContainer components;
        internal CheckBox chkAvecReferentielActivitesPrevuesFacturation;
        internal CheckBox chkAvecListeActivitesPrevuesFacturation;
        internal CheckBox chkAvecListeActivitesBudget;
        internal CheckBox chkAvecAttributsDuBudget;
        internal CheckBox chkAvecPlanFacturation;
        internal CheckBox chkAvecAttributsFacturation;
        internal Label lblDateFinBudget;
        internal MaskedTextBox txtDateFinBudget;
        internal Label lblDateDebutBudget;
        internal MaskedTextBox txtDateDebutBudget;
        public TextBox txtDureeModele;
        internal CheckBox chkAvecListeActivitesPrevues;
        internal ComboBox dbcModeleMission;
        public Label lblTxtDureeModele;
        public Label lblModeleMission;
        internal Label Label20;
        internal Button cmdAnnuler;
        internal Button cmdValider;
        internal Panel Panel3;

        /// <summary>
        /// The events are wired here rather than in InitializeComponent, so this wiring must follow
        /// that call.
        /// </summary>
        public FrmAppliquerModeleOnMission04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Both helpers are built before InitializeComponent, so they exist before any event
            // can fire.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsForDataComboModeleMission = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            Load += FrmAppliquerModeleOnMission04_Load;
            // Wired before Load runs. Filling and preselecting the combo in Load therefore reaches
            // this handler.
            dbcModeleMission.SelectedValueChanged += dbcModeleMission_SelectedValueChanged;
            dbcModeleMission.KeyDown += dbcModeleMission_KeyDown;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            txtDureeModele.KeyDown += txtDureeModele_KeyDown;
            chkAvecAttributsDuBudget.KeyDown += chkAvecAttributsDuBudget_KeyDown;
            chkAvecAttributsFacturation.KeyDown += chkAvecAttributsFacturation_KeyDown;
            chkAvecListeActivitesBudget.KeyDown += chkAvecListeActivitesBudget_KeyDown;
            chkAvecListeActivitesPrevues.KeyDown += chkAvecListeActivitesPrevues_KeyDown;
            chkAvecListeActivitesPrevuesFacturation.KeyDown += chkAvecListeActivitesPrevuesFacturation_KeyDown;
            chkAvecPlanFacturation.KeyDown += chkAvecPlanFacturation_KeyDown;
            chkAvecReferentielActivitesPrevuesFacturation.KeyDown += chkAvecReferentielActivitesPrevuesFacturation_KeyDown;
            txtDateDebutBudget.KeyDown += txtDateDebutBudget_KeyDown;
            txtDateFinBudget.KeyDown += txtDateFinBudget_KeyDown;
        }

        /// <summary>
        /// Replaces whatever the caller passed with a new, initialised struct, so values the caller
        /// set on it beforehand are lost. Only the form fields and the current control state carry
        /// over. Every call rebuilds the struct from the screen as it is at that moment.
        /// </summary>
        private void TransfDatasToStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {
            strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            // Initialize runs before any field is copied in, so the values set below are not
            // reset.
            strRecondPriberelArg.Initialize();
            
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            // Runs only after strArg and the filter have been copied into the new struct.
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();
            strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier = gvlNoEnregMisForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier = gvlYearForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier = gszCodeDossierForBudgetsTempsMissionsDossier;


            // Reads the combo's current value. The first call in Load comes before the combo is
            // filled, so it reads an empty list.
            strRecondPriberelArg.strEnregMisInMod.szCodeModeleForAppliquerModeleOnMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcModeleMission);
            // Each box is read with false as its default. A box never unchecked by the user stays
            // true, because the designer checks them all.
            strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesPrevuesLettMiss =
                ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecListeActivitesPrevues, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecAttributsFacturation = ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecAttributsFacturation, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecListeReglesMission = ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecPlanFacturation, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecAttributsBudget = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(
                ref chkAvecAttributsDuBudget, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesBudget = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(
                ref chkAvecListeActivitesBudget, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecActivitesPrevuesFacturation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecListeActivitesPrevuesFacturation, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecReferentielActPrevFact = ClassesDAO.Library.bNullBoolean(
                ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecReferentielActivitesPrevuesFacturation, false));
            // Passes the TextBox control itself, not its text.
            strRecondPriberelArg.strEnregMisInMod.txtDureeModele = txtDureeModele;
            // Takes the flag from the form field, not from the screen. Before Load stores the
            // mission test result, it holds the field's default.
            strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis = gbSaisieModifDateDebFinBudgetOnMis;
            // The masked text is parsed as day, month, year. For example, 01/04/2024 gives the
            // first of April.
            strRecondPriberelArg.strEnregMisInMod.vDateDebutBudget = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutBudget.Text, true));
            strRecondPriberelArg.strEnregMisInMod.vDateFinBudget = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtDateFinBudget.Text, true));
        }

        /// <summary>
        /// Uses type and label values from the struct that the mission test was given by ref.
        /// </summary>
        private void LoadDbComboModeleFrm(ref StruRecondPriberel strRecondPriberelArg)
        {
            // A connection opened and closed for this load only.
            SqlConnection gcnLocaleSqlAppli = null;
            // The connection is passed by ref, so it is created inside the call. The value 3 is
            // passed as is.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref gcnLocaleSqlAppli, 3);
            // The query is chosen by the mission's budget management type, and the loaded rows are
            // named ModPlanFact.
            clsForDataComboModeleMission.LoadDatas(gcnLocaleSqlAppli,
                RenvQrySelectCtrl01.szQryCtrlModPlanFact(strRecondPriberelArg.strEnregMisInMod
                    .szTypeGestionBudgetMissionForAppliquer), "ModPlanFact");
            clsForDataComboModeleMission.ConnectDbComboToDatas(
                dbcModeleMission,
                "mofCodeModele",
                "mofCodeModele",
                null);

            // The combo's value and display member are both mofCodeModele, so this preselects the
            // model whose code equals the mission label.
            dbcModeleMission.SelectedValue = strRecondPriberelArg.strMic.vszMicLibelleMission;
            // Setting SelectedValue can raise SelectedValueChanged while this connection is still
            // open. The connection is closed only after that.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(gcnLocaleSqlAppli);
        }

        /// <summary>
        /// Also fires while the combo is loaded and preselected during Load. gStrFiltrePrcp01 must
        /// already be set by then.
        /// </summary>
        private void dbcModeleMission_SelectedValueChanged(object sender, EventArgs e)
        {
            // This struct is replaced at once inside TransfDatasToStruRecondPriberel. Only the
            // rebuilt one reaches the library.
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruRecondPriberel(ref strRecondPriberel);
            // The struct is local, so anything the call writes back into it is dropped when the
            // handler returns.
            ClassesDAO.ModelesBudgets01.AfterModifyChoixModeleForAppliquerModeleOnMission(ref strRecondPriberel);
        }

        private void FrmAppliquerModeleOnMission04_Load(object sender, EventArgs e)
        {
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            // Reset first, so a form closed during Load reports no apply.
            gbValiderResFrm = false;
            strRecondPriberel.Initialize();
            strRecondPriberel.strArg = ArgumentsDAO.strArg;
            // Derives the filter, including the rights flags tested at the end of Load, from the
            // arguments.
            strRecondPriberel.RensStruFiltrePrcp01(strRecondPriberel.strArg);
            // Must run before TransfDatasToStruRecondPriberel. That call rebuilds the struct, and the
            // filter survives only through this field.
            gStrFiltrePrcp01 = strRecondPriberel.strFiltrePrcp01;
            // Fills the struct before the mission test, so the test sees the filter, the chosen
            // model and the box states.
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            // PARAMETRES DE GI03
            gbFactActPrevActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(
                EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes);
            // Read here and kept in its field.
            gbReglesACRABULIActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(
                EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, EnumCloseDatabase.Yes);


            // Close does not end this handler, so the steps below still run after a failed test.
            if (!ClassesDAO.ModelesBudgets01.bTesterMissionBeforeEnregMissionCommeModele(ref strRecondPriberel))
            {
                Close();
            }

            // The struct passed here still holds whatever the mission test wrote into it.
            LoadDbComboModeleFrm(ref strRecondPriberel);
            // Keeps the flag returned by the mission test. TransfDatasToStruRecondPriberel copies it
            // back into every later struct.
            gbSaisieModifDateDebFinBudgetOnMis = strRecondPriberel.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis;
            // The title comes from the struct rather than from the designer text.
            Text = strRecondPriberel.strEnregMisInMod.szTitreForAppliquerModeleOnMissionForForm;
            // The dates must fill the "00/00/0000" mask as day, month and four-digit year.
            // TransfDatasToStruRecondPriberel reads them back in that order.
            txtDateDebutBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberel.strMia.vMiaDateDebutBudget);
            txtDateFinBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberel.strMia.vMiaDateFinBudget);
            // Load reads this flag, so the caller must set it before showing the form. When it is
            // set, the planned activities box starts unchecked.
            if (gbTraitementFromLettMissFrm)
            {
                chkAvecListeActivitesPrevues.Checked = false;
            }

            // Replaces the designer wording "du modèle" with "de la mission" for this box only.
            chkAvecListeActivitesPrevuesFacturation.Text = "Avec la liste des activités prévues - facturation de la mission";
            // Sets the same wording the designer gives this box.
            chkAvecReferentielActivitesPrevuesFacturation.Text =
                "Avec les attributs du référentiel des activités prévues - facturation du modèle";
            // Both boxes are hidden when the user lacks the expert generation right or the GI03
            // parameter is off. A hidden box is still read in TransfDatasToStruRecondPriberel and
            // stays checked, so it still sends true.
            if ((!gStrFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm) || (!gbFactActPrevActivationFrm))
            {
                chkAvecListeActivitesPrevuesFacturation.Visible = false;
                chkAvecReferentielActivitesPrevuesFacturation.Visible = false;
            }
        }

        /// <summary>
        /// Used by Annuler and by Escape. It clears the result flag whatever an earlier step set.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }

        /// <summary>
        /// When the apply fails, the form stays open and gbValiderResFrm keeps its value.
        /// </summary>
        private void OnValidateFrm()
        {
            // The struct is rebuilt from the screen at the moment of validation, so later edits to
            // boxes, dates or duration are included.
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruRecondPriberel(ref strRecondPriberel);
            // The struct is passed by ref and stays local. Only the boolean result decides whether
            // the form closes.
            if (ClassesDAO.ModelesBudgets01.bAppliquerModeleOnMission(ref strRecondPriberel))
            {
                gbValiderResFrm = true;
                Close();
            }
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Shared by every input control and Valider. Return validates and Escape cancels. Other
        /// keys are ignored.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            // The two tests are independent, but a key code cannot match both, so at most one
            // action runs.
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }

            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Has its own key test, so a key pressed on Annuler never validates.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcModeleMission_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtDureeModele_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAvecAttributsDuBudget_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAvecAttributsFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAvecListeActivitesBudget_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAvecListeActivitesPrevues_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAvecListeActivitesPrevuesFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAvecPlanFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAvecReferentielActivitesPrevuesFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtDateDebutBudget_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtDateFinBudget_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Every option box is created checked. Both date boxes use the "00/00/0000" mask with
        /// DateTime as the validating type. Valider and Annuler sit outside Panel3 with their own
        /// tab order.
        /// </summary>
        private void InitializeComponent()
        {
            chkAvecReferentielActivitesPrevuesFacturation = new CheckBox();
            chkAvecListeActivitesPrevuesFacturation = new CheckBox();
            chkAvecListeActivitesBudget = new CheckBox();
            chkAvecAttributsDuBudget = new CheckBox();
            chkAvecPlanFacturation = new CheckBox();
            chkAvecAttributsFacturation = new CheckBox();
            lblDateFinBudget = new Label();
            txtDateFinBudget = new MaskedTextBox();
            lblDateDebutBudget = new Label();
            txtDateDebutBudget = new MaskedTextBox();
            txtDureeModele = new TextBox();
            chkAvecListeActivitesPrevues = new CheckBox();
            dbcModeleMission = new ComboBox();
            lblTxtDureeModele = new Label();
            lblModeleMission = new Label();
            Label20 = new Label();
            cmdAnnuler = new Button();
            cmdValider = new Button();
            Panel3 = new Panel();
            Panel3.SuspendLayout();
            SuspendLayout();
            //
            // chkAvecReferentielActivitesPrevuesFacturation
            //
            chkAvecReferentielActivitesPrevuesFacturation.AutoSize = true;
            chkAvecReferentielActivitesPrevuesFacturation.Checked = true;
            chkAvecReferentielActivitesPrevuesFacturation.CheckState = CheckState.Checked;
            chkAvecReferentielActivitesPrevuesFacturation.Location = new Point(30, 230);
            chkAvecReferentielActivitesPrevuesFacturation.Name = "chkAvecReferentielActivitesPrevuesFacturation";
            chkAvecReferentielActivitesPrevuesFacturation.Size = new Size(385, 17);
            chkAvecReferentielActivitesPrevuesFacturation.TabIndex = 11;
            chkAvecReferentielActivitesPrevuesFacturation.Text = "Avec les attributs du référentiel des activités prévues - facturation du modèle";
            chkAvecReferentielActivitesPrevuesFacturation.UseVisualStyleBackColor = true;
            //
            // chkAvecListeActivitesPrevuesFacturation
            //
            chkAvecListeActivitesPrevuesFacturation.AutoSize = true;
            chkAvecListeActivitesPrevuesFacturation.Checked = true;
            chkAvecListeActivitesPrevuesFacturation.CheckState = CheckState.Checked;
            chkAvecListeActivitesPrevuesFacturation.Location = new Point(30, 208);
            chkAvecListeActivitesPrevuesFacturation.Name = "chkAvecListeActivitesPrevuesFacturation";
            chkAvecListeActivitesPrevuesFacturation.Size = new Size(297, 17);
            chkAvecListeActivitesPrevuesFacturation.TabIndex = 10;
            chkAvecListeActivitesPrevuesFacturation.Text = "Avec la liste des activités prévues - facturation du modèle";
            chkAvecListeActivitesPrevuesFacturation.UseVisualStyleBackColor = true;
            //
            // chkAvecListeActivitesBudget
            //
            chkAvecListeActivitesBudget.AutoSize = true;
            chkAvecListeActivitesBudget.Checked = true;
            chkAvecListeActivitesBudget.CheckState = CheckState.Checked;
            chkAvecListeActivitesBudget.Location = new Point(30, 185);
            chkAvecListeActivitesBudget.Name = "chkAvecListeActivitesBudget";
            chkAvecListeActivitesBudget.Size = new Size(248, 17);
            chkAvecListeActivitesBudget.TabIndex = 9;
            chkAvecListeActivitesBudget.Text = "Avec les activités budget des temps du modèle";
            chkAvecListeActivitesBudget.UseVisualStyleBackColor = true;
            //
            // chkAvecAttributsDuBudget
            //
            chkAvecAttributsDuBudget.AutoSize = true;
            chkAvecAttributsDuBudget.Checked = true;
            chkAvecAttributsDuBudget.CheckState = CheckState.Checked;
            chkAvecAttributsDuBudget.Location = new Point(30, 163);
            chkAvecAttributsDuBudget.Name = "chkAvecAttributsDuBudget";
            chkAvecAttributsDuBudget.Size = new Size(246, 17);
            chkAvecAttributsDuBudget.TabIndex = 8;
            chkAvecAttributsDuBudget.Text = "Avec les attributs budget des temps du modèle";
            chkAvecAttributsDuBudget.UseVisualStyleBackColor = true;
            //
            // chkAvecPlanFacturation
            //
            chkAvecPlanFacturation.AutoSize = true;
            chkAvecPlanFacturation.Checked = true;
            chkAvecPlanFacturation.CheckState = CheckState.Checked;
            chkAvecPlanFacturation.Location = new Point(30, 140);
            chkAvecPlanFacturation.Name = "chkAvecPlanFacturation";
            chkAvecPlanFacturation.Size = new Size(205, 17);
            chkAvecPlanFacturation.TabIndex = 7;
            chkAvecPlanFacturation.Text = "Avec le plan de facturation du modèle";
            chkAvecPlanFacturation.UseVisualStyleBackColor = true;
            //
            // chkAvecAttributsFacturation
            //
            chkAvecAttributsFacturation.AutoSize = true;
            chkAvecAttributsFacturation.Checked = true;
            chkAvecAttributsFacturation.CheckState = CheckState.Checked;
            chkAvecAttributsFacturation.Location = new Point(30, 117);
            chkAvecAttributsFacturation.Name = "chkAvecAttributsFacturation";
            chkAvecAttributsFacturation.Size = new Size(227, 17);
            chkAvecAttributsFacturation.TabIndex = 6;
            chkAvecAttributsFacturation.Text = "Avec les attributs de facturation du modèle";
            chkAvecAttributsFacturation.UseVisualStyleBackColor = true;
            //
            // lblDateFinBudget
            //
            lblDateFinBudget.AutoSize = true;
            lblDateFinBudget.Location = new Point(61, 285);
            lblDateFinBudget.Name = "lblDateFinBudget";
            lblDateFinBudget.Size = new Size(80, 13);
            lblDateFinBudget.TabIndex = 14;
            lblDateFinBudget.Text = "Date fin budget";
            //
            // txtDateFinBudget
            //
            txtDateFinBudget.Location = new Point(209, 282);
            txtDateFinBudget.Mask = "00/00/0000";
            txtDateFinBudget.Name = "txtDateFinBudget";
            txtDateFinBudget.Size = new Size(71, 20);
            txtDateFinBudget.TabIndex = 15;
            txtDateFinBudget.ValidatingType = typeof(DateTime);
            //
            // lblDateDebutBudget
            //
            lblDateDebutBudget.AutoSize = true;
            lblDateDebutBudget.Location = new Point(61, 260);
            lblDateDebutBudget.Name = "lblDateDebutBudget";
            lblDateDebutBudget.Size = new Size(96, 13);
            lblDateDebutBudget.TabIndex = 12;
            lblDateDebutBudget.Text = "Date début budget";
            //
            // txtDateDebutBudget
            //
            txtDateDebutBudget.Location = new Point(209, 257);
            txtDateDebutBudget.Mask = "00/00/0000";
            txtDateDebutBudget.Name = "txtDateDebutBudget";
            txtDateDebutBudget.Size = new Size(71, 20);
            txtDateDebutBudget.TabIndex = 13;
            txtDateDebutBudget.ValidatingType = typeof(DateTime);
            //
            // txtDureeModele
            //
            txtDureeModele.AcceptsReturn = true;
            txtDureeModele.BackColor = SystemColors.Window;
            txtDureeModele.Cursor = Cursors.IBeam;
            txtDureeModele.ForeColor = SystemColors.WindowText;
            txtDureeModele.Location = new Point(291, 60);
            txtDureeModele.MaxLength = 0;
            txtDureeModele.Name = "txtDureeModele";
            txtDureeModele.RightToLeft = RightToLeft.No;
            txtDureeModele.Size = new Size(53, 20);
            txtDureeModele.TabIndex = 4;
            //
            // chkAvecListeActivitesPrevues
            //
            chkAvecListeActivitesPrevues.AutoSize = true;
            chkAvecListeActivitesPrevues.Checked = true;
            chkAvecListeActivitesPrevues.CheckState = CheckState.Checked;
            chkAvecListeActivitesPrevues.Location = new Point(30, 94);
            chkAvecListeActivitesPrevues.Name = "chkAvecListeActivitesPrevues";
            chkAvecListeActivitesPrevues.Size = new Size(322, 17);
            chkAvecListeActivitesPrevues.TabIndex = 5;
            chkAvecListeActivitesPrevues.Text = "Avec la liste des activités prévues du modèle (lettre de mission)";
            chkAvecListeActivitesPrevues.UseVisualStyleBackColor = true;
            //
            // dbcModeleMission
            //
            dbcModeleMission.FormattingEnabled = true;
            dbcModeleMission.Location = new Point(139, 34);
            dbcModeleMission.Name = "dbcModeleMission";
            dbcModeleMission.Size = new Size(257, 21);
            dbcModeleMission.TabIndex = 2;
            //
            // lblTxtDureeModele
            //
            lblTxtDureeModele.BackColor = SystemColors.Control;
            lblTxtDureeModele.Cursor = Cursors.Default;
            lblTxtDureeModele.ForeColor = SystemColors.ControlText;
            lblTxtDureeModele.Location = new Point(17, 63);
            lblTxtDureeModele.Name = "lblTxtDureeModele";
            lblTxtDureeModele.RightToLeft = RightToLeft.No;
            lblTxtDureeModele.Size = new Size(272, 20);
            lblTxtDureeModele.TabIndex = 3;
            lblTxtDureeModele.Text = "Durée type du modèle pour les budgets (mois)";
            //
            // lblModeleMission
            //
            lblModeleMission.BackColor = SystemColors.Control;
            lblModeleMission.Cursor = Cursors.Default;
            lblModeleMission.ForeColor = SystemColors.ControlText;
            lblModeleMission.Location = new Point(17, 37);
            lblModeleMission.Name = "lblModeleMission";
            lblModeleMission.RightToLeft = RightToLeft.No;
            lblModeleMission.Size = new Size(135, 20);
            lblModeleMission.TabIndex = 1;
            lblModeleMission.Text = "Nom modèle";
            //
            // Label20
            //
            Label20.AutoSize = true;
            Label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label20.Location = new Point(3, 9);
            Label20.Name = "Label20";
            Label20.Size = new Size(104, 13);
            Label20.TabIndex = 0;
            Label20.Text = "Import du modèle";
            //
            // cmdAnnuler
            //
            cmdAnnuler.Location = new Point(261, 334);
            cmdAnnuler.Name = "cmdAnnuler";
            cmdAnnuler.Size = new Size(115, 29);
            cmdAnnuler.TabIndex = 5;
            cmdAnnuler.Text = "&Annuler";
            cmdAnnuler.UseVisualStyleBackColor = true;
            //
            // cmdValider
            //
            cmdValider.Location = new Point(93, 334);
            cmdValider.Name = "cmdValider";
            cmdValider.Size = new Size(115, 29);
            cmdValider.TabIndex = 4;
            cmdValider.Text = "&Valider";
            cmdValider.UseVisualStyleBackColor = true;
            //
            // Panel3
            //
            Panel3.BorderStyle = BorderStyle.FixedSingle;
            Panel3.Controls.Add(chkAvecReferentielActivitesPrevuesFacturation);
            Panel3.Controls.Add(chkAvecListeActivitesPrevuesFacturation);
            Panel3.Controls.Add(chkAvecListeActivitesBudget);
            Panel3.Controls.Add(chkAvecAttributsDuBudget);
            Panel3.Controls.Add(chkAvecPlanFacturation);
            Panel3.Controls.Add(chkAvecAttributsFacturation);
            Panel3.Controls.Add(lblDateFinBudget);
            Panel3.Controls.Add(txtDateFinBudget);
            Panel3.Controls.Add(lblDateDebutBudget);
            Panel3.Controls.Add(txtDateDebutBudget);
            Panel3.Controls.Add(txtDureeModele);
            Panel3.Controls.Add(chkAvecListeActivitesPrevues);
            Panel3.Controls.Add(dbcModeleMission);
            Panel3.Controls.Add(lblTxtDureeModele);
            Panel3.Controls.Add(lblModeleMission);
            Panel3.Controls.Add(Label20);
            Panel3.Location = new Point(12, 11);
            Panel3.Name = "Panel3";
            Panel3.Size = new Size(465, 311);
            Panel3.TabIndex = 3;
            //
            // FrmAppliquerModeleOnMission04
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(489, 375);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            Controls.Add(Panel3);
            Name = "FrmAppliquerModeleOnMission04";
            Text = "FrmAppliquerModeleOnMission04";
            Panel3.ResumeLayout(false);
            Panel3.PerformLayout();
            ResumeLayout(false);
        }
    }
}
