/*
 * Modal dialog asking whether a quarterly budget line's dates should follow the start or the end
 * of the calendar quarter. It returns the answer through two public fields. A click or Enter on
 * the validation path calls OnValidateFrm, while Cancel or Escape calls AbortAndCloseForm; both
 * end in Close. Load and abort clear the results, so gbValiderResFrm is true only after a
 * validation with an option checked, and gviChoixResFrm is then 1 for start or 2 for end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using BillingDAO.Others;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using LanvaFen.Tools;

using CalneLia.BillingCore.Database;


namespace BillingDAO.Forms
{
    public partial class FrmQuantiemePriberel01 : Form
    {
        #region "liaisons et variables classes - module - frm"

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion

        #region "variables publiques"

        /// <summary>
        /// These results are read after the form closes. gbValiderResFrm tells a validation from an
        /// abort, and gviChoixResFrm holds 1 (start of quarter), 2 (end of quarter) or null.
        /// </summary>
        public bool gbValiderResFrm = false;
        public int? gviChoixResFrm = null;

        #endregion

        #region "Constructeurs"
        public FrmQuantiemePriberel01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // The controls are created by this call, so every event subscription below must come
            // after it; before it, the control fields are still null.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            Load += FrmQuantiemePriberel01_Load;

            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;

            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;

            grpChoixDebFinTrimestreCivil.KeyDown += grpChoixDebFinTrimestreCivil_KeyDown;
            optDebutTrimestreCivil.KeyDown += optDebutTrimestreCivil_KeyDown;
            optFinTrimestreCivil.KeyDown += optFinTrimestreCivil_KeyDown;
        }


        #endregion

        #region "gestion des évènements sur la frm"

        private void FrmQuantiemePriberel01_Load(object sender, EventArgs e)
        {
            gbValiderResFrm = false;
            gviChoixResFrm = null;
        }
        #endregion

        #region "gestion des actions sur la frm"

        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            gviChoixResFrm = null;
            Close();
        }

        /// <summary>
        /// Maps the checked radio button to the choice code. Both buttons sit in
        /// grpChoixDebFinTrimestreCivil, so WinForms lets only one be checked at a time. With
        /// neither checked, the result fields keep the values Load gave them and the form stays
        /// open after the message.
        /// </summary>
        private void OnValidateFrm()
        {
            var gbExisteOptionChoixFrm = false;

            if (optDebutTrimestreCivil.Checked)
            {
                gbExisteOptionChoixFrm = true;
                gviChoixResFrm = 1;
            }
            if (optFinTrimestreCivil.Checked)
            {
                gbExisteOptionChoixFrm = true;
                gviChoixResFrm = 2;
            }

            if (gbExisteOptionChoixFrm)
            {
                // retour à la frm appelante
                gbValiderResFrm = true;
                Close();
            }
            else
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une optin.", "Sage Gestion Cabinet Experts");
            }
        }

        #endregion

        #region "gestion des boutons de la frm - clic souris"

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }
        #endregion

        #region "gestion des clics (touches enter et escape) sur les boutons et les grids"

        /// <summary>
        /// Shared by the validate button, the group box and both radio buttons. Enter validates
        /// exactly as a Valider click does, Escape aborts as Annuler does, and other keys are
        /// ignored.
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
        /// The cancel button uses the library key test instead of KeyDownOnListAndValider, so any
        /// key that test accepts aborts and never validates.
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

        private void grpChoixDebFinTrimestreCivil_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void optDebutTrimestreCivil_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        private void optFinTrimestreCivil_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }


        #endregion

    }
}
