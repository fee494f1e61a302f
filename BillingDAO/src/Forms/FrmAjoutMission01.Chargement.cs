/*
 * Fills the mission-creation form when it loads: the header for the billing entity, billing group
 * and client file, default mission and budget dates, combo boxes loaded by SQL, and billing
 * attributes taken either from a chosen mission model or from the entity, group and file records.
 * The Load handler runs these steps in a fixed order with gLoadUnLoadFrm set to true, so the
 * SelectedValueChanged and Validating handlers ignore changes made by code during loading.
 * Database reads are bracketed by OuvrirBaseSqlServerADO and CloseBaseSqlServerADO. A
 * StruRecondMission is passed by ref through helper routines that fill its table records before
 * controls are set from it. After loading, the selection and validation handlers keep the mission
 * label and code in step and clear whichever selector was not used.
 */
namespace BillingDAO.Forms;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using static BillingDAO.Libraries.Library;
using static BillingDAO.LibrariesBdd.LibraryBdd;
using static BillingDAO.Missions.Missions06;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;
using static BillingDAO.ConstantsTypes.EnumBaseOpened;
using static CalneLia.BillingCore.FileCopier.CopyLibrary;
using static BillingDAO.Budgets.BudgetsActivites03;
using static BillingDAO.LibrariesBdd.ParametreGI03;
using static BillingDAO.LibrariesBdd.RechEnregTables;

public partial class FrmAjoutMission01
{
	/// <summary>
	/// Reads the entity, group, client file and exercise records in one open base and writes their
	/// labels, default dates and flags into the header controls.
	/// </summary>
	private void RensDonneesEnteteFrm()
	{
		// This one record object is reused for both the entity and the client file, so
		// vszDosCodeDossier is reassigned before each lookup and the order of the lookups decides
		// which record the fields hold.
		TableDossiers objTableDossiers01 = new TableDossiers();
		TableGroupes objTableGroupes01 = new TableGroupes();
		TableGroupeAutre objTableGroupeAutre01 = new TableGroupeAutre();
		TableExercices objTableExercices01 = new TableExercices();
		TableDossierCompteClient objTableDossierCompteClient01 = new TableDossierCompteClient();
		// This period end date drives both exercise lookups and the fallback dates used when no
		// exercise matches.
		DateTime? datPerQrys02 = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(ArgumentsDAO.strArg.strArgConst);

		ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg , 3, BaseGI);

