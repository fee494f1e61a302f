/*
 * Copies one distribution line, held in strOneLineRepartPriberelGlob inside the record structure,
 * into one row of the grid in the grid structure, and can roll that line's New fields back to
 * their Old values. The grid transfer first calls
 * TransfertStruOneLineRepartPriberelGlobOnOneLineDataGridPourcentNew. It then writes the 48 Old
 * monthly percentages, the New totals, codes and record numbers, then the Old block, and finally
 * calls TransfertStruOneLineRepartPriberelGlobOnOneLineDataGridPeriodiciteNew on the same row.
 * RemettreOldValuesOnStruOneLineRepartPriberelGlob works only on the line structure and never
 * touches the grid. It overwrites each New field it lists with its Old twin, so that grid cells 54
 * to 101 and 110 to 119 then describe both sides of the line.
 */
using BillingDAO.ConstantsTypes;
using System;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Veuillez consulter l'énorme bloc de commentaire en tête de la classe RepartBudgets01 !
    /// </summary>
    public partial class RepartBudgets03
    {
        /// <summary>
        /// Transfert des données dans une ligne de la Grille principal de ODS !
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        /// <param name="strRecondPriberelArg"></param>
        /// <param name="lRowIndexArg"></param>
        private void TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, Int32 lRowIndexArg)
        {

            // The percentage helper runs first with the same three arguments, before any cell
            // below is assigned. If it writes a cell that one of the following assignments also
            // sets, the value written here is the one the cell keeps.
            TransfertStruOneLineRepartPriberelGlobOnOneLineDataGridPourcentNew(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);

            // Cells 54 to 101 take the 48 Old monthly percentages in order, each cell index being
            // 53 plus the month suffix: Old01 goes to 54, Old07 to 60, Old48 to 101. Each value
            // goes through vszFixWithDouble with 4 and true, then through szNullVide, and the
            // result is stored. The row at lRowIndexArg must already exist and hold at least 120
            // cells, since 119 is the highest index written here.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[54].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld01, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[55].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld02, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[56].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld03, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[57].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld04, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[58].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld05, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[59].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld06, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[60].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld07, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[61].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld08, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[62].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld09, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[63].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld10, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[64].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld11, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[65].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld12, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[66].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld13, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[67].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld14, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[68].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld15, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[69].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld16, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[70].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld17, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[71].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld18, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[72].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld19, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[73].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld20, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[74].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld21, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[75].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld22, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[76].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld23, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[77].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld24, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[78].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld25, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[79].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld26, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[80].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld27, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[81].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld28, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[82].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld29, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[83].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld30, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[84].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld31, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[85].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld32, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[86].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld33, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[87].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld34, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[88].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld35, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[89].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld36, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[90].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld37, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[91].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld38, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[92].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld39, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[93].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld40, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[94].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld41, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[95].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld42, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[96].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld43, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[97].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld44, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[98].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld45, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[99].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld46, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[100].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld47, 4, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[101].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentMoisOld48, 4, true));
            // Cell 0 receives szNomCollaboNew exactly as stored, with no formatting call, unlike
            // the numeric percentage cells around it.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.szNomCollaboNew;
            // New totals go to cells 49 and 51 with 2 as the second argument of vszFixWithDouble,
            // where the monthly cells pass 4. The Old totals in cells 112 and 113 use the same 2,
            // so each New and Old pair is formatted alike. No assignment in this method sets cell
            // 50, cells 1 to 48 or cells 103 to 105.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[49].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisNew, 2, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[51].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentHeuresTotNew, 2, true));
            // The New cumulative minutes pass through lNullZero and then
            // szCalcTotMinuteInStringHeureMin with true. Cell 114 repeats this exact chain for the
            // Old count, so a change to one line should be mirrored in the other to keep the pair
            // comparable.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[52].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulNew), true);
            // Cell 53 stores vlQuantiemeNew without any conversion, just as cell 115 does for
            // vlQuantiemeOld.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[53].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.vlQuantiemeNew;
            // Cell 102 holds szCodeDossierOrModele, a field with no New or Old twin, which
            // RemettreOldValuesOnStruOneLineRepartPriberelGlob leaves as it is.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[102].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeDossierOrModele;
            // Cell 106 is the New side of the Collabo code pair whose Old side lands in cell 110.
            // These are the two fields that the rollback method aligns by copying szCodeCollaboOld
            // over szCodeCollaboNew.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[106].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeCollaboNew;
            // Cells 107 to 109 store vlNoEnregMis, vlNoEnregBua and vlNoEnregTbe as raw values.
            // None of these three record numbers has an Old twin, and the rollback method does not
            // reset them.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[107].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMis;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[108].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregBua;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[109].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe;

            // Données Old.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[110].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeCollaboOld;
            // Cell 111 keeps szCodePeriodiciteOld as a raw value. None of the direct assignments
            // in this method writes szCodePeriodiciteNew into any cell.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[111].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodePeriodiciteOld;
            // The Old totals mirror cells 49 and 51, using the same szNullVide and
            // vszFixWithDouble chain with 2 as the second argument.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[112].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisOld, 2, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[113].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentHeuresTotOld, 2, true));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[114].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulOld), true);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[115].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.vlQuantiemeOld;
            // Start and end dates go to cells 116 and 117 through szRenvoieDatePourExportCoala,
            // the only date conversion in this method. Both are single fields on the line rather
            // than New and Old pairs, so the rollback method leaves them alone.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[116].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRepartPriberelGlob.vDateDebut);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[117].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberelArg.strOneLineRepartPriberelGlob.vDateFin);
            // Cells 118 and 119 hold vlNoEnregMbuOld and szRefGuidMbuOld. These are the same
            // values the rollback method copies into vlNoEnregMbuNew and szRefGuidMbuNew.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[118].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMbuOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[119].Value = strRecondPriberelArg.strOneLineRepartPriberelGlob.szRefGuidMbuOld;

            // The periodicity helper runs last, after every assignment above, on the same row. Any
            // cell it shares with those assignments ends up holding what the helper writes, so
            // moving this call earlier would change which value such a cell keeps.
            TransfertStruOneLineRepartPriberelGlobOnOneLineDataGridPeriodiciteNew(ref strGridGenerFormArg, ref strRecondPriberelArg, lRowIndexArg);
        }


        /// <summary>
        /// Fonction appelée depuis la fonction frm1_grdControl_AvantEnregistrementEnBD !
        /// </summary>
        /// <param name="strOneLineRepartPriberelGlobArg"></param>
        private void RemettreOldValuesOnStruOneLineRepartPriberelGlob(ref StruOneLineRepartPriberelGlob strOneLineRepartPriberelGlobArg)
        {
            // Each of the 48 monthly New percentages is overwritten by the Old field with the same
            // suffix, from 01 to 48. Old fields are only read, so a second call leaves the line
            // exactly as the first call did. The structure is taken by ref so that these
            // assignments reach the caller's variable even when the type is a value type.
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew01 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld01;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew02 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld02;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew03 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld03;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew04 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld04;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew05 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld05;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew06 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld06;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew07 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld07;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew08 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld08;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew09 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld09;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew10 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld10;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew11 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld11;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew12 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld12;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew13 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld13;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew14 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld14;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew15 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld15;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew16 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld16;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew17 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld17;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew18 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld18;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew19 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld19;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew20 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld20;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew21 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld21;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew22 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld22;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew23 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld23;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew24 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld24;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew25 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld25;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew26 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld26;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew27 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld27;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew28 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld28;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew29 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld29;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew30 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld30;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew31 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld31;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew32 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld32;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew33 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld33;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew34 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld34;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew35 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld35;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew36 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld36;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew37 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld37;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew38 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld38;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew39 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld39;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew40 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld40;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew41 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld41;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew42 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld42;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew43 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld43;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew44 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld44;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew45 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld45;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew46 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld46;
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew47 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld47;
            // This is the last monthly pair. A month added to the structure would need its own
            // line here and a matching cell in the grid transfer, whose Old months currently end
            // at cell 101.
            strOneLineRepartPriberelGlobArg.vlfPourcentMoisNew48 = strOneLineRepartPriberelGlobArg.vlfPourcentMoisOld48;

            // After the months come the remaining New fields that have an Old twin: the Collabo
            // code, the periodicity code, both totals, the cumulative minutes, the quantieme, and
            // the Mbu record number and Guid. szNomCollaboNew, szCodeDossierOrModele, vDateDebut,
            // vDateFin and the Mis, Bua and Tbe numbers are not changed by this method.
            strOneLineRepartPriberelGlobArg.szCodeCollaboNew = strOneLineRepartPriberelGlobArg.szCodeCollaboOld;
            strOneLineRepartPriberelGlobArg.szCodePeriodiciteNew = strOneLineRepartPriberelGlobArg.szCodePeriodiciteOld;
            strOneLineRepartPriberelGlobArg.vlfPourcentageTotMoisNew = strOneLineRepartPriberelGlobArg.vlfPourcentageTotMoisOld;
            strOneLineRepartPriberelGlobArg.vlfPourcentHeuresTotNew = strOneLineRepartPriberelGlobArg.vlfPourcentHeuresTotOld;
            // The minute count is copied exactly as stored, without the lNullZero step that the
            // grid transfer applies before formatting, so whatever vlNbreMinutesCumulOld holds is
            // carried over unchanged.
            strOneLineRepartPriberelGlobArg.vlNbreMinutesCumulNew = strOneLineRepartPriberelGlobArg.vlNbreMinutesCumulOld;
            strOneLineRepartPriberelGlobArg.vlQuantiemeNew = strOneLineRepartPriberelGlobArg.vlQuantiemeOld;
            // vlNoEnregMbuNew and szRefGuidMbuNew receive the Old values that the grid transfer
            // shows in cells 118 and 119. After this call, the New Mbu identifiers on the line
            // match what the grid displays on its Old side.
            strOneLineRepartPriberelGlobArg.vlNoEnregMbuNew = strOneLineRepartPriberelGlobArg.vlNoEnregMbuOld;
            strOneLineRepartPriberelGlobArg.szRefGuidMbuNew = strOneLineRepartPriberelGlobArg.szRefGuidMbuOld;
        }
    }
}
