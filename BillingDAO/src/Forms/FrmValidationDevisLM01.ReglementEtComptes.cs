/*
 * Event handlers and helpers for the settlement, invoicing-day, account and mission fields of
 * FrmValidationDevisLM01, each working through a fresh StruRecondMission. Every handler builds a
 * new structure, calls Initialize, fills it from the form with
 * AffecterDatasToStruRecondMissionAfterInitializeFrm, then hands it by ref to
 * ClassesDAO.Missions06 routines. For most settlement controls the Missions06 calls run in a fixed
 * order: RensStruDateDelaiRgltForMisOrFac, then an ApresModif routine matching the control, then
 * RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt, which also receives
 * gbTestZonesRgltFrm by ref. The account-choice buttons store confirmed choices in form-level gsz
 * fields, and RensStruMissionForAddFrm later reads the sale-account pair. The last two methods
 * copy form controls and quote data into a mission structure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmValidationDevisLM01 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Does nothing unless gNoLoadUnLoadFrm is true. Nothing is kept between events except form
		/// fields, because the structure is rebuilt on every change.
		/// </summary>
		private void dbcDelaiReglement_SelectedValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// A new structure per event, built with the form's ArgumentsDAO and ClassesDAO, so no
			// value from an earlier event leaks into this recalculation.
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				// Every handler below runs Initialize before
				// AffecterDatasToStruRecondMissionAfterInitializeFrm. The structure therefore
				// holds the form's current values when the Missions06 routines see it.
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				// The Missions06 steps run only while gbTestZonesRgltFrm is true. The flag is
				// passed by ref to the last step, so that step can change it and switch off later
				// handlers that test it.
				if (gbTestZonesRgltFrm == true)
				{
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					// The only difference from the date option handlers: this control goes through
					// ApresModifDelaiReglement instead of ApresModifDateReglement.
					ClassesDAO.Missions06.ApresModifDelaiReglement(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		private void optDateRgltDateDeFacture_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				// CheckedChanged also fires when an option is cleared. The Checked test limits the
				// recalculation to the option that became checked.
				if (optDateRgltDateDeFacture.Checked == true && gbTestZonesRgltFrm == true)
				{
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		private void optDateRgltDeCeMois_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				// Same pipeline as the other date options, guarded by this option's own Checked
				// state.
				if (optDateRgltDeCeMois.Checked == true && gbTestZonesRgltFrm == true)
				{
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		private void optDateRgltFinDeMois_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				// The day text box is emptied whenever gNoLoadUnLoadFrm is true, even when this
				// option is being cleared rather than checked, and before the Checked test.
				txtJourDateReglement.Text = "";
				if (optDateRgltFinDeMois.Checked == true && gbTestZonesRgltFrm == true)
				{
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		private void optDateRgltIndefini_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				// As with the end-of-month option, the day text box is emptied before the Checked
				// test, so clearing this option empties it too.
				txtJourDateReglement.Text = "";
				if (optDateRgltIndefini.Checked == true && gbTestZonesRgltFrm == true)
				{
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		private void optDateRgltMoisSuivant_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				// Unlike the end-of-month and undefined options, this one leaves
				// txtJourDateReglement untouched.
				if (optDateRgltMoisSuivant.Checked == true && gbTestZonesRgltFrm == true)
				{
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		private void optDateRgltMoisSuivant10_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				if (optDateRgltMoisSuivant10.Checked == true && gbTestZonesRgltFrm == true)
				{
					// The day is set to 10 after the structure was filled from the form and before
					// the three Missions06 calls.
					SetTxtJourDateReglementFrm(10);
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		private void optDateRgltMoisSuivant20_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				if (optDateRgltMoisSuivant20.Checked == true && gbTestZonesRgltFrm == true)
				{
					// Same as the 10 variant, with the day set to 20.
					SetTxtJourDateReglementFrm(20);
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		/// <summary>
		/// eventArgs.Cancel is never set here, so validation never keeps focus in the text box. The
		/// handler only recalculates through ApresModifDateReglement.
		/// </summary>
		private void txtJourDateReglement_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				if (gbTestZonesRgltFrm == true)
				{
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					ClassesDAO.Missions06.ApresModifDateReglement(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		/// <summary>
		/// Same three-step pipeline, with ApresModifJourFacturation as the middle step. Cancel is
		/// not set either.
		/// </summary>
		private void txtJourFacturation_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				if (gbTestZonesRgltFrm == true)
				{
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					ClassesDAO.Missions06.ApresModifJourFacturation(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		/// <summary>
		/// Only two steps here, with no ApresModif routine between filling the settlement structure
		/// and refreshing the zones.
		/// </summary>
		private void dbcTypeEcheance_SelectedValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gNoLoadUnLoadFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				if (gbTestZonesRgltFrm == true)
				{
					ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMission);
					ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMission, ref gbTestZonesRgltFrm);
				}
			}
		}

		/// <summary>
		/// Guarded only by gbTestZonesRgltFrm, not by gNoLoadUnLoadFrm, so it can run while
		/// gNoLoadUnLoadFrm is false.
		/// </summary>
		private void chkDossierArchive_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			if (gbTestZonesRgltFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				// The check box field is passed by ref, so the routine may read or replace the
				// control reference held in chkDossierArchiveOnMission.
				ClassesDAO.Missions06.AfterCheckStateChangedChkDossierArchive(ref strRecondMission, ref chkDossierArchiveOnMission);
			}
		}

		private void chkSeuilFacturation_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			// Same guard as the archive check box: only gbTestZonesRgltFrm is tested.
			if (gbTestZonesRgltFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				ClassesDAO.Missions06.AfterCheckStateChangedChkSeuilFacturation(ref strRecondMission, ref chkSeuilFacturation);
			}
		}

		/// <summary>
		/// No guard flag: every click builds the structure and opens the account choice.
		/// </summary>
		private void cmdChoixCompteClient_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			strRecondMission.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
			// The text box is passed by ref so the routine can update it.
			// EnumMajCompteClient.Mission tells the routine which level the update is for.
			ClassesDAO.Missions06.ClickOnCmdChoixCompteClient(ref strRecondMission, ref txtCompteClientMission, BillingDAO.ConstantsTypes.EnumMajCompteClient.Mission);
			// The form fields change only when the choice is confirmed. Otherwise they keep their
			// previous account and analytic section.
			if (strRecondMission.strModifyMission.bChoixCompteClientOK == true)
			{
				gszCompteTiersParDefautCompte = strRecondMission.strModifyMission.szCompteTiersParDefautCompte;
				gszCompteTiersParDefautSectAna = strRecondMission.strModifyMission.szCompteTiersParDefautSectAna;
			}
		}

		private void cmdChoixCompteVenteParDefaut_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			strRecondMission.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
			// Same pattern as the customer account: the text box is passed by ref, and the result
			// is kept only if bChoixCompteVenteDefautOK is set.
			ClassesDAO.Missions06.ClickOnCmdChoixCompteVenteParDefaut(ref strRecondMission, ref txtCompteVenteParDefautMission);
			if (strRecondMission.strModifyMission.bChoixCompteVenteDefautOK == true)
			{
				// These two fields are read later by RensStruMissionForAddFrm as
				// vszMiaCompteVenteDefaut and vszMiaCodeSectionAnalytique.
				gszCompteVenteParDefautCompte = strRecondMission.strModifyMission.szCompteVenteParDefautCompte;
				gszCompteVenteParDefautSectAna = strRecondMission.strModifyMission.szCompteVenteParDefautSectAna;
			}
		}

		private void cmdChoixCompteAuxiliaireFD_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			strRecondMission.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
			// Same pattern for the auxiliary account, with the result gated by
			// bChoixCompteAuxiliaireFDOK.
			ClassesDAO.Missions06.ClickOnCmdChoixCompteAuxiliaireFD(ref strRecondMission, ref txtCompteAuxiliaireFDMission);
			if (strRecondMission.strModifyMission.bChoixCompteAuxiliaireFDOK == true)
			{
				gszCompteAuxFDParDefautCompte = strRecondMission.strModifyMission.szCompteAuxFDParDefautCompte;
				gszCompteAuxFDParDefautSectAna = strRecondMission.strModifyMission.szCompteAuxFDParDefautSectAna;
			}
		}

		private void cmdChoixDossierProprietaire_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Three structures are used: the mission structure for the choice, and the
			// quote-validation and quote-management structures for displaying the result.
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);
			BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevis = new BillingDAO.ConstantsTypes.StruDatasValidDevis(ArgumentsDAO, ClassesDAO);
			// The quote structure is taken from the selected tree node before anything else runs.
			BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevis = strRenvStruGestionDevisNodeSelected();

			// strDatasValidDevis is filled from the form before the choice, because its strArg is
			// needed to open the database afterwards.
			TransfererDatasToStruDatasValidDevis(ref strDatasValidDevis);
			strRecondMission.Initialize();
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
			ClassesDAO.Missions06.ClickOnCmdChoixDossierProprietaire(ref strRecondMission);
			// The database is opened only when a new owner dossier was confirmed. A cancelled
			// choice leaves the form and connection untouched.
			if (strRecondMission.strModifyMission.bChoixDossierProprietaireOK == true)
			{
				// The open call gets strDatasValidDevis.strArg and the close call gets
				// strArg.strTbaSql. The two bracket the display of the new owner dossier code.
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasValidDevis.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
				AffDossierProprietaireFrm(ref strDatasValidDevis, ref strGestionDevis, strRecondMission.strModifyMission.szNewCodeDossierProprietaire);
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevis.strArg.strTbaSql);
			}
		}

		private void txtAdresseEmailEnvoiFacture_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			BillingDAO.ConstantsTypes.StruRecondMission strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(ArgumentsDAO, ClassesDAO);

			// Guarded only by gbTestZonesRgltFrm. Cancel is never set, so focus always leaves the
			// box.
			if (gbTestZonesRgltFrm == true)
			{
				strRecondMission.Initialize();
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMission);
				// The text box is passed by ref so the routine can act on the entered address.
				ClassesDAO.Missions06.OnValidatingTxtAdresseEmailEnvoiFacture(ref strRecondMission, ref txtAdresseEmailEnvoiFactureMission);
			}
		}

		/// <summary>
		/// Fills strRecondMissionArg.strTablesMission (strMic, strMim, strMis, strMia, strMil,
		/// strAdr) and the strModifyMission flags from the form controls. The values come from text
		/// boxes, check boxes, combos and the quote structure. Text goes through
		/// vszRenvoieVariantChaine with true, dates through vRenvoieDateWithJJMMAAAA, and booleans
		/// through iRenvIntegerWithBoolean, so the structure stores them as integers.
		/// </summary>
		private void RensStruMissionForAddFrm(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg, ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg)
		{
			strRecondMissionArg.strTablesMission.strMic.vszMicLibelleMission = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLibelleMissionMission.Text, true);
			strRecondMissionArg.strTablesMission.strMic.vszMicCodeMission = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeMissionMission.Text, true);
			strRecondMissionArg.strTablesMission.strMim.vszMimCodeMillesime = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeMillesimeMission.Text, true);
			// Dates are parsed from the text box content. Start and end are read independently,
			// with no ordering check here.
			strRecondMissionArg.strTablesMission.strMis.vMisDateDebut = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutMission.Text, true));
			strRecondMissionArg.strTablesMission.strMis.vMisDateFin = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinMission.Text, true));
			// Without the bDroitsBudgets2Frm right, the budget period is the mission period: a
			// mission text start and end give the same two dates for the budget. With the right,
			// the budget dates are parsed from their own text boxes.
			if (strDatasValidDevisArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm == false)
			{
				strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget = strRecondMissionArg.strTablesMission.strMis.vMisDateDebut;
				strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget = strRecondMissionArg.strTablesMission.strMis.vMisDateFin;
			}
			else
			{
				strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutBudget.Text, true));
				strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinBudget.Text, true));
			}
			// Fixed values for a new mission: no site name, not locked, not closed, and production
			// set to true.
			strRecondMissionArg.strTablesMission.strMis.vszMisNomSite = null;
			strRecondMissionArg.strTablesMission.strMis.viMisVerrouillee = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
			strRecondMissionArg.strTablesMission.strMis.viMisCloture = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
			strRecondMissionArg.strTablesMission.strMis.viMisProductionFacturation = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
			// Runs before the quote link and check box fields are written, so those assignments
			// below take effect after it.
			ClassesDAO.Missions05.RensStruTableMissionAutreWithModeValorisationCollaborateur(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strTablesMission.strMia);
			// Links the new mission to the quote through its record number and GUID from
			// strGestionDevisArg.strDmm.
			strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregDmm = strGestionDevisArg.strDmm.vlDmmNoEnreg;
			strRecondMissionArg.strTablesMission.strMia.vszMiaRefGuidDmm = strGestionDevisArg.strDmm.vszDmmGuid;
			// The mission letter flag is fixed to false rather than read from a control.
			strRecondMissionArg.strTablesMission.strMia.viMiaLettreDeMission = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
			// Each check box below goes through vbRenvCheckBoxEnBool and then
			// iRenvIntegerWithBoolean, giving the integer form of its checked state.
			strRecondMissionArg.strTablesMission.strMis.viMisAvecBU = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecBU));
			strRecondMissionArg.strTablesMission.strMis.viMisAvecLI = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecLI));
			strRecondMissionArg.strTablesMission.strMia.viMiaMissionJuridique = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissMissionJuridiqueInterne));
			strRecondMissionArg.strTablesMission.strMia.viMiaAvecTVAIntra = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecTvaIntraMis));
			strRecondMissionArg.strTablesMission.strMia.viMiaImprSansNbreEtTauxLigneFactureTP = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMisImprSansNbreEtTauxLigneFactureTP));
			strRecondMissionArg.strTablesMission.strMia.viMiaInclureActiviteDansAdresse = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkActAdrMis));
			strRecondMissionArg.strTablesMission.strMia.viMiaLimiterFraisComplAuxFO_AC = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMisLimiterFraisComplAuxFO_AC));
			strRecondMissionArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRA = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGenererAvoirAvecRegleRA));
			strRecondMissionArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRABU = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGenererAvoirAvecRegleRABU));
			strRecondMissionArg.strTablesMission.strMia.viMiaGenererAvoirAvecRegleRALI = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGenererAvoirAvecRegleRALI));
			strRecondMissionArg.strTablesMission.strMia.viMiaRenseignerPrixRevientBU = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRenseignerPrixRevientBUMis));
			strRecondMissionArg.strTablesMission.strMia.viMiaRenseignerPrixRevientLI = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRenseignerPrixRevientLIMis));
			strRecondMissionArg.strTablesMission.strMia.viMiaImprFactureSansDetailLignesFOAC = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMisImprFactureSansDetailLignesFOAC));
			strRecondMissionArg.strTablesMission.strMia.viMiaImprAnnexeRARAFOFacture = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkImprimerAnnexeFactureRARAFO));
			strRecondMissionArg.strTablesMission.strMis.viMisVisibleIndefini = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMisVisibleIndefini));
			strRecondMissionArg.strTablesMission.strMia.viMiaRefFacActPrevMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRefActPrevMission));
			strRecondMissionArg.strTablesMission.strMia.viMiaRefFacActPrevLettreMission = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRefActPrevLettreMission));
			strRecondMissionArg.strTablesMission.strMia.viMiaRefFacActPrevBudget = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRefActPrevBudget));
			// The activation date is parsed from its text box in the same way as the mission
			// dates.
			strRecondMissionArg.strTablesMission.strMia.vMiaRefFacActDateActivation = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtRefFacActDateActivation.Text, true));
			// The two annex flags are fixed to false, not read from the form.
			strRecondMissionArg.strTablesMission.strMia.viMiaAnnexeActivitesTravaux = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
			strRecondMissionArg.strTablesMission.strMia.viMiaAnnexeObligationsLegales = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
			// The rate text is read with false instead of true, unlike the other texts. Its
			// decimal separator is normalised before the string is parsed to a double.
			strRecondMissionArg.strTablesMission.strMia.vlfMiaTauxTVA = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtTauxTVAMission.Text, false)), true, false);
			strRecondMissionArg.strTablesMission.strMis.vszMisCollaborateurMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateurMission);
			strRecondMissionArg.strTablesMission.strMis.vszMisResponsableMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcResponsableMission);
			// Both combos return their displayed text, which the Missions06 routines map back to a
			// code.
			strRecondMissionArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission = ClassesDAO.Missions06.szRenvCodeModeGestionBudgetWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcTypeBudgetMission));
			strRecondMissionArg.strTablesMission.strMia.vszMiaInformationsBancaires = ClassesDAO.Missions06.szRenvCodeInformationsBancairesWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcInformationsBancairesMission));
			// These come from cmdChoixCompteVenteParDefaut_Click. If no choice was ever confirmed,
			// they hold whatever value the fields had before.
			strRecondMissionArg.strTablesMission.strMia.vszMiaCompteVenteDefaut = gszCompteVenteParDefautCompte;
			strRecondMissionArg.strTablesMission.strMia.vszMiaCodeSectionAnalytique = gszCompteVenteParDefautSectAna;

			// Runs after every strMis and strMia assignment above. The strMil, strModifyMission
			// and strAdr values set below are written after this call.
			ClassesDAO.Missions06.CopyStruRecondMissionToTableMissionAutre(ref strRecondMissionArg);

			// The four invoice texts are each passed a length of 500.
			strRecondMissionArg.strTablesMission.strMil.vszMilCommentaireFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtCommentaireFactureMission.Text, true, 500);
			strRecondMissionArg.strTablesMission.strMil.vszMilLibelleFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtLibelleFactureMission.Text, true, 500);
			strRecondMissionArg.strTablesMission.strMil.vszMilPiedFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtPiedFactureMission.Text, true, 500);
			strRecondMissionArg.strTablesMission.strMil.vszMilTitreFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtTitreFactureMission.Text, true, 500);

			// All model-copy flags are cleared, so this path does not ask for budget activities,
			// planned activities, attributes or a billing plan from a model.
			strRecondMissionArg.strModifyMission.bAjoutMissAvecActivitesBudgetModele = false;
			strRecondMissionArg.strModifyMission.bAjoutMissAvecActivitesPrevuesLettMissModele = false;
			strRecondMissionArg.strModifyMission.bAjoutMissAvecAttributsBudgetModele = false;
			strRecondMissionArg.strModifyMission.bAjoutMissAvecAttributsFacturationModele = false;
			strRecondMissionArg.strModifyMission.bAjoutMissAvecPlanFacturationModele = false;

			//Activites prevues et referentiel
			strRecondMissionArg.strModifyMission.bAjoutMissAvecActivitesPrevuesFacturation = false;
			strRecondMissionArg.strModifyMission.bAjoutMissAvecReferentielActPrevFact = false;

			// Each address line is passed a length of 64, including postal code and city.
			strRecondMissionArg.strTablesMission.strAdr.vszAdrNomVoie = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse1Mission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse2 = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse2Mission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse3 = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse3Mission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrCodePostal = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtCodePostalMission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrVille = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtVilleMission.Text, true, 64);
		}

		/// <summary>
		/// Copies the entity, group and dossier records for the mission from the quote data, then
		/// loads the dossier history for the entity.
		/// </summary>
		private void RensStruRecondMissionDosEntGrpWithMisFrm(ref BillingDAO.ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref BillingDAO.ConstantsTypes.StruGestionDevis strGestionDevisArg, ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg)
		{
			// Must run first: it fills strDatasValidDevisArg.strDevisOneMission, which every copy
			// below reads.
			RechDatasMissionFacturationEntGrpDosWithMisFrm(ref strDatasValidDevisArg, ref strGestionDevisArg);
			strRecondMissionArg.strTablesMission.strDosEntite = strDatasValidDevisArg.strDevisOneMission.strDosEntite;
			strRecondMissionArg.strTablesMission.strDopEntite = strDatasValidDevisArg.strDevisOneMission.strDopEntite;
			strRecondMissionArg.strTablesMission.strDodEntite = strDatasValidDevisArg.strDevisOneMission.strDodEntite;
			strRecondMissionArg.strTablesMission.strDotEntite = strDatasValidDevisArg.strDevisOneMission.strDotEntite;
			strRecondMissionArg.strTablesMission.strDoqEntite = strDatasValidDevisArg.strDevisOneMission.strDoqEntite;
			// strDosEntite must already be assigned here, since it is passed to the history lookup
			// along with the period-end date taken from strArgConst. The returned boolean is not
			// used.
			ClassesDAO.RechEnregTables.bRechEnregTableHistoDossier(strDatasValidDevisArg.strArg, strRecondMissionArg.strHdoEntite, strRecondMissionArg.strTablesMission.strDosEntite, ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strRecondMissionArg.strArg.strArgConst));
			// Group records and then the dossier records are copied the same way as the entity
			// records above.
			strRecondMissionArg.strTablesMission.strGrp = strDatasValidDevisArg.strDevisOneMission.strGrp;
			strRecondMissionArg.strTablesMission.strGra = strDatasValidDevisArg.strDevisOneMission.strGra;
			strRecondMissionArg.strTablesMission.strDosDossier = strDatasValidDevisArg.strDevisOneMission.strDosDossier;
			strRecondMissionArg.strTablesMission.strDopDossier = strDatasValidDevisArg.strDevisOneMission.strDopDossier;
			strRecondMissionArg.strTablesMission.strDodDossier = strDatasValidDevisArg.strDevisOneMission.strDodDossier;
			strRecondMissionArg.strTablesMission.strDotDossier = strDatasValidDevisArg.strDevisOneMission.strDotDossier;
			strRecondMissionArg.strTablesMission.strDoqDossier = strDatasValidDevisArg.strDevisOneMission.strDoqDossier;
		}
	}
}
