/*
 * Asks the user for a password and reports the result through public fields. The caller sets
 * aszPassWord and aszLibelleAssocie before the form loads, then reads abPassWordOK after it
 * closes. Valider or Return checks the entry, and Annuler or Escape closes the form with
 * abPassWordOK left false.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
	public partial class FrmPassWord01 : Form
	{
		private ArgumentsDAO argArgumentsDAO;
		private ArgumentsDAO ArgumentsDAO
		{
			get { return argArgumentsDAO; }
			set { argArgumentsDAO = value; }
		} //ArgumentsDAO

		private ClassesDAO claClassesDAO;
		private ClassesDAO ClassesDAO
		{
			get { return claClassesDAO; }
			set { claClassesDAO = value; }
		} //ClassesDAO

		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		/// <summary>
		/// The expected password. It is compared with plain string inequality, so case and every
		/// character must match exactly.
		/// </summary>
		public string aszPassWord;
		/// <summary>
		/// Only OnValidateFrm sets this to true. Load resets it to false, so any value set before
		/// the form loads is lost.
		/// </summary>
		public bool abPassWordOK;
		public string aszLibelleAssocie;

		public FrmPassWord01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
		
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;

			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

			InitializeComponent();
			Icon = EnumResources.copieTableSqlSvr;

			Load +=FrmPassWord01_Load;

			cmdAnnuler.Click += cmdAnnuler_Click;
			cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;

			cmdValider.Click += cmdValider_Click;
			cmdValider.KeyDown += cmdValider_KeyDown;

			txtPassWord.KeyDown += txtPassWord_KeyDown;
		}

		private void AbortAndCloseForm()
		{
			abPassWordOK = false;
			Close();
		}

		/// <summary>
		/// When bUtilisateurSysteme returns true for ArgumentsDAO.strArg, the entry is not checked
		/// and the form closes as accepted. Otherwise, an empty entry or a mismatch shows a message
		/// and leaves the form open for another try.
		/// </summary>
		private void OnValidateFrm()
		{
			string szPassWord = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPassWord.Text, true);
			if (!ClassesDAO.CoalaIni02.bUtilisateurSysteme(ArgumentsDAO.strArg))
			{
				if (ClassesDAO.CopyLibrary.szNullVide(szPassWord) == "")
				{
					ClassesDAO.CopyLibrary.DialogMess(true, "Vous n'avez pas saisi le mot de passe.", "Sage Gestion Cabinet Experts");
				}
				else if (szPassWord != aszPassWord)
				{
					ClassesDAO.CopyLibrary.DialogMess(true, "Le mot de passe saisi n'est pas correct.", "Sage Gestion Cabinet Experts");
				}
				else
				{
					abPassWordOK = true;
					Close();
				}
			}
			else
			{
				abPassWordOK = true;
				Close();
			}
			return;
		}

		private void cmdAnnuler_Click(Object eventSender, EventArgs eventArgs)
		{
			AbortAndCloseForm();
		}

		private void cmdValider_Click(Object eventSender, EventArgs eventArgs)
		{
			OnValidateFrm();
		}

		/// <summary>
		/// Return validates and Escape cancels; other keys are ignored.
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

		private void cmdAnnuler_KeyDown(object eventSender, KeyEventArgs e)
		{
			// The text box and Valider send Return to validation, but on Annuler a key that passes
			// this test cancels.
			if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
			{
				AbortAndCloseForm();
			}
		} //cmdAnnuler_KeyDown

		private void cmdValider_KeyDown(object eventSender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		} //cmdValider_KeyDown

		private void txtPassWord_KeyDown(object eventSender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		} //txtPassWord_KeyDown

		private void FrmPassWord01_Load(Object eventSender, EventArgs eventArgs)
		{
			abPassWordOK = false;
			// Replaces the label's designer text with the caller's text, which may be null if the
			// caller never set it.
			lblPassWord.Text = aszLibelleAssocie;
		} //FrmPassWord01_Load
	}
}
