/*
 * Builds a temporary table, TempBalAlerte, for the current user id. Rows come from production
 * records, invoice lines not tied to production, and placeholder rows for each mission. The table
 * is then either trimmed row by row or summed into TempBalAlertGrpe. Both public entry points
 * build a StruTraitTeb and pass it to RemplirLaTableTempBalAlerte, which opens the database,
 * builds the filter fragments and runs the private steps in a fixed order. Every step receives the
 * same StruTraitTeb by ref. It carries the arguments, the filter fragments, the destination
 * recordsets, the running record numbers and the chunking state strRuptBclePro.
 */
using Microsoft.VisualBasic;

namespace BillingDAO.TgiEtats
{
	public class Tgi14
	{
		/// <summary>
		/// Used only to push progress text to the main form and, in the StruArg entry point, to
		/// supply the source filter and its data location.
		/// </summary>
		BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Every database call, SQL value formatting, shared WHERE fragment and label helper in
		/// this class goes through this object, so it must be set before any step runs.
		/// </summary>
		BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
		BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		/// <summary>
		/// Stores both dependencies. Every other member reaches the database and the progress
		/// display only through them, so this is the only setup the class needs.
		/// </summary>
		public Tgi14(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
		}
		/// <summary>
		/// Computes tebMontantDiffEcFac over the current user's TempBalAlerte rows. It fills
		/// strRuptBclePro with the table, key field and WHERE clause; the chunk helpers build their
		/// queries from these values, so they must be set before the first helper call. Each chunk
		/// is then handed to RensChampTebMontantDiffEcFacBoucle.
		/// </summary>
		void RensChampTebMontantDiffEcFac(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			strTraitTebArg.strRuptBclePro.szDebQry = "";
			strTraitTebArg.strRuptBclePro.szTableName = "TempBalAlerte";
			strTraitTebArg.strRuptBclePro.szAliasName = "";
			strTraitTebArg.strRuptBclePro.szAliasNameForBornes = "TempBalAlerte";
			strTraitTebArg.strRuptBclePro.szFieldName = "tebNoEnreg";
			// Limits the scan to rows whose tebNoPoste equals the current user id, quoted by
			// szRenvChaineSQL. This keeps other users' rows in the shared temporary table out of
			// the pass.
			strTraitTebArg.strRuptBclePro.szQryWhereAll = "tebNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTraitTebArg.strArg.GetUserIdCoalaFrm(), false);

			// When this returns true, the work is done in bounded chunks inside the loop. When it
			// returns false but lNombreEnregPro is above zero, one unbounded pass is made. When it
			// returns false with zero records, nothing is done.
			if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro, ref strTraitTebArg.strArg))
			{
				ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro);
				// Nothing in this method sets bFinBcle, so the loop ends only through the helper
				// calls on strRuptBclePro. Any change to the helpers must keep setting it, or this
				// loop will not stop.
				while (!(strTraitTebArg.strRuptBclePro.bFinBcle == true))
				{
					if (ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro) == false)
					{
						RensChampTebMontantDiffEcFacBoucle(ref strTraitTebArg);
					}
				}
			}
			else
			{
				if (strTraitTebArg.strRuptBclePro.lNombreEnregPro > 0)
				{
					RensChampTebMontantDiffEcFacBoucle(ref strTraitTebArg);
				}
			}
		}
		/// <summary>
		/// Reads one chunk, using the query built from strRuptBclePro. For each row it subtracts
		/// tebMontantFacture from tebMontantEcart and writes a non-zero result back with its own
		/// UPDATE, keyed by tebNoEnreg. lNbMaj counts those UPDATEs for the progress line.
		/// </summary>
		void RensChampTebMontantDiffEcFacBoucle(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;
			bool bFinBcle;
			int lNoEnreg;
			int lNoCompteur;
			int lNbMaj;
			double fMontant;
			var rcdCmaTebOrig = new ADODB.RecordsetClass();

			ArgumentsDAO.AffCompteurInFrmMain01("Traiter les données I");

			szSql = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro);

			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCmaTebOrig, szSql, strTraitTebArg.strArg);

			// When the chunk query returns no rows, the loop is skipped but the recordset is still
			// closed at the end.
			if (rcdCmaTebOrig.RecordCount > 0)
			{
				rcdCmaTebOrig.MoveFirst();

				bFinBcle = false;
				lNoCompteur = 0;
				// Starting at -100000 makes the first row pass the "more than 100 since last
				// message" test, so a progress message appears at once. After that one appears
				// roughly every 101 rows.
				lNoEnreg = -100000;
				lNbMaj = 0;

				while (!(bFinBcle == true))
				{
					if (!(rcdCmaTebOrig.EOF == true))
					{
						lNoCompteur = lNoCompteur + 1;

						// Each side goes through lfNullZero before the subtraction. Example: a
						// production row with tebMontantEcart 200 and tebMontantFacture 1200 gives
						// -1000. Rows added by AjouterLigneFactureInTempBalAlerteBoucle carry
						// lfaMontant in both columns, so they give 0.
						fMontant = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "tebMontantEcart")) -
									ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "tebMontantFacture"));

						// A zero difference sends no UPDATE, so tebMontantDiffEcFac keeps whatever
						// value the row already had. Only non-zero differences are written and
						// counted in lNbMaj.
						if (!(fMontant == 0))
						{
							szSql = "UPDATE TempBalAlerte ";
							szSql = szSql + "Set TempBalAlerte.tebMontantDiffEcFac = ";
							szSql = szSql + ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.Library.vlfNombreTo(fMontant), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);
							// The fragment returned by szRenvQryWhereTempBalAlerte is followed
							// directly by " And ...", so it has to start the WHERE clause itself.
							// The same pattern is used by every statement in this class that
							// appends conditions to it.
							szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "TempBalAlerte");
							szSql = szSql + " And TempBalAlerte.tebNoEnreg = ";
							szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdCmaTebOrig, "tebNoEnreg"), false);

							ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

							lNbMaj++;
						}

						// Progress throttle. With lNoEnreg at -100000, row 1 shows a message and
						// sets lNoEnreg to 1; the next message appears at row 102, then at 203,
						// and so on.
						if (lNoCompteur > (lNoEnreg + 100))
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Traiter les données " + System.Convert.ToString(lNoCompteur) + Strings.Space(1) + System.Convert.ToString(lNbMaj));
							lNoEnreg = lNoCompteur;
						}

						rcdCmaTebOrig.MoveNext();
					}
					else
					{
						bFinBcle = true;
					}
				}
			}

			// Closed whether or not any row was read. The next chunk call creates a fresh
			// recordset of its own.
			rcdCmaTebOrig.Close();
		}
		/// <summary>
		/// Copies lfaNoEnregFac from LignesFactures into tebNoEnregFacture for every row of this
		/// user that carries an invoice line number. Unlike the similar UPDATE in
		/// RensLibelleTempBalAlerte, it has no tebNoEnregFacture Is Null condition, so every
		/// matched row is rewritten. Rows with a null line number are left alone.
		/// </summary>
		void RensNoEnregFactureTempBalAlerte(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour d'un libelle");

			string szSql = "UPDATE TempBalAlerte ";
			szSql = szSql + "Set TempBalAlerte.tebNoEnregFacture = LignesFactures.lfaNoEnregFac ";
			szSql = szSql + "From TempBalAlerte, LignesFactures";
			szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "TempBalAlerte");
			szSql = szSql + " And (TempBalAlerte.tebNoEnregLigneFacture = LignesFactures.lfaNoEnreg)";
			szSql = szSql + " And TempBalAlerte.tebNoEnregLigneFacture Is Not Null";

			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		/// <summary>
		/// Adds one placeholder row per distinct mission line of viewEtatsTeb02. Codes, record
		/// numbers, dates and status columns are copied, and every amount and link is null. Later,
		/// EpureTableTempAlerteMissionsVides removes the placeholders whose mission already has
		/// production or invoice rows.
		/// </summary>
		void AjouterEnregTousDossiersClientsMissions(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;
			bool bFinBcle;
			int lNoCompteur;
			var rcdCmaTebOrig = new ADODB.RecordsetClass();

			szSql = "SELECT Distinct ";
			szSql = szSql + "Missions.grpCodeEntite, Missions.grpCodeGroupe, ";
			szSql = szSql + "Missions.grpNoEnreg, ";
			szSql = szSql + "Missions.micNoEnreg, ";
			szSql = szSql + "Missions.misNoEnreg, Missions.misNoEnregDos, ";
			szSql = szSql + "Missions.grpLibelle, Missions.misCodeDossier, Missions.micCodeMission, ";
			szSql = szSql + "Missions.misCodeMillesime, Missions.misDateFin, Missions.misDateDebut, ";
			szSql = szSql + "Missions.miaDateVerrouillageMission, ";
			szSql = szSql + "Missions.misVerrouillee, Missions.misCloture, ";
			szSql = szSql + "Missions.misTransferee, Missions.misProductionFacturation ";
			szSql = szSql + " FROM viewEtatsTeb02 As Missions ";
			// The WHERE keyword is added only when szWhereBal12 has text. Strings.Len returns 0
			// for both null and empty strings, so either case reads the whole view.
			if (Strings.Len(strTraitTebArg.strFiltrePrcp01.strWhSof.szWhereBal12) > 0)
			{
				szSql = szSql + "Where" + Strings.Space(1);
				szSql = szSql + strTraitTebArg.strFiltrePrcp01.strWhSof.szWhereBal12;
			}

			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCmaTebOrig, szSql, strTraitTebArg.strArg);

			// The destination recordset for TempBalAlerte is reopened before the loop so
			// AddNewRecordSetRcdDest has a target. It is closed again after the loop at the end of
			// this method.
			ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

			if (rcdCmaTebOrig.RecordCount > 0)
			{
				rcdCmaTebOrig.MoveFirst();

				bFinBcle = false;
				lNoCompteur = -100000;

				while (!(bFinBcle == true))
				{
					if (!(rcdCmaTebOrig.EOF == true))
					{
						// lNoEnregTeb is not reset here. It continues the numbering begun in
						// TransfererProductionVersTbe and carried through
						// AjouterLigneFactureInTempBalAlerte, so tebNoEnreg stays unique per user
						// across all insert phases.
						strTraitTebArg.lNoEnregTeb = strTraitTebArg.lNoEnregTeb + 1;

						ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoPoste", strTraitTebArg.strArg.GetUserIdCoalaFrm());
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnreg", strTraitTebArg.lNoEnregTeb);
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeEntite", rcdCmaTebOrig, "grpCodeEntite");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeGroupe", rcdCmaTebOrig, "grpCodeGroupe");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebLibelleGroupe", rcdCmaTebOrig, "grpLibelle");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregGrp", rcdCmaTebOrig, "grpNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregMic", rcdCmaTebOrig, "micNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregMis", rcdCmaTebOrig, "misNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregDos", rcdCmaTebOrig, "misNoEnregDos");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebLibelleGroupe", rcdCmaTebOrig, "grpLibelle");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeDossier", rcdCmaTebOrig, "misCodeDossier");
						// The label columns are left null here. RensLibelleTempBalAlerte fills
						// tebLibelleDossier from Dossiers and calls the mission label helper after
						// this insert phase.
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebLibelleDossier", null);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebLibelleMission", null);
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeMission", rcdCmaTebOrig, "micCodeMission");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeMillesime", rcdCmaTebOrig, "misCodeMillesime");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateDebutMission", rcdCmaTebOrig, "misDateDebut");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateFinMission", rcdCmaTebOrig, "misDateFin");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateVerrouillageMission", rcdCmaTebOrig, "miaDateVerrouillageMission");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebMissionVerrouillee", rcdCmaTebOrig, "misVerrouillee");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebMissionCloture", rcdCmaTebOrig, "misCloture");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebMissionTransferee", rcdCmaTebOrig, "misTransferee");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebMissionProductionFacturation", rcdCmaTebOrig, "misProductionFacturation");
						// All amount, production and invoice link columns are null.
						// EpureTableTempAlerteMissionsVides uses the null tebNoEnregProduction and
						// tebNoEnregLigneFacture to tell these placeholder rows apart from real
						// data rows.
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebTempsSaisi", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebFraisMission", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebFraisDebours", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebPrixVenteTotal", null);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregLigneFacture", null);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCategorie", null);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeCollabo", null);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregProduction", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebMontantFacture", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebMontantEcart", null);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregFacture", null);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateMouvement", null);
						// The flag is false for production, placeholder and dossier rows, and true
						// only for rows created from invoice lines.
						// SupprLignesFacturesDejaPresentesTeb depends on this split.
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebOrigViewEtatsTgl02", ClassesDAO.Library.iRenvIntegerWithBoolean(false));

						ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

						if (strTraitTebArg.lNoEnregTeb > (lNoCompteur + 100))
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données mission " + System.Convert.ToString(strTraitTebArg.lNoEnregTeb));
							lNoCompteur = strTraitTebArg.lNoEnregTeb;
						}

						rcdCmaTebOrig.MoveNext();
					}
					else
					{
						bFinBcle = true;
					}
				}
			}

			rcdCmaTebOrig.Close();

			ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);
		}
		/// <summary>
		/// Deletes a placeholder row, one with neither a production nor an invoice line link, when
		/// viewTempBalAlerte01 holds a row with the same user, dossier and mission that has one of
		/// those links. A mission therefore keeps its placeholder only when no real data exists for
		/// it. Rows with a null dossier or mission code never satisfy the join equality, so those
		/// are never deleted here.
		/// </summary>
		void EpureTableTempAlerteMissionsVides(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;

			szSql = "Delete TempBalAlerte From TempBalAlerte ";
			szSql = szSql + "Inner Join viewTempBalAlerte01 On ";
			szSql = szSql + "(TempBalAlerte.tebNoPoste = viewTempBalAlerte01.tebNoPoste And ";
			szSql = szSql + "TempBalAlerte.tebCodeDossier = viewTempBalAlerte01.tebCodeDossier And ";
			szSql = szSql + "TempBalAlerte.tebCodeMission = viewTempBalAlerte01.tebCodeMission) ";
			szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "TempBalAlerte");
			szSql = szSql + " And TempBalAlerte.tebNoEnregProduction Is Null";
			szSql = szSql + " And TempBalAlerte.tebNoEnregLigneFacture Is Null";
			szSql = szSql + " And (viewTempBalAlerte01.tebNoEnregProduction Is Not Null Or ";
			szSql = szSql + " viewTempBalAlerte01.tebNoEnregLigneFacture Is Not Null)";
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		/// <summary>
		/// Same cleanup as EpureTableTempAlerteMissionsVides, but the join ignores the mission
		/// code. Any placeholder of a dossier is removed as soon as any row of that dossier, on any
		/// mission, has a production or invoice line link.
		/// </summary>
		void EpureTableTempAlerteDossiersVides(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;

			szSql = "Delete TempBalAlerte From TempBalAlerte ";
			szSql = szSql + "Inner Join viewTempBalAlerte01 On ";
			szSql = szSql + "(TempBalAlerte.tebNoPoste = viewTempBalAlerte01.tebNoPoste And ";
			szSql = szSql + "TempBalAlerte.tebCodeDossier = viewTempBalAlerte01.tebCodeDossier) ";
			szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "TempBalAlerte");
			szSql = szSql + " And TempBalAlerte.tebNoEnregProduction Is Null";
			szSql = szSql + " And TempBalAlerte.tebNoEnregLigneFacture Is Null";
			szSql = szSql + " And (viewTempBalAlerte01.tebNoEnregProduction Is Not Null Or ";
			szSql = szSql + " viewTempBalAlerte01.tebNoEnregLigneFacture Is Not Null)";
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		/// <summary>
		/// Runs only when szWhereEcart02 has text. The caller supplies that fragment, which is
		/// appended after "And". It deletes the grouped rows of this user that match it, and runs
		/// last in the grouped path, after the sums and labels are in place.
		/// </summary>
		void SupprEnregBadEcartWithDetailOnTempBalAlertGrpe(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			if (Strings.Len(strTraitTebArg.strFiltrePrcp01.strWhSof.szWhereEcart02) > 0)
			{
				string szSql = "Delete From TempBalAlertGrpe";
				szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlertGrpe(strTraitTebArg.strArg, "TempBalAlertGrpe");
				szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
				szSql = szSql + strTraitTebArg.strFiltrePrcp01.strWhSof.szWhereEcart02;

				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			}
		}
		/// <summary>
		/// Fills the label columns of TempBalAlertGrpe in four steps: dossier name, client account,
		/// mission label, and group label fallback. The progress counter is advanced before each
		/// step so the user sees steps 1 to 4.
		/// </summary>
		void RensLibelleTempBalAlertGrpe(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;
			int lNoCompteur;
			BillingDAO.ConstantsTypes.StruCompteClient strCompteClient = new BillingDAO.ConstantsTypes.StruCompteClient();
			strCompteClient.Initialize();

			lNoCompteur = 0;
			lNoCompteur++;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lNoCompteur));

			// The dossier name is copied by joining TempBalAlertGrpe with Dossiers on the dossier
			// code. Rows whose code has no match in Dossiers keep their previous label.
			szSql = "UPDATE TempBalAlertGrpe ";
			szSql = szSql + "Set TempBalAlertGrpe.tbgLibelleDossier = Dossiers.dosNomDossier ";
			szSql = szSql + "From TempBalAlertGrpe, Dossiers";
			szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlertGrpe(strTraitTebArg.strArg, "TempBalAlertGrpe");
			szSql = szSql + " And (TempBalAlertGrpe.tbgCodeDossier = Dossiers.dosCodeDossier)";

			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			lNoCompteur++;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lNoCompteur));

			// StruCompteClient tells RenseignerCompteClient which table and which columns to work
			// on. Here it points at TempBalAlertGrpe with the tbg-prefixed columns, and the code
			// application column and value are both empty.
			strCompteClient.szTableNameCcc = "TempBalAlertGrpe";
			strCompteClient.szFieldNoPosteCcc = "tbgNoPoste";
			strCompteClient.szFieldCodeApplicationCcc = "";
			strCompteClient.szFieldCompteClientCcc = "tbgCompteClient";
			strCompteClient.szFieldCodeEntiteCcc = "tbgCodeEntite";
			strCompteClient.szFieldCodeDossierCcc = "tbgCodeDossier";
			strCompteClient.vszCodeApplicationCcc = "";
			ClassesDAO.ElementsFacturation01.RenseignerCompteClient(ref strTraitTebArg.strArg, ref strCompteClient);

			lNoCompteur++;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lNoCompteur));

			// Same helper as for TempBalAlerte but with the tbg column prefix, and the second
			// boolean is false here while the TempBalAlerte calls pass true.
			ClassesDAO.ElementsFacturation01.RensLibelleMissionInTableTemporaire(ref strTraitTebArg.strArg, "TempBalAlertGrpe", "tbg", true, false, false, null);

			lNoCompteur++;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lNoCompteur));

			// Any group with no label after the earlier steps gets its group code as label. Rows
			// that already have a label are untouched because of the Is Null condition.
			szSql = "UPDATE TempBalAlertGrpe ";
			szSql = szSql + "Set TempBalAlertGrpe.tbgLibelleGroupe = TempBalAlertGrpe.tbgCodeGroupe";
			szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlertGrpe(strTraitTebArg.strArg, "TempBalAlertGrpe");
			szSql = szSql + " And TempBalAlertGrpe.tbgLibelleGroupe Is Null";

			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		/// <summary>
		/// Rebuilds TempBalAlertGrpe from the current user's TempBalAlerte rows: one row per
		/// entity, group, group label, dossier, mission, millesime and the three record numbers,
		/// with the seven amount columns summed. Rows differing only in tebLibelleGroupe form
		/// separate groups because the label is part of the grouping.
		/// </summary>
		void RensTableTempAlertGrpeWithTempBalAlerte(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;
			bool bFinBcle;
			int lNoCompteur;
			var rcdCmaTebOrig = new ADODB.RecordsetClass();

			szSql = "SELECT ";
			szSql = szSql + "tebCodeEntite, tebCodeGroupe, tebLibelleGroupe, ";
			szSql = szSql + "tebCodeDossier, tebCodeMission, ";
			szSql = szSql + "tebCodeMillesime, ";
			szSql = szSql + "tebNoEnregGrp, ";
			szSql = szSql + "tebNoEnregMis, ";
			szSql = szSql + "tebNoEnregMic, ";
			// SQL SUM skips nulls, so a group whose rows all have null tebTempsSaisi yields null
			// rather than 0. Example: values 2, null and 3 give 5.
			szSql = szSql + "Sum(tebTempsSaisi) As TempsSaisi, ";
			szSql = szSql + "Sum(tebFraisMission) As FraisMission, ";
			szSql = szSql + "Sum(tebFraisDebours) As FraisDebours, ";
			szSql = szSql + "Sum(tebPrixVenteTotal) As PrixVenteTotal, ";
			szSql = szSql + "Sum(tebMontantFacture) As MontantFacture, ";
			szSql = szSql + "Sum(tebMontantEcart) As MontantEcart, ";
			szSql = szSql + "Sum(tebMontantDiffEcFac) As MontantDiffEcFac ";
			szSql = szSql + "FROM TempBalAlerte ";
			szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "TempBalAlerte");
			szSql = szSql + Strings.Space(1);
			szSql = szSql + "Group By tebCodeEntite, ";
			szSql = szSql + "tebCodeGroupe, tebLibelleGroupe, ";
			szSql = szSql + "tebCodeDossier, ";
			szSql = szSql + "tebCodeMission, ";
			szSql = szSql + "tebCodeMillesime, ";
			szSql = szSql + "tebNoEnregGrp, ";
			szSql = szSql + "tebNoEnregMis, ";
			szSql = szSql + "tebNoEnregMic";

			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCmaTebOrig, szSql, strTraitTebArg.strArg);

			// Opens the TempBalAlertGrpe destination, strRcdDestTbg rather than the TempBalAlerte
			// one, for the inserts below. It is closed at the end of this method.
			ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTebArg.strRcdDestTbg, strTraitTebArg.strArg);

			if (rcdCmaTebOrig.RecordCount > 0)
			{
				rcdCmaTebOrig.MoveFirst();

				bFinBcle = false;
				lNoCompteur = -100000;
				// Numbering of grouped rows restarts at 1 on every run, independently of
				// lNoEnregTeb.
				strTraitTebArg.lNoEnregTbg = 0;

				while (!(bFinBcle == true))
				{
					if (!(rcdCmaTebOrig.EOF == true))
					{
						strTraitTebArg.lNoEnregTbg = strTraitTebArg.lNoEnregTbg + 1;

						ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTebArg.strRcdDestTbg, strTraitTebArg.strArg);

						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgNoPoste", strTraitTebArg.strArg.GetUserIdCoalaFrm());
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgNoEnreg", strTraitTebArg.lNoEnregTbg);
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgCodeEntite", rcdCmaTebOrig, "tebCodeEntite");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgCodeGroupe", rcdCmaTebOrig, "tebCodeGroupe");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgLibelleGroupe", rcdCmaTebOrig, "tebLibelleGroupe");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgCodeDossier", rcdCmaTebOrig, "tebCodeDossier");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgCodeMission", rcdCmaTebOrig, "tebCodeMission");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgCodeMillesime", rcdCmaTebOrig, "tebCodeMillesime");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgNoEnregGrp", rcdCmaTebOrig, "tebNoEnregGrp");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgNoEnregMic", rcdCmaTebOrig, "tebNoEnregMic");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgNoEnregMis", rcdCmaTebOrig, "tebNoEnregMis");
						// The summed values are read through the aliases given in the SELECT
						// (TempsSaisi, FraisMission and so on), then passed through
						// vlfRenvoieDoubleNullWithDouble before being stored.
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgTempsSaisi", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "TempsSaisi")));
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgFraisMission", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "FraisMission")));
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgFraisDebours", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "fraisdebours")));
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgPrixVenteTotal", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "prixVenteTotal")));
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgMontantFacture", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "MontantFacture")));
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgMontantEcart", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "MontantEcart")));
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTbg.rcdDest, "tbgMontantDiffEcFac", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "MontantDiffEcFac")));

						ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTebArg.strRcdDestTbg, strTraitTebArg.strArg);

						if (strTraitTebArg.lNoEnregTbg > (lNoCompteur + 100))
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Grouper les données " + System.Convert.ToString(strTraitTebArg.lNoEnregTbg));
							lNoCompteur = strTraitTebArg.lNoEnregTbg;
						}

						rcdCmaTebOrig.MoveNext();
					}
					else
					{
						bFinBcle = true;
					}
				}
			}

			rcdCmaTebOrig.Close();

			ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTebArg.strRcdDestTbg, strTraitTebArg.strArg);
		}
		/// <summary>
		/// Detail-mode filter. When szWhereEcart01 has text, the rows of this user that match it
		/// are deleted from TempBalAlerte. When it is null or empty, nothing is deleted.
		/// </summary>
		void SupprEnregBadEcartWithDetailOnTempBalAlerte(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			if (Strings.Len(strTraitTebArg.strFiltrePrcp01.strWhSof.szWhereEcart01) > 0)
			{
				string szSql = "Delete From TempBalAlerte";
				szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "TempBalAlerte");
				szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
				szSql = szSql + strTraitTebArg.strFiltrePrcp01.strWhSof.szWhereEcart01;

				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			}
		}
		/// <summary>
		/// Adds one row per distinct dossier code found in Dossiers, with no filter applied. Only
		/// tebNoPoste, tebNoEnreg and tebCodeDossier get values; every other column is null, and
		/// the origin flag is false. The numbering continues from lNoEnregTeb like the other insert
		/// phases.
		/// </summary>
		void AjouterEnregTousDossiersClientsInTempBalAlerte(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;
			bool bFinBcle;
			int lNoCompteur;
			var rcdCmaTebOrig = new ADODB.RecordsetClass();

			szSql = "SELECT Distinct Dossiers.dosCodeDossier FROM Dossiers";

			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCmaTebOrig, szSql, strTraitTebArg.strArg);

			ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

			if (rcdCmaTebOrig.RecordCount > 0)
			{
				rcdCmaTebOrig.MoveFirst();

				bFinBcle = false;
				lNoCompteur = -100000;

				while (!(bFinBcle == true))
				{
					if (!(rcdCmaTebOrig.EOF == true))
					{
						strTraitTebArg.lNoEnregTeb = strTraitTebArg.lNoEnregTeb + 1;

						ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoPoste", strTraitTebArg.strArg.GetUserIdCoalaFrm());
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnreg", strTraitTebArg.lNoEnregTeb);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeEntite", null);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeGroupe", null);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebLibelleGroupe", null);
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeDossier", rcdCmaTebOrig, "dosCodeDossier");
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebLibelleDossier", null);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeMission", null);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeMillesime", null);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateDebutMission", null);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateFinMission", null);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateVerrouillageMission", null);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregGrp", null);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregMic", null);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregMis", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebTempsSaisi", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebFraisMission", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebFraisDebours", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebPrixVenteTotal", null);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregLigneFacture", null);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCategorie", null);
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeCollabo", null);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregProduction", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebMontantFacture", null);
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebMontantEcart", null);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregFacture", null);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateMouvement", null);
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebOrigViewEtatsTgl02", ClassesDAO.Library.iRenvIntegerWithBoolean(false));

						ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

						if (strTraitTebArg.lNoEnregTeb > (lNoCompteur + 100))
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données dossier " + System.Convert.ToString(strTraitTebArg.lNoEnregTeb));
							lNoCompteur = strTraitTebArg.lNoEnregTeb;
						}

						rcdCmaTebOrig.MoveNext();
					}
					else
					{
						bFinBcle = true;
					}
				}
			}

			rcdCmaTebOrig.Close();

			ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);
		}
		/// <summary>
		/// Fills labels and links on TempBalAlerte in five numbered steps: dossier name, client
		/// account, mission label, invoice number from the invoice line, and group label fallback.
		/// Each statement reuses szWhereSup so that all of them stay limited to the current user.
		/// </summary>
		void RensLibelleTempBalAlerte(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;
			string szWhereSup;
			int lNoCompteur;
			BillingDAO.ConstantsTypes.StruCompteClient strCompteClient = new BillingDAO.ConstantsTypes.StruCompteClient();
			strCompteClient.Initialize();

			lNoCompteur = 0;
			// szWhereSup is the user-scoped WHERE fragment followed by " And ", so each statement
			// below appends its own condition directly after it, for example "... And
			// (TempBalAlerte.tebCodeDossier = Dossiers.dosCodeDossier)".
			szWhereSup = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "TempBalAlerte");
			szWhereSup = szWhereSup + Strings.Space(1) + "And" + Strings.Space(1);

			lNoCompteur++;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lNoCompteur));

			szSql = "UPDATE TempBalAlerte ";
			szSql = szSql + "Set TempBalAlerte.tebLibelleDossier = Dossiers.dosNomDossier ";
			szSql = szSql + "From TempBalAlerte, Dossiers";
			szSql = szSql + szWhereSup;
			szSql = szSql + "(TempBalAlerte.tebCodeDossier = Dossiers.dosCodeDossier)";

			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			lNoCompteur++;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lNoCompteur));

			// Points RenseignerCompteClient at TempBalAlerte and its teb-prefixed columns. The
			// code application column and value are left empty.
			strCompteClient.szTableNameCcc = "TempBalAlerte";
			strCompteClient.szFieldNoPosteCcc = "tebNoPoste";
			strCompteClient.szFieldCodeApplicationCcc = "";
			strCompteClient.szFieldCompteClientCcc = "tebCompteClient";
			strCompteClient.szFieldCodeEntiteCcc = "tebCodeEntite";
			strCompteClient.szFieldCodeDossierCcc = "tebCodeDossier";
			strCompteClient.vszCodeApplicationCcc = "";
			ClassesDAO.ElementsFacturation01.RenseignerCompteClient(ref strTraitTebArg.strArg, ref strCompteClient);

			lNoCompteur++;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lNoCompteur));

			// Same call and arguments as RensDateFinMissionForEnregLignesFactures. Here it also
			// reaches the placeholder rows added after that earlier call.
			ClassesDAO.ElementsFacturation01.RensLibelleMissionInTableTemporaire(ref strTraitTebArg.strArg, "TempBalAlerte", "teb", true, true, false, null);

			lNoCompteur++;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lNoCompteur));

			// Only rows that have an invoice line number but no invoice number yet are filled.
			// Rows from AjouterLigneFactureInTempBalAlerteBoucle already carry lfaNoEnregFac and
			// are therefore skipped.
			szSql = "UPDATE TempBalAlerte ";
			szSql = szSql + "Set TempBalAlerte.tebNoEnregFacture = LignesFactures.lfaNoEnregFac ";
			szSql = szSql + "From TempBalAlerte, LignesFactures";
			szSql = szSql + szWhereSup;
			szSql = szSql + "(TempBalAlerte.tebNoEnregLigneFacture = LignesFactures.lfaNoEnreg)";
			szSql = szSql + " And TempBalAlerte.tebNoEnregLigneFacture Is Not Null";
			szSql = szSql + " And TempBalAlerte.tebNoEnregFacture Is Null";

			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			lNoCompteur++;
			ArgumentsDAO.AffCompteurInFrmMain01("Mise a jour des libellés " + System.Convert.ToString(lNoCompteur));

			// Rows that still have no group label after the joins get their group code as label.
			szSql = "UPDATE TempBalAlerte  ";
			szSql = szSql + "Set TempBalAlerte.tebLibelleGroupe = TempBalAlerte.tebCodeGroupe";
			szSql = szSql + szWhereSup;
			szSql = szSql + "TempBalAlerte.tebLibelleGroupe Is Null";

			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		/// <summary>
		/// Runs only when szWhereBal11 has text. It deletes rows of this user that have both
		/// mission dates, have no production link and match the filter. Rows missing either date,
		/// and all production rows, are kept whatever the filter says.
		/// </summary>
		void SupprEnregBadDateMission(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			if (Strings.Len(strTraitTebArg.strFiltrePrcp01.strWhSof.szWhereBal11) > 0)
			{
				string szSql = "Delete From TempBalAlerte";
				szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "TempBalAlerte");
				szSql = szSql + Strings.Space(1) + "And TempBalAlerte.tebDateFinMission Is Not Null";
				szSql = szSql + Strings.Space(1) + "And TempBalAlerte.tebDateDebutMission Is Not Null";
				szSql = szSql + Strings.Space(1) + "And TempBalAlerte.tebNoEnregProduction Is Null";
				szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
				szSql = szSql + strTraitTebArg.strFiltrePrcp01.strWhSof.szWhereBal11;

				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			}
		}
		/// <summary>
		/// Fills the mission columns on TempBalAlerte through the shared helper, with the teb
		/// prefix. Invoice-line rows were inserted with null mission dates, and
		/// SupprEnregBadDateMission, which runs next, only deletes rows whose dates are set.
		/// </summary>
		void RensDateFinMissionForEnregLignesFactures(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			ClassesDAO.ElementsFacturation01.RensLibelleMissionInTableTemporaire(ref strTraitTebArg.strArg, "TempBalAlerte", "teb", true, true, false, null);
		}
		/// <summary>
		/// Adds invoice lines from viewEtatsTgl02 that match the main filter and the selected
		/// categories, working in chunks keyed on lfaNoEnreg. The TempBalAlerte destination
		/// recordset is opened before the chunk loop and closed after it, because
		/// AjouterLigneFactureInTempBalAlerteBoucle writes into it on every chunk.
		/// </summary>
		void AjouterLigneFactureInTempBalAlerte(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string vlSqlWhere;

			ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

			// The WHERE starts from szWhereBal010 and goes through AjoutAndSqlWhereFrm by ref. The
			// category condition is then appended with no connector of its own, and the text
			// returned for the selected categories is placed right after "In".
			vlSqlWhere = strTraitTebArg.strFiltrePrcp01.strWhSof.szWhereBal010;
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vlSqlWhere);
			vlSqlWhere = vlSqlWhere + "LignesFactures.cafCodeCategorie In ";
			vlSqlWhere = vlSqlWhere + ClassesDAO.ElementsFacturation01.szQryWhereInLstSelLignesFacturesCat(ref strTraitTebArg.strFiltrePrcp01.strSelProdCat, true);

			strTraitTebArg.strRuptBclePro.szDebQry = "";
			// The chunk query reads the view under the alias LignesFactures, so the filter
			// fragments above must refer to that alias.
			strTraitTebArg.strRuptBclePro.szTableName = "viewEtatsTgl02";
			strTraitTebArg.strRuptBclePro.szAliasName = "LignesFactures";
			strTraitTebArg.strRuptBclePro.szAliasNameForBornes = "LignesFactures";
			strTraitTebArg.strRuptBclePro.szFieldName = "lfaNoEnreg";
			strTraitTebArg.strRuptBclePro.szQryWhereAll = vlSqlWhere;

			// Same chunking pattern as RensChampTebMontantDiffEcFac: bounded chunks when the count
			// call returns true, one pass when it returns false with records, and nothing when
			// there are none.
			if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro, ref strTraitTebArg.strArg))
			{
				ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro);
				while (!(strTraitTebArg.strRuptBclePro.bFinBcle == true))
				{
					if (ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro) == false)
					{
						AjouterLigneFactureInTempBalAlerteBoucle(ref strTraitTebArg);
					}
				}
			}
			else
			{
				if (strTraitTebArg.strRuptBclePro.lNombreEnregPro > 0)
				{
					AjouterLigneFactureInTempBalAlerteBoucle(ref strTraitTebArg);
				}
			}

			ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);
		}
		/// <summary>
		/// Reads one chunk of invoice lines and inserts a row for each line whose NoEnregProd01 is
		/// null. A line that already has a production record is expected to arrive through
		/// TransfererProductionVersTbe, so inserting it here as well would count its amount twice
		/// in the sums.
		/// </summary>
		void AjouterLigneFactureInTempBalAlerteBoucle(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;
			bool bFinBcle;
			int lNoCompteur;
			bool bIr1;
			var rcdCmaTebOrig = new ADODB.RecordsetClass();

			ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données facture");

			szSql = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro);

			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCmaTebOrig, szSql, strTraitTebArg.strArg);

			if (rcdCmaTebOrig.RecordCount > 0)
			{
				rcdCmaTebOrig.MoveFirst();

				bFinBcle = false;
				lNoCompteur = -100000;

				while (!(bFinBcle == true))
				{
					if (!(rcdCmaTebOrig.EOF == true))
					{
						bIr1 = true;
						// bIr1 starts true and becomes false only when NoEnregProd01 holds a
						// value, so only invoice lines without production are kept.
						if (!(ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdCmaTebOrig, "NoEnregProd01") == true))
						{
							bIr1 = false;
						}

						if (bIr1 == true)
						{
							strTraitTebArg.lNoEnregTeb = strTraitTebArg.lNoEnregTeb + 1;

							ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoPoste", strTraitTebArg.strArg.GetUserIdCoalaFrm());
							ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnreg", strTraitTebArg.lNoEnregTeb);
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeEntite", rcdCmaTebOrig, "grpCodeEntite");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeGroupe", rcdCmaTebOrig, "grpCodeGroupe");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebLibelleGroupe", rcdCmaTebOrig, "grpLibelle");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregGrp", rcdCmaTebOrig, "grpNoEnreg");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregMic", rcdCmaTebOrig, "micNoEnreg");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregMis", rcdCmaTebOrig, "misNoEnreg");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregDos", rcdCmaTebOrig, "misNoEnregDos");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebLibelleGroupe", rcdCmaTebOrig, "grpLibelle");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeDossier", rcdCmaTebOrig, "misCodeDossier");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeMission", rcdCmaTebOrig, "micCodeMission");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeMillesime", rcdCmaTebOrig, "misCodeMillesime");
							//Setting sup a vide
							ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateDebutMission", null);
							// Mission dates, time and cost columns are null on these rows. The
							// mission dates are filled afterwards by the mission label helper.
							ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateFinMission", null);
							ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateVerrouillageMission", null);
							ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebTempsSaisi", null);
							ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebFraisMission", null);
							ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebFraisDebours", null);
							ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebPrixVenteTotal", null);

							ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregLigneFacture", ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdCmaTebOrig, "lfaNoEnreg")));
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCategorie", rcdCmaTebOrig, "cafCodeCategorie");
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeCollabo", null);
							ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregProduction", null);
							// Both tebMontantFacture and tebMontantEcart receive lfaMontant.
							// Example: a line of 500 gives invoice 500 and gap 500, since there is
							// no production sale price to subtract. In summary mode
							// UpdateTebMontantEcartTempBalAlerte recomputes the gap as 500 − 0 =
							// 500.
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebMontantFacture", rcdCmaTebOrig, "lfaMontant");
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebMontantEcart", rcdCmaTebOrig, "lfaMontant");
							ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregFacture", ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdCmaTebOrig, "lfaNoEnregFac")));
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateMouvement", rcdCmaTebOrig, "facDate");
							// The flag is true only for rows created here.
							// SupprLignesFacturesDejaPresentesTeb uses it to find the invoice
							// lines that this phase has already added.
							ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebOrigViewEtatsTgl02", ClassesDAO.Library.iRenvIntegerWithBoolean(true));

							ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

							if (strTraitTebArg.lNoEnregTeb > (lNoCompteur + 100))
							{
								ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données facture " + System.Convert.ToString(strTraitTebArg.lNoEnregTeb));
								lNoCompteur = strTraitTebArg.lNoEnregTeb;
							}
						}

						rcdCmaTebOrig.MoveNext();
					}
					else
					{
						bFinBcle = true;
					}
				}
			}

			rcdCmaTebOrig.Close();
		}
		/// <summary>
		/// Recomputes tebMontantEcart for every row of this user as invoice amount minus sale
		/// price, with nulls treated as 0 through the SQL Server IsNull function. It runs only on
		/// the grouped path, before the sums are taken.
		/// </summary>
		void UpdateTebMontantEcartTempBalAlerte(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;

			szSql = "UPDATE TempBalAlerte ";
			szSql = szSql + "Set TempBalAlerte.tebMontantEcart = ";
			// Examples: invoice 1200 with sale price 1000 gives 200; invoice null with sale price
			// 300 gives -300; both null gives 0.
			szSql = szSql + "IsNull(TempBalAlerte.tebMontantFacture, 0) - IsNull(TempBalAlerte.tebPrixVenteTotal, 0)";
			szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "TempBalAlerte");

			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		/// <summary>
		/// For each invoice line referenced by the current user's TempBalAlerte rows, checks the
		/// line's category against the selection flags in strSelProdCat. When the category is
		/// selected, it writes the line amount into the matching TempBalAlerte row and computes the
		/// gap against that row's sale price. It must run after TransfererProductionVersTbe, which
		/// is what writes tebNoEnregLigneFacture.
		/// </summary>
		void RenseignerTebEcart_Facture(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;
			bool bFinBcle;
			bool bIr1;
			int lNoCompteur;
			int lNoEnreg;
			double? fMontant;
			double? fMontantDiff;
			var rcdTemp = new ADODB.RecordsetClass();

			// The IN subquery gathers the distinct invoice line numbers already present in
			// TempBalAlerte for this user, aliased Teb01. Only those lines are read, joined to
			// CategorieFamille to get their category code.
			szSql = "SELECT Caf01.cafCodeCategorie, Lfa01.lfaMontant, Lfa01.lfaNoEnreg ";
			szSql = szSql + "FROM LignesFactures As Lfa01 ";
			szSql = szSql + "Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Lfa01.lfaNoEnregCaf) ";
			szSql = szSql + "Where Lfa01.lfaNoEnreg In ";
			szSql = szSql + "(Select Distinct Teb01.tebNoEnregLigneFacture ";
			szSql = szSql + "From TempBalAlerte As Teb01 ";
			szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "Teb01");
			szSql = szSql + ")";

			// This method uses the recordset held in StruTraitTeb, not a local one, and closes it
			// at the end.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTraitTebArg.rcdCmaTebOrig, szSql, strTraitTebArg.strArg);

			if (strTraitTebArg.rcdCmaTebOrig.RecordCount > 0)
			{
				strTraitTebArg.rcdCmaTebOrig.MoveFirst();

				bFinBcle = false;
				lNoCompteur = 0;
				lNoEnreg = -100000;
				strTraitTebArg.vlNoEnregLigFac = null;

				while (!(bFinBcle == true))
				{
					if (!(strTraitTebArg.rcdCmaTebOrig.EOF == true))
					{
						bIr1 = false;
						fMontant = null;
						// Each category code maps to one selection flag. A line is processed only
						// when its code is listed here and its flag is set. Any other code, and an
						// empty code from szNullVide, leaves bIr1 false, so the line is skipped.
						switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTraitTebArg.rcdCmaTebOrig, "cafCodeCategorie")))
						{
							case "FO":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactFO == false))
								{
									bIr1 = true;
								}
								break;
							case "AC":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactAC == false))
								{
									bIr1 = true;
								}
								break;
							case "ACFO":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactACFO == false))
								{
									bIr1 = true;
								}
								break;
							case "CO":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactCO == false))
								{
									bIr1 = true;
								}
								break;
							case "RC":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactRC == false))
								{
									bIr1 = true;
								}
								break;
							case "RF":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactRF == false))
								{
									bIr1 = true;
								}
								break;
							case "PR":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactPR == false))
								{
									bIr1 = true;
								}
								break;
							case "RA":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactRA == false))
								{
									bIr1 = true;
								}
								break;
							case "ACBU":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactACBU == false))
								{
									bIr1 = true;
								}
								break;
							case "ACLI":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactACLI == false))
								{
									bIr1 = true;
								}
								break;
							case "RABU":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactRABU == false))
								{
									bIr1 = true;
								}
								break;
							case "RALI":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactRALI == false))
								{
									bIr1 = true;
								}
								break;
							case "RAFO":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactRAFO == false))
								{
									bIr1 = true;
								}
								break;
							case "FD":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactFD == false))
								{
									bIr1 = true;
								}
								break;
							case "TP":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactTP == false))
								{
									bIr1 = true;
								}
								break;
							case "BU":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactBU == false))
								{
									bIr1 = true;
								}
								break;
							case "LI":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactLI == false))
								{
									bIr1 = true;
								}
								break;
							case "FM":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactFM == false))
								{
									bIr1 = true;
								}
								break;
							case "AN":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactAN == false))
								{
									bIr1 = true;
								}
								break;
							case "FOAC":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactFOAC == false))
								{
									bIr1 = true;
								}
								break;
							case "FAE":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactFAE == false))
								{
									bIr1 = true;
								}
								break;
							case "EXFOAC":
								if (!(strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactEXFOAC == false))
								{
									bIr1 = true;
								}
								break;
							case "EXTP":
								if (strTraitTebArg.strFiltrePrcp01.strSelProdCat.bSelFactEXTP == true)
								{
									bIr1 = true;
								}
								break;
						}

						if (bIr1 == true)
						{
							{
								var withBlock = strTraitTebArg.rcdCmaTebOrig;
								// fMontant is nullable, so a null lfaMontant is stored as null in
								// tebMontantFacture rather than as 0.
								fMontant = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock, "lfaMontant");

								// A second recordset is opened for each selected line. It selects
								// this user's TempBalAlerte rows whose tebNoEnregLigneFacture
								// equals the line's lfaNoEnreg.
								szSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBalAlerte(strTraitTebArg.strArg);
								szSql = szSql + " And tebNoEnregLigneFacture = ";
								szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(withBlock, "lfaNoEnreg"), false);

								ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTemp, szSql, strTraitTebArg.strArg);

								// Only the first matching row is written, through MoveFirst and a
								// single Update. Other rows pointing to the same invoice line keep
								// their earlier values.
								if (rcdTemp.RecordCount > 0)
								{
									rcdTemp.MoveFirst();

									ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdTemp, "tebMontantFacture", fMontant);
									// Both operands go through lfNullZero. Example: an invoice of
									// 1200 against a tebPrixVenteTotal of 1000 stores 200 in
									// tebMontantEcart.
									fMontantDiff = ClassesDAO.CopyLibrary.lfNullZero(fMontant) - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdTemp, "tebPrixVenteTotal"));
									ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(rcdTemp, "tebMontantEcart", fMontantDiff);

									rcdTemp.Update();
								}

								rcdTemp.Close();
							}
						}

						lNoCompteur++;
						if (lNoCompteur > (lNoEnreg + 10))
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Traiter les données facture - production " + System.Convert.ToString(lNoCompteur));
							lNoEnreg = lNoCompteur;
						}

						strTraitTebArg.rcdCmaTebOrig.MoveNext();
					}
					else
					{
						bFinBcle = true;
					}
				}
			}

			strTraitTebArg.rcdCmaTebOrig.Close();
		}
		/// <summary>
		/// First insert phase of a run. It resets lNoEnregTeb to 0, the only reset in this class,
		/// so the numbering that the later insert phases continue starts here. It then copies
		/// production rows from viewEtatsTeb01 in chunks keyed on proNoEnreg, with the destination
		/// recordset open for the whole chunk loop.
		/// </summary>
		void TransfererProductionVersTbe(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{

			strTraitTebArg.lNoEnregTeb = 0;

			ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

			strTraitTebArg.strRuptBclePro.szDebQry = "";
			strTraitTebArg.strRuptBclePro.szTableName = "viewEtatsTeb01";
			strTraitTebArg.strRuptBclePro.szAliasName = "";
			strTraitTebArg.strRuptBclePro.szAliasNameForBornes = "viewEtatsTeb01";
			strTraitTebArg.strRuptBclePro.szFieldName = "proNoEnreg";
			// The production rows are limited by the szWhereBal03 fragment built by
			// bCreeQryWhereFrmSof.
			strTraitTebArg.strRuptBclePro.szQryWhereAll = strTraitTebArg.strFiltrePrcp01.strWhSof.szWhereBal03;

			if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro, ref strTraitTebArg.strArg))
			{
				ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro);
				while (!(strTraitTebArg.strRuptBclePro.bFinBcle == true))
				{
					if (ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro) == false)
					{
						TransfererProductionVersTbeBoucle(ref strTraitTebArg);
					}
				}
			}
			else
			{
				if (strTraitTebArg.strRuptBclePro.lNombreEnregPro > 0)
				{
					TransfererProductionVersTbeBoucle(ref strTraitTebArg);
				}
			}

			ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);
		}
		/// <summary>
		/// Reads one chunk of production rows. For each row it splits proPrixVenteTotal or
		/// proNombre into the time and cost columns according to the row's category code, then
		/// inserts a TempBalAlerte row with the origin flag false.
		/// </summary>
		void TransfererProductionVersTbeBoucle(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql;
			bool bFinBcle;
			int lNoCompteur;
			var rcdCmaTebOrig = new ADODB.RecordsetClass();

			ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données production");

			szSql = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strTraitTebArg.strRuptBclePro);

			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCmaTebOrig, szSql, strTraitTebArg.strArg);

			lNoCompteur = -100000;
			if (rcdCmaTebOrig.RecordCount > 0)
			{
				rcdCmaTebOrig.MoveFirst();

				bFinBcle = false;

				while (!(bFinBcle == true))
				{
					if (!(rcdCmaTebOrig.EOF == true))
					{

						double? fFraMis;
						// Category codes FM and KM put the sale price into tebFraisMission. Every
						// other code leaves it null.
						if ((ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdCmaTebOrig, "cafCodeCategorie")) == "FM") || (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdCmaTebOrig, "cafCodeCategorie")) == "KM"))
						{
							fFraMis = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "proPrixVenteTotal");
						}
						else
						{
							fFraMis = null;
						}

						double? fFraDbs;
						// Category codes BU, FD and LI put the sale price into tebFraisDebours.
						// Every other code leaves it null.
						if ((ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdCmaTebOrig, "cafCodeCategorie")) == "BU") || (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdCmaTebOrig, "cafCodeCategorie")) == "FD") || (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdCmaTebOrig, "cafCodeCategorie")) == "LI"))
						{
							fFraDbs = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "proPrixVenteTotal");
						}
						else
						{
							fFraDbs = null;
						}

						double? fTempoSaisi;
						if (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdCmaTebOrig, "cafCodeCategorie")) == "TP")
						{
							// Only category TP fills tebTempsSaisi, and it takes the quantity
							// proNombre, not the price. Example: a TP row with proNombre 3.5 and
							// proPrixVenteTotal 350 stores 3.5 as time, 350 as sale price, and
							// null in both cost columns.
							fTempoSaisi = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdCmaTebOrig, "proNombre");
						}
						else
						{
							fTempoSaisi = null;
						}

						// tebNoEnreg counts up from 1 within this run and continues across chunks,
						// because the counter lives in the shared StruTraitTeb.
						strTraitTebArg.lNoEnregTeb = strTraitTebArg.lNoEnregTeb + 1;

						ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoPoste", strTraitTebArg.strArg.GetUserIdCoalaFrm());
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnreg", strTraitTebArg.lNoEnregTeb);
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeEntite", rcdCmaTebOrig, "grpCodeEntite");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeGroupe", rcdCmaTebOrig, "grpCodeGroupe");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebLibelleGroupe", rcdCmaTebOrig, "grpLibelle");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregGrp", rcdCmaTebOrig, "grpNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregMic", rcdCmaTebOrig, "micNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregMis", rcdCmaTebOrig, "misNoEnreg");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregDos", rcdCmaTebOrig, "misNoEnregDos");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebLibelleGroupe", rcdCmaTebOrig, "grpLibelle");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeDossier", rcdCmaTebOrig, "misCodeDossier");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeMission", rcdCmaTebOrig, "micCodeMission");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeMillesime", rcdCmaTebOrig, "misCodeMillesime");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateDebutMission", rcdCmaTebOrig, "misDateDebut");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateFinMission", rcdCmaTebOrig, "misDateFin");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateVerrouillageMission", rcdCmaTebOrig, "miaDateVerrouillageMission");
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebTempsSaisi", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(fTempoSaisi));
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebFraisMission", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(fFraMis));
						ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebFraisDebours", ClassesDAO.Library.vlfRenvoieDoubleNullWithDouble(fFraDbs));
						// The sale price is copied for every category, so tebPrixVenteTotal and
						// the grouped sums include time rows as well as cost rows.
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebPrixVenteTotal", rcdCmaTebOrig, "proPrixVenteTotal");
						// proNoEnregLfa links a production row to its invoice line.
						// RenseignerTebEcart_Facture, RensLibelleTempBalAlerte and
						// SupprLignesFacturesDejaPresentesTeb all match on this value.
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregLigneFacture", ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdCmaTebOrig, "proNoEnregLfa")));
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCategorie", rcdCmaTebOrig, "cafCodeCategorie");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebCodeCollabo", rcdCmaTebOrig, "colCodeCollabo");
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebNoEnregProduction", ClassesDAO.Library.vlRenvoieIntegerNullWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdCmaTebOrig, "proNoEnreg")));
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebDateMouvement", rcdCmaTebOrig, "proDate");
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTraitTebArg.strRcdDestTeb.rcdDest, "tebOrigViewEtatsTgl02", ClassesDAO.Library.iRenvIntegerWithBoolean(false));

						ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTraitTebArg.strRcdDestTeb, strTraitTebArg.strArg);

						if (strTraitTebArg.lNoEnregTeb > (lNoCompteur + 100))
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données production " + System.Convert.ToString(strTraitTebArg.lNoEnregTeb));
							lNoCompteur = strTraitTebArg.lNoEnregTeb;
						}

						rcdCmaTebOrig.MoveNext();
					}
					else
					{
						bFinBcle = true;
					}
				}
			}

			rcdCmaTebOrig.Close();
		}
		/// <summary>
		/// Deletes this user's rows with the origin flag false whose invoice line number also
		/// appears on a flag-true row in viewTempBalAlerte01. An invoice line brought in by
		/// AjouterLigneFactureInTempBalAlerte thus takes precedence over other rows with the same
		/// line number. Rows with a null tebNoEnregLigneFacture never satisfy IN, so they are kept.
		/// </summary>
		void SupprLignesFacturesDejaPresentesTeb(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			string szSql = "Delete From TempBalAlerte";
			szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "TempBalAlerte");
			szSql = szSql + " And tebOrigViewEtatsTgl02 = ";
			szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
			szSql = szSql + " And tebNoEnregLigneFacture In ";
			szSql = szSql + " (Select Teb02.tebNoEnregLigneFacture From viewTempBalAlerte01 As Teb02 ";
			szSql = szSql + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBalAlerte(strTraitTebArg.strArg, "Teb02");
			szSql = szSql + " And Teb02.tebOrigViewEtatsTgl02 = ";
			szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
			szSql = szSql + ")";

			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTraitTebArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
		}
		/// <summary>
		/// Runs a whole build. It opens the database, builds the WHERE fragments, and only if that
		/// succeeds clears both temporary tables and runs the fill, label and cleanup steps. The
		/// database is closed at the end in both cases.
		/// </summary>
		void RemplirLaTableTempBalAlerte(ref BillingDAO.ConstantsTypes.StruTraitTeb strTraitTebArg)
		{
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTraitTebArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

			// When bCreeQryWhereFrmSof returns false, no table is cleared or filled; the method
			// only opens and closes the database.
			if (ClassesDAO.Tgi13.bCreeQryWhereFrmSof(ref strTraitTebArg.strFiltrePrcp01))
			{
				ArgumentsDAO.AffCompteurInFrmMain01("Suppression du contenu des tables temporaires");
				// Both temporary tables are cleared first so that the numbering restarted by
				// TransfererProductionVersTbe does not collide with rows left from an earlier run.
				ClassesDAO.SupprTablesTemp01.SupprTempBalAlerte(strTraitTebArg.strArg);
				ClassesDAO.SupprTablesTemp01.SupprTempBalAlertGrpe(strTraitTebArg.strArg);
				// The order matters. Production rows must exist before their invoice amounts are
				// looked up. Invoice-only rows are then added and given mission data before the
				// date filter runs. Placeholders are added before the labels are filled and before
				// the empty placeholders are removed. Duplicate invoice-line rows are dropped
				// last, once all origins are present.
				TransfererProductionVersTbe(ref strTraitTebArg);
				RenseignerTebEcart_Facture(ref strTraitTebArg);
				AjouterLigneFactureInTempBalAlerte(ref strTraitTebArg);
				RensDateFinMissionForEnregLignesFactures(ref strTraitTebArg);
				SupprEnregBadDateMission(ref strTraitTebArg);
				AjouterEnregTousDossiersClientsMissions(ref strTraitTebArg);
				RensLibelleTempBalAlerte(ref strTraitTebArg);
				EpureTableTempAlerteMissionsVides(ref strTraitTebArg);
				RensNoEnregFactureTempBalAlerte(ref strTraitTebArg);
				RensChampTebMontantDiffEcFac(ref strTraitTebArg);
				SupprLignesFacturesDejaPresentesTeb(ref strTraitTebArg);

				// bRptDetailWhSof picks the output. In detail mode, TempBalAlerte is only filtered
				// on szWhereEcart01. Otherwise the gap is recomputed, the rows are summed into
				// TempBalAlertGrpe, labelled, and filtered on szWhereEcart02.
				if (strTraitTebArg.strFiltrePrcp01.strWhSof.bRptDetailWhSof)
				{
					SupprEnregBadEcartWithDetailOnTempBalAlerte(ref strTraitTebArg);
				}
				else
				{
					// On this path the gap has to be recomputed before the grouping, because the
					// grouping reads tebMontantEcart into the sums.
					UpdateTebMontantEcartTempBalAlerte(ref strTraitTebArg);
					RensTableTempAlertGrpeWithTempBalAlerte(ref strTraitTebArg);
					RensLibelleTempBalAlertGrpe(ref strTraitTebArg);
					SupprEnregBadEcartWithDetailOnTempBalAlertGrpe(ref strTraitTebArg);

				}
			}

			// Closes the connection opened at the start of this method, after either path.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTraitTebArg.strArg.strTbaSql);
		}
		/// <summary>
		/// Entry point that takes only the arguments. It builds the filter structure through
		/// AppliFiltrePrcp01 from ArgumentsDAO's data source and its stored filter, then runs the
		/// build.
		/// </summary>
		public void LancerRemplirLaTableTempBalAlerteWithStruArg(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			var strTraitTebArg = new BillingDAO.ConstantsTypes.StruTraitTeb(ArgumentsDAO, ClassesDAO);
			strTraitTebArg.Initialize();

			ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
			ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

			// strArg must be assigned before RemplirLaTableTempBalAlerte runs, because every
			// database call and the user id come from it.
			strTraitTebArg.strArg = strArgArg;
			CalneLia.BillingCore.Database.AppliFiltrePrcp01 explicitVariable = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			// GetStruFiltrePrcp01 receives ArgumentsDAO.strFiltrePrcp01 by ref, and its result
			// becomes the filter for the whole run.
			strTraitTebArg.strFiltrePrcp01 = explicitVariable.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
			RemplirLaTableTempBalAlerte(ref strTraitTebArg);

		}
		/// <summary>
		/// Entry point for callers that already hold the arguments and the filter in a StruTbaTbq.
		/// Both are copied into a new StruTraitTeb, so nothing in strTbaTbqArg is assigned by this
		/// method.
		/// </summary>
		public void LancerRemplirLaTableTempBalAlerteWithStruTbaTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
		{
			var strTraitTebArg = new BillingDAO.ConstantsTypes.StruTraitTeb(ArgumentsDAO, ClassesDAO);
			strTraitTebArg.Initialize();

			strTraitTebArg.strArg = strTbaTbqArg.strArg;
			ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
			ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

			strTraitTebArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
			RemplirLaTableTempBalAlerte(ref strTraitTebArg);

		}
	}
}
