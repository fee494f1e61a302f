/*
 * Builds and finishes the monthly rows of the TempBudgAct03 work table for this report, using the
 * poste and application filters carried in StruEtatBudget. RemplirEtatsTempBudgAct03BoucleMois
 * walks the months. For each month it sets the shared strRuptTbt01 flags and labels, then calls
 * the fill routine for each data type. FiltrerCollabosEquipeTbt deletes the rows of collaborators
 * who are not in the selected team. RensFieldTbtDureeTotABFChaine then sums, per collaborator, the
 * twelve monthly minute columns of the A, B and F rows through szRenvQrySumTbtForABF. It writes A
 * + B − F back as text, so it reads whatever labelled rows the earlier steps left in the table.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Cet état affiche la situation en nos temps des activités du soc. pour un ou plusieurs collabo. sur une période
    /// </summary>
    public partial class Tgi10
    {
        /// <summary>
        /// Builds a one-row aggregate query that sums each of the twelve
        /// tbtMoisNNDureeMinutesTotalPlanNb columns of TempBudgAct03 for one data type and one
        /// collaborator. The result columns are aliased SomMoisNN..., the names
        /// RensFieldTbtDureeTotABFChaine reads back, so renaming an alias here means renaming it
        /// there too. rcdCollTbtArg must sit on a valid row because its current tbtCodeCollabo is
        /// read; the method never moves it. bCalendCollArg is only forwarded to
        /// szRenvClauseWhereTbt.
        /// </summary>
        string szRenvQrySumTbtForABF(ref StruArg strArgArg, string szTypeDonneeArg, bool bCalendCollArg, ref Recordset rcdCollTbtArg)
        {
            // Renvoi la requête Pour calculer le total des durées total d'une activité booster
            string szQrySumTbtForABFRet;
            // on initialise par défaut à chaine vide
            szQrySumTbtForABFRet = "";
            // The empty string set just above is replaced here, so the query always starts from
            // this Select.
            szQrySumTbtForABFRet = "Select ";
            // Each Sum folds all matching rows into one value for that month; in SQL a Sum over no
            // matching rows gives NULL rather than 0, which the reader of these columns has to
            // handle.
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois01DureeMinutesTotalPlanNb) As SomMois01DureeMinutesTotalPlanNb, ";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois02DureeMinutesTotalPlanNb) As SomMois02DureeMinutesTotalPlanNb, ";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois03DureeMinutesTotalPlanNb) As SomMois03DureeMinutesTotalPlanNb, ";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois04DureeMinutesTotalPlanNb) As SomMois04DureeMinutesTotalPlanNb, ";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois05DureeMinutesTotalPlanNb) As SomMois05DureeMinutesTotalPlanNb, ";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois06DureeMinutesTotalPlanNb) As SomMois06DureeMinutesTotalPlanNb, ";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois07DureeMinutesTotalPlanNb) As SomMois07DureeMinutesTotalPlanNb, ";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois08DureeMinutesTotalPlanNb) As SomMois08DureeMinutesTotalPlanNb, ";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois09DureeMinutesTotalPlanNb) As SomMois09DureeMinutesTotalPlanNb, ";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois10DureeMinutesTotalPlanNb) As SomMois10DureeMinutesTotalPlanNb, ";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois11DureeMinutesTotalPlanNb) As SomMois11DureeMinutesTotalPlanNb, ";
            // The twelfth sum has no trailing comma because it ends the select list; adding a
            // column after it means putting a comma back on this one.
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "Sum(tbtMois12DureeMinutesTotalPlanNb) As SomMois12DureeMinutesTotalPlanNb ";
            // No space follows the table name, so the text returned by szRenvClauseWhereTbt is
            // appended with no separator from this side.
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + "From TempBudgAct03";
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + szRenvClauseWhereTbt(ref strArgArg, bCalendCollArg);
            // The type filter is joined with And, so it narrows whatever condition
            // szRenvClauseWhereTbt returned. The label is compared by equality, so callers must
            // pass exactly the text stored in tbtLibelleTypeDonnee, accents and letter in brackets
            // included, such as "Activités planifiées (A)".
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + " " + "And" + " " + "tbtLibelleTypeDonnee = " + ClassesDAO.Library.szRenvChaineSQL(szTypeDonneeArg, false);
            // The collaborator code is read from the current row of rcdCollTbtArg, so the caller
            // must build the query before calling MoveNext on that recordset.
            szQrySumTbtForABFRet = szQrySumTbtForABFRet + " " + "And" + " " + "tbtCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdCollTbtArg, "tbtCodeCollabo"), false);
            return szQrySumTbtForABFRet;
        }

        /// <summary>
        /// For each distinct collaborator in the filtered TempBudgAct03 rows, runs three aggregate
        /// queries, for types A, B and F. It combines them month by month as A + B − F and writes
        /// the twelve monthly results plus their sum as text columns onto every row of that
        /// collaborator. It only sees what is in the table when it runs, so collaborators deleted
        /// beforehand by the team filter get no update.
        /// </summary>
        private void RensFieldTbtDureeTotABFChaine(ref StruEtatBudget strEtatBudgetArg)
        {
            // requête pour remplir le TempBudgAct03
            string szSqlReq = "";
            // enregistrement ADO des collabo
            ADODB.Recordset rstCollRst = new ADODB.Recordset();
            // These three recordsets are reused for every collaborator. Each one is closed right
            // after its values are read, because ADO will not open a Recordset that is still open.
            ADODB.Recordset rstPamRst = new ADODB.Recordset();
            ADODB.Recordset rstBuaRst = new ADODB.Recordset();
            ADODB.Recordset rstCalendCollRst = new ADODB.Recordset();

            // on va chercher tous les collabo	
            szSqlReq = "Select Distinct tbtCodeCollabo From TempBudgAct03 ";
            // The same poste and application filter is used again for the UPDATE below, so the
            // collaborator list and the rows updated cover the same scope.
            szSqlReq = szSqlReq + szRenvWhereTbtNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);

            // on part du principe qu'un seul poste travail rempli lors de l'éxécution
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstCollRst, szSqlReq, strEtatBudgetArg.strArg);
            // Progress throttle: starting far below zero makes the first collaborator always
            // report, and then lVal01Lng jumps to the count just shown. With the + 55 test, a
            // message goes out at counts 1, 57, 113 and so on, one every 56 collaborators.
            int lVal01Lng = -100000;
            // Running count of collaborators processed, used only for the progress message.
            int lCompteurForCompteurDb = 0;
            // When the list is empty, nothing is updated and the recordset is only closed. A
            // RecordCount of -1, which ADO reports when it cannot count the rows, also skips the
            // loop.
            if (rstCollRst.RecordCount > 0)
            {
                // The current row of rstCollRst is the collaborator that every query and the
                // update in one pass of the loop refer to.
                rstCollRst.MoveFirst();
                bool tmpStopwhile0 = false;
                while (!tmpStopwhile0)
                {
                    // The loop ends only through EOF. The MoveNext at the bottom of the else
                    // branch is what advances it, so every path through that branch has to reach
                    // it.
                    if (rstCollRst.EOF)
                    {
                        // fin du while stop
                        tmpStopwhile0 = true;
                    }
                    else
                    {
                        // acticvité deja planifiées
                        double dblMois01DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois02DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois03DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois04DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois05DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois06DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois07DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois08DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois09DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois10DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois11DureeMinutesTotalPlanNbForQryNb = 0;
                        double dblMois12DureeMinutesTotalPlanNbForQryNb = 0;
                        // Planned activities (type A) for the current collaborator, with false for
                        // bCalendCollArg.
                        szSqlReq = szRenvQrySumTbtForABF(ref strEtatBudgetArg.strArg, "Activités planifiées (A)", false, ref rstCollRst);
                        // A Sum with no Group By returns one row even when nothing matches, with
                        // NULL sums, so each value is read through vlfNullValueDbADODB and
                        // lfNullZero. The zeros set above stay only when the recordset reports no
                        // rows.
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstBuaRst, szSqlReq, strEtatBudgetArg.strArg);
                        if (rstBuaRst.RecordCount > 0)
                        {
                            dblMois01DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois01DureeMinutesTotalPlanNb"));
                            dblMois02DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois02DureeMinutesTotalPlanNb"));
                            dblMois03DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois03DureeMinutesTotalPlanNb"));
                            dblMois04DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois04DureeMinutesTotalPlanNb"));
                            dblMois05DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois05DureeMinutesTotalPlanNb"));
                            dblMois06DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois06DureeMinutesTotalPlanNb"));
                            dblMois07DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois07DureeMinutesTotalPlanNb"));
                            dblMois08DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois08DureeMinutesTotalPlanNb"));
                            dblMois09DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois09DureeMinutesTotalPlanNb"));
                            dblMois10DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois10DureeMinutesTotalPlanNb"));
                            dblMois11DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois11DureeMinutesTotalPlanNb"));
                            dblMois12DureeMinutesTotalPlanNbForQryNb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstBuaRst, "SomMois12DureeMinutesTotalPlanNb"));
                        }
                        rstBuaRst.Close();
                        // total activité A planifier
                        double dblMois01DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois02DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois03DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois04DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois05DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois06DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois07DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois08DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois09DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois10DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois11DureeMinutesTotalPlanNbForQry2Nb = 0;
                        double dblMois12DureeMinutesTotalPlanNbForQry2Nb = 0;

                        // Activities still to plan (type B) for the same collaborator. The fill
                        // loop in this file writes those rows only when viGrpEtatSortieFrm is 9,
                        // so otherwise these twelve values get nothing from it.
                        szSqlReq = szRenvQrySumTbtForABF(ref strEtatBudgetArg.strArg, "Activités à planifier (B)", false, ref rstCollRst);
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstPamRst, szSqlReq, strEtatBudgetArg.strArg);
                        if (rstPamRst.RecordCount > 0)
                        {
                            dblMois01DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois01DureeMinutesTotalPlanNb"));
                            dblMois02DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois02DureeMinutesTotalPlanNb"));
                            dblMois03DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois03DureeMinutesTotalPlanNb"));
                            dblMois04DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois04DureeMinutesTotalPlanNb"));
                            dblMois05DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois05DureeMinutesTotalPlanNb"));
                            dblMois06DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois06DureeMinutesTotalPlanNb"));
                            dblMois07DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois07DureeMinutesTotalPlanNb"));
                            dblMois08DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois08DureeMinutesTotalPlanNb"));
                            dblMois09DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois09DureeMinutesTotalPlanNb"));
                            dblMois10DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois10DureeMinutesTotalPlanNb"));
                            dblMois11DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois11DureeMinutesTotalPlanNb"));
                            dblMois12DureeMinutesTotalPlanNbForQry2Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstPamRst, "SomMois12DureeMinutesTotalPlanNb"));
                        }
                        rstPamRst.Close();
                        // calendrier collabo
                        double dblMois01DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois02DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois03DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois04DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois05DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois06DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois07DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois08DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois09DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois10DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois11DureeMinutesTotalPlanNbForQry3Nb = 0;
                        double dblMois12DureeMinutesTotalPlanNbForQry3Nb = 0;

                        // Collaborator calendar (type F), the only one of the three queries that
                        // passes true for bCalendCollArg to szRenvClauseWhereTbt.
                        szSqlReq = szRenvQrySumTbtForABF(ref strEtatBudgetArg.strArg, "Calendrier collaborateur (F)", true, ref rstCollRst);
                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstCalendCollRst, szSqlReq, strEtatBudgetArg.strArg);
                        if (rstCalendCollRst.RecordCount > 0)
                        {
                            dblMois01DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois01DureeMinutesTotalPlanNb"));
                            dblMois02DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois02DureeMinutesTotalPlanNb"));
                            dblMois03DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois03DureeMinutesTotalPlanNb"));
                            dblMois04DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois04DureeMinutesTotalPlanNb"));
                            dblMois05DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois05DureeMinutesTotalPlanNb"));
                            dblMois06DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois06DureeMinutesTotalPlanNb"));
                            dblMois07DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois07DureeMinutesTotalPlanNb"));
                            dblMois08DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois08DureeMinutesTotalPlanNb"));
                            dblMois09DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois09DureeMinutesTotalPlanNb"));
                            dblMois10DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois10DureeMinutesTotalPlanNb"));
                            dblMois11DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois11DureeMinutesTotalPlanNb"));
                            dblMois12DureeMinutesTotalPlanNbForQry3Nb = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstCalendCollRst, "SomMois12DureeMinutesTotalPlanNb"));
                        }
                        rstCalendCollRst.Close();

                        // calcul des totaux 
                        double dblMois01DureeMinutesTotalABF = dblMois01DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois01DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois01DureeMinutesTotalPlanNbForQry3Nb;
                        // Every month is combined the same way as month 01 above, A + B − F. For
                        // instance, 600 planned minutes, 120 to plan and 480 of calendar give 600
                        // + 120 − 480 = 240. The result is negative whenever the calendar exceeds
                        // A + B, and nothing here clamps it.
                        double dblMois02DureeMinutesTotalABF = dblMois02DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois02DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois02DureeMinutesTotalPlanNbForQry3Nb;
                        double dblMois03DureeMinutesTotalABF = dblMois03DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois03DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois03DureeMinutesTotalPlanNbForQry3Nb;
                        double dblMois04DureeMinutesTotalABF = dblMois04DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois04DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois04DureeMinutesTotalPlanNbForQry3Nb;
                        double dblMois05DureeMinutesTotalABF = dblMois05DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois05DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois05DureeMinutesTotalPlanNbForQry3Nb;
                        double dblMois06DureeMinutesTotalABF = dblMois06DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois06DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois06DureeMinutesTotalPlanNbForQry3Nb;
                        double dblMois07DureeMinutesTotalABF = dblMois07DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois07DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois07DureeMinutesTotalPlanNbForQry3Nb;
                        double dblMois08DureeMinutesTotalABF = dblMois08DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois08DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois08DureeMinutesTotalPlanNbForQry3Nb;
                        double dblMois09DureeMinutesTotalABF = dblMois09DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois09DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois09DureeMinutesTotalPlanNbForQry3Nb;
                        double dblMois10DureeMinutesTotalABF = dblMois10DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois10DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois10DureeMinutesTotalPlanNbForQry3Nb;
                        double dblMois11DureeMinutesTotalABF = dblMois11DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois11DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois11DureeMinutesTotalPlanNbForQry3Nb;
                        double dblMois12DureeMinutesTotalABF = dblMois12DureeMinutesTotalPlanNbForQryNb
                                                               + dblMois12DureeMinutesTotalPlanNbForQry2Nb
                                                               - dblMois12DureeMinutesTotalPlanNbForQry3Nb;
                        // The total adds the twelve already-combined months in three steps, so it
                        // equals the sum of A plus the sum of B minus the sum of F; 240 in each
                        // month gives 2880.
                        double dblTotDureeMinutesTotalABFTot = dblMois01DureeMinutesTotalABF
                                                               + dblMois02DureeMinutesTotalABF
                                                               + dblMois03DureeMinutesTotalABF
                                                               + dblMois04DureeMinutesTotalABF;
                        dblTotDureeMinutesTotalABFTot = dblTotDureeMinutesTotalABFTot + dblMois05DureeMinutesTotalABF
                                                                                      + dblMois06DureeMinutesTotalABF
                                                                                      + dblMois07DureeMinutesTotalABF
                                                                                      + dblMois08DureeMinutesTotalABF;
                        dblTotDureeMinutesTotalABFTot = dblTotDureeMinutesTotalABFTot + dblMois09DureeMinutesTotalABF
                                                                                      + dblMois10DureeMinutesTotalABF
                                                                                      + dblMois11DureeMinutesTotalABF
                                                                                      + dblMois12DureeMinutesTotalABF;
                        // The update writes only the ...Chaine text columns and leaves the summed
                        // minute columns untouched, so running this method again on an unchanged
                        // table gives the same text.
                        szSqlReq = "UPDATE TempBudgAct03 SET ";
                        // Each monthly value is made an integer by lNombreDoubleToInt, then
                        // formatted by szCalcTotMinuteInStringHeureMin and quoted. No comma is
                        // concatenated between assignments here, and the flag is true for every
                        // month, so the separators between the assignments depend on that flag.
                        szSqlReq = szSqlReq + "tbtMois01DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois01DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois02DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois02DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois03DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois03DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois04DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois04DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois05DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois05DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois06DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois06DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois07DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois07DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois08DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois08DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois09DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois09DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois10DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois10DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois11DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois11DureeMinutesTotalABF), false, null), true);
                        szSqlReq = szSqlReq + "tbtMois12DureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblMois12DureeMinutesTotalABF), false, null), true);
                        // The total is the only assignment that passes false, and it is the last
                        // one in the SET list; keep that pairing if columns are added or
                        // reordered.
                        szSqlReq = szSqlReq + "tbtTotalDureeTotABFChaine = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(dblTotDureeMinutesTotalABFTot), false, null), false);
                        // The Where clause reuses the filter of the collaborator select. The
                        // update therefore touches every row of that collaborator within this
                        // poste and application, whatever its tbtLibelleTypeDonnee, not only the
                        // A, B or F rows.
                        szSqlReq = szSqlReq + szRenvWhereTbtNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
                        szSqlReq = szSqlReq + " " + "And" + " ";
                        // The collaborator code is read from the same current row used by the
                        // three sums, which ties this update to those values.
                        szSqlReq = szSqlReq + "tbtCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstCollRst, "tbtCodeCollabo"), false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlReq, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                        // on envoi le compteur d'avancement pour la progress bar
                        lCompteurForCompteurDb = lCompteurForCompteurDb + 1;
                        if (lCompteurForCompteurDb > lVal01Lng + 55)
                        {
                            // The message shows the running count of collaborators updated so far.
                            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour données " + Convert.ToString(lCompteurForCompteurDb));
                            lVal01Lng = lCompteurForCompteurDb;
                        }
                        rstCollRst.MoveNext();
                    }
                }
            }
            // Closed even when the list was empty, since it was opened without condition above.
            rstCollRst.Close();
        }

        /// <summary>
        /// Removes from TempBudgAct03 every collaborator who has no EquipeCollabo link to the
        /// chosen team. It acts only when viGrpEquipeCollabo is 2 and vlNoEnreqEquipe is not null;
        /// otherwise it opens nothing and the table keeps all collaborators. Each distinct
        /// collaborator costs one lookup query and at most one Delete.
        /// </summary>
        private void FiltrerCollabosEquipeTbt(ref StruEtatBudget strEtatBudgetArg)
        {
            // On filtre dans la table temporaire les collab pour n'avoir que les collabo de l'équipe,
            // on on efface les autres 
            // requête pour remplir le TempBudgAct03
            string szSqlReq = "";
            // enregistrement ADO des collabo
            ADODB.Recordset rstCollRst = new ADODB.Recordset();
            // Reopened for each collaborator and closed at the end of each pass, after the Delete
            // if one runs.
            ADODB.Recordset rstEqcRst = new ADODB.Recordset();
            if (ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpEquipeCollabo) == 2 && ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe) == false)
            {
                // Distinct gives one row per collaborator, however many months or data types are
                // stored for that collaborator.
                szSqlReq = "Select Distinct tbtCodeCollabo ";
                szSqlReq = szSqlReq + "From TempBudgAct03";
                // Uses the same poste and application filter as RensFieldTbtDureeTotABFChaine, so
                // the collaborators checked here are the ones that method works on.
                szSqlReq = szSqlReq + szRenvWhereTbtNoPosteCodeApplication(ref strEtatBudgetArg.strArg, strEtatBudgetArg.vszCodeApplicationForTbt, true, true);
                // on part du principe qu'un seul poste travail rempli lors de l'éxécution
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstCollRst, szSqlReq, strEtatBudgetArg.strArg);
                if (rstCollRst.RecordCount > 0)
                {
                    rstCollRst.MoveFirst();
                    bool tmpStopwhile0 = false;
                    while (!tmpStopwhile0)
                    {
                        if (rstCollRst.EOF)
                        {
                            // fin du while stop
                            tmpStopwhile0 = true;
                        }
                        else
                        {
                            // collab trouve On cherche le collab dans le recordset de equipe
                            szSqlReq = "Select * From EquipeCollabo As Eqc01 ";
                            // The join on colNoEnreg links the collaborator code held in
                            // TempBudgAct03 to eqcNoEnregCol in the link table, which is then
                            // matched against the team number.
                            szSqlReq = szSqlReq + "Inner Join Collaborateurs As Col01 ON (Col01.colNoEnreg = Eqc01.eqcNoEnregCol) ";
                            szSqlReq = szSqlReq + "Where Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstCollRst, "tbtCodeCollabo"), false);
                            szSqlReq = szSqlReq + " And Eqc01.eqcNoEnregEqu = " + ClassesDAO.Library.szRenvNbreSQLInteger(strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe, false);
                            // on part du principe qu'un seul poste travail rempli lors de l'éxécution
                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstEqcRst, szSqlReq, strEtatBudgetArg.strArg);
                            // Any matching row is enough to keep the collaborator, even several
                            // links to the same team; a RecordCount of -1 also keeps them, since
                            // only 0 triggers the Delete.
                            if (rstEqcRst.RecordCount == 0)
                            {
                                // on efface le collab de la table car il n'est pas dans l'équipe
                                szSqlReq = "Delete From TempBudgAct03";
                                // The Delete filters on tbaNoPoste, taken from GetUserIdCoalaFrm,
                                // and on the collaborator code only, not on the application code
                                // used in the select. It therefore removes that collaborator's
                                // rows of every application under this poste.
                                szSqlReq = szSqlReq + " " + "Where" + " ";
                                szSqlReq = szSqlReq + "TempBudgAct03.tbaNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strArg.GetUserIdCoalaFrm(), false);
                                szSqlReq = szSqlReq + " " + "And" + " ";
                                szSqlReq = szSqlReq + "TempBudgAct03.tbtCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstCollRst, "tbtCodeCollabo"), false);
                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlReq, strEtatBudgetArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                            }
                            rstEqcRst.Close();
                            // Called once per collaborator, whether or not rows were deleted.
                            AffCpteurRemplirTbt(ref strEtatBudgetArg);
                            rstCollRst.MoveNext();
                        }
                    }
                }
                // The close stays inside the if because rstCollRst is opened only when the team
                // filter applies.
                rstCollRst.Close();
            }
        }

        /// <summary>
        /// Runs the monthly fill for each month after the current vlMois, up to 12. Every fill call
        /// reads its instructions from strRuptTbt01 in the struct passed by ref, so each block sets
        /// the flags, labels and PAM fields it needs just before its calls. Any field a block does
        /// not set keeps the value left by the previous block, or by the previous month. Type A is
        /// filled every month; the other types only when viGrpEtatSortieFrm is 9.
        /// </summary>
        private void RemplirEtatsTempBudgAct03BoucleMois(ref StruEtatBudget strEtatBudgetArg)
        {
            bool tmpStopWhile1 = false;
            while (!tmpStopWhile1)
            {
                // vlMois is incremented before it is tested, so it must hold the month before the
                // first one to fill. A value of 0 gives months 1 to 12, 3 gives 4 to 12, and 12 or
                // more fills nothing. Started at 12 or below, it ends at 13, so a caller reusing
                // it has to reset it.
                strEtatBudgetArg.vlMois = ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.vlMois) + 1;
                if (ClassesDAO.CopyLibrary.lNullZero(strEtatBudgetArg.vlMois) > 12)
                {
                    // fin du while stop
                    tmpStopWhile1 = true;
                }
                else
                {
                    // *********************remplir ici les activité planifiées ***********
                    strEtatBudgetArg.strRuptTbt01.bCalendrierCollabo = false;
                    // Planned activities (A), with both the calendar and to-plan flags off. The
                    // label matches the text RensFieldTbtDureeTotABFChaine filters on for A.
                    strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier = false;
                    strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua = true;
                    strEtatBudgetArg.strRuptTbt01.szTbtLibelleTypeDonnee = "Activités planifiées (A)";
                    strEtatBudgetArg.strRuptTbt01.szTbtCodeTypeDonnee = "A Activités planifiées (A)";
                    // Each data type goes through two fill routines with the same struct state:
                    // RemplirEtatsTempBudgAct03PlanWithTac here and the Tgi06 counterpart next.
                    // Being passed by ref, the Tgi06 call sees any change the first routine makes
                    // to the struct.
                    RemplirEtatsTempBudgAct03PlanWithTac(ref strEtatBudgetArg);
                    ClassesDAO.Tgi06.RemplirEtatsTempBudgAct03PlanWithTag(ref strEtatBudgetArg);

                    // With any value other than 9, this loop writes only A rows, so the B and F
                    // sums later read by RensFieldTbtDureeTotABFChaine get nothing from it.
                    if (strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm == 9)
                    {
                        // *********************remplir ici les activité à planifiées ***********
                        strEtatBudgetArg.strRuptTbt01.bCalendrierCollabo = false;
                        // Activities to plan (B). The label matches the text
                        // RensFieldTbtDureeTotABFChaine adds for B.
                        strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier = true;
                        strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua = true;
                        strEtatBudgetArg.strRuptTbt01.szTbtLibelleTypeDonnee = "Activités à planifier (B)";
                        strEtatBudgetArg.strRuptTbt01.szTbtCodeTypeDonnee = "B Activités à planifier (B)";
                        RemplirEtatsTempBudgAct03APlanifierWithBua(ref strEtatBudgetArg);
                        ClassesDAO.Tgi06.RemplirEtatsTempBudgAct03APlanifierWithBag(ref strEtatBudgetArg);
                        // *********************remplir ici les activité PAM sur le mois ***********
                        strEtatBudgetArg.strRuptTbt01.bCalendrierCollabo = false;
                        strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier = true;
                        strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua = true;
                        // The two PAM_SUR_LE_MOIS passes differ only in szPamEtat, R then C, and
                        // in bAjouterTbtBua, which is true only for the first. Neither sets a
                        // label, so both run under the B label and code set above.
                        strEtatBudgetArg.strRuptTbt01.szPamOrigData = "PAM_SUR_LE_MOIS";
                        strEtatBudgetArg.strRuptTbt01.szPamEtat = "R";
                        RemplirEtatsTempBudgAct03ReportClot(ref strEtatBudgetArg);
                        strEtatBudgetArg.strRuptTbt01.bCalendrierCollabo = false;
                        strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier = true;
                        strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua = false;
                        strEtatBudgetArg.strRuptTbt01.szPamEtat = "C";
                        // The second pass keeps szPamOrigData at PAM_SUR_LE_MOIS and switches only
                        // the state to C.
                        RemplirEtatsTempBudgAct03ReportClot(ref strEtatBudgetArg);
                        // *********************remplir ici les activité PAM du mois ***********
                        strEtatBudgetArg.strRuptTbt01.bCalendrierCollabo = false;
                        strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier = true;
                        strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua = false;
                        // The PAM_DU_MOIS pass still carries the B label. The R state set here is
                        // kept for the PlanWithTac and Tgi06 calls that follow, which set neither
                        // origin nor state.
                        strEtatBudgetArg.strRuptTbt01.szPamOrigData = "PAM_DU_MOIS";
                        strEtatBudgetArg.strRuptTbt01.szPamEtat = "R";
                        RemplirEtatsTempBudgAct03ReportClot(ref strEtatBudgetArg);
                        strEtatBudgetArg.strRuptTbt01.bCalendrierCollabo = false;
                        strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier = true;
                        strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua = false;
                        // Repeats the planned-activity fill with bActiviteAPlanifier on and
                        // bAjouterTbtBua off. It still runs under the B label, with szPamOrigData
                        // and szPamEtat left at PAM_DU_MOIS and R.
                        RemplirEtatsTempBudgAct03PlanWithTac(ref strEtatBudgetArg);
                        ClassesDAO.Tgi06.RemplirEtatsTempBudgAct03PlanWithTag(ref strEtatBudgetArg);

                        // ********************* remplir ici les activités report ***********
                        strEtatBudgetArg.strRuptTbt01.bCalendrierCollabo = false;
                        strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier = false;
                        strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua = true;
                        // The reported (C) and closed (D) blocks set their own labels. The
                        // PAM_DU_MOIS origin set for C stays in place for D, which only changes
                        // szPamEtat to C.
                        strEtatBudgetArg.strRuptTbt01.szTbtLibelleTypeDonnee = "Activités reportées (C)";
                        strEtatBudgetArg.strRuptTbt01.szTbtCodeTypeDonnee = "C Activités reportées (C)";
                        strEtatBudgetArg.strRuptTbt01.szPamOrigData = "PAM_DU_MOIS";
                        strEtatBudgetArg.strRuptTbt01.szPamEtat = "R";
                        RemplirEtatsTempBudgAct03ReportClot(ref strEtatBudgetArg);
                        // *********************remplir ici les activité clôturées ***********
                        strEtatBudgetArg.strRuptTbt01.bCalendrierCollabo = false;
                        strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier = false;
                        strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua = true;
                        strEtatBudgetArg.strRuptTbt01.szTbtLibelleTypeDonnee = "Activités clôturées (D)";
                        strEtatBudgetArg.strRuptTbt01.szTbtCodeTypeDonnee = "D Activités clôturées (D)";
                        strEtatBudgetArg.strRuptTbt01.szPamEtat = "C";
                        RemplirEtatsTempBudgAct03ReportClot(ref strEtatBudgetArg);
                        // *********************remplir ici les activités calendrier ***********
                        strEtatBudgetArg.strRuptTbt01.bCalendrierCollabo = true;
                        strEtatBudgetArg.strRuptTbt01.bActiviteAPlanifier = false;
                        strEtatBudgetArg.strRuptTbt01.bAjouterTbtBua = true;
                        strEtatBudgetArg.strRuptTbt01.szTbtLibelleTypeDonnee = "Calendrier collaborateur (F)";
                        // The calendar block is the only one that turns bCalendrierCollabo on. Its
                        // label matches the F text that RensFieldTbtDureeTotABFChaine subtracts.
                        strEtatBudgetArg.strRuptTbt01.szTbtCodeTypeDonnee = "E Activités clôturées (F)";
                        strEtatBudgetArg.strRuptTbt01.szPamEtat = "C";
                        // szPamEtat C and szPamOrigData PAM_DU_MOIS are still set when
                        // RemplirEtatsTempBudgAct03CalendColl runs. They carry into the next
                        // month's A block, which does not set them.
                        RemplirEtatsTempBudgAct03CalendColl(ref strEtatBudgetArg);
                    }
                }
            }
        }
    }

}
