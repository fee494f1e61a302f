/*
 * Copies one grid row into the strOneLineRecondPriberelGlob member of a StruRecondPriberel,
 * converting each cell through a ClassesDAO.Library helper chosen by the kind of field it fills.
 * The row is picked by lRowIndexArg and read by fixed column index: cells 8 to 55 fill 48 new
 * monthly fields, cells 59 to 106 fill 48 previous monthly fields, and cells 0 to 7, 56 to 58 and
 * 107 to 125 fill text, boolean, date and number fields. Each cell from 0 to 125 is read exactly
 * once, so the method makes 126 assignments and never reads any later cell. Only the target
 * structure is written. It is passed by ref, so each assignment reaches the caller's variable as
 * soon as it runs.
 */
using System;

using ADODB;
using System.Windows.Forms;
using System.Xml.XPath;

namespace BillingDAO
{
    namespace Budgets
    {
        
        public partial class RecondBudgets03
        {
            /// <summary>
            /// Procédure RecondBudgets03.TransfertOneLineOnStruOneLineRecondPriberelGlobDataGrid
            /// </summary>
            /// <param name="strGridGenerFormArg">Type de la source: StruGridGenerForm</param>
            /// <param name="strRecondPriberelArg">Type de la cible: StruRecondPriberel</param>
            
