/*
 * Shows a dialog where the user picks one processing choice from a group of radio buttons and
 * records it in a public field that the caller reads once the form has closed. The Valider button
 * and Enter on the button, group or options save the checked option before closing. Annuler and
 * Escape close the form without writing the field. Neither path sets DialogResult, so the only
 * sign of validation is the field's value.
 */
#pragma warning disable 472
#pragma warning disable 108
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmMissionAugmentRegles03
	{
		/// <summary>
		/// Written only by OnValidateFrm; after a cancel it keeps its prior value, which is the
		/// enum's default if it was never set.
		/// </summary>
		public BillingDAO.ConstantsTypes.EnumTraitAugmentHonor gEnumTraitAugmentHonorFrm;

		public FrmMissionAugmentRegles03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;

			RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

			// This call is required by the designer.
			InitializeComponent();

			// Add any initialization after the InitializeComponent() call
			Icon = BillingDAO.EnumResources.copieTableSqlSvr;

			// Ajoute Gestionnaire d'événements.
			cmdAnnuler.Click += cmdAnnuler_Click;

			// Handlers are attached after InitializeComponent because the controls are created
			// there, so subscribing earlier would dereference null fields.
			cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;

			cmdValider.Click += cmdValider_Click;

			cmdValider.KeyDown += cmdValider_KeyDown;

			// Key presses on the group box go through the same Enter/Escape routine as the radio
			// buttons.
			grpTraitement.KeyDown += grpImpressionFactures_KeyDown;

			optAppliquerAugmentation.KeyDown += optAppliquerAugmentation_KeyDown;

			optCocherLignesSelectionnees.KeyDown += optCocherLignesSelectionnees_KeyDown;

			optDecocherLignesSelectionnees.KeyDown += optDecocherLignesSelectionnees_KeyDown;

			optCocherToutesLignes.KeyDown += optCocherToutesLignes_KeyDown;

			optDecocherToutesLignes.KeyDown += optDecocherToutesLignes_KeyDown;
		}


		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private void AbortAndCloseForm()
		{
			Close();
		}

		/// <summary>
		/// The five radio buttons share grpTraitement, so at most one is checked and at most one
		/// assignment below runs; the designer checks optAppliquerAugmentation at start, so
		/// AppliquerAugmentation is the result unless the user changes it.
		/// </summary>
		private void OnValidateFrm()
		{
			if (optAppliquerAugmentation.Checked)
				gEnumTraitAugmentHonorFrm = BillingDAO.ConstantsTypes.EnumTraitAugmentHonor.AppliquerAugmentation;

			if (optCocherLignesSelectionnees.Checked)
				gEnumTraitAugmentHonorFrm = BillingDAO.ConstantsTypes.EnumTraitAugmentHonor.CocherLignesSelectionnees;

			if (optCocherToutesLignes.Checked)
				gEnumTraitAugmentHonorFrm = BillingDAO.ConstantsTypes.EnumTraitAugmentHonor.CocherToutesLignes;

			if (optDecocherLignesSelectionnees.Checked)
				gEnumTraitAugmentHonorFrm = BillingDAO.ConstantsTypes.EnumTraitAugmentHonor.DecocherLignesSelectionnees;

			if (optDecocherToutesLignes.Checked)
				gEnumTraitAugmentHonorFrm = BillingDAO.ConstantsTypes.EnumTraitAugmentHonor.DecocherToutesLignes;

			// Closes without setting DialogResult, just as AbortAndCloseForm does; only the field
			// write above distinguishes validation.
			Close();
		}


		// ********************************************
		// ********************************************
		// Gestion des evenements des composants
		// ********************************************
		// ********************************************
		private void cmdAnnuler_Click(object sender, EventArgs e)
		{
			// Abort and Close Form
			AbortAndCloseForm();
		}

		private void cmdValider_Click(object sender, EventArgs e)
		{
			// Validate and Close Form
			OnValidateFrm();
		}

		// ********************************************
		// ********************************************
		// Touches specifiques pour valider ou annuler
		// ********************************************
		// ********************************************

		private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
		{
			// Enter validates with the current selection, while Escape closes without recording
			// anything; other keys are ignored.
			if (e.KeyCode == Keys.Return)
			{
				OnValidateFrm();
			}

			if (e.KeyCode == Keys.Escape)
			{
				AbortAndCloseForm();
			}
		}

		private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
		{
			// Whichever keys the library helper accepts, the result here is an abort, never a
			// validation, because this is the cancel button.
			if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e) == true)
			{
				AbortAndCloseForm();
			}
		}

		/// <summary>
		/// Enter on the validate button behaves like a click on it.
		/// </summary>
		private void cmdValider_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void grpImpressionFactures_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optAppliquerAugmentation_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optCocherLignesSelectionnees_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optDecocherLignesSelectionnees_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optCocherToutesLignes_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}

		private void optDecocherToutesLignes_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDownOnListAndValider(e);
		}
	}
}
#pragma warning restore 472
#pragma warning restore 108
