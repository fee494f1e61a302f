/*
 * Asks which data source to use when carrying the mission budgets forward, and returns the answer
 * through two public fields that the caller reads after the form closes. The Load event clears the
 * validated flag. Validation comes from the Valider click, or Return on Valider, the group box or
 * any option. It sets the flag to true and stores one of three fixed strings for the checked
 * option. Cancelling comes from the Annuler click, Escape on those same controls, or any key on
 * Annuler accepted by bKeyDownEscapeOrEnter. It sets the flag to false. Both paths close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore;

namespace BillingDAO.Forms
{
    public partial class FrmRecondBudget01
    {
        #region Variables locales
        /// <summary>
        /// Assigned only in OnValidateFrm. After a cancel it keeps its earlier value, which is null
        /// on a new instance, so it is meaningful only when gbValiderResFrm is true.
        /// </summary>
        public string gszOrigDataResFrm;
        /// <summary>
        /// True only after validation. Closing by cancel, by Escape or by the window's own close
        /// box leaves it false.
        /// </summary>
        public bool gbValiderResFrm;
        #endregion

        #region Accesseurs
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion

        #region Constructeur et destructeur
        /// <summary>
        /// KeyDown is wired on the buttons, the group box and each option, so Return and Escape act
        /// from whichever of these has focus.
        /// </summary>
        public FrmRecondBudget01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            #region Assignations
            // Assignations
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            #endregion
            #region Initialisation des composants graphiques
            // Initialisation des composants graphiques
            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            #endregion
            #region Evénements
            // Evénements
            this.Load += new System.EventHandler(this.FrmRecondBudget01_Load);
            this.cmdAnnuler.Click += new System.EventHandler(this.cmdAnnuler_Click);
            this.cmdAnnuler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdAnnuler_KeyDown);
            this.cmdValider.Click += new System.EventHandler(this.cmdValider_Click);
            this.cmdValider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdValider_KeyDown);
            this.grpOrigData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grpOrigData_KeyDown);
            this.optBudgetExistant.KeyDown += new System.Windows.Forms.KeyEventHandler(this.optBudgetExistant_KeyDown);
            this.optTempsSaisis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.optTempsSaisis_KeyDown);
            this.optTempsSaisisBudgetes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.optTempsSaisisBudgetes_KeyDown);
            #endregion
        }
        #endregion

        #region Méthodes événementielles privées
        /// <summary>
        /// Méthode événementielle du chargement de la fenêtre.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRecondBudget01_Load(System.Object sender, System.EventArgs e)
        {
            // Clears the flag so that any close other than validation reports false.
            gbValiderResFrm = false;
        }

        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }

        /// <summary>
        /// The designer checks "Budget existant", so validating without a change yields
        /// "BudgetExistant". Picking "Temps saisis" yields "TempsSaisis", and picking the third
        /// option yields "TempsSaisisEtBudgetes". The three tests are independent; only one option
        /// can be checked, so at most one assignment runs.
        /// </summary>
        private void OnValidateFrm()
        {
            gbValiderResFrm = true;

            if (optBudgetExistant.Checked)
            {
                gszOrigDataResFrm = "BudgetExistant";
            }
            if (optTempsSaisis.Checked)
            {
                gszOrigDataResFrm = "TempsSaisis";
            }
            if (optTempsSaisisBudgetes.Checked)
            {
                gszOrigDataResFrm = "TempsSaisisEtBudgetes";
            }
            Close();
        }

        /// <summary>
        /// Méthode événementielle 'Click' du bouton 'Annuler'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }

        /// <summary>
        /// Méthode événementielle 'Click' du bouton 'Valider'.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Return validates and Escape cancels; any other key is ignored and the form stays open.
        /// </summary>
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// The key test is delegated to bKeyDownEscapeOrEnter, and any key it accepts cancels.
        /// Unlike the other controls, no key on this button validates.
        /// </summary>
        private void cmdAnnuler_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Valider, the group box and all three options share the same Return and Escape handling.
        /// </summary>
        private void cmdValider_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void grpOrigData_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optBudgetExistant_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optTempsSaisis_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void optTempsSaisisBudgetes_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        #endregion
    }
}
