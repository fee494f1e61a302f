/*
 * Keeps a two-sided working copy of one mission budget line: each of the 48 period minute counts
 * and six other fields has a New value that is edited and an Old value that serves as a restore
 * point. One method loads the New minutes and the total from the current row of the mission
 * recordset. A second copies every New field onto its Old twin to fix a restore point, and a third
 * copies every Old field back onto New to undo edits made since then. The expected order is load,
 * then fix, then edits, then either another fix or an undo. All three methods write only to the
 * structures passed to them by ref.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using ADODB;
using System.Data.SqlClient;
using CalneLia.Core;
using LanvaFen.Tools;
using BillingDAO.ConstantsTypes;
using System.Windows;

namespace BillingDAO.Budgets
{
    public partial class BudgetsDossier03
    {
        #region HandleEvent TextBox



        #endregion

        #region Public Routines BudgetsBillingPriberel "Memory To Table"

        #region TransfertOneEnregRcdOnStruOneLineMissBudgGlob


        /// <summary>
        /// Fills only the New side of the working line, the 48 period minutes and the total, from
        /// the current row of rcdMiss. The Old fields are left as they were, so until
        /// SetNewValuesToOldValuesOnStruOneLineMissBudgGlob runs, an undo through
        /// RemettreOldValuesOnStruOneLineMissBudgGlob brings back whatever the Old fields held
        /// before this load, not the values just read. Both arguments are passed by ref so the
        /// writes land in the caller's variables and not in a copy. strGestionMissDossPriberelArg is not
        /// read or written here.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineMissBudgGlobMinutesNew(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Each assignment reads one column through vlfNullValueDbADODB and converts the result
            // with vlNombreDoubleToInt. Column tbeNbreMinutesNN feeds vlNbreMinMoisNewNN with the
            // same two-digit index, from 01 through 48. Only the row rcdMiss currently points at
            // is read, and nothing here moves the recordset, so the caller positions it before
            // each call. If a read throws partway through, the fields already assigned hold values
            // from this row and the rest keep what they held before, which leaves the line half
            // loaded.
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew01 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes01"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew02 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes02"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew03 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes03"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew04 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes04"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew05 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes05"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew06 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes06"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew07 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes07"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew08 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes08"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew09 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes09"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew10 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes10"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew11 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes11"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew12 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes12"));
            // Adding or removing a period means editing this list together with the matching lines
            // in SetNewValuesToOldValuesOnStruOneLineMissBudgGlob and
            // RemettreOldValuesOnStruOneLineMissBudgGlob. A period missing from either copy method
            // would not be carried to Old and would not be restored on undo.
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew13 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes13"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew14 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes14"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew15 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes15"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew16 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes16"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew17 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes17"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew18 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes18"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew19 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes19"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew20 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes20"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew21 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes21"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew22 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes22"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew23 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes23"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew24 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes24"));
            // As an example, a row holding 90 in tbeNbreMinutes25 gives vlNbreMinMoisNew25
            // whatever vlNombreDoubleToInt returns for 90. vlNbreMinMoisOld25 keeps its earlier
            // value until the next fix.
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew25 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes25"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew26 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes26"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew27 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes27"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew28 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes28"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew29 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes29"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew30 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes30"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew31 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes31"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew32 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes32"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew33 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes33"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew34 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes34"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew35 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes35"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew36 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes36"));
            // The converted value is stored as it comes back, with no range check here, so a
            // negative or very large figure in a column reaches the working line.
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew37 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes37"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew38 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes38"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew39 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes39"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew40 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes40"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew41 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes41"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew42 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes42"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew43 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes43"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew44 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes44"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew45 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes45"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew46 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes46"));
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew47 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes47"));
            // The 48th period is the last one the line holds, and no column past tbeNbreMinutes48
            // is read.
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinMoisNew48 = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutes48"));
            // The total comes straight from tbeNbreMinutesTotal through vlNullValueDbADODB, a
            // different helper from the one used for the periods, and it does not pass through
            // vlNombreDoubleToInt. It is not recomputed from the 48 values just loaded, so if the
            // stored total and the sum of the periods differ, both are kept as read.
            // szCodeCollaboNew, vlQuantiemeNew, vlNoEnregMbuNew, szRefGuidMbuNew and
            // szCodePeriodiciteNew are not written here and keep their earlier contents.
            strMissionBudgetArg.strOneLineMissBudgGlob.vlNbreMinutesCumulNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tbeNbreMinutesTotal"); ;

        }

        #endregion

        #region SetNewOldValuesOnStruOneLineMissBudgGlob

        /// <summary>
        /// Fixes the restore point by copying every New field onto its Old twin: the 48 minutes
        /// plus the six other fields. After this, RemettreOldValuesOnStruOneLineMissBudgGlob brings
        /// the line back to exactly this state. Calling it right after a load makes the freshly
        /// read row the undo target, and calling it later also captures any edits made in between.
        /// The argument is taken by ref so the copies land in the caller's variable.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineMissBudgGlob(ref StruOneLineMissBudgGlob strOneLineMissBudgGlobArg)
        {
            // Worked example: with vlNbreMinMoisNew01 at 120 and vlNbreMinMoisOld01 at 90, this
            // line sets Old01 to 120. If New01 is later edited to 150 and an undo follows, New01
            // returns to 120, not 90.
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld01 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew01;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld02 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew02;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld03 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew03;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld04 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew04;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld05 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew05;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld06 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew06;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld07 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew07;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld08 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew08;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld09 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew09;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld10 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew10;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld11 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew11;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld12 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew12;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld13 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew13;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld14 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew14;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld15 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew15;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld16 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew16;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld17 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew17;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld18 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew18;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld19 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew19;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld20 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew20;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld21 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew21;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld22 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew22;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld23 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew23;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld24 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew24;
            // Pairs are copied one by one in index order, but the order has no effect on the
            // result, because each line reads a New field and writes only an Old one.
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld25 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew25;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld26 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew26;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld27 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew27;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld28 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew28;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld29 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew29;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld30 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew30;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld31 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew31;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld32 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew32;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld33 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew33;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld34 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew34;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld35 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew35;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld36 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew36;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld37 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew37;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld38 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew38;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld39 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew39;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld40 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew40;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld41 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew41;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld42 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew42;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld43 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew43;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld44 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew44;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld45 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew45;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld46 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew46;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld47 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew47;
            strOneLineMissBudgGlobArg.vlNbreMinMoisOld48 = strOneLineMissBudgGlobArg.vlNbreMinMoisNew48;
            // The non-minute fields are copied too, so the restore point holds szCodeCollabo,
            // vlQuantieme, vlNoEnregMbu, szRefGuidMbu and szCodePeriodicite alongside the minutes.
            // The loader does not set these, so what gets captured is whatever their New side last
            // held.
            strOneLineMissBudgGlobArg.szCodeCollaboOld = strOneLineMissBudgGlobArg.szCodeCollaboNew;
            // vlNbreMinutesCumulOld takes the total exactly as it stands in New, whether it came
            // from tbeNbreMinutesTotal or from a later change. Nothing here checks it against the
            // 48 periods.
            strOneLineMissBudgGlobArg.vlNbreMinutesCumulOld = strOneLineMissBudgGlobArg.vlNbreMinutesCumulNew;
            strOneLineMissBudgGlobArg.vlQuantiemeOld = strOneLineMissBudgGlobArg.vlQuantiemeNew;
            strOneLineMissBudgGlobArg.vlNoEnregMbuOld = strOneLineMissBudgGlobArg.vlNoEnregMbuNew;
            strOneLineMissBudgGlobArg.szRefGuidMbuOld = strOneLineMissBudgGlobArg.szRefGuidMbuNew;
            // The field set copied here and the one restored below are identical, 54 fields in
            // each. That is what lets an undo right after a fix, or a fix right after an undo,
            // leave the line unchanged.
            strOneLineMissBudgGlobArg.szCodePeriodiciteOld = strOneLineMissBudgGlobArg.szCodePeriodiciteNew;
        }


        /// <summary>
        /// Undo: every Old field is copied back onto its New twin, discarding all changes made to
        /// New since the last SetNewValuesToOldValuesOnStruOneLineMissBudgGlob. Old is only read,
        /// never written, so calling this twice in a row gives the same result as calling it once.
        /// The argument is taken by ref so the restored values reach the caller's variable.
        /// </summary>
        private void RemettreOldValuesOnStruOneLineMissBudgGlob(ref StruOneLineMissBudgGlob strOneLineMissBudgGlobArg)
        {
            // Traced case: after a load that set New01 to 120 with no fix since, Old01 may still
            // hold 90. This line then sets New01 to 90, and the value just read from the row is
            // gone from the working copy.
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew01 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld01;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew02 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld02;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew03 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld03;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew04 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld04;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew05 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld05;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew06 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld06;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew07 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld07;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew08 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld08;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew09 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld09;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew10 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld10;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew11 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld11;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew12 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld12;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew13 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld13;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew14 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld14;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew15 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld15;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew16 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld16;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew17 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld17;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew18 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld18;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew19 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld19;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew20 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld20;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew21 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld21;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew22 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld22;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew23 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld23;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew24 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld24;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew25 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld25;
            // As in the fix method, each line reads only an Old field and writes only a New one,
            // so reordering these lines would not change the result.
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew26 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld26;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew27 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld27;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew28 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld28;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew29 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld29;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew30 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld30;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew31 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld31;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew32 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld32;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew33 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld33;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew34 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld34;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew35 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld35;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew36 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld36;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew37 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld37;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew38 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld38;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew39 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld39;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew40 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld40;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew41 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld41;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew42 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld42;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew43 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld43;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew44 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld44;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew45 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld45;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew46 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld46;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew47 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld47;
            strOneLineMissBudgGlobArg.vlNbreMinMoisNew48 = strOneLineMissBudgGlobArg.vlNbreMinMoisOld48;
            // szCodeCollaboNew is restored along with the minutes, so an undo also reverts a
            // change to this field, not only to the period values.
            strOneLineMissBudgGlobArg.szCodeCollaboNew = strOneLineMissBudgGlobArg.szCodeCollaboOld;
            // The total is restored from Old rather than recomputed. It equals its value at the
            // last fix and agrees with the restored periods only as far as it agreed with them
            // then.
            strOneLineMissBudgGlobArg.vlNbreMinutesCumulNew = strOneLineMissBudgGlobArg.vlNbreMinutesCumulOld;
            strOneLineMissBudgGlobArg.vlQuantiemeNew = strOneLineMissBudgGlobArg.vlQuantiemeOld;
            // vlNoEnregMbuNew and szRefGuidMbuNew go back to what they held at the last fix,
            // together with the other fields.
            strOneLineMissBudgGlobArg.vlNoEnregMbuNew = strOneLineMissBudgGlobArg.vlNoEnregMbuOld;
            strOneLineMissBudgGlobArg.szRefGuidMbuNew = strOneLineMissBudgGlobArg.szRefGuidMbuOld;
            // szCodePeriodiciteNew is the last field restored. After this method, New and Old
            // match across all 54 pairs, the same state
            // SetNewValuesToOldValuesOnStruOneLineMissBudgGlob leaves behind.
            strOneLineMissBudgGlobArg.szCodePeriodiciteNew = strOneLineMissBudgGlobArg.szCodePeriodiciteOld;
        }

        #endregion

        #endregion
    }
}
