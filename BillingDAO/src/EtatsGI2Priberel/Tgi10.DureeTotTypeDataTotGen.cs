/*
 * Fills formatted duration-text columns of the temporary table TempBudgAct03 in three independent
 * passes, each of which reads an aggregate or a set of source rows through an ADODB Recordset and
 * then sends one UPDATE per row read. Two passes sum the twelve monthly minute columns: one per
 * collaborator and data-type label, the other over every row the report filter selects. Each turns
 * every monthly sum, plus the twelve-month total, into text through the Library helpers before
 * storing it. The third pass copies already-filled calendar text columns from a collaborator's
 * calendar rows onto that collaborator's other rows. The passes share nothing but the table and
 * the StruEtatBudget argument, whose strArg and vszCodeApplicationForTbt build every filter.
 */
using System;
using System.Security;
using System.Windows.Forms;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;
using LanvaFen.Tools;


namespace BillingDAO.EtatsGI2Priberel
{
    public partial class Tgi10
    {
        /// <summary>
        /// Writes the twelve tbtMoisNNDureeTotTypeDataChaine columns and
        /// tbtTotalDureeTotTypeDataChaine with the totals of one collaborator and one data-type
        /// label. A grouped SELECT yields one row per (tbtCodeCollabo, tbtLibelleTypeDonnee) pair.
        /// Each group then gets one UPDATE, so every table row of that pair ends up holding the
        /// same group totals. Rows whose pair does not appear in the grouped result are left
        /// unchanged.
        /// </summary>
        private void RensFieldTbtDureeTotTypeDataChaine(ref StruEtatBudget strEtatBudgetArg)
        {
            string vszCharSql;
            Boolean blnSortieBoucleRens;
            int vlngtxtCenter, vlngCtxtCenter2;
            Double dblDurTot;

            // Opened by OpenRecordSetADODB below and closed only at the end of the method; no
            // try/finally surrounds it, so an exception thrown between the two calls skips the
            // Close.
            Recordset rstDonnTmp = new Recordset();

            // The grouping columns come first so that each recordset row carries the key values
            // used later in the UPDATE's WHERE clause.
            vszCharSql = "Select tbtCodeCollabo, tbtLibelleTypeDonnee, ";
            vszCharSql = vszCharSql + "Sum(tbtMois01DureeMinutesTotalPlanNb) As SomMois01DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois02DureeMinutesTotalPlanNb) As SomMois02DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois03DureeMinutesTotalPlanNb) As SomMois03DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois04DureeMinutesTotalPlanNb) As SomMois04DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois05DureeMinutesTotalPlanNb) As SomMois05DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois06DureeMinutesTotalPlanNb) As SomMois06DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois07DureeMinutesTotalPlanNb) As SomMois07DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois08DureeMinutesTotalPlanNb) As SomMois08DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois09DureeMinutesTotalPlanNb) As SomMois09DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois10DureeMinutesTotalPlanNb) As SomMois10DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois11DureeMinutesTotalPlanNb) As SomMois11DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois12DureeMinutesTotalPlanNb) As SomMois12DureeMinutesTotalPlanNb ";
            // No space is written after the table name, so the text returned by
            // szRenvClauseWhereTbt has to begin with its own separator for the statement to be
            // valid.
            vszCharSql = vszCharSql + "From TempBudgAct03";
            vszCharSql = vszCharSql + szRenvClauseWhereTbt(ref strEtatBudgetArg.strArg, false);
            // Grouping by both columns means one collaborator with two data-type labels gives two
            // result rows and two separate UPDATEs.
            vszCharSql = vszCharSql + " Group By tbtCodeCollabo, tbtLibelleTypeDonnee";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstDonnTmp, vszCharSql, strEtatBudgetArg.strArg);

