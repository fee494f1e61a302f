/*
 * Fills the strOneLineLettMissPriberelGlob member of the mission-budget argument from a single row
 * of the grid held in that same argument, so the source and the destination travel together
 * through one ref parameter and nothing is returned. The target field decides which of four helper
 * chains a cell's Value goes through: an HH:MM chain for time fields, a string helper, a
 * decimal-format-then-integer chain, or a decimal-format-then-double chain from CopyLibrary. Cells
 * 1 to 48 and cells 53 to 100 form two parallel runs of 48 time values, one for the New fields and
 * one for the Old fields. The remaining cells fill scalar New/Old pairs and a few unpaired values.
 * The statements run in a fixed order that is not column order, and that order decides which
 * fields have already been overwritten when a missing cell stops the method.
 */
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DataTable = System.Data.DataTable;
using BillingDAO.Libraries;


namespace BillingDAO.Budgets
{
    public partial class LettMiss05
    {
        #region BDDCenterCADEVUPro

        /// <summary>
        /// Copies one grid row into strMissionBudgetArg.strOneLineLettMissPriberelGlob so the changes
        /// can be written. The grid is strMissionBudgetArg.grdDataGridPriberelGlob, and it must have at
        /// least 114 columns (cells 0 to 113) and a row at lRowIndexArg. If it does not, the Rows
        /// or Cells indexer throws before any later field is set, and the fields already copied
        /// keep their new values. strMissionBudgetArg is passed by ref, so the writes land in the
        /// caller's own variable. strGestionMissDossPriberelArg is not read or written here.
        /// </summary>
        private void TransfertOneLineOnStruOneLineLettMissPriberelGlobDataGrid(ref ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref ConstantsTypes.StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            // Recopie des valeurs de la grille dans la structure pour écritures des modifications
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew01 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[1].Value, false, true));      // 1 VARIANT HH:MM
            // Every New time field reads the cell whose index equals its two-digit suffix, so
            // vlNbreMinMoisNew02 takes cell 2 and vlNbreMinMoisNew48 takes cell 48. A grid column
            // inserted anywhere before index 48 would shift this whole mapping, and every index
            // literal below it would need the same shift to stay aligned.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew02 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[2].Value, false, true));      // 2 VARIANT HH:MM
            // Each time statement uses the same two-step chain. The cell's Value object goes to
            // szRenvoieHeureHHMMWithObject with the literal flags false and true, and the string
            // it returns is passed to vlRenvMinutesWithStringFormateeHHMM, whose result is stored.
            // The flags are repeated as literals on every line, so keeping the conversions uniform
            // means editing all 96 run lines and both Cumul lines together.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew03 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[3].Value, false, true));      // 3 VARIANT HH:MM
            // Rows[lRowIndexArg] is looked up again in every statement rather than once, so the
            // row indexer and the Cells indexer are both evaluated for each of the 113 cells read.
            // A row index outside the grid throws on the very first statement, before any field
            // has changed.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew04 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[4].Value, false, true));      // 4 VARIANT HH:MM
            // Value is the cell's stored object, not its formatted display text, so the chain
            // receives whatever object the grid column holds, whatever the grid shows on screen.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew05 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[5].Value, false, true));      // 5 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew06 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[6].Value, false, true));      // 6 VARIANT HH:MM
            // Cell 7 lands in New07. Only the field suffix is zero-padded and the index literal is
            // not, so a text search for a cell index below 10 does not match the field name.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew07 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[7].Value, false, true));      // 7 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew08 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[8].Value, false, true));      // 8 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew09 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[9].Value, false, true));      // 9 VARIANT HH:MM
            // From here on the suffix and the cell index are both two digits, so New10 reads cell
            // 10. A quick check for any line in this run is that the suffix and the index literal
            // match exactly.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew10 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[10].Value, false, true));     // 10 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew11 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[11].Value, false, true));     // 11 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew12 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[12].Value, false, true));     // 12 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew13 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[13].Value, false, true));     // 13 VARIANT HH:MM
            // No statement in this method reads a field of strOneLineLettMissPriberelGlob back, so
            // no line depends on an earlier one. Reordering statements changes only which fields
            // are already overwritten when an exception stops the copy.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew14 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[14].Value, false, true));     // 14 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew15 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[15].Value, false, true));     // 15 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew16 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[16].Value, false, true));     // 16 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew17 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[17].Value, false, true));     // 17 VARIANT HH:MM
            // The grid is reached through strMissionBudgetArg.grdDataGridPriberelGlob on every
            // line. If that member is null, the first statement throws a NullReferenceException
            // and no field changes.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew18 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[18].Value, false, true));     // 18 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew19 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[19].Value, false, true));     // 19 VARIANT HH:MM
            // Worked example of a partial copy: if the row had only 20 cells, indices 0 to 19, the
            // Cells indexer throws on this New20 line. New01 to New19 are then already
            // overwritten, while every field assigned below keeps its previous value. That
            // includes szNomCollaboNew, even though its cell 0 exists.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew20 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[20].Value, false, true));     // 20 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew21 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[21].Value, false, true));     // 21 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew22 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[22].Value, false, true));     // 22 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew23 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[23].Value, false, true));     // 23 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew24 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[24].Value, false, true));     // 24 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew25 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[25].Value, false, true));     // 25 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew26 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[26].Value, false, true));     // 26 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew27 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[27].Value, false, true));     // 27 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew28 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[28].Value, false, true));     // 28 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew29 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[29].Value, false, true));     // 29 VARIANT HH:MM
            // The method has no branch on cell content, so an empty or null cell still goes
            // through the chain. What lands in the field for such a cell is exactly what the two
            // helpers return for it.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew30 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[30].Value, false, true));     // 30 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew31 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[31].Value, false, true));     // 31 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew32 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[32].Value, false, true));     // 32 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew33 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[33].Value, false, true));     // 33 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew34 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[34].Value, false, true));     // 34 VARIANT HH:MM
            // lRowIndexArg is a position in the grid's Rows collection, not a key stored in the
            // row. If the grid's row order changes between choosing the index and this call, the
            // same number addresses a different row.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew35 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[35].Value, false, true));     // 35 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew36 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[36].Value, false, true));     // 36 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew37 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[37].Value, false, true));     // 37 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew38 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[38].Value, false, true));     // 38 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew39 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[39].Value, false, true));     // 39 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew40 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[40].Value, false, true));     // 40 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew41 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[41].Value, false, true));     // 41 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew42 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[42].Value, false, true));     // 42 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew43 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[43].Value, false, true));     // 43 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew44 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[44].Value, false, true));     // 44 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew45 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[45].Value, false, true));     // 45 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew46 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[46].Value, false, true));     // 46 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew47 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[47].Value, false, true));     // 47 VARIANT HH:MM
            // This is the last field of the New run, at cell 48. Cells 49 to 52 sit between the
            // two runs in the grid but are read further down, after all Old fields and after cell
            // 0. As a result, none of them is set if any cell from 53 to 100 is missing.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew48 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[48].Value, false, true));     // 48 VARIANT HH:MM
            // The Old run starts at cell 53, so each Old field reads the cell at its suffix plus
            // 52. Old01 takes 53 (1 + 52), Old10 takes 62 (10 + 52) and Old48 takes 100 (48 + 52).
            // The two runs have the same length and use the same false, true chain, so the New and
            // Old fields with the same suffix are filled from cells exactly 52 apart.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld01 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[53].Value, false, true));      // 53 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld02 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[54].Value, false, true));      // 54 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld03 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[55].Value, false, true));      // 55 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld04 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[56].Value, false, true));      // 56 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld05 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[57].Value, false, true));      // 57 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld06 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[58].Value, false, true));      // 58 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld07 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[59].Value, false, true));      // 59 VARIANT HH:MM
            // Worked example: with a row of exactly 60 cells, indices 0 to 59, all 48 New fields
            // and Old01 to Old07 (cells 53 to 59) are set. This Old08 read of cell 60 is the one
            // that throws.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld08 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[60].Value, false, true));      // 60 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld09 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[61].Value, false, true));      // 61 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld10 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[62].Value, false, true));     // 62 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld11 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[63].Value, false, true));     // 63 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld12 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[64].Value, false, true));     // 64 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld13 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[65].Value, false, true));     // 65 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld14 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[66].Value, false, true));     // 66 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld15 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[67].Value, false, true));     // 67 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld16 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[68].Value, false, true));     // 68 VARIANT HH:MM
            // The Old values come from the same row as the New ones. The method does not compare
            // or combine the two sets; it only stores them side by side in
            // strOneLineLettMissPriberelGlob.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld17 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[69].Value, false, true));     // 69 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld18 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[70].Value, false, true));     // 70 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld19 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[71].Value, false, true));     // 71 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld20 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[72].Value, false, true));     // 72 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld21 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[73].Value, false, true));     // 73 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld22 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[74].Value, false, true));     // 74 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld23 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[75].Value, false, true));     // 75 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld24 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[76].Value, false, true));     // 76 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld25 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[77].Value, false, true));     // 77 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld26 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[78].Value, false, true));     // 78 VARIANT HH:MM
            // No Old field has a cell index equal to its suffix. A search for Cells[27] therefore
            // finds only New27, while Old27 is here at cell 79.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld27 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[79].Value, false, true));     // 79 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld28 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[80].Value, false, true));     // 80 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld29 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[81].Value, false, true));     // 81 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld30 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[82].Value, false, true));     // 82 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld31 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[83].Value, false, true));     // 83 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld32 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[84].Value, false, true));     // 84 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld33 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[85].Value, false, true));     // 85 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld34 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[86].Value, false, true));     // 86 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld35 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[87].Value, false, true));     // 87 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld36 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[88].Value, false, true));     // 88 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld37 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[89].Value, false, true));     // 89 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld38 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[90].Value, false, true));    // 90 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld39 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[91].Value, false, true));    // 91 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld40 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[92].Value, false, true));    // 92 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld41 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[93].Value, false, true));    // 93 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld42 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[94].Value, false, true));    // 94 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld43 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[95].Value, false, true));    // 95 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld44 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[96].Value, false, true));    // 96 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld45 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[97].Value, false, true));    // 97 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld46 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[98].Value, false, true));    // 98 VARIANT HH:MM
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld47 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[99].Value, false, true));    // 99 VARIANT HH:MM
            // This is the last Old field, at cell 100, which closes the second run. At this point
            // every cell from 1 to 100 except 49 to 52 has been read, in strictly ascending order.
            // Every statement after this one reads a cell outside both runs.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisOld48 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[100].Value, false, true)); // 100 VARIANT HH:MM
            // Cell 0 is read only now, after both runs, even though it is the first column. It
            // goes through vszRenvoieVariantChaineWithObject with true rather than through the
            // time chain. With a grid of exactly 101 cells, 0 to 100, this line and the next three
            // succeed (cells 0, 49, 50 and 52). The read of cell 101 for szCodeCollaboNew is the
            // first to throw, which leaves vlfPrixVenteTotalNew from cell 51 unset because that
            // cell is read later still.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.szNomCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[0].Value, true);      // 0 VARIANT
            // Cell 49 uses the same string helper and true flag as cell 0. Of the four cells
            // between the two runs, it is the only one stored as text; cells 50, 51 and 52 are
            // converted to a time, a double and an integer.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.szLibellePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[49].Value, true);
            // Cell 50 goes through the same false, true HH:MM chain as the run entries. The method
            // reads it from the grid like any other cell rather than computing it from the 48 New
            // values, so nothing here ties the stored cumulative value to those fields.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinutesCumulNew = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[50].Value, false, true));      // 50 VARIANT HH:MM
            // Cell 52 is read before cell 51. For integer fields the Value first goes through
            // vszFormateNombreWithSeparateurDecimalWithObject, and the resulting string goes to
            // vlRenvoieVariantIntegerWithString with true, so the integer helper sees formatted
            // text, not the raw object. The same two-step chain is used for cells 102, 104, 107,
            // 108 and 110.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlQuantiemeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[52].Value), true);
            // szCodeCollaboNew reads cell 101, just past the Old run, while its counterpart
            // szCodeCollaboOld reads cell 105. This New/Old pair is therefore four columns apart,
            // not 52 like the time runs.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodeCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[101].Value, true);     // 101 VARIANT
            // vlNoEnregMpi and vlNoEnregTbe have no New or Old suffix and are each filled once,
            // from cells 102 and 104. Cell 103, between them, is the one index from 0 to 113 that
            // this method never reads, so any value in that column is not copied.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMpi = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[102].Value), true);
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregTbe = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[104].Value), true);
            // This is the only double in the row. Cell 51 is formatted with the same
            // vszFormateNombreWithSeparateurDecimalWithObject helper from ClassesDAO.Library, but
            // it is parsed by vlfRenvoieDoubleWithString on ClassesDAO.CopyLibrary with two true
            // flags. A change to numeric parsing made only in Library therefore does not reach
            // this field.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlfPrixVenteTotalNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[51].Value), true, true);            // 51 VARIANT ###0P00
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodeCollaboOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[105].Value, true);     // 105 VARIANT
            // Cell 106 is the Old counterpart of cell 50 and goes through the same false, true
            // HH:MM chain. The two cells are 56 apart rather than the 52 used between the runs, so
            // this index cannot be derived from the run offset.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinutesCumulOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[106].Value, false, true));     // 106 VARIANT HH:MM
            // Cell 107 is the Old counterpart of cell 52 and is read through the same
            // format-then-integer chain. That pair is 55 columns apart, another offset that
            // differs from the runs.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlQuantiemeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[107].Value), true);
            // From here the pairs are listed Old before New, while the grid puts New first: MbuNew
            // is cell 108 and MbuOld cell 110, GuidNew 109 and GuidOld 111, PeriodiciteNew 112 and
            // PeriodiciteOld 113. With a row that ends at cell 109, the read of cell 110 here
            // throws, and vlNoEnregMbuNew stays unset even though its cell 108 exists.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMbuOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[110].Value), true);
            // The Mbu number and the Guid string for each side sit in adjacent cells: 108 and 109
            // for New, 110 and 111 for Old. Moving any one of these columns means checking all
            // four index literals.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMbuNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[108].Value), true);
            // The Guid values are copied through the string helper rather than parsed, so
            // szRefGuidMbuOld holds whatever vszRenvoieVariantChaineWithObject returns for cell
            // 111. This method applies no format check to it.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.szRefGuidMbuOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[111].Value, true);       // 111 VARIANT
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.szRefGuidMbuNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[109].Value, true);       // 109 VARIANT
            // Cell 113 is the highest index read. A row with 113 cells, indices 0 to 112, fails
            // only on this line, after every other field is written except szCodePeriodiciteNew,
            // whose cell 112 exists but is read on the next line.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodePeriodiciteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[113].Value, true);  // 113 VARIANT
            // szCodePeriodiciteNew from cell 112 and szLibellePeriodiciteNew from cell 49 are both
            // plain string copies. This method does not check that the code and the label agree
            // with each other.
            strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[112].Value, true);  // 112 VARIANT
        }

        #endregion



    }
}