            private void TransfertOneLineOnStruOneLineRecondPriberelGlobDataGrid(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, ref BillingDAO.ConstantsTypes.StruRecondPriberel strRecondPriberelArg, int lRowIndexArg)
            {
                // Each monthly value passes through two helpers in turn.
                // szRenvoieHeureHHMMWithObject receives the raw Cells[8].Value object, and its
                // result is handed to vlRenvMinutesWithStringFormateeHHMM, whose return value is
                // stored. No monthly cell skips this pair, so no raw grid object reaches a monthly
                // field. Cell 8 comes straight after the new end date in cell 7.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew01 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value));
                // Every statement indexes Rows[lRowIndexArg] afresh instead of keeping the row in
                // a local. Nothing in this method changes lRowIndexArg, so all 126 reads come from
                // the one row the caller selected.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew02 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew03 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value));
                // If lRowIndexArg lies outside the grid's rows, or the row has too few cells for
                // the index used, the indexer throws before the helpers run for that statement.
                // Because the target is passed by ref, fields assigned on earlier lines keep their
                // new values in the caller's structure, while later fields keep whatever they held
                // before the call.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew04 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew05 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value));
                // Each line reads one cell and writes one field, and no line uses another line's
                // result. Moving a month to a different column therefore means changing only the
                // index inside Cells[...] on that month's line.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew06 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value));
                // The two-digit suffix of each field is the month's position in the 48-month
                // block. Worked example for the rule used here: month 07 gives 7 + 7 = 14, the
                // index on this line.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew07 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value));
                // Cells[n].Value is typed object, so whatever the grid holds in that cell reaches
                // the first helper unconverted, and the method itself makes no type test.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew08 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew09 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value));
                // New month N is read from cell N + 7. Month 01 is in cell 8 and month 10 is in
                // cell 17, so the offset stays at 7 across the whole new block.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew10 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value));

                // Months 11 to 20 continue the same offset of 7. Month 11 is in cell 18 and month
                // 20 is in cell 27.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew11 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value));
                // Month 12 checks out against the rule: 12 + 7 = 19, the index read here. If a
                // suffix and an index ever disagreed on a line, that column's value would land in
                // a neighbouring month's field with no error raised.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew12 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value));
                // Month 13 reads cell 20, since 13 + 7 = 20.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew13 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew14 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew15 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew16 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew17 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value));
                // None of the monthly reads tests the cell for null, an empty string or an
                // unexpected type beforehand. What an empty or odd cell turns into is decided
                // entirely inside the two helpers.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew18 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew19 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value));
                // Month 20 in cell 27 ends the second group of ten, as 20 + 7 = 27.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew20 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value));

                // Months 21 to 30 sit in cells 28 to 37.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew21 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[28].Value));
                // Month 22 reads cell 29 (22 + 7). The grouping in tens is only visual: the
                // statements form one unbroken run of indices from cell 8 to cell 55.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew22 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[29].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew23 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[30].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew24 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[31].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew25 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[32].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew26 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[33].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew27 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[34].Value));
                // Month 28 reads cell 35 (28 + 7). Since each cell is converted separately, an odd
                // value affects only its own month's field. The exception is a helper that throws,
                // which stops the method at that line.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew28 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[35].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew29 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[36].Value));
                // Month 30 in cell 37 ends the third group, as 30 + 7 = 37.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew30 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[37].Value));

                // Months 31 to 40 sit in cells 38 to 47.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew31 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[38].Value));
                // Month 32 reads cell 39 (32 + 7). The fourth group uses the same two-helper
                // conversion, with no change of unit between groups.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew32 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[39].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew33 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[40].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew34 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[41].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew35 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[42].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew36 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[43].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew37 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[44].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew38 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[45].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew39 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[46].Value));
                // Month 40 in cell 47 (40 + 7) ends the fourth group. The last group is shorter
                // and holds only months 41 to 48.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew40 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[47].Value));

                // Months 41 to 48 sit in cells 48 to 55, which closes the new block at 48 months.
                // Cells 56 to 58 between the two blocks hold the new periodicity label, total and
                // day number. Those are read further down, not here.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew41 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[48].Value));
                // Month 42 reads cell 49 (42 + 7), one column past month 41 in cell 48.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew42 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[49].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew43 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[50].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew44 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[51].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew45 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[52].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew46 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[53].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew47 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[54].Value));
                // Month 48 in cell 55 is the last new monthly value, as 48 + 7 = 55. Every later
                // index is hard-coded, so a grid column inserted before cell 125 would shift the
                // meaning of each index after it, and those lines would then read different cells.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisNew48 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[55].Value));

                // The previous-period block starts at cell 59, so old month N is read from cell N
                // + 58. Month 01 is in cell 59 and month 48 is in cell 106. Both blocks hold 48
                // months with the same conversion, which keeps month N of the new and old budgets
                // comparable field for field.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld01 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[59].Value));
                // The same two-helper pair converts these previous months, the 48 new months and
                // the two cumulative totals in cells 57 and 119, making 98 statements in all. A
                // change to how one of them converts a cell needs the same change in the others to
                // keep new and old values in one unit.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld02 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[60].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld03 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[61].Value));
                // Old month 04 reads cell 62 (4 + 58). Each old month sits 51 columns after the
                // same new month, because 58 − 7 = 51. New month 04 is in cell 11, and 11 + 51 =
                // 62.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld04 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[62].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld05 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[63].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld06 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[64].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld07 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[65].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld08 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[66].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld09 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[67].Value));
                // Old month 10 reads cell 68, which is 10 + 58.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld10 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[68].Value));

                // Old months 11 to 20 sit in cells 69 to 78.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld11 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[69].Value));
                // Old month 12 reads cell 70 (12 + 58). It pairs with new month 12 in cell 19, and
                // 19 + 51 = 70.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld12 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[70].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld13 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[71].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld14 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[72].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld15 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[73].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld16 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[74].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld17 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[75].Value));
                // Old month 18 reads cell 76, since 18 + 58 = 76.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld18 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[76].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld19 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[77].Value));
                // Old month 20 in cell 78 (20 + 58) ends the second old group.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld20 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[78].Value));

                // Old months 21 to 30 sit in cells 79 to 88.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld21 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[79].Value));
                // Old month 22 reads cell 80 (22 + 58), matching new month 22 in cell 29: 29 + 51
                // = 80.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld22 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[80].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld23 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[81].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld24 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[82].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld25 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[83].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld26 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[84].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld27 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[85].Value));
                // Old month 28 reads cell 86, since 28 + 58 = 86.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld28 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[86].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld29 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[87].Value));
                // Old month 30 in cell 88 (30 + 58) ends the third old group.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld30 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[88].Value));

                // Old months 31 to 40 sit in cells 89 to 98.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld31 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[89].Value));
                // Old month 32 reads cell 90, since 32 + 58 = 90.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld32 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[90].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld33 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[91].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld34 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[92].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld35 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[93].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld36 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[94].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld37 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[95].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld38 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[96].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld39 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[97].Value));
                // Old month 40 reads cell 98 (40 + 58), matching new month 40 in cell 47: 47 + 51
                // = 98.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld40 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[98].Value));

                // Old months 41 to 48 sit in cells 99 to 106. Cell 107 directly after this block
                // is the file code, read below.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld41 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[99].Value));
                // Old month 42 reads cell 100, since 42 + 58 = 100.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld42 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[100].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld43 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[101].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld44 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[102].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld45 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[103].Value));
                // Old month 46 reads cell 104, since 46 + 58 = 104.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld46 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[104].Value));
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld47 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[105].Value));
                // Old month 48 in cell 106 ends the 96 monthly reads (48 + 58 = 106). The
                // remaining statements fill single fields. An exception from here on therefore
                // leaves every monthly field already set, while some header or identifier fields
                // stay as they were.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinMoisOld48 = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[106].Value));

