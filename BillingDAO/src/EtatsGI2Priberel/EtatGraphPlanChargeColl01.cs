/*
 * Fills the temporary table TempBudgAct25 with time figures per collaborator for chart reports,
 * then opens the report viewer on that table. The three public entry points follow one sequence:
 * open the database and copy the period from the filter. They then delete this user's earlier rows
 * for the application code, add new rows through an open destination recordset and close it. Last,
 * they open the report and close the database. The workload entry adds one row per month for each
 * collaborator listed in TempCollabo. The two monthly-chart entries add one row per day, for one
 * collaborator or for the rows of the rights-based team query, and then set daily worked hours,
 * planned hours and the day number with SQL UPDATE statements. All state travels in the StruTbaTbq
 * passed by reference, whose counters, current dates, collaborator, team and recordset fields each
 * step reads and overwrites.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ADODB;
using BillingDAO;
using System.ServiceProcess;
using CalneLia.BillingCore.Database;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// The class keeps no report state of its own beyond the injected helper objects. Every method
    /// takes the same StruTbaTbq by reference, reads its filter, collaborator, team and counter
    /// fields, and writes counters, current dates and recordsets back into it. So within one run,
    /// each call sees the changes left by the calls before it, and the order of calls inside the
    /// Lancer methods matters.
    /// </summary>
    public class EtatGraphPlanChargeColl01
    {
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to the helper libraries that every method here calls: Library for SQL text
        /// formatting, LibraryBdd for recordsets and statements, CopyLibrary for date arithmetic
        /// and null handling, and the other report and table classes.
        /// </summary>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        public EtatGraphPlanChargeColl01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO; ;
            this.ClassesDAO = myClassesDAO;
            // Built from the same two objects the constructor receives, so it shares their
            // arguments and helper libraries.
            this.RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        //'
        //'Fonction renvoyant en une chaine la clause where de requetes recherchant dans la table TempBudgAct25 
        //'avec conditions sur les champs : tblNoPoste, tblCodeApplication.
        //'En entr馥, la structure de la table temporaire.
        //'
        //'********************************************************************
        //'* Programme : szRenvWhereTblNoPosteCodeApplication
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure)
        //'* bWithWhereArg As Boolean
        //'* bWithAliasTableNameArg As Boolean
        //'* Objet ...........: rechercher dans la table TempBudgAct25 
        //'avec conditions sur les champs : tblNoPoste, tblCodeApplication
        //'********************************************************************
        //'
        public string szRenvWhereTblNoPosteCodeApplication(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, Boolean bWithWhereArg, Boolean bWithAliasTableNameArg)
        {
            // Builds a SQL filter on the poste and application columns of TempBudgAct25, with an
            // optional table prefix. Example with both flags true: " Where
            // TempBudgAct25.tblNoPoste = P And TempBudgAct25.tblCodeApplication = A", where P and
            // A are the user id and the application code as formatted by szRenvChaineSQL.
            String szNameTableLocal = null;
            String szRetourLocal = null;

            if (bWithAliasTableNameArg == true)
            {
                szNameTableLocal = "TempBudgAct25.";
            }
            else
            {
                szNameTableLocal = "";
            }
            szRetourLocal = "";
            // Without the Where keyword, the fragment starts directly with the first column name,
            // so a caller can append it after its own condition and a connector of its choice.
            // With the keyword, the fragment starts with a space, so it can follow a table name or
            // an UPDATE Set clause directly.
            if (bWithWhereArg == true)
            {
                szRetourLocal = szRetourLocal + Strings.Space(1) + "Where" + Strings.Space(1);
            }
            // The poste value is the user id read from strArg, the same value
            // AddEnregRegroupeInTempBudgAct25 writes into tblNoPoste. The filter therefore matches
            // the rows this user wrote for this application code.
            szRetourLocal = (szRetourLocal + szNameTableLocal + "tblNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false));
            szRetourLocal = (szRetourLocal + Strings.Space(1) + "And" + Strings.Space(1));
            szRetourLocal = (szRetourLocal + szNameTableLocal + "tblCodeApplication = ");
            szRetourLocal = szRetourLocal + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);

            return szRetourLocal;
        }
        //'
        //'Cette procedure permet d'ajouter un enregistrement dans la table temporaire TempBudgAct25 
        //'rien qu'avec les zones regroupantes.
        //'
        //'********************************************************************
        //'* Programme : AddEnregRegroupeInTempBudgAct25
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure)
        //'* Objet ...........: ajouter un enregistrement dans la table temporaire TempBudgAct25 
        //'rien qu'avec les zones regroupantes.
        //'********************************************************************
        //'
        private void AddEnregRegroupeInTempBudgAct25(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // The row counter is increased before the row is written, so the new row carries the
            // incremented value in tblNoEnreg. The rows added in one run get consecutive numbers,
            // starting one above the counter's value on entry.
            strTbaTbqArg.lNoEnregTbq = strTbaTbqArg.lNoEnregTbq + 1;
            // Starts a new pending row on the destination recordset, which the Lancer methods open
            // with CloseOpenRecordSetRcdDest before any row is added. Every setter below writes
            // into this pending row, and the row is saved only by
            // UpdateAfterAddNewRecordSetRcdDest at the end.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTbl, strTbaTbqArg.strArg);
            // tblNoPoste and tblCodeApplication take the same values that
            // szRenvWhereTblNoPosteCodeApplication filters on. This ties the row to this user and
            // application for the later deletes and UPDATE statements.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblNoPoste", strTbaTbqArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblCodeApplication", strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblNoEnreg", strTbaTbqArg.lNoEnregTbq);
            //''Champs regroupants.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblCodeCollabo", strTbaTbqArg.vszCodeCollaboTbaTbqFrm);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblNomCollabo", strTbaTbqArg.strForTbl.vszNomCollaboForTbl);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblDateDebutFrm", strTbaTbqArg.vDateDebFrm);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblDateFinFrm", strTbaTbqArg.vDateFinFrm);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblDebutMoisCourant", strTbaTbqArg.strForTbl.vDebutMoisCourant);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblFinMoisCourant", strTbaTbqArg.strForTbl.vFinMoisCourant);
            // tblMMAA is derived from the end of the current month through szRenvMMAA. So every
            // row written while strForTbl holds the same month end gets the same value, whatever
            // day it represents.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblMMAA", ClassesDAO.Library.szRenvMMAA(strTbaTbqArg.strForTbl.vFinMoisCourant));
            // tblJourCourant takes strPlannMultiColl.vDateCurr as it stands. The daily fill sets
            // that date before each row; the monthly fill in this class does not set it.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblJourCourant", strTbaTbqArg.strPlannMultiColl.vDateCurr);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblNomEquipe", strTbaTbqArg.strPlannMultiColl.strEqu.vszEquNomEquipe);
            // The team number stored here is the value szRenvQryWhereForUpdateTbl later compares
            // through IsNull(tblNoEnregEqu, 0). A row and its daily-hour updates are therefore
            // matched on team as well as on collaborator.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblNoEnregEqu", strTbaTbqArg.strPlannMultiColl.strEqu.vlEquNoEnreg);
            // Minute totals are divided by 60d, a double, so fractions of an hour are kept. For
            // example, 450 minutes gives 7.5 hours and 9030 minutes gives 150.5 hours.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsTravaille", Convert.ToDouble(strTbaTbqArg.strForTbl.lSomPtcNombreMinutesTravaillees / 60d));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsNonTravaille", Convert.ToDouble(strTbaTbqArg.strForTbl.lSommMinutesNonTravaillees / 60d));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsPresenceTheorique", Convert.ToDouble(strTbaTbqArg.strForTbl.lTempsPresenceTheorique / 60d));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsBudgete", Convert.ToDouble(strTbaTbqArg.strForTbl.lBuaNombreMinutes / 60d));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsAdministratif", Convert.ToDouble(strTbaTbqArg.strForTbl.lSommMinutesTpsAdm / 60d));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsPlanifie", Convert.ToDouble(strTbaTbqArg.strForTbl.lTacTagNombreMinutes / 60d));
            // Each total is also stored as an hours-and-minutes string, built by
            // szCalcTotMinuteInStringHeureMin from the same raw minute counter. The string field
            // and the numeric field therefore always come from one value.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsTravailleHourMinChaine",
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.strForTbl.lSomPtcNombreMinutesTravaillees, true, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsNonTravailleHourMinChaine",
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.strForTbl.lSommMinutesNonTravaillees, true, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsPresenceTheoriqueHourMinChaine",
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.strForTbl.lTempsPresenceTheorique, true, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsBudgeteHourMinChaine",
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.strForTbl.lBuaNombreMinutes, true, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsAdministratifHourMinChaine",
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.strForTbl.lSommMinutesTpsAdm, true, null));
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbl.rcdDest, "tblTempsPlanifieHourMinChaine",
                ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.strForTbl.lTacTagNombreMinutes, true, null));
            // Saves the pending row. The counters in strForTbl are not cleared here, so a
            // following row reuses them unless the caller runs the queries again or resets them
            // first.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTbl, strTbaTbqArg.strArg);
        }
        //'
        //'Fonction RechOnBddWithRcdtempsForTbl
        //'
        //'Cette fonction permet recherche sur Dbd avec une qry.
        //'
        //'********************************************************************
        //'* Programme : RechOnBddWithRcdtempsForTbl
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure)
        //'* szQryArg As String
        //'* ByRef lNbreArg As Integer
        //'* Objet ...........: rechercher sur Dbd avec une qry. 
        //'********************************************************************
        //'
        private void RechOnBddWithRcdtempsForTbl(ref ConstantsTypes.StruTbaTbq strTbaTbqArg, String szQryArg, ref int lNbreArg)
        {
            // A new local recordset is created for each query, so the successive calls from
            // RechTempsForTbl never share a cursor. It is closed before the method returns,
            // whether or not it had rows.
            Recordset jeuSrcTempsForTblADO = new Recordset();
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(jeuSrcTempsForTblADO, szQryArg, strTbaTbqArg.strArg);
            // lNbreArg is assigned only when the recordset has rows; otherwise the caller's
            // variable keeps its previous value. Every query passed here is an aggregate Sum
            // without Group By, and in SQL such a query returns one row even when nothing matches,
            // with a NULL sum that then goes through lNullZero.
            if (jeuSrcTempsForTblADO.RecordCount > 0)
            {
                jeuSrcTempsForTblADO.MoveFirst();
                // Any query handed to this method must name its result column Nbre001, because
                // that is the only column read.
                lNbreArg = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(jeuSrcTempsForTblADO, "Nbre001"));
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(jeuSrcTempsForTblADO);
        }
        //'
        //'Sub RechTempsForTbl
        //'
        //'Cette procedure permet de faire les recherches pour les temps a afficher dans l'etat.
        //'
        //'********************************************************************
        //'* Programme : RechTempsForTbl
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure)
        //'* Objet ...........: faire les recherches pour les temps a afficher dans l'etat.
        //'********************************************************************
        //'
        private void RechTempsForTbl(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            //' ========================================================
            //'    min travaillees sur calendrier pour collab en cours.
            //' ========================================================
            //
            String szQryForTempsLocal = "Select Sum(ptcNombreMinutesTravaillees) As Nbre001 From viewCalendrierCollaborateur02 ";
            // Worked minutes are summed from the calendar view for the month and year of
            // vFinMoisCourant. Because the filter uses month and year rather than a date range,
            // any date within a month selects that whole month.
            szQryForTempsLocal += " Where colCodeCollabo = ";
            szQryForTempsLocal += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);
            szQryForTempsLocal += " And month(ptcDateCalendrier) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lMoisDate(strTbaTbqArg.strForTbl.vFinMoisCourant), false);
            szQryForTempsLocal += " And year(ptcDateCalendrier) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lAnneeDate(strTbaTbqArg.strForTbl.vFinMoisCourant), false);
            // The sum lands directly in the strForTbl counter through the ref argument. The
            // presence total at the end of this method and the row writer both read it from there.
            RechOnBddWithRcdtempsForTbl(ref strTbaTbqArg, szQryForTempsLocal, ref strTbaTbqArg.strForTbl.lSomPtcNombreMinutesTravaillees);
            
            //' ========================================================
            //'    min non travaillees sur calendrier pour collab en cours.
            //' ========================================================
            //
            szQryForTempsLocal = "SELECT Sum(SommMinutesNonTravaillees) As Nbre001" + 
                           " FROM viewPlageTpsCalendCollNoTrav04 " + 
                           " Where colCodeCollabo = ";
            // Uses the same month and year filter as the worked-minutes query. The two sums
            // therefore cover the same calendar days and can be added together into the
            // theoretical presence total.
            szQryForTempsLocal += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);
            szQryForTempsLocal += " And month(ptcDateCalendrier) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lMoisDate(strTbaTbqArg.strForTbl.vFinMoisCourant), false);
            szQryForTempsLocal += " And year(ptcDateCalendrier) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lAnneeDate(strTbaTbqArg.strForTbl.vFinMoisCourant), false);
            RechOnBddWithRcdtempsForTbl(ref strTbaTbqArg, szQryForTempsLocal, ref strTbaTbqArg.strForTbl.lSommMinutesNonTravaillees);
            
            //' ============================================
            //'    nombres de minutes budgetees priberel pour collab en cours.
            //' ============================================
            //
            szQryForTempsLocal = "SELECT Sum(Bag01.bagNombreMinutes) As Nbre001" + 
                                        " FROM BudgetsActivitesGlobal As Bag01 " +
                                        " Inner Join BudgetsActivites As Bua01 On (Bua01.buaNoEnreg = Bag01.bagNoEnregBua) " + 
                                        " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Bua01.buaNoEnregCol) " + 
                                        " WHERE Col01.colCodeCollabo = ";
            szQryForTempsLocal += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);
            // Budgeted minutes use an inclusive date range from vDebutMoisCourant to
            // vFinMoisCourant, unlike the month-and-year queries. Both bounds must therefore be
            // set before this method runs: the monthly loop sets them to one month, the daily fill
            // to the whole form period.
            szQryForTempsLocal += " AND Bag01.bagDateActivite >= ";
            szQryForTempsLocal += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTbaTbqArg.strForTbl.vDebutMoisCourant, false);
            szQryForTempsLocal += " AND Bag01.bagDateActivite <= ";
            szQryForTempsLocal += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTbaTbqArg.strForTbl.vFinMoisCourant, false);
            RechOnBddWithRcdtempsForTbl(ref strTbaTbqArg, szQryForTempsLocal, ref strTbaTbqArg.strForTbl.lBuaNombreMinutes);
            
            //' ========================================================
            //'    min de tps adm sur calendrier pour collab en cours.
            //' ========================================================
            //
            szQryForTempsLocal = "Select Sum(ptdNombreMinutesTempsAdministratif) As Nbre001 From PlageTpsCalendCollTpsAdm ";
            // Administrative minutes are summed for calendar records belonging to this
            // collaborator. The conditions on ptdDateDebut and ptdDateFin are placed inside the In
            // subquery and require the month bounds to match exactly.
            szQryForTempsLocal = (szQryForTempsLocal + " Where ptdNoEnregCao In (Select Cao01.caoNoEnreg");
            szQryForTempsLocal += " From CalendrierCollaborateur As Cao01 ";
            szQryForTempsLocal += " Inner Join Collaborateurs As Col01 On (Col01.colNoEnreg = Cao01.caoNoEnregCol) ";
            szQryForTempsLocal += " Where colCodeCollabo = ";
            szQryForTempsLocal += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);
            szQryForTempsLocal = (szQryForTempsLocal + " And ptdDateDebut = ");
            szQryForTempsLocal += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTbaTbqArg.strForTbl.vDebutMoisCourant, false);
            szQryForTempsLocal = (szQryForTempsLocal + " And ptdDateFin = ");
            szQryForTempsLocal += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTbaTbqArg.strForTbl.vFinMoisCourant, false);
            // Closes the parenthesis of the In subquery opened above. Every condition appended
            // after the opening parenthesis is part of the subquery.
            szQryForTempsLocal = (szQryForTempsLocal + ")");
            RechOnBddWithRcdtempsForTbl(ref strTbaTbqArg, szQryForTempsLocal, ref strTbaTbqArg.strForTbl.lSommMinutesTpsAdm);
            
            // The planned-time source depends on the strCvr flag. When the flag converts to false,
            // minutes are computed per task from start and end times in TachesCollaborateurs, for
            // the month and year of vFinMoisCourant. Otherwise the allocated minutes in
            // TachesCollaborateursGlobal are summed over the date range. Either way, the result
            // goes to lTacTagNombreMinutes through the single call after this branch.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTbaTbqArg.strPlannMultiColl.strCvr.viCvrAffichePlanningMissionBudgetGlobal) == false)
            {
                // dbo.lGIRenvMinutesEntreDeuxDateTime is a database function evaluated for each
                // task row. Its results are summed over the tasks whose start falls in the
                // selected month and year.
                szQryForTempsLocal = "Select Sum(dbo.lGIRenvMinutesEntreDeuxDateTime(Tac01.tacDateHeureDebut, Tac01.tacDateHeureFin)) As Nbre001";
                szQryForTempsLocal += " From TachesCollaborateurs As Tac01";
                szQryForTempsLocal += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tac01.tacNoEnregCol)";
                szQryForTempsLocal += " Where Col01.colCodeCollabo = ";
                szQryForTempsLocal += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);
                szQryForTempsLocal += " And Month(Tac01.tacDateHeureDebut) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lMoisDate(strTbaTbqArg.strForTbl.vFinMoisCourant), false);
                szQryForTempsLocal += " And Year(Tac01.tacDateHeureDebut) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lAnneeDate(strTbaTbqArg.strForTbl.vFinMoisCourant), false);
            }
            else
            {
                szQryForTempsLocal = "Select Sum(Tag01.tagNombreMinutesAffectees) As Nbre001 " +
                                    " From TachesCollaborateursGlobal As Tag01 " +
                                    " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tag01.tagNoEnregCol) " +
                                    " WHERE Col01.colCodeCollabo = ";
                szQryForTempsLocal += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);
                szQryForTempsLocal += " AND Tag01.tagDate >= ";
                szQryForTempsLocal += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTbaTbqArg.strForTbl.vDebutMoisCourant, false);
                szQryForTempsLocal += " AND Tag01.tagDate <= ";
                szQryForTempsLocal += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTbaTbqArg.strForTbl.vFinMoisCourant, false);
            }
            RechOnBddWithRcdtempsForTbl(ref strTbaTbqArg, szQryForTempsLocal, ref strTbaTbqArg.strForTbl.lTacTagNombreMinutes);
            //''Alimentation des zones cumulant des totaux.
            strTbaTbqArg.strForTbl.lTempsPresenceTheorique = strTbaTbqArg.strForTbl.lSomPtcNombreMinutesTravaillees + strTbaTbqArg.strForTbl.lSommMinutesNonTravaillees;
        }
        //'
        //'Sub RemplirTblBoucleMoisOneCollabo
        //'
        //'Cette procedure permet de boucler sur les mois de la periode pour le collaborateur en cours.
        //'
        //'********************************************************************
        //'* Programme : RemplirTblBoucleMoisOneCollabo
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure)
        //'* Objet ...........: ajouter un enregistrement par mois de la periode pour le collaborateur en cours.
        //'********************************************************************
        //'
        private void RemplirTblBoucleMoisOneCollabo(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // The loop starts at the last day of the month that contains the filter's start date.
            // The first row therefore covers that whole month even when the period starts in the
            // middle of it.
            strTbaTbqArg.strForTbl.vFinMoisCourant = ClassesDAO.CopyLibrary.vRechDateFinMois(strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            Boolean bExitDateWhile = false;
            //'
            while (!(bExitDateWhile == true))
            {
                // The loop continues while iCompDate, comparing the first day of the current month
                // with the filter's end date, returns zero or more. The first negative result ends
                // the loop.
                if ((ClassesDAO.CopyLibrary.iCompDate(ClassesDAO.CopyLibrary.vRechDateDebMois(strTbaTbqArg.strForTbl.vFinMoisCourant), strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) >= 0))
                {
                    // strCvr is refreshed for the current month before the time queries, because
                    // RechTempsForTbl reads its planning flag to choose a source. vFinMoisCourant
                    // is passed by reference, so the month start computed next uses its value
                    // after this call.
                    ClassesDAO.BudgetsActivites01.RechOrAddInCollaborateurVerrou(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strPlannMultiColl.strCvr, ref strTbaTbqArg.strPlannMultiColl.strCol
                            , ref strTbaTbqArg.strForTbl.vFinMoisCourant);
                    // The month start is derived from the month end, which keeps both bounds
                    // inside the same month for the range-based queries.
                    strTbaTbqArg.strForTbl.vDebutMoisCourant = ClassesDAO.CopyLibrary.vRechDateDebMois(strTbaTbqArg.strForTbl.vFinMoisCourant);
                    // The counters are reset before each month's queries.
                    // RechOnBddWithRcdtempsForTbl leaves a counter unchanged when a query gives no
                    // row, so this call keeps one month's figures from leaking into the next.
                    strTbaTbqArg.strForTbl.RazCompteursTemps();
                    //'
                    RechTempsForTbl(ref strTbaTbqArg);
                    AddEnregRegroupeInTempBudgAct25(ref strTbaTbqArg);
                    //'
                    strTbaTbqArg.strForTbl.vFinMoisCourant = ClassesDAO.CopyLibrary.vRechDateFinMois(Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, strTbaTbqArg.strForTbl.vFinMoisCourant));
                }
                else
                {
                    bExitDateWhile = true;
                }
            }
        }
        //'
        //'Sub RemplirTempBudgAct25ForGraphPlanChargeCollabos
        //'
        //'Cette procedure permet de scruter les enregistrements de la table TempCollabo.
        //'
        //'********************************************************************
        //'* Programme : RemplirTempBudgAct25ForGraphPlanChargeCollabos
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) IN,OUT
        //'* Objet ...........: scruter les enregistrements de la table TempCollabo.
        //'********************************************************************
        //'
        private void RemplirTempBudgAct25ForGraphPlanChargeCollabos(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Reads the collaborators this user listed in TempCollabo under the fixed code
            // PLAN_CHARGE_COLL, not under vszCodeApplicationTbaTbqFrm. The join to Collaborateurs
            // lets Col01.* supply the full collaborator record. Ordering by collaborator code sets
            // the order in which rows are added.
            String szSqlLocal = "Select Tco01.tcoCodeCollabo, Col01.* From TempCollabo As Tco01 ";
            szSqlLocal += " Inner Join Collaborateurs As Col01 On (Col01.colCodeCollabo = Tco01.tcoCodeCollabo)";
            szSqlLocal = (szSqlLocal + " Where" + " Tco01.tcoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false));
            szSqlLocal += " And Tco01.tcoCodeApplication = ";
            szSqlLocal += ClassesDAO.Library.szRenvChaineSQL("PLAN_CHARGE_COLL", false);
            szSqlLocal += " Order By Tco01.tcoCodeCollabo";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuTcoOrigADO, szSqlLocal, strTbaTbqArg.strArg);
            // When the list is empty, no row is added, and the recordset is still closed after
            // this block.
            if (strTbaTbqArg.JeuTcoOrigADO.RecordCount > 0)
            {
                strTbaTbqArg.JeuTcoOrigADO.MoveFirst();
                Boolean bExitBoucleForTemp = false;
                while (!(bExitBoucleForTemp == true))
                {
                    if (strTbaTbqArg.JeuTcoOrigADO.EOF == false)
                    {
                        // Loads the collaborator fields from the joined row. The code and name are
                        // then copied into the two fields that the time queries and the row writer
                        // actually read.
                        ClassesDAO.RensStructTables.RensStruTableCollaborateurs(strTbaTbqArg.JeuTcoOrigADO, strTbaTbqArg.strPlannMultiColl.strCol);
                        //'Affectation des variables de tableau
                        strTbaTbqArg.vszCodeCollaboTbaTbqFrm = strTbaTbqArg.strPlannMultiColl.strCol.vszColCodeCollabo;
                        strTbaTbqArg.strForTbl.vszNomCollaboForTbl = strTbaTbqArg.strPlannMultiColl.strCol.vszColNomCollabo;
                        //'
                        RemplirTblBoucleMoisOneCollabo(ref strTbaTbqArg);
                        strTbaTbqArg.JeuTcoOrigADO.MoveNext();
                    }
                    else
                    {
                        bExitBoucleForTemp = true;
                    }
                }
            }
            // Reached on both paths, after the loop or when the list was empty, so the shared
            // JeuTcoOrigADO field is always closed.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTbaTbqArg.JeuTcoOrigADO);
        }
        //'
        //'Sub LancerRemplirTempBudgAct25ForGraphPlanChargeCollabos
        //'
        //'Cette procedure permet d'initialiser les variables et .
        //'de lancer RemplirTempBudgAct25ForGraphPlanChargeCollabos
        //'
        //'********************************************************************
        //'* Programme : LancerRemplirTempBudgAct25ForGraphPlanChargeCollabos
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure)
        //'********************************************************************
        //'
        public void LancerRemplirTempBudgAct25ForGraphPlanChargeCollabos(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Opens the connection held in strArg. It stays open for every query, row add and
            // UPDATE of the run, and is closed only after the report viewer call.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // Resets the break flags of strOrderByTbaTbq before any row is produced for this
            // report.
            ClassesDAO.EtatPriberelMois01.SetFalseRuptureTbaTbqWithStruOrderByTbaTbq(ref strTbaTbqArg.strOrderByTbaTbq);
            // The form period is copied from the filter header. The row writer stores these values
            // as tblDateDebutFrm and tblDateFinFrm, and RensStruNameMois reads them next by
            // reference.
            strTbaTbqArg.vDateDebFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            strTbaTbqArg.vDateFinFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
            //initialisation structure entete special mois
            ClassesDAO.EtatPriberelMois01.RensStruNameMois(ref strTbaTbqArg.strNameMois, ref strTbaTbqArg.vDateDebFrm, ref strTbaTbqArg.vDateFinFrm);
            //suppression enregistrements precedents de la table TempBudgAct25
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct25(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            // Opens the destination recordset that AddEnregRegroupeInTempBudgAct25 writes into. It
            // must be open before the fill and is closed right after it.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTbaTbqArg.strRcdDestTbl, strTbaTbqArg.strArg);
            RemplirTempBudgAct25ForGraphPlanChargeCollabos(ref strTbaTbqArg);
            // Closed after the last row is added and before the report viewer reads TempBudgAct25.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbqArg.strRcdDestTbl, strTbaTbqArg.strArg);
            //'Ouverture du reportviewer avec Rpt pour les ObjectDataSources.
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);
            // The last step, after the report viewer call, closes the connection opened at the
            // start of the method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);
        }
        //'
        //'Cette procedure permet d'ajouter un enregistrement par jour de la periode
        //'dans la table temporaire TempBudgAct25.
        //'
        //'********************************************************************
        //'* Programme : RemplirTempBudgAct25JoursMoisForOneCollOneEquAddEnreg
        //'* ParamŠtres
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure)
        //'********************************************************************
        //'
        private void RemplirTempBudgAct25JoursMoisForOneCollOneEquAddEnreg(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // The daily fill starts at the form's start date and advances one day at a time. Each
            // step writes one row whose tblJourCourant is the current day.
            strTbaTbqArg.strPlannMultiColl.vDateCurr = strTbaTbqArg.vDateDebFrm;
            
            //' ==============================
            //' Dates debut et fin boucle en cours.
            //' ==============================
            strTbaTbqArg.strForTbl.vDebutMoisCourant = strTbaTbqArg.vDateDebFrm;
            //'
            strTbaTbqArg.strForTbl.vFinMoisCourant = strTbaTbqArg.vDateFinFrm;
            Boolean bExitDateWhile = false;
            //'
            while (!(bExitDateWhile == true))
            {
                // The loop continues while iCompDate of the current day against the form's end
                // date returns zero or more, and stops at the first negative result.
                if ((ClassesDAO.CopyLibrary.iCompDate(strTbaTbqArg.strPlannMultiColl.vDateCurr, strTbaTbqArg.vDateFinFrm) >= 0))
                {
                    // The code and name are copied from strCol on each day. RechTempsForTbl reads
                    // no input that changes from day to day, so all daily rows of one collaborator
                    // carry the same totals and differ only in tblJourCourant.
                    strTbaTbqArg.vszCodeCollaboTbaTbqFrm = strTbaTbqArg.strPlannMultiColl.strCol.vszColCodeCollabo;
                    strTbaTbqArg.strForTbl.vszNomCollaboForTbl = strTbaTbqArg.strPlannMultiColl.strCol.vszColNomCollabo;
                    RechTempsForTbl(ref strTbaTbqArg);
                    AddEnregRegroupeInTempBudgAct25(ref strTbaTbqArg);
                    // DateAdd with "y" adds one day to the current day.
                    strTbaTbqArg.strPlannMultiColl.vDateCurr = Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, strTbaTbqArg.strPlannMultiColl.vDateCurr);
                }
                else
                {
                    bExitDateWhile = true;
                }
            }
        }
        //'
        //'Function szRenvQryWhereForUpdateTbl
        //'
        //'Cette fonction permet de generer une clause where pour la qry d'update
        //' des champs renseignes.
        //'
        //'********************************************************************
        //'* Programme : szRenvQryWhereForUpdateTbl
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) in,out
        //'* Objet ...........: generer une clause where pour la qry d'update        
        //' des champs renseignes.
        //'********************************************************************
        //'
        private string szRenvQryWhereForUpdateTbl(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            String szRetourLocal;
            // Starts from the poste and application filter, with the Where keyword and no table
            // prefix, then narrows it to the current collaborator and team. Example for team 12: "
            // Where tblNoPoste = P And tblCodeApplication = A And tblCodeCollabo = C And
            // IsNull(tblNoEnregEqu, 0) = 12".
            szRetourLocal = szRenvWhereTblNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            szRetourLocal = (szRetourLocal + " And tblCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strPlannMultiColl.strCol.vszColCodeCollabo, false));
            // IsNull is the SQL Server null replacement, so rows whose team number is NULL are
            // compared as 0. They match when the current team number converts to 0.
            szRetourLocal = (szRetourLocal + " And IsNull(tblNoEnregEqu, 0) = ");
            szRetourLocal += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strPlannMultiColl.strEqu.vlEquNoEnreg), false);
            return szRetourLocal;
        }
        //'Calcul des heures travaillees.
        //'
        //'Cette procedure permet de remplir la zone des heures quotidiennes travaillees.
        //'
        //'********************************************************************
        //'* Programme : RemplirTempBudgAct25JoursMoisHeuresTravailleesFromPtcOneCollOneEqu
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) in,out
        //'* Objet ...........: remplir la zone des heures quotidiennes travaillees.
        //'********************************************************************
        //'
        private void RemplirTempBudgAct25JoursMoisHeuresTravailleesFromPtcOneCollOneEqu(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // The filter is built once from the collaborator and team loaded when this method is
            // called, and is reused in every day's UPDATE.
            String szQryWhereForTbalLocal = szRenvQryWhereForUpdateTbl(ref strTbaTbqArg);
            //' ========================================================
            //'    min travaillees sur calendrier pour collab en cours.
            //' ========================================================
            //
            String szQryForFicheProductiviteLocal = "Select ptcDateCalendrier, Sum(ptcNombreMinutesTravaillees) As Nbre001 From viewCalendrierCollaborateur02 ";
            szQryForFicheProductiviteLocal += " Where colCodeCollabo = ";
            szQryForFicheProductiviteLocal += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strPlannMultiColl.strCol.vszColCodeCollabo, false);
            szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + " And ptcDateCalendrier >= ");
            szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTbaTbqArg.vDateDebFrm, false));
            szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + " And ptcDateCalendrier <= ");
            szQryForFicheProductiviteLocal += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTbaTbqArg.vDateFinFrm, false);
            szQryForFicheProductiviteLocal += " Group By ptcDateCalendrier";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szQryForFicheProductiviteLocal, strTbaTbqArg.strArg);
            if (strTbaTbqArg.JeuCmaOrigADO.RecordCount > 0)
            {
                strTbaTbqArg.JeuCmaOrigADO.MoveFirst();
                Boolean bExitWhileLocal = false;
                while (!(bExitWhileLocal == true))
                {
                    if (strTbaTbqArg.JeuCmaOrigADO.EOF == false)
                    {
                        // Each date gets its own UPDATE on the rows of this user, application,
                        // collaborator and team whose tblJourCourant equals that date. A date with
                        // no matching row changes nothing, and rows for dates missing from the
                        // result are not touched.
                        szQryForFicheProductiviteLocal = "Update TempBudgAct25 Set tblTempsTravailleQuotidien = ";
                        //' On transforme les minutes en heures.
                        szQryForFicheProductiviteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(Convert.ToInt32(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "Nbre001")) / 60d), false);
                        szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + szQryWhereForTbalLocal);
                        szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + " And tblJourCourant = ");
                        szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcDateCalendrier"), false));
                        // The UPDATE runs with No for both the exception dialog and the
                        // end-program option, as do the other statements in this class.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryForFicheProductiviteLocal, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        strTbaTbqArg.JeuCmaOrigADO.MoveNext();
                    }
                    else
                    {
                        bExitWhileLocal = true;
                    }
                }
            }
            // The shared JeuCmaOrigADO field is closed here because the planned-hours pass reopens
            // the same field with its own query.
            strTbaTbqArg.JeuCmaOrigADO.Close();
        }
        //'Calcul des heures planifiees.
        //'
        //'Cette procedure permet de remplir la zone des heures planifiees quotidiennes.
        //'
        //'********************************************************************
        //'* Programme : RemplirTempBudgAct25JoursMoisHeuresPlanifieesFromTagOneCollOneEqu
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) in,out
        //'* Objet ...........: remplir la zone des heures planifiees quotidiennes.
        //'********************************************************************
        //'
        private void RemplirTempBudgAct25JoursMoisHeuresPlanifieesFromTagOneCollOneEqu(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            String szQryWhereForTbalLocal = szRenvQryWhereForUpdateTbl(ref strTbaTbqArg);
            // Planned minutes come from TachesCollaborateursGlobal, grouped by tagDate over the
            // form period. The sum is named NbreMin0014, the column read in the loop below.
            String szQryForFicheProductiviteLocal = "Select Tag01.tagDate, Sum(Tag01.tagNombreMinutesAffectees) As NbreMin0014 " +
                                                    " From TachesCollaborateursGlobal As Tag01 " +
                                                    " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tag01.tagNoEnregCol) " +
                                                    " WHERE Col01.colCodeCollabo = ";
            szQryForFicheProductiviteLocal += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strPlannMultiColl.strCol.vszColCodeCollabo, false);
            szQryForFicheProductiviteLocal += " AND Tag01.tagDate >= ";
            szQryForFicheProductiviteLocal += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTbaTbqArg.vDateDebFrm, false);
            szQryForFicheProductiviteLocal += " AND Tag01.tagDate <= ";
            szQryForFicheProductiviteLocal += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTbaTbqArg.vDateFinFrm, false);
            szQryForFicheProductiviteLocal += " Group By Tag01.tagDate";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szQryForFicheProductiviteLocal, strTbaTbqArg.strArg);
            if (strTbaTbqArg.JeuCmaOrigADO.RecordCount > 0)
            {
                strTbaTbqArg.JeuCmaOrigADO.MoveFirst();
                Boolean bExitWhileLocal = false;
                while (!(bExitWhileLocal == true))
                {
                    if (strTbaTbqArg.JeuCmaOrigADO.EOF == false)
                    {
                        szQryForFicheProductiviteLocal = "Update TempBudgAct25 Set tblTempsPlanifieQuotidien = ";
                        // Uses the same rounding to whole hours as the worked hours. For example,
                        // 150 minutes is 2.5 and gives 2.
                        szQryForFicheProductiviteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(Convert.ToInt32(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "NbreMin0014")) / 60d), false);
                        szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + szQryWhereForTbalLocal);
                        szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + " And tblJourCourant = ");
                        szQryForFicheProductiviteLocal += ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tagDate"), false);
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryForFicheProductiviteLocal, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        strTbaTbqArg.JeuCmaOrigADO.MoveNext();
                    }
                    else
                    {
                        bExitWhileLocal = true;
                    }
                }
            }
            strTbaTbqArg.JeuCmaOrigADO.Close();
        }
        //'Calcul des heures planifiees sur TachesCollaborateurs.
        //'
        //'Cette procedure permet de remplir la zone des heures planifiees quotidiennes.
        //'
        //'********************************************************************
        //'* Programme : RemplirTempBudgAct25JoursMoisHeuresPlanifieesFromTacOneCollOneEqu
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) in,out
        //'* Objet ...........: remplir la zone des heures planifiees quotidiennes.
        //'********************************************************************
        //'
        private void RemplirTempBudgAct25JoursMoisHeuresPlanifieesFromTacOneCollOneEqu(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            String szQryWhereForTbalLocal = szRenvQryWhereForUpdateTbl(ref strTbaTbqArg);
            // Sums task minutes per day number of the task start, but only for the month and year
            // of vDateDebFrm. The day number is turned back into a full date inside the loop.
            String szQryForFicheProductiviteLocal = "Select Day(Tac01.tacDateHeureDebut) As Day001, ";
            szQryForFicheProductiviteLocal += "Sum(dbo.lGIRenvMinutesEntreDeuxDateTime(Tac01.tacDateHeureDebut, Tac01.tacDateHeureFin)) As SomMin ";
            szQryForFicheProductiviteLocal += "From TachesCollaborateurs As Tac01";
            szQryForFicheProductiviteLocal += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tac01.tacNoEnregCol)";
            szQryForFicheProductiviteLocal += " Where Col01.colCodeCollabo = ";
            szQryForFicheProductiviteLocal += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strPlannMultiColl.strCol.vszColCodeCollabo, false);
            szQryForFicheProductiviteLocal += " And Month(Tac01.tacDateHeureDebut) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lMoisDate(strTbaTbqArg.vDateDebFrm), false);
            szQryForFicheProductiviteLocal += " And Year(Tac01.tacDateHeureDebut) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lAnneeDate(strTbaTbqArg.vDateDebFrm), false);
            szQryForFicheProductiviteLocal += " Group By Day(Tac01.tacDateHeureDebut)";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szQryForFicheProductiviteLocal, strTbaTbqArg.strArg);
            if (strTbaTbqArg.JeuCmaOrigADO.RecordCount > 0)
            {
                strTbaTbqArg.JeuCmaOrigADO.MoveFirst();
                Boolean bExitWhileLocal = false;
                while (!(bExitWhileLocal == true))
                {
                    if (strTbaTbqArg.JeuCmaOrigADO.EOF == false)
                    {
                        // Rebuilds a date from the year and month of vDateDebFrm and the grouped
                        // day number; for example, day 14 gives the 14th of the start month. That
                        // date is then matched against tblJourCourant.
                        DateTime vDateValueDayLocal = Convert.ToDateTime(Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strTbaTbqArg.vDateDebFrm), ClassesDAO.CopyLibrary.lMoisDate(strTbaTbqArg.vDateDebFrm), ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "Day001"))));
                        szQryForFicheProductiviteLocal = "Update TempBudgAct25 Set tblTempsPlanifieQuotidien = ";
                        // SomMin goes through the same rounding to whole hours as the other daily
                        // fields.
                        szQryForFicheProductiviteLocal += ClassesDAO.Library.szRenvNbreSQLInteger(Convert.ToInt32(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMin")) / 60d), false);
                        szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + szQryWhereForTbalLocal);
                        szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + " And tblJourCourant = ");
                        szQryForFicheProductiviteLocal = (szQryForFicheProductiviteLocal + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateValueDayLocal, false));
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryForFicheProductiviteLocal, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                        strTbaTbqArg.JeuCmaOrigADO.MoveNext();
                    }
                    else
                    {
                        bExitWhileLocal = true;
                    }
                }
            }
            strTbaTbqArg.JeuCmaOrigADO.Close();
        }
        //'
        //'Cette procedure permet de remplir la zone tblJourMoisCourant.
        //'
        //'********************************************************************
        //'* Programme : RensFieldTblJourMoisCourant
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) in,out
        //'********************************************************************
        //'
        private void RensFieldTblJourMoisCourant(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Sets tblJourMoisCourant to the day of the month of tblJourCourant for every row of
            // this user and application, for example 14 for the 14th. Rows without a day are
            // excluded by the Is Not NULL condition.
            String szQryUpdateStringLocal = "Update TempBudgAct25 Set tblJourMoisCourant = Day(tblJourCourant) ";
            szQryUpdateStringLocal += szRenvWhereTblNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            szQryUpdateStringLocal += " And tblJourCourant Is Not NULL ";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryUpdateStringLocal, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        //'
        //'Cette procedure permet de renseigner les enregistrements de la table TempBudgAct25 utilis馥 pour l'affichage
        //'des equipes ou des collaborateurs chaque jours au mois.
        //'
        //'********************************************************************
        //'* Programme : RemplirTempBudgAct25JoursMoisWithEquRensEnregOneCollOneEqu
        //'* ParamŠtres
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure)
        //'* Objet ...........: renseigner les enregistrements de la table TempBudgAct25 utilis馥 pour l'affichage
        //'des equipes ou des collaborateurs chaque jours au mois.
        //'********************************************************************
        //'
        private void RemplirTempBudgAct25JoursMoisWithEquRensEnregOneCollOneEqu(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Worked hours are filled first. Planned hours then come from one of two sources,
            // chosen by the same strCvr flag that RechTempsForTbl reads, so the daily and total
            // planned figures use the same table.
            RemplirTempBudgAct25JoursMoisHeuresTravailleesFromPtcOneCollOneEqu(ref strTbaTbqArg);
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTbaTbqArg.strPlannMultiColl.strCvr.viCvrAffichePlanningMissionBudgetGlobal) == false)
            {
                RemplirTempBudgAct25JoursMoisHeuresPlanifieesFromTacOneCollOneEqu(ref strTbaTbqArg);
            }
            else
            {
                RemplirTempBudgAct25JoursMoisHeuresPlanifieesFromTagOneCollOneEqu(ref strTbaTbqArg);
            }
        }
        //'
        //'Cette procedure permet de parcourir les equipes et de rechercher ou ajouter
        //'le verrou de chaque collaborateur.
        //'
        //'********************************************************************
        //'* Programme : RemplirTempBudgAct25JoursMoisWithEquRensEnreg
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) in,out
        //'********************************************************************
        //'
        private void RemplirTempBudgAct25JoursMoisWithEquRensEnreg(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // The team query depends on the user's rights in strDroitsCollPriberel, which
            // RechDroitUtilisateurForEquipesWithStruTbaTbq must load first.
            String szSelectTableEquipeLocal = ClassesDAO.EquipesPriberel01.szRenvQryForEquipesOrGraphiqueTreeView(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strDroitsCollPriberel);
            // Opens the team list built from the user's rights. Each row carries team, team-member
            // and collaborator columns, which are read into three structures in the loop.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuEquOrigADO, szSelectTableEquipeLocal, strTbaTbqArg.strArg);
            if (strTbaTbqArg.JeuEquOrigADO.RecordCount > 0)
            {
                strTbaTbqArg.JeuEquOrigADO.MoveFirst();
                Boolean bExitWhileLocal = false;
                while (!(bExitWhileLocal == true))
                {
                    if (strTbaTbqArg.JeuEquOrigADO.EOF == false)
                    {
                        ClassesDAO.RensStructTables.RensStruTableEquipe(strTbaTbqArg.JeuEquOrigADO, strTbaTbqArg.strPlannMultiColl.strEqu);
                        ClassesDAO.RensStructTables.RensStruTableEquipeCollabo(strTbaTbqArg.JeuEquOrigADO, strTbaTbqArg.strPlannMultiColl.strEqc);
                        ClassesDAO.RensStructTables.RensStruTableCollaborateurs(strTbaTbqArg.JeuEquOrigADO, strTbaTbqArg.strPlannMultiColl.strCol);
                        // strCvr is looked up or added for each collaborator with the form's end
                        // date, so the planned-hours source chosen next follows that
                        // collaborator's record.
                        ClassesDAO.BudgetsActivites01.RechOrAddInCollaborateurVerrou(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strPlannMultiColl.strCvr, ref strTbaTbqArg.strPlannMultiColl.strCol
                , ref strTbaTbqArg.vDateFinFrm);
                        // This pass applies no team filter. For a team skipped when rows were
                        // added, no TempBudgAct25 row holds that team number, so its UPDATE
                        // statements match nothing.
                        RemplirTempBudgAct25JoursMoisWithEquRensEnregOneCollOneEqu(ref strTbaTbqArg);
                        strTbaTbqArg.JeuEquOrigADO.MoveNext();
                    }
                    else
                    {
                        bExitWhileLocal = true;
                    }
                }
            }
            strTbaTbqArg.JeuEquOrigADO.Close();
        }
        //'
        //'Cette procedure permet d'ajouter les enregistrements de la table TempBudgAct25 utilis馥 pour l'affichage
        //'des equipes ou des collaborateurs chaque jours au mois.
        //'
        //'********************************************************************
        //'* Programme : RemplirTempBudgAct25JoursMoisWithEquAddEnreg
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) in,out
        //'* Objet ...........: ajouter les enregistrements de la table TempBudgAct25 utilis馥 pour l'affichage
        //'des equipes ou des collaborateurs chaque jours au mois.
        //'********************************************************************
        //'
        private void RemplirTempBudgAct25JoursMoisWithEquAddEnreg(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // bExitWhileBoucleEquipes ends the loop over team rows. bExitWhileEquipes is set again
            // on every row and marks whether that row is processed.
            Boolean bExitWhileEquipes = false;
            Boolean bExitWhileBoucleEquipes = false;
            //
            String szSelectTableEquipeLocal = ClassesDAO.EquipesPriberel01.szRenvQryForEquipesOrGraphiqueTreeView(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strDroitsCollPriberel);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuEquOrigADO, szSelectTableEquipeLocal, strTbaTbqArg.strArg);
            if (strTbaTbqArg.JeuEquOrigADO.RecordCount > 0)
            {
                strTbaTbqArg.JeuEquOrigADO.MoveFirst();
                bExitWhileBoucleEquipes = false;
                while (!(bExitWhileBoucleEquipes == true))
                {
                    if (strTbaTbqArg.JeuEquOrigADO.EOF == false)
                    {
                        ClassesDAO.RensStructTables.RensStruTableEquipe(strTbaTbqArg.JeuEquOrigADO, strTbaTbqArg.strPlannMultiColl.strEqu);
                        ClassesDAO.RensStructTables.RensStruTableEquipeCollabo(strTbaTbqArg.JeuEquOrigADO, strTbaTbqArg.strPlannMultiColl.strEqc);
                        ClassesDAO.RensStructTables.RensStruTableCollaborateurs(strTbaTbqArg.JeuEquOrigADO, strTbaTbqArg.strPlannMultiColl.strCol);
                        bExitWhileEquipes = true;
                        //'si equipe recherche on lance que pour elle sinon on lance tout.
                        if ((ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe) != 0) & (ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe) != ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strPlannMultiColl.strEqu.vlEquNoEnreg)))
                        {
                            bExitWhileEquipes = false;
                        }
                        if (bExitWhileEquipes == true)
                        {
                            // Adds one row per day of the form period for the collaborator and
                            // team just loaded. strCvr is not looked up in this pass, so
                            // RechTempsForTbl reads the flag the structure already holds.
                            RemplirTempBudgAct25JoursMoisForOneCollOneEquAddEnreg(ref strTbaTbqArg);
                        }
                        strTbaTbqArg.JeuEquOrigADO.MoveNext();
                    }
                    else
                    {
                        bExitWhileBoucleEquipes = true;
                    }
                }
            }
            strTbaTbqArg.JeuEquOrigADO.Close();
        }
        //'
        //'Sub LancerRemplirTempBudgAct25ForGraphMensuelOneCollabo
        //'
        //'Cette procedure permet d'initialiser des variables avant lancement de fillTempBudgAct25.
        //'
        //'********************************************************************
        //'* Programme : LancerRemplirTempBudgAct25ForGraphMensuelOneCollabo
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) in,out
        //'* Objet ...........: initialiser des variables avant lancement de fillTempBudgAct25.
        //'********************************************************************
        //'
        public void LancerRemplirTempBudgAct25ForGraphMensuelOneCollabo(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ClassesDAO.EtatPriberelMois01.SetFalseRuptureTbaTbqWithStruOrderByTbaTbq(ref strTbaTbqArg.strOrderByTbaTbq);
            strTbaTbqArg.vDateDebFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            strTbaTbqArg.vDateFinFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
            // Only the collaborator code is set before the lookup.
            // bRechEnregTableCollaborateursWithCode is given strCol, whose name field the daily
            // rows later read.
            strTbaTbqArg.strPlannMultiColl.strCol.vszColCodeCollabo = strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strTbaTbqArg.strArg, strTbaTbqArg.strPlannMultiColl.strCol);
            // Fetches the collaborator record for the form's end date before any time query,
            // because both RechTempsForTbl and the planned-hours pass read its flag.
            ClassesDAO.BudgetsActivites01.RechOrAddInCollaborateurVerrou(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strPlannMultiColl.strCvr, ref strTbaTbqArg.strPlannMultiColl.strCol
                , ref strTbaTbqArg.vDateFinFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct25(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTbaTbqArg.strRcdDestTbl, strTbaTbqArg.strArg);
            // strEqu is not loaded in this path. Rows store whatever team number it holds, and the
            // later UPDATE statements compare with that same value through IsNull(tblNoEnregEqu,
            // 0).
            RemplirTempBudgAct25JoursMoisForOneCollOneEquAddEnreg(ref strTbaTbqArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbqArg.strRcdDestTbl, strTbaTbqArg.strArg);
            // Runs after the destination recordset is closed, as separate SQL UPDATE statements on
            // the rows just added.
            RemplirTempBudgAct25JoursMoisWithEquRensEnregOneCollOneEqu(ref strTbaTbqArg);
            //'Pour gestion champs JourMois.
            RensFieldTblJourMoisCourant(ref strTbaTbqArg);
            //'Ouverture du reportviewer avec Rpt pour les ObjectDataSources.
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);
        }
        //'
        //'Cette procedure permet de charger les droits de l'utilisateur pour les equipes.
        //'
        //'********************************************************************
        //'* Programme : RechDroitUtilisateurForEquipesWithStruTbaTbq
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) in,out
        //'********************************************************************
        //'
        public void RechDroitUtilisateurForEquipesWithStruTbaTbq(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // The load-form structure is only a local value the loader requires. Only
            // strDroitsCollPriberel is used afterwards.
            ConstantsTypes.StruGestCollOnLoadForm strGestCollOnLoadFormLocal = new ConstantsTypes.StruGestCollOnLoadForm();
            ClassesDAO.BudgetsActivites00.LoadCollaboAndDroitUtilisateurForPriberel(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strDroitsCollPriberel, ref strGestCollOnLoadFormLocal, true);
        }
        //'
        //'Sub LancerRemplirTempBudgAct25ForGraphMensuelEquipes
        //'
        //'Cette procedure permet d'initialiser des variables avant lancement de fillTempBudgAct25.
        //'
        //'********************************************************************
        //'* Programme : LancerRemplirTempBudgAct25ForGraphMensuelEquipes
        //'* Param鑑res
        //'* ByRef strTbaTbqArg As ConstantsTypes.StruTbaTbq (structure) in,out
        //'* Objet ...........: initialiser des variables avant lancement de fillTempBudgAct25.
        //'********************************************************************
        //'
        public void LancerRemplirTempBudgAct25ForGraphMensuelEquipes(ref ConstantsTypes.StruTbaTbq strTbaTbqArg)
        {
            // Must run before both team passes below, which build their query from
            // strDroitsCollPriberel.
            RechDroitUtilisateurForEquipesWithStruTbaTbq(ref strTbaTbqArg);
            //'
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            ClassesDAO.EtatPriberelMois01.SetFalseRuptureTbaTbqWithStruOrderByTbaTbq(ref strTbaTbqArg.strOrderByTbaTbq);
            strTbaTbqArg.vDateDebFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            strTbaTbqArg.vDateFinFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct25(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTbaTbqArg.strRcdDestTbl, strTbaTbqArg.strArg);
            // First pass: adds the daily rows for each team row kept by the team filter, through
            // the destination recordset opened just before.
            RemplirTempBudgAct25JoursMoisWithEquAddEnreg(ref strTbaTbqArg);
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbqArg.strRcdDestTbl, strTbaTbqArg.strArg);
            // This pass reads the teams again, refreshes the locks and updates the daily hours
            // of each team member's rows.
            RemplirTempBudgAct25JoursMoisWithEquRensEnreg(ref strTbaTbqArg);
            //'Pour gestion champs JourMois.
            RensFieldTblJourMoisCourant(ref strTbaTbqArg);
            //'Ouverture du reportviewer avec Rpt pour les ObjectDataSources.
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);
            // Closes the connection opened at the start of the method, after the report viewer
            // call.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);
        }
    }
}
