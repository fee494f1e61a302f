/*
 * Asks the user to pick a year and reports the choice through two public fields that the caller
 * reads after the form closes. Load fills the combo from RecondBudgets01, starting from January 1
 * of the current year. Validating, by button click or by Enter on the button or the combo, parses
 * the combo text into gvlYearForCreerPriberel, and the form closes with gbValiderResFrm true only
 * when that value is non-zero. Cancelling, by click, Escape, or the cancel button's own key check,
 * closes with gbValiderResFrm false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections; // ArrayList, CollectionBase, IEnumerator, Hashtable
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using ADODB;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmCreerBudgetRafale02 : Form
    {
        /// <summary>
        /// Reset to false in Load and set true only in OnValidateFrm. Closing the window any other
        /// way leaves it false.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// The year the caller reads after closing. A FrmCreerBudgetRafale01 caller would pass it
        /// on as its own gvlYearForCreerPriberel.
        /// </summary>
        public int? gvlYearForCreerPriberel;
        // to call global funct. there is a problem with property we cannot use ref, out or ", in order to avoid this I declare a private property
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #region FrmRecondBudget01 Procedure for Form

        public FrmCreerBudgetRafale02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;

            this.Load += FrmRecondBudget01_Load;

            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            dbcAnneeReconduction.KeyDown += dbcAnneeReconduction_KeyDown;
        }

        private void FrmRecondBudget01_Load(Object sender, System.EventArgs e)
        {
            gbValiderResFrm = false;
            int llAnnDeb;

            // The current year, say N, becomes a DateSerial of January 1 of N, which the library
            // uses when loading the year combo.
            llAnnDeb = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour());
            DateTime? vtDate = Microsoft.VisualBasic.DateAndTime.DateSerial(llAnnDeb, 1, 1);
            ClassesDAO.RecondBudgets01.LoadDbcComboAnneesForPriberel(ref dbcAnneeReconduction, vtDate);
        }

        #region AbortAndCloseForm Procedure for Form
        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            this.Close();
        }
        #endregion

        #region OnValidateFrm Procedure for Form
        private void OnValidateFrm()
        {
            // Stored before the check, so gvlYearForCreerPriberel keeps whatever was parsed even when
            // validation fails.
            gvlYearForCreerPriberel = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcAnneeReconduction), true, false);
            // Only a value that lNullZero does not turn into 0 is accepted. Otherwise a message is
            // shown and the form stays open for another try.
            if (ClassesDAO.CopyLibrary.lNullZero(gvlYearForCreerPriberel) != 0)
            {
                gbValiderResFrm = true;
                this.Close();
            }
            else
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une année.", "Sage Gestion Cabinet Experts");
            }
        }
        #endregion
        #endregion

        #region cmdAnnuler Button
        private void cmdAnnuler_Click(object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }
        #endregion

        #region cmdValider Button
        private void cmdValider_Click(object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }
        #endregion

        #region KeyDownOnListAndValider Procedure for Form
        /// <summary>
        /// Enter validates and Escape cancels. Other keys do nothing here.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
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
        #endregion

        #region cmdAnnuler_KeyDown Procedure for Form
        /// <summary>
        /// The cancel button uses the library's bKeyDownEscapeOrEnter instead of
        /// KeyDownOnListAndValider, so any key that the check accepts cancels, just as a click
        /// does.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
                AbortAndCloseForm();
        }
        #endregion

        #region cmdValider_KeyDown Procedure for Form
        private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        #endregion

        #region dbcAnneeReconduction_KeyDown Procedure for Form
        /// <summary>
        /// Lets the user confirm with Enter straight from the year list, without moving to the
        /// Valider button.
        /// </summary>
        private void dbcAnneeReconduction_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        #endregion
    }
}
