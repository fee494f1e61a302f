using BillingDAO.Libraries;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Budget-template helpers that move the data of one global budget grid row into the row record
    /// held in the model structure.
    /// </summary>
    public class ModelesBudgets04
    {
        #region FONCTIONS

        //\ Copy a line from grid to one line object
        private void TransfertOneLineOnStruOneLineModelePriberelGlobDataGrid(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg)
        {
            //\ Récupération des informations de la ligne du tableau au format STRUONELNMODBDTGLOB
            //\ Chaine formatée en HH:mm, il faut en minute
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew01 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[1].Value));
            // Each new month uses the same two-step conversion. The cell object is first
            // normalised to HH:MM text, and that text is then turned into a number of minutes. For
            // example, a cell showing 02:30 is stored as 150. Month N is always read from cell N,
            // so months 01 to 48 take cells 1 to 48.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew02 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[2].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew03 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[3].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew04 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[4].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew05 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[5].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew06 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[6].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew07 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[7].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew08 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[8].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew09 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[9].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew10 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[10].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew11 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[11].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew12 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[12].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew13 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[13].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew14 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[14].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew15 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[15].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew16 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[16].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew17 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[17].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew18 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[18].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew19 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[19].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew20 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[20].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew21 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[21].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew22 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[22].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew23 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[23].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew24 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[24].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew25 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[25].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew26 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[26].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew27 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[27].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew28 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[28].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew29 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[29].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew30 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[30].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew31 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[31].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew32 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[32].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew33 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[33].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew34 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[34].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew35 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[35].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew36 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[36].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew37 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[37].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew38 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[38].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew39 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[39].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew40 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[40].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew41 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[41].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew42 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[42].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew43 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[43].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew44 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[44].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew45 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[45].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew46 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[46].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew47 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[47].Value));
            // This is the last new month. Cell 48 closes the block of monthly columns that starts
            // at cell 1.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew48 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[48].Value));

            // The previous values sit 51 columns after their new counterparts. Month N's old value
            // is read from cell N + 51, so old month 01 is cell 52 and old month 48 is cell 99.
            // Inserting or moving a grid column shifts every one of these indexes, and the
            // matching new column at N as well.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld01 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[52].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld02 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[53].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld03 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[54].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld04 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[55].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld05 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[56].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld06 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[57].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld07 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[58].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld08 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[59].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld09 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[60].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld10 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[61].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld11 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[62].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld12 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[63].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld13 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[64].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld14 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[65].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld15 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[66].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld16 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[67].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld17 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[68].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld18 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[69].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld19 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[70].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld20 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[71].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld21 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[72].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld22 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[73].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld23 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[74].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld24 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[75].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld25 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[76].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld26 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[77].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld27 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[78].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld28 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[79].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld29 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[80].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld30 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[81].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld31 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[82].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld32 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[83].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld33 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[84].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld34 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[85].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld35 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[86].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld36 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[87].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld37 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[88].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld38 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[89].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld39 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[90].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld40 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[91].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld41 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[92].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld42 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[93].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld43 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[94].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld44 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[95].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld45 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[96].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld46 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[97].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld47 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[98].Value));
            // This is the last old month, read from cell 99 as 48 + 51. The identifier columns
            // start right after it at cell 100.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisOld48 = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[99].Value));

            // The staff member's name comes from cell 0, to the left of the 48 monthly columns.
            // The staff code that identifies that person is read separately from cell 100.
            strModeleBudgetArg.strOneLineModPriberelGlob.szNomCollaboNew = Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[0].Value);
            // The displayed periodicity label is kept apart from the periodicity codes read from
            // cells 111 and 112.
            strModeleBudgetArg.strOneLineModPriberelGlob.szLibellePeriodiciteNew = Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[49].Value);
            // The total is read from the grid as typed and is not computed from the 48 months
            // above. If the cells do not agree, the stored total can differ from their sum.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulNew = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[50].Value));
            // Cells 49 to 51 lie between the 48 new months and the 48 old months. This integer
            // column goes through decimal-separator formatting before the integer conversion, so
            // text typed with either decimal separator is handled the same way. The time columns
            // instead go through HH:MM parsing.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeNew = Library.vlRenvoieVariantIntegerWithString(Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[51].Value));

            // Cells from 100 upward hold the identifiers and previous values for the row. Only the
            // indexes used here are read. The layout must match the columns set up for
            // grdDataGridBudgetGlobal, because a wrong index either reads the wrong field without
            // any error or throws when that column does not exist.
            strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboNew = Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[100].Value);
            // The record numbers are stored as integers, but their cells are passed through the
            // same number formatting as the quantities. This lets a cell holding a formatted or
            // decimal number still convert.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregCmb = Library.vlRenvoieVariantIntegerWithString(Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[101].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe = Library.vlRenvoieVariantIntegerWithString(Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[103].Value));

            // The old staff code sits in cell 104, four columns after the new code in cell 100.
            // Comparing the two shows whether the staff member on the row was changed.
            strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboOld = Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[104].Value);
            // This is the old total in minutes, parsed as HH:MM just like the new total in cell
            // 50.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulOld = Library.vlRenvMinutesWithStringFormateeHHMM(Library.szRenvoieHeureHHMMWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[105].Value));
            // This is the old quantity, converted from cell 106 in the same way as the new one in
            // cell 51.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeOld = Library.vlRenvoieVariantIntegerWithString(Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[106].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregMbuOld = Library.vlRenvoieVariantIntegerWithString(Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[109].Value));
            // The new record number comes from cell 107, while the old one above comes from cell
            // 109. In the columns from 107 to 112, each new value sits before its old counterpart,
            // but the assignments here list old before new. Keep the cell index with its field,
            // not with the position of the line.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregMbuNew = Library.vlRenvoieVariantIntegerWithString(Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[107].Value));
            strModeleBudgetArg.strOneLineModPriberelGlob.szRefGuidMbuOld = Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[110].Value);
            // The new reference is cell 108 and the old one above is cell 110. Each old/new pair
            // here is two cells apart, just like the record numbers in cells 107 and 109.
            strModeleBudgetArg.strOneLineModPriberelGlob.szRefGuidMbuNew = Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[108].Value);
            strModeleBudgetArg.strOneLineModPriberelGlob.szCodePeriodiciteOld = Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[112].Value);
            // The new periodicity code is cell 111 and the old one above is cell 112. Unlike the
            // pairs before it, these two cells are next to each other. Cell 49 holds only the
            // periodicity label, so the code has to be read from here.
            strModeleBudgetArg.strOneLineModPriberelGlob.szCodePeriodiciteNew = Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[111].Value);
        }

        #endregion
    }
}
