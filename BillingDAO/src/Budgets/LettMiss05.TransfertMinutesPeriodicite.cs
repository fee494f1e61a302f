/*
 * Writes one row of the global grid held in StruMissionBudget from the record
 * strOneLineLettMissPriberelGlob of the same structure, using two methods of this LettMiss05 part.
 * The time method passes the forty-eight NewNN minute fields and the cumulative field through
 * lNullZero and then szCalcTotMinuteInStringHeureMin, and puts the resulting strings in cells 1 to
 * 48 and 50. The periodicity method copies four fields, unformatted, into cells 49, 108, 109 and
 * 112. The two methods write different cells and never read the grid, so their relative order does
 * not matter, and neither writes cell 0.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Factures;
using BillingDAO.Libraries;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    public partial class LettMiss05
    {

        #region 'Grille Globale de la transaction
        #region 'Transfert d'une OneLineLettMissPriberelGlob vers une zone de la Grille Globale Nouveau Temps
        /// <summary>
        /// Transfert d'une OneLineLettMissPriberelGlob vers une zone de la Grille Globale Nouveau Temps
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer")]
        [SuppressMessage("ReSharper", "RedundantAssignment")]
        [SuppressMessage("ReSharper", "UseObjectOrCollectionInitializer")]
        private void
            TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGridMinutesNew(ref StruMissionBudget strMissionBudgetArg,
                                                                           ref StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                                                                           int lRowIndexArg)
        {
            // Every cell follows the same two-step chain: the record field is first handed to
            // lNullZero, and szCalcTotMinuteInStringHeureMin formats that result, not the raw
            // field, with the fixed arguments true and null. The returned string becomes the cell
            // Value. Rows[lRowIndexArg] throws ArgumentOutOfRangeException when the index is
            // negative or not below the row count, and nothing in this method checks the index
            // first.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[1].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew01), true, null);
            // The cell index and the field suffix move together: cell 2 takes vlNbreMinMoisNew02,
            // and in general cell k takes the field whose two-digit suffix is k, for k from 1 to
            // 48. Adding or moving a month column means keeping this pairing in step with the
            // grid's column layout.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[2].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew02), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[3].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew03), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[4].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew04), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[5].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew05), true, null);
            // The statements run one after another with no try block. If a column index is beyond
            // the grid's column count, the Cells indexer throws, and the cells already set earlier
            // in this method keep their new values, leaving the row partly updated.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[6].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew06), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[7].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew07), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[8].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew08), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[9].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew09), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[10].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew10), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[11].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew11), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[12].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew12), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[13].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew13), true, null);
            // A worked example of the mapping at the middle of the sequence: cell 14 receives the
            // formatted result of lNullZero(vlNbreMinMoisNew14), and cell 15 receives the one for
            // vlNbreMinMoisNew15. No offset is applied anywhere between the cell number and the
            // field suffix.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[14].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew14), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[15].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew15), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[16].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew16), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[17].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew17), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[18].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew18), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[19].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew19), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[20].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew20), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[21].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew21), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[22].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew22), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[23].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew23), true, null);
            // Cells are overwritten unconditionally. The method does not read what a cell already
            // holds, so any value previously placed in these columns of this row is replaced by
            // the record's value.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[24].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew24), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[25].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew25), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[26].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew26), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[27].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew27), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[28].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew28), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[29].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew29), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[30].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew30), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[31].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew31), true, null);
            // The grid needs at least 51 columns for this method, because the highest index
            // written is 50. With 40 columns, for example, the writes to cells 1 to 39 succeed and
            // the write to cell 40 throws.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[32].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew32), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[33].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew33), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[34].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew34), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[35].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew35), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[36].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew36), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[37].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew37), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[38].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew38), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[39].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew39), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[40].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew40), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[41].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew41), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[42].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew42), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[43].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew43), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[44].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew44), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[45].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew45), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[46].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew46), true, null);
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[47].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew47), true, null);
            // Cell 48 is the last month slot. The sequence then jumps to cell 50 and leaves cell
            // 49 to TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGridPeriodiciteNew, which
            // puts the periodicity label there.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[48].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinMoisNew48), true, null);
            // The cumulative cell is filled from vlNbreMinutesCumulNew as it is stored in the
            // record, through the same lNullZero and formatting chain. It is not derived here from
            // the 48 month values, so a caller that changes month fields must bring this field up
            // to date before calling; otherwise the row shows a total that differs from its
            // months.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[50].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                    ClassesDAO.CopyLibrary.lNullZero(
                        strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNbreMinutesCumulNew), true, null);
        }
        #endregion

        #region 'Transfert d'une OneLineLettMissPriberelGlob vers une zone de la Grille Globale Nouveau Périodicité
        /// <summary>
        /// Transfert d'une OneLineLettMissPriberelGlob vers une zone de la Grille Globale Nouveau Périodicité 
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGridPeriodiciteNew(
            ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg,
            int lRowIndexArg)
        {
            // Unlike the time method, this method assigns values as they are, with no lNullZero
            // call and no formatting, so each cell holds the record field's own value. Cell 49
            // sits between the 48 month cells and the cumulative cell 50 written by the other
            // method. An invalid row index throws here, before any cell of this method is set.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[49].Value =
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.szLibellePeriodiciteNew;
            // The remaining three targets lie far to the right at 108, 109 and 112, so this method
            // needs a grid of at least 113 columns. Cells 110 and 111 are skipped and keep
            // whatever they held.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[108].Value =
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.vlNoEnregMbuNew;
            // Cell 109 takes szRefGuidMbuNew next to the vlNoEnregMbuNew value placed in cell 108,
            // so the record's two Mbu fields land in adjacent columns of the same row.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[109].Value =
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.szRefGuidMbuNew;
            // Cell 112 receives the periodicity code, while cell 49 holds its label, so after this
            // call the row carries both szCodePeriodiciteNew and szLibellePeriodiciteNew taken
            // from the same record.
            strMissionBudgetArg.grdDataGridPriberelGlob.Rows[lRowIndexArg].Cells[112].Value =
                strMissionBudgetArg.strOneLineLettMissPriberelGlob.szCodePeriodiciteNew;
        }
        #endregion
        #endregion
    }
}
