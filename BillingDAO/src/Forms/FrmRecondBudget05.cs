/*
 * Lets the user pick a year, a source for the budget data and a global or detailed time-budget
 * mode, then packs these choices with the caller's folder code and treatment type into a
 * StruRecondMission and passes it to RecondBudgets01 to carry budgets forward. The caller fills
 * the public fields before showing the form and reads gbValiderResFrm once it closes. Load builds
 * the main filter and fills the year list. Valider, or Enter in the choice controls, runs
 * OnValidateFrm, while Annuler or Escape runs AbortAndCloseForm. After a validation the form
 * closes only when the struct reports bOkCreerMission.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data.Odbc;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using LanvaFen.Tools;
using CalneLia.BillingCore.ConstantsTypes;
namespace BillingDAO.Forms
{
	public partial class FrmRecondBudget05 : System.Windows.Forms.Form
	{
    	
    	
    	///*********************************************************************************
    	///VARIABLES DE BASE
    	///*********************************************************************************
    	private StruFiltrePrcp01 gStrFiltrePrcp01;
		/// <summary>
		/// Result flag read by the caller: Load resets it to false, OnValidateFrm sets it to true
		/// and AbortAndCloseForm sets it back to false.
		/// </summary>
		public bool gbValiderResFrm;
		public string gszCodeDossierFrm;
		public string gszTypeTraitement;
		/// <summary>
		/// Optional year given by the caller; a value above 1901 sets the earliest year offered in
		/// the year list.
		/// </summary>
		public int? gvlYearForRecondBudgetFrm;
    	///*********************************************************************************
    	///FIN DES VARIABLES DE BASE
    	///*********************************************************************************

    	///*********************************************************************************
    	///OBJET COLLECTIONNABLE ARGUMENTS
    	///*********************************************************************************
    	private ArgumentsDAO ArgumentsDAO { get; set; }
		///*********************************************************************************
		///FIN DE L'OBJET COLLECTIONNABLE ARGUMENTS
		///*********************************************************************************

		///*********************************************************************************
		///OBJET COLLECTIONNABLE CLASSES
		///*********************************************************************************
		private ClassesDAO ClassesDAO { get; set; }
		///*********************************************************************************
		///FIN DE L'OBJET COLLECTIONNABLE CLASSES
		///*********************************************************************************	
		
		
		///*********************************************************************************
		///OBJET COLLECTIONNABLE LIBRARIESBDD
		///*********************************************************************************
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		///*********************************************************************************
		///FIN DE L'OBJET COLLECTIONNABLE LIBRARIESBDD
		///*********************************************************************************
    	 

		public FrmRecondBudget05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
    		ArgumentsDAO = myArgumentsDAO;
    		ClassesDAO = myClassesDAO;
    		// Built from the same argument and class objects that the form keeps.
    		RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

			InitializeComponent();
			// Set after InitializeComponent, so the Icon property already exists on the built
			// form.
			Icon = EnumResources.copieTableSqlSvr;

			// Load and button handlers are hooked here. The key handlers for the choice controls
			// are hooked in Load instead.
			Load += new EventHandler(FrmRecondBudget05_Load);
			
			cmdAideDbcAnneeReconduction.Click += new EventHandler(cmdAideDbcAnneeReconduction_Click);
			cmdAideDbcAnneeReconduction.KeyDown += new KeyEventHandler(cmdAideDbcAnneeReconduction_KeyDown);
			
			cmdAnnuler.Click += new EventHandler(cmdAnnuler_Click);
			cmdAnnuler.KeyDown += new KeyEventHandler(cmdAnnuler_KeyDown);
			cmdValider.Click += new EventHandler(cmdValider_Click);
			cmdValider.KeyDown += new KeyEventHandler(cmdValider_KeyDown);
		}

		private void FrmRecondBudget05_Load(object sender, EventArgs e)
		{
			
			CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp01 = null;
			
			DateTime? dtDateMini;
			
			appliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			// Passes the shared filter by ref, so GetStruFiltrePrcp01 may update
			// ArgumentsDAO.strFiltrePrcp01. The form keeps its own result for OnValidateFrm.
			gStrFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
			
			gbValiderResFrm = false;
			
			dtDateMini = null;
			
			// Only a year above 1901 gives a lower bound. For example, 2023 gives 1 January 2023,
			// while a year of 1901 or less leaves dtDateMini null.
			if (ClassesDAO.CopyLibrary.lNullZero(gvlYearForRecondBudgetFrm) > 1901)
			{
				dtDateMini = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(gvlYearForRecondBudgetFrm), 1, 1);
			}
			
			ClassesDAO.RecondBudgets01.LoadDbcComboAnneesForPriberel(ref dbcAnneeReconduction, dtDateMini);

			// Every group box, radio button and the year list share one handler, so Enter
			// validates and Escape cancels from any of them.
			grpOrigData.KeyDown += new KeyEventHandler(dbcAnneeReconduction_KeyDown);
			optTempsSaisisBudgetes.KeyDown += new KeyEventHandler(dbcAnneeReconduction_KeyDown);
			optTempsSaisis.KeyDown += new KeyEventHandler(dbcAnneeReconduction_KeyDown);
			optBudgetExistant.KeyDown += new KeyEventHandler(dbcAnneeReconduction_KeyDown);

			grpTypeGestionBudgetMission.KeyDown += new KeyEventHandler(dbcAnneeReconduction_KeyDown);
			optTypeGestionBudgetMissionDetaille.KeyDown += new KeyEventHandler(dbcAnneeReconduction_KeyDown);
			optTypeGestionBudgetMissionGlobal.KeyDown += new KeyEventHandler(dbcAnneeReconduction_KeyDown);

			dbcAnneeReconduction.KeyDown += new KeyEventHandler(dbcAnneeReconduction_KeyDown);
		}

		private void cmdAideDbcAnneeReconduction_Click(System.Object sender, System.EventArgs e)
		{
			// The label text is passed along, so the help refers to the field by its visible
			// caption.
			ClassesDAO.RecondBudgets01.AideDbcAnneeReconduction(lblDbcAnneeReconduction.Text);
		}
		
		private void AbortAndCloseForm()
		{
			gbValiderResFrm = false;
			Close();
		}
		
		
		/// <summary>
		/// Reads the form's choices into a new StruRecondMission and runs the carry-forward only
		/// when a year is chosen.
		/// </summary>
		private void OnValidateFrm()
		{
			
			
			///*********************************************************************************
			///OBJET TEMPORAIRE
			///*********************************************************************************
			var tempOut_StruRecondMission = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			///*********************************************************************************
			///FIN DE L'OBJET TEMPORAIRE
			///*********************************************************************************
			
			tempOut_StruRecondMission.Initialize();
			tempOut_StruRecondMission.strArg = ArgumentsDAO.strArg;
			tempOut_StruRecondMission.strFiltrePrcp01 = gStrFiltrePrcp01;
			
			tempOut_StruRecondMission.strRecPriberelMiss.iTraitCreerRecondMiss = 3;
			
			// Set before the year check, so it stays true even if the missing-year message is
			// shown.
			gbValiderResFrm = true;
			
			// Each group has one radio button checked by default and radio buttons in a group
			// exclude each other. So exactly one of these ifs applies per group.
			if (optBudgetExistant.Checked == true)
			{
				tempOut_StruRecondMission.strRecPriberelMiss.szOrigDataRecondBudgetBudget = "BudgetExistant";
			}
			
			if (optTempsSaisis.Checked == true)
			{
				tempOut_StruRecondMission.strRecPriberelMiss.szOrigDataRecondBudgetBudget = "TempsSaisis";
			}
			
			if (optTempsSaisisBudgetes.Checked == true)
			{
				tempOut_StruRecondMission.strRecPriberelMiss.szOrigDataRecondBudgetBudget = "TempsSaisisEtBudgetes";
			}
			
			if (optTypeGestionBudgetMissionDetaille.Checked == true)
			{
				tempOut_StruRecondMission.strRecPriberelMiss.szTypeGestionBudgetMissionReconduit = "PRIBEREL_DETAILLE";
			}
			
			if (optTypeGestionBudgetMissionGlobal.Checked == true)
			{
				tempOut_StruRecondMission.strRecPriberelMiss.szTypeGestionBudgetMissionReconduit = "PRIBEREL_GLOBAL";
			}
			
			// Converts the selected list text to an integer. An unparsable or empty selection is
			// expected to read as zero in the check below.
			tempOut_StruRecondMission.strRecPriberelMiss.vlYearForRecondPriberel = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcAnneeReconduction), true, false);
			tempOut_StruRecondMission.strRecPriberelMiss.szCodeDossierClientRecondPriberel = gszCodeDossierFrm;
			tempOut_StruRecondMission.strRecPriberelMiss.szTypeTraitement = gszTypeTraitement;
			
			if (ClassesDAO.CopyLibrary.lNullZero(tempOut_StruRecondMission.strRecPriberelMiss.vlYearForRecondPriberel) != 0)
			{
				ClassesDAO.RecondBudgets01.LancerReconduireBudgetDossAllDossWithStruRecondMission(ref tempOut_StruRecondMission);
			}
			else
			{
				// No year gives only a message. The form stays open so the user can pick one.
				ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner une année à reconduire", "Sage Gestion Cabinet Experts");
			}
			
			// If the carry-forward does not report success, or was never run, the form stays open
			// for another try.
			if (tempOut_StruRecondMission.bOkCreerMission == true)
			{
				Close();
			}
		}
		private void cmdAnnuler_Click(object sender, System.EventArgs e)
		{
			AbortAndCloseForm();
		}
		
		private void cmdValider_Click(object sender, System.EventArgs e)
		{
			OnValidateFrm();
		}
		
		
		/// <summary>
		/// Shared by the key handlers. Return validates and Escape cancels, and other keys are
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
		
		private void cmdAnnuler_KeyDown(System.Object sender, KeyEventArgs e)
		{
			// On the cancel button, both Escape and Enter cancel, unlike the other controls, where
			// Enter validates.
			if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e) == true)
			{
				AbortAndCloseForm();
			}
		}
		
		private void cmdValider_KeyDown(System.Object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		/// <summary>
		/// Enter on the help button validates the form and does not open the help.
		/// </summary>
		private void cmdAideDbcAnneeReconduction_KeyDown(System.Object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}
		
		private void dbcAnneeReconduction_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}
	}
}
