/*
 * Two public entry points each build one StruTraitTsd value and hand it by reference to every
 * private step. The held group, running totals, record numbers, progress counters and recordsets
 * therefore all live in that value, not in fields of the class. RemplirTempSvFactDetaille runs a
 * fixed sequence of steps on one database connection. Both transfer stages share one control-break
 * shape: an outer loop over break values from the StruTpiRupt helpers, and an inner loop that
 * holds a group, looks one row ahead and writes the group when a break field changes. Readable
 * labels are filled afterwards by SQL UPDATE statements.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using System.Diagnostics;

namespace BillingDAO.TgiEtats
{
/// <summary>
/// Builds the monthly billing summary in two passes. Production rows are grouped by the chosen
/// breakdown into TempSvFactDetaille, with one row per group and month plus one per group for the
/// previous period. Those rows are then regrouped into TempSvFact, with up to three rows per group
/// (hours, fees, costs) and labels filled in. Both tables are scoped to the current user's station
/// number.
/// </summary>
public class Tgi12
{
	/// <summary>
	/// Serves two roles here. It shows progress text through AffCompteurInFrmMain01 in nearly every
	/// step. For the StruArg entry point only, it also supplies the shared filter and the data
	/// source handed to AppliFiltrePrcp01.
	/// </summary>
	private ArgumentsDAO ArgumentsDAO { get; set; }

	/// <summary>
	/// Every database and helper call in this class goes through this object. LibraryBdd handles
	/// recordsets and SQL execution, CopyLibrary handles nulls, Library builds SQL text, and Tgi02,
	/// Tgi04 and the other members run shared setup steps.
	/// </summary>
	private ClassesDAO ClassesDAO { get; set; }

	private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

	/// <summary>
	/// Builds its own RenvQrySelectCtrl01 from the same arguments, so it shares their state with
	/// the caller.
	/// </summary>
	public Tgi12(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
	{
		ArgumentsDAO = myArgumentsDAO;
		ClassesDAO = myClassesDAO;
		RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
	}

	/// <summary>
	/// Fills mission labels in TempSvFactDetaille, then uses the mission code as the label where
	/// none was found. It must run after both production passes, because it only touches rows
	/// already written, and before TransfTsdVersTsa, which copies tsdLibelleMission into the
	/// summary rows.
	/// </summary>
	private void RensLibelleTempSvFactDetaille(ref StruTraitTsd strTraitTsdArg)
	{
		// The counter only numbers the progress messages shown to the user.
		int lCpteurMsg = 0;
		lCpteurMsg++;
		// The counter makes the first message read "Mise a jour des libellés 1", shown before the
		// helper lookup, and the second read "Mise a jour des libellés 2", shown before the
		// fallback update.
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		// First sets the labels from the mission data through the shared helper.
		ClassesDAO.ElementsFacturation01.RensLibelleMissionInTableTemporaire(ref strTraitTsdArg.strArg, "TempSvFactDetaille", "tsd", false, false, false, null);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		// Fallback pass: rows whose label is still null get their code, so the report never shows
		// a blank mission. It is limited to this user's station so other users' rows in the shared
		// table are left alone.
		string szQrySql = "UPDATE TempSvFactDetaille  ";
		// The label takes the code from the same row, so no join is needed. Example: a row with
		// code M01 and a null label ends with the label M01.
		szQrySql += "Set TempSvFactDetaille.tsdLibelleMission = TempSvFactDetaille.tsdCodeMission ";
		szQrySql = szQrySql + "Where" + Strings.Space(1);
		// Only null labels are replaced. The test is Is Null, so a label the helper left as an
		// empty string is not touched by this statement.
		szQrySql += "TempSvFactDetaille.tsdLibelleMission Is Null And ";
		// The station value is the same GetUserIdCoalaFrm result that AjoutUnEnregDansTsd writes
		// into tsdNoPoste. The update therefore reaches exactly the detail rows this station
		// wrote.
		szQrySql = szQrySql + "TempSvFactDetaille.tsdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTsdArg.strArg.GetUserIdCoalaFrm(), false);
		// Runs on strArg.strTbaSql. RemplirTempSvFactDetaille opens the base at its start and
		// closes strTbaSql at its end, so this method has to run between those two calls.
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
	}

	/// <summary>
	/// Adds the current production row to the running group totals. Hours count only for category
	/// "TP". Cost counts for "TP", "KM" and "FM". Any other category leaves both totals unchanged.
	/// Nulls count as zero on both sides, so a null total becomes a number after the first
	/// addition.
	/// </summary>
	private void IncrementeCompteursHeuCouHonFromProd(ref StruTraitTsd strTraitTsdArg)
	{
		// szNullVide turns a null category into an empty string, which matches none of the tested
		// codes. A row without a category therefore adds nothing to either total.
		if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "cafCodeCategorie")) == "TP")
		{
			// Example: held hours of 2.5 plus a TP row with proNombre 1.5 gives 4. A null held
			// total plus proNombre 3 gives 3. A TP row with a null proNombre adds 0.
			strTraitTsdArg.strCpteurTsd.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsd.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "proNombre"));
		}
		// A TP row passes both tests, so it adds to both hours and cost. KM and FM rows add only
		// to cost. The category is read once per comparison, but the cursor does not move between
		// reads, so each read gives the same value.
		if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "cafCodeCategorie")) == "TP" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "cafCodeCategorie")) == "KM" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "cafCodeCategorie")) == "FM")
		{
			// Example: a held cost of 100 plus a row with proPrixRevientTotal 40 gives 140. This
			// method only changes vlfHeures and vlfCout. The fees total vlfHonoraires is left as
			// it is.
			strTraitTsdArg.strCpteurTsd.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsd.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "proPrixRevientTotal"));
		}
	}

	/// <summary>
	/// Starts a new group from the current production row. It clears the hour and cost totals,
	/// then sets them only for the matching categories. A row of another category starts the
	/// group with empty totals. It also copies every key and code, so the
	/// row written later carries the values of the group's first row.
	/// </summary>
	private void InitCpteurLibHeuCouHonFromProd(ref StruTraitTsd strTraitTsdArg)
	{
		// The category tests mirror IncrementeCompteursHeuCouHonFromProd and must stay in step
		// with it, or the first row of a group would count differently from the rest.
		strTraitTsdArg.strCpteurTsd.vlfHeures = null;
		// Both totals are cleared before the category tests. Without this, a row of another
		// category would inherit the totals of the group that was just written.
		strTraitTsdArg.strCpteurTsd.vlfCout = null;
		if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "cafCodeCategorie")) == "TP")
		{
			// Unlike the increment path, the value is stored as read, without lfNullZero. A TP row
			// with a null proNombre therefore starts the group with null hours, which later
			// additions treat as zero.
			strTraitTsdArg.strCpteurTsd.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "proNombre");
		}
		if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "cafCodeCategorie")) == "TP" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "cafCodeCategorie")) == "KM" || ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "cafCodeCategorie")) == "FM")
		{
			// Example: a KM row with proPrixRevientTotal 25 starts the group with a cost of 25 and
			// null hours. A later TP row in the same group, with 2 hours and a cost of 80, brings
			// the totals to 2 and 105.
			strTraitTsdArg.strCpteurTsd.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "proPrixRevientTotal");
		}
		// These keys are taken from the group's first row only. Columns that are not break fields
		// (for example the mission collaborator) may vary inside a group, and only the first value
		// is kept.
		strTraitTsdArg.strRuptData.vlNoEnregGrp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "grpNoEnreg");
		strTraitTsdArg.strRuptData.vlNoEnregMic = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "micNoEnreg");
		strTraitTsdArg.strRuptData.vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "misNoEnreg");
		strTraitTsdArg.strRuptData.vlNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "misNoEnregDos");
		// The codes are read from the same view columns that bTestAjoutTsd compares. For every
		// active break field, the held value is therefore equal to that of each row already added
		// to the group.
		strTraitTsdArg.strRuptData.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "grpCodeEntite");
		strTraitTsdArg.strRuptData.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "misCodeDossier");
		strTraitTsdArg.strRuptData.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "micCodeMission");
		strTraitTsdArg.strRuptData.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "misCodeMillesime");
		strTraitTsdArg.strRuptData.vszCodeGroupeFacturation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "grpCodeGroupe");
		strTraitTsdArg.strRuptData.vszCodeExpertSignataire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "codeExpertComptableSignataire");
		strTraitTsdArg.strRuptData.vszCodeResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "dosResponsableDossier");
		strTraitTsdArg.strRuptData.vszCodeResponsableMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "misResponsableMission");
		// colCodeCollabo is a break field only for breakdowns 5 to 8. In those cases every row of
		// the group shares this value. In the other breakdowns it is just the first row's value.
		strTraitTsdArg.strRuptData.vszCodeCollaborateurProduction = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "colCodeCollabo");
		strTraitTsdArg.strRuptData.vszCodeCollaboMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "misCollaborateurMission");
		// nomCollaborateurProduction is never compared in bTestAjoutTsd. It matches the held
		// collaborator code only because both are read from the same first row.
		strTraitTsdArg.strRuptData.vszLibelleCollaboProductionTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "nomCollaborateurProduction");
	}

	/// <summary>
	/// Returns true when the current production row starts a new group. That happens when any break
	/// field switched on for the chosen breakdown differs from the held group value. Nulls and
	/// empty strings compare as equal through szNullVide. With no break flag set it never returns
	/// true, so each fetched recordset becomes a single group.
	/// </summary>
	private bool bTestAjoutTsd(ref StruTraitTsd strTraitTsdArg)
	{
		// Starts false and is only ever set to true, so the result is the OR of all active tests.
		// Every test still runs after one has matched.
		bool bAjout = false;
		// Example with breakdown 2, which sets the signatory and file flags: a next row with the
		// same signatory and a new file code returns true. A row that differs only in entity
		// returns false, because bRuptCodeEntiteFrm is off.
		if (strTraitTsdArg.strRuptData.bRuptCodeEntiteFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "grpCodeEntite")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeGroupeFacturationFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeGroupeFacturation) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "grpCodeGroupe")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeDossierFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "misCodeDossier")))
		{
			bAjout = true;
		}
		// Only breakdown 1 sets bRuptCodeMissionFrm and bRuptCodeMillesimeFrm, so mission and
		// vintage are compared only there. In every other breakdown, rows of several missions
		// within one file merge into one group.
		if (strTraitTsdArg.strRuptData.bRuptCodeMissionFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "micCodeMission")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeMillesimeFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "misCodeMillesime")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeExpertSignataireFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeExpertSignataire) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "codeExpertComptableSignataire")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeResponsableDossierFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeResponsableDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "dosResponsableDossier")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeResponsableMissionFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeResponsableMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "misResponsableMission")))
		{
			bAjout = true;
		}
		// Only breakdowns 5 to 8 set bRuptCollaborateurProductionFrm, so the production
		// collaborator splits groups only in those cases.
		if (strTraitTsdArg.strRuptData.bRuptCollaborateurProductionFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeCollaborateurProduction) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "colCodeCollabo")))
		{
			bAjout = true;
		}
		return bAjout;
	}

	/// <summary>
	/// Turns a calendar month into its 1-based position within the reporting year, which starts at
	/// iMoisDateDebut. The Janvier..Decembre columns are therefore position slots, not calendar
	/// months. Example with a start in September (9): September gives 1, December gives 4, and
	/// February gives 13 + 2 - 9 = 6.
	/// </summary>
	private int iRenvNoMoisPourTsd(ref StruTraitTsd strTraitTsdArg)
	{
		int iNoMois;
		// A year starting in January needs no shift.
		if (strTraitTsdArg.strNameMois.iMoisDateDebut == 1)
		{
			// Example: a start of 1 and month 7 give slot 7. Each month column then holds its own
			// calendar month.
			iNoMois = strTraitTsdArg.iMoisCourant;
		}
		else if (strTraitTsdArg.iMoisCourant >= strTraitTsdArg.strNameMois.iMoisDateDebut)
		{
			// A month on or after the start month counts up from 1. Example: start 4, month 7
			// gives 7 - 4 + 1 = 4.
			iNoMois = strTraitTsdArg.iMoisCourant - strTraitTsdArg.strNameMois.iMoisDateDebut + 1;
		}
		else
		{
			// A month before the start month belongs to the following calendar year, so it wraps
			// past 12. Example: start 4, month 3 gives 13 + 3 - 4 = 12, the last slot.
			iNoMois = 13 + strTraitTsdArg.iMoisCourant - strTraitTsdArg.strNameMois.iMoisDateDebut;
		}
		// When iMoisCourant and iMoisDateDebut are both in 1..12, every branch returns a value
		// from 1 to 12. The twelve months of one reporting year then map to twelve different
		// slots.
		return iNoMois;
	}

	/// <summary>
	/// Writes the held group totals as one TempSvFactDetaille row, either into the month slot of
	/// iMoisCourant or into the previous-period columns. The group is dropped entirely when hours,
	/// cost and fees are all zero or null, and in that case no record number is used.
	/// </summary>
	private void AjoutUnEnregDansTsd(ref StruTraitTsd strTraitTsdArg)
	{
		// Example: null hours, a cost of 0 and null fees skip the row, while hours of 0 with a
		// cost of 12 write it. lfNullZero makes a null and a zero pass the test in the same way.
		if (ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsd.vlfHeures) == 0.0 && ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsd.vlfCout) == 0.0 && ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsd.vlfHonoraires) == 0.0)
		{
			return;
		}
		// The record number is per station and counts only rows actually written. It is not reset
		// between the current and previous period passes, so numbers stay unique across both.
		strTraitTsdArg.lNoEnregTsd++;
		// Appends to strRcdDestTsd. TransfererProductionVersTsd prepares it with
		// CloseOpenRecordSetRcdDest before each pass and closes it with CloseRecordSetRcdDest
		// after.
		ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTsdArg.strRcdDestTsd, strTraitTsdArg.strArg);
		// tsdNoPoste is the station scope used by the fallback update in
		// RensLibelleTempSvFactDetaille and by the TempSvFactDetaille query in TransfTsdVersTsa. A
		// row without it would be missed by both.
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNoPoste", strTraitTsdArg.strArg.GetUserIdCoalaFrm());
		// Example: the first group written in the run gets 1. If 40 groups are written across the
		// twelve month passes, the first previous-period row gets 41.
		ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNoEnreg", strTraitTsdArg.lNoEnregTsd);
		// These record numbers and the codes below come from the group's first row, as held by
		// InitCpteurLibHeuCouHonFromProd.
		ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNoEnregGrp", strTraitTsdArg.strRuptData.vlNoEnregGrp);
		ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNoEnregMic", strTraitTsdArg.strRuptData.vlNoEnregMic);
		ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNoEnregMis", strTraitTsdArg.strRuptData.vlNoEnregMis);
		ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNoEnregDos", strTraitTsdArg.strRuptData.vlNoEnregDos);
		// The tsdCode* columns are the fields the second stage breaks on, so they have to hold the
		// same values the first stage grouped by.
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdCodeEntite", strTraitTsdArg.strRuptData.vszCodeEntite);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdCodeDossier", strTraitTsdArg.strRuptData.vszCodeDossier);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdCodeMission", strTraitTsdArg.strRuptData.vszCodeMission);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdCodeMillesime", strTraitTsdArg.strRuptData.vszCodeMillesime);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdCodeGroupe", strTraitTsdArg.strRuptData.vszCodeGroupeFacturation);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdCodeExpertSignataire", strTraitTsdArg.strRuptData.vszCodeExpertSignataire);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdCodeResponsableDossier", strTraitTsdArg.strRuptData.vszCodeResponsableDossier);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdCodeResponsableMission", strTraitTsdArg.strRuptData.vszCodeResponsableMission);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdCodeCollaboProduction", strTraitTsdArg.strRuptData.vszCodeCollaborateurProduction);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdCodeCollaboMission", strTraitTsdArg.strRuptData.vszCodeCollaboMission);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdLibelleCollaboProduction", strTraitTsdArg.strRuptData.vszLibelleCollaboProductionTpi);
		// Previous-period rows hold one total for the whole period. They leave every month column
		// empty.
		if (strTraitTsdArg.bPerPcdte)
		{
			// The previous-period totals are written as held, without lfNullZero. A group with
			// only costs therefore keeps null hours in tsdSomHeuPerPcdte.
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuPerPcdte", strTraitTsdArg.strCpteurTsd.vlfHeures);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouPerPcdte", strTraitTsdArg.strCpteurTsd.vlfCout);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonPerPcdte", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
		}
		else
		{
			// The month slot depends on the reporting year's start month (see iRenvNoMoisPourTsd).
			// A value outside 1..12 writes no amounts, but the row is still saved with its keys
			// and month names.
			switch (iRenvNoMoisPourTsd(ref strTraitTsdArg))
			{
			// Slot 1 receives the reporting year's start month. Example: with a start of 4, April
			// figures land in the Janvier columns and March figures in the Decembre columns.
			case 1:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuJanvier", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonJanvier", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouJanvier", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			case 2:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuFevrier", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonFevrier", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouFevrier", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			case 3:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuMars", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonMars", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouMars", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			case 4:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuAvril", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonAvril", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouAvril", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			case 5:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuMai", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonMai", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouMai", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			case 6:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuJuin", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonJuin", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouJuin", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			case 7:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuJuillet", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonJuillet", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouJuillet", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			case 8:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuAout", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonAout", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouAout", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			case 9:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuSeptembre", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonSeptembre", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouSeptembre", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			case 10:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuOctobre", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonOctobre", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouOctobre", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			case 11:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuNovembre", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonNovembre", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouNovembre", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			// Slot 12 receives the month just before the start month. That is also the last month
			// handled by TransfProductionVersTsdTousMoisPerActuelle.
			case 12:
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHeuDecembre", strTraitTsdArg.strCpteurTsd.vlfHeures);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomHonDecembre", strTraitTsdArg.strCpteurTsd.vlfHonoraires);
				ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdSomCouDecembre", strTraitTsdArg.strCpteurTsd.vlfCout);
				break;
			default:
				Debugger.Break();
				break;
			}
		}
		// Every row carries the 12 month names and years, so the report can title its columns from
		// any row.
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameJanvier", strTraitTsdArg.strNameMois.szNameMois01);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameFevrier", strTraitTsdArg.strNameMois.szNameMois02);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameMars", strTraitTsdArg.strNameMois.szNameMois03);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameAvril", strTraitTsdArg.strNameMois.szNameMois04);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameMai", strTraitTsdArg.strNameMois.szNameMois05);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameJuin", strTraitTsdArg.strNameMois.szNameMois06);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameJuillet", strTraitTsdArg.strNameMois.szNameMois07);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameAout", strTraitTsdArg.strNameMois.szNameMois08);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameSeptembre", strTraitTsdArg.strNameMois.szNameMois09);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameOctobre", strTraitTsdArg.strNameMois.szNameMois10);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameNovembre", strTraitTsdArg.strNameMois.szNameMois11);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdNameDecembre", strTraitTsdArg.strNameMois.szNameMois12);
		// The year strings are written beside the names, so a title can show both month and year
		// when the reporting year crosses a calendar year.
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeJanvier", strTraitTsdArg.strNameMois.vszAnneeMois01);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeFevrier", strTraitTsdArg.strNameMois.vszAnneeMois02);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeMars", strTraitTsdArg.strNameMois.vszAnneeMois03);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeAvril", strTraitTsdArg.strNameMois.vszAnneeMois04);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeMai", strTraitTsdArg.strNameMois.vszAnneeMois05);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeJuin", strTraitTsdArg.strNameMois.vszAnneeMois06);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeJuillet", strTraitTsdArg.strNameMois.vszAnneeMois07);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeAout", strTraitTsdArg.strNameMois.vszAnneeMois08);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeSeptembre", strTraitTsdArg.strNameMois.vszAnneeMois09);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeOctobre", strTraitTsdArg.strNameMois.vszAnneeMois10);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeNovembre", strTraitTsdArg.strNameMois.vszAnneeMois11);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsd.rcdDest, "tsdAnneeDecembre", strTraitTsdArg.strNameMois.vszAnneeMois12);
		// Nothing is saved until this update. An exception in the field setters above leaves the
		// new record pending.
		ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTsdArg.strRcdDestTsd, strTraitTsdArg.strArg);
	}

	/// <summary>
	/// One pass over the production view, either for a single month of the current period or for
	/// the whole previous period. Rows are appended to TempSvFactDetaille through the already-open
	/// destination recordset.
	/// </summary>
	private void TransfererProductionVersTsd(ref StruTraitTsd strTraitTsdArg)
	{
		// Called once per pass and paired with CloseRecordSetRcdDest at the end. A run with a
		// previous period has thirteen passes, so the destination is prepared and closed thirteen
		// times.
		ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTsdArg.strRcdDestTsd, strTraitTsdArg.strArg);
		// Starting far below zero makes the first progress message appear on the first row.
		strTraitTsdArg.lCpteurBis = -100000;
		// lCpteurAff restarts at 0 for each pass, so the row counts shown in progress are per
		// month, not per run.
		strTraitTsdArg.lCpteurAff = 0;
		// Clears the held group values so the first group of this pass does not compare against
		// the last group of the previous month.
		ClassesDAO.Tgi02.RazCompteursStruRuptData(ref strTraitTsdArg.strRuptData);
		string szQryWhere;
		// bPerPcdte is set by the caller. It is false for each of the twelve month passes and true
		// for the single previous-period pass.
		if (strTraitTsdArg.bPerPcdte)
		{
			// The previous period uses the filter without its own date bounds and adds the
			// computed previous-period dates instead. Reusing the current-period date filter here
			// would select no rows, or the wrong ones.
			szQryWhere = strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProdSansDate;
			// Called before each added condition to join it to whatever szQryWhere already holds.
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
			// The bounds use >= and <=, so production dated on the first or last day of the
			// previous period is included.
			szQryWhere += "Production.proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTraitTsdArg.vPerPcdteDateDeb, false);
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
			szQryWhere += "Production.proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTraitTsdArg.vPerPcdteDateFin, false);
		}
		else
		{
			// The current period filters on the month number only. It relies on
			// szQryWhereProduction for the rest of the selection. Without that filter, matching
			// months of every year would be summed together.
			szQryWhere = "Month(Production.proDate) = " + Convert.ToString(strTraitTsdArg.iMoisCourant);
			// The "And" is only added when there is a filter, so the clause never ends with a
			// dangling operator.
			if (Strings.Len(strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction) > 0)
			{
				// Example: month 3 with a filter F gives "Month(Production.proDate) = 3 And F".
				// With no filter, the clause is just the month test.
				szQryWhere = szQryWhere + Strings.Space(1) + "And" + Strings.Space(1);
				szQryWhere += strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.szQryWhereProduction;
			}
		}
		// The query targets viewEtatsTgl01 under the alias Production, which is why the conditions
		// above are written as Production.proDate.
		strTraitTsdArg.strTpiRupt.szQryWhereAll = szQryWhere;
		// viewEtatsTgl01 has to expose every column later read from rcdOrigTsa. These are proDate,
		// proNombre, proPrixRevientTotal, cafCodeCategorie, and the break and key columns copied
		// by InitCpteurLibHeuCouHonFromProd.
		strTraitTsdArg.strTpiRupt.szTableName = "viewEtatsTgl01";
		strTraitTsdArg.strTpiRupt.szAliasName = "Production";
		// When break fields exist, each outer break value gets its own query and run of the group
		// loop. Otherwise a single query covers all rows, and it runs only when the table has at
		// least one matching record.
		if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strTraitTsdArg.strTpiRupt, ref strTraitTsdArg.strArg))
		{
			// When this returns false, no outer row is processed, but
			// ApresFinBouclePrincipaleWithStruTpiRupt below is still called.
			if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strTraitTsdArg.strTpiRupt, ref strTraitTsdArg.strArg))
			{
				while (!strTraitTsdArg.strTpiRupt.bFinBcle)
				{
					if (!strTraitTsdArg.strTpiRupt.rcdTpi.EOF)
					{
						// The group loop opens strTpiRupt.szQrySelect right after this call, so
						// that query has to be ready for the current outer value once this call
						// returns.
						ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strTraitTsdArg.strTpiRupt);
						// The group loop reads the inner recordset. The outer cursor advances only
						// after that loop has closed it.
						TransfererProductionVersTsdBoucle(ref strTraitTsdArg);
						strTraitTsdArg.strTpiRupt.rcdTpi.MoveNext();
					}
					else
					{
						strTraitTsdArg.strTpiRupt.bFinBcle = true;
					}
				}
			}
			// Runs after the outer loop whether or not the loop started. It is the closing step of
			// the sequence begun by bAvantDebutBouclePrincipaleWithStruTpiRupt.
			ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strTraitTsdArg.strTpiRupt);
		}
		else if (strTraitTsdArg.strTpiRupt.lNbreEnregInTable > 0)
		{
			// Prepares szQrySelect for the single query that covers all rows. The group loop opens
			// that query on the next line.
			ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strTraitTsdArg.strTpiRupt);
			TransfererProductionVersTsdBoucle(ref strTraitTsdArg);
		}
		// Because the destination is closed after every pass, the next month's pass starts from a
		// freshly prepared recordset.
		ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTsdArg.strRcdDestTsd, strTraitTsdArg.strArg);
	}

	/// <summary>
	/// Control-break loop over one query's rows, which are assumed to be sorted by the break
	/// fields. It holds the first row's values, then advances. When the next row differs on a break
	/// field, the held group is written and a new one starts from that row. Otherwise the row is
	/// added to the group. Reaching the end writes the last group, so every group is flushed
	/// exactly once. An empty recordset writes nothing.
	/// </summary>
	private void TransfererProductionVersTsdBoucle(ref StruTraitTsd strTraitTsdArg)
	{
		// Example: with a szCodeAffRuptTpi of X, row 327 of month 3 shows "Transferer les données
		// production X 327 3". In the previous-period pass, the month shown is 0.
		string szTexteAff = "Transferer les données production " + strTraitTsdArg.strTpiRupt.szCodeAffRuptTpi + Strings.Space(1);
		// rcdOrigTsa is the recordset read by bTestAjoutTsd, InitCpteurLibHeuCouHonFromProd and
		// IncrementeCompteursHeuCouHonFromProd. All three therefore read the row the cursor is on
		// at that moment.
		ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTsdArg.rcdOrigTsa, strTraitTsdArg.strTpiRupt.szQrySelect, strTraitTsdArg.strArg);
		// A query with no rows skips the loop and goes straight to Close, so nothing is written
		// for it.
		if (strTraitTsdArg.rcdOrigTsa.RecordCount > 0)
		{
			strTraitTsdArg.rcdOrigTsa.MoveFirst();
			bool bFin = false;
			// Trace with rows A1, A2, B1 sorted on the break field. A1 starts the group and A2 is
			// added. B1 breaks, which writes A1+A2 and starts group B. Reaching the end writes B.
			// Three rows give three loop turns and two written groups.
			while (!bFin)
			{
				if (!strTraitTsdArg.rcdOrigTsa.EOF)
				{
					// bDebBcle is expected to be set for each new outer break value. It makes the
					// first row initialise the totals rather than be added to stale ones.
					if (strTraitTsdArg.strTpiRupt.bDebBcle)
					{
						strTraitTsdArg.strTpiRupt.bDebBcle = false;
						InitCpteurLibHeuCouHonFromProd(ref strTraitTsdArg);
					}
					// The next row is compared before anything is added. The row that starts a
					// group is counted by the Init call, and each later row by an Increment call,
					// so no row is counted twice.
					strTraitTsdArg.rcdOrigTsa.MoveNext();
					// Because of the look-ahead, the break test and the increment act on the row
					// just moved to, not on the row that was current at the top of the turn.
					if (!strTraitTsdArg.rcdOrigTsa.EOF)
					{
						if (bTestAjoutTsd(ref strTraitTsdArg))
						{
							// The held group is written before the Init replaces it. Swapping
							// these two calls would lose the finished group and write the new
							// row's values in its place.
							AjoutUnEnregDansTsd(ref strTraitTsdArg);
							InitCpteurLibHeuCouHonFromProd(ref strTraitTsdArg);
						}
						else
						{
							// Adds the row the cursor now stands on. That row is not counted
							// again, because the next turn moves past it before any further
							// addition.
							IncrementeCompteursHeuCouHonFromProd(ref strTraitTsdArg);
						}
					}
					else
					{
						// At the end there is no next row to compare, so the held group is written
						// here and the next turn ends the loop.
						AjoutUnEnregDansTsd(ref strTraitTsdArg);
					}
					// Counts one per loop turn. Each turn moves the cursor once, so the count
					// equals the number of rows read.
					strTraitTsdArg.lCpteurAff++;
					// Progress is refreshed about every 325 rows to keep screen updates cheap.
					// Example: messages appear at rows 1, 327, 653 and so on.
					if (strTraitTsdArg.lCpteurAff > strTraitTsdArg.lCpteurBis + 325)
					{
						ArgumentsDAO.AffCompteurInFrmMain01(szTexteAff + Convert.ToString(strTraitTsdArg.lCpteurAff) + Strings.Space(1) + Convert.ToString(strTraitTsdArg.iMoisCourant));
						// Remembering the count at which the last message appeared makes the next
						// message wait another 326 rows.
						strTraitTsdArg.lCpteurBis = strTraitTsdArg.lCpteurAff;
					}
				}
				else
				{
					bFin = true;
				}
			}
		}
		// Closed whether or not rows came back, so the next outer value or the next pass can open
		// rcdOrigTsa again.
		strTraitTsdArg.rcdOrigTsa.Close();
	}

	/// <summary>
	/// Runs the production pass once for each of the 12 months of the reporting year, starting at
	/// the start month and wrapping after December. Example: a start of 9 gives 9, 10, 11, 12, 1,
	/// ..., 8. iMoisDateDebut must already be set by RensStruNameMois.
	/// </summary>
	private void TransfProductionVersTsdTousMoisPerActuelle(ref StruTraitTsd strTraitTsdArg)
	{
		bool bFin = false;
		// Counts loop turns. The first twelve turns run a pass, and the thirteenth only sets bFin.
		int iNbreMois = 0;
		// With bPerPcdte false, AjoutUnEnregDansTsd writes each group into the month slot chosen
		// by iRenvNoMoisPourTsd.
		strTraitTsdArg.bPerPcdte = false;
		// Record numbering restarts here. The previous-period pass then continues from the last
		// number used.
		strTraitTsdArg.lNoEnregTsd = 0;
		// Starts one below the start month because the loop increments before use.
		strTraitTsdArg.iMoisCourant = strTraitTsdArg.strNameMois.iMoisDateDebut - 1;
		while (!bFin)
		{
			iNbreMois++;
			// Example with a start of 11: the turns give months 11 and 12, then 13 wraps to 1, and
			// so on up to 10 on turn 12. Turn 13 moves the month once more but runs no pass.
			strTraitTsdArg.iMoisCourant++;
			if (strTraitTsdArg.iMoisCourant > 12)
			{
				strTraitTsdArg.iMoisCourant = 1;
			}
			// iNbreMois counts the iterations, so exactly 12 months run even though iMoisCourant wraps.
			if (iNbreMois <= 12)
			{
				// Each call is a full query and control-break pass for one calendar month, so a
				// month with no production writes nothing.
				TransfererProductionVersTsd(ref strTraitTsdArg);
			}
			else
			{
				bFin = true;
			}
		}
	}

	/// <summary>
	/// Computes the previous period from the current filter dates, then runs one pass that writes
	/// its totals into the previous-period columns. The pass is skipped when either computed date
	/// is null, and the previous-period totals then stay empty.
	/// </summary>
	private void TransfProductionVersTsdPerPcdte(ref StruTraitTsd strTraitTsdArg)
	{
		// Reads the current filter dates and writes the computed bounds into vPerPcdteDateDeb and
		// vPerPcdteDateFin. CreeEnteteEnregTsa later copies those bounds into every summary row.
		ClassesDAO.Library.CalculPeriodePrecedenteGenerique(ref strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, ref strTraitTsdArg.vPerPcdteDateDeb, ref strTraitTsdArg.vPerPcdteDateFin);
		if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTsdArg.vPerPcdteDateDeb) && !ClassesDAO.CopyLibrary.bTesteIsNull(strTraitTsdArg.vPerPcdteDateFin))
		{
			// Makes TransfererProductionVersTsd build the date-bounded filter and makes
			// AjoutUnEnregDansTsd write the PerPcdte columns instead of a month slot.
			strTraitTsdArg.bPerPcdte = true;
			// 0 keeps the month slot from matching any month. Only the bPerPcdte branch writes
			// amounts.
			strTraitTsdArg.iMoisCourant = 0;
			// The previous-period pass goes through the same group loop, so its groups follow the
			// same break fields as the month passes and can merge with them in the second stage.
			TransfererProductionVersTsd(ref strTraitTsdArg);
		}
	}

	/// <summary>
	/// Adds a new TempSvFact record holding the current group's keys, labels, period dates and
	/// month titles. It does not save the record. The caller fills the amounts and calls
	/// UpdateAfterAddNewRecordSetRcdDest. szTypeArg tells the hours, fees and costs rows apart.
	/// RensLibelleTsa filters on those exact words.
	/// </summary>
	private void CreeEnteteEnregTsa(ref StruTraitTsd strTraitTsdArg, string szTypeArg)
	{
		// The number is taken before the record is added. Every caller in AjoutUnEnregDansTsa
		// saves the record straight after, so the numbers run 1, 2, 3 over the rows written.
		// Example: a group with hours and costs only takes two consecutive numbers.
		strTraitTsdArg.lNoEnregTsa++;
		// Appends to strRcdDestTsa, which TransfTsdVersTsa prepared once with
		// CloseOpenRecordSetRcdDest for the whole regrouping.
		ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTsdArg.strRcdDestTsa, strTraitTsdArg.strArg);
		// Scopes the row to the same station value used for the detail rows and by the label
		// updates in RensLibelleTsa.
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNoPoste", strTraitTsdArg.strArg.GetUserIdCoalaFrm());
		ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNoEnreg", strTraitTsdArg.lNoEnregTsa);
		ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNoEnregGrp", strTraitTsdArg.strRuptData.vlNoEnregGrp);
		ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNoEnregMic", strTraitTsdArg.strRuptData.vlNoEnregMic);
		ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNoEnregMis", strTraitTsdArg.strRuptData.vlNoEnregMis);
		ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNoEnregDos", strTraitTsdArg.strRuptData.vlNoEnregDos);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeEntite", strTraitTsdArg.strRuptData.vszCodeEntite);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeDossier", strTraitTsdArg.strRuptData.vszCodeDossier);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeMission", strTraitTsdArg.strRuptData.vszCodeMission);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeMillesime", strTraitTsdArg.strRuptData.vszCodeMillesime);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeGroupe", strTraitTsdArg.strRuptData.vszCodeGroupeFacturation);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeExpertSignataire", strTraitTsdArg.strRuptData.vszCodeExpertSignataire);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeResponsableDossier", strTraitTsdArg.strRuptData.vszCodeResponsableDossier);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeResponsableMission", strTraitTsdArg.strRuptData.vszCodeResponsableMission);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeCollaboProduction", strTraitTsdArg.strRuptData.vszCodeCollaborateurProduction);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeCollaboMission", strTraitTsdArg.strRuptData.vszCodeCollaboMission);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaLibelleCollaboProduction", strTraitTsdArg.strRuptData.vszLibelleCollaboProductionTpi);
		// vszLibelleMissionTpi was read from tsdLibelleMission by InitCpteursLibHeuCouHonFromTsd.
		// The production stage does not set it, so the label comes only from the detail table.
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaLibelleMission", strTraitTsdArg.strRuptData.vszLibelleMissionTpi);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaTypeInformation", szTypeArg);
		// The report period dates are repeated in every row, so the report can print them from any
		// line.
		ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaDateDebut", strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
		ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaDateFin", strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
		// When either computed date is null, the previous-period pass did not run. No
		// previous-period figures then reached this group.
		ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaPerPcdteDateDebut", strTraitTsdArg.vPerPcdteDateDeb);
		ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaPerPcdteDateFin", strTraitTsdArg.vPerPcdteDateFin);
		// Mission and vintage codes are joined with no separator. Nulls count as empty, so a
		// missing vintage leaves the mission code alone.
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaCodeMisMil", ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeMission) + ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeMillesime));
		// Example: label "Audit" with vintage "2023" gives "Audit - 2023". With no label the
		// result starts with " - ".
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaLibelleMisMil", ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszLibelleMissionTpi) + " - " + ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeMillesime));
		// Month titles are repeated in every summary row from the same strNameMois values used for
		// the detail rows.
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameJanvier", strTraitTsdArg.strNameMois.szNameMois01);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameFevrier", strTraitTsdArg.strNameMois.szNameMois02);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameMars", strTraitTsdArg.strNameMois.szNameMois03);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameAvril", strTraitTsdArg.strNameMois.szNameMois04);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameMai", strTraitTsdArg.strNameMois.szNameMois05);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameJuin", strTraitTsdArg.strNameMois.szNameMois06);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameJuillet", strTraitTsdArg.strNameMois.szNameMois07);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameAout", strTraitTsdArg.strNameMois.szNameMois08);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameSeptembre", strTraitTsdArg.strNameMois.szNameMois09);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameOctobre", strTraitTsdArg.strNameMois.szNameMois10);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameNovembre", strTraitTsdArg.strNameMois.szNameMois11);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaNameDecembre", strTraitTsdArg.strNameMois.szNameMois12);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeJanvier", strTraitTsdArg.strNameMois.vszAnneeMois01);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeFevrier", strTraitTsdArg.strNameMois.vszAnneeMois02);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeMars", strTraitTsdArg.strNameMois.vszAnneeMois03);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeAvril", strTraitTsdArg.strNameMois.vszAnneeMois04);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeMai", strTraitTsdArg.strNameMois.vszAnneeMois05);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeJuin", strTraitTsdArg.strNameMois.vszAnneeMois06);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeJuillet", strTraitTsdArg.strNameMois.vszAnneeMois07);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeAout", strTraitTsdArg.strNameMois.vszAnneeMois08);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeSeptembre", strTraitTsdArg.strNameMois.vszAnneeMois09);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeOctobre", strTraitTsdArg.strNameMois.vszAnneeMois10);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeNovembre", strTraitTsdArg.strNameMois.vszAnneeMois11);
		ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaAnneeDecembre", strTraitTsdArg.strNameMois.vszAnneeMois12);
	}

	/// <summary>
	/// Writes the held group as up to three summary rows: hours, fees, then costs. Each is written
	/// only when its 12-slot total for the current period is non-zero. A group with only
	/// previous-period figures therefore produces no rows.
	/// </summary>
	private void AjoutUnEnregDansTsa(ref StruTraitTsd strTraitTsdArg)
	{
		// The totals treat nulls as zero, so any month with data gives a number. Example: hours of
		// 3 and 4.5 in two slots give 7.5.
		double? vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJanv.vlfHeures);
		// The twelve additions run in slot order. If all twelve slots are null, the total is 0,
		// which is the case that suppresses the hours row below.
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdFevr.vlfHeures);
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMars.vlfHeures);
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAvri.vlfHeures);
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMai.vlfHeures);
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuin.vlfHeures);
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuil.vlfHeures);
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAout.vlfHeures);
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdSept.vlfHeures);
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdOcto.vlfHeures);
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdNove.vlfHeures);
		vlfTotalHeures = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdDece.vlfHeures);
		// Fees are summed in the same way. A total of 0 means no fees row is written for the
		// group.
		double? vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJanv.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdFevr.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMars.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAvri.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMai.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuin.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuil.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAout.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdSept.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdOcto.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdNove.vlfHonoraires);
		vlfTotalHonoraires = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdDece.vlfHonoraires);
		// Costs are summed in the same way. The cost figures come from the TP, KM and FM rows
		// counted in the first stage.
		double? vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJanv.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdFevr.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMars.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAvri.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMai.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuin.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuil.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAout.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdSept.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdOcto.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdNove.vlfCout);
		vlfTotalCout = ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) + ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdDece.vlfCout);
		// An hours row also repeats its figures in the tsaSomHeure* columns. The report can then
		// read hours next to the generic tsaSomXxx columns used by every row type.
		if (ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHeures) != 0.0)
		{
			// Example: a group with 7.5 hours, no fees and a cost of 300 writes an Heures row and
			// a Couts row, which take two consecutive summary numbers.
			CreeEnteteEnregTsa(ref strTraitTsdArg, "Heures");
			// Month values are passed through vlfRenvoieDoubleNullWithDouble, so each column keeps
			// the month's own value rather than the zero used when summing.
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomJanvier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJanv.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomFevrier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdFevr.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomMars", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdMars.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomAvril", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdAvri.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomMai", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdMai.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomJuin", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJuin.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomJuillet", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJuil.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomAout", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdAout.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomSeptembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdSept.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomOctobre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdOcto.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomNovembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdNove.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomDecembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdDece.vlfHeures));
			// The current-period total is the sum computed above, so it equals the twelve month
			// columns added together, with nulls counted as zero.
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomTotalPerActuelle", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlfTotalHeures));
			// The previous-period figure is the single PerPcdte total merged from the detail rows,
			// not a sum of month slots.
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomTotalPerPcdte", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdPerPcdte.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureJanvier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJanv.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureFevrier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdFevr.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureMars", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdMars.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureAvril", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdAvri.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureMai", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdMai.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureJuin", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJuin.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureJuillet", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJuil.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureAout", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdAout.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureSeptembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdSept.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureOctobre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdOcto.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureNovembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdNove.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureDecembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdDece.vlfHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureTotalPerActuelle", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlfTotalHeures));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomHeureTotalPerPcdte", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdPerPcdte.vlfHeures));
			// Saves the hours row before CreeEnteteEnregTsa adds the next one, so each type gets
			// its own record.
			ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTsdArg.strRcdDestTsa, strTraitTsdArg.strArg);
		}
		if (ClassesDAO.CopyLibrary.lfNullZero(vlfTotalHonoraires) != 0.0)
		{
			CreeEnteteEnregTsa(ref strTraitTsdArg, "Honoraires");
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomJanvier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJanv.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomFevrier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdFevr.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomMars", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdMars.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomAvril", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdAvri.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomMai", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdMai.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomJuin", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJuin.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomJuillet", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJuil.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomAout", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdAout.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomSeptembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdSept.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomOctobre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdOcto.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomNovembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdNove.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomDecembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdDece.vlfHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomTotalPerActuelle", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlfTotalHonoraires));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomTotalPerPcdte", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdPerPcdte.vlfHonoraires));
			// A fees row carries its figures only in the generic tsaSom* columns. It has no
			// type-specific copy, unlike hours and costs.
			ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTsdArg.strRcdDestTsa, strTraitTsdArg.strArg);
		}
		// A costs row likewise repeats its figures in the tsaSomCout* columns.
		if (ClassesDAO.CopyLibrary.lfNullZero(vlfTotalCout) != 0.0)
		{
			CreeEnteteEnregTsa(ref strTraitTsdArg, "Couts");
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomJanvier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJanv.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomFevrier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdFevr.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomMars", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdMars.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomAvril", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdAvri.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomMai", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdMai.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomJuin", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJuin.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomJuillet", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJuil.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomAout", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdAout.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomSeptembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdSept.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomOctobre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdOcto.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomNovembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdNove.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomDecembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdDece.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomTotalPerActuelle", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlfTotalCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomTotalPerPcdte", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdPerPcdte.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutJanvier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJanv.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutFevrier", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdFevr.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutMars", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdMars.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutAvril", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdAvri.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutMai", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdMai.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutJuin", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJuin.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutJuillet", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdJuil.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutAout", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdAout.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutSeptembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdSept.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutOctobre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdOcto.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutNovembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdNove.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutDecembre", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdDece.vlfCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutTotalPerActuelle", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(vlfTotalCout));
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTsdArg.strRcdDestTsa.rcdDest, "tsaSomCoutTotalPerPcdte", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(strTraitTsdArg.strCpteurTsdPerPcdte.vlfCout));
			// Saving here completes the group. The Init call that follows in the loop replaces
			// every total, so nothing carries into the next group.
			ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTsdArg.strRcdDestTsa, strTraitTsdArg.strArg);
		}
	}

	/// <summary>
	/// Starts a summary group from the current TempSvFactDetaille row. It replaces all 13 totals
	/// and every key and label, so nothing from the previous group carries over.
	/// </summary>
	private void InitCpteursLibHeuCouHonFromTsd(ref StruTraitTsd strTraitTsdArg)
	{
		// Each total is stored as read, without lfNullZero, so a group of a single detail row
		// keeps that row's nulls.
		strTraitTsdArg.strCpteurTsdPerPcdte.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuPerPcdte");
		strTraitTsdArg.strCpteurTsdPerPcdte.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonPerPcdte");
		strTraitTsdArg.strCpteurTsdPerPcdte.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouPerPcdte");
		// tsdSomHeuJanvier is slot 1, the reporting year's first month. It goes into
		// strCpteurTsdJanv, and from there into tsaSomJanvier, so the slot meaning carries through
		// unchanged.
		strTraitTsdArg.strCpteurTsdJanv.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuJanvier");
		strTraitTsdArg.strCpteurTsdJanv.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonJanvier");
		strTraitTsdArg.strCpteurTsdJanv.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouJanvier");
		strTraitTsdArg.strCpteurTsdFevr.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuFevrier");
		strTraitTsdArg.strCpteurTsdFevr.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonFevrier");
		strTraitTsdArg.strCpteurTsdFevr.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouFevrier");
		strTraitTsdArg.strCpteurTsdMars.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuMars");
		strTraitTsdArg.strCpteurTsdMars.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonMars");
		strTraitTsdArg.strCpteurTsdMars.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouMars");
		strTraitTsdArg.strCpteurTsdAvri.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuAvril");
		strTraitTsdArg.strCpteurTsdAvri.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonAvril");
		strTraitTsdArg.strCpteurTsdAvri.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouAvril");
		strTraitTsdArg.strCpteurTsdMai.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuMai");
		strTraitTsdArg.strCpteurTsdMai.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonMai");
		strTraitTsdArg.strCpteurTsdMai.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouMai");
		strTraitTsdArg.strCpteurTsdJuin.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuJuin");
		strTraitTsdArg.strCpteurTsdJuin.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonJuin");
		strTraitTsdArg.strCpteurTsdJuin.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouJuin");
		strTraitTsdArg.strCpteurTsdJuil.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuJuillet");
		strTraitTsdArg.strCpteurTsdJuil.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonJuillet");
		strTraitTsdArg.strCpteurTsdJuil.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouJuillet");
		strTraitTsdArg.strCpteurTsdAout.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuAout");
		strTraitTsdArg.strCpteurTsdAout.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonAout");
		strTraitTsdArg.strCpteurTsdAout.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouAout");
		strTraitTsdArg.strCpteurTsdSept.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuSeptembre");
		strTraitTsdArg.strCpteurTsdSept.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonSeptembre");
		strTraitTsdArg.strCpteurTsdSept.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouSeptembre");
		strTraitTsdArg.strCpteurTsdOcto.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuOctobre");
		strTraitTsdArg.strCpteurTsdOcto.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonOctobre");
		strTraitTsdArg.strCpteurTsdOcto.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouOctobre");
		strTraitTsdArg.strCpteurTsdNove.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuNovembre");
		strTraitTsdArg.strCpteurTsdNove.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonNovembre");
		strTraitTsdArg.strCpteurTsdNove.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouNovembre");
		strTraitTsdArg.strCpteurTsdDece.vlfHeures = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuDecembre");
		strTraitTsdArg.strCpteurTsdDece.vlfHonoraires = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonDecembre");
		strTraitTsdArg.strCpteurTsdDece.vlfCout = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouDecembre");
		// The record numbers, like the codes below, come from the group's first detail row.
		strTraitTsdArg.strRuptData.vlNoEnregGrp = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdNoEnregGrp");
		strTraitTsdArg.strRuptData.vlNoEnregMic = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdNoEnregMic");
		strTraitTsdArg.strRuptData.vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdNoEnregMis");
		strTraitTsdArg.strRuptData.vlNoEnregDos = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdNoEnregDos");
		// The mission label is read here from TempSvFactDetaille. It is only complete if
		// RensLibelleTempSvFactDetaille has already run.
		strTraitTsdArg.strRuptData.vszLibelleMissionTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdLibelleMission");
		// These codes are the values that bTestAjoutTsa compares the next detail row against.
		strTraitTsdArg.strRuptData.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeEntite");
		strTraitTsdArg.strRuptData.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeDossier");
		strTraitTsdArg.strRuptData.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeMission");
		strTraitTsdArg.strRuptData.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeMillesime");
		strTraitTsdArg.strRuptData.vszCodeGroupeFacturation = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeGroupe");
		strTraitTsdArg.strRuptData.vszCodeExpertSignataire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeExpertSignataire");
		strTraitTsdArg.strRuptData.vszCodeResponsableDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeResponsableDossier");
		strTraitTsdArg.strRuptData.vszCodeResponsableMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeResponsableMission");
		strTraitTsdArg.strRuptData.vszCodeCollaborateurProduction = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeCollaboProduction");
		strTraitTsdArg.strRuptData.vszCodeCollaboMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeCollaboMission");
		strTraitTsdArg.strRuptData.vszLibelleCollaboProductionTpi = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdLibelleCollaboProduction");
	}

	/// <summary>
	/// Adds the current detail row's 13 totals into the held group. Each detail row fills only one
	/// month slot or the previous-period columns, so summing all columns merges the months into one
	/// line. Nulls count as zero.
	/// </summary>
	private void IncrementeCompteursHeuCouHonFromTsd(ref StruTraitTsd strTraitTsdArg)
	{
		// After one call, every total holds a number, with 0 where both sides were null. Example:
		// held Janvier hours of 5 plus a row with none stays 5, and held Fevrier hours that are
		// null plus 3 give 3.
		strTraitTsdArg.strCpteurTsdPerPcdte.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdPerPcdte.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuPerPcdte"));
		strTraitTsdArg.strCpteurTsdPerPcdte.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdPerPcdte.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonPerPcdte"));
		strTraitTsdArg.strCpteurTsdPerPcdte.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdPerPcdte.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouPerPcdte"));
		strTraitTsdArg.strCpteurTsdJanv.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJanv.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuJanvier"));
		strTraitTsdArg.strCpteurTsdJanv.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJanv.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonJanvier"));
		strTraitTsdArg.strCpteurTsdJanv.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJanv.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouJanvier"));
		strTraitTsdArg.strCpteurTsdFevr.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdFevr.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuFevrier"));
		strTraitTsdArg.strCpteurTsdFevr.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdFevr.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonFevrier"));
		strTraitTsdArg.strCpteurTsdFevr.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdFevr.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouFevrier"));
		strTraitTsdArg.strCpteurTsdMars.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMars.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuMars"));
		strTraitTsdArg.strCpteurTsdMars.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMars.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonMars"));
		strTraitTsdArg.strCpteurTsdMars.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMars.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouMars"));
		strTraitTsdArg.strCpteurTsdAvri.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAvri.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuAvril"));
		strTraitTsdArg.strCpteurTsdAvri.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAvri.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonAvril"));
		strTraitTsdArg.strCpteurTsdAvri.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAvri.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouAvril"));
		strTraitTsdArg.strCpteurTsdMai.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMai.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuMai"));
		strTraitTsdArg.strCpteurTsdMai.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMai.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonMai"));
		strTraitTsdArg.strCpteurTsdMai.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdMai.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouMai"));
		strTraitTsdArg.strCpteurTsdJuin.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuin.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuJuin"));
		strTraitTsdArg.strCpteurTsdJuin.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuin.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonJuin"));
		strTraitTsdArg.strCpteurTsdJuin.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuin.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouJuin"));
		strTraitTsdArg.strCpteurTsdJuil.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuil.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuJuillet"));
		strTraitTsdArg.strCpteurTsdJuil.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuil.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonJuillet"));
		strTraitTsdArg.strCpteurTsdJuil.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdJuil.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouJuillet"));
		strTraitTsdArg.strCpteurTsdAout.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAout.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuAout"));
		strTraitTsdArg.strCpteurTsdAout.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAout.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonAout"));
		strTraitTsdArg.strCpteurTsdAout.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdAout.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouAout"));
		strTraitTsdArg.strCpteurTsdSept.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdSept.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuSeptembre"));
		strTraitTsdArg.strCpteurTsdSept.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdSept.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonSeptembre"));
		strTraitTsdArg.strCpteurTsdSept.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdSept.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouSeptembre"));
		strTraitTsdArg.strCpteurTsdOcto.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdOcto.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuOctobre"));
		strTraitTsdArg.strCpteurTsdOcto.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdOcto.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonOctobre"));
		strTraitTsdArg.strCpteurTsdOcto.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdOcto.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouOctobre"));
		strTraitTsdArg.strCpteurTsdNove.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdNove.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuNovembre"));
		strTraitTsdArg.strCpteurTsdNove.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdNove.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonNovembre"));
		strTraitTsdArg.strCpteurTsdNove.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdNove.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouNovembre"));
		// All 39 additions run for every merged row, even though a detail row holds figures in
		// only one month slot or in the previous-period columns.
		strTraitTsdArg.strCpteurTsdDece.vlfHeures = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdDece.vlfHeures) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHeuDecembre"));
		strTraitTsdArg.strCpteurTsdDece.vlfHonoraires = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdDece.vlfHonoraires) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomHonDecembre"));
		strTraitTsdArg.strCpteurTsdDece.vlfCout = ClassesDAO.CopyLibrary.lfNullZero(strTraitTsdArg.strCpteurTsdDece.vlfCout) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdSomCouDecembre"));
	}

	/// <summary>
	/// Same break test as bTestAjoutTsd, but against TempSvFactDetaille columns. The break flags
	/// set for the production pass stay valid because the detail table keeps the same codes.
	/// </summary>
	public bool bTestAjoutTsa(ref StruTraitTsd strTraitTsdArg)
	{
		// Mirrors bTestAjoutTsd field for field, reading the tsd* columns instead of the view
		// columns. A new break field has to be added to both methods and to both switches in
		// RemplirTempSvFactDetaille.
		bool bAjout = false;
		if (strTraitTsdArg.strRuptData.bRuptCodeEntiteFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeEntite")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeGroupeFacturationFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeGroupeFacturation) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeGroupe")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeDossierFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeDossier")))
		{
			bAjout = true;
		}
		// As in the first stage, mission and vintage split groups only for breakdown 1, the only
		// case that sets their flags.
		if (strTraitTsdArg.strRuptData.bRuptCodeMissionFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeMission")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeMillesimeFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeMillesime")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeExpertSignataireFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeExpertSignataire) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeExpertSignataire")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeResponsableDossierFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeResponsableDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeResponsableDossier")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCodeResponsableMissionFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeResponsableMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeResponsableMission")))
		{
			bAjout = true;
		}
		if (strTraitTsdArg.strRuptData.bRuptCollaborateurProductionFrm && ClassesDAO.CopyLibrary.szNullVide(strTraitTsdArg.strRuptData.vszCodeCollaborateurProduction) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTsdArg.rcdOrigTsa, "tsdCodeCollaboProduction")))
		{
			bAjout = true;
		}
		return bAjout;
	}

	/// <summary>
	/// Regroups this station's TempSvFactDetaille rows into TempSvFact using the tsd* break fields
	/// set up by the caller. Summary record numbers restart at zero.
	/// </summary>
	private void TransfTsdVersTsa(ref StruTraitTsd strTraitTsdArg)
	{
		// Prepares the TempSvFact destination once for the whole regrouping. The first stage does
		// this once per month pass.
		ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTsdArg.strRcdDestTsa, strTraitTsdArg.strArg);
		// Uses the same progress start as the first stage, so the first detail row already shows a
		// message.
		strTraitTsdArg.lCpteurBis = -100000;
		strTraitTsdArg.lCpteurAff = 0;
		strTraitTsdArg.lNoEnregTsa = 0;
		// Clears the held values left by the previous-period pass, so the first detail group is
		// not compared against them.
		ClassesDAO.Tgi02.RazCompteursStruRuptData(ref strTraitTsdArg.strRuptData);
		// The second stage reads the table written by the first, so both stages have to run on the
		// same connection and for the same station.
		strTraitTsdArg.strTpiRupt.szTableName = "TempSvFactDetaille";
		// No alias is set here because the query uses the table directly.
		strTraitTsdArg.strTpiRupt.szAliasName = "";
		// Only this station's rows are selected. The date and month filters were already applied
		// when the detail rows were written.
		strTraitTsdArg.strTpiRupt.szQryWhereAll = "tsdNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTsdArg.strArg.GetUserIdCoalaFrm(), false);
		// The break fields here are the tsd* columns added by the second switch in
		// RemplirTempSvFactDetaille.
		if (ClassesDAO.LibraryBdd.bTesterIfNeedRuptureWithStruTpiRupt(ref strTraitTsdArg.strTpiRupt, ref strTraitTsdArg.strArg))
		{
			if (ClassesDAO.LibraryBdd.bAvantDebutBouclePrincipaleWithStruTpiRupt(ref strTraitTsdArg.strTpiRupt, ref strTraitTsdArg.strArg))
			{
				while (!strTraitTsdArg.strTpiRupt.bFinBcle)
				{
					if (!strTraitTsdArg.strTpiRupt.rcdTpi.EOF)
					{
						ClassesDAO.LibraryBdd.AppelDansBouclePrincipaleWithStruTpiRupt(ref strTraitTsdArg.strTpiRupt);
						// Each outer break value gets its own run of the detail group loop, as in
						// the production stage.
						TransfTsdVersTsaBoucle(ref strTraitTsdArg);
						strTraitTsdArg.strTpiRupt.rcdTpi.MoveNext();
					}
					else
					{
						strTraitTsdArg.strTpiRupt.bFinBcle = true;
					}
				}
			}
			ClassesDAO.LibraryBdd.ApresFinBouclePrincipaleWithStruTpiRupt(ref strTraitTsdArg.strTpiRupt);
		}
		else if (strTraitTsdArg.strTpiRupt.lNbreEnregInTable > 0)
		{
			// Without break fields, the station's whole detail table is read as one query.
			ClassesDAO.LibraryBdd.RenvQryWithoutBoucleWithStruTpiRupt(ref strTraitTsdArg.strTpiRupt);
			TransfTsdVersTsaBoucle(ref strTraitTsdArg);
		}
		// Closes the summary destination once, after all groups have been written.
		ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTsdArg.strRcdDestTsa, strTraitTsdArg.strArg);
	}

	/// <summary>
	/// Same control-break loop as TransfererProductionVersTsdBoucle, applied to detail rows. The
	/// next row is compared before it is added, and the last group is written when the end is
	/// reached.
	/// </summary>
	private void TransfTsdVersTsaBoucle(ref StruTraitTsd strTraitTsdArg)
	{
		// Example: with a szCodeAffRuptTpi of X, row 113 shows "Données calculées X 113". Unlike
		// the first stage, no month is appended.
		string szTexteAff = "Données calculées " + strTraitTsdArg.strTpiRupt.szCodeAffRuptTpi + Strings.Space(1);
		// Reuses rcdOrigTsa, which the first stage closed after its last pass, and opens it on the
		// detail query.
		ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTsdArg.rcdOrigTsa, strTraitTsdArg.strTpiRupt.szQrySelect, strTraitTsdArg.strArg);
		if (strTraitTsdArg.rcdOrigTsa.RecordCount > 0)
		{
			strTraitTsdArg.rcdOrigTsa.MoveFirst();
			bool bFin = false;
			while (!bFin)
			{
				if (!strTraitTsdArg.rcdOrigTsa.EOF)
				{
					if (strTraitTsdArg.strTpiRupt.bDebBcle)
					{
						strTraitTsdArg.strTpiRupt.bDebBcle = false;
						// A new outer value starts from its first detail row through the Init,
						// which reads all 13 totals and every key.
						InitCpteursLibHeuCouHonFromTsd(ref strTraitTsdArg);
					}
					// Looks one row ahead as in the first stage. With detail rows A1, A2, B1 it
					// writes group A once, when B1 is reached, and writes group B at the end.
					strTraitTsdArg.rcdOrigTsa.MoveNext();
					if (!strTraitTsdArg.rcdOrigTsa.EOF)
					{
						if (bTestAjoutTsa(ref strTraitTsdArg))
						{
							// Writes up to three summary rows for the finished group before the
							// Init replaces it.
							AjoutUnEnregDansTsa(ref strTraitTsdArg);
							InitCpteursLibHeuCouHonFromTsd(ref strTraitTsdArg);
						}
						else
						{
							IncrementeCompteursHeuCouHonFromTsd(ref strTraitTsdArg);
						}
					}
					else
					{
						// The last held group is written here, because no row remains to compare.
						AjoutUnEnregDansTsa(ref strTraitTsdArg);
					}
					strTraitTsdArg.lCpteurAff++;
					// Refreshes progress about every 112 rows.
					if (strTraitTsdArg.lCpteurAff > strTraitTsdArg.lCpteurBis + 112)
					{
						// Progress here shows only the row count, without a month.
						ArgumentsDAO.AffCompteurInFrmMain01(szTexteAff + Convert.ToString(strTraitTsdArg.lCpteurAff));
						strTraitTsdArg.lCpteurBis = strTraitTsdArg.lCpteurAff;
					}
				}
				else
				{
					bFin = true;
				}
			}
		}
		// Closed even when the query returned no rows.
		strTraitTsdArg.rcdOrigTsa.Close();
	}

	/// <summary>
	/// Fills readable labels in TempSvFact with a series of UPDATE statements. Each statement
	/// reuses the station filter, which ends in " And ", so the condition appended after it must
	/// come right after. Empty codes are set to "Non renseigné" first, so every row has a code
	/// before the labels are looked up. Each label is first taken from Dossiers or Collaborateurs,
	/// and a second statement then fills labels still null with the code itself.
	/// </summary>
	private void RensLibelleTsa(ref StruTraitTsd strTraitTsdArg)
	{
		// Every UPDATE below appends this filter right after its Set or From clause, so the filter
		// has to supply the Where keyword. The station scope it carries applies to all nineteen
		// statements.
		string szQryWhere = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvFact(strTraitTsdArg.strArg, "TempSvFact");
		// The trailing " And " is part of the shared filter, so every query below must append a
		// condition after it.
		szQryWhere = szQryWhere + Strings.Space(1) + "And" + Strings.Space(1);
		int lCpteurMsg = 0;
		lCpteurMsg++;
		// The counter rises by one before each of the nineteen statements, so the last message
		// shows 19.
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		string szQrySql = "UPDATE TempSvFact ";
		// Writes the literal "Non renseigné" where the signatory code is missing, before the
		// Collaborateurs join further down looks the code up.
		szQrySql += "Set TempSvFact.tsaCodeExpertSignataire = ";
		szQrySql += ClassesDAO.Library.szRenvChaineSQL("Non renseigné", false);
		// Appended directly after the Set value, so the filter text supplies the Where keyword
		// itself.
		szQrySql += szQryWhere;
		// Null and empty string are both treated as missing.
		szQrySql = szQrySql + "(TempSvFact.tsaCodeExpertSignataire Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
		// The closing parenthesis keeps the Or inside the group. Without it, a blank code on
		// another station's row would also match, because Or binds more loosely than the station
		// condition.
		szQrySql += "TempSvFact.tsaCodeExpertSignataire = '')";
		// Each statement runs through its own call. This method opens no transaction around the
		// series.
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		// The mission collaborator gets the same default, and the later Collaborateurs join then
		// looks it up.
		szQrySql += "Set TempSvFact.tsaCodeCollaboMission = ";
		szQrySql += ClassesDAO.Library.szRenvChaineSQL("Non renseigné", false);
		szQrySql += szQryWhere;
		szQrySql = szQrySql + "(TempSvFact.tsaCodeCollaboMission Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
		szQrySql += "TempSvFact.tsaCodeCollaboMission = '')";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		szQrySql += "Set TempSvFact.tsaCodeCollaboProduction = ";
		szQrySql += ClassesDAO.Library.szRenvChaineSQL("Non renseigné", false);
		szQrySql += szQryWhere;
		szQrySql = szQrySql + "(TempSvFact.tsaCodeCollaboProduction Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
		szQrySql += "TempSvFact.tsaCodeCollaboProduction = '')";
		// The production collaborator default applies only to hours and cost rows. A fees row with
		// no collaborator keeps its empty value.
		szQrySql = szQrySql + Strings.Space(1) + "And" + Strings.Space(1);
		// Rows of type "Honoraires" are left out. Example: a fees row with a null production
		// collaborator code keeps it null, and the last fallback then copies that null into its
		// label.
		szQrySql += "TempSvFact.tsaTypeInformation In ('Heures', 'Couts') ";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		// The mission manager here, and the file manager in the next statement, get the same
		// default as the signatory.
		szQrySql += "Set TempSvFact.tsaCodeResponsableMission = ";
		szQrySql += ClassesDAO.Library.szRenvChaineSQL("Non renseigné", false);
		szQrySql += szQryWhere;
		szQrySql = szQrySql + "(TempSvFact.tsaCodeResponsableMission Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
		szQrySql += "TempSvFact.tsaCodeResponsableMission = '')";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		szQrySql += "Set TempSvFact.tsaCodeResponsableDossier = ";
		szQrySql += ClassesDAO.Library.szRenvChaineSQL("Non renseigné", false);
		szQrySql += szQryWhere;
		szQrySql = szQrySql + "(TempSvFact.tsaCodeResponsableDossier Is Null" + Strings.Space(1) + "Or" + Strings.Space(1);
		szQrySql += "TempSvFact.tsaCodeResponsableDossier = '')";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		// The entity label is read from Dossiers using the entity code as the file code. An entity
		// with no matching file keeps a null label.
		szQrySql += "Set TempSvFact.tsaLibelleEntite = Dossiers.dosNomDossier ";
		// UPDATE with a FROM list and the join in the Where clause is SQL Server syntax. If
		// several Dossiers rows match one code, one of their names is used.
		szQrySql += "From TempSvFact, Dossiers ";
		szQrySql += szQryWhere;
		szQrySql += "TempSvFact.tsaCodeEntite = Dossiers.dosCodeDossier";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		// File labels use the same Dossiers join, matched on the file code itself.
		szQrySql += "Set TempSvFact.tsaLibelleDossier = Dossiers.dosNomDossier ";
		szQrySql += "From TempSvFact, Dossiers ";
		szQrySql += szQryWhere;
		szQrySql += "(TempSvFact.tsaCodeDossier = Dossiers.dosCodeDossier)";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		// This fallback must run after the Dossiers join, or it would fill labels the join should
		// have set.
		szQrySql = "UPDATE TempSvFact ";
		// Copies the code only where the join set nothing, so a label found by the join is kept.
		szQrySql += "Set TempSvFact.tsaLibelleDossier = TempSvFact.tsaCodeDossier ";
		szQrySql += szQryWhere;
		szQrySql += "TempSvFact.tsaLibelleDossier Is Null";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		// The group label has no lookup here. It is only filled from the code when it is null.
		szQrySql = "UPDATE TempSvFact ";
		szQrySql += "Set TempSvFact.tsaLibelleGroupe = TempSvFact.tsaCodeGroupe ";
		szQrySql += szQryWhere;
		// Tests Is Null only, so an empty-string group label is kept as it is.
		szQrySql += "TempSvFact.tsaLibelleGroupe Is Null";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		// Collaborator labels follow the same pattern: a join first, then the code as fallback.
		// Rows set to "Non renseigné" above usually find no match and show that text.
		szQrySql = "UPDATE TempSvFact ";
		// Looks up the signatory name. Codes set to "Non renseigné" above take part in this join
		// like any other code.
		szQrySql += "Set TempSvFact.tsaLibelleExpertSignataire = Collaborateurs.colNomCollabo ";
		szQrySql += "From TempSvFact, Collaborateurs ";
		szQrySql += szQryWhere;
		szQrySql += "(TempSvFact.tsaCodeExpertSignataire = Collaborateurs.colCodeCollabo)";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		// Example: a signatory code with no Collaborateurs row ends with its own code as the
		// label, while a code found there keeps the name.
		szQrySql += "Set TempSvFact.tsaLibelleExpertSignataire = TempSvFact.tsaCodeExpertSignataire ";
		szQrySql += szQryWhere;
		szQrySql += "TempSvFact.tsaLibelleExpertSignataire Is Null";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		// The mission collaborator name comes from the same join-then-fallback pair as the
		// signatory.
		szQrySql += "Set TempSvFact.tsaLibelleCollaboMission = Collaborateurs.colNomCollabo ";
		szQrySql += "From TempSvFact, Collaborateurs ";
		szQrySql += szQryWhere;
		szQrySql += "(TempSvFact.tsaCodeCollaboMission = Collaborateurs.colCodeCollabo)";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		szQrySql += "Set TempSvFact.tsaLibelleCollaboMission = TempSvFact.tsaCodeCollaboMission ";
		szQrySql += szQryWhere;
		szQrySql += "TempSvFact.tsaLibelleCollaboMission Is Null";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		// The mission manager name comes from the same pair of statements.
		szQrySql += "Set TempSvFact.tsaLibelleResponsableMission = Collaborateurs.colNomCollabo ";
		szQrySql += "From TempSvFact, Collaborateurs ";
		szQrySql += szQryWhere;
		szQrySql += "(TempSvFact.tsaCodeResponsableMission = Collaborateurs.colCodeCollabo)";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		szQrySql += "Set TempSvFact.tsaLibelleResponsableMission = TempSvFact.tsaCodeResponsableMission ";
		szQrySql += szQryWhere;
		szQrySql += "TempSvFact.tsaLibelleResponsableMission Is Null";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		// The file manager name comes from the same pair of statements.
		szQrySql += "Set TempSvFact.tsaLibelleResponsableDossier = Collaborateurs.colNomCollabo ";
		szQrySql += "From TempSvFact, Collaborateurs ";
		szQrySql += szQryWhere;
		szQrySql += "(TempSvFact.tsaCodeResponsableDossier = Collaborateurs.colCodeCollabo)";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		szQrySql += "Set TempSvFact.tsaLibelleResponsableDossier = TempSvFact.tsaCodeResponsableDossier ";
		szQrySql += szQryWhere;
		szQrySql += "TempSvFact.tsaLibelleResponsableDossier Is Null";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		// Fees rows reach this join with whatever production collaborator code they had, because
		// the earlier default skipped them.
		szQrySql += "Set TempSvFact.tsaLibelleCollaboProduction = Collaborateurs.colNomCollabo ";
		szQrySql += "From TempSvFact, Collaborateurs ";
		szQrySql += szQryWhere;
		szQrySql += "(TempSvFact.tsaCodeCollaboProduction = Collaborateurs.colCodeCollabo)";
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		lCpteurMsg++;
		ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + Convert.ToString(lCpteurMsg));
		szQrySql = "UPDATE TempSvFact ";
		szQrySql += "Set TempSvFact.tsaLibelleCollaboProduction = TempSvFact.tsaCodeCollaboProduction ";
		szQrySql += szQryWhere;
		szQrySql += "TempSvFact.tsaLibelleCollaboProduction Is Null";
		// This is the last statement. RemplirTempSvFactDetaille closes the connection as soon as
		// this method returns.
		ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySql, strTraitTsdArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
	}

	/// <summary>
	/// Builds both temporary tables for this station. Order matters: set the break fields, empty
	/// the tables, build the filter, compute the month names, run the current and previous
	/// production passes, fill mission labels, switch to the detail break fields, regroup, then
	/// fill the labels. The database is opened at the start and closed at the end. An exception in
	/// between leaves it open.
	/// </summary>
	private void RemplirTempSvFactDetaille(ref StruTraitTsd strTraitTsdArg)
	{
		// Opens the connection that every later step of this method reaches through strArg.
		// CloseBaseSqlServerADO at the end closes strArg.strTbaSql.
		ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTsdArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
		// Clears all break flags first, so only the fields of the chosen breakdown take part in
		// bTestAjoutTsd and bTestAjoutTsa.
		ClassesDAO.Tgi04.MettreFauxRuptureStruRuptData(ref strTraitTsdArg.strRuptData);
		// Initialize drops any fields an earlier run added, so this switch starts from an empty
		// break list.
		strTraitTsdArg.strTpiRupt.Initialize();
		// Each breakdown sets the break flags and the matching view columns. A missing or unknown
		// value adds no break fields, and each recordset then becomes a single group.
		if (strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm.HasValue)
		{
			// GetValueOrDefault is safe here because HasValue has just been checked.
			switch (strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm.GetValueOrDefault())
			{
			// Breakdown 1 is the only case that uses entity, billing group, mission or vintage.
			// Every other case combines people codes with the file code.
			case 1:
				strTraitTsdArg.strRuptData.bRuptCodeEntiteFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeGroupeFacturationFrm = true;
				// Every one of the eight cases sets bRuptCodeDossierFrm and adds misCodeDossier.
				// Whatever breakdown is chosen, no group ever spans two files.
				strTraitTsdArg.strRuptData.bRuptCodeDossierFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeMissionFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeMillesimeFrm = true;
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "grpCodeEntite", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "grpCodeGroupe", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misCodeDossier", 2, false, false);
				// Mission and vintage are added with both flags set to false, unlike the other
				// fields. Their break flags above are still set, so the group loop still splits on
				// them.
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "micCodeMission", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misCodeMillesime", 2, false, false);
				break;
			// Breakdown 2 lists the signatory, then the file.
			case 2:
				strTraitTsdArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeDossierFrm = true;
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "codeExpertComptableSignataire", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misCodeDossier", 2, false, false);
				break;
			// Breakdown 3 lists the file manager, then the file.
			case 3:
				strTraitTsdArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeDossierFrm = true;
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "dosResponsableDossier", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misCodeDossier", 2, false, false);
				break;
			// Breakdown 4 lists the mission manager, then the file.
			case 4:
				strTraitTsdArg.strRuptData.bRuptCodeResponsableMissionFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeDossierFrm = true;
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misResponsableMission", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misCodeDossier", 2, false, false);
				break;
			// Breakdown 5 lists the production collaborator, then the file.
			case 5:
				strTraitTsdArg.strRuptData.bRuptCollaborateurProductionFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeDossierFrm = true;
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "colCodeCollabo", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misCodeDossier", 2, false, false);
				break;
			// Breakdown 6 lists the mission manager, the production collaborator, then the file.
			case 6:
				strTraitTsdArg.strRuptData.bRuptCodeResponsableMissionFrm = true;
				strTraitTsdArg.strRuptData.bRuptCollaborateurProductionFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeDossierFrm = true;
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misResponsableMission", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "colCodeCollabo", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misCodeDossier", 2, false, false);
				break;
			// Breakdown 7 puts the file manager in front of the fields of breakdown 6.
			case 7:
				strTraitTsdArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeResponsableMissionFrm = true;
				strTraitTsdArg.strRuptData.bRuptCollaborateurProductionFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeDossierFrm = true;
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "dosResponsableDossier", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misResponsableMission", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "colCodeCollabo", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misCodeDossier", 2, false, false);
				break;
			// Breakdown 8 puts the signatory in front of the fields of breakdown 7, giving five
			// break fields.
			case 8:
				strTraitTsdArg.strRuptData.bRuptCodeExpertSignataireFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeResponsableDossierFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeResponsableMissionFrm = true;
				strTraitTsdArg.strRuptData.bRuptCollaborateurProductionFrm = true;
				strTraitTsdArg.strRuptData.bRuptCodeDossierFrm = true;
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "codeExpertComptableSignataire", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "dosResponsableDossier", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misResponsableMission", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "colCodeCollabo", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "misCodeDossier", 2, false, false);
				break;
			}
		}
		// Both tables are cleared before they are filled. Running the report again therefore
		// replaces the rows instead of adding to them.
		ArgumentsDAO.AffCompteurInFrmMain01("Suppression du contenu des tables temporaires");
		// The summary table is emptied before the detail table, and both calls take the same
		// strArg.
		ClassesDAO.SupprTablesTemp01.SupprTempSvFact(strTraitTsdArg.strArg);
		ClassesDAO.SupprTablesTemp01.SupprTempSvFactDetaille(strTraitTsdArg.strArg);
		// The filter must be built before the passes that read szQryWhereProduction and
		// szQryWhereProdSansDate.
		ClassesDAO.ElementsFacturation01.CreeQryWhereFrmPrincip01(ref strTraitTsdArg.strFiltrePrcp01);
		// Sets the start month and the column titles used by the month slots and by every written
		// row.
		ClassesDAO.EtatPriberelMois01.RensStruNameMois(ref strTraitTsdArg.strNameMois, ref strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ref strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
		// Needs iMoisDateDebut from RensStruNameMois and the production filter from
		// CreeQryWhereFrmPrincip01, both set just above.
		TransfProductionVersTsdTousMoisPerActuelle(ref strTraitTsdArg);
		// Runs after the current period because record numbering continues from it.
		TransfProductionVersTsdPerPcdte(ref strTraitTsdArg);
		// Labels are filled once over all of the station's detail rows, after the thirteen passes,
		// rather than inside each pass.
		RensLibelleTempSvFactDetaille(ref strTraitTsdArg);
		// The break definition is rebuilt for TempSvFactDetaille columns. Each case must list the
		// same fields, in the same order, as the production switch above, or the regrouping would
		// not line up with the detail rows.
		strTraitTsdArg.strTpiRupt.Initialize();
		// The bRupt* flags are not touched here, so the ones set by the first switch stay in force
		// for bTestAjoutTsa.
		if (strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm.HasValue)
		{
			switch (strTraitTsdArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm.GetValueOrDefault())
			{
			// tsdCodeEntite, tsdCodeGroupe, tsdCodeDossier, tsdCodeMission and tsdCodeMillesime
			// hold grpCodeEntite, grpCodeGroupe, misCodeDossier, micCodeMission and
			// misCodeMillesime, in the order used in the first switch.
			case 1:
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeEntite", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeGroupe", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeDossier", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeMission", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeMillesime", 2, false, false);
				break;
			case 2:
				// tsdCodeExpertSignataire holds codeExpertComptableSignataire, as written by
				// AjoutUnEnregDansTsd.
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeExpertSignataire", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeDossier", 2, false, false);
				break;
			case 3:
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeResponsableDossier", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeDossier", 2, false, false);
				break;
			case 4:
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeResponsableMission", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeDossier", 2, false, false);
				break;
			case 5:
				// tsdCodeCollaboProduction holds colCodeCollabo from the first stage.
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeCollaboProduction", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeDossier", 2, false, false);
				break;
			case 6:
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeResponsableMission", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeCollaboProduction", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeDossier", 2, false, false);
				break;
			case 7:
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeResponsableDossier", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeResponsableMission", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeCollaboProduction", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeDossier", 2, false, false);
				break;
			case 8:
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeExpertSignataire", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeResponsableDossier", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeResponsableMission", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeCollaboProduction", 2, false, false);
				ClassesDAO.LibraryBdd.AddOneFieldOnStruTpiRupt(ref strTraitTsdArg.strTpiRupt, "tsdCodeDossier", 2, false, false);
				break;
			}
		}
		// Regroups the detail rows with the tsd* break list just built.
		TransfTsdVersTsa(ref strTraitTsdArg);
		// Labels are filled only after every summary row exists, because each statement updates
		// rows already in TempSvFact.
		RensLibelleTsa(ref strTraitTsdArg);
		ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTsdArg.strArg.strTbaSql);
	}

	/// <summary>
	/// Entry point for a caller holding only StruArg. The filter is read from the shared
	/// ArgumentsDAO state.
	/// </summary>
	public void LancerRemplirTempSvFactDetailleWithStruArg(StruArg strArgArg)
	{
		// Each call builds its own local StruTraitTsd, so counters and held groups never carry
		// over from an earlier call through this object.
		StruTraitTsd strTraitTsdArg = new StruTraitTsd(ArgumentsDAO, ClassesDAO);
		strTraitTsdArg.Initialize();
		ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
		// The message appears before the filter is read. The deletion itself happens later, in
		// RemplirTempSvFactDetaille.
		ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
		strTraitTsdArg.strArg = strArgArg;
		AppliFiltrePrcp01 appliFiltrePrcp = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
		// The filter comes from ArgumentsDAO.strFiltrePrcp01 through AppliFiltrePrcp01. It is
		// passed by ref, so GetStruFiltrePrcp01 is able to change the shared value.
		strTraitTsdArg.strFiltrePrcp01 = appliFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
		// From here on, both entry points follow the same path.
		RemplirTempSvFactDetaille(ref strTraitTsdArg);
	}

	/// <summary>
	/// Entry point for a caller holding StruTbaTbq. It uses that caller's own filter instead of the
	/// shared one.
	/// </summary>
	public void LancerRemplirTempSvFactDetailleWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
	{
		StruTraitTsd strTraitTsdArg = new StruTraitTsd(ArgumentsDAO, ClassesDAO);
		strTraitTsdArg.Initialize();
		// The order of this assignment and the status calls differs from the other entry point.
		// The status calls take no part of strTraitTsdArg.
		strTraitTsdArg.strArg = strTbaTbqArg.strArg;
		ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
		ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
		// The caller's own filter is used in place of the shared ArgumentsDAO filter, and
		// AppliFiltrePrcp01 is not called on this path.
		strTraitTsdArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
		RemplirTempSvFactDetaille(ref strTraitTsdArg);
	}
}
}
