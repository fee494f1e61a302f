/*
 * Moves one budget-model line from the current ADODB record into a working struct, and from that
 * struct into one row of a WinForms grid. Loading fills the struct's New fields from record
 * columns, then copies New into Old so both sides match after a load. The two grid writers read
 * only New fields and put them at fixed cell indexes: months 1 to 48, periodicity label 49,
 * cumulative minutes 50, then 107, 108 and 111. Every argument travels by ref, so writes land in
 * the caller's StruModeleBudget.
 */
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    public partial class ModelesBudgets04
    {
        /// <summary>
        /// Makes the Old side of the line equal to its New side, field by field, so any Old/New
        /// comparison made right after this call finds no difference. Taking the argument by ref
        /// means the assignments reach the caller's storage, here the field inside
        /// StruModeleBudget. Only paired fields are copied; szNomCollaboNew, vlNoEnregCmb,
        /// vlNoEnregTbe and szLibellePeriodiciteNew are not touched.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineModPriberelGlob(ref ConstantsTypes.StruOneLineModPriberelGlob strOneLineModPriberelGlobArg)
        {
            // The 48 monthly slots map one to one, Old01 from New01 through Old48 from New48.
            // Adding or removing a month slot means editing this list and the grid writer below,
            // which puts month n in cell n.
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld01 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew01;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld02 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew02;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld03 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew03;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld04 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew04;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld05 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew05;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld06 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew06;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld07 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew07;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld08 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew08;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld09 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew09;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld10 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew10;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld11 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew11;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld12 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew12;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld13 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew13;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld14 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew14;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld15 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew15;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld16 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew16;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld17 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew17;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld18 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew18;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld19 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew19;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld20 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew20;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld21 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew21;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld22 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew22;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld23 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew23;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld24 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew24;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld25 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew25;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld26 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew26;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld27 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew27;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld28 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew28;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld29 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew29;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld30 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew30;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld31 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew31;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld32 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew32;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld33 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew33;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld34 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew34;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld35 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew35;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld36 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew36;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld37 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew37;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld38 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew38;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld39 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew39;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld40 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew40;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld41 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew41;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld42 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew42;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld43 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew43;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld44 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew44;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld45 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew45;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld46 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew46;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld47 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew47;
            strOneLineModPriberelGlobArg.vlNbreMinMoisOld48 = strOneLineModPriberelGlobArg.vlNbreMinMoisNew48;

            // The collaborator code is snapshotted but the collaborator name is not, so an Old/New
            // comparison can see a changed code but not a changed name.
            strOneLineModPriberelGlobArg.szCodeCollaboOld = strOneLineModPriberelGlobArg.szCodeCollaboNew;

            // These five pairs complete the snapshot: cumulative minutes, vlQuantieme, the Mbu
            // record number, the Mbu GUID and the periodicity code. With the 48 months and the
            // collaborator code, that makes 54 copied pairs.
            strOneLineModPriberelGlobArg.vlNbreMinutesCumulOld = strOneLineModPriberelGlobArg.vlNbreMinutesCumulNew;
            strOneLineModPriberelGlobArg.vlQuantiemeOld = strOneLineModPriberelGlobArg.vlQuantiemeNew;
            strOneLineModPriberelGlobArg.vlNoEnregMbuOld = strOneLineModPriberelGlobArg.vlNoEnregMbuNew;
            strOneLineModPriberelGlobArg.szRefGuidMbuOld = strOneLineModPriberelGlobArg.szRefGuidMbuNew;
            strOneLineModPriberelGlobArg.szCodePeriodiciteOld = strOneLineModPriberelGlobArg.szCodePeriodiciteNew;
        }

        /// <summary>
        /// Fills the struct's New fields from the row rcdMod currently points at, then snapshots
        /// them into Old. The statements here read only from rcdMod's current row, so a loop over
        /// several records calls this once per record. strGestionModeleArg is only passed on to the
        /// minutes loader.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineRepartPriberelGlob(
            ref ConstantsTypes.StruModeleBudget strModeleBudgetArg,
            ref ConstantsTypes.StruGestionModele strGestionModeleArg
            )
        {
            // The column name is a string resolved at run time, so a renamed column in the query
            // is not caught by the compiler. szNomCollaboNew has no Old twin, so it is set here
            // but never snapshotted.
            strModeleBudgetArg.strOneLineModPriberelGlob.szNomCollaboNew =
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNomCollabo");

            // The monthly minutes are not read by the statements in this method but through this
            // call. Because it runs before the final snapshot, whatever it writes into the New
            // fields is copied into Old along with the rest.
            TransfertOneEnregRcdOnStruOneLineModPriberelGlobMinutesNew(
                ref strModeleBudgetArg,
                ref strGestionModeleArg
                );

            // Numeric columns go through vlNullValueDbADODB and text columns through
            // vszNullValueDbADODB, matching the vl and sz prefixes of the fields they fill.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlQuantiemeNew =
                ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeQuantieme");

            // The order among these plain reads does not matter. All of them must come before the
            // snapshot, or the Old side would keep whatever the struct held before this record.
            strModeleBudgetArg.strOneLineModPriberelGlob.szCodeCollaboNew =
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeCodeCollabo");

            // The field vlNoEnregCmb takes its value from column tbeNoEnregBua, so tracing it back
            // to the query needs the column name, not the field name.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregCmb =
                ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNoEnregBua");

            // Neither vlNoEnregCmb nor vlNoEnregTbe has an Old counterpart, so the snapshot leaves
            // both alone.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe =
                ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNoEnreg");

            // Last step: New is copied into Old. This includes vlNoEnregMbuNew, szRefGuidMbuNew
            // and szCodePeriodiciteNew, which no statement in this method assigns, so they are
            // snapshotted with whatever value the struct already held for them.
            SetNewValuesToOldValuesOnStruOneLineModPriberelGlob(ref strModeleBudgetArg.strOneLineModPriberelGlob);
        }

        /// <summary>
        /// Writes the 48 monthly New values into cells 1 to 48 of row lRowIndexArg and the
        /// cumulative New value into cell 50, each converted for display. Month n goes to Cells[n],
        /// for example vlNbreMinMoisNew05 to Cells[5]. Cells 0 and 49 are not written here.
        /// Rows[lRowIndexArg] throws ArgumentOutOfRangeException when the index is outside the
        /// grid's rows, and Cells[50] needs at least 51 columns.
        /// </summary>
        private void TransfertStruOneLineModelePriberelGlobOnOneLineDataGridMinutesNew(
            ref ConstantsTypes.StruModeleBudget strModeleBudgetArg,
            ref ConstantsTypes.StruGestionModele strGestionModeleArg,
            int lRowIndexArg
            )
        {
            // Each value passes through lNullZero and then szCalcTotMinuteInStringHeureMin, so the
            // cell holds what the formatter returns, not the raw minute count. Arithmetic on the
            // line should therefore use the struct fields rather than the cells.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[1].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew01));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[2].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew02));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[3].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew03));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[4].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew04));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[5].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew05));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[6].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew06));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[7].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew07));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[8].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew08));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[9].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew09));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[10].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew10));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[11].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew11));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[12].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew12));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[13].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew13));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[14].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew14));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[15].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew15));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[16].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew16));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[17].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew17));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[18].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew18));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[19].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew19));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[20].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew20));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[21].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew21));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[22].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew22));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[23].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew23));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[24].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew24));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[25].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew25));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[26].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew26));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[27].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew27));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[28].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew28));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[29].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew29));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[30].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew30));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[31].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew31));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[32].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew32));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[33].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew33));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[34].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew34));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[35].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew35));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[36].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew36));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[37].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew37));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[38].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew38));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[39].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew39));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[40].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew40));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[41].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew41));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[42].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew42));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[43].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew43));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[44].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew44));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[45].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew45));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[46].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew46));

            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[47].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew47));

            // Month 48 ends at Cells[48]. Cell 49 is skipped because the periodicity writer puts
            // the label there.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[48].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew48));

            // The cumulative value lands in Cells[50], right after the periodicity column, with
            // the same two-step conversion as the months. It is not recomputed from cells 1 to 48;
            // the grid shows vlNbreMinutesCumulNew as stored. If months change, the struct's
            // cumulative field has to be brought up to date before this call to keep cell 50
            // consistent.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[50].Value =
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulNew));
        }

        /// <summary>
        /// Writes the periodicity and Mbu fields of the line into fixed cells: the label in 49, and
        /// the record number, GUID and code in 107, 108 and 111. The row therefore needs at least
        /// 112 columns. Values are assigned as they are, with no lNullZero step, unlike the minute
        /// writer. Cells 109 and 110 are not written. The minute writer and this writer use
        /// different cells, so either can run first.
        /// </summary>
        private void TransfertStruOneLineModelePriberelGlobOnOneLineDataGridPeriodiciteNew(
            ref ConstantsTypes.StruModeleBudget strModeleBudgetArg,
            ref ConstantsTypes.StruGestionModele strGestionModeleArg,
            int lRowIndexArg
            )
        {
            // The label has no Old twin in the struct, so only this cell keeps it once the struct
            // moves on to another line.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[49].Value = strModeleBudgetArg.strOneLineModPriberelGlob.szLibellePeriodiciteNew;
            // This is the same New value the snapshot copies into vlNoEnregMbuOld. After a load
            // followed by this call, cell 107 also equals the struct's Old value.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[107].Value = strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregMbuNew;
            // Like the record number, this GUID is one of the snapshotted pairs, so cell 108
            // matches szRefGuidMbuOld right after a load.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[108].Value = strModeleBudgetArg.strOneLineModPriberelGlob.szRefGuidMbuNew;
            // The code, not the label, is what SetNewValuesToOldValuesOnStruOneLineModPriberelGlob
            // snapshots, so comparisons rely on this column and not on the text in column 49.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows[lRowIndexArg].Cells[111].Value = strModeleBudgetArg.strOneLineModPriberelGlob.szCodePeriodiciteNew;
        }
    }
}
