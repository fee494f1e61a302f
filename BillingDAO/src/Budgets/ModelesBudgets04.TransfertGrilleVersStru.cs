/*
 * Copies one row of the grid grdDataGridBudgetGlobal held in a StruModeleBudget into that
 * structure's one-line buffer strOneLineModPriberelGlob, converting each cell to minutes, an
 * integer or a string. The columns form fixed blocks: cells 1 to 48 fill the New slots 01 to 48,
 * and cells 52 to 99 fill the Old slots 01 to 48. Cells 0, 49 to 51 and 100 to 112 carry the
 * names, totals, quantities, record numbers, GUID references and periodicity codes for the new and
 * old sides. Nothing is returned; results reach the caller only through the ref argument, and
 * every column position is hard-coded.
 */
using BillingDAO.Libraries;

namespace BillingDAO.Budgets
{
    public partial class ModelesBudgets04
    {
        #region FONCTIONS

        //\ Copy a line from grid to one line object
        private void TransfertOneLineOnStruOneLineModelePriberelGlobDataGrid(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg)
        {
            //\ Récupération des informations de la ligne du tableau au format STRUONELNMODBDTGLOB
            //\ Chaine formatée en HH:mm, il faut en minute
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew01 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[1].Value));
            // Slot 02 onward repeats the pattern of slot 01 above. szRenvoieHeureHHMMWithObject
            // first renders the cell value as an HH:mm string, and only then does
            // vlRenvMinutesWithStringFormateeHHMM convert it. The minutes therefore depend on what
            // that rendering helper makes of whatever object the cell holds, not on the raw cell
            // type. In this block the New slot number equals the cell index, so slot 02 reads cell
            // 2.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew02 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[2].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew03 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[3].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew04 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[4].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew05 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[5].Value));
            // If the two helpers behave as their names and the comment above say, a cell showing
            // 02:15 is stored as 135 minutes and 00:00 as 0. How empty cells or other rounding are
            // handled is decided inside those helpers, not in this method.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew06 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[6].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew07 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[7].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew08 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[8].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew09 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[9].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew10 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[10].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew11 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[11].Value));
            // Each line reads Rows[lRowIndexArg] again rather than through a local row variable,
            // so the row index must be valid for the grid. An index outside its rows fails at the
            // very first access, before any field of the buffer is written.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew12 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[12].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew13 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[13].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew14 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[14].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew15 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[15].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew16 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[16].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew17 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[17].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew18 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[18].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew19 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[19].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew20 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[20].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew21 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[21].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew22 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[22].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew23 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[23].Value));
            // Slots are filled strictly in ascending order from 01. If a cell access or conversion
            // throws partway through, the slots already assigned keep their new values and later
            // ones keep whatever the buffer held before, because this method does not reset the
            // buffer first.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew24 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[24].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew25 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[25].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew26 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[26].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew27 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[27].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew28 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[28].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew29 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[29].Value));
            // Each of the 48 lines repeats the whole conversion chain with only the cell index and
            // the field suffix changed. When editing a line, check that suffix and index still
            // agree; a mismatch compiles without complaint and puts a value into the wrong slot.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew30 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[30].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew31 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[31].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew32 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[32].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew33 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[33].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew34 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[34].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew35 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[35].Value));
            // Because New slot n is read from cell n, adding or removing a grid column before cell
            // 48 shifts this block. It also shifts every later fixed index in the method,
            // including the Old block and the trailing identifier cells.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew36 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[36].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew37 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[37].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew38 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[38].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew39 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[39].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew40 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[40].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew41 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[41].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew42 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[42].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew43 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[43].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew44 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[44].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew45 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[45].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew46 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[46].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew47 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[47].Value));
            // Slot 48 closes the New block and reads cell 48. Cells 49, 50 and 51, which sit
            // between the two blocks, are read further down for the periodicity label, the
            // cumulative minutes and the quantity, so the two 48-slot blocks are not contiguous in
            // the grid.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew48 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[48].Value));