                //'********************************************************************************
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szTypeOrigData = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value, true);
                // The renewal tick box for the new budget is in cell 1. It is read through the
                // boolean helper rather than cast directly, so the raw cell value may be of any
                // type the grid holds.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.bChkReconduireNew = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value);
                // Cells 0 and 2 to 5 all go through vszRenvoieVariantChaineWithObject with the
                // same second argument true, so these text fields are converted the same way. Cell
                // 1 between them is the only boolean read on the new side.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szLibelleDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, true);
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szLibelleMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value, true);
                // szCodeMillesime in cell 4 is kept as text through the string helper. The record
                // numbers in cells 109, 113 and 114, by contrast, take the integer path.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeMillesime = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value, true);
                // szNomCollabo in cell 5 is a separate column from szCodeCollaboNew in cell 112
                // and szCodeCollaboOld in cell 117. The three are read independently, and nothing
                // here compares them.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szNomCollabo = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value, true);
                // The new start and end dates are in cells 6 and 7. They pass through the date
                // helper because the cell holds an object that may be text rather than a date
                // value.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateDebutNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value);
                // The start and end dates are converted separately, and neither conversion uses
                // the other's result. Cell 7 is the last column before the new monthly block
                // begins at cell 8.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateFinNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value);
                //'**
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szLibellePeriodicite = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[56].Value, true);
                // The new cumulative total in cell 57 uses the same HH:MM-to-minutes conversion as
                // the monthly cells. That keeps it in the same unit as the 48 monthly values it
                // sits beside.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinutesCumulNew = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[57].Value));
                //'**
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlQuantiemeNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[58].Value), true);

                // Cell 107 is the file code. It comes right after the old monthly block and before
                // the product code in cell 108.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[107].Value, true);

                // The new budget record number, reference, periodicity code and staff code are in
                // cells 109 to 112.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMbuNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[109].Value), true);
                // szRefGuidMbuNew is stored through the string helper rather than parsed, so it
                // keeps whatever text form that helper returns for the cell.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szRefGuidMbuNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[110].Value, true);
                // szCodePeriodiciteNew in cell 111 is read apart from the label
                // szLibellePeriodicite in cell 56. Both are filled from their own columns, and
                // this method does not derive one from the other.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodePeriodiciteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[111].Value, true);
                // szCodeCollaboNew in cell 112 is the last of the four adjacent new-side cells 109
                // to 112.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeCollaboNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[112].Value, true);
                // The new product code comes from cell 108, earlier than the cells read just above
                // it. Because each statement reads its own fixed cell and writes a distinct field,
                // this out-of-order position changes nothing in the result.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeProduitNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[108].Value, true);

                // The new and previous mission record numbers are in cells 113 and 114.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMisNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[113].Value), true);




                // vlNoEnregMisOld uses the same two-step number path as vlNoEnregMisNew.
                // vszFormateNombreWithSeparateurDecimalWithObject receives the cell object, and
                // vlRenvoieVariantIntegerWithString gets its result with the flag true. Seven
                // fields use this path: cells 58, 109, 113, 114, 115, 121 and 124.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMisOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[114].Value), true);


                // Cell 115 holds a further record number, converted like the other identifiers.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregTub = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[115].Value), true);
                //'********************************************************************************
                strRecondPriberelArg.strOneLineRecondPriberelGlob.bChkReconduireOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[116].Value);
                // The previous-side fields run from cell 117 to 125 and mirror the new ones: staff
                // code, product code, cumulative minutes, periodicity code, day number, start and
                // end dates, record number and reference. The tick box read just above is in cell
                // 116.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeCollaboOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[117].Value, true);
                // szCodeProduitOld in cell 118 is the counterpart of szCodeProduitNew in cell 108,
                // ten columns earlier.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodeProduitOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[118].Value, true);
                // The previous cumulative total is converted to minutes like the new one. The two
                // totals can then be compared directly.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNbreMinutesCumulOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[119].Value));
                // szCodePeriodiciteOld in cell 120 pairs with szCodePeriodiciteNew in cell 111.
                // Only one periodicity label is read, szLibellePeriodicite from cell 56, so the
                // previous side has a code but no label.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szCodePeriodiciteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[120].Value, true);
                // vlQuantiemeOld in cell 121 goes through the same number path as vlQuantiemeNew
                // in cell 58, so the two values are produced the same way.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlQuantiemeOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[121].Value), true);
                // The previous start and end dates in cells 122 and 123 go through the same date
                // helper as the new dates in cells 6 and 7.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateDebutOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[122].Value);
                // vDateFinOld comes from cell 123, one column after vDateDebutOld in cell 122,
                // mirroring the new pair in cells 6 and 7. The two boolean fields, from cells 1
                // and 116, are the only values read through bReadOnDataGridViewCell.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vDateFinOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[123].Value);

                // Cells 124 and 125 are the last columns read. Each row therefore needs at least
                // 126 cells for this method to finish.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.vlNoEnregMbuOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[124].Value), true);
                // szRefGuidMbuOld from cell 125 is the last assignment. When the method reaches
                // here without an exception, none of the 126 fields it writes still holds a value
                // from before the call.
                strRecondPriberelArg.strOneLineRecondPriberelGlob.szRefGuidMbuOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[125].Value, true);
                //'********************************************************************************

            }
        }
    }
}
