/*
 * Dialog that defines a new mission or budget model from a name, a duration in months and a budget
 * management type chosen in a combo box, and hands them to ClassesDAO.ModelesBudgets01 for
 * creation. Load sets the result flag to false, puts 12 in the duration box and fills the combo.
 * On validation, TransfDatasToStruRecondPriberel builds a StruRecondPriberel from the application
 * arguments and the form fields, and the creation call receives it by ref. gbValiderResFrm turns
 * true only when that call succeeds and stays false after any cancel, which is what the caller
 * reads once the form has closed.
 */
namespace BillingDAO.Forms
{
    using BillingDAO.ConstantsTypes;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using System;
    using System.Windows.Forms;

    public partial class FrmAjoutModelePriberelMiss01 : Form
    {
        /// <summary>
        /// Variable pour indiquer le résultat de la fn à valider ultérieurement
        /// </summary>
        public bool gbValiderResFrm = false;

        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="myArgumentsDAO">my lib des arguments passés à l'appli et utiles pendant l'ex de l'appli</param>
        /// <param name="myClassesDAO">cf Pb avec les dll pour tjrs disposer de mes cl. Inclut -> myArgumentsDAO</param>
        public FrmAjoutModelePriberelMiss01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
            BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // Creates the controls, so every subscription below depends on this call running
            // first.
            InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            this.Load += FrmAjoutModelePriberelMiss01_Load;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            txtDureeModeleInMonths.KeyDown += txtDureeModeleInMonths_KeyDown;
            txtNomModele.KeyDown += txtNomModele_KeyDown;
            dbcTypeBudgetMission.KeyDown += dbcTypeBudgetMission_KeyDown;
        }

        #region FORM - LOAD

        /// <summary>
        /// The ref parameter is assigned a new instance here, so the contents of whatever the
        /// caller passes are replaced. The order is Initialize, then the filter taken from the
        /// application arguments, then the application code, then the user's entries.
        /// </summary>
        private void TransfDatasToStruRecondPriberel(ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
        {
            strRecondPriberelArg = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondPriberelArg.Initialize();
            strRecondPriberelArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            // The duration text goes through CopyLibrary to a string and then to an integer; for
            // example, the default text 12 set on Load gives 12 months. The mask 99 limits the
            // field to two digits.
            strRecondPriberelArg.strAjoutModPriberelMiss.vlNbreMoisInBudgetForModele = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDureeModeleInMonths.Text, true), true, false);
            strRecondPriberelArg.strAjoutModPriberelMiss.szCodeModele = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomModele.Text, true);

            // The combo shows labels, so the selected text is turned back into a management code
            // by Missions06 before it is stored.
            strRecondPriberelArg.strAjoutModPriberelMiss.szTypeGestionBudgetModele = ClassesDAO.Missions06.szRenvCodeModeGestionBudgetWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcTypeBudgetMission));
            // The captions of the two labels are stored with the values, so the structure carries
            // the field names as shown on screen.
            strRecondPriberelArg.strAjoutModPriberelMiss.szLibelleZoneDureeModele = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(lblTxtDureeModele.Text, true);
            strRecondPriberelArg.strAjoutModPriberelMiss.szLibelleTypeGestionBudget = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(lblDbcTypeBudgetMission.Text, true);
        }


        private void FrmAjoutModelePriberelMiss01_Load(System.Object sender, System.EventArgs e)
        {
            // Init
            gbValiderResFrm = false;
            // Default duration of twelve months, set before the combo is loaded.
            txtDureeModeleInMonths.Text = System.Convert.ToString(12);

            // Load déroulant des types de gestion des budgets des task / Mission
            ClassesDAO.BudgetsActivites03.LoadDbcTypeBudgetMission(ref dbcTypeBudgetMission, true);
        }

        #endregion


        #region FORM - VALIDER - ABORT - CLOSE - returnValueAbort

        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }


        private void OnValidateFrm()
        {
            // The instance created here is replaced inside TransfDatasToStruRecondPriberel, which
            // allocates its own.
            BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg = new BillingDAO.ConstantsTypes.StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruRecondPriberel(ref strRecondPriberelArg);


            // If the call returns false, the form stays open with the flag false, so the user can
            // adjust the fields or cancel.
            if (ClassesDAO.ModelesBudgets01.bAjouterModeleBudgetTempsMission(ref strRecondPriberelArg) == true)
            {
                gbValiderResFrm = true;
                Close();
            }
        }


        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }


        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }


        /// <summary>
        /// Used by both text fields, the combo and the validate button: Return validates and Escape
        /// cancels.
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
        /// Only aborts, so no key on the cancel button can create a model.
        /// </summary>
        private void cmdAnnuler_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e) == true)
            {
                AbortAndCloseForm();
            }
        }


        private void cmdValider_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        #endregion

        #region FORM - CHAMPS - CHAMPS

        private void txtDureeModeleInMonths_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }


        private void txtNomModele_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }


        /// <summary>
        /// Return or Escape in the combo box acts like the text fields, submitting or cancelling
        /// the whole form.
        /// </summary>
        private void dbcTypeBudgetMission_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        #endregion
    }
}