		// The entity is looked up first; its record number is kept in gvlNoEnregEnt for use
		// elsewhere in the form.
		objTableDossiers01.vszDosCodeDossier = szRenvCodeEntiteFrm(ArgumentsDAO.strArg);
		ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, objTableDossiers01);
		gvlNoEnregEnt = objTableDossiers01.vlDosNoEnreg;

		// Label is built from the three strings, with the code always appended in parentheses,
		// e.g. "... (CODE)".
		txtEntiteFacturation.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(
			ClassesDAO.CopyLibrary.szNullVide(objTableDossiers01.vszDosNomDossier),
			ClassesDAO.CopyLibrary.szNullVide(objTableDossiers01.vszDosRaisonSociale),
			ClassesDAO.CopyLibrary.szNullVide(objTableDossiers01.vszDosCodeDossier)) + " " + "(" + ClassesDAO.CopyLibrary.szNullVide(objTableDossiers01.vszDosCodeDossier) + ")";

		// The first exercise lookup uses the entity code, so the analytic flags come from the
		// entity's exercise.
		if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(ArgumentsDAO.strArg, ref objTableExercices01, objTableDossiers01, datPerQrys02))
		{
			// The second flag is inverted: a nonzero "without control" value makes the analytic
			// section not mandatory.
			gClsDatasExeCpt01.gbComptaAnalytiqueFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(objTableExercices01.viExeComptabilisationAnalytique);
			gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(objTableExercices01.viExeComptaAnaSansControle);
		}
		else
		{
			// When the entity has no exercise at that date, analytic accounting is treated as off
			// and not mandatory.
			gClsDatasExeCpt01.gbComptaAnalytiqueFrm = false;
			gClsDatasExeCpt01.gbSectionAnalytiqueObligatoireFrm = false;
		}

		// Switching to the client file code means the mission dates come from the file's exercise,
		// not the entity's.
		objTableDossiers01.vszDosCodeDossier = szRenvCodeDossierFrm();
		if (ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(ArgumentsDAO.strArg, ref objTableExercices01, objTableDossiers01, datPerQrys02))
		{
			txtDateDebutMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(objTableExercices01.vExeDateDebut);
			txtDateFinMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(objTableExercices01.vExeDateFin);
		}
		else
		{
			// Fallback range: the start is taken from the month of the period date and the end
			// from the month 330 days later, because the "y" interval of DateAdd adds days.
			txtDateDebutMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vRechDateDebMois(datPerQrys02));
			txtDateFinMission.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateAdd("y", 330, datPerQrys02)));
		}

		// Initialisation des dates budget mission
		txtDateDebutBudget.Text = txtDateDebutMission.Text;
		// Budget dates start equal to the mission dates;
		// RensDatasIssusModeleFacturationOrEntGrpDos may later replace the budget end from the
		// model duration.
		txtDateFinBudget.Text = txtDateFinMission.Text;

		// Récupération de de l'année pour la gestion de millésime dans les missions
		txtCodeMillesimeMission.Text = ClassesDAO.Library.szRenvoieAnneeAAAA(ClassesDAO.CopyLibrary.vRenvoieDateWithString(txtDateFinMission.Text));

		objTableGroupes01.vszGrpCodeGroupe = szRenvCodeGroupeFacturationFrm(ArgumentsDAO.strArg);
		objTableDossiers01.vszDosCodeDossier = szRenvCodeEntiteFrm(ArgumentsDAO.strArg);
		ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(ArgumentsDAO.strArg, objTableGroupes01, objTableGroupeAutre01, objTableDossiers01);
		txtGroupeFacturation.Text = ClassesDAO.CopyLibrary.szNullVide(objTableGroupes01.vszGrpLibelle) + " " + "(" + ClassesDAO.CopyLibrary.szNullVide(objTableGroupes01.vszGrpCodeGroupe) + ")";

		// The client file record is fetched again so that the fields read below belong to the file
		// and not to the entity left there by the group lookup.
		objTableDossiers01.vszDosCodeDossier = szRenvCodeDossierFrm();
		ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, objTableDossiers01);
		txtDossierClient.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(
			ClassesDAO.CopyLibrary.szNullVide(objTableDossiers01.vszDosNomDossier),
			ClassesDAO.CopyLibrary.szNullVide(objTableDossiers01.vszDosRaisonSociale),
			ClassesDAO.CopyLibrary.szNullVide(objTableDossiers01.vszDosCodeDossier)) + " " + "(" + ClassesDAO.CopyLibrary.szNullVide(objTableDossiers01.vszDosCodeDossier) + ")";

		// The client account link is keyed by the client file's record number and the group's
		// owning entity number.
		objTableDossierCompteClient01.vlDccNoEnregDosDossier = objTableDossiers01.vlDosNoEnreg;
		objTableDossierCompteClient01.vlDccNoEnregDosEntite = objTableGroupes01.vlGrpNoEnregDos;
		ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(ArgumentsDAO.strArg, objTableDossierCompteClient01);
		RensTxtCompteClientWithTableComptesFrm(ref objTableDossierCompteClient01);

		AffDossierProprietaire(objTableDossiers01.vszDosProprietaireDossier);
		AffResponsableDossier(objTableDossiers01.vszDosResponsableDossier);
		AffAdresseEmail(ref objTableDossiers01);

		chkDossierArchiveOnMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(objTableDossiers01.viDosArchive));

		// The base is closed here; the check boxes below use only values already held in memory,
		// such as viDosAvecSeuilFacturation of the client file.
		ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

		chkAvecTvaIntraMis.CheckState = ClassesDAO.Library.bChkNullFalse(true);
		chkAnnexeActiviteTravauxMiss.CheckState = ClassesDAO.Library.bChkNullFalse(true);
		chkSeuilFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(objTableDossiers01.viDosAvecSeuilFacturation));

		// Without the budget right, the budget dates are hidden and both model budget copy options
		// are forced off and disabled.
		if (!gStrFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm)
		{
			txtDateDebutBudget.Visible = false;
			txtDateFinBudget.Visible = false;
			lblDateDebutBudget.Visible = false;
			lblDateFinBudget.Visible = false;
			chkAjoutMissAvecActivitesBudgetModele.Enabled = false;
			chkAjoutMissAvecAttributsBudgetModele.Enabled = false;
			chkAjoutMissAvecActivitesBudgetModele.CheckState = ClassesDAO.Library.bChkNullFalse(false);
			chkAjoutMissAvecAttributsBudgetModele.CheckState = ClassesDAO.Library.bChkNullFalse(false);
		}

		// With no model chosen, the model panel is hidden and "nouvelle" is used as a placeholder
		// label and code; otherwise the model code serves as the label and the code is derived
		// from it.
		if (!gbAvecChoixModeleMission)
		{
			panelModele.Visible = false;
			lblInfoSelectModele.Visible = true;
			lblInfoSelectModele.Location = new Point(10, 445);
			lblDatasNonPrisesEnCompte01.Visible = false;
			lblDatasNonPrisesEnCompte02.Visible = false;
			txtLibelleMissionMission.Text = "nouvelle";
			txtCodeMissionMission.Text = "nouvelle";
		}
		else
		{
			panelModele.Visible = true;
			lblDatasNonPrisesEnCompte01.Visible = true;
			lblDatasNonPrisesEnCompte02.Visible = true;
			lblInfoSelectModele.Visible = false;
			lblAppliquerDatasModeleOnMission.Text = "Appliquer les données du modèle" + " '" + gszCodeModele + "' " + "sur la mission à créer :";
			txtLibelleMissionMission.Text = gszCodeModele;
			txtCodeMissionMission.Text = ClassesDAO.Library.szCoderCodeWithLibelle(gszCodeModele);
		}
	}

	/// <summary>
	/// Sets the VAT rate and two client flags from the entity, group and file records already
	/// loaded into the struct.
	/// </summary>
	private void RensZonesDiversesInfoClientFrm(ref StruRecondMission strRecondMissionArg)
	{
		// A group billed without VAT gets a null rate; otherwise the entity history's normal rate
		// is used.
		if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strTablesMission.strGra.viGraFactureSansTVA))
		{
			strRecondMissionArg.strDateDelaiRglt.vlfTauxTVA = null;
		}
		else
		{
			strRecondMissionArg.strDateDelaiRglt.vlfTauxTVA = strRecondMissionArg.strHdoEntite.vlfHdoTauxTVANormal;
		}

		// A rate of 100 or more is cleared. A null rate counts as 0 here and stays null; for
		// example 20 is kept and shown with 2 decimals, while 100 becomes null.
		if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strDateDelaiRglt.vlfTauxTVA) >= 100)
		{
			strRecondMissionArg.strDateDelaiRglt.vlfTauxTVA = null;
		}

		txtTauxTVAMission.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondMissionArg.strDateDelaiRglt.vlfTauxTVA, 2, true));

		// The analytic-message flag comes from the entity's record, while the activity-in-address
		// box below comes from the client file's record.
		gClsDatasExeCpt01.gbAffMessComptaAnalytiqueNonFrm = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strTablesMission.strDopEntite.viDopAffMessComptaAnalytiqueNon);

		chkActAdrMis.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
			strRecondMissionArg.strTablesMission.strDopDossier.viDopAvecActiviteDansAdresseFacture));
	}

	/// <summary>
	/// Builds a StruRecondMission, fills its entity, group and file records, then applies the
	/// model's billing attributes when a model is chosen, or the default delay and date settings
	/// otherwise.
	/// </summary>
	private void RensDatasIssusModeleFacturationOrEntGrpDos()
	{
		StruRecondMission strRecondMissionFrm01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);
		TableModPlanFact objTableModPlanFact01 = new TableModPlanFact();

		// Initialize must run before AffecterDatasToStruRecondMissionAfterInitializeFrm, which
		// fills the freshly reset struct with form data.
		strRecondMissionFrm01.Initialize();

		AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionFrm01);

		ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionFrm01.strArg , 3, BaseGI);
		// Needs the base opened just above; it fills the records that the routines below read.
		RensStruRecondMissionDosEntGrp(ref strRecondMissionFrm01);

		// REnvoi de tous les attributs issus de ModPlanFact
		if (gbAvecChoixModeleMission)
		{
			objTableModPlanFact01.vszMofCodeModele = gszCodeModele;
			// If the model code is not found, no model attribute is applied, but
			// RensZonesDiversesInfoClientFrm still runs below.
			if (ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strRecondMissionFrm01.strArg, objTableModPlanFact01))
			{
				string strLibelleTypeBudget = ClassesDAO.Missions06.szRenvLibelleModeGestionBudgetWithCode(objTableModPlanFact01.vszMofTypeGestionBudgetMission);
				// An empty label leaves the budget type combo unchanged.
				if (strLibelleTypeBudget != "")
				{
					dbcTypeBudgetMission.Text = strLibelleTypeBudget;
				}

				// A positive model duration replaces the budget end: the mission start date plus
				// that number of months, e.g. 12 months added to the start entered in
				// txtDateDebutMission.
				if (ClassesDAO.CopyLibrary.lNullZero(objTableModPlanFact01.vlMofDureeBudgetMois) > 0)
				{
					DateTime? datDebMission = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutMission.Text));
					txtDateFinBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(
						ClassesDAO.CopyLibrary.vAddMonthDate(datDebMission, 1, ClassesDAO.CopyLibrary.lNullZero(objTableModPlanFact01.vlMofDureeBudgetMois), false));
				}

				// The model record is copied into the struct first so that the two calls after it
				// work from the model's payment settings.
				ClassesDAO.Missions06.CopyTableModPlanFactToStruRecondMission(ref strRecondMissionFrm01, ref objTableModPlanFact01);
				ClassesDAO.Missions06.RensLibelleDateReglementWithStruRecondMission(ref strRecondMissionFrm01);
				// gbTestZonesRgltFrm is passed by ref to the payment-zone routine; the Load
				// handler sets it to true once loading is done.
				ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionFrm01, ref gbTestZonesRgltFrm);

				txtPiedFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(objTableModPlanFact01.vszMofPiedFacture);
				txtLibelleFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(objTableModPlanFact01.vszMofLibelleFacture);
				txtCommentaireFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(objTableModPlanFact01.vszMofCommentaireFacture);
				txtTitreFactureMission.Text = ClassesDAO.CopyLibrary.szNullVide(objTableModPlanFact01.vszMofTitreFacture);

				chkRefActPrevMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(objTableModPlanFact01.viMofRefFacActPrevMission));
				chkRefActPrevLettreMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(objTableModPlanFact01.viMofRefFacActPrevLettreMission));
				chkRefActPrevBudget.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(objTableModPlanFact01.viMofRefFacActPrevBudget));
			}
		}
		else
		{
			// Without a model, the payment mode, delay and date are taken from the struct's
			// entity, group and file data instead.
			ClassesDAO.Missions06.RensVpdModeDelaiDateRegMissions(ref strRecondMissionFrm01);

			ClassesDAO.Missions06.RensLibelleDateReglementWithStruRecondMission(ref strRecondMissionFrm01);
			ClassesDAO.Missions06.RensZonesForMisOrFacWithStruRecondMissionAndTestZonesRglt(ref strRecondMissionFrm01, ref gbTestZonesRgltFrm);
		}

		// Runs on both paths, before the base closes, because it reads the records filled here.
		RensZonesDiversesInfoClientFrm(ref strRecondMissionFrm01);
		ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionFrm01.strArg.strTbaSql);
	}

	/// <summary>
	/// Opens a SqlConnection, loads each data combo with its query and binds its display and value
	/// columns, then sets the bank information default from the client file.
	/// </summary>
	private void LoadDataComboWithSqlFrm()
	{
		StruRecondMission strRecondMissionFrm01 = new StruRecondMission(ArgumentsDAO, ClassesDAO);

		strRecondMissionFrm01.Initialize();

		AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionFrm01);

		// ObjetConnection is shared by the LoadDatas calls below.
		ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, 3);

		// Récupération de Datas modéle mission
		clsForDataComboTypeProdSelProd.LoadDatas(ObjetConnection,
			RenvQrySelectCtrl01.szQryCtrlModPlanFact() ,
			"ModPlanFact");

		// Correspondance Data en cours / Combo
		clsForDataComboTypeProdSelProd.ConnectDbComboToDatas(dbcModeleMission, "mofCodeModele" ,
			"mofCodeModele");

		// Récupération de Datas code mission
		clsForDataComboMissionSelMis.LoadDatas(ObjetConnection,
			RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(false) ,
			"MissionCode");

		// Correspondance Data en cours / Combo
		clsForDataComboMissionSelMis.ConnectDbComboToDatas(dbcCodeLibelleMissionSelMis,
			"micLibCodeMission001" ,
			"micNoEnreg");

		// REnvoi liste des collaborateurs actifs pour le responsable de mission
		clsForDataComboResponsableMission.LoadDatas(ObjetConnection,
			RenvQrySelectCtrl01.szQryCtrlCollaborateur(null , 1) ,
			"Collaborateurs");

		// Correspondance Data en cours / Combo
		clsForDataComboResponsableMission.ConnectDbComboToDatas(dbcResponsableMission,
			"colNomCodeCollabo0001" ,
			"colCodeCollabo");

		// REnvoi liste des collaborateurs actifs pour le collaborateur de mission
		clsForDataComboCollaborateurMission.LoadDatas(ObjetConnection,
			RenvQrySelectCtrl01.szQryCtrlCollaborateur(null , 1) ,
			"Collaborateurs");

		// Correspondance Data en cours / Combo
		clsForDataComboCollaborateurMission.ConnectDbComboToDatas(dbcCollaborateurMission,
			"colNomCodeCollabo0001" ,
			"colCodeCollabo");

		// Fills dbcTypeBudgetMission; the model step in Load runs after this and sets its text.
		ClassesDAO.BudgetsActivites03.LoadDbcTypeBudgetMission(ref dbcTypeBudgetMission, true);
		ClassesDAO.Missions06.LoadControlesDelaiDateReglement(ref strRecondMissionFrm01);

		// Gestion du 2011 06 28 (modif menu contextuel)

		ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionFrm01.strArg , 3, BaseGI);
		// The struct is filled here only to read the client file's bank information code.
		RensStruRecondMissionDosEntGrp(ref strRecondMissionFrm01);
		ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionFrm01.strArg.strTbaSql);

		if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionFrm01.strTablesMission.strDodDossier.vszDodInformationsBancaires) != "")
		{
			dbcInformationsBancairesMission.Text = ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(strRecondMissionFrm01.strTablesMission.strDodDossier.vszDodInformationsBancaires);
		}
		else
		{
			// With no bank code on the client file, this fixed label is shown.
			dbcInformationsBancairesMission.Text = "Banque Gestion Cabinet";
		}
	}

	/// <summary>
	/// Wires each help button to its handler in Missions06; it is called once from Load, and a
	/// second call would attach every handler again and run it twice per click.
	/// </summary>
	private void AddHandlerForButtonsAide()
	{
		cmdAideCompteAuxiliaireFD.Click += ClassesDAO.Missions06.cmdAideCompteAuxiliaireFD_Click;
		cmdAideCompteClient.Click += ClassesDAO.Missions06.cmdAideCompteClient_Click;
		cmdAideCompteVenteParDefaut.Click += ClassesDAO.Missions06.cmdAideCompteVenteParDefaut_Click;
		cmdAideDossierArchive.Click += ClassesDAO.Missions06.cmdAideDossierArchive_Click;
		cmdAideAdresseEmailEnvoiFacture.Click += ClassesDAO.Missions06.cmdAideAdresseEmailEnvoiFacture_Click;
		cmdAideActAdrMis.Click += ClassesDAO.Missions06.cmdAideActAdrMis_Click;
		cmdAideMisImprSansNbreEtTauxLigneFactureTP.Click += ClassesDAO.Missions06.cmdAideMisImprSansNbreEtTauxLigneFactureTP_Click;
		cmdAideAvecTvaIntraMis.Click += ClassesDAO.Missions06.cmdAideAvecTvaIntraMis_Click;
		cmdAideMisLimiterFraisComplAuxFO_AC.Click += ClassesDAO.Missions06.cmdAideMisLimiterFraisComplAuxFO_AC_Click;
		cmdAideGenererAvoirAvecRegleRA.Click += ClassesDAO.Missions06.cmdAideGenererAvoirAvecRegleRA_Click;
		cmdAideGenererAvoirAvecRegleRABU.Click += ClassesDAO.Missions06.cmdAideGenererAvoirAvecRegleRABU_Click;
		cmdAideGenererAvoirAvecRegleRALI.Click += ClassesDAO.Missions06.cmdAideGenererAvoirAvecRegleRALI_Click;
		cmdAideSeuilFacturation.Click += ClassesDAO.Missions06.cmdAideSeuilFacturation_Click;
		cmdAideRenseignerPrixRevientBUMis.Click += ClassesDAO.Missions06.cmdAideRenseignerPrixRevientBUMis_Click;
		cmdAideRenseignerPrixRevientLIMis.Click += ClassesDAO.Missions06.cmdAideRenseignerPrixRevientLIMis_Click;
		cmdAideMisImprFactureSansDetailLignesFOAC.Click += ClassesDAO.Missions06.cmdAideMisImprFactureSansDetailLignesFOAC_Click;
		cmdAideImprimerAnnexeFactureRARAFO.Click += ClassesDAO.Missions06.cmdAideImprimerAnnexeFactureRARAFO_Click;
		cmdAideMisVisibleIndefini.Click += ClassesDAO.Missions06.cmdAideMisVisibleIndefini_Click;
		cmdAideAdrAdresse1.Click += ClassesDAO.Missions06.cmdAideAdrAdresse1_Click;
		cmdAideAdrAdresse2.Click += ClassesDAO.Missions06.cmdAideAdrAdresse2_Click;
		cmdAideAdrAdresse3.Click += ClassesDAO.Missions06.cmdAideAdrAdresse3_Click;
		cmdAideAdrCodePostal.Click += ClassesDAO.Missions06.cmdAideAdrCodePostal_Click;
		cmdAideAdrVille.Click += ClassesDAO.Missions06.cmdAideAdrVille_Click;
		cmdAideTxtRefFacActDateActivation.Click += ClassesDAO.Missions06.cmdAideTxtRefFacActDateActivation_Click;
		cmdAideSansConcatActiviteLibelle.Click += ClassesDAO.Missions06.cmdAideSansConcatActiviteLibelle_Click;
	}

	/// <summary>
	/// Runs the loading steps in order: reset the result, clear the default accounts, read
	/// parameters, fill the header, combos and model data, then attach help handlers and set the
	/// labels and visibility of the options.
	/// </summary>
	private void FrmAjoutMission01_Load(object sender, EventArgs e)
	{
		SetRazAttributsResFrmToNull();

		// While true, the selection and validation handlers return at once, so the values set by
		// code during loading do not overwrite each other.
		gLoadUnLoadFrm = true;
		gszCompteVenteParDefautCompte = null;
		gszCompteVenteParDefautSectAna = null;
		gszCompteTiersParDefautCompte = null;
		gszCompteTiersParDefautSectAna = null;
		gszCompteAuxFDParDefautCompte = null;
		gszCompteAuxFDParDefautSectAna = null;

		// The filter and right flags must be read before RensDonneesEnteteFrm, which tests
		// bDroitsBudgets2Frm.
		gStrFiltrePrcp01 = AppliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
		gbFactActPrevActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes);
		gbReglesACRABULIActivationFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, EnumCloseDatabase.Yes);
		gbColumnCodeSectAnaVisibleFrm = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.PlanFactColumnCodeSectAnaVisible, EnumCloseDatabase.Yes);

		// The order matters: the header sets the mission dates used by the model budget end, and
		// the combos must be filled before the model step sets dbcTypeBudgetMission.
		RensDonneesEnteteFrm();
		LoadDataComboWithSqlFrm();
		RensDatasIssusModeleFacturationOrEntGrpDos();

		AddHandlerForButtonsAide();

		gLoadUnLoadFrm = false;
		gbTestZonesRgltFrm = true;

		// Facturation référentiels activités prévues
		chkRefActPrevMission.Text = "Activités prévues - facturation de la mission";
		chkRefActPrevLettreMission.Text = "Activités prévues - lettre de mission";
		chkRefActPrevBudget.Text = "Activités du budget détaillé";
		grpReferentielFactActPrev.Text = "Référentiel : activités prévues - facturation";

		// Copies budgets et plannings
		chkAjoutMissAvecActivitesBudgetModele.Text = "Avec les activités budget des temps du modèle";
		chkAjoutMissAvecListeActivitesPrevuesFacturation.Text = "Avec la liste des activités prévues - facturation du modèle";
		chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Text = "Avec les attributs du référentiel des activités prévues - facturation du modèle";

		// On cache les option si les droits Expert ne sont pas accordés
		if (gStrFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm == false ||
			gbFactActPrevActivationFrm == false)
		{
			grpReferentielFactActPrev.Visible = false;
			chkAjoutMissAvecListeActivitesPrevuesFacturation.Visible = false;
			chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Visible = false;
		}
	}

	/// <summary>
	/// When the user picks an existing mission code, copies its label and code into the form and
	/// clears the model selector.
	/// </summary>
	private void dbcCodeLibelleMissionSelMis_SelectedValueChanged(object sender, EventArgs e)
	{
		TableMissionCode objTableMissionCode01 = new TableMissionCode();

		if (!gLoadUnLoadFrm)
		{
			objTableMissionCode01.vlMicNoEnreg = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeLibelleMissionSelMis));
			// A selected value that does not parse to a positive record number is ignored, so no
			// lookup runs.
			if (ClassesDAO.CopyLibrary.lNullZero(objTableMissionCode01.vlMicNoEnreg) > 0)
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg , 3, BaseGI);
				ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(ArgumentsDAO.strArg, objTableMissionCode01);
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

				txtLibelleMissionMission.Text = objTableMissionCode01.vszMicLibelleMission;
				txtCodeMissionMission.Text = objTableMissionCode01.vszMicCodeMission;
				dbcModeleMission.Text = "";
			}
		}
	}

	/// <summary>
	/// Picking a model puts its code into the label field, derives the mission code from it and
	/// clears the mission code selector.
	/// </summary>
	private void dbcModeleMission_SelectedValueChanged(object sender, EventArgs e)
	{
		if (!gLoadUnLoadFrm)
		{
			string strLibMission = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcModeleMission);

			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strLibMission)) > 0)
			{
				txtLibelleMissionMission.Text = strLibMission;
				txtCodeMissionMission.Text = ClassesDAO.Library.szCoderCodeWithLibelle(strLibMission);
				dbcCodeLibelleMissionSelMis.Text = "";
			}
		}
	}

	/// <summary>
	/// Shows a warning when "Global" is selected and gbDialogMessWithTypeGlobal is set; the
	/// selection itself is kept.
	/// </summary>
	private void dbcTypeBudgetMission_SelectedValueChanged(object sender, EventArgs e)
	{
		string strLibTypeBudget;

		if (!gLoadUnLoadFrm)
		{
			strLibTypeBudget = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcTypeBudgetMission);
			if (ClassesDAO.CopyLibrary.szNullVide(strLibTypeBudget) == "Global" && gbDialogMessWithTypeGlobal)
			{
				string strMess = "Attention, la sélection du type Global entraine une" + "\r\n";
				strMess = strMess + "valorisation du prix de vente, du budget de la mission, " + "\r\n";
				strMess = strMess + "par collaborateur.";

				ClassesDAO.CopyLibrary.DialogMess(true, strMess, "Sage Gestion Cabinet Experts");
			}
		}
	}

	/// <summary>
	/// Resets the result fields read by the caller: no mission created and no record number.
	/// </summary>
	private void SetRazAttributsResFrmToNull()
	{
		gbMissionCreeResFrm = false;
		gvlNoEnregMisCreeeResFrm = null;
	}

	/// <summary>
	/// Cancel clears the result before closing, so the caller sees no mission created.
	/// </summary>
	private void cmdAnnuler_Click(object sender, EventArgs e)
	{
		SetRazAttributsResFrmToNull();
		Close();
	}

	/// <summary>
	/// When the user edits the label, the code is derived again from the typed text and both
	/// selectors are cleared, since the label no longer matches either one.
	/// </summary>
	private void txtLibelleMission_Validating(object sender, CancelEventArgs e)
	{
		if (!gLoadUnLoadFrm)
		{
			string strTxtLibelleMission = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLibelleMissionMission.Text);
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strTxtLibelleMission)) > 0)
			{
				txtCodeMissionMission.Text = ClassesDAO.Library.szCoderCodeWithLibelle(strTxtLibelleMission);
				dbcCodeLibelleMissionSelMis.Text = "";
				dbcModeleMission.Text = "";
			}
		}
	}

	/// <summary>
	/// Fills the struct's entity history, group, entity and client file records, then their related
	/// tables; the base must already be open.
	/// </summary>
	private void RensStruRecondMissionDosEntGrp(ref StruRecondMission strRecondMissionArg)
	{
		strRecondMissionArg.strTablesMission.strDosEntite.vszDosCodeDossier = szRenvCodeEntiteFrm(strRecondMissionArg.strArg);
		// The entity history is read for the period end date, using the entity code set just
		// above.
		ClassesDAO.RechEnregTables.bRechEnregTableHistoDossier(strRecondMissionArg.strArg, strRecondMissionArg.strHdoEntite,
			strRecondMissionArg.strTablesMission.strDosEntite, ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strRecondMissionArg.strArg.strArgConst));
		// The entity code is set again before each lookup that uses strDosEntite, so the lookups
		// do not depend on what an earlier call left in that field.
		strRecondMissionArg.strTablesMission.strDosEntite.vszDosCodeDossier = szRenvCodeEntiteFrm(strRecondMissionArg.strArg);
		strRecondMissionArg.strTablesMission.strGrp.vszGrpCodeGroupe = szRenvCodeGroupeFacturationFrm(strRecondMissionArg.strArg);

		// The group lookup fills both strGrp and strGra and uses the entity record.
		ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(strRecondMissionArg.strArg, strRecondMissionArg.strTablesMission.strGrp,
			strRecondMissionArg.strTablesMission.strGra, strRecondMissionArg.strTablesMission.strDosEntite);

		strRecondMissionArg.strTablesMission.strDosEntite.vszDosCodeDossier = szRenvCodeEntiteFrm(strRecondMissionArg.strArg);
		ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strRecondMissionArg.strArg, strRecondMissionArg.strTablesMission.strDosEntite);

		strRecondMissionArg.strTablesMission.strDosDossier.vszDosCodeDossier = szRenvCodeDossierFrm();
		ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strRecondMissionArg.strArg, strRecondMissionArg.strTablesMission.strDosDossier);

		// The related-table lookups use vlDosNoEnreg, so they must follow the entity and client
		// file lookups that set those record numbers.
		ClassesDAO.DossiersCoala01.RechEnregInTablesForEntiteWithStruTableMissions(strRecondMissionArg.strArg, 
			ref strRecondMissionArg.strTablesMission, 
			strRecondMissionArg.strTablesMission.strDosEntite.vlDosNoEnreg);

		ClassesDAO.DossiersCoala01.RechEnregInTablesForDossierWithStruTableMissions(strRecondMissionArg.strArg, 
			ref strRecondMissionArg.strTablesMission, 
			strRecondMissionArg.strTablesMission.strDosDossier.vlDosNoEnreg);
	}
}
