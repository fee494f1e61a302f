/*
 * Fills in start and end dates on budget grid lines from the earliest and latest
 * tcaDatePourColonne found in TempBudgAct11 for each mission record number.
 * RemplirLstRecondGlobalRcdEdtWithTca runs a query grouped by tcaNoEnregMis on the shared
 * recordset rcdColumn. For each group it stores the mission number in lNoEnregMisForTca and calls
 * RechOneLineOnGridForMissionTca. That method scans every grid row, loads it into
 * strOneLineRecondPriberelGlob, and on a match sets the dates, copies New onto Old and writes the
 * row back. The dates are read from rcdColumn's current record, so the recordset must stay on its
 * group until the scan ends. Two helpers copy the paired New and Old fields one way or the other.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.CSharp;
using BillingDAO;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
	public partial class RecondBudgets03
	{
        /// <summary>
        /// Finds every grid line whose mission number equals lNoEnregMisForTca and gives it the
        /// dates of the record rcdColumn is currently on. The caller must set lNoEnregMisForTca and
        /// position the recordset before calling. If several lines share the mission number, each
        /// gets the same dates; if none match, the grid is left unchanged. Results travel only
        /// through the two ref structures and the grid, with no return value.
        /// </summary>
        private void RechOneLineOnGridForMissionTca(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			// Visits every row from index 0 to Count - 1 and does not stop at the first match, so
			// duplicate mission numbers are all updated; an empty grid skips the loop entirely.
			for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
			{
				// The current row index is kept in the shared grid structure and passed back,
				// through lNullZero, as the row to load and to write back, so both transfers
				// address the same row.
				strGridGenerFormArg.vlNoEnregLigne = i;
				// Loads grid line i into strOneLineRecondPriberelGlob, overwriting whatever the
				// previous iteration left there; every line is loaded even when it will not match.
				TransfertOneLineOnStruOneLineRecondPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
				// The test uses the New (edited) mission number, so a line is matched on its
				// current value in the grid rather than on the one it was loaded with.
				if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMisNew) == strRecondPriberelArg.lNoEnregMisForTca)
				{
					// MinDatePourColonne is the alias given to Min(tcaDatePourColonne) in the
					// grouped query; the value comes through vDateNullValueDbADODB, so it can be a
					// null value, which the following test checks for.
					strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateDebutNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdColumn, "MinDatePourColonne");
					// Only a non-null start date is passed to vRechDateDebMois; a null one is
					// stored on the line as it was read.
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateDebutNew))
					{
						// The start date is replaced by the result of vRechDateDebMois on itself;
						// the end date below gets no such adjustment.
						strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateDebutNew = ClassesDAO.CopyLibrary.vRechDateDebMois(strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateDebutNew);
					}
					// The end date is taken as read from MaxDatePourColonne, with no null test and
					// no adjustment, unlike the start date above.
					strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateFinNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondPriberelArg.rcdColumn, "MaxDatePourColonne");
					// Copies the new values onto the old ones so the dates just set become the
					// line's reference state; a later call to
					// RemettreOldValuesOnStruOneLineRecondPriberelGlob will then restore these dates
					// rather than the ones held before this method.
					SetNewValuesToOldValuesOnStruOneLineRecondPriberelGlob(ref strRecondPriberelArg.strOneLineRecondPriberelGlob);
					// Writes the changed structure back to the same row. Without this step the new
					// dates would live only in strOneLineRecondPriberelGlob and be lost when the
					// next row is loaded over it.
					TransfertStruOneLineRecondPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
				}
			}
		}

		/// <summary>
		/// Runs one query giving, for each mission number in TempBudgAct11 that passes the filter,
		/// its minimum and maximum tcaDatePourColonne. It then hands each result row to
		/// RechOneLineOnGridForMissionTca. lNoEnregMisForTca is overwritten for each group and ends
		/// holding the last group's number. The recordset is closed at the end whether or not any
		/// row was found.
		/// </summary>
		private void RemplirLstRecondGlobalRcdEdtWithTca(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg)
		{
			// The select list must keep the aliases MinDatePourColonne and MaxDatePourColonne,
			// because RechOneLineOnGridForMissionTca reads the columns by those names.
			string szSelectQuery = "Select tcaNoEnregMis, Max(tcaDatePourColonne) As MaxDatePourColonne, ";
			szSelectQuery += "Min(tcaDatePourColonne) As MinDatePourColonne";
			szSelectQuery += " From TempBudgAct11";
			// The filter text is appended right after the table name with no separator, so the
			// returned text must carry its own leading space and keyword. It is built from the
			// application code, the dossier or model code, and vlNoEnregMisNew of the shared
			// structure.
			szSelectQuery += ClassesDAO.RepartBudgets01.szRenvQryWhereForTcaWithStruRecondPriberel(ref strRecondPriberelArg.strArg, ClassesDAO.RecondBudgets01.szRenvCodeAppliForRecondPriberelWithStruRecondPriberel(ref strGridGenerFormArg, ref strRecondPriberelArg), strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisNew);
			// Grouping by tcaNoEnregMis gives one result row per mission number, so each mission's
			// grid lines are scanned once per call.
			szSelectQuery += " Group By tcaNoEnregMis";
			// The query is opened on rcdColumn, the same recordset the grid scan reads its dates
			// from; replacing it here would leave the scan reading another record source.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondPriberelArg.rcdColumn, szSelectQuery, strRecondPriberelArg.strArg);
			// With no rows the loop and MoveFirst are skipped, so no grid line changes, but the
			// Close below still runs.
			if (strRecondPriberelArg.rcdColumn.RecordCount > 0)
			{
				strRecondPriberelArg.rcdColumn.MoveFirst();
				bool bGlob01 = false;
				// The flag loop amounts to reading until EOF: each pass either handles the current
				// record and advances, or sets the flag once EOF is reached.
				while (!bGlob01)
				{
					if (strRecondPriberelArg.rcdColumn.EOF == false)
					{
						// The mission number is stored in the shared structure rather than passed
						// as an argument, because RechOneLineOnGridForMissionTca reads it from
						// there.
						strRecondPriberelArg.lNoEnregMisForTca = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondPriberelArg.rcdColumn, "tcaNoEnregMis"));
						// The grid scan must finish before MoveNext, because it reads the min and
						// max dates from the record rcdColumn is on now.
						RechOneLineOnGridForMissionTca(ref strGridGenerFormArg, ref strRecondPriberelArg);
						strRecondPriberelArg.rcdColumn.MoveNext();
					}
					else
					{
						bGlob01 = true;
					}
				}
			}
			// Closing here ends the use of rcdColumn for this query; any later use must reopen it
			// with another OpenRecordSetADODB call.
			strRecondPriberelArg.rcdColumn.Close();
		}

		/// <summary>
		/// Discards edits on a line by copying every saved (Old) value back onto its edited (New)
		/// counterpart: the 48 monthly minute figures, the renew flag, collaborator and product
		/// codes, total minutes, periodicity, day number, start and end dates, and the Mbu record
		/// number and GUID. Any field added to the structure must be added here and in
		/// SetNewValuesToOldValuesOnStruOneLineRecondPriberelGlob, or it will not be restored or saved.
		/// </summary>
		private void RemettreOldValuesOnStruOneLineRecondPriberelGlob(ref BillingDAO.ConstantsTypes.StruOneLineRecondPriberelGlob strOneLineRecondPriberelGlobArg)
		{
			// Each New field takes only its own Old twin, so the order of the assignments does not
			// matter. For example, if vlNbreMinMoisNew05 was edited from 120 to 90 while
			// vlNbreMinMoisOld05 is 120, after this call vlNbreMinMoisNew05 is 120 again.
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew01 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld01;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew02 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld02;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew03 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld03;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew04 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld04;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew05 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld05;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew06 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld06;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew07 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld07;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew08 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld08;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew09 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld09;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew10 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld10;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew11 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld11;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew12 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld12;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew13 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld13;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew14 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld14;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew15 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld15;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew16 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld16;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew17 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld17;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew18 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld18;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew19 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld19;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew20 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld20;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew21 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld21;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew22 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld22;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew23 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld23;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew24 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld24;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew25 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld25;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew26 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld26;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew27 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld27;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew28 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld28;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew29 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld29;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew30 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld30;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew31 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld31;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew32 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld32;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew33 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld33;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew34 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld34;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew35 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld35;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew36 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld36;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew37 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld37;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew38 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld38;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew39 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld39;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew40 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld40;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew41 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld41;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew42 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld42;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew43 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld43;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew44 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld44;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew45 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld45;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew46 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld46;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew47 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld47;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew48 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld48;
			// The fields after the 48 monthly figures are restored the same way, one to one, with
			// no check of their values.
			strOneLineRecondPriberelGlobArg.bChkReconduireNew = strOneLineRecondPriberelGlobArg.bChkReconduireOld;
			strOneLineRecondPriberelGlobArg.szCodeCollaboNew = strOneLineRecondPriberelGlobArg.szCodeCollaboOld;
			strOneLineRecondPriberelGlobArg.szCodeProduitNew = strOneLineRecondPriberelGlobArg.szCodeProduitOld;
			strOneLineRecondPriberelGlobArg.vlNbreMinutesCumulNew = strOneLineRecondPriberelGlobArg.vlNbreMinutesCumulOld;
			strOneLineRecondPriberelGlobArg.szCodePeriodiciteNew = strOneLineRecondPriberelGlobArg.szCodePeriodiciteOld;
			strOneLineRecondPriberelGlobArg.vlQuantiemeNew = strOneLineRecondPriberelGlobArg.vlQuantiemeOld;
			// Restores both dates together, so a line's start and end always return to the pair
			// last saved by SetNewValuesToOldValuesOnStruOneLineRecondPriberelGlob.
			strOneLineRecondPriberelGlobArg.vDateDebutNew = strOneLineRecondPriberelGlobArg.vDateDebutOld;
			strOneLineRecondPriberelGlobArg.vDateFinNew = strOneLineRecondPriberelGlobArg.vDateFinOld;
			strOneLineRecondPriberelGlobArg.vlNoEnregMbuNew = strOneLineRecondPriberelGlobArg.vlNoEnregMbuOld;
			strOneLineRecondPriberelGlobArg.szRefGuidMbuNew = strOneLineRecondPriberelGlobArg.szRefGuidMbuOld;
		}

		/// <summary>
		/// Makes the edited (New) values the saved (Old) ones, field for field, over the same set
		/// of fields as RemettreOldValuesOnStruOneLineRecondPriberelGlob in the opposite direction.
		/// After this call the line compares as unchanged, and a later restore returns these
		/// values.
		/// </summary>
		private void SetNewValuesToOldValuesOnStruOneLineRecondPriberelGlob(ref BillingDAO.ConstantsTypes.StruOneLineRecondPriberelGlob strOneLineRecondPriberelGlobArg)
		{
			// With vlNbreMinMoisNew05 at 90 and vlNbreMinMoisOld05 at 120, this makes
			// vlNbreMinMoisOld05 90, so a later restore leaves 90 in place instead of bringing
			// back 120.
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld01 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew01;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld02 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew02;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld03 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew03;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld04 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew04;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld05 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew05;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld06 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew06;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld07 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew07;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld08 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew08;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld09 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew09;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld10 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew10;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld11 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew11;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld12 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew12;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld13 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew13;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld14 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew14;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld15 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew15;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld16 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew16;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld17 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew17;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld18 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew18;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld19 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew19;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld20 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew20;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld21 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew21;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld22 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew22;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld23 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew23;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld24 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew24;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld25 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew25;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld26 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew26;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld27 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew27;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld28 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew28;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld29 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew29;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld30 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew30;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld31 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew31;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld32 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew32;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld33 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew33;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld34 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew34;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld35 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew35;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld36 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew36;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld37 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew37;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld38 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew38;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld39 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew39;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld40 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew40;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld41 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew41;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld42 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew42;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld43 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew43;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld44 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew44;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld45 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew45;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld46 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew46;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld47 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew47;
			strOneLineRecondPriberelGlobArg.vlNbreMinMoisOld48 = strOneLineRecondPriberelGlobArg.vlNbreMinMoisNew48;
			strOneLineRecondPriberelGlobArg.bChkReconduireOld = strOneLineRecondPriberelGlobArg.bChkReconduireNew;
			strOneLineRecondPriberelGlobArg.szCodeCollaboOld = strOneLineRecondPriberelGlobArg.szCodeCollaboNew;
			strOneLineRecondPriberelGlobArg.szCodeProduitOld = strOneLineRecondPriberelGlobArg.szCodeProduitNew;
			strOneLineRecondPriberelGlobArg.vlNbreMinutesCumulOld = strOneLineRecondPriberelGlobArg.vlNbreMinutesCumulNew;
			strOneLineRecondPriberelGlobArg.szCodePeriodiciteOld = strOneLineRecondPriberelGlobArg.szCodePeriodiciteNew;
			strOneLineRecondPriberelGlobArg.vlQuantiemeOld = strOneLineRecondPriberelGlobArg.vlQuantiemeNew;
			// After the grid scan has set the dates, these two lines make them the saved dates of
			// the line, so a restore afterwards keeps the dates read from TempBudgAct11.
			strOneLineRecondPriberelGlobArg.vDateDebutOld = strOneLineRecondPriberelGlobArg.vDateDebutNew;
			strOneLineRecondPriberelGlobArg.vDateFinOld = strOneLineRecondPriberelGlobArg.vDateFinNew;
			strOneLineRecondPriberelGlobArg.vlNoEnregMbuOld = strOneLineRecondPriberelGlobArg.vlNoEnregMbuNew;
			strOneLineRecondPriberelGlobArg.szRefGuidMbuOld = strOneLineRecondPriberelGlobArg.szRefGuidMbuNew;
		}
	}
}
