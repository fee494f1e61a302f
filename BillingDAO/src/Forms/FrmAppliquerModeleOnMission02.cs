/*
 * Lets the user pick a mission model in a combo box, choose which billing parts of it to take over
 * through four check boxes and a duration box, then hands these choices to ModelesBudgets01 to
 * apply the model to a mission. Load checks the mission, stores the filter, fills the combo and
 * sets the title. Every later action rebuilds a fresh StruRecondPriberel through
 * TransfDatasToStruRecondPriberel from the stored filter, the public g fields and the current
 * control values. gbValiderResFrm reports the outcome once the form closes.
 */
using System;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using ADODB;
using System.Windows.Forms;
using System.Drawing;
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmAppliquerModeleOnMission02 : Form
    {
        /// <summary>
        /// Filled once in Load; TransfDatasToStruRecondPriberel copies it into each rebuilt struct,
        /// so it keeps its default value until Load has stored it.
        /// </summary>
        private StruFiltrePrcp01 gStrFiltrePrcp01;
        /// <summary>
        /// Data source for dbcModeleMission; it is loaded and bound to the combo only in
        /// LoadDbComboModeleFrm.
        /// </summary>
        private ClsForDataCombo clsForDataComboModeleMission;

        /// <summary>
        /// False after Load and on abort; set to true only when bAppliquerModeleOnMission returns
        /// true, just before the form closes.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// Passed into each rebuilt struct; Load overwrites it with the value the struct holds
        /// after the mission check and the combo load.
        /// </summary>
        public bool gbSaisieModifDateDebFinBudgetOnMis;
        /// <summary>
        /// These three values are copied unchanged into every rebuilt struct; the form itself never
        /// assigns them.
        /// </summary>
        public int? gvlNoEnregMisForBudgetsTempsMissionsDossier;
        public int? gvlYearForBudgetsTempsMissionsDossier;
        public string gszCodeDossierForBudgetsTempsMissionsDossier;

        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// The helpers are created before InitializeComponent because they need only the DAO
        /// objects, while the handlers are wired after it because the controls exist only from then
        /// on.
        /// </summary>
        public FrmAppliquerModeleOnMission02(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsForDataComboModeleMission = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            this.InitializeComponent();
            this.Icon = BillingDAO.EnumResources.copieTableSqlSvr;
            this.Load += FrmAppliquerModeleOnMission02_Load;
            // This handler is already attached when Load fills and preselects the combo, so it can
            // fire during Load; by then gStrFiltrePrcp01 has been stored.
            this.dbcModeleMission.SelectedValueChanged += dbcModeleMission_SelectedValueChanged;
            this.dbcModeleMission.KeyDown += dbcModeleMission_KeyDown;
            this.cmdAnnuler.Click += cmdAnnuler_Click;
            this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            this.cmdValider.Click += cmdValider_Click;
            this.cmdValider.KeyDown += cmdValider_KeyDown;
            this.txtDureeModele.KeyDown += txtDureeModele_KeyDown;
            this.chkAvecAttributsFacturation.KeyDown += chkAvecAttributsFacturation_KeyDown;
            this.chkAvecListeActivitesPrevuesFacturation.KeyDown += chkAvecListeActivitesPrevuesFacturation_KeyDown;
            this.chkAvecPlanFacturation.KeyDown += chkAvecPlanFacturation_KeyDown;
            this.chkAvecReferentielActivitesPrevuesFacturation.KeyDown += chkAvecReferentielActivitesPrevuesFacturation_KeyDown;
        }

        /// <summary>
        /// The struct arriving through ref is discarded and replaced. The result holds only what
        /// Initialize and RensCodeApplicationTmiForCreePriberel fill in, plus the values set here,
        /// so nothing a caller prepared beforehand survives.
        /// </summary>
        private void TransfDatasToStruRecondPriberel(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            strRecondPriberelArg = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier = this.gvlNoEnregMisForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier = this.gvlYearForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier = this.gszCodeDossierForBudgetsTempsMissionsDossier;

            // The model code comes from the combo's selection. Each check box is converted with
            // false as the default, and the duration is passed as the TextBox control itself
            // rather than its text.
            strRecondPriberelArg.strEnregMisInMod.szCodeModeleForAppliquerModeleOnMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcModeleMission);
            strRecondPriberelArg.strEnregMisInMod.bAvecAttributsFacturation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecAttributsFacturation, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecListeReglesMission = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecPlanFacturation, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecActivitesPrevuesFacturation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecListeActivitesPrevuesFacturation, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecReferentielActPrevFact = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecReferentielActivitesPrevuesFacturation, false));
            strRecondPriberelArg.strEnregMisInMod.txtDureeModele = txtDureeModele;
            strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis = gbSaisieModifDateDebFinBudgetOnMis;
        }

        /// <summary>
        /// Opens a connection with argument 3 and loads the rows of the query for the struct's
        /// budget management type into the "ModPlanFact" table. It binds mofCodeModele as both the
        /// display and the value member, preselects the struct's mission label as the value, then
        /// closes the connection.
        /// </summary>
        private void LoadDbComboModeleFrm(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            SqlConnection c = null;
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref c, 3);
            clsForDataComboModeleMission.LoadDatas(c, RenvQrySelectCtrl01.szQryCtrlModPlanFact(strRecondPriberelArg.strEnregMisInMod.szTypeGestionBudgetMissionForAppliquer), "ModPlanFact");
            clsForDataComboModeleMission.ConnectDbComboToDatas(dbcModeleMission, "mofCodeModele", "mofCodeModele", null);
            dbcModeleMission.SelectedValue = strRecondPriberelArg.strMic.vszMicLibelleMission;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(c);
        }

        /// <summary>
        /// Each change of model rebuilds the struct from the current controls and passes it on; the
        /// form reads nothing back from the struct afterwards.
        /// </summary>
        private void dbcModeleMission_SelectedValueChanged(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);
            ClassesDAO.ModelesBudgets01.AfterModifyChoixModeleForAppliquerModeleOnMission(ref strRecondPriberel);
        }

        private void FrmAppliquerModeleOnMission02_Load(object sender, EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            this.gbValiderResFrm = false;
            // These three steps compute strFiltrePrcp01 from strArg; the call below then replaces
            // the rest of the struct.
            strRecondPriberel.Initialize();
            strRecondPriberel.strArg = ArgumentsDAO.strArg;
            strRecondPriberel.RensStruFiltrePrcp01(strRecondPriberel.strArg);
            // This must be stored before the next call. TransfDatasToStruRecondPriberel rebuilds the
            // struct and reads the filter back only from this field.
            gStrFiltrePrcp01 = strRecondPriberel.strFiltrePrcp01;
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            // Close is requested here, but Load still carries on with the steps below, including
            // the combo load and the title.
            if (!ClassesDAO.ModelesBudgets01.bTesterMissionBeforeEnregMissionCommeModele(ref strRecondPriberel))
            {
                this.Close();
            }

            LoadDbComboModeleFrm(ref strRecondPriberel);
            // This copies back the flag as it stands after the check and the combo load. Later
            // calls to TransfDatasToStruRecondPriberel pass this value on.
            this.gbSaisieModifDateDebFinBudgetOnMis = strRecondPriberel.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis;
            this.Text = strRecondPriberel.strEnregMisInMod.szTitreForAppliquerModeleOnMissionForForm;
            // This replaces the designer text of the check box at run time.
            chkAvecReferentielActivitesPrevuesFacturation.Text = "Avec les attributs du référentiel des activités prévues - facturation du modèle";
        }

        /// <summary>
        /// The result flag is cleared before Close, so whoever reads it after the form closes sees
        /// an abort.
        /// </summary>
        private void AbortAndCloseForm()
        {
            this.gbValiderResFrm = false;
            this.Close();
        }

        /// <summary>
        /// Rebuilds the struct from the controls as they stand now. If bAppliquerModeleOnMission
        /// returns false, the form stays open and gbValiderResFrm keeps its value.
        /// </summary>
        private void OnValidateFrm()
        {
            BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberel = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            if (ClassesDAO.ModelesBudgets01.bAppliquerModeleOnMission(ref strRecondPriberel))
            {
                this.gbValiderResFrm = true;
                this.Close();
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
        /// Return validates and Escape aborts; other keys do nothing. The combo, the text box, the
        /// four check boxes and the Valider button all share this handler.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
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
        /// Unlike the other controls, this button does not use KeyDownOnListAndValider, so no key
        /// pressed on it can trigger validation; every key the library test accepts cancels.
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

        private void chkAvecAttributsFacturation_KeyDown(object sender, KeyEventArgs e)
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
    }
}
