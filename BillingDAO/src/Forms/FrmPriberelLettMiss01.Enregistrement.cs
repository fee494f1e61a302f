/*
 * Loads the file picker and edits and saves one mission letter for the mission selected in
 * trvMissions. LoadCollaboAndDroitUtilisateurFrm stores the user's rights in
 * gStrDroitsCollPriberel, and LoadDbcComboDossiersFrm then uses them to choose which files fill
 * dbcDossier. On save, bEnregistrerOneLettMissFrm re-reads the mission from SQL Server and builds
 * a StruRecondMission from the loaded tables and the form controls. It resolves reference numbers
 * to GUIDs, updates the mission and its address, and reloads the result into the selected tree
 * node. The SetEnable helpers turn grid editing and their buttons on or off together.
 */
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Dossiers;
using BillingDAO.Libraries;
using BillingDAO.Missions;
using BillingDAO.Tables;

namespace BillingDAO.Forms
{
	public partial class FrmPriberelLettMiss01 : Form
	{
		
		#region Codes saisis par l'utilisateur frmPriberel.

		/// <summary>
		/// Fills dbcDossier with the files the user may work on and warns when the preset file code
		/// cannot be selected. It also loads the mission budget type combo and the payment
		/// delay/date controls. Each database step opens and closes its own connection.
		/// </summary>
		private void LoadDbcComboDossiersFrm(ref StruMissionBudget strMissionBudgetArg)
		{
			string szQryArg;
			SqlConnection sqlcConnectionArg = default;
			// A local StruRecondMission is built here only to feed LoadControlesDelaiDateReglement
			// at the end; it is not passed back to the caller.
			StruRecondMission strRecondMissionLoc = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			ClsChoixDossier03 clsChoixDossier03Local = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
			string szMsgLocal = "";

			clsChoixDossier03Local.RazElementsForResultat();
			strRecondMissionLoc.Initialize();

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionLoc);

			// The file is looked up by code before the combo is filled, because the warning
			// message further down reads the file's name and viDosArchive from strDosDossier.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3);
			{
				strMissionBudgetArg.strTablesMission.strDosDossier.vszDosCodeDossier = strMissionBudgetArg.strFiltrePrcp01.strRemplirTba.szCodeDossierForBudgetsTempsMissionsDossierFrm;
				ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strMissionBudgetArg.strArg, strMissionBudgetArg.strTablesMission.strDosDossier);
			}
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