            // The Old block uses a fixed offset of 51 between cell and slot: Old slot n comes from
            // cell n + 51. So Old01 reads cell 52 and, as a check on the last line, Old48 reads 48
            // + 51 = 99. The conversion is the same HH:mm-then-minutes pair used for the New
            // block, so both blocks end up in the same unit.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld01 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[52].Value));
            // Old02 reads cell 53, that is 2 + 51. Applying this offset is the quickest way to
            // verify any line of the block after an edit.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld02 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[53].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld03 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[54].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld04 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[55].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld05 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[56].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld06 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[57].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld07 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[58].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld08 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[59].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld09 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[60].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld10 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[61].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld11 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[62].Value));
            // Old12 reads cell 63, while New12 reads cell 12. Slots in the two blocks are paired
            // by their suffix, not by their position in the grid.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld12 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[63].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld13 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[64].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld14 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[65].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld15 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[66].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld16 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[67].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld17 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[68].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld18 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[69].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld19 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[70].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld20 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[71].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld21 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[72].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld22 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[73].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld23 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[74].Value));
            // Old24 comes from cell 75 (24 + 51), halfway through the Old block. The 24 Old slots
            // above it have already been written by the time this cell is read.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld24 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[75].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld25 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[76].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld26 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[77].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld27 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[78].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld28 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[79].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld29 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[80].Value));
            // Old30 reads cell 81 (30 + 51). The partial-write behaviour applies here too: a throw
            // on this line leaves the whole New block and Old01 to Old29 already updated.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld30 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[81].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld31 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[82].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld32 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[83].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld33 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[84].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld34 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[85].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld35 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[86].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld36 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[87].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld37 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[88].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld38 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[89].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld39 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[90].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld40 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[91].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld41 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[92].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld42 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[93].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld43 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[94].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld44 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[95].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld45 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[96].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld46 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[97].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld47 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[98].Value));
            // Old48 reads cell 99 and ends the Old block. The cells read below, from 100 upward,
            // hold identifiers, record numbers and codes. Only the old cumulative total in cell
            // 105 goes through the HH:mm conversion.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld48 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[99].Value));

            // The new collaborator name comes from cell 0, the first grid column, and is kept as
            // text through vszRenvoieVariantChaineWithObject. It is read only after both minute
            // blocks, so a failure in either block leaves this field untouched.
            strModeleBudgetArg.strOneLineModPriberelGlob.szNomCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[0].Value);
            // Cell 49, just after the New block, supplies the periodicity label as text. The
            // periodicity codes are read separately from cell 111 (new) and cell 112 (old), so
            // label and code come from different columns and are not checked against each other
            // here.
            strModeleBudgetArg.strOneLineModPriberelGlob.szLibellePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[49].Value);
            // The new cumulative total in cell 50 goes through the same HH:mm-to-minutes chain as
            // the slots. The method copies the total shown in the grid rather than summing the 48
            // New slots, so the stored value equals their sum only if the grid already kept them
            // in step.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulNew = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[50].Value));
            // The new quantity in cell 51 is an integer, not a duration.
            // vszFormateNombreWithSeparateurDecimalWithObject first formats the cell value, then
            // vlRenvoieVariantIntegerWithString parses the resulting string. How a fractional or
            // empty cell becomes an integer is decided by those two helpers.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[51].Value));

            // The new collaborator code sits in cell 100, far from the name in cell 0. Both are
            // copied as independent strings, so nothing here ensures that code and name describe
            // the same collaborator.
            strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[100].Value);
            // Cell 101 supplies vlNoEnregCmb through the same format-then-integer chain as the
            // quantities. Cell 102 is not read by this method, so its contents have no effect on
            // the buffer.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregCmb = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[101].Value));
            // vlNoEnregTbe is taken from cell 103, the cell after 102, and is again parsed as an
            // integer through the formatting helper.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[103].Value));

            // Columns from 104 upward hold the old-side values. The old collaborator code in cell
            // 104 is copied as text, like its new counterpart in cell 100.
            strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[104].Value);
            // Apart from the two slot blocks, only the old cumulative total here (cell 105) and
            // the new total (cell 50) go through the HH:mm-to-minutes conversion.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[105].Value));
            // The old quantity in cell 106 uses the integer chain, mirroring the new quantity in
            // cell 51.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[106].Value));
            // The record numbers are assigned old first, but the old number comes from cell 109
            // and the new one on the next line from cell 107. The assignment order therefore does
            // not follow column order, and swapping these two indices would exchange the new and
            // old record identities.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregMbuOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[109].Value));
            // In cells 107 to 112 the new values sit at 107, 108 and 111 and the old values at
            // 109, 110 and 112. Each pair of lines below reads the higher-numbered old cell before
            // the lower-numbered new one.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregMbuNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[107].Value));
            // The old GUID reference is read as plain text from cell 110. No parsing or format
            // check happens here, so an empty or malformed cell is stored as whatever string
            // vszRenvoieVariantChaineWithObject returns.
            strModeleBudgetArg.strOneLineModPriberelGlob.szRefGuidMbuOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[110].Value);
            // The new GUID reference is in cell 108, right after the new record number in 107.
            // Each side's record number and GUID therefore occupy adjacent cells: 107 and 108 for
            // the new side, 109 and 110 for the old side.
            strModeleBudgetArg.strOneLineModPriberelGlob.szRefGuidMbuNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[108].Value);
            // Cell 112 is the highest index the method reads, so the grid needs at least 113
            // columns (indices 0 to 112). A narrower grid fails at the first index it lacks,
            // leaving every field assigned before that point already written.
            strModeleBudgetArg.strOneLineModPriberelGlob.szCodePeriodiciteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[112].Value);
            // The new periodicity code from cell 111 is the final assignment. Once it completes,
            // every field this method writes reflects the same grid row, which is the state
            // callers see after a normal return.
            strModeleBudgetArg.strOneLineModPriberelGlob.szCodePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[111].Value);
        }

        #endregion
    }
}
