/*
 * Copies one row of the budget grid into the single-line record. The grid and the record both live
 * in the same StruMissionBudget, which the caller passes by reference. Each statement reads one
 * cell of that row, passes it through helpers of ClassesDAO.Library and writes one field. No
 * statement reads a field that another writes, so the statements can run in any order. Month and
 * total cells use the szRenvoieHeureHHMMWithObject then vlRenvMinutesWithStringFormateeHHMM chain,
 * numeric cells use the number-formatting then integer chain, and text cells use
 * vszRenvoieVariantChaineWithObject.
 */
using VBA = Microsoft.VisualBasic.Information;

using ClassesBilling = CalneLia.BillingCore;


using static BillingDAO.Libraries.Library;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Budgets
{
	/// <remarks>
	/// CLASSE <see cref="BudgetsDossier03"/>: REGROUPE TOUTES LES METHODES DE L'ECRAN BUDGETS/DOSSIER
	/// </remarks>
	public partial class BudgetsDossier03
	{
		#region du menu leader Contrôle
		/// <summary>
		/// Copies row lRowIndexArg of grdDataGridPriberelGlob into strOneLineMissBudgGlob and overwrites
		/// every field it sets. Nothing is checked first, so the row must exist and the row must
		/// have at least 113 cells (0 to 112), or the Cells indexer throws. The layout read here
		/// is: 0 name; 1-48 new months; 49 periodicity label; 50 new total; 51 new quantieme; 52-99
		/// old months; 100 new staff code; 101 Bua record; 103 Tbe record; 104 old staff code; 105
		/// old total; 106 old quantieme; 107-108 new Mbu record and guid; 109-110 old Mbu record
		/// and guid; 111-112 new and old periodicity codes. Any change to the grid's columns must
		/// be mirrored here. strMissionBudgetArg is taken by ref, so if StruMissionBudget is a
		/// value type the writes reach the caller's variable and not a copy.
		/// </summary>
		private void TransfertOneLineOnStruOneLineMissBudgPriberelDataGrid(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
		{
			//--- Données Mois Nouveau ---
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew01 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[1].Value, false, true));
			// Each new-month field gets its value in two steps. The cell value goes to
			// szRenvoieHeureHHMMWithObject with the arguments false and true, and that string
			// result goes to vlRenvMinutesWithStringFormateeHHMM. In this block the cell index
			// equals the month number, so month 02 reads cell 2.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew02 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[2].Value, false, true));
			// Month 03 reads cell 3 through the same two-helper chain.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew03 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[3].Value, false, true));
			// Month 04 reads cell 4; the index still equals the month number.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew04 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[4].Value, false, true));
			// Month 05 reads cell 5, converted like the other months.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew05 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[5].Value, false, true));
			// Month 06 reads cell 6 through the same chain.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew06 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[6].Value, false, true));
			// Month 07 reads cell 7; changing the helper arguments means changing all 96 month
			// lines.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew07 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[7].Value, false, true));
			// Month 08 reads cell 8.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew08 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[8].Value, false, true));
			// Month 09 reads cell 9, same conversion.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew09 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[9].Value, false, true));
			// Month 10 reads cell 10; the field suffix and the cell index match.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew10 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[10].Value, false, true));
			// Month 11 reads cell 11.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew11 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[11].Value, false, true));
			// Month 12 reads cell 12; the block does not stop here and runs on to 48.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew12 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[12].Value, false, true));
			// Month 13 reads cell 13, with no gap after month 12.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew13 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[13].Value, false, true));
			// Month 14 reads cell 14 through the same chain.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew14 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[14].Value, false, true));
			// Month 15 reads cell 15.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew15 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[15].Value, false, true));
			// Month 16 reads cell 16; the index equals the month number.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew16 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[16].Value, false, true));
			// Month 17 reads cell 17.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew17 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[17].Value, false, true));
			// Month 18 reads cell 18, same two helpers.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew18 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[18].Value, false, true));
			// Month 19 reads cell 19.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew19 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[19].Value, false, true));
			// Month 20 reads cell 20.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew20 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[20].Value, false, true));
			// Month 21 reads cell 21; the field and cell numbers still agree.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew21 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[21].Value, false, true));
			// Month 22 reads cell 22.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew22 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[22].Value, false, true));
			// Month 23 reads cell 23.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew23 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[23].Value, false, true));
			// Month 24 reads cell 24, the midpoint of the 48 new-month cells.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew24 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[24].Value, false, true));
			// Month 25 reads cell 25.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew25 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[25].Value, false, true));
			// Month 26 reads cell 26 through the same chain.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew26 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[26].Value, false, true));
			// Month 27 reads cell 27.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew27 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[27].Value, false, true));
			// Month 28 reads cell 28.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew28 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[28].Value, false, true));
			// Month 29 reads cell 29.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew29 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[29].Value, false, true));
			// Month 30 reads cell 30; the index equals the month number.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew30 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[30].Value, false, true));
			// Month 31 reads cell 31.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew31 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[31].Value, false, true));
			// Month 32 reads cell 32.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew32 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[32].Value, false, true));
			// Month 33 reads cell 33, same two helpers.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew33 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[33].Value, false, true));
			// Month 34 reads cell 34.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew34 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[34].Value, false, true));
			// Month 35 reads cell 35.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew35 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[35].Value, false, true));
			// Month 36 reads cell 36.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew36 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[36].Value, false, true));
			// Month 37 reads cell 37 through the same chain.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew37 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[37].Value, false, true));
			// Month 38 reads cell 38.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew38 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[38].Value, false, true));
			// Month 39 reads cell 39.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew39 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[39].Value, false, true));
			// Month 40 reads cell 40.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew40 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[40].Value, false, true));
			// Month 41 reads cell 41.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew41 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[41].Value, false, true));
			// Month 42 reads cell 42, same conversion.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew42 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[42].Value, false, true));
			// Month 43 reads cell 43.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew43 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[43].Value, false, true));
			// Month 44 reads cell 44.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew44 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[44].Value, false, true));
			// Month 45 reads cell 45.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew45 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[45].Value, false, true));
			// Month 46 reads cell 46.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew46 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[46].Value, false, true));
			// Month 47 reads cell 47.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew47 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[47].Value, false, true));
			// Month 48 reads cell 48, the last new month. The next cell, 49, is text and is read
			// in the block below.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew48 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[48].Value, false, true));

			//--- Données Mois Old ---
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld01 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[52].Value, false, true));
			// The old months come after cells 49 to 51, so old month k reads cell k + 51. Old
			// month 02 therefore reads 2 + 51 = 53. The conversion chain and its arguments match
			// the new months, so the two blocks must be changed together.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld02 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[53].Value, false, true));
			// Old month 03 reads cell 3 + 51 = 54.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld03 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[54].Value, false, true));
			// Old month 04 reads cell 55.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld04 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[55].Value, false, true));
			// Old month 05 reads cell 5 + 51 = 56.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld05 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[56].Value, false, true));
			// Old month 06 reads cell 57.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld06 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[57].Value, false, true));
			// Old month 07 reads cell 58.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld07 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[58].Value, false, true));
			// Old month 08 reads cell 8 + 51 = 59.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld08 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[59].Value, false, true));
			// Old month 09 reads cell 60.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld09 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[60].Value, false, true));
			// Old month 10 reads cell 10 + 51 = 61.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld10 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[61].Value, false, true));
			// Old month 11 reads cell 62.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld11 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[62].Value, false, true));
			// Old month 12 reads cell 63; like the new block, this one runs on past month 12.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld12 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[63].Value, false, true));
			// Old month 13 reads cell 13 + 51 = 64.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld13 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[64].Value, false, true));
			// Old month 14 reads cell 65.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld14 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[65].Value, false, true));
			// Old month 15 reads cell 66.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld15 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[66].Value, false, true));
			// Old month 16 reads cell 67.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld16 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[67].Value, false, true));
			// Old month 17 reads cell 17 + 51 = 68.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld17 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[68].Value, false, true));
			// Old month 18 reads cell 69.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld18 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[69].Value, false, true));
			// Old month 19 reads cell 70.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld19 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[70].Value, false, true));
			// Old month 20 reads cell 20 + 51 = 71.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld20 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[71].Value, false, true));
			// Old month 21 reads cell 72.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld21 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[72].Value, false, true));
			// Old month 22 reads cell 73.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld22 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[73].Value, false, true));
			// Old month 23 reads cell 74.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld23 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[74].Value, false, true));
			// Old month 24 reads cell 24 + 51 = 75, the midpoint of the old block.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld24 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[75].Value, false, true));
			// Old month 25 reads cell 76.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld25 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[76].Value, false, true));
			// Old month 26 reads cell 77.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld26 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[77].Value, false, true));
			// Old month 27 reads cell 78.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld27 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[78].Value, false, true));
			// Old month 28 reads cell 28 + 51 = 79.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld28 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[79].Value, false, true));
			// Old month 29 reads cell 80.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld29 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[80].Value, false, true));
			// Old month 30 reads cell 81.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld30 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[81].Value, false, true));
			// Old month 31 reads cell 82.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld31 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[82].Value, false, true));
			// Old month 32 reads cell 32 + 51 = 83.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld32 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[83].Value, false, true));
			// Old month 33 reads cell 84.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld33 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[84].Value, false, true));
			// Old month 34 reads cell 85.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld34 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[85].Value, false, true));
			// Old month 35 reads cell 86.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld35 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[86].Value, false, true));
			// Old month 36 reads cell 36 + 51 = 87.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld36 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[87].Value, false, true));
			// Old month 37 reads cell 88.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld37 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[88].Value, false, true));
			// Old month 38 reads cell 89.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld38 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[89].Value, false, true));
			// Old month 39 reads cell 90.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld39 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[90].Value, false, true));
			// Old month 40 reads cell 40 + 51 = 91.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld40 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[91].Value, false, true));
			// Old month 41 reads cell 92.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld41 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[92].Value, false, true));
			// Old month 42 reads cell 93.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld42 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[93].Value, false, true));
			// Old month 43 reads cell 94.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld43 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[94].Value, false, true));
			// Old month 44 reads cell 44 + 51 = 95.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld44 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[95].Value, false, true));
			// Old month 45 reads cell 96.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld45 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[96].Value, false, true));
			// Old month 46 reads cell 97.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld46 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[97].Value, false, true));
			// Old month 47 reads cell 98.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld47 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[98].Value, false, true));
			// Old month 48 reads cell 48 + 51 = 99, the last month cell. The misc cells pick up
			// after it at 100.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisOld48 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[99].Value, false, true));

			//--- Données Diverses ---
			strMissionBudgetArg.strOneLineMissBudgGlob.szNomCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[0].Value, true);
			// Like the name in cell 0 just above, the label in cell 49 goes through
			// vszRenvoieVariantChaineWithObject with true. That one call fills every string field
			// in this block. Only the new side gets a periodicity label; no old label is read.
			strMissionBudgetArg.strOneLineMissBudgGlob.szLibellePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[49].Value, true);
			// The new total in cell 50 goes through the same two helpers as the month cells. It is
			// taken from the grid, not summed here from vlNbreMinMoisNew01 to 48, so the total and
			// the months agree only if the grid keeps them in step.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinutesCumulNew = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[50].Value, false, true));
			// The cell value goes first to vszFormateNombreWithSeparateurDecimalWithObject, and
			// that string goes to vlRenvoieVariantIntegerWithString with true. The same chain
			// serves all six integer fields, read from cells 51, 101, 103, 106, 107 and 109.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlQuantiemeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
				strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[51].Value), true);
			// The new staff code in cell 100 comes right after the old-month block, which ends at
			// cell 99. It is read as a string, with no conversion.
			strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[100].Value, true);
			// The Bua record number uses the integer chain. Cell 102, between Bua and Tbe, is not
			// read by this method, so a change to that column alone leaves this copy as it is.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregBua = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
				strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[101].Value), true);
			// The Tbe record number in cell 103 has no old or new pair. It fills a single field
			// through the integer chain.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregTbe = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
				strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[103].Value), true);
			// The old staff code in cell 104 uses the same string helper as the new code in cell
			// 100. The two are stored in separate fields and are not compared here.
			strMissionBudgetArg.strOneLineMissBudgGlob.szCodeCollaboOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[104].Value, true);
			// The old total in cell 105 is the counterpart of the new total in cell 50 and uses
			// the identical two-helper chain. Like that one, it is read from the grid and not
			// summed here.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinutesCumulOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[105].Value, false, true));
			// The old quantieme in cell 106 pairs with the new one in cell 51 and is converted by
			// the same integer chain.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlQuantiemeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
				strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[106].Value), true);
			// The Mbu fields are set old first, from cell 109, then new, from cell 107, while the
			// columns run new then old. A column move must be checked against both indices and not
			// against the statement order.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregMbuOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
				strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[109].Value), true);
			// The new Mbu record number in cell 107 sits beside its guid in cell 108. Both belong
			// to the new side, just as 109 and 110 do for the old side.
			strMissionBudgetArg.strOneLineMissBudgGlob.vlNoEnregMbuNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(
				strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[107].Value), true);
			// The old guid in cell 110 goes through the string helper only. Nothing here parses or
			// checks it as a guid, so the field holds whatever string that helper returns.
			strMissionBudgetArg.strOneLineMissBudgGlob.szRefGuidMbuOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[110].Value, true);
			// The new guid in cell 108 is handled the same way as the old one and is assigned
			// after it, again the reverse of the column order.
			strMissionBudgetArg.strOneLineMissBudgGlob.szRefGuidMbuNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[108].Value, true);
			// The old periodicity code is in cell 112, the highest index this method reads. Old
			// and new codes are both stored as strings.
			strMissionBudgetArg.strOneLineMissBudgGlob.szCodePeriodiciteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[112].Value, true);
			// The new periodicity code in cell 111 completes the new side, with the label from
			// cell 49.
			strMissionBudgetArg.strOneLineMissBudgGlob.szCodePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[111].Value, true);
		}
		#endregion
	}
}
