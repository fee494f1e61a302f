/*
 * Fills text duration columns of the temporary table TempBudgAct03 with per-group totals of its
 * twelve monthly planned-minute columns. Each method runs one grouped SELECT over TempBudgAct03,
 * walks the result one group at a time, and for each group sends one UPDATE back into the same
 * table. That UPDATE writes twelve monthly values and a yearly total, each built from the group's
 * minute sum through lNombreDoubleToInt, szCalcTotMinuteInStringHeureMin and szRenvChaineSQL. The
 * first method groups by tbtCodeDossier, and also by tbtCodeCollabo when the output group is 10;
 * the second groups by tbtCodeMission and tbtCodeProduit. Both read only the
 * ...DureeMinutesTotalPlanNb columns and write only their own ...Chaine columns, so neither
 * depends on the other having run first.
 */
using ADODB;
using System;
using System.Windows.Forms;

using Microsoft.VisualBasic;



//********************************************************
//*********** Classe : Tgi10 **********
//********************************************************
/**
 * \ingroup WI1
 */
namespace BillingDAO.EtatsGI2Priberel
{
    public partial class Tgi10
    {
        //---------------------------------------------------
        //- Rens VALBEDOR/PRIBEREL3 field tbtDureeTotDossierChainexx -
        //---------------------------------------------------
        private void RensFieldTbtDureeTotDossierChaine(
            ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // Dossier pass: every row of TempBudgAct03 that matches a group's keys receives that
            // group's totals, so all rows of one dossier, or of one dossier and collaborator, end
            // up with the same tbtMoisxxDureeTotDossierChaine and tbtTotalDureeTotDossierChaine
            // strings. strEtatBudgetArg is passed by ref so its strArg member can be handed on by
            // ref to the WHERE builders; this method does not assign to it.
            bool bSortieLoop;
            string szSql;
            // Holds the yearly sum as a double and is set back to zero at the start of each group,
            // so no total carries over from the previous group.
            double lSommeTot;
            // lRecordNoDbEtap counts the groups processed so far; lRecordNoDbCpt keeps that count
            // as it was at the last progress message.
            int lRecordNoDbCpt, lRecordNoDbEtap;
            // The recordset is created here and closed at the end of the method, and it stays open
            // while every UPDATE runs. There is no try/finally, so Close is reached only if no
            // call in between throws.
            ADODB.Recordset aoDbRecordset;

            //- Init. var. locales -
            aoDbRecordset = new ADODB.RecordsetClass();

            //- Select dossier -
            szSql = "Select tbtCodeDossier, ";
            // Output group 10 splits each dossier by collaborator. The same test appears three
            // times: in the select list, in the Group By and in the UPDATE's WHERE. All three must
            // stay in step, because a selected column missing from the Group By makes the SELECT
            // fail, and a missing WHERE key would let one collaborator's sums overwrite the rows
            // of every collaborator of the dossier.
            if (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 10)
            {
                szSql += "tbtCodeCollabo, ";
            }
            // The twelve sums are aliased SomMois01 to SomMois12, and these aliases are the names
            // read back from the recordset below, so renaming one side means renaming the other.
            // In SQL, SUM over a group whose values are all NULL returns NULL; each read below
            // therefore goes through vlfNullValueDbADODB and lfNullZero.
            szSql += "Sum(tbtMois01DureeMinutesTotalPlanNb) As SomMois01DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois02DureeMinutesTotalPlanNb) As SomMois02DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois03DureeMinutesTotalPlanNb) As SomMois03DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois04DureeMinutesTotalPlanNb) As SomMois04DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois05DureeMinutesTotalPlanNb) As SomMois05DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois06DureeMinutesTotalPlanNb) As SomMois06DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois07DureeMinutesTotalPlanNb) As SomMois07DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois08DureeMinutesTotalPlanNb) As SomMois08DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois09DureeMinutesTotalPlanNb) As SomMois09DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois10DureeMinutesTotalPlanNb) As SomMois10DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois11DureeMinutesTotalPlanNb) As SomMois11DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois12DureeMinutesTotalPlanNb) As SomMois12DureeMinutesTotalPlanNb ";
            // The SELECT reads the same temporary table that the UPDATEs below write to. Those
            // UPDATEs change only the Chaine columns and never the grouping columns, so the groups
            // stay the same while the loop runs.
            szSql += "From TempBudgAct03";

            //- Select Where mode G.I. 1 ou mode BI T -
            szSql += szRenvClauseWhereTbt(ref strEtatBudgetArg.strArg,
                false);

            // The Group By must name exactly the columns that are not aggregated in the select
            // list. The collaborator column is added under the same condition as above.
            szSql += " Group By tbtCodeDossier";
            if (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 10)
            {
                szSql += ", tbtCodeCollabo";
            }
            
            //- Open recordset dksrcd01 -
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(aoDbRecordset, szSql,
                strEtatBudgetArg.strArg);

            //- Affchage compteur -
            lRecordNoDbCpt = -(int)100000;
            // Starting lRecordNoDbCpt at -100000 forces a message on the very first group, since 1
            // > -100000 + 55. After that, a message appears each time the count passes the last
            // shown count by more than 55, that is at groups 1, 57, 113 and so on.
            lRecordNoDbEtap = 0;
            // A count of zero or less skips the loop entirely, and only Close runs.
            if (aoDbRecordset.RecordCount > 0)
            {
                // The cursor is put on the first group, then the loop runs until EOF. bSortieLoop
                // is set only in the EOF branch, so every non-EOF pass must reach MoveNext or the
                // loop never ends.
                aoDbRecordset.MoveFirst();
                bSortieLoop = false;
                do
                {
                    // Each pass handles one group; the else branch is the only way out of the
                    // loop.
                    if (!aoDbRecordset.EOF)
                    {
                        //- Affchage compteur -
                        lRecordNoDbEtap++;

                        //- Calcul somme généraux -
                        lSommeTot = 0d;
                        // Yearly total, made by adding the twelve monthly sums one at a time.
                        // Example: a dossier with 90 minutes in month 1, 30 in month 2 and NULL or
                        // 0 in the other months gives lSommeTot = 120.
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois01DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois02DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois03DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois04DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois05DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois06DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois07DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois08DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois09DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois10DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois11DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois12DureeMinutesTotalPlanNb"));

                        //- Update Temp BridageT field tbtMois01DureeTotDossierChaine -
                        szSql = "UPDATE TempBudgAct03 SET ";
                        // Each monthly assignment reads its sum again from the recordset instead
                        // of reusing parts of lSommeTot, converts it with lNombreDoubleToInt,
                        // formats it with szCalcTotMinuteInStringHeureMin and quotes it with
                        // szRenvChaineSQL. The second argument to szRenvChaineSQL is true on all
                        // twelve months and false on the total that ends the SET list and on the
                        // key values. No comma is written between assignments in this method, so
                        // adding or moving an assignment means keeping that flag pattern.
                        szSql = szSql +
                                "tbtMois01DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois01DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois02DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois02DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois03DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois03DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois04DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois04DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois05DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois05DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois06DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois06DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois07DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois07DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois08DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois08DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois09DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois09DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois10DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois10DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois11DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois11DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois12DureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois12DureeMinutesTotalPlanNb"))), false, null), true);
                        // The total column takes lSommeTot, converted once after summing; with the
                        // example above, 120 goes to lNombreDoubleToInt and is then formatted.
                        // Because the conversion comes after the sum, the total can differ from
                        // the sum of the twelve converted monthly values when the sums have
                        // fractions.
                        szSql = szSql +
                                "tbtTotalDureeTotDossierChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(lSommeTot), false, null), false);