            // The progress display is driven by two counters: vlngCtxtCenter2 counts processed
            // groups, and vlngtxtCenter holds the count last shown. Starting vlngtxtCenter at
            // -100000 makes the first group always pass the display test.
            vlngtxtCenter = -100000;
            vlngCtxtCenter2 = 0;
            // When the filtered query returns no group, nothing is updated and the method goes
            // straight to Close.
            if (rstDonnTmp.RecordCount > 0)
            {
                rstDonnTmp.MoveFirst();

                blnSortieBoucleRens = false;
                // The loop ends only when EOF becomes true. Each pass that is not at EOF ends with
                // MoveNext, so every group is processed once.
                while (blnSortieBoucleRens == false)
                {
                    if (rstDonnTmp.EOF == false)
                    {
                        vlngCtxtCenter2 = vlngCtxtCenter2 + 1;

                        // The total is rebuilt for each group as the sum of the twelve monthly
                        // aggregates. For example, sums of 600, 120 and 30 minutes with all other
                        // months at 0 give 750. Each value is read through vlfNullValueDbADODB and
                        // lfNullZero before it is added, because SQL Sum yields NULL for a group
                        // with no non-null value.
                        dblDurTot = 0;
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois01DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois02DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois03DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois04DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois05DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois06DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois07DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois08DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois09DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois10DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois11DureeMinutesTotalPlanNb"));
                        dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois12DureeMinutesTotalPlanNb"));

                        // Each monthly column receives the month's sum, passed through
                        // lNombreDoubleToInt and then through szCalcTotMinuteInStringHeureMin. No
                        // comma is written between the assignments here, so the separator has to
                        // come from szRenvChaineSQL, whose second argument is true for the twelve
                        // monthly assignments.
                        vszCharSql = "UPDATE TempBudgAct03 SET ";
                        vszCharSql = vszCharSql + "tbtMois01DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois01DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois02DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois02DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois03DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois03DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois04DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois04DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois05DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois05DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois06DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois06DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois07DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois07DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois08DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois08DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois09DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois09DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois10DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois10DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois11DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois11DureeMinutesTotalPlanNb"))), false, null), true);
                        vszCharSql = vszCharSql + "tbtMois12DureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois12DureeMinutesTotalPlanNb"))), false, null), true);
                        // The total assignment is the last in the SET list, which is why it passes
                        // false to szRenvChaineSQL. It formats dblDurTot, the double summed above,
                        // rather than a value read from the recordset.
                        vszCharSql = vszCharSql + "tbtTotalDureeTotTypeDataChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblDurTot), false, null), false);
                        // The base WHERE for the UPDATE comes from
                        // szRenvWhereTbtNoPosteCodeApplication and the code application in the
                        // argument, not from the szRenvClauseWhereTbt clause used by the SELECT.
                        // It is appended directly after the last value, so it too must start with
                        // its own separator.
                        vszCharSql = vszCharSql + szRenvWhereTbtNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, false, false);
                        vszCharSql = vszCharSql + Strings.Space(1) + "And" + Strings.Space(1);
                        // The two key conditions restrict the UPDATE to rows of the current group:
                        // the label here and the collaborator code two lines below. Both are read
                        // as strings from the current recordset row.
                        vszCharSql = vszCharSql + "tbtLibelleTypeDonnee = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtLibelleTypeDonnee"), false);
                        vszCharSql = vszCharSql + Strings.Space(1) + "And" + Strings.Space(1);
                        vszCharSql = vszCharSql + "tbtCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtCodeCollabo"), false);
                        // One statement is executed per group, with the enum flags passed as No.
                        // The statement goes through strTbaSql rather than through the recordset's
                        // connection argument.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszCharSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                        // The counter is refreshed only when more than 55 groups have been
                        // processed since the last display. It shows at group 1 (1 > -100000 +
                        // 55), then at 57 (57 > 1 + 55), then at 113, and so on.
                        if (vlngCtxtCenter2 > vlngtxtCenter + 55)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + Convert.ToString(vlngCtxtCenter2));
                            vlngtxtCenter = vlngCtxtCenter2;
                        }

                        // Advancing is what eventually sets EOF and ends the loop; removing it
                        // would repeat the same group forever.
                        rstDonnTmp.MoveNext();
                    }
                    else
                    {
                        blnSortieBoucleRens = true;
                    }
                }
            }

            rstDonnTmp.Close();
        }


        /// <summary>
        /// Writes the twelve tbtMoisNNDureeTotTotGenChaine columns and tbtTotalDureeTotTotGenChaine
        /// with grand totals taken over every row selected by the report filter. All rows matched
        /// by the UPDATE's WHERE receive the same values.
        /// </summary>
        private void RensFieldTbtDureeTotTotGenChaine(ref StruEtatBudget strEtatBudgetArg)
        {
            string vszCharSql;
            Double dblDurTot;

            Recordset rstDonnTmp = new Recordset();

            // Without a GROUP BY, the aggregate query returns a single row even when no row
            // matches the filter; in that case each Sum is NULL.
            vszCharSql = "Select ";
            vszCharSql = vszCharSql + "Sum(tbtMois01DureeMinutesTotalPlanNb) As SomMois01DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois02DureeMinutesTotalPlanNb) As SomMois02DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois03DureeMinutesTotalPlanNb) As SomMois03DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois04DureeMinutesTotalPlanNb) As SomMois04DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois05DureeMinutesTotalPlanNb) As SomMois05DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois06DureeMinutesTotalPlanNb) As SomMois06DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois07DureeMinutesTotalPlanNb) As SomMois07DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois08DureeMinutesTotalPlanNb) As SomMois08DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois09DureeMinutesTotalPlanNb) As SomMois09DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois10DureeMinutesTotalPlanNb) As SomMois10DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois11DureeMinutesTotalPlanNb) As SomMois11DureeMinutesTotalPlanNb, ";
            vszCharSql = vszCharSql + "Sum(tbtMois12DureeMinutesTotalPlanNb) As SomMois12DureeMinutesTotalPlanNb ";
            vszCharSql = vszCharSql + "From TempBudgAct03";
            // As in the grouped pass, the WHERE text is glued to the table name without a space.
            vszCharSql = vszCharSql + szRenvClauseWhereTbt(ref strEtatBudgetArg.strArg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstDonnTmp, vszCharSql, strEtatBudgetArg.strArg);

            // Only the first and only row is used, so there is no loop and no progress counter in
            // this pass.
            if (rstDonnTmp.RecordCount > 0)
            {
                rstDonnTmp.MoveFirst();

                if (rstDonnTmp.EOF == false)
                {
                    // Same accumulation as the per-group pass, applied to the single row. For
                    // example, monthly grand totals of 1200 and 480 minutes with the others at 0
                    // give a total of 1680.
                    dblDurTot = 0;
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois01DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois02DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois03DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois04DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois05DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois06DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois07DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois08DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois09DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois10DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois11DureeMinutesTotalPlanNb"));
                    dblDurTot = dblDurTot + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois12DureeMinutesTotalPlanNb"));

                    // The SET list follows the same pattern as the per-group pass: twelve monthly
                    // assignments with the separator flag true, then the total with false.
                    vszCharSql = "UPDATE TempBudgAct03 SET ";
                    vszCharSql = vszCharSql + "tbtMois01DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois01DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois02DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois02DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois03DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois03DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois04DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois04DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois05DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois05DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois06DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois06DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois07DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois07DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois08DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois08DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois09DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois09DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois10DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois10DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois11DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois11DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtMois12DureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstDonnTmp, "SomMois12DureeMinutesTotalPlanNb"))), false, null), true);
                    vszCharSql = vszCharSql + "tbtTotalDureeTotTotGenChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblDurTot), false, null), false);

                    // There are no extra key conditions here, so every row matched by
                    // szRenvWhereTbtNoPosteCodeApplication gets the same grand-total text.
                    vszCharSql = vszCharSql + szRenvWhereTbtNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, false, false);
                    // Runs once, and only if the aggregate row was read; when the recordset is
                    // empty, no UPDATE is sent.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszCharSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }
            }

            rstDonnTmp.Close();
        }

        /// <summary>
        /// Copies the thirteen DureeTotCalendCollChaine text columns from rows flagged as calendar
        /// rows onto the same collaborator's non-calendar rows. It sums and formats nothing, so it
        /// can only spread values that the calendar rows already hold when it runs.
        /// </summary>
        private void RensFieldTbtDureeTotCalendCollChaine(ref StruEtatBudget strEtatBudgetArg)
        {
            string vszCharSql;
            Boolean blnSortieBoucleRens;
            int vlngtxtCenter, vlngCtxtCenter2;

            Recordset rstDonnTmp = new Recordset();

            // The collaborator code is selected alongside the thirteen text columns because it is
            // the key of the later UPDATE.
            vszCharSql = "Select tbtCodeCollabo, ";
            vszCharSql = vszCharSql + "tbtMois01DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois02DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois03DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois04DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois05DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois06DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois07DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois08DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois09DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois10DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois11DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtMois12DureeTotCalendCollChaine, ";
            vszCharSql = vszCharSql + "tbtTotalDureeTotCalendCollChaine ";
            vszCharSql = vszCharSql + "From TempBudgAct03";
            // The base filter used here is the code-application WHERE, the same one the UPDATEs in
            // this file use.
            vszCharSql = vszCharSql + szRenvWhereTbtNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, false, false);

            vszCharSql = vszCharSql + Strings.Space(1) + "And" + Strings.Space(1);
            // Only rows whose tbtCalendrierCollaborateur equals the integer form of true are read
            // as sources. The integer is built by iRenvIntegerWithBoolean and
            // szRenvNbreSQLInteger.
            vszCharSql = vszCharSql + "TempBudgAct03.tbtCalendrierCollaborateur = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstDonnTmp, vszCharSql, strEtatBudgetArg.strArg);

            // The same progress counter scheme as the first pass: a display at row 1 and then
            // every 56 rows.
            vlngtxtCenter = -100000;
            vlngCtxtCenter2 = 0;
            // If no calendar row matches the filter, no row is updated.
            if (rstDonnTmp.RecordCount > 0)
            {
                rstDonnTmp.MoveFirst();

                blnSortieBoucleRens = false;
                while (blnSortieBoucleRens == false)
                {
                    if (rstDonnTmp.EOF == false)
                    {
                        vlngCtxtCenter2 = vlngCtxtCenter2 + 1;

                        // Each value is copied as text exactly as read, through
                        // vszNullValueDbADODB and szRenvChaineSQL, and is not recomputed. The
                        // total column is also copied rather than summed from the twelve months.
                        vszCharSql = "UPDATE TempBudgAct03 SET ";
                        vszCharSql = vszCharSql + "tbtMois01DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois01DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois02DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois02DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois03DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois03DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois04DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois04DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois05DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois05DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois06DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois06DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois07DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois07DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois08DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois08DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois09DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois09DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois10DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois10DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois11DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois11DureeTotCalendCollChaine"), true);
                        vszCharSql = vszCharSql + "tbtMois12DureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtMois12DureeTotCalendCollChaine"), true);
                        // The last assignment in the list passes false, in line with the other SET
                        // lists in this file.
                        vszCharSql = vszCharSql + "tbtTotalDureeTotCalendCollChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtTotalDureeTotCalendCollChaine"), false);

                        vszCharSql = vszCharSql + szRenvWhereTbtNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, false, false);
                        vszCharSql = vszCharSql + Strings.Space(1) + "And" + Strings.Space(1);
                        // Targets the same collaborator as the source row, within the same
                        // code-application filter.
                        vszCharSql = vszCharSql + "tbtCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstDonnTmp, "tbtCodeCollabo"), false);

                        vszCharSql = vszCharSql + Strings.Space(1) + "And" + Strings.Space(1);
                        // The target rows must carry the false value of the flag, so the calendar
                        // source rows are never overwritten by this UPDATE. If a collaborator has
                        // several calendar rows, each one sends its own UPDATE, and the row read
                        // last (the SELECT has no ORDER BY) leaves its values in place.
                        vszCharSql = vszCharSql + "TempBudgAct03.tbtCalendrierCollaborateur = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                        // One statement is sent per calendar source row, on strTbaSql with the
                        // same No flags as the other passes.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszCharSql, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                        // Same 55-row threshold as in the first pass.
                        if (vlngCtxtCenter2 > vlngtxtCenter + 55)
                        {
                            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + Convert.ToString(vlngCtxtCenter2));
                            vlngtxtCenter = vlngCtxtCenter2;
                        }

                        // Moving on to the next source row is what lets EOF end the loop.
                        rstDonnTmp.MoveNext();
                    }
                    else
                    {
                        blnSortieBoucleRens = true;
                    }
                }
            }

            // Closed on the normal path only, as in the two other passes.
            rstDonnTmp.Close();
        }
    }

}
