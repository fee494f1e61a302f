/*
 * Shows and hides the attribute tab pages, sets all invoice-category checkboxes at once, and
 * reacts to edits of the valuation mode and the two period dates. The edit handlers share one
 * sequence: skip while gbLoadControlsFrm is set, create a fresh StruEtatsPriberel, and call
 * strRenvStruGestionEtatPriberelNodeSelected. They then copy the current control values into the
 * structure with TransfererDatasToStruEtatsPriberelFrm and write a result back to a control. Tab
 * visibility is tracked by the bSupprime flag of each ClsTabControl, so a page is added or removed
 * at most once.
 */
using CalneLia.BillingCore.ConstantsTypes.Enums;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
namespace BillingDAO.Forms
{
	public partial class FrmPriberelEtats01
	{
		#region "Specifique EVENEMENTS"
		#region "Events Handlers"
		
		//Gestion des événements

		#region "Créés MANUELLEMENT"

		private void HideAllOngletsAttributsFrm()
		{
			// The whole tab control is hidden first, so it stays hidden even when no page was
			// present; only AfficherTabPageAttributsFrm makes it visible again.
			TabControlAttributs.Visible = false;
			// The flag is set before removal, and only pages still marked as present are removed,
			// so a repeated call leaves pages that are already removed untouched.
			if (!clsTabAttributsI.bSupprime)
			{
				clsTabAttributsI.bSupprime = true;
				TabControlAttributs.TabPages.Remove(clsTabAttributsI.tabPage);
			}
			if (!clsTabAttributsII.bSupprime)
			{
				clsTabAttributsII.bSupprime = true;
				TabControlAttributs.TabPages.Remove(clsTabAttributsII.tabPage);
			}
			if (!clsTabCategFacture.bSupprime)
			{
				clsTabCategFacture.bSupprime = true;
				TabControlAttributs.TabPages.Remove(clsTabCategFacture.tabPage);
			}
			if (!clsTabAfficher.bSupprime)
			{
				clsTabAfficher.bSupprime = true;
				TabControlAttributs.TabPages.Remove(clsTabAfficher.tabPage);
			}
		}



		/// <summary>
		/// Méthode qui permet de sélectionner toutes les catégories de facture tout en effectuant cette dernière ici une seule fois
		/// </summary>
		private void SetFlagsCategoriesFactureChkTrueFalseFrm(bool? bValueArg)
		{
			// The same converted bValueArg is applied to each of the twenty category boxes listed
			// below, so they all end up in one state.
			chkSelFactCatFO.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatAC.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatACFO.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatCO.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatRC.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatRF.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatPR.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatRA.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatRAFO.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);

			chkSelFactCatACBU.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatACLI.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatRABU.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatRALI.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);

			chkSelFactCatFD.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatTP.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);

			chkSelFactCatBU.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatLI.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);

			chkSelFactCatFM.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatAN.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
			chkSelFactCatFOAC.CheckState = ClassesDAO.Library.bChkNullFalse(bValueArg);
		}


		/// <summary>
		/// Procédure qui permet d'afficher uniquement les onglets attributs éxigés
		/// </summary>
		/// <param name="clsTabControlArg">Classe qui permet de controller la visibilité d'un tabPage</param>
		private void AfficherTabPageAttributsFrm(ref ClsTabControl clsTabControlArg)
		{
			// Pages are appended at the end, so the tab order follows the order of calls since the
			// last HideAllOngletsAttributsFrm; a page that is already shown is not added twice.
			if (clsTabControlArg.bSupprime)
			{
				TabControlAttributs.TabPages.Add(clsTabControlArg.tabPage);
				clsTabControlArg.bSupprime = false;
			}
			TabControlAttributs.Visible = true;
		}
		#endregion
		
		#region "Routines d'événements"
		#region "Enregistrement"

		/// <summary>
		/// Keeps chkValorisation in step with the chosen valuation mode: an empty mode code
		/// unchecks it, and any other code checks it.
		/// </summary>
		private void dbcModeValorPrixVente_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!gbLoadControlsFrm)
			{
				StruEtatsPriberel strEtatsPriberel = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
				strRenvStruGestionEtatPriberelNodeSelected();
				//Transférer les infos dans la structure
				TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberel, false, true);
				
				//Lancer le test
				if (ClassesDAO.CopyLibrary.szNullVide(strEtatsPriberel.strEtatsPriberelValues.szCodeModeValorisation) == "")
				{
					chkValorisation.CheckState = ClassesDAO.Library.bChkNullFalse(false);
				}
				else
				{
					chkValorisation.CheckState = ClassesDAO.Library.bChkNullFalse(true);
				}
			}
		}

		
		/// <summary>
		/// When the end date read back from the controls is not null, the box is rewritten with the
		/// end of that month using vRechDateFinMois, formatted by szRenvoieDatePourExportCoala. An
		/// empty date leaves the text as typed.
		/// </summary>
		private void txtDateFin_Validating(object sender, CancelEventArgs e)
		{
			if (!gbLoadControlsFrm)
			{
				StruEtatsPriberel strEtatsPriberel = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
				strRenvStruGestionEtatPriberelNodeSelected();
				//Transférer les infos dans la structure
				TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberel, false, true);
				if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsPriberel.strEtatsPriberelValues.vDateFin))
				{
					//Accéder à la fin du mois
					txtDateFin.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vRechDateFinMois(strEtatsPriberel.strEtatsPriberelValues.vDateFin));

				}
			}
		}

		/// <summary>
		/// Mirror of txtDateFin_Validating: a non-null start date is moved to the first day of its
		/// month, which matches the month-aligned comparison PreImpressionFrm performs before
		/// printing.
		/// </summary>
		private void txtDateDebut_Validating(object sender, CancelEventArgs e)
		{
			if (!gbLoadControlsFrm)
			{
				StruEtatsPriberel strEtatsPriberel = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
				strRenvStruGestionEtatPriberelNodeSelected();
				//Transférer les infos dans la structure
				TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberel, false, true);
				if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsPriberel.strEtatsPriberelValues.vDateDebut))
				{
					//Accéder au début du mois
					txtDateDebut.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vRechDateDebMois(strEtatsPriberel.strEtatsPriberelValues.vDateDebut));
				}
			}
		}
		#endregion

		#endregion
		#endregion

		#endregion
		
	}
}