                        //- Select where Generale -
                        szSql += szRenvWhereTbtNoPosteCodeApplication(
                            ref strEtatBudgetArg.strArg,
                            strEtatBudgetArg.vszCodeApplicationForTbt,
                            true, true);

                        //- W/keys -
                        szSql = szSql + " And " +
                                "tbtCodeDossier = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(aoDbRecordset,
                                "tbtCodeDossier"), false);

                        //- W/keys -
                        if (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 10)
                        {
                            // Collaborator key, added under the same output-group-10 test as the
                            // SELECT. The dossier key before it is joined with " And " to the
                            // filter from szRenvWhereTbtNoPosteCodeApplication, which is a
                            // different filter from the szRenvClauseWhereTbt used for the SELECT.
                            // Both key values are read with vszNullValueDbADODB and quoted with
                            // szRenvChaineSQL and the false flag.
                            szSql = szSql + " And " +
                                    "tbtCodeCollabo = " +
                                    ClassesDAO.Library.szRenvChaineSQL(
                                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(aoDbRecordset,
                                    "tbtCodeCollabo"), false);
                        }

                        //- Execute request -
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, 
                            strEtatBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        //- Affche cpt -
                        if (lRecordNoDbEtap > (lRecordNoDbCpt + 55))
                        {
                            // The message shows the number of groups updated so far, not rows of
                            // TempBudgAct03, since one UPDATE can change many rows.
                            ArgumentsDAO.AffCompteurInFrmMain01(
                                "Mise à jour données " + Convert.ToString(lRecordNoDbEtap));
                            // Saving the count here is what spaces the messages 56 groups apart.
                            lRecordNoDbCpt = lRecordNoDbEtap;
                        }

                        //- Passe réçord suivant -
                        aoDbRecordset.MoveNext();
                    }
                    else
                    {
                        // The flag is set once MoveNext has moved past the last group, which ends
                        // the loop and leads to Close.
                        bSortieLoop = true;
                    }
                } while (false == bSortieLoop);
            }

            //- Close recordset -
            aoDbRecordset.Close();
        }

        //--------------------------------------------------
        //- Rens VALBEDOR/PRIBEREL3 field tbtDureeTotMisActChainexx -
        //--------------------------------------------------
        private void RensFieldTbtDureeTotMisActChaine(
            ref BillingDAO.ConstantsTypes.StruEtatBudget strEtatBudgetArg)
        {
            // Mission and product pass: same flow as the dossier pass, but grouping by
            // tbtCodeMission and tbtCodeProduit and writing the tbtMoisxxDureeTotMisActChaine and
            // tbtTotalDureeTotMisActChaine columns. There is no output-group test here, so the
            // grouping is the same for every report. strEtatBudgetArg goes by ref only to reach
            // the WHERE builders.
            bool bSortieLoop;
            string szSql;
            // Set back to 0.0 for each group, as in the dossier pass, so totals never carry over
            // between groups.
            double lSommeTot;
            // Same two progress counters as the dossier pass.
            int lRecordNoDbCpt, lRecordNoDbEtap;
            ADODB.Recordset aoDbRecordset;

            //- Init. var. locales -
            aoDbRecordset = new ADODB.RecordsetClass();

            //- Select mission, produit -
            szSql = "Select tbtCodeMission, tbtCodeProduit, ";
            // Same twelve aliases as the dossier pass; the reads below depend on these names.
            szSql += "Sum(tbtMois01DureeMinutesTotalPlanNb) As SomMois01DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois02DureeMinutesTotalPlanNb) As SomMois02DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois03DureeMinutesTotalPlanNb) As SomMois03DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois04DureeMinutesTotalPlanNb) As SomMois04DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois05DureeMinutesTotalPlanNb) As SomMois05DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois06DureeMinutesTotalPlanNb) As SomMois06DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois07DureeMinutesTotalPlanNb) As SomMois07DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois08DureeMinutesTotalPlanNb) As SomMois08DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois09DureeMinutesTotalPlanNb) As SomMois09DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois10DureeMinutesTotalPlanNb) As SomMois10DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois11DureeMinutesTotalPlanNb) As SomMois11DureeMinutesTotalPlanNb, ";
            szSql += "Sum(tbtMois12DureeMinutesTotalPlanNb) As SomMois12DureeMinutesTotalPlanNb ";
            szSql += "From TempBudgAct03";

            //- Select Where mode G.I. 1 ou mode BI T -
            szSql += szRenvClauseWhereTbt(ref strEtatBudgetArg.strArg,
                false);

            // Both grouping columns are in the select list and are the two keys the UPDATE filters
            // on. SQL grouping puts all rows with a NULL tbtCodeProduit into one group per
            // mission, and the WHERE below has to match that group.
            szSql += " Group By tbtCodeMission, tbtCodeProduit";

            //- Open recordset dksrcd01 -
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(aoDbRecordset, szSql,
                strEtatBudgetArg.strArg);

            //- Affchage compteur -
            lRecordNoDbCpt = -(int)100000;
            // Same counter scheme: messages at groups 1, 57, 113 and so on.
            lRecordNoDbEtap = 0;
            // An empty result goes straight to Close.
            if (aoDbRecordset.RecordCount > 0)
            {
                // The cursor is put on the first group. MoveNext must run on every non-EOF pass,
                // since the exit flag is set only at EOF.
                aoDbRecordset.MoveFirst();
                bSortieLoop = false;
                do
                {
                    if (!aoDbRecordset.EOF)
                    {
                        //- Affchage compteur -
                        lRecordNoDbEtap++;

                        //- Calcul somme généraux -
                        lSommeTot = 0.0;
                        // Example: 45 minutes in month 3 and 15 in month 11 for one mission and
                        // product give lSommeTot = 60.
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois01DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois02DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois03DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois04DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois05DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois06DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois07DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois08DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois09DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois10DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois11DureeMinutesTotalPlanNb"));
                        lSommeTot += ClassesDAO.CopyLibrary.lfNullZero(
                                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                "SomMois12DureeMinutesTotalPlanNb"));

                        //- Update Temp BridageT field tbtMois01DureeTotMisActChaine -
                        szSql = "UPDATE TempBudgAct03 SET ";
                        // Monthly values go through the same read, convert, format and quote
                        // chain, with true as the flag on each of the twelve months; the total
                        // below takes false because it ends the SET list.
                        szSql = szSql +
                                "tbtMois01DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois01DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois02DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois02DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois03DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois03DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois04DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois04DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois05DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois05DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois06DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois06DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois07DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois07DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois08DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois08DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois09DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois09DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois10DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois10DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois11DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois11DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql +
                                "tbtMois12DureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(
                                    ClassesDAO.CopyLibrary.lfNullZero(
                                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(aoDbRecordset,
                                    "SomMois12DureeMinutesTotalPlanNb"))), false, null), true);
                        // Total built from lSommeTot; with the example above, 60 goes to
                        // lNombreDoubleToInt before formatting. It is converted after summing, as
                        // in the dossier pass.
                        szSql = szSql +
                                "tbtTotalDureeTotMisActChaine = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                                ClassesDAO.Library.lNombreDoubleToInt(lSommeTot), false, null), false);

                        //- Select where Generale -
                        szSql += szRenvWhereTbtNoPosteCodeApplication(
                            ref strEtatBudgetArg.strArg,
                            strEtatBudgetArg.vszCodeApplicationForTbt,
                            true, true);

                        //- W/keys -
                        szSql = szSql + " And " +
                                "tbtCodeMission = " +
                                ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(aoDbRecordset,
                                "tbtCodeMission"), false);

                        //- W/keys -
                        szSql = szSql + " And ";
                        // The product key needs a NULL test because "= NULL" is never true in SQL,
                        // so an equality filter would leave the rows of the NULL-product group
                        // unchanged. " And " is already added before this branch, so each branch
                        // must add exactly one condition.
                        if (false == ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(
                            aoDbRecordset, "tbtCodeProduit"))
                        {
                            // Non-NULL product: an equality test on the value read with
                            // vszNullValueDbADODB and quoted with szRenvChaineSQL.
                            szSql = szSql +
                                    "tbtCodeProduit = " +
                                    ClassesDAO.Library.szRenvChaineSQL(
                                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                    aoDbRecordset,
                                    "tbtCodeProduit"), false);
                        }
                        else
                        {
                            // NULL product: matches the rows that the Group By put under the NULL
                            // key for this mission.
                            szSql += "tbtCodeProduit Is Null";
                        }

                        //- Execute request -
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql,
                            strEtatBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                        //- Affche cpt -
                        if (lRecordNoDbEtap > (lRecordNoDbCpt + 55))
                        {
                            // Shows how many mission and product groups have been updated so far.
                            ArgumentsDAO.AffCompteurInFrmMain01(
                                "Mise à jour données " + Convert.ToString(lRecordNoDbEtap));
                            // Saving the count here spaces the next message 56 groups later.
                            lRecordNoDbCpt = lRecordNoDbEtap;
                        }

                        //- Passe réçord suivant -
                        aoDbRecordset.MoveNext();
                    }
                    else
                    {
                        // Set once the cursor has moved past the last group; the loop ends and the
                        // recordset is closed.
                        bSortieLoop = true;
                    }
                } while (false == bSortieLoop);
            }

            //- Close recordset -
            aoDbRecordset.Close();
        }
    }
}