			// Uses a separate SqlConnection rather than the ADO base opened above, because
			// LoadDatas takes the connection object directly.
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlcConnectionArg, 3);
			{
				// Administrators get a reset rights filter, so the query is not narrowed to one
				// collaborator. Other users get their own id together with the BudgetTemps right.
				if (gStrDroitsCollPriberel.bDroitAdmPriberel)
				{
					clsChoixDossier03Local.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
				}
				else
				{
					clsChoixDossier03Local.clsDroitsPriberelFacturationVpdFrm.gszCodeCollaboDroitsPriberelVpdFrm = strMissionBudgetArg.strArg.GetUserIdCoalaFrm();
					clsChoixDossier03Local.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = ConstantsTypes.EnumDroitsPriberelFacturation.BudgetTemps;
				}

				// Passed to the query builder together with the rights filter before
				// szQryCtrlDossiers composes the SQL.
				clsChoixDossier03Local.gviGrpDosArchiveVpdFrm = 1;

				szQryArg = clsChoixDossier03Local.szQryCtrlDossiers();

				clsForDataComboDossier.LoadDatas(sqlcConnectionArg, szQryArg, "Dossiers");

				// The list shows the dosNomCodeDossier001 column, and SelectedValue works on
				// dosCodeDossier. The preset file code below is matched against that code column.
				clsForDataComboDossier.ConnectDbComboToDatas(dbcDossier, "dosNomCodeDossier001", "dosCodeDossier");

				dbcDossier.MaxDropDownItems = 15;

				// Only a non-empty preset code is tried. With no code, the combo is left without a
				// forced selection and no warning is shown.
				if (ClassesDAO.CopyLibrary.szNullVide(strMissionBudgetArg.strFiltrePrcp01.strRemplirTba.szCodeDossierForBudgetsTempsMissionsDossierFrm) != "")
				{
					dbcDossier.SelectedValue = strMissionBudgetArg.strFiltrePrcp01.strRemplirTba.szCodeDossierForBudgetsTempsMissionsDossierFrm;

					// If the combo yields no value after being set to the code, that file is not
					// among the rows the filtered query returned. The user is then told why, using
					// the data looked up earlier.
					if (ClassesDAO.CopyLibrary.bTesteIsNull(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossier)))
					{
						szMsgLocal = "Vous voulez modifier ou créer des lettres de mission sur le dossier ";
						szMsgLocal = szMsgLocal + "'";
						szMsgLocal = szMsgLocal + strMissionBudgetArg.strTablesMission.strDosDossier.vszDosNomDossier + Strings.Space(1) + "(";
						szMsgLocal = szMsgLocal + strMissionBudgetArg.strFiltrePrcp01.strRemplirTba.szCodeDossierForBudgetsTempsMissionsDossierFrm;
						szMsgLocal = szMsgLocal + ")'.\r\n";

						// The reason is chosen from the archive flag. A file that is not archived
						// but still missing from the list is reported as a rights problem; an
						// archived one is reported as archived.
						if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strTablesMission.strDosDossier.viDosArchive))
						{
							szMsgLocal = szMsgLocal + "Vous n'avez pas les droits 'Tous droits / Budgets des temps' ";
							szMsgLocal = szMsgLocal + "sur ce dossier";
						}
						else
						{
							szMsgLocal = szMsgLocal + "Ce dossier est archivé dans la base SQL Server";
						}

						szMsgLocal = szMsgLocal + " : \r\n";
						szMsgLocal = szMsgLocal + "il est impossible de créer/modifier des lettres de mission sur ce dernier.";
						ClassesDAO.CopyLibrary.DialogMess(true, szMsgLocal, this.Text);
					}
				}
			}
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlcConnectionArg);

			ClassesDAO.BudgetsActivites03.LoadDbcTypeBudgetMission(ref dbcTypeBudgetMission, true);

			ClassesDAO.Missions06.LoadControlesDelaiDateReglement(ref strRecondMissionLoc);
		}

		/// <summary>
		/// Loads the current collaborator and their rights, then sets the window title. It must run
		/// before LoadDbcComboDossiersFrm, which depends on gStrDroitsCollPriberel.
		/// </summary>
		private void LoadCollaboAndDroitUtilisateurFrm(ref StruMissionBudget strMissionBudgetArg)
		{
			StruGestCollOnLoadForm strGestCollOnLoadFormLoc = new StruGestCollOnLoadForm();
			string szTitreFenetre;

			ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strMissionBudgetArg.strArg, ref strMissionBudgetArg.strDroitsCollPriberel, ref strGestCollOnLoadFormLoc, true);

			// Kept in a field because LoadDbcComboDossiersFrm reads gStrDroitsCollPriberel to choose
			// between the admin and the per-user file filter.
			gStrDroitsCollPriberel = strMissionBudgetArg.strDroitsCollPriberel;

			// The title ends with szFinTitreFenForFact, a suffix filled in by
			// LoadCollaboAndDroitUtilisateurForPriberel.
			szTitreFenetre = "Contoso - Lettre de mission du dossier" + strGestCollOnLoadFormLoc.szFinTitreFenForFact;

			Text = szTitreFenetre;
		}

		/// <summary>
		/// Builds the tables of the record to save from two sources. The mission tables (Mis, Mia,
		/// Mic, Mim, Mil, Adr) come from the freshly re-read StruMissionBudget. The group, entity
		/// and file tables (Grp, Gra, Dos/Dop/Dod/Dot/Doq) come from the struct stored on the
		/// selected tree node. Each table is taken through its own Clone call.
		/// </summary>
		private void CopyStruMissionBudgetToStruRecondMission(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, ref StruRecondMission strRecondMissionArg)
		{
			strRecondMissionArg.strTablesMission.strMis = strMissionBudgetArg.strTablesMission.strMis.Clone();
			strRecondMissionArg.strTablesMission.strMia = strMissionBudgetArg.strTablesMission.strMia.Clone();
			strRecondMissionArg.strTablesMission.strMic = strMissionBudgetArg.strTablesMission.strMic.Clone();
			strRecondMissionArg.strTablesMission.strMim = strMissionBudgetArg.strTablesMission.strMim.Clone();
			strRecondMissionArg.strTablesMission.strMil = strMissionBudgetArg.strTablesMission.strMil.Clone();
			strRecondMissionArg.strTablesMission.strAdr = strMissionBudgetArg.strTablesMission.strAdr.Clone();

			strRecondMissionArg.strTablesMission.strGrp = strGestionMissDossPriberelArg.strTablesMission.strGrp.Clone();
			strRecondMissionArg.strTablesMission.strGra = strGestionMissDossPriberelArg.strTablesMission.strGra.Clone();
			strRecondMissionArg.strTablesMission.strDosEntite = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.Clone();
			strRecondMissionArg.strTablesMission.strDopEntite = strGestionMissDossPriberelArg.strTablesMission.strDopEntite.Clone();
			strRecondMissionArg.strTablesMission.strDodEntite = strGestionMissDossPriberelArg.strTablesMission.strDodEntite.Clone();
			strRecondMissionArg.strTablesMission.strDotEntite = strGestionMissDossPriberelArg.strTablesMission.strDotEntite.Clone();
			strRecondMissionArg.strTablesMission.strDoqEntite = strGestionMissDossPriberelArg.strTablesMission.strDoqEntite.Clone();

			strRecondMissionArg.strTablesMission.strDosDossier = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.Clone();
			strRecondMissionArg.strTablesMission.strDopDossier = strGestionMissDossPriberelArg.strTablesMission.strDopDossier.Clone();
			strRecondMissionArg.strTablesMission.strDodDossier = strGestionMissDossPriberelArg.strTablesMission.strDodDossier.Clone();
			strRecondMissionArg.strTablesMission.strDotDossier = strGestionMissDossPriberelArg.strTablesMission.strDotDossier.Clone();
			strRecondMissionArg.strTablesMission.strDoqDossier = strGestionMissDossPriberelArg.strTablesMission.strDoqDossier.Clone();
		}

		/// <summary>
		/// Fills strRecondMissionArg with the mission as it will be saved: the loaded tables first,
		/// then the values typed in the form. The returned flag starts true and no line here
		/// changes it, so in this code it returns true; failures surface in the caller's database
		/// steps.
		/// </summary>
		private bool bRensStruMissionForUpdateFrm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, ref StruRecondMission strRecondMissionArg)
		{
			bool bMissionCreee_ModifieeLoc = true;

			CopyStruMissionBudgetToStruRecondMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, ref strRecondMissionArg);

			// These two Missions06 calls run before any control is read. For any field that both
			// they and the lines below set, the control's value is what remains.
			ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac(ref strRecondMissionArg);

			ClassesDAO.Missions06.CopyStruRecondMissionToTableMissionAutre(ref strRecondMissionArg);

			strRecondMissionArg.strTablesMission.strMia.viMiaAnnexeActivitesTravaux = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAnnexeActivitesTravauxMission));
			strRecondMissionArg.strTablesMission.strMia.viMiaAnnexeObligationsLegales = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAnnexeObligationsLegales));

			// Dates are read from text in day/month/year form. A blank box is passed through
			// vszRenvoieVariantChaine with its flag set to true before conversion.
			strRecondMissionArg.strTablesMission.strMia.vMiaDatePropositionLettreMission = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDatePropositionLettMiss.Text, true));
			// Combo selections are stored as record numbers. RensFieldsRefGuidInTableMissionAutre
			// later turns zero or null numbers into null and looks up the GUID for the others.
			strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregMbu = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPlanFactPeriodicite), true, true);
			strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregCaf = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcPlanFactTypeRegle), true, true);
			strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcModeValorisation), true, true);
			strRecondMissionArg.strTablesMission.strMia.vlMiaNbrePeriodicitePlanFactLettreMission = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPlanFactNbreMoisTrimestres.Text, true), true, false);

			// The fee amount goes through vszFormateNombreWithSeparateurDecimal before parsing, so
			// the typed decimal separator is normalised before conversion to double. The VAT rate
			// below is read the same way.
			strRecondMissionArg.strTablesMission.strMia.vlfMiaMontantHonorairesLettreMission = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtPlanFactMontantHonoraires.Text, false)), true, true);

			// The signature date follows the signed flag already held in Mia. When the letter is
			// not signed, any date is cleared.
			if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strTablesMission.strMia.viMiaLettreMissionSigneeParClient))
			{
				strRecondMissionArg.strTablesMission.strMia.vMiaDateSignatureLettreMissionParClient = null;
			}
			else
			{
				// When the letter is signed but has no date, today's date is used. An existing
				// date is kept.
				if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strTablesMission.strMia.vMiaDateSignatureLettreMissionParClient))
				{
					strRecondMissionArg.strTablesMission.strMia.vMiaDateSignatureLettreMissionParClient = ClassesDAO.CopyLibrary.vDateJour();
				}

				// The production invoicing flag is only ever set here, and only for a signed
				// letter on a file whose type is exactly "Production". Other cases leave
				// viMisProductionFacturation as loaded.
				if (ClassesDAO.CopyLibrary.szNullVide(strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosType) == "Production")
				{
					strRecondMissionArg.strTablesMission.strMis.viMisProductionFacturation = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
				}
			}

			// Invoice texts are passed with a limit of 500, and the address lines below with a
			// limit of 64.
			strRecondMissionArg.strTablesMission.strMil.vszMilCommentaireFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtCommentaireFactureMission.Text, true, 500);
			strRecondMissionArg.strTablesMission.strMil.vszMilLibelleFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtLibelleFactureMission.Text, true, 500);
			strRecondMissionArg.strTablesMission.strMil.vszMilPiedFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtPiedFactureMission.Text, true, 500);
			strRecondMissionArg.strTablesMission.strMil.vszMilTitreFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtTitreFactureMission.Text, true, 500);

			strRecondMissionArg.strTablesMission.strAdr.vszAdrNomVoie = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse1Mission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse2 = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse2Mission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse3 = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse3Mission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrCodePostal = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtCodePostalMission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrVille = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtVilleMission.Text, true, 64);

			// Each check box is converted to bool and then to the integer form the Mis/Mia fields
			// store.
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
			strRecondMissionArg.strTablesMission.strMia.vMiaRefFacActDateActivation = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtRefFacActDateActivation.Text, true));
			strRecondMissionArg.strTablesMission.strMia.vlfMiaTauxTVA = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtTauxTVAMission.Text, false)), true, true);

			strRecondMissionArg.strTablesMission.strMis.vszMisCollaborateurMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCollaborateurMission);
			strRecondMissionArg.strTablesMission.strMis.vszMisResponsableMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcResponsableMission);
			// The default sales account and analytic section come from form fields, not from any
			// control on this page.
			strRecondMissionArg.strTablesMission.strMia.vszMiaCompteVenteDefaut = gszCompteVenteParDefautCompte;
			strRecondMissionArg.strTablesMission.strMia.vszMiaCodeSectionAnalytique = gszCompteVenteParDefautSectAna;

			strRecondMissionArg.strTablesMission.strAdr.vszAdrNomVoie = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse1Mission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse2 = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse2Mission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrAdresse3 = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtAdresse3Mission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrCodePostal = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtCodePostalMission.Text, true, 64);
			strRecondMissionArg.strTablesMission.strAdr.vszAdrVille = ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(txtVilleMission.Text, true, 64);

			// The bank details combo holds a label. szRenvCodeInformationsBancairesWithLibelle
			// maps that label back to the code that is stored.
			strRecondMissionArg.strTablesMission.strMia.vszMiaInformationsBancaires = ClassesDAO.Missions06.szRenvCodeInformationsBancairesWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextBis(dbcInformationsBancairesMission));

			return bMissionCreee_ModifieeLoc;
		}

		/// <summary>
		/// Turns the three record numbers held in Mia (valuation mode product, periodicity,
		/// category) into number and GUID pairs. It expects the ADO base in strArg to be open
		/// already, as the caller ensures.
		/// </summary>
		private void RensFieldsRefGuidInTableMissionAutre(ref StruRecondMission strRecondMissionArg)
		{
			TableProduits pdtProduitsLoc = new TableProduits();
			TableProduitTer pdtProduitTerLoc = new TableProduitTer();
			TableProduitAutre pdtProduitAutreLoc = new TableProduitAutre();
			TablePeriodicite pdtPeriodiciteLoc = new TablePeriodicite();
			TableCategorieFamille pdtCategorieFamilleLoc = new TableCategorieFamille();

			// Null and zero are treated alike by lNullZero. For example, an empty or 0 selection
			// in dbcModeValorisation stores null for both the number and the GUID, rather than a 0
			// reference.
			if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation) == 0)
			{
				strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation = null;
				strRecondMissionArg.strTablesMission.strMia.vszMiaRefGuidPrdModeValorisation = null;
			}
			else
			{
				// The number is copied into a blank product row, and
				// bRechEnregTableProduitsWithNoEnreg fills the row. The number is then written
				// back together with the GUID. The ProduitTer and ProduitAutre rows are needed
				// only by the lookup call.
				pdtProduitsLoc.vlPrdNoEnreg = strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation;
				ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strRecondMissionArg.strArg, pdtProduitsLoc, pdtProduitTerLoc, pdtProduitAutreLoc);

				strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation = pdtProduitsLoc.vlPrdNoEnreg;
				strRecondMissionArg.strTablesMission.strMia.vszMiaRefGuidPrdModeValorisation = pdtProduitsLoc.vszPrdGuid;
			}
			
			// Same null-or-lookup rule for the periodicity reference, chosen in
			// dbcPlanFactPeriodicite.
			if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregMbu) == 0)
			{
				strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregMbu = null;
				strRecondMissionArg.strTablesMission.strMia.vszMiaRefGuidMbu = null;
			}
			else
			{
				pdtPeriodiciteLoc.vlMbuNoEnreg = strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregMbu;
				ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strRecondMissionArg.strArg, pdtPeriodiciteLoc);

				strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregMbu = pdtPeriodiciteLoc.vlMbuNoEnreg;
				strRecondMissionArg.strTablesMission.strMia.vszMiaRefGuidMbu = pdtPeriodiciteLoc.vszMbuGuid;
			}

			// Same rule for the category reference, chosen in dbcPlanFactTypeRegle.
			if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregCaf) == 0)
			{
				strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregCaf = null;
				strRecondMissionArg.strTablesMission.strMia.vszMiaRefGuidCaf = null;
			}
			else
			{
				pdtCategorieFamilleLoc.vlCafNoEnreg = strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregCaf;
				ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strRecondMissionArg.strArg, pdtCategorieFamilleLoc);

				strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregCaf = pdtCategorieFamilleLoc.vlCafNoEnreg;
				strRecondMissionArg.strTablesMission.strMia.vszMiaRefGuidCaf = pdtCategorieFamilleLoc.vszCafGuid;
			}
		}

		/// <summary>
		/// Saves the mission letter shown for the selected node. It runs in three database rounds,
		/// each with its own open and close: re-read the mission, update it, then re-read it again.
		/// Each round runs only if the previous one succeeded. It returns false as soon as a round
		/// fails, and the node is refreshed only after all three succeed.
		/// </summary>
		private bool bEnregistrerOneLettMissFrm()
		{
			bool bMissionCreee_ModifieeLoc;
			StruMissionBudget strMissionBudgetLoc = new StruMissionBudget(ArgumentsDAO, ClassesDAO);
			StruRecondMission strRecondMissionLoc = new StruRecondMission(ArgumentsDAO, ClassesDAO);

			bMissionCreee_ModifieeLoc = true;

			// The node struct supplies the group, entity and file tables. It is also what gets
			// stored back on the node at the end.
			StruGestionMissDossPriberel strGestionMissDossPriberelLoc = strRenvStruMissionBudgetNodeSelected();

			strRecondMissionLoc.Initialize();

			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionLoc);

			// The form's identifiers are copied into strMissionBudgetLoc so that the next lookup
			// can find the mission in SQL Server.
			TransfererDatasToStruMissionBudgetFrm(ref strMissionBudgetLoc, true);

			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionLoc.strArg, 3);
			{
				if (!ClassesDAO.BudgetsDossier01.bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc, true))
				{
					bMissionCreee_ModifieeLoc = false;
				}
			}
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionLoc.strArg.strTbaSql);

			// The form values are merged only after a successful re-read, so the save is always
			// built on the current database row.
			if (bMissionCreee_ModifieeLoc) { bMissionCreee_ModifieeLoc = bRensStruMissionForUpdateFrm(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc, ref strRecondMissionLoc); }

			if (bMissionCreee_ModifieeLoc)
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionLoc.strArg, 3);
				{
					// The GUIDs are resolved inside this open block because the lookups use the
					// open base.
					RensFieldsRefGuidInTableMissionAutre(ref strRecondMissionLoc);

					// bTesterDatasAndUpdateOneMission both checks and writes the data. The address
					// row is updated only when it reports success.
					bMissionCreee_ModifieeLoc = ClassesDAO.Missions05.bTesterDatasAndUpdateOneMission(ref strRecondMissionLoc);
					{
						if (bMissionCreee_ModifieeLoc)
						{
							ClassesDAO.Missions05.UpdateEnregInAdressesWithStruRecondMission(ref strRecondMissionLoc);
						}
					}
				}
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionLoc.strArg.strTbaSql);
			}

			if (bMissionCreee_ModifieeLoc)
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionLoc.strArg, 3);
				{
					// Re-reading after the update means the tree node stores what the database now
					// holds, not the form's in-memory copy.
					if (!ClassesDAO.BudgetsDossier01.bRechMissionInBddSqlWithStruMissionBudget(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc, true))
					{
						bMissionCreee_ModifieeLoc = false;
					}
					else
					{
						ClassesDAO.BudgetsDossier01.CopyStruTablesStruMissionBudgetToStruGestionMissDossPriberel(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc, false);

						// SelectedNode is dereferenced with no check, so a mission node must be
						// selected whenever this method runs.
						trvMissions.SelectedNode.Tag = strGestionMissDossPriberelLoc;
						
						SetEnableAfterSelectionMission(ref strMissionBudgetLoc, ref strGestionMissDossPriberelLoc, true);
					}
				}
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionLoc.strArg.strTbaSql);
			}

			return bMissionCreee_ModifieeLoc;
		}

		/// <summary>
		/// Saves whenever the validated control loses focus. Setting Cancel to true on a failed
		/// save keeps focus on the control, so the user cannot leave it with unsaved changes.
		/// </summary>
		private void controlLettMiss_Validating(object sender, CancelEventArgs e)
		{
			if (!bEnregistrerOneLettMissFrm())
			{
				e.Cancel = true;
				return;
			}

			e.Cancel = false;
		}

		/// <summary>
		/// Enables or disables the rules grid and its three buttons together. The grid's ReadOnly
		/// is the inverse of the flag, so editing is possible only when the buttons are usable.
		/// </summary>
		private void SetEnableCtrlGridsReglesFrm(bool bEnableArg)
		{
			cmdAjoutOneLineRegle.Enabled = bEnableArg;
			cmdDelOneLineRegle.Enabled = bEnableArg;
			cmdRazPlanFacturation.Enabled = bEnableArg;

			dtgGridRegles.ReadOnly = !bEnableArg;
		}

		/// <summary>
		/// Same pattern for the invoice element grid and its add, delete and valuation buttons.
		/// </summary>
		private void SetEnableCtrlGridsEltFacFrm(bool bEnableArg)
		{
			cmdAjoutOneLineEltFac.Enabled = bEnableArg;
			cmdDelOneLineEltFac.Enabled = bEnableArg;
			cmdCalcValorEltFac.Enabled = bEnableArg;

			dtgGridEltsFact.ReadOnly = !bEnableArg;
		}

		/// <summary>
		/// Same pattern for the planned activity invoicing grid and its three buttons.
		/// </summary>
		private void SetEnableCtrlGridsFactActPrevFrm(bool bEnableArg)
		{
			cmdDelOneLineFactActPrev.Enabled = bEnableArg;
			cmdAjoutOneLineFactActPrev.Enabled = bEnableArg;
			cmdRazAllLinesFactActPrev.Enabled = bEnableArg;

			dtgGridFactActPrev.ReadOnly = !bEnableArg;
		}

		/// <summary>
		/// Same pattern for both the activity grid and the global budget grid, which share one flag
		/// with their six buttons.
		/// </summary>
		private void SetEnableCtrlGridsActPriberelFrm(bool bEnableArg)
		{
			cmdDelOneLineActDet.Enabled = bEnableArg;
			cmdDelOneLinePriberelGlobalPriberel.Enabled = bEnableArg;
			cmdAjoutOneLineActDet.Enabled = bEnableArg;
			cmdAjoutOneLinePriberelGlobalPriberel.Enabled = bEnableArg;
			cmdRazActDet.Enabled = bEnableArg;
			cmdRazPriberelGlobalPriberel.Enabled = bEnableArg;

			dtgGridActivitesPriberel.ReadOnly = !bEnableArg;
			dtgGridBudgetGlobalPriberel.ReadOnly = !bEnableArg;
		}

		/// <summary>
		/// The billing list buttons follow bEnableArg only when bDroitModifDatasFacturationFrm
		/// allows changes. Without that right, all four stay disabled whatever flag is passed.
		/// </summary>
		private void SetEnableOthersCtrlLstFactFrm(ref StruMissionBudget strMissionBudgetArg, bool bEnableArg)
		{
			if (!bDroitModifDatasFacturationFrm(ref strMissionBudgetArg))
			{
				cmdDeverrouOneLineLstFact.Enabled = false;
				cmdVerrouOneLineLstFact.Enabled = false;
				cmdAjoutOneLineLstFact.Enabled = false;
				cmdDelOneLineLstFact.Enabled = false;
			}
			else
			{
				cmdDeverrouOneLineLstFact.Enabled = bEnableArg;
				cmdVerrouOneLineLstFact.Enabled = bEnableArg;
				cmdAjoutOneLineLstFact.Enabled = bEnableArg;
				cmdDelOneLineLstFact.Enabled = bEnableArg;
			}
		}
		#endregion
	}
}
