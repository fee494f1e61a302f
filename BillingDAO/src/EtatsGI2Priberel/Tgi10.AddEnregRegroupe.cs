/*
 * Builds and saves grouped rows for a budget report's temporary table, and tests whether the
 * current source row starts a new group. AddEnregRegroupeInTempBudgAct03 adds one row to the
 * destination recordset held in strEtatBudgetArg. It fills the row's key columns from strRuptTbt01
 * and its twelve monthly minute totals from strSomPxMinutes, then saves it and reports progress.
 * bTestAjoutHeureDebFinFromTbtRegroupe compares the same key values against the current row of
 * rcdTncOrig. Its result signals that the current key values should be written out as a grouped
 * row. Both methods share state only through the strEtatBudgetArg argument passed by ref.
 */
using System;

namespace BillingDAO.EtatsGI2Priberel
{
    public partial class Tgi10
    {
		#region FONCTIONS

		/// <summary>
		/// Writes one grouped row from the key values in strRuptTbt01 and the monthly sums in
		/// strSomPxMinutes, both of which the caller fills before this call. Changes made here to
		/// lNoEnregTbt and lCpteurBis reach the caller through the ref argument, so numbering and
		/// progress reporting carry over between calls.
		/// </summary>
		private void AddEnregRegroupeInTempBudgAct03(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			// Increments the row number before it is written, so the first row written with a
			// counter at 0 gets tbtNoEnreg 1 and each later row gets the next number.
			strEtatBudgetArg.lNoEnregTbt = strEtatBudgetArg.lNoEnregTbt + 1;
			// A new record must be added before any field is set, because every following setter
			// writes into strRcdDestTbt.rcdDest, which is the newly added record until the update
			// call below.
			ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbt, strEtatBudgetArg.strArg);
			// Every row is stamped with the current user id and the application code, so rows from
			// different runs can be told apart in the shared table.
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtNoPoste", strEtatBudgetArg.strArg.GetUserIdCoalaFrm());
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeApplication", strEtatBudgetArg.vszCodeApplicationForTbt);
			ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtNoEnreg", strEtatBudgetArg.lNoEnregTbt);

			// The key columns written here are the same ones bTestAjoutHeureDebFinFromTbtRegroupe
			// compares, except tbtNoEnregPrd and tbtNoEnregMic. Rows that differ only in those two
			// values are therefore treated as the same group by that test.
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtLibelleTypeDonnee", strEtatBudgetArg.strRuptTbt01.vszLibelleTypeDonnee);
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeTypeDonnee", strEtatBudgetArg.strRuptTbt01.vszCodeTypeDonnee);
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeMillesime", strEtatBudgetArg.strRuptTbt01.vszCodeMillesime);
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeMission", strEtatBudgetArg.strRuptTbt01.vszCodeMission);
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeGroupe", strEtatBudgetArg.strRuptTbt01.vszCodeGroupe);
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeEntite", strEtatBudgetArg.strRuptTbt01.vszCodeEntite);
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeDossier", strEtatBudgetArg.strRuptTbt01.vszCodeDossier);
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeProduit", strEtatBudgetArg.strRuptTbt01.vszCodeProduit);
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCodeCollabo", strEtatBudgetArg.strRuptTbt01.vszCodeCollabo);
			ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtNoEnregMis", strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionForTbt);
			ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtNoEnregPrd", strEtatBudgetArg.strRuptTbt01.vlNoEnregPrdForTbt);
			ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtNoEnregMic", strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionCodeForTbt);
			// The collaborator-calendar flag is stored as an integer. bNullBoolean normalises the
			// flag before iRenvIntegerWithBoolean converts it, and the comparison in
			// bTestAjoutHeureDebFinFromTbtRegroupe converts the stored integer back with
			// bRenvBooleanWithInteger before comparing.
			ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtCalendrierCollaborateur", ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.bNullBoolean(strEtatBudgetArg.strRuptTbt01.vbCalendrierCollaborateur)));
			// tbtRegroupe is set from true on every row this method writes. That marks the row as
			// a grouped row, as opposed to rows written by other paths into the same table.
			ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtRegroupe", ClassesDAO.Library.iRenvIntegerWithBoolean(true));

