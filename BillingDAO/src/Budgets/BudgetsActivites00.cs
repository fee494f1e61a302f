/*
 * Supports the budget and planning screens. It works out a collaborator's time range for one day
 * and checks whether a budget line may still be changed. It records closures and reports of
 * activity minutes in PlanningActiviteModif, assigns tasks in TachesCollaborateurs and fills the
 * month-selection combo. Data goes in and out through ref structures, mainly
 * StruPlannCollPriberel, whose fields are read as inputs and written as results. SQL text is built
 * with the ClassesDAO formatting helpers, and each query opens its own ADO recordset, which is
 * closed before the method returns. Most public operations that write open the SQL Server
 * connection before their database work and close it afterwards, and the private helpers they call
 * run inside that open connection.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using System.Text;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Keeps no state of its own beyond the helper references set in the constructor. Results go
    /// back through the ref structures the callers pass in, so after each call a caller reads the
    /// outputs from fields of those structures rather than from return values, except for the
    /// boolean and string methods.
    /// </summary>
    public class BudgetsActivites00
    {
        /// <summary>
        /// Shared context object. Besides being handed to each helper and form built here, it is
        /// used directly to hide the main window before the journal report opens.
        /// </summary>
        private global::BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the library objects used for SQL formatting, recordset reads, record
        /// lookups, date arithmetic and dialogs. Nearly every step in this class goes through it.
        /// </summary>
        private global::BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used by InsertPamForReport to reset the receiving collaborator record when no report
        /// code is supplied.
        /// </summary>
        private global::BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private global::BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private global::BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        private global::BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Stores the two shared objects and builds the helper instances from them. It does no
        /// database work, so it can run before any connection is opened.
        /// </summary>
        public BudgetsActivites00(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new global::BillingDAO.LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new global::BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01
                = new global::BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            DataGridView01 = new global::BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Finds the time range on one day covered by the collaborator's tasks that belong to the
        /// planning line's bag, carry no PAM number and are not marked for automatic assignment. It
        /// writes the range's start, end and length in minutes into strPlannForRepPlan, where
        /// ReporterActiviteOnPlanningPriberelWithPeriodiciteWithTac reads the start and end.
        /// </summary>
        public void CalculPlageHoraireReaffectationAutom(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            Recordset AdoRsTemp01 = new Recordset();
            int? lHeureDebut;
            int? lHeureFin;
            bool bExitDo;
            bool bFirstTaskPassed;
            bool bFindNonAffecte;
            string szSqlTemp;

            lHeureDebut = null;
            lHeureFin = null;
            bExitDo = false;
            bFirstTaskPassed = false;

            // Times are fetched as HHMMSS strings so they can be turned into minute counts below.
            // The Order By on start time gives the walk the chronological order that the run
            // detection depends on.
            szSqlTemp = "SELECT Tac01.tacNoEnreg, Tac01.tacNoEnregBag, ";
            szSqlTemp += "Tac01.tacAffectationAutomatique, Tac01.tacNoEnregPam, ";
            szSqlTemp += "dbo.szGIRenvDateHeureHHMMSS(Tac01.tacDateHeureDebut) As tacDateHeureDebutHHMMSS, ";
            szSqlTemp += "dbo.szGIRenvDateHeureHHMMSS(Tac01.tacDateHeureFin) As tacDateHeureFinHHMMSS ";
            szSqlTemp += " FROM TachesCollaborateurs As Tac01 ";
            szSqlTemp += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tac01.tacNoEnregCol) ";
            // The left join is then filtered on the collaborator code in the WHERE clause, so
            // tasks with no matching collaborator row drop out of the result.
            szSqlTemp += " WHERE dbo.vGIDateJJMMAAAAWithDateTime(Tac01.tacDateHeureDebut) = ";
            szSqlTemp += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPlannCollPriberelArg.strPlannForRepPlan.avDatePlanningLiSaTpsForRepPlan, false);
            szSqlTemp += " And Col01.colCodeCollabo = ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForRepPlan.szCodeCollaboForRepPlan, false);
            szSqlTemp += " Order By Tac01.tacDateHeureDebut";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(AdoRsTemp01, szSqlTemp, strPlannCollPriberelArg.strArg);
            // With no rows the loop is skipped entirely and both bounds stay null.
            if (AdoRsTemp01.RecordCount > 0)
            {
                AdoRsTemp01.MoveFirst();
                bExitDo = false;
                // The loop ends either on EOF or when a non-matching task follows a matching one;
                // bExitDo is the only exit.
                while (!(bExitDo == true))
                {
                    if (!AdoRsTemp01.EOF)
                    {
                        // Missing times become zero through lNullZero, so lHDebut and lHFin hold a
                        // number once read, even for a task with no stored time.
                        int? lHDebut = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.Library.vlRenvMinutesWithStringHHMMSS(ClassesDAO.LibraryBdd.vszNullValueDbADODB(AdoRsTemp01, "tacDateHeureDebutHHMMSS")));
                        int? lHFin = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.Library.vlRenvMinutesWithStringHHMMSS(ClassesDAO.LibraryBdd.vszNullValueDbADODB(AdoRsTemp01, "tacDateHeureFinHHMMSS")));
                        // A task falls outside the range if any one of three tests holds: it
                        // belongs to another bag than the line, it carries a non-zero PAM number,
                        // or its automatic-assignment flag is set.
                        bFindNonAffecte = false;
                        if (!strPlannCollPriberelArg.strPlannForRepPlan.vlBagNoEnregLiSaTpsForRepPlan.Equals(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(
                            AdoRsTemp01, "tacNoEnregBag"))))
                        {
                            bFindNonAffecte = true;
                        }

                        if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(AdoRsTemp01, "tacNoEnregPam")) != 0)
                        {
                            bFindNonAffecte = true;
                        }
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(AdoRsTemp01, "tacAffectationAutomatique")))
                        {
                            bFindNonAffecte = true;
                        }

                        // Outside tasks before the first matching one are skipped. The first
                        // outside task after a match ends the walk, so only the first unbroken run
                        // of matching tasks counts. Later matching tasks after a gap are ignored.
                        if (bFindNonAffecte)
                        {
                            if (bFirstTaskPassed)
                            {
                                bExitDo = true;
                            }
                        }
                        else
                        {
                            bFirstTaskPassed = true;
                            // The start is fixed once, by the first matching task, while the end
                            // moves with each later one. Matching tasks converted to 540–600 and
                            // 600–690 give a start of 540 and an end of 690.
                            if (ClassesDAO.CopyLibrary.bTesteIsNull(lHeureDebut))
                            {
                                lHeureDebut = lHDebut;
                            }
                            lHeureFin = lHFin;
                        }
                        // Advancing happens for matching and non-matching rows alike, so a skipped
                        // leading task does not stall the loop.
                        AdoRsTemp01.MoveNext();
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }
            AdoRsTemp01.Close();

            // With no matching task both bounds are stored as null, and the duration below becomes
            // 0 − 0 = 0. With the example above it becomes 690 − 540 = 150.
            strPlannCollPriberelArg.strPlannForRepPlan.vlHeureDebutPlageHoraireForRepPlan = lHeureDebut;
            strPlannCollPriberelArg.strPlannForRepPlan.vlHeureFinPlageHoraireForRepPlan = lHeureFin;
            strPlannCollPriberelArg.strPlannForRepPlan.vlDureePlageHoraireForRepPlan =
                ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannForRepPlan.vlHeureFinPlageHoraireForRepPlan)
                - ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannForRepPlan.vlHeureDebutPlageHoraireForRepPlan);
        }

        /// <summary>
        /// Configures a ClsQryForDbcCollabor01 with the current user, the caller's dossier filter
        /// and budgets-time rights, then runs it. It copies the archive group and two rights flags
        /// it computed back into the structure and returns the query text meant for the
        /// collaborator combo.
        /// </summary>
        public string szRenvQryForCtrlCollaboPriberel01(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bWithCollaboNullOnDbcArg)
        {
            global::BillingDAO.Collab.ClsQryForDbcCollabor01 clsQryForDbcCollabor01VpdFrm
                = new global::BillingDAO.Collab.ClsQryForDbcCollabor01(ArgumentsDAO, ClassesDAO);

            // In:
            clsQryForDbcCollabor01VpdFrm.gszCodeCurrentUserVpdFrm = strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm();
            // The dossier filter flag and code are taken from the structure as they stand. A false
            // flag passes the dossier code along unused or not, depending on the helper.
            clsQryForDbcCollabor01VpdFrm.gbWithDossierPriberelForQryCtrlCollVpdFrm = strPlannCollPriberelArg.bWithDossierPriberelForQryCtrlColl;
            clsQryForDbcCollabor01VpdFrm.gszCodeDossierForQryCtrlCollVpdFrm = strPlannCollPriberelArg.szCodeDossierForQryCtrlColl;
            clsQryForDbcCollabor01VpdFrm.gbWithCollaboNullOnDbcVpdFrm = bWithCollaboNullOnDbcArg;
            clsQryForDbcCollabor01VpdFrm.gEnumDroitsUserVpdFrm = EnumDroitsUser.BudgetsTemps;
            // The output fields read below hold meaningful values only after this call has run on
            // the freshly built helper.
            clsQryForDbcCollabor01VpdFrm.szRenvQryForCtrlCollaboPriberel01();

            // Out:
            strPlannCollPriberelArg.viGrpColArchiveForFrm = clsQryForDbcCollabor01VpdFrm.gviGrpColArchiveForFrmResFrm;
            strPlannCollPriberelArg.bTousDroitsOnPriberelForFrm = clsQryForDbcCollabor01VpdFrm.gbTousDroitsOnPriberelForFrmResFrm;
            strPlannCollPriberelArg.bDroitsResponsableEquipeForFrm
                = clsQryForDbcCollabor01VpdFrm.gbDroitsResponsableEquipeForFrmResFrm;

            return clsQryForDbcCollabor01VpdFrm.gszQryForDbComboResFrm;
        }

        /// <summary>
        /// Follows the same sequence as szRenvQryForCtrlCollaboPriberel01, but with the dossier
        /// filter switched off and billing rights requested. It fills
        /// bTousDroitsOnFacturationForFrm instead of the budgets all-rights flag, which it leaves
        /// untouched.
        /// </summary>
        public string szRenvQryForCtrlCollaboFacturation01(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bWithCollaboNullOnDbcArg)
        {
            global::BillingDAO.Collab.ClsQryForDbcCollabor01 clsQryForDbcCollabor01VpdFrm
                = new global::BillingDAO.Collab.ClsQryForDbcCollabor01(ArgumentsDAO, ClassesDAO);

            // In:
            clsQryForDbcCollabor01VpdFrm.gszCodeCurrentUserVpdFrm = strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm();
            clsQryForDbcCollabor01VpdFrm.gbWithDossierPriberelForQryCtrlCollVpdFrm = false;
            // The dossier code is cleared to null to match the disabled dossier filter on the line
            // above.
            clsQryForDbcCollabor01VpdFrm.gszCodeDossierForQryCtrlCollVpdFrm = null;
            clsQryForDbcCollabor01VpdFrm.gbWithCollaboNullOnDbcVpdFrm = bWithCollaboNullOnDbcArg;
            clsQryForDbcCollabor01VpdFrm.gEnumDroitsUserVpdFrm = EnumDroitsUser.Facturation;
            clsQryForDbcCollabor01VpdFrm.szRenvQryForCtrlCollaboPriberel01();

            // Out:
            strPlannCollPriberelArg.viGrpColArchiveForFrm = clsQryForDbcCollabor01VpdFrm.gviGrpColArchiveForFrmResFrm;
            strPlannCollPriberelArg.bTousDroitsOnFacturationForFrm
                = clsQryForDbcCollabor01VpdFrm.gbTousDroitsOnFacturationForFrmResFrm;
            strPlannCollPriberelArg.bDroitsResponsableEquipeForFrm
                = clsQryForDbcCollabor01VpdFrm.gbDroitsResponsableEquipeForFrmResFrm;

            return clsQryForDbcCollabor01VpdFrm.gszQryForDbComboResFrm;
        }

        /// <summary>
        /// Returns true when the target collaborator already has at least one task overlapping the
        /// proposed start and end minutes on the chosen day. bAffecterTempsPlanningOnPriberel uses
        /// it to warn before hours are overwritten.
        /// </summary>
        private bool bRechIfActivityPresenteOnPlageHoraireOneDayOneColl(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szSqlTemp = "SELECT COUNT(*) AS nbDejaPresente ";
            szSqlTemp += "From TachesCollaborateurs As Tac01 ";
            szSqlTemp += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tac01.tacNoEnregCol)";
            // Three cases count as overlap: an existing task covers the whole new range, ends
            // strictly inside it, or starts strictly inside it. For a new range of 600–660, a task
            // of 540–600 only touches it and is not counted. A task of 630–700 starts inside it
            // and is counted.
            szSqlTemp += " WHERE ((Tac01.tacDateHeureDebut <= ";
            szSqlTemp += ClassesDAO.Library.szRenvDateHeureSQLWithDateAndMinutes(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureDebutForAffecter);
            szSqlTemp += " AND Tac01.tacDateHeureFin >= ";
            szSqlTemp += ClassesDAO.Library.szRenvDateHeureSQLWithDateAndMinutes(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureFinForAffecter);
            szSqlTemp += ")" + Strings.Space(1) + "Or" + Strings.Space(1);
            szSqlTemp += " (Tac01.tacDateHeureFin > ";
            szSqlTemp += ClassesDAO.Library.szRenvDateHeureSQLWithDateAndMinutes(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureDebutForAffecter);
            szSqlTemp += " AND Tac01.tacDateHeureFin < ";
            szSqlTemp += ClassesDAO.Library.szRenvDateHeureSQLWithDateAndMinutes(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureFinForAffecter);
            szSqlTemp += ")" + Strings.Space(1) + "Or" + Strings.Space(1);
            szSqlTemp += " (Tac01.tacDateHeureDebut > ";
            szSqlTemp += ClassesDAO.Library.szRenvDateHeureSQLWithDateAndMinutes(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureDebutForAffecter);
            szSqlTemp += " AND Tac01.tacDateHeureDebut < ";
            szSqlTemp += ClassesDAO.Library.szRenvDateHeureSQLWithDateAndMinutes(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureFinForAffecter);
            szSqlTemp += ")";
            // The collaborator filter is applied outside the OR group, so it narrows every one of
            // the three overlap cases.
            szSqlTemp += ") AND Col01.colCodeCollabo = ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter, false);

            Recordset AdoRsTemp01 = new Recordset();
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(AdoRsTemp01, szSqlTemp, strPlannCollPriberelArg.strArg);
            bool bFindActivityPresente = false;

            // The count field is read only when a row came back. A null count is treated as 0,
            // which gives false.
            if (AdoRsTemp01.RecordCount > 0 && ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(AdoRsTemp01, "nbDejaPresente")) > 0)
            {
                bFindActivityPresente = true;
            }
            AdoRsTemp01.Close();

            return bFindActivityPresente;
        }

        /// <summary>
        /// Returns the minutes the collaborator's calendar plans for the chosen day, or null when
        /// the calendar has no row for that day. The ref flag tells the caller whether any calendar
        /// row was found, so a zero sum and a missing calendar can be told apart.
        /// </summary>
        private int? vlRenvPtcNombreMinutesOneDayOneColl(ref StruPlannCollPriberel strPlannCollPriberelArg, ref bool bTesterNbrHeuresArg)
        {
            Recordset AdoRsTemp01 = new Recordset();

            // The flag is cleared first, so a caller's earlier value never survives this call.
            bTesterNbrHeuresArg = false;
            int? lNombreMinTotal = null;

            // The FROM and WHERE tail is built once and shared by the count and the sum, so both
            // read the same calendar rows.
            string szSqlTemp01 = " FROM viewCalendrierCollaborateur02 ";
            szSqlTemp01 += " WHERE colCodeCollabo = ";
            szSqlTemp01 += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter, false);
            szSqlTemp01 += " And ptcDateCalendrier = ";
            szSqlTemp01 += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, false);

            string szSqlTemp02 = "Select Count(*) As NbreEnregPtc001 " + szSqlTemp01;
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(AdoRsTemp01, szSqlTemp02, strPlannCollPriberelArg.strArg);
            if (AdoRsTemp01.RecordCount > 0 && ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(AdoRsTemp01, "NbreEnregPtc001")) > 0)
            {
                bTesterNbrHeuresArg = true;
            }
            AdoRsTemp01.Close();

            // The sum query runs only when the count found rows, so a day with no calendar entry
            // costs one query, not two.
            if (bTesterNbrHeuresArg)
            {
                // The column is a Sum over the day's calendar rows, whatever its alias says.
                szSqlTemp02 = "Select Sum(ptcNombreMinutesTravaillees) As MaxPtcNombreMinutesTravaillees001" + szSqlTemp01;
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(AdoRsTemp01, szSqlTemp02, strPlannCollPriberelArg.strArg);
                if (AdoRsTemp01.RecordCount > 0)
                {
                    // The value is returned as read, so a null sum stays null here. The caller
                    // applies lNullZero before comparing.
                    lNombreMinTotal = ClassesDAO.LibraryBdd.vlNullValueDbADODB(AdoRsTemp01, "MaxPtcNombreMinutesTravaillees001");
                }
                AdoRsTemp01.Close();
            }

            return lNombreMinTotal;
        }

        /// <summary>
        /// Totals, in minutes, the length of every task of the collaborator whose start falls on
        /// the chosen day. It returns null when nothing is found or the sum is null.
        /// </summary>
        private int? vlRenvMinutesOnTachesCollaborateursOneDayOneColl(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            Recordset AdoRsTemp01 = new Recordset();
            int? lMinutesTotal = null;

            // Each task contributes the minutes lGIRenvMinutesEntreDeuxDateTime gives between its
            // start and end. Tasks are tied to the day by their start date only, so a task's full
            // length counts even if its end lies on another day.
            string szSqlTemp = "Select Sum(dbo.lGIRenvMinutesEntreDeuxDateTime(Tac01.tacDateHeureDebut, Tac01.tacDateHeureFin)) As SomMin ";
            szSqlTemp += "From TachesCollaborateurs As Tac01";
            szSqlTemp += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tac01.tacNoEnregCol)";
            szSqlTemp += " Where Col01.colCodeCollabo = ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter, false);
            szSqlTemp += " And dbo.vGIDateJJMMAAAAWithDateTime(Tac01.tacDateHeureDebut) = ";
            szSqlTemp += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(AdoRsTemp01, szSqlTemp, strPlannCollPriberelArg.strArg);
            if (AdoRsTemp01.RecordCount > 0)
            {
                lMinutesTotal = ClassesDAO.LibraryBdd.vlNullValueDbADODB(AdoRsTemp01, "SomMin");
            }
            AdoRsTemp01.Close();

            return lMinutesTotal;
        }

        /// <summary>
        /// Returns the latest end time among the collaborator's tasks that start on the chosen day,
        /// or null when there are none. It reads the same day and collaborator fields as the other
        /// one-day helpers.
        /// </summary>
        public System.DateTime? vRenvHourMaxOnTachesCollaborateursOneDayOneColl(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            Recordset AdoRsTemp01 = new Recordset();
            System.DateTime? dTacDateHeureFinMax = null;

            string szSqlTemp = "Select Max(Tac01.tacDateHeureFin) As MaxTacDateHeureFin001 From TachesCollaborateurs As Tac01";
            szSqlTemp += " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tac01.tacNoEnregCol)";
            szSqlTemp += " Where Col01.colCodeCollabo = ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter, false);
            szSqlTemp += " And dbo.vGIDateJJMMAAAAWithDateTime(Tac01.tacDateHeureDebut) = ";
            szSqlTemp += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(AdoRsTemp01, szSqlTemp, strPlannCollPriberelArg.strArg);
            if (AdoRsTemp01.RecordCount > 0)
            {
                dTacDateHeureFinMax = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(AdoRsTemp01, "MaxTacDateHeureFin001");
            }
            AdoRsTemp01.Close();

            return dTacDateHeureFinMax;
        }

        /// <summary>
        /// Moves the combo to the same month one year earlier. The text is rebuilt in the "YYYY
        /// Month" format used by LoadDbcComboMoisPlanningForPriberel. The selection changes only when
        /// that entry exists, so an unreadable text or a year outside the list leaves it as it is.
        /// </summary>
        public void YearPcdtDbcComboMoisPlanningForPriberel(ref ComboBox dbcComboArg)
        {
            // The combo text is turned back into the first day of its month. A null result means
            // the text did not parse.
            System.DateTime? vMoisComboForPriberel
                = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcComboArg));

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vMoisComboForPriberel))
            {
                // The date is built on day 1, so DateSerial cannot spill into the next month, and
                // is then moved to that month's last day before the text is rebuilt.
                vMoisComboForPriberel = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(vMoisComboForPriberel) - 1, ClassesDAO.CopyLibrary.lMoisDate(vMoisComboForPriberel), 1));
                string szMoisTemp = ClassesDAO.CopyLibrary.lAnneeDate(vMoisComboForPriberel) + "" + Strings.Space(1) + ClassesDAO.Library.szRenvNomMois(vMoisComboForPriberel, true);
                if (dbcComboArg.Items.Contains(szMoisTemp))
                {
                    dbcComboArg.Text = szMoisTemp;
                }
            }
        }

        /// <summary>
        /// Mirrors YearPcdtDbcComboMoisPlanningForPriberel one year ahead. The same month of the
        /// following year is selected only if LoadDbcComboMoisPlanningForPriberel put it in the
        /// list, so with the default range a selection in the last listed year stays where it is.
        /// </summary>
        public void YearSvtDbcComboMoisPlanningForPriberel(ref ComboBox dbcComboArg)
        {
            System.DateTime? vMoisComboForPriberel
                = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcComboArg));

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vMoisComboForPriberel))
            {
                // Day 1 is used again, so the year step cannot overflow into another month before
                // the month end is taken.
                vMoisComboForPriberel = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(vMoisComboForPriberel) + 1, ClassesDAO.CopyLibrary.lMoisDate(vMoisComboForPriberel), 1));
                string szMoisTemp = ClassesDAO.CopyLibrary.lAnneeDate(vMoisComboForPriberel) + "" + Strings.Space(1) + ClassesDAO.Library.szRenvNomMois(vMoisComboForPriberel, true);
                if (dbcComboArg.Items.Contains(szMoisTemp))
                {
                    dbcComboArg.Text = szMoisTemp;
                }
            }
        }

        /// <summary>
        /// Moves the combo back one month. The new text is built from whatever year and month
        /// vRemoveMonthDate returns, so any change of year appears in the text, and the selection
        /// moves only if that entry exists in the list.
        /// </summary>
        public void MoisPcdtDbcComboMoisPlanningForPriberel(ref ComboBox dbcComboArg)
        {
            System.DateTime? vMoisComboForPriberel
                = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcComboArg));

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vMoisComboForPriberel))
            {
                // The trailing true is passed to vRemoveMonthDate as given. The month count
                // removed is 1.
                vMoisComboForPriberel = ClassesDAO.CopyLibrary.vRemoveMonthDate(vMoisComboForPriberel, 1, true);
                string szMoisTemp = ClassesDAO.CopyLibrary.lAnneeDate(vMoisComboForPriberel) + "" + Strings.Space(1) + ClassesDAO.Library.szRenvNomMois(vMoisComboForPriberel, true);
                if (dbcComboArg.Items.Contains(szMoisTemp))
                {
                    dbcComboArg.Text = szMoisTemp;
                }
            }
        }

        /// <summary>
        /// Moves the combo forward one month. The date is first set to its month end, then
        /// vAddMonthDate receives that day number with a count of one month. The year and month of
        /// the result form the text to select, if the list holds it.
        /// </summary>
        public void MoisSvtDbcComboMoisPlanningForPriberel(ref ComboBox dbcComboArg)
        {
            System.DateTime? vMoisComboForPriberel
                = ClassesDAO.Library.vRenvoieDateFirstDayOfMonthWithYYYYMonth(ClassesDAO.Library.szRenvContenuDbComboWithText(dbcComboArg));

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vMoisComboForPriberel))
            {
                // Working from the month end gives vAddMonthDate a day number taken from the
                // current month, not from the first-of-month date the combo text parses to.
                vMoisComboForPriberel = ClassesDAO.CopyLibrary.vRechDateFinMois(vMoisComboForPriberel);
                vMoisComboForPriberel = ClassesDAO.CopyLibrary.vAddMonthDate(vMoisComboForPriberel, ClassesDAO.CopyLibrary.lJourDate(vMoisComboForPriberel), 1, false);
                string szMoisTemp = ClassesDAO.CopyLibrary.lAnneeDate(vMoisComboForPriberel) + "" + Strings.Space(1) + ClassesDAO.Library.szRenvNomMois(vMoisComboForPriberel, true);
                if (dbcComboArg.Items.Contains(szMoisTemp))
                {
                    dbcComboArg.Text = szMoisTemp;
                }
            }
        }

        /// <summary>
        /// Clears and refills the combo with "year month" entries for every month of a range of
        /// years around the current one, optionally capped by an upper date. It then selects either
        /// the current month or a requested month, if that entry is present, and optionally limits
        /// the drop-down height.
        /// </summary>
        public void LoadDbcComboMoisPlanningForPriberel(ref ComboBox dbcComboArg, System.DateTime? vMoisCourantAffArg,
            DateTime? vMoisFinSupArg, int? vlNbreYearsBeforeArg, int? vlNbreYearsAfterArg, int? vlMaxDropDownItemsArg)
        {
            // Names sit at indexes 1 to 12, so the month number indexes the array directly.
            // Selection here and in the navigation methods finds entries by exact text, so these
            // spellings and those from szRenvNomMois(…, true) have to agree for a month to be
            // selected.
            string[] arraySzMois = new string[15];
            arraySzMois[1] = "Janvier";
            arraySzMois[2] = "Février";
            arraySzMois[3] = "Mars";
            arraySzMois[4] = "Avril";
            arraySzMois[5] = "Mai";
            arraySzMois[6] = "Juin";
            arraySzMois[7] = "Juillet";
            arraySzMois[8] = "Août";
            arraySzMois[9] = "Septembre";
            arraySzMois[10] = "Octobre";
            arraySzMois[11] = "Novembre";
            arraySzMois[12] = "Décembre";

            string szTemp;
            string szMoisCurrent = "";
            int lBeginYear;
            int lEndYear;
            int lMoisIndex;
            int lMoisInt;
            int lYearInt;

            // Today's year and month decide both the centre of the year range and the entry chosen
            // when no month is requested.
            lYearInt = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour());
            lMoisInt = ClassesDAO.CopyLibrary.lMoisDate(ClassesDAO.CopyLibrary.vDateJour());

            dbcComboArg.Items.Clear();
            // A null or zero count falls back to eight years back. Any other value is subtracted
            // as it is, so a negative count starts the list after the current year.
            if (ClassesDAO.CopyLibrary.lNullZero(vlNbreYearsBeforeArg) == 0)
            {
                lBeginYear = lYearInt - 8;
            }
            else
            {
                lBeginYear = lYearInt - ClassesDAO.CopyLibrary.lNullZero(vlNbreYearsBeforeArg);
            }

            // lEndYear is a number of years after the current one, not a year, and null or zero
            // gives four. With both defaults and current year Y, the list runs from Y−8 to Y+4: 13
            // years, or 156 entries when no upper date applies.
            if (ClassesDAO.CopyLibrary.lNullZero(vlNbreYearsAfterArg) == 0)
            {
                lEndYear = 4;
            }
            else
            {
                lEndYear = ClassesDAO.CopyLibrary.lNullZero(vlNbreYearsAfterArg);
            }

            bool bExitDo = false;

            bool bContinue;
            // The exit test runs only after a year has been processed, so at least one full year
            // of twelve months is walked even if the bounds cross.
            while (!(bExitDo == true))
            {
                lMoisIndex = 1;
                bool bExitDo00 = false;
                while (!(bExitDo00 == true))
                {
                    bContinue = true;
                    szTemp = lBeginYear + "" + Strings.Space(1) + arraySzMois[lMoisIndex];
                    // With an upper date, each month is compared by its last day. A month where
                    // iCompDate of the upper date against that day gives zero or below is left
                    // out, but the loop still walks every month of every year.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(vMoisFinSupArg))
                    {
                        System.DateTime? vszMoisTemp = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(lBeginYear, lMoisIndex, 1));
                        if (ClassesDAO.CopyLibrary.iCompDate(vMoisFinSupArg, vszMoisTemp) <= 0)
                        {
                            bContinue = false;
                        }
                    }
                    if (bContinue)
                    {
                        dbcComboArg.Items.Add(szTemp);
                    }
                    // The current month's text is remembered even when the upper date kept it out
                    // of the list. The Contains test below then leaves the selection unchanged.
                    if (lMoisInt == lMoisIndex && lBeginYear == lYearInt)
                    {
                        szMoisCurrent = szTemp;
                    }
                    lMoisIndex += 1;
                    if (lMoisIndex > 12)
                    {
                        bExitDo00 = true;
                    }
                }
                lBeginYear += 1;
                if (lBeginYear > lYearInt + lEndYear)
                {
                    bExitDo = true;
                }
            }

            // A null requested month means today's month. Otherwise the requested month's text is
            // rebuilt the same way the navigation methods build theirs and selected only if
            // present.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(vMoisCourantAffArg))
            {
                if (dbcComboArg.Items.Contains(szMoisCurrent))
                {
                    dbcComboArg.Text = szMoisCurrent;
                }
            }
            else
            {
                szTemp = ClassesDAO.CopyLibrary.lAnneeDate(vMoisCourantAffArg) + "" + Strings.Space(1) + ClassesDAO.Library.szRenvNomMois(vMoisCourantAffArg, true);
                if (dbcComboArg.Items.Contains(szTemp))
                {
                    dbcComboArg.Text = szTemp;
                }
            }

            // Zero or null leaves the combo's own MaxDropDownItems as it is.
            if (ClassesDAO.CopyLibrary.lNullZero(vlMaxDropDownItemsArg) > 0)
            {
                dbcComboArg.MaxDropDownItems = ClassesDAO.CopyLibrary.lNullZero(vlMaxDropDownItemsArg);
            }
        }

        /// <summary>
        /// Stores in lMinutesReporteesActivite the minutes already recorded in TempBudgAct09 for
        /// one budget line of the current user's working set. The field is reset to 0 first, so a
        /// missing row or a null sum leaves 0.
        /// </summary>
        public void RechMinutesReporteesActivite(ref StruPlannCollPriberel strPlannCollPriberelArg, ref TableTempBudgAct01 strTbaArg, string szCodeAppliArg, System.DateTime? vDateReportDuMoisArg)
        {
            Recordset AdoRsTemp01 = new Recordset();

            strPlannCollPriberelArg.lMinutesReporteesActivite = 0;

            string szSqlTemp = "Select Sum(tbmPamNombreMinutes) As NbreMinutes001 From TempBudgAct09 ";
            // tbmNoPoste is matched with the user id, which keeps one user's rows apart from
            // another's in the shared table.
            szSqlTemp += " Where tbmNoPoste = ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), false);
            szSqlTemp += " And tbmCodeApplication = ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(szCodeAppliArg, false);
            szSqlTemp += " And tbmCodeDossier = ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strTbaArg.vszTbaCodeDossier, false);
            szSqlTemp += " And tbmNoEnregMis = ";
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strTbaArg.vlTbaNoEnregMis, false);
            szSqlTemp += " And tbmNoEnregBua = ";
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strTbaArg.vlTbaNoEnregBua, false);
            szSqlTemp += " And tbmNoEnregBag = ";
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strTbaArg.vlTbaNoEnregBag, false);
            // A null PAM number on either side is treated as 0, so lines without a PAM number
            // match rows without one.
            szSqlTemp += " And IsNull(tbmPamNoEnregPam, 0) = ";
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lNullZero(strTbaArg.vlTbaNoEnregPam), false);
            // Without a report month, all months are summed. With one, only rows whose tbmPamDate
            // falls in the month ending at that date count, through vGIFinDeMois.
            if ((!ClassesDAO.CopyLibrary.bTesteIsNull(vDateReportDuMoisArg)))
            {
                szSqlTemp += " And dbo.vGIFinDeMois(tbmPamDate) = ";
                szSqlTemp += ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.CopyLibrary.vRechDateFinMois(vDateReportDuMoisArg), false);
            }
            // A null type in the table is compared as an empty string against the line's type.
            szSqlTemp += " And IsNull(tbmTypeGestionBudgetMission, '') = ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strTbaArg.vszTbaTypeGestionBudgetMission, false);
            // Only detailed lines are narrowed by product code. Other types sum across products.
            if (strTbaArg.vszTbaTypeGestionBudgetMission == "PRIBEREL_DETAILLE")
            {
                szSqlTemp += " And tbmCodeProduit = ";
                szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strTbaArg.vszTbaCodeProduit, false);
            }

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(AdoRsTemp01, szSqlTemp, strPlannCollPriberelArg.strArg);
            if (AdoRsTemp01.RecordCount > 0)
            {
                strPlannCollPriberelArg.lMinutesReporteesActivite = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(AdoRsTemp01, "NbreMinutes001"));
            }
            AdoRsTemp01.Close();
        }

        /// <summary>
        /// Computes the minutes still to show in the grid for the structure's current line and
        /// returns true only when some remain. The reported minutes are refreshed through
        /// RechMinutesReporteesActivite first, so the subtraction uses current data.
        /// </summary>
        public bool bListeDAjoutUneActiviteCouranteDetailleOrGlobale(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            RechMinutesReporteesActivite(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strTba, strPlannCollPriberelArg.szCodeAppliBua, strPlannCollPriberelArg.vDateReportDuMois);

            // The remaining minutes are the total minus the minutes in detailed tasks, in global
            // tasks and already reported, with nulls counted as 0. Total 600, detailed 120, global
            // 60, reported 90 gives 330, so the result is true. The total is a floating value
            // rounded by Convert.ToInt32, which rounds halves to even, so 90.5 becomes 90.
            strPlannCollPriberelArg.lMinutesAffichageGrid = ClassesDAO.CopyLibrary.lNullZero(Convert.ToInt32(ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strTba.vlfTbaDureeMinutesTotal))) - ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNbreMinutesTac) - ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNbreMinutesTag) - strPlannCollPriberelArg.lMinutesReporteesActivite;

            bool Result;
            if (strPlannCollPriberelArg.lMinutesAffichageGrid > 0)
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Moves one detailed planning task to another collaborator, unless the task has been
        /// switched to time entry. The outcome is left in bActiviteReporteeForTac, and the
        /// connection is opened here and closed on both paths.
        /// </summary>
        public void DeleteTacheAndReportActiviteOnAnotherCollaboForTac(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            // The task is reloaded by its number, so the time-entry flag tested next reflects the
            // database rather than the caller's copy.
            strPlannCollPriberelArg.strTac.vlTacNoEnreg = strPlannCollPriberelArg.strPlannForRepPlan.vlNoEnregTacForRepPlan;
            ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateurs(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTac);

            // A task switched to time entry is refused with a message and the flag set to false.
            // Nothing is written.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTac.viTacSaisieTemps))
            {
                string szTexteTemp = "Cette activité a été basculée en Saisie des temps,\r\n";
                szTexteTemp += "il n'est pas possible de la reporter sur un autre collaborateur.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
                strPlannCollPriberelArg.strPlannForRepPlan.bActiviteReporteeForTac = false;
            }
            else
            {
                // The procedure takes the task number and the receiving collaborator's code, and
                // the whole delete-and-move runs inside it. The flag passed to each SQL formatter
                // is true for every value except the last, in this and the other argument lists
                // here.
                string szSqlTemp = "EXECUTE procGIDeleteInTacAndReportOneEnregOnAnotherCollabo ";
                szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannForRepPlan.vlNoEnregTacForRepPlan, true);
                szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForRepPlan.szCodeCollaboReportForRepPlan, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlTemp, strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                strPlannCollPriberelArg.strPlannForRepPlan.bActiviteReporteeForTac = true;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Follows the same flow as DeleteTacheAndReportActiviteOnAnotherCollaboForTac, for a
        /// TachesCollaborateursGlobal record and with a different procedure. The outcome goes to
        /// the same bActiviteReporteeForTac flag, so callers read one field for both kinds.
        /// </summary>
        public void DeleteTacheAndReportActiviteOnAnotherCollaboForTag(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            strPlannCollPriberelArg.strTag.vlTagNoEnreg = strPlannCollPriberelArg.strPlannForRepPlan.vlNoEnregTagForRepPlan;
            ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateursGlobal(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTag);

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTag.viTagSaisieTemps))
            {
                string szTexteTemp = "Cette activité a été basculée en Saisie des temps,\r\n";
                szTexteTemp += "il n'est pas possible de la reporter sur un autre collaborateur.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
                strPlannCollPriberelArg.strPlannForRepPlan.bActiviteReporteeForTac = false;
            }
            else
            {
                string szSqlTemp = "EXECUTE procGIRazOneEnregTagAndReportOneEnregOnAnotherCollabo ";
                szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannForRepPlan.vlNoEnregTagForRepPlan, true);
                szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForRepPlan.szCodeCollaboReportForRepPlan, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlTemp, strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                strPlannCollPriberelArg.strPlannForRepPlan.bActiviteReporteeForTac = true;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Runs the automatic reassignment procedure for one task over the time range stored in
        /// strPlannForRepPlan. It then moves the procedure's messages into the temporary journal
        /// and shows them in a modal report before closing the connection.
        /// </summary>
        public void ReporterActiviteOnPlanningPriberelWithPeriodiciteWithTac(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            // Error entries under this key are cleared first, so the journal shown below holds
            // only the messages of this run.
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strPlannCollPriberelArg.strArg, "REAFF_PLANN_UN_COLLABO_VB");

            string szSqlTemp = "EXECUTE procGILancerReaffecterAutomPlanningCollabo ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL("REAFF_PLANN_UN_COLLABO_VB", true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannForRepPlan.vlNoEnregTacForRepPlan, true);
            // The range bounds come from the fields CalculPlageHoraireReaffectationAutom fills.
            // The reassignment mode string is passed last.
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannForRepPlan.vlHeureDebutPlageHoraireForRepPlan, true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannForRepPlan.vlHeureFinPlageHoraireForRepPlan, true);
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForRepPlan.szModeReaffectationForRepPlan, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlTemp, strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

            global::BillingDAO.LibrariesBdd.TempJournal01 clsTempJournal01Temp = new global::BillingDAO.LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
            // Messages the procedure wrote under the same key are transferred into the temporary
            // journal that the report form then displays.
            clsTempJournal01Temp.LancerTransfertErreurVersTempJournal(ref strPlannCollPriberelArg.strArg, "REAFF_PLANN_UN_COLLABO_VB", true, true);

            // The main window is hidden before the modal report opens. The connection stays open
            // until the report is closed.
            ArgumentsDAO.CacherFenFrmMain01();

            global::BillingDAO.Forms.FrmRptTempJournal01 FrmRptTempJournalVbforPodnom = new global::BillingDAO.Forms.FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);
            FrmRptTempJournalVbforPodnom.ShowDialog();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Runs the procedure that fills the working table for the detailed collaborator planning
        /// over the stored date range. Unlike the other procedure calls in this class, it neither
        /// opens nor closes the connection itself.
        /// </summary>
        public void executeProcStockeeTba01(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szSqlTemp = "EXECUTE procGILancerRemplirTbaForPlannCollaboDetaille ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.szCodeAppliBua, true);
            // The same collaborator code is passed twice, as two separate parameters of the
            // procedure.
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.szCodeCollaboBua, true);
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.szCodeCollaboBua, true);
            szSqlTemp += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strPlannCollPriberelArg.vDateDebutBua, true);
            szSqlTemp += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strPlannCollPriberelArg.vDateFinBua, true);
            // Booleans are converted to integers for the procedure. The first reflects the
            // global-display setting, and the last three are fixed at true.
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strPlannCollPriberelArg.bAfficheCollaboPlanningGlobalBua), true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlTemp, strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Returns false when the budget line is already referenced by planning, report or alert
        /// data, and reports the reason through SortieMessageDialogBoxOrTableErreur. The message
        /// ends with a sentence that depends on the attempted action.
        /// </summary>
        public bool bModifActiviteCollaboPeriodicitePossible(ref StruArg strArgArg, string szCodeAppliForErrArg,
            int? vlRowIndexInGridArg, int? vlNoEnregBuaArg,
            EnumModifEnregInBua enumModifEnregInBuaArg, EnumSortieMess enumSortieMessArg, bool bOpenCloseDataBaseArg = true)
        {
            bool Result;
            string szSqlTemp;
            string szMess;
            string szMessAction;

            int lLong = 0;

            switch (enumModifEnregInBuaArg)
            {
                case EnumModifEnregInBua.ModifCollabor:
                    szMessAction = "Modification du collaborateur impossible. Ligne : " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlRowIndexInGridArg) + 1) + ".";
                    break;
                case EnumModifEnregInBua.ModifGenerique:
                    szMessAction = "Modification de la ligne impossible.";
                    break;
                case EnumModifEnregInBua.Suppression:
                    szMessAction = "Suppression de la ligne impossible.";
                    break;
                default:
                    szMessAction = "";
                    break;
            }

            // szMess first holds the count alias shared by the four queries. It is overwritten
            // with message text only on a hit, and later queries run only while Result is still
            // true, so each query still uses the alias.
            szMess = "Nbre1001";
            Result = true;
            // A null or zero budget line number skips every check and returns true without
            // touching the database.
            if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregBuaArg) != 0)
            {
                Result = true;
                // A caller that already holds a connection passes false, so this method neither
                // opens nor closes it.
                if (bOpenCloseDataBaseArg)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                }

                szSqlTemp = "Select Count(*) As " + szMess;
                szSqlTemp += " From TachesCollaborateurs Where tacNoEnregBua = ";
                szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregBuaArg, false);
                // A true return from bRechCountEnregInTable is taken as linked rows found.
                // Detailed planning tasks are checked first, and each hit stops the checks that
                // follow it.
                if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strArgArg, szSqlTemp, szMess, ref lLong))
                {
                    szMess = "Cette ligne de budget a été affectée dans le planning détaillé du collaborateur\r\n";
                    szMess += szMessAction;
                    ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strArgArg, szCodeAppliForErrArg, szMess, "Sage Gestion Cabinet Experts", enumSortieMessArg);
                    Result = false;
                }

                // Next come global planning tasks for the same budget line.
                if (Result)
                {
                    szSqlTemp = "Select Count(*) As " + szMess;
                    szSqlTemp += " From TachesCollaborateursGlobal Where tagNoEnregBua = ";
                    szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregBuaArg, false);
                    if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strArgArg, szSqlTemp, szMess, ref lLong))
                    {
                        szMess = "Cette ligne de budget a été affectée dans le planning global du collaborateur\r\n";
                        szMess += szMessAction;
                        ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strArgArg, szCodeAppliForErrArg, szMess, "Sage Gestion Cabinet Experts", enumSortieMessArg);
                        Result = false;
                    }
                }

                // Next come PlanningActiviteModif rows, meaning minutes reported to another month
                // or collaborator.
                if (Result)
                {
                    szSqlTemp = "Select Count(*) As " + szMess;
                    szSqlTemp += " From PlanningActiviteModif Where pamNoEnregBua = ";
                    szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregBuaArg, false);
                    if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strArgArg, szSqlTemp, szMess, ref lLong))
                    {
                        szMess = "Des heures de cette ligne de budget ont été reportées sur un mois ou un autre collaborateur\r\n";
                        szMess += szMessAction;
                        ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strArgArg, szCodeAppliForErrArg, szMess, "Sage Gestion Cabinet Experts", enumSortieMessArg);
                        Result = false;
                    }
                }
                // Last come unplanned alerts that changed hours on this budget line.
                if (Result)
                {
                    szSqlTemp = "Select Count(*) As " + szMess;
                    szSqlTemp += " From AlertesNonPlanifiees Where anpNoEnregBua = ";
                    szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregBuaArg, false);
                    if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strArgArg, szSqlTemp, szMess, ref lLong))
                    {
                        szMess = "Des heures de cette ligne de budget ont été modifiées dans les alertes non planifiées.\r\n";
                        szMess += szMessAction;
                        ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strArgArg, szCodeAppliForErrArg, szMess, "Sage Gestion Cabinet Experts", enumSortieMessArg);
                        Result = false;
                    }
                }

                if (bOpenCloseDataBaseArg)
                {
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
                }
            }

            return Result;
        }

        /// <summary>
        /// Applies the linked-row checks of bModifActiviteCollaboPeriodicitePossible, then the
        /// day-of-month rules for the line's new values. It returns false at the first failure,
        /// after a message.
        /// </summary>
        public bool bModifOneEnregInBudgetsActivitesPossible(ref StruArg strArgArg, string szCodeAppliForErrArg,
            int? lRowIndexArg, ref StruOneLineModifLigPriberelDet strOneLineModifLigPriberelDetArg,
            EnumModifEnregInBua enumModifEnregInBuaArg, EnumSortieMess enumSortieMessArg, bool bOpenCloseDataBaseArg)
        {
            bool Result;
            bool bResultCtrl;
            string szMessErr = "";
            TablePeriodicite Periodicite = new TablePeriodicite();

            // Only collaborator changes and generic edits go through the day-of-month checks
            // below. Deletions and any other action get just the linked-row checks.
            switch (enumModifEnregInBuaArg)
            {
                case EnumModifEnregInBua.ModifCollabor:
                    bResultCtrl = true;
                    break;
                case EnumModifEnregInBua.ModifGenerique:
                    bResultCtrl = true;
                    break;
                case EnumModifEnregInBua.Suppression:
                    bResultCtrl = false;
                    break;
                default:
                    bResultCtrl = false;
                    break;
            }

            Result = bModifActiviteCollaboPeriodicitePossible(ref strArgArg, szCodeAppliForErrArg, lRowIndexArg, strOneLineModifLigPriberelDetArg.vlNoEnregBuaFrm, enumModifEnregInBuaArg, enumSortieMessArg, bOpenCloseDataBaseArg);

            if (Result)
            {
                if (bResultCtrl)
                {
                    // Null counts as 0. Values from 0 to 31 pass, while 32 or −1, for example, are
                    // refused with the szRenvMessErrForQuantieme text.
                    if ((ClassesDAO.CopyLibrary.lNullZero(strOneLineModifLigPriberelDetArg.vlQuantiemeNewFrm) < 0 || ClassesDAO.CopyLibrary.lNullZero(strOneLineModifLigPriberelDetArg.vlQuantiemeNewFrm) > 31))
                    {
                        szMessErr = szRenvMessErrForQuantieme();
                        ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strArgArg, szCodeAppliForErrArg, szMessErr, "Sage Gestion Cabinet Experts", enumSortieMessArg);
                        Result = false;
                    }
                }
            }

            if (Result)
            {
                // A zero or null day needs no periodicity check, so no lookup or connection is
                // made.
                if (bResultCtrl && ClassesDAO.CopyLibrary.lNullZero(strOneLineModifLigPriberelDetArg.vlQuantiemeNewFrm) != 0)
                {
                    if (bOpenCloseDataBaseArg)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                    }

                    Periodicite.vlMbuNoEnreg = strOneLineModifLigPriberelDetArg.vlNoEnregMbuNewFrm;
                    ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strArgArg, Periodicite);

                    // A weekly periodicity cannot carry a day of month, so the edit is refused
                    // when the periodicity record has the weekly flag set.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(Periodicite.viMbuPeriodiciteHebdomadaire))
                    {
                        szMessErr = "Le quantième ne peut être affecté avec une périodicité hebdomadaire.";
                        ClassesDAO.Library.SortieMessageDialogBoxOrTableErreur(ref strArgArg, szCodeAppliForErrArg, szMessErr, "Sage Gestion Cabinet Experts", enumSortieMessArg);
                        Result = false;
                    }

                    if (bOpenCloseDataBaseArg)
                    {
                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// For a quarterly, automatically set periodicity, asks the user through a dialog how to
        /// align the start and end dates. It then writes the aligned dates, optionally moved to a
        /// given day of month, into the structure. bOkTrait tells the caller whether new dates were
        /// produced.
        /// </summary>
        public void quantiemePriberelOnClickDroit(ref StruArg strArgArg, ref StruClickDroitQuantieme strClickDroitQuantiemeArg)
        {
            TablePeriodicite Periodicite = new TablePeriodicite();
            int? lParaQtm;

            lParaQtm = null;
            strClickDroitQuantiemeArg.bOkTrait = true;

            // The connection is opened on every path and closed at the end on every path,
            // including those where bOkTrait was cleared.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            Periodicite.vlMbuNoEnreg = strClickDroitQuantiemeArg.vlNoEnregMbuNewFrm;

            // If the periodicity record is not found, all later steps are skipped.
            if (!ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strArgArg, Periodicite))
            {
                strClickDroitQuantiemeArg.bOkTrait = false;
            }

            if (strClickDroitQuantiemeArg.bOkTrait)
            {
                // The dialog is offered only when the periodicity is both quarterly and set
                // automatically. Any other combination stops here.
                if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(Periodicite.viMbuPeriodiciteTrimestrielle) || !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(Periodicite.viMbuPeriodiciteDefinieAutomatiquement))
                {
                    strClickDroitQuantiemeArg.bOkTrait = false;
                }
            }

            if (strClickDroitQuantiemeArg.bOkTrait)
            {
                BillingDAO.Forms.FrmQuantiemePriberel01 FrmQuantiemePriberel01Temp = new BillingDAO.Forms.FrmQuantiemePriberel01(ArgumentsDAO, ClassesDAO);
                FrmQuantiemePriberel01Temp.ShowDialog();
                // A choice is taken only when the form was validated. Cancelling leaves lParaQtm
                // null, which clears bOkTrait below.
                if (FrmQuantiemePriberel01Temp.gbValiderResFrm)
                {
                    lParaQtm = FrmQuantiemePriberel01Temp.gviChoixResFrm;
                }
            }

            if (strClickDroitQuantiemeArg.bOkTrait)
            {
                if (!(lParaQtm is null))
                {
                    switch (lParaQtm.GetValueOrDefault(1))
                    {
                        // Choice 1 aligns on quarter starts: a start date already in month 1, 4, 7
                        // or 10 moves to the first day of its own month.
                        case 1:
                            if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) == 1 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) == 4 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) == 7 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) == 10)
                            {
                                strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateDebMois(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm);
                            }
                            else
                            {
                                // Otherwise the start moves forward to the next quarter start:
                                // months 2–3 go to month 4, 5–6 to 7 and 8–9 to 10, while 11–12 go
                                // to month 1 of the following year.
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) >= 1 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) < 4)
                                {
                                    strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm), 4, 1));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) > 4 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) < 7)
                                {
                                    strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm), 7, 1));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) > 7 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) < 10)
                                {
                                    strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm), 10, 1));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) > 10 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) <= 12)
                                {
                                    strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) + 1, 1, 1));
                                }
                            }
                            // The end aligns the other way. A date in month 1, 4, 7 or 10 keeps
                            // its month, and otherwise it moves back to its quarter start in the
                            // same year. Month 2 or 3 gives the first of month 1, and month 11 or
                            // 12 the first of month 10.
                            if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) == 1 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) == 4 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) == 7 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) == 10)
                            {
                                strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateDebMois(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm);
                            }
                            else
                            {
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) >= 1 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) < 4)
                                {
                                    strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm), 1, 1));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) >= 4 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) < 7)
                                {
                                    strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm), 4, 1));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) >= 7 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) < 10)
                                {
                                    strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm), 7, 1));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) >= 10 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) <= 12)
                                {
                                    strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateDebMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm), 10, 1));
                                }
                            }
                            break;
                        // Choice 2 aligns on quarter ends: a start date in month 3, 6, 9 or 12
                        // moves to the last day of its own month.
                        case 2:
                            if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) == 3 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) == 6 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) == 9 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) == 12)
                            {
                                strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm);
                            }
                            else
                            {
                                // Otherwise the start moves forward to its quarter end: months 1–2
                                // go to month 3, 4–5 to 6, 7–8 to 9 and 10–11 to 12. Since
                                // vRechDateFinMois follows, the day given to DateSerial does not
                                // change the result.
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) >= 1 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) <= 3)
                                {
                                    strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm), 3, 31));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) > 3 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) <= 6)
                                {
                                    strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm), 6, 30));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) > 6 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) <= 9)
                                {
                                    strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm), 9, 30));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) > 9 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm) <= 12)
                                {
                                    strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateDebutBudgetNewFrm), 12, 31));
                                }
                            }
                            // The end also moves forward to the end of its quarter in the same
                            // year. Month 5, for example, gives the last day of month 6.
                            if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) == 3 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) == 6 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) == 9 || ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) == 12)
                            {
                                strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm);
                            }
                            else
                            {
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) >= 1 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) < 3)
                                {
                                    strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm), 3, 1));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) > 3 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) < 6)
                                {
                                    strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm), 6, 1));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) > 6 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) < 9)
                                {
                                    strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm), 9, 1));
                                }
                                if (ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) > 9 && ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm) < 12)
                                {
                                    strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateFinBudgetNewFrm), 12, 1));
                                }
                            }
                            break;
                        // Any choice other than 1 or 2 stops processing.
                        default:
                            strClickDroitQuantiemeArg.bOkTrait = false;
                            break;
                    }
                }
                else
                {
                    strClickDroitQuantiemeArg.bOkTrait = false;
                }
            }

            // Quantieme
            if (strClickDroitQuantiemeArg.bOkTrait)
            {
                // A non-zero day from the structure replaces the day of both aligned dates, capped
                // at each month's last day. Day 31 in a month of 30 days gives day 30, and day 15
                // gives day 15. A zero or null day keeps the aligned dates.
                if (ClassesDAO.CopyLibrary.lNullZero(strClickDroitQuantiemeArg.vlQuantiemeNewFrm) != 0)
                {
                    if (ClassesDAO.CopyLibrary.lNullZero(strClickDroitQuantiemeArg.vlQuantiemeNewFrm) > ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm)))
                    {
                        strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm);
                    }
                    else
                    {
                        strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm), ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateDebutPriberelNewModifFrm), ClassesDAO.CopyLibrary.lNullZero(strClickDroitQuantiemeArg.vlQuantiemeNewFrm));
                    }

                    if (ClassesDAO.CopyLibrary.lNullZero(strClickDroitQuantiemeArg.vlQuantiemeNewFrm) > ClassesDAO.CopyLibrary.lJourDate(ClassesDAO.CopyLibrary.vRechDateFinMois(strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm)))
                    {
                        strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = ClassesDAO.CopyLibrary.vRechDateFinMois(strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm);
                    }
                    else
                    {
                        strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm = DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lAnneeDate(strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm), ClassesDAO.CopyLibrary.lMoisDate(strClickDroitQuantiemeArg.vDateFinPriberelNewModifFrm), ClassesDAO.CopyLibrary.lNullZero(strClickDroitQuantiemeArg.vlQuantiemeNewFrm));
                    }
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }

        /// <summary>
        /// Builds the WHERE clause that picks out the PlanningActiviteModif rows of the current
        /// line in a given state. Counting, adding minutes, deleting and reading back a row number
        /// all use it, so they agree on which rows they touch.
        /// </summary>
        private string szWherePamForReport(ref StruPlannCollPriberel strPlannCollPriberelArg, string szPamEtatArg, string szCodeCollaboReportArg, System.DateTime? vDateReportArg, int? vlPamNoEnregPamArg)
        {
            // The origin collaborator is matched by code through a subquery on Collaborateurs, so
            // the row key does not need the collaborator's number.
            string szWhereTinyTemp = " WHERE pamNoEnregColOrigine In (Select CollOrig.colNoEnreg ";
            szWhereTinyTemp += " From Collaborateurs As CollOrig Where CollOrig.colCodeCollabo = ";
            szWhereTinyTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszCodeCollaboBua, false);
            szWhereTinyTemp += ")";
            szWhereTinyTemp += " AND pamNoEnregBua = ";
            szWhereTinyTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNoEnregBua, false);
            // Rows are keyed on the line's vDateFinBua. The report month enters the key only for
            // state "R".
            szWhereTinyTemp += " AND pamDate = ";
            szWhereTinyTemp += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vDateFinBua, false);
            szWhereTinyTemp += " AND pamEtat = ";
            szWhereTinyTemp += ClassesDAO.Library.szRenvChaineSQL(szPamEtatArg, false);
            // A null PAM number on either side is compared as 0.
            szWhereTinyTemp += " AND IsNull(pamNoEnregPam, 0) = ";
            szWhereTinyTemp += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.lNullZero(vlPamNoEnregPamArg), false);
            // For state "R", the report date and the receiving collaborator join the key, so
            // reports of the same line to different months or collaborators stay separate rows.
            if (szPamEtatArg == "R")
            {
                szWhereTinyTemp += " AND pamDateReport = ";
                szWhereTinyTemp += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateReportArg, false);
                szWhereTinyTemp += " AND pamNoEnregColReport In (Select CollReport.colNoEnreg ";
                szWhereTinyTemp += " From Collaborateurs As CollReport Where ";
                szWhereTinyTemp += " CollReport.colCodeCollabo = ";
                szWhereTinyTemp += ClassesDAO.Library.szRenvChaineSQL(szCodeCollaboReportArg, false);
                szWhereTinyTemp += ")";
            }
            // A null type in the table is compared as an empty string.
            szWhereTinyTemp += " AND IsNull(pamTypeGestionBudgetMission, '') = ";
            szWhereTinyTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTypeBudgetCode, false);
            return szWhereTinyTemp;
        }

        /// <summary>
        /// Counts the rows matching szWherePamForReport. Callers use a count above zero to choose
        /// adding minutes over inserting, or to detect an existing closure. It returns 0 when no
        /// row comes back.
        /// </summary>
        private int lNbreEnregPamDejaReporte(ref StruPlannCollPriberel strPlannCollPriberelArg, string szPamEtatArg, string szCodeCollaboReportArg, System.DateTime? vDateReportArg, int? vlPamNoEnregPamArg)
        {
            Recordset AdoRsTemp01 = new Recordset();
            int lNbreEnregPamDejaReporteTemp = 0;

            string szSqlTemp = "SELECT Count(*) As NbreEnreg1001 FROM PlanningActiviteModif ";
            szSqlTemp += szWherePamForReport(ref strPlannCollPriberelArg, szPamEtatArg, szCodeCollaboReportArg, vDateReportArg, vlPamNoEnregPamArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(AdoRsTemp01, szSqlTemp, strPlannCollPriberelArg.strArg);
            if (AdoRsTemp01.RecordCount > 0)
            {
                lNbreEnregPamDejaReporteTemp = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(AdoRsTemp01, "NbreEnreg1001"));
            }
            AdoRsTemp01.Close();

            return lNbreEnregPamDejaReporteTemp;
        }

        /// <summary>
        /// Inserts one PlanningActiviteModif row for the current line with the given state,
        /// receiving collaborator, report date and minutes. If either collaborator cannot be
        /// resolved, it shows a message and writes nothing.
        /// </summary>
        private void InsertPamForReport(ref StruPlannCollPriberel strPlannCollPriberelArg, string szPamEtatArg,
            string szCodeCollaboReportArg, System.DateTime? vDateReportArg, int? vlDureeReportArg, bool bDialogBoxArg)
        {
            TableCollaborateurs Collabo01 = new TableCollaborateurs();
            TableCollaborateurs CollaboReport = new TableCollaborateurs();
            StringBuilder sbInsertTemp = new StringBuilder();
            bool bOkPourInsert;

            bOkPourInsert = true;
            // A null or empty report code means no receiving collaborator. The record is reset
            // through RazStructTables, and its number and GUID go into the insert as they are
            // after the reset. A code that does not resolve blocks the insert.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeCollaboReportArg)) > 0)
            {
                CollaboReport.vszColCodeCollabo = szCodeCollaboReportArg;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, CollaboReport))
                {
                    bOkPourInsert = false;
                }
            }
            else
            {
                RazStructTables.RazStruTableCollaborateurs(CollaboReport);
            }

            if (bOkPourInsert)
            {
                // The origin collaborator is resolved from the line's own code. Its number and
                // GUID fill the first two columns.
                Collabo01.vszColCodeCollabo = strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszCodeCollaboBua;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, Collabo01))
                {
                    bOkPourInsert = false;
                }
            }

            if (bOkPourInsert)
            {
                // The new GUID is kept in szNewGuidPam so ReporterActiviteBeforeAffecterActivite
                // can find the inserted row and read its number. It is set only on this path.
                strPlannCollPriberelArg.szNewGuidPam = ClassesDAO.CopyLibrary.szCreateGUID(true);
                // Values are appended in the same order as the column list, so a new column needs
                // its value at the matching position.
                sbInsertTemp.Append("INSERT INTO PlanningActiviteModif (pamNoEnregColOrigine, pamRefGuidColOrigine, ");
                sbInsertTemp.Append("pamNoEnregBua, pamRefGuidBua, ");
                sbInsertTemp.Append("pamNoEnregBag, pamRefGuidBag, ");
                sbInsertTemp.Append("pamDate, pamNombreMinutes, pamEtat, pamTypeGestionBudgetMission, ");
                sbInsertTemp.Append("pamDateReport, ");
                sbInsertTemp.Append("pamNoEnregColReport, pamRefGuidColReport, ");
                sbInsertTemp.Append("pamNoEnregPam, pamRefGuidPam, pamGuid) VALUES (");
                sbInsertTemp.Append(ClassesDAO.Library.szRenvNbreSQLInteger(Collabo01.vlColNoEnreg, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvChaineSQL(Collabo01.vszColGuid, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNoEnregBua, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszRefGuidBua, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNoEnregBag, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszRefGuidBag, true));
                // pamDate takes the line's vDateFinBua, the same value szWherePamForReport filters
                // on, so later counts and updates find this row.
                sbInsertTemp.Append(ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vDateFinBua, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvNbreSQLInteger(vlDureeReportArg, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvChaineSQL(szPamEtatArg, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTypeBudgetCode, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateReportArg, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvNbreSQLInteger(CollaboReport.vlColNoEnreg, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvChaineSQL(CollaboReport.vszColGuid, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNoEnregPam, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszRefGuidPam, true));
                sbInsertTemp.Append(ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.szNewGuidPam, false));
                sbInsertTemp.Append(")");
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sbInsertTemp.ToString(), strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            }
            else
            {
                // Reached when either collaborator lookup failed. The message is shown only when
                // dialogs are enabled by bDialogBoxArg.
                string szTexteTemp = "Recherche du collaborateur origine ou destination impossible.\r\n";
                szTexteTemp += "Abandon du traitement.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
            }
        }

        /// <summary>
        /// Adds the minutes to the matching rows rather than replacing them, with a null column
        /// counted as 0, so 60 stored plus 45 reported gives 105. Every row that matches
        /// szWherePamForReport is updated.
        /// </summary>
        private void UpdatePamForReport(ref StruPlannCollPriberel strPlannCollPriberelArg, string szPamEtatArg, string szCodeCollaboReportArg, System.DateTime? vDateReportArg, int? vlDureeReportArg, int? vlPamNoEnregPamArg)
        {
            string szSqlTemp;

            szSqlTemp = "UPDATE PlanningActiviteModif ";
            szSqlTemp += " SET pamNombreMinutes = IsNull(pamNombreMinutes, 0) + ";
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(vlDureeReportArg, false);
            szSqlTemp += szWherePamForReport(ref strPlannCollPriberelArg, szPamEtatArg, szCodeCollaboReportArg, vDateReportArg, vlPamNoEnregPamArg);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlTemp, strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Deletes the rows matching the line's current state and PAM number. The collaborator and
        /// date arguments are null because they enter the key only for state "R". Each caller here
        /// has the connection open already.
        /// </summary>
        private void DecloturerOneActivite(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szSqlTemp;

            szSqlTemp = "DELETE FROM PlanningActiviteModif ";
            szSqlTemp += szWherePamForReport(ref strPlannCollPriberelArg, strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTbmPamEtat, null, null, strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlTbmPamNoEnregPam);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlTemp, strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Asks for confirmation and, if given, reopens the line by deleting its closure rows. It
        /// returns false without touching the database when the user declines.
        /// </summary>
        public bool bDecloturerActiviteOnPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            bool bResultFin;
            string szTexteTemp;

            bResultFin = false;
            szTexteTemp = "ATTENTION !\r\nEtes-vous sûr de vouloir déclôturer l'activité ";
            // Detailed lines are named in the question by their label. Other types are referred to
            // as the current activity.
            if (strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTypeBudgetCode == "PRIBEREL_DETAILLE")
            {
                szTexteTemp += strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszLibelleActivite;
            }
            else
            {
                szTexteTemp += "courante";
            }
            szTexteTemp += "?";
            if (ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

                DecloturerOneActivite(ref strPlannCollPriberelArg);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
                // lNbreActivites is raised by one after each confirmed close, reopen, report or
                // similar action in these methods.
                strPlannCollPriberelArg.lNbreActivites = strPlannCollPriberelArg.lNbreActivites + 1;
                bResultFin = true;
            }
            return bResultFin;
        }

        /// <summary>
        /// Asks for confirmation, then records a closure row of state "C" for the line unless one
        /// already exists. The connection is opened only after the user confirms.
        /// </summary>
        public bool bCloturerActiviteOnPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            bool bResultFin;
            string szTexteTemp;

            bResultFin = false;
            szTexteTemp = "ATTENTION !\r\nEtes-vous sûr de vouloir clôturer l'activité ";
            if (strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTypeBudgetCode == "PRIBEREL_DETAILLE")
            {
                szTexteTemp += strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszLibelleActivite;
            }
            else
            {
                szTexteTemp += "courante";
            }
            szTexteTemp += "?";
            if (ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                // An existing "C" row for the line stops a second closure with a message. The
                // result and counter below are still set once the user has confirmed.
                if (lNbreEnregPamDejaReporte(ref strPlannCollPriberelArg, "C", null, null, strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlTbmPamNoEnregPam) > 0)
                {
                    szTexteTemp = "Activité déjà clôturée.\r\n";
                    szTexteTemp += "Abandon du traitement.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
                }
                else
                {
                    // The closure row records the line's full vlNombreMinutes, with no receiving
                    // collaborator or report date.
                    InsertPamForReport(ref strPlannCollPriberelArg, "C", null, null, strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNombreMinutes, bDialogBoxArg);
                }
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
                strPlannCollPriberelArg.lNbreActivites = strPlannCollPriberelArg.lNbreActivites + 1;
                bResultFin = true;
            }
            return bResultFin;
        }

        /// <summary>
        /// Validates a report of part of a line's minutes to a collaborator and month, asks for
        /// confirmation, reopens a closed line if the user agrees, then adds to or creates the "R"
        /// row. It returns true only when the report was written.
        /// </summary>
        public bool bReporterActiviteDansTempsOnPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            bool bOk;
            bool bResultFin;
            string szTexteTemp;
            TableCollaborateurs Collabo01 = new TableCollaborateurs();

            bResultFin = false;
            bOk = true;
            // The connection is opened before validation, and the receiving collaborator is looked
            // up so the question can name them. Every exit path reaches the close at the end.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            Collabo01.vszColCodeCollabo = strPlannCollPriberelArg.szCodeCollaboForReport;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, Collabo01);

            // Collaborator, month and duration must all be set. Any null stops processing with a
            // single message.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.szCodeCollaboForReport) || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vMoisForReport) || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vlDureeMinutesReport))
            {
                szTexteTemp = "Le collaborateur, la durée et le mois de report\r\n";
                szTexteTemp += "doivent être renseignés.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
                bOk = false;
            }

            if (bOk)
            {
                // The duration must lie between 1 and the line's minutes. Against a line of 120,
                // both 150 and 0 are refused.
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlDureeMinutesReport) <= 0 || ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.vlDureeMinutesReport) > ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNombreMinutes))
                {
                    szTexteTemp = "La durée doit être renseignée et\r\n";
                    szTexteTemp += "ne peut être supérieure à\r\n";
                    szTexteTemp += "la durée de l'activité.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
                    bOk = false;
                }
            }

            if (bOk)
            {
                szTexteTemp = "ATTENTION !\r\nEtes-vous sûr de vouloir reporter l'activité ";
                if (strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTypeBudgetCode == "PRIBEREL_DETAILLE")
                {
                    szTexteTemp += strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszLibelleActivite;
                }
                else
                {
                    szTexteTemp += "courante";
                }
                // The collaborator is named only when the report goes to someone other than the
                // line's own collaborator.
                if (strPlannCollPriberelArg.szCodeCollaboForReport != strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszCodeCollaboBua)
                {
                    szTexteTemp = szTexteTemp + " sur le collaborateur " + ClassesDAO.Library.szRenvChaineWith2Chaines(Collabo01.vszColNomCollabo, Collabo01.vszColCodeCollabo) + Strings.Space(1);
                }
                szTexteTemp += "?";
                if (!ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bOk = false;
                }
            }

            // A line shown as closed for the month must be reopened first. Declining cancels,
            // while accepting deletes the closure row before the report is written.
            if (bOk && strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTbaOrigData == "PAM_DU_MOIS_CLOTURE")
            {
                szTexteTemp = "L'activité sélectionnée est clôturée.\r\n";
                szTexteTemp += "Voulez-vous déclôturer l'activité puis la reporter ?";
                if (!ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bOk = false;
                }
                else
                {
                    DecloturerOneActivite(ref strPlannCollPriberelArg);
                }
            }

            if (bOk)
            {
                // If a report row already exists for this collaborator, month and PAM number, its
                // minutes are increased. Otherwise a new "R" row is inserted.
                if (lNbreEnregPamDejaReporte(ref strPlannCollPriberelArg, "R", strPlannCollPriberelArg.szCodeCollaboForReport, strPlannCollPriberelArg.vMoisForReport, strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlTbmPamNoEnregPam) > 0)
                {
                    UpdatePamForReport(ref strPlannCollPriberelArg, "R", strPlannCollPriberelArg.szCodeCollaboForReport, strPlannCollPriberelArg.vMoisForReport, strPlannCollPriberelArg.vlDureeMinutesReport, strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlTbmPamNoEnregPam);
                }
                else
                {
                    InsertPamForReport(ref strPlannCollPriberelArg, "R", strPlannCollPriberelArg.szCodeCollaboForReport, strPlannCollPriberelArg.vMoisForReport, strPlannCollPriberelArg.vlDureeMinutesReport, bDialogBoxArg);
                }

                strPlannCollPriberelArg.lNbreActivites = strPlannCollPriberelArg.lNbreActivites + 1;
                bResultFin = true;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            return bResultFin;
        }

        /// <summary>
        /// The last argument is the PAM number set by ReporterActiviteBeforeAffecterActivite. It
        /// may be the line's own number or that of the new or existing report row.
        /// </summary>
        private void AddOneActiviteOnTachesCollaborateurs(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Arguments are user, application code, day, start and end minutes, collaborator,
            // mission, product, budget line, bag and PAM number, in that order. The product code
            // is the one bAffecterTempsPlanningOnPriberel settled.
            string szSqlTemp = "EXECUTE procGIAffecterTacheOnTachesCollaborateurs ";
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForAffecter.szCodeAppliForAffecter, true);
            szSqlTemp += ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureDebutForAffecter, true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureFinForAffecter, true);
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter, true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNoEnregMis, true);
            szSqlTemp += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strPlannForAffecter.vszCodeProduitForAffecter, true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNoEnregBua, true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNoEnregBag, true);
            szSqlTemp += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannForAffecter.vlNoEnregPamForAffecter, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlTemp, strPlannCollPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Decides which PAM number the new task carries and records a report row when the task
        /// leaves the line's month or collaborator. The result goes to vlNoEnregPamForAffecter,
        /// which AddOneActiviteOnTachesCollaborateurs passes to the procedure.
        /// </summary>
        private void ReporterActiviteBeforeAffecterActivite(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            TablePlanningActiviteModif curPlanningActiviteModifTemp = new TablePlanningActiviteModif();

            // A report is needed when the target day lies in another month or year than the line's
            // start, or the collaborator differs, with null codes compared as empty strings. A
            // line starting in month 3 placed on a day of month 4 is recorded as a report to the
            // end of month 4.
            if (ClassesDAO.CopyLibrary.lMoisDate(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vDateDebutBua) != ClassesDAO.CopyLibrary.lMoisDate(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter) || ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vDateDebutBua) != ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter) || ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszCodeCollaboBua) != ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter))
            {
                if (lNbreEnregPamDejaReporte(ref strPlannCollPriberelArg, "R", strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter,
                    ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter), strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlTbmPamNoEnregPam) > 0)
                {
                    UpdatePamForReport(ref strPlannCollPriberelArg, "R", strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter,
                        ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter),
                        strPlannCollPriberelArg.strPlannForAffecter.vlDureeMinutesForAffecter, strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlTbmPamNoEnregPam);
                    // The existing report row received the minutes, so its number is read back
                    // with the same key and passed on.
                    Recordset AdoRsTemp01 = new Recordset();
                    // The same key as the update is used, so the number read back belongs to the
                    // row that just received the minutes.
                    string szSqlTemp = "SELECT pamNoEnreg FROM PlanningActiviteModif ";
                    szSqlTemp += szWherePamForReport(ref strPlannCollPriberelArg, "R", strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter,
                        ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter), strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlTbmPamNoEnregPam);
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(AdoRsTemp01, szSqlTemp, strPlannCollPriberelArg.strArg);
                    if (AdoRsTemp01.RecordCount > 0)
                    {
                        strPlannCollPriberelArg.strPlannForAffecter.vlNoEnregPamForAffecter = ClassesDAO.LibraryBdd.vlNullValueDbADODB(AdoRsTemp01, "pamNoEnreg");
                    }
                    AdoRsTemp01.Close();
                }
                else
                {
                    // After the insert, the row is found again by the GUID that InsertPamForReport
                    // stored, and its number becomes the PAM number of the new task.
                    InsertPamForReport(ref strPlannCollPriberelArg, "R", strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter, ClassesDAO.CopyLibrary.vRechDateFinMois(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter), strPlannCollPriberelArg.strPlannForAffecter.vlDureeMinutesForAffecter, bDialogBoxArg);
                    curPlanningActiviteModifTemp.vszPamGuid = strPlannCollPriberelArg.szNewGuidPam;
                    ClassesDAO.RechEnregTables.bRechEnregTablePlanningActiviteModifWithGuid(strPlannCollPriberelArg.strArg, curPlanningActiviteModifTemp);
                    strPlannCollPriberelArg.strPlannForAffecter.vlNoEnregPamForAffecter = curPlanningActiviteModifTemp.vlPamNoEnreg;
                }
            }
            else
            {
                // With the same month, year and collaborator, the task keeps the line's own PAM
                // number and nothing is written to PlanningActiviteModif.
                strPlannCollPriberelArg.strPlannForAffecter.vlNoEnregPamForAffecter = strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNoEnregPam;
            }
        }

        /// <summary>
        /// Places part of a budget line as a task on a collaborator's day. Hard checks refuse the
        /// request, soft checks ask for confirmation, and a cancelled or refused step skips all
        /// later ones. Only when every step passes are the report row and the task written and true
        /// returned. The connection is closed on every path.
        /// </summary>
        public bool bAffecterTempsPlanningOnPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bDialogBoxArg)
        {
            bool bOk;
            bool bResultFin;
            string szTexteTemp;
            int? lMinutesCollabo;
            int? lNombreMinTotal;
            bool bTesterNbrHeures = false;

            bResultFin = false;
            bOk = true;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            // Months shown in global form cannot receive detailed tasks, so this is a hard
            // refusal.
            if (strPlannCollPriberelArg.strPlannForAffecter.bAfficheCollaboPlanningGlobalForAffecter)
            {
                szTexteTemp = "Vous ne pouvez affecter une tâche à cette date.\r\n";
                szTexteTemp += "Sur le mois choisi, le planning du collaborateur\r\n";
                szTexteTemp += "est affiché de façon globale.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
                bOk = false;
            }

            if (bOk)
            {
                // The warning text treats a positive iCompDate result as a day earlier than today.
                // The user may still go on.
                if (ClassesDAO.CopyLibrary.iCompDate(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter, ClassesDAO.CopyLibrary.vDateJour()) > 0)
                {
                    szTexteTemp = "Vous essayez de planifier des temps à une date\r\n";
                    szTexteTemp += "inférieure à la date du jour.\r\n";
                    szTexteTemp += " Êtes-vous sûr de vouloir continuer ?";
                    if (!ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                    {
                        bOk = false;
                    }
                }
            }

            if (bOk)
            {
                // Holidays and weekends only trigger a question, not a refusal.
                if (ClassesDAO.Library.bDateFerieeWeekEnd(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter))
                {
                    szTexteTemp = "Le " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter);
                    szTexteTemp += " est considéré comme un jour non travaillé.\r\n";
                    szTexteTemp += "Voulez-vous continuer?";
                    if (!ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                    {
                        bOk = false;
                    }
                }
            }

            if (bOk)
            {
                // A line with a day of month should be placed no later than that day. With day 10,
                // placing on day 15 asks for confirmation, while day 10 itself passes silently.
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlQuantieme) > 0)
                {
                    if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlQuantieme) < ClassesDAO.CopyLibrary.lJourDate(strPlannCollPriberelArg.strPlannForAffecter.vJourForAffecter))
                    {
                        szTexteTemp = "Attention, cette activité doit être affectée avant le ";
                        szTexteTemp += Convert.ToString(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlQuantieme);
                        szTexteTemp += ".\r\n";
                        szTexteTemp += "Voulez-vous continuer?";
                        if (!ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                        {
                            bOk = false;
                        }
                    }
                }
            }

            if (bOk)
            {
                // A global line has no product of its own, so one must be chosen. Other types take
                // the line's product, replacing whatever the target structure held.
                if (strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTypeBudgetCode == "PRIBEREL_GLOBAL")
                {
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannForAffecter.vszCodeProduitForAffecter)) == 0)
                    {
                        szTexteTemp = "La ligne d'activité est issue d'un budget global :\r\n";
                        szTexteTemp += "Sélectionner une activité.";
                        ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
                        bOk = false;
                    }
                }
                else
                {
                    strPlannCollPriberelArg.strPlannForAffecter.vszCodeProduitForAffecter = strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszCodeProduit;
                }
            }

            if (bOk)
            {
                // A start of 0 minutes is accepted after confirmation, since it means the task
                // starts at midnight.
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureDebutForAffecter) == 0)
                {
                    szTexteTemp = "L'heure début de la tâche commencera à 00:00\r\n";
                    szTexteTemp += "Voulez-vous continuer?";
                    if (!ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                    {
                        bOk = false;
                    }
                }
            }

            if (bOk)
            {
                // A null or zero duration is refused outright.
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannForAffecter.vlDureeMinutesForAffecter) == 0)
                {
                    szTexteTemp = "La durée de la tâche n'a pas été précisée.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
                    bOk = false;
                }
            }

            if (bOk)
            {
                // The task cannot be longer than the line, so 150 minutes against a line of 120 is
                // refused.
                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannForAffecter.vlDureeMinutesForAffecter) > ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNombreMinutes))
                {
                    szTexteTemp = "La durée de la tâche est supérieure\r\n";
                    szTexteTemp += "à la durée de l'activité issue du budget de la mission.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
                    bOk = false;
                }
            }

            if (bOk)
            {
                // The calendar comparison applies only when the calendar has rows and plans a
                // positive number of minutes. With 420 planned, 360 already placed and 90 new, the
                // total of 450 exceeds 420 and the user is asked.
                lMinutesCollabo = vlRenvPtcNombreMinutesOneDayOneColl(ref strPlannCollPriberelArg, ref bTesterNbrHeures);
                if (ClassesDAO.CopyLibrary.lNullZero(lMinutesCollabo) > 0)
                {
                    if (bTesterNbrHeures)
                    {
                        lNombreMinTotal = vlRenvMinutesOnTachesCollaborateursOneDayOneColl(ref strPlannCollPriberelArg);
                        if (ClassesDAO.CopyLibrary.lNullZero(lMinutesCollabo) < ClassesDAO.CopyLibrary.lNullZero(lNombreMinTotal) + ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannForAffecter.vlDureeMinutesForAffecter))
                        {
                            szTexteTemp = "Le nombre d'heures affectées à cette journée est supérieur au \r\n";
                            szTexteTemp += "nombre d'heures prévues dans votre calendrier.\r\n";
                            szTexteTemp += "Voulez vous affecter cette activité ?";
                            if (!ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                            {
                                bOk = false;
                            }
                        }
                    }
                }
            }

            if (bOk)
            {
                // Overlapping tasks are not refused, but the question warns that the existing
                // hours on that range will be removed.
                if (bRechIfActivityPresenteOnPlageHoraireOneDayOneColl(ref strPlannCollPriberelArg))
                {
                    szTexteTemp = "Une ou plusieurs tâches sont déjà prévues sur cette plage horaire,\r\n";
                    szTexteTemp += "affecter la nouvelle tâche supprimera les heures\r\n";
                    szTexteTemp += "liées aux activités existantes.\r\n";
                    szTexteTemp += "Voulez vous affecter cette activité ?";
                    if (!ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                    {
                        bOk = false;
                    }
                }
            }

            if (bOk)
            {
                // A line closed for the month is reopened first if the user accepts. Declining
                // cancels the assignment.
                if (strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTbaOrigData == "PAM_DU_MOIS_CLOTURE")
                {
                    szTexteTemp = "L'activité sélectionnée est clôturée.\r\n";
                    szTexteTemp += "Voulez-vous déclôturer l'activité\r\n";
                    szTexteTemp += "puis l'affecter dans le planning ?";
                    if (!ClassesDAO.Library.bDialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
                    {
                        bOk = false;
                    }
                    else
                    {
                        DecloturerOneActivite(ref strPlannCollPriberelArg);
                    }
                }
            }

            if (bOk)
            {
                // A task must end on the day it starts. If lNbMinutesParJour returns 1440, an end
                // of 1500 is refused while 1440 itself passes.
                if (ClassesDAO.Library.lNbMinutesParJour() < ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureFinForAffecter))
                {
                    szTexteTemp = "Une tâche ne peut commencer un jour et finir le jour suivant.\r\n";
                    szTexteTemp += "L'heure théorique de fin est ";
                    szTexteTemp += ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannForAffecter.vlMinHeureFinForAffecter), true, null);
                    ClassesDAO.CopyLibrary.DialogMess(bDialogBoxArg, szTexteTemp, "Sage Gestion Cabinet Experts");
                    bOk = false;
                }
            }

            if (bOk)
            {
                // The report row, if one is needed, must exist before the task is added, because
                // its number is passed to the procedure.
                ReporterActiviteBeforeAffecterActivite(ref strPlannCollPriberelArg, bDialogBoxArg);
            }

            if (bOk)
            {
                AddOneActiviteOnTachesCollaborateurs(ref strPlannCollPriberelArg);
                bResultFin = true;
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            return bResultFin;
        }

        /// <summary>
        /// Shared message text for an out-of-range day of month, used by
        /// bModifOneEnregInBudgetsActivitesPossible.
        /// </summary>
        public string szRenvMessErrForQuantieme()
        {
            return "Le quantième doit être compris entre 1 et 31.\r\n" + "Il peut avoir une valeur nulle ou égale à zéro.";
        }

        /// <summary>
        /// Loads the current user's collaborator settings for the budgets-time screens and derives
        /// the screen's rights flags from them. The two structures are rebuilt from scratch on each
        /// call.
        /// </summary>
        public void LoadCollaboAndDroitUtilisateurForPriberel(ref StruArg strArgArg,
            ref StruDroitsCollPriberel strDroitsCollPriberelArg, ref StruGestCollOnLoadForm strGestCollOnLoadFormArg, bool bDialogMessArg)
        {
            // Both structures are replaced with freshly initialised values, so nothing from a
            // previous call carries over.
            strGestCollOnLoadFormArg = new StruGestCollOnLoadForm();
            strGestCollOnLoadFormArg.Initialize();

            strDroitsCollPriberelArg = new StruDroitsCollPriberel();
            strDroitsCollPriberelArg.Initialize();

            // Every flag copied below comes from this load, so it must run before them.
            ClassesDAO.CoalaIni02.LoadCollaboAndDroitUtilisateurForForm(strArgArg, ref strGestCollOnLoadFormArg, EnumDroitsUser.BudgetsTemps, true, bDialogMessArg);

            strDroitsCollPriberelArg.bDroitsAucunFactFrm = strGestCollOnLoadFormArg.bDroitsAucunAdmFact;
            strDroitsCollPriberelArg.bDroitsLectureSeuleFactFrm = strGestCollOnLoadFormArg.bDroitsLectureSeuleAdmFact;
            strDroitsCollPriberelArg.bDroitAdmFact = strGestCollOnLoadFormArg.bDroitAdministrateurFacturation;
            strDroitsCollPriberelArg.bDroitsAucunPriberelFrm = strGestCollOnLoadFormArg.bDroitsAucunAdmPriberel;
            strDroitsCollPriberelArg.bDroitsLectureSeulePriberelFrm = strGestCollOnLoadFormArg.bDroitsLectureSeuleAdmPriberel;
            strDroitsCollPriberelArg.bDroitAdmPriberel = strGestCollOnLoadFormArg.bDroitAdministrateurBudgets;
            strDroitsCollPriberelArg.bDroitManager = strGestCollOnLoadFormArg.bDroitManager;
            strDroitsCollPriberelArg.bAffAndCalcPrixRevientForTP = strGestCollOnLoadFormArg.bAffAndCalcPrixRevientForTP;
            // Valoriser droits sur budgets
            strDroitsCollPriberelArg.bDroitValorisationPriberel = false;
            strDroitsCollPriberelArg.bDroitVoirLesPlansDeCharges = false;
            // Budget administrators get both extra rights outright. Other users get each one only
            // if the matching user check returns true.
            if (!strDroitsCollPriberelArg.bDroitAdmPriberel)
            {
                if (ClassesDAO.CoalaIni02.bDroitVoirLesPlansDeChargesUtilisateur(strArgArg, true))
                {
                    strDroitsCollPriberelArg.bDroitVoirLesPlansDeCharges = true;
                }
                if (ClassesDAO.CoalaIni02.bDroitValorisationBudgetsUtilisateur(strArgArg, true))
                {
                    strDroitsCollPriberelArg.bDroitValorisationPriberel = true;
                }
            }
            else
            {
                strDroitsCollPriberelArg.bDroitVoirLesPlansDeCharges = true;
                strDroitsCollPriberelArg.bDroitValorisationPriberel = true;
            }
        }

        /// <summary>
        /// Configures the collaborator choice form for budgets-time rights on the mission's
        /// dossier, archive group 1 and a required collaborator with no undefined entry, then shows
        /// it modally.
        /// </summary>
        public void AppelFrmChoixCollabo01WithStruMissionBudget(ref BillingDAO.ConstantsTypes.StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, ref BillingDAO.Forms.FrmChoixCollabo01 sFormArg)
        {
            sFormArg.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier;
            sFormArg.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
            sFormArg.gviGrpColArchiveVpdFrm = 1;
            sFormArg.gbCollaboObligatoireVpdFrm = true;
            sFormArg.gbAvecCollaboIndefiniVpdFrm = false;
            sFormArg.ShowDialog();
        }
    }
}
