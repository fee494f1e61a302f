/*
 * Opens a dialog that applies a chosen model to a mission's budgets. On Load, the form builds a
 * StruRecondPriberel record from the caller's arguments and keeps its main filter. It then asks
 * ModelesBudgets01 to check the mission, fills the model combo from a database query and shows the
 * budget start and end dates. Each later event, whether a combo change or validation, builds a new
 * record from the current control values through TransfDatasToStruRecondPriberel and passes it to
 * ModelesBudgets01. Only the cached filter and the public g fields persist between events, and
 * gbValiderResFrm tells the caller whether the model was applied.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmAppliquerModeleOnMission01 : Form
    {
        /// <summary>
        /// The helper objects are created before InitializeComponent, but handlers are attached
        /// after it, because the controls only exist once InitializeComponent has run.
        /// </summary>
        public FrmAppliquerModeleOnMission01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsForDataComboModeleMission = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            Load += FrmAppliquerModeleOnMission01_Load;
            // This handler can also fire during Load when LoadDbComboModeleFrm sets SelectedValue;
            // at that point the date boxes are still empty, because Load fills them only after the
            // combo.
            dbcModeleMission.SelectedValueChanged += dbcModeleMission_SelectedValueChanged;
            dbcModeleMission.KeyDown += dbcModeleMission_KeyDown;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            txtDureeModele.KeyDown += txtDureeModele_KeyDown;
            chkAvecAttributsDuBudget.KeyDown += chkAvecAttributsDuBudget_KeyDown;
            chkAvecListeActivitesBudget.KeyDown += chkAvecListeActivitesBudget_KeyDown;
            txtDateDebutBudget.KeyDown += txtDateDebutBudget_KeyDown;
            txtDateFinBudget.KeyDown += txtDateFinBudget_KeyDown;
        }

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Set once in Load and copied into every record built afterwards; before Load it holds the
        /// struct's default value.
        /// </summary>
        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;

        private ClsForDataCombo clsForDataComboModeleMission;

        /// <summary>
        /// Read by the caller after the form closes; it becomes true only when
        /// bAppliquerModeleOnMission succeeds, and Load and AbortAndCloseForm reset it to false.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// Load first sends the caller's value through TransfDatasToStruRecondPriberel, then
        /// replaces it with the value the model checks left in the record.
        /// </summary>
        public bool gbSaisieModifDateDebFinBudgetOnMis;

        /// <summary>
        /// Filled by the caller before showing the form and copied unchanged into every record; the
        /// nullable types let the caller leave them unset.
        /// </summary>
        public int? gvlNoEnregMisForBudgetsTempsMissionsDossier;
        public int? gvlYearForBudgetsTempsMissionsDossier;
        public string gszCodeDossierForBudgetsTempsMissionsDossier;

        /// <summary>
        /// Whatever the ref argument held is discarded and a new, initialised record is built, so
        /// values set on it beforehand are lost except the filter, which comes from
        /// gStrFiltrePrcp01.
        /// </summary>
        private void TransfDatasToStruRecondPriberel(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            strRecondPriberelArg = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier = gvlNoEnregMisForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier = gvlYearForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier = gszCodeDossierForBudgetsTempsMissionsDossier;

            strRecondPriberelArg.strEnregMisInMod.szCodeModeleForAppliquerModeleOnMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcModeleMission);
            strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesBudget = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecListeActivitesBudget, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecAttributsBudget = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecAttributsDuBudget, false));
            // The TextBox control itself is stored, not its text, so code receiving the record can
            // read or change what the user sees.
            strRecondPriberelArg.strEnregMisInMod.txtDureeModele = txtDureeModele;
            strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis = gbSaisieModifDateDebFinBudgetOnMis;
            // The masked text is passed through as typed, including the mask's slash separators,
            // and converted to a date value by the library.
            strRecondPriberelArg.strEnregMisInMod.vDateDebutBudget = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutBudget.Text, true));
            strRecondPriberelArg.strEnregMisInMod.vDateFinBudget = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinBudget.Text, true));
        }

        /// <summary>
        /// The query that fills the combo depends on the budget management type held in the
        /// record's strEnregMisInMod; mofCodeModele serves as both shown text and value.
        /// </summary>
        private void LoadDbComboModeleFrm(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            SqlConnection no_MkBase_SQL = null;

            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref no_MkBase_SQL, 3);
            clsForDataComboModeleMission.LoadDatas(no_MkBase_SQL, RenvQrySelectCtrl01.szQryCtrlModPlanFact(strRecondPriberelArg.strEnregMisInMod.szTypeGestionBudgetMissionForAppliquer),
                "ModPlanFact");
            clsForDataComboModeleMission.ConnectDbComboToDatas(dbcModeleMission, "mofCodeModele", "mofCodeModele", null);
            // Preselects the entry whose model code equals the mission's label field held in the
            // record.
            dbcModeleMission.SelectedValue = strRecondPriberelArg.strMic.vszMicLibelleMission;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(no_MkBase_SQL);
        }

        /// <summary>
        /// Applies no model; it only lets ModelesBudgets01 react to the newly selected code using a
        /// record built from every control.
        /// </summary>
        private void dbcModeleMission_SelectedValueChanged(object eventSender, EventArgs eventArgs)
        {
            BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruRecondPriberel(ref strRecondPriberel);
            ClassesDAO.ModelesBudgets01.AfterModifyChoixModeleForAppliquerModeleOnMission(ref strRecondPriberel);
        }

        private void FrmAppliquerModeleOnMission01_Load(object eventSender, EventArgs eventArgs)
        {
            BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            gbValiderResFrm = false;
            strRecondPriberel.Initialize();
            strRecondPriberel.strArg = ArgumentsDAO.strArg;
            strRecondPriberel.RensStruFiltrePrcp01(strRecondPriberel.strArg);
            // This must be cached before TransfDatasToStruRecondPriberel runs, because that method
            // rebuilds the struct and takes the filter from this field.
            gStrFiltrePrcp01 = strRecondPriberel.strFiltrePrcp01;
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);
            // Close does not end this method, so the combo, title and dates below are still filled
            // even when the check fails.
            if (!ClassesDAO.ModelesBudgets01.bTesterMissionBeforeEnregMissionCommeModele(ref strRecondPriberel)) Close();

            LoadDbComboModeleFrm(ref strRecondPriberel);
            
            // Read after the checks and the combo load, so it reflects what those calls left in
            // the record.
            gbSaisieModifDateDebFinBudgetOnMis = strRecondPriberel.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis;

            Text = strRecondPriberel.strEnregMisInMod.szTitreForAppliquerModeleOnMissionForForm;
            // Both dates come from strMia in the record after the checks, replacing anything typed
            // before Load.
            txtDateDebutBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberel.strMia.vMiaDateDebutBudget);
            txtDateFinBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberel.strMia.vMiaDateFinBudget);
        }

        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }

        /// <summary>
        /// On failure the form stays open with the user's input intact and gbValiderResFrm keeps
        /// its previous value.
        /// </summary>
        private void OnValidateFrm()
        {
            BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruRecondPriberel(ref strRecondPriberel);
            if (ClassesDAO.ModelesBudgets01.bAppliquerModeleOnMission(ref strRecondPriberel))
            {
                gbValiderResFrm = true;
                Close();
            }
        }

        private void cmdAnnuler_Click(object eventSender, EventArgs eventArgs)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object eventSender, EventArgs eventArgs)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Shared by every input control and the Valider button: Enter validates, Escape cancels,
        /// and all other keys are ignored.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                OnValidateFrm();
            if (e.KeyCode == Keys.Escape)
                AbortAndCloseForm();
        }

        private void cmdAnnuler_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            // Unlike the other controls, this one skips KeyDownOnListAndValider, so Enter here
            // never validates; any key the library test accepts closes the form as a cancel.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(eventArgs)) AbortAndCloseForm();
        }

        private void cmdValider_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            KeyDownOnListAndValider(eventArgs);
        }

        private void dbcModeleMission_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            KeyDownOnListAndValider(eventArgs);
        }

        private void txtDureeModele_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            KeyDownOnListAndValider(eventArgs);
        }

        private void chkAvecAttributsDuBudget_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            KeyDownOnListAndValider(eventArgs);
        }

        private void chkAvecListeActivitesBudget_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            KeyDownOnListAndValider(eventArgs);
        }

        private void txtDateDebutBudget_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            KeyDownOnListAndValider(eventArgs);
        }

        private void txtDateFinBudget_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            KeyDownOnListAndValider(eventArgs);
        }
    }
}