			// The twelve numeric month columns take the values from strSomPxMinutes as they are,
			// without passing through lfNullZero. The total below and the string columns, by
			// contrast, pass each month through lfNullZero first.
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois01DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois01);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois02DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois02);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois03DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois03);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois04DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois04);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois05DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois05);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois06DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois06);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois07DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois07);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois08DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois08);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois09DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois09);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois10DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois10);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois11DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois11);
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois12DureeMinutesTotalPlanNb", strEtatBudgetArg.strSomPxMinutes.vlfMois12);
			// The row total is the sum of the twelve months after lfNullZero; for example, twelve
			// months of 60 minutes each give 720.
			double lfTotalLigne = 0.0;
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois01);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois02);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois03);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois04);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois05);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois06);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois07);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois08);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois09);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois10);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois11);
			lfTotalLigne += ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois12);
			// The numeric total is stored as the unconverted double sum, unlike the string total
			// below, which goes through lNombreDoubleToInt.
			ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtTotalDureeMinutesTotalPlanNb", lfTotalLigne);

			// The string columns repeat the monthly minutes in text form. Each value goes through
			// lfNullZero, then lNombreDoubleToInt, then szCalcTotMinuteInStringHeureMin with the
			// arguments false and null, the same arguments used for every string column in this
			// method.
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois01DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois01)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois02DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois02)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois03DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois03)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois04DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois04)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois05DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois05)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois06DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois06)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois07DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois07)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois08DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois08)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois09DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois09)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois10DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois10)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois11DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois11)), false, null));
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois12DureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois12)), false, null));
			// The total string is built from lfTotalLigne, converted to an integer once after
			// summing rather than month by month. This keeps it consistent with the numeric total
			// column.
			ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtTotalDureeMinutesTotalPlanCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(lfTotalLigne), false, null));

			// The calendar string columns are filled only when the flag compares equal to true. In
			// every other case they keep whatever value the newly added record starts with. When
			// they are filled, they hold the same strings as the PlanCh columns above.
			if (strEtatBudgetArg.strRuptTbt01.vbCalendrierCollaborateur == true) {
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois01DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois01)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois02DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois02)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois03DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois03)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois04DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois04)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois05DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois05)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois06DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois06)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois07DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois07)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois08DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois08)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois09DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois09)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois10DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois10)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois11DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois11)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtMois12DureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strEtatBudgetArg.strSomPxMinutes.vlfMois12)), false, null));
				ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTbt.rcdDest, "tbtTotalDureeTotCalendCollChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(lfTotalLigne), false, null));
			}

			// Called after all other fields are set and before the record is saved, so any fields
			// it sets on the record become part of the same saved row.
			RensMoisAnneeOnRcdTempBudgAct03(ref strEtatBudgetArg);

			// Commits the added record. Any setter moved below this line would no longer write
			// into the row that was just saved.
			ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTbt, strEtatBudgetArg.strArg);

			// Progress is shown only after more than 25 rows have been written since the last
			// message. For example, with lCpteurBis at 0, the message first appears at row 26;
			// lCpteurBis then becomes 26, and the next message appears at row 53.
			if (strEtatBudgetArg.lNoEnregTbt > strEtatBudgetArg.lCpteurBis + 25) {
				ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données budget " + Convert.ToString(strEtatBudgetArg.lNoEnregTbt));
				// Resetting the mark to the current row number makes the next message wait for
				// another 26 rows.
				strEtatBudgetArg.lCpteurBis = strEtatBudgetArg.lNoEnregTbt;
			}
		}

		/// <summary>
		/// Returns true when any of eleven values in strRuptTbt01 differs from the matching column
		/// of the current rcdTncOrig row. These are entity, group, dossier, mission, vintage,
		/// product and collaborator codes, the mission record number, the calendar flag, the
		/// data-type label and the data-type code. It returns false only when all eleven match.
		/// </summary>
		private bool bTestAjoutHeureDebFinFromTbtRegroupe(ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
		{
			bool functionReturnValue = default(bool);
			// The result starts as false and is only ever set to true. Every comparison runs even
			// after a difference is found, so the order of the checks does not change the result.
			functionReturnValue = false;
			// pas une rupture pour charger en memoire : est ce une rupture pour faire ecritures totaux
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeEntite"))) {
				functionReturnValue = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeGroupe"))) {
				functionReturnValue = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeDossier"))) {
				functionReturnValue = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeMission) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeMission"))) {
				functionReturnValue = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeMillesime"))) {
				functionReturnValue = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeProduit) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeProduit"))) {
				functionReturnValue = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeCollabo"))) {
				functionReturnValue = true;
			}
			// The mission record number is compared through lNullZero on both sides, while the
			// product and mission-code record numbers written by AddEnregRegroupeInTempBudgAct03
			// are not compared at all.
			if (ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strRuptTbt01.vlNoEnregMissionForTbt) != ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtNoEnregMis"))) {
				functionReturnValue = true;
			}

			// The left side is normalised with bNullBoolean, while the right side reads the stored
			// integer and converts it with bRenvBooleanWithInteger. This mirrors how the flag is
			// written as an integer in AddEnregRegroupeInTempBudgAct03.
			if (ClassesDAO.Library.bNullBoolean(strEtatBudgetArg.strRuptTbt01.vbCalendrierCollaborateur) != ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCalendrierCollaborateur"))) {
				functionReturnValue = true;
			}

			// The data-type label and code are part of the group key, so a change in either one
			// alone is enough to return true.
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszLibelleTypeDonnee) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtLibelleTypeDonnee"))) {
				functionReturnValue = true;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strRuptTbt01.vszCodeTypeDonnee) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strEtatBudgetArg.rcdTncOrig, "tbtCodeTypeDonnee"))) {
				functionReturnValue = true;
			}
			// The progress counter is updated on every call, whether or not a difference was
			// found, and before the result is returned.
			AffCpteurRemplirTbt(ref strEtatBudgetArg);
			return functionReturnValue;

		}

		#endregion

	}
}
