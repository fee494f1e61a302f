/*
 * Fills the temporary table TempBudgAct26 with one row per employee, holding minute totals for up
 * to six week slices built from the filter's start date. Two of the entry points then write team
 * totals or overall totals back into those rows. Each entry point copies the caller's filters into
 * a fresh StruTbaTbq. InitializeStruTbaTbqAndRemplirTempBudgAct26 then computes the week slices,
 * opens the SQL Server connection, deletes this application code's earlier rows and opens the
 * destination recordset. Rows come from walking teams and their employees, or employees alone, and
 * for each employee one of three Calcule methods runs once per week, reading planned tasks,
 * non-worked calendar time or production. Each Calcule call leaves its result in the shared
 * scratch fields vlSomNombreMinutesTagOrTac and szMMHHTagOrTac, which the caller must copy before
 * the next call.
 */
using System;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Data.SqlClient;
using CalneLia.BillingCore.Database;
using CalneLia.Billing;
using Microsoft.VisualBasic;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Keeps no report state of its own: the state travels in a StruTbaTbq passed by ref from
    /// method to method, while helper and database calls go through the injected ClassesDAO.
    /// </summary>
    public class EtatPriberelPlannSem01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Both dependencies are also handed to the RenvQrySelectCtrl01 instance, so it works with
        /// the same arguments object and helper set as this class.
        /// </summary>
        public EtatPriberelPlannSem01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Builds the condition that restricts TempBudgAct26 to the rows whose tbnNoPoste is the
        /// current user id and whose tbnCodeApplication is vszCodeApplicationTbaTbqFrm, so that
        /// code must already be set. With both flags true, the result reads " Where
        /// TempBudgAct26.tbnNoPoste = &lt;user&gt; And TempBudgAct26.tbnCodeApplication =
        /// &lt;code&gt;", each value quoted by szRenvChaineSQL. With both false, only the two
        /// column tests joined by " And " are returned, so the caller has to supply its own Where.
        /// </summary>
        public string szRenvWhereTbnNoPosteCodeApplication(ref StruTbaTbq strTbaTbqArg
            , bool bWithWhereArg, bool bWithAliasTableNameArg)
        {
            string szReturnResult = "";
            string szTempPointTbanName;
            // The totals method uses the prefixed form inside its UPDATE and the plain form inside
            // its SELECT over the same table.
            if (bWithAliasTableNameArg)
            {
                szTempPointTbanName = "TempBudgAct26.";
            }
            else
            {
                szTempPointTbanName = "";
            }
            szReturnResult = "";
            if (bWithWhereArg)
            {
                // Leading and trailing spaces let the text be appended directly after a table name
                // or a SET list without extra separators.
                szReturnResult += Strings.Space(1) + "Where" + Strings.Space(1);
            }
            szReturnResult += szTempPointTbanName + "tbnNoPoste = "
                + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szReturnResult += Strings.Space(1) + "And" + Strings.Space(1);
            szReturnResult += szTempPointTbanName + "tbnCodeApplication = ";
            szReturnResult += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
            return szReturnResult;
        }//szRenvWhereTbnNoPosteCodeApplication

        /// <summary>
        /// Splits the period given by vDateMonthArg into at most six consecutive week slices and
        /// stores each slice's start, end and caption ("Du &lt;start&gt; au &lt;end&gt;", dates
        /// rendered by szRenvJJDivisionMM) in strNameSemaineArg. Each slice after the first starts
        /// the day after the previous one ends, and a slice is filled only while its start passes
        /// the iCompDate test against vDateFin. The callers pass the filter's start date, so the
        /// slices follow that date's period and not the filter's end date.
        /// </summary>
        public void RensStruNameSemaine(ref StruNameSemaine strNameSemaineArg
            , ref DateTime? vDateMonthArg)
        {
            string szTempDeDu;
            string szTempAA;
            // Resetting first means any slice not reached below keeps the reset values instead of
            // those from an earlier call, and the Calcule methods later skip slices whose dates
            // are null.
            strNameSemaineArg.RazAttributs();
            // A null date leaves the whole structure in its reset state, so no week is named or
            // dated.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vDateMonthArg))
            {
                DateTime? vDateDeb;
                DateTime? vDateFin;
                // vDateDeb opens the first slice and vDateFin is the bound every later slice is
                // tested and cut against.
                vDateDeb = ClassesDAO.CopyLibrary.vRechDateDebMois(vDateMonthArg);
                vDateFin = ClassesDAO.CopyLibrary.vRechDateFinMois(vDateMonthArg);
                szTempDeDu = "Du ";
                szTempAA = " au ";

                    // The first slice is taken unconditionally: it starts at vDateDeb, ends at the
                    // date vRechDateFinSemaine gives for it and is never compared with vDateFin.
                    strNameSemaineArg.vDateDebSem01 = vDateDeb;
                    strNameSemaineArg.vDateFinSem01 = ClassesDAO.Library.vRechDateFinSemaine(strNameSemaineArg.vDateDebSem01);
                    strNameSemaineArg.szNameSem01 = szTempDeDu
                        + ClassesDAO.Library.szRenvJJDivisionMM(vDateDeb) + szTempAA
                        + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateFinSem01);
                    // The Visual Basic DateAdd interval "y" (day of year) adds whole days, so this
                    // is the day after slice 1 ends; if slice 1 ends on the 3rd, slice 2 starts on
                    // the 4th.
                    strNameSemaineArg.vDateDebSem02 =
                        Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, strNameSemaineArg.vDateFinSem01);
                    // Slice 2 is filled only when iCompDate(start, vDateFin) is zero or more, and
                    // the start of slice 3 is computed only inside this block, so once a slice
                    // fails the test every later slice keeps its reset start and also fails or is
                    // skipped.
                    if (ClassesDAO.CopyLibrary.iCompDate(strNameSemaineArg.vDateDebSem02, vDateFin) >= 0)
                    {
                        strNameSemaineArg.vDateFinSem02 = ClassesDAO.Library.vRechDateFinSemaine(strNameSemaineArg.vDateDebSem02);
                        // When iCompDate(vDateFin, slice end) is positive the slice end is
                        // replaced by vDateFin, so the last slice can be shorter than the others.
                        if (ClassesDAO.CopyLibrary.iCompDate(vDateFin, strNameSemaineArg.vDateFinSem02) > 0)
                        {
                            strNameSemaineArg.vDateFinSem02 = vDateFin;
                        }
                        strNameSemaineArg.szNameSem02 = szTempDeDu
                            + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateDebSem02) + szTempAA
                            + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateFinSem02);
                        // Seeds the next slice; the same pattern repeats for slices 3 to 5, each
                        // one feeding the start of the one after.
                        strNameSemaineArg.vDateDebSem03 =
                            Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, strNameSemaineArg.vDateFinSem02);
                    }
                    if (ClassesDAO.CopyLibrary.iCompDate(strNameSemaineArg.vDateDebSem03, vDateFin) >= 0)
                    {
                        strNameSemaineArg.vDateFinSem03 = ClassesDAO.Library.vRechDateFinSemaine(strNameSemaineArg.vDateDebSem03);
                        if (ClassesDAO.CopyLibrary.iCompDate(vDateFin, strNameSemaineArg.vDateFinSem03) > 0)
                        {
                            strNameSemaineArg.vDateFinSem03 = vDateFin;
                        }
                        strNameSemaineArg.szNameSem03 = szTempDeDu
                            + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateDebSem03) + szTempAA
                            + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateFinSem03);
                        strNameSemaineArg.vDateDebSem04 =
                            Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, strNameSemaineArg.vDateFinSem03);
                    }
                    if (ClassesDAO.CopyLibrary.iCompDate(strNameSemaineArg.vDateDebSem04, vDateFin) >= 0)
                    {
                        strNameSemaineArg.vDateFinSem04 = ClassesDAO.Library.vRechDateFinSemaine(strNameSemaineArg.vDateDebSem04);
                        if (ClassesDAO.CopyLibrary.iCompDate(vDateFin, strNameSemaineArg.vDateFinSem04) > 0)
                        {
                            strNameSemaineArg.vDateFinSem04 = vDateFin;
                        }
                        strNameSemaineArg.szNameSem04 = szTempDeDu
                            + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateDebSem04) + szTempAA
                            + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateFinSem04);
                        strNameSemaineArg.vDateDebSem05 =
                            Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, strNameSemaineArg.vDateFinSem04);
                    }
                    if (ClassesDAO.CopyLibrary.iCompDate(strNameSemaineArg.vDateDebSem05, vDateFin) >= 0)
                    {
                        strNameSemaineArg.vDateFinSem05 = ClassesDAO.Library.vRechDateFinSemaine(strNameSemaineArg.vDateDebSem05);
                        if (ClassesDAO.CopyLibrary.iCompDate(vDateFin, strNameSemaineArg.vDateFinSem05) > 0)
                        {
                            strNameSemaineArg.vDateFinSem05 = vDateFin;
                        }
                        strNameSemaineArg.szNameSem05 = szTempDeDu
                            + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateDebSem05) + szTempAA
                            + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateFinSem05);
                        strNameSemaineArg.vDateDebSem06 =
                            Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, strNameSemaineArg.vDateFinSem05);
                    }
                    // Slice 6 adds an explicit null test on its start before the comparison, and
                    // no seventh start is computed, so nothing after slice 6 is ever covered; if
                    // slice ends fall every seven days, a long period beginning the day before a
                    // slice end can need all six.
                    if (!(ClassesDAO.CopyLibrary.bTesteIsNull(strNameSemaineArg.vDateDebSem06))
                        && ClassesDAO.CopyLibrary.iCompDate(strNameSemaineArg.vDateDebSem06, vDateFin) >= 0)
                    {
                        strNameSemaineArg.vDateFinSem06 = ClassesDAO.Library.vRechDateFinSemaine(strNameSemaineArg.vDateDebSem06);
                        if (ClassesDAO.CopyLibrary.iCompDate(vDateFin, strNameSemaineArg.vDateFinSem06) > 0)
                        {
                            strNameSemaineArg.vDateFinSem06 = vDateFin;
                        }
                        strNameSemaineArg.szNameSem06 = szTempDeDu
                            + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateDebSem06) + szTempAA
                            + ClassesDAO.Library.szRenvJJDivisionMM(strNameSemaineArg.vDateFinSem06);
                    }
            }
        }//RensStruNameSemaine

        /// <summary>
        /// Sums the Production records (proNombre) of one employee, identified by record number,
        /// and of the category in strCaf, between two dates inclusive. The result is left in the
        /// shared scratch fields as whole minutes plus their hour/minute text. A null bound skips
        /// the query and leaves the scratch fields null and empty.
        /// </summary>
        private void CalculeNbrHreSemOnPro(ref StruTbaTbq strTbaTbqArg
            , DateTime? vDateDebutArg
            , DateTime? vDateFinArg)
        {
            string szQuery;
            ADODB.Recordset JeuEnrADONbreHeureOnSem = new ADODB.RecordsetClass();
            // The scratch fields are reset on every call so a skipped or empty week cannot inherit
            // the previous week's figure.
            strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac = null;
            strTbaTbqArg.strForTbn.szMMHHTagOrTac = "";
            // Null bounds come from week slices RensStruNameSemaine did not fill; leaving the
            // fields null makes the matching report columns empty rather than zero.
            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebutArg))
                && !(ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg)))
            {
                // Filtered on employee record number (colNoEnreg), on strCaf.vlCafNoEnreg, which
                // Initialize looks up for category code "TP", and on both date bounds with >= and
                // <=.
                szQuery = "Select Sum(proNombre) As NbreMin0014";
                szQuery += " From Production";
                szQuery += " WHERE proNoEnregCol = ";
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strTbaTbqArg.strForTbn.vlNoEnregCollaboForTbn, false);
                szQuery += " AND proNoEnregCaf = ";
                szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strTbaTbqArg.strCaf.vlCafNoEnreg, false);
                szQuery += " AND proDate >= ";
                szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false);
                szQuery += " AND proDate <= ";
                szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuEnrADONbreHeureOnSem, szQuery, strTbaTbqArg.strArg);
                // An aggregate without GROUP BY returns one row even when nothing matches, with
                // NULL as its value, so the branch normally runs and a NULL sum becomes 0 minutes
                // through lfNullZero.
                if (JeuEnrADONbreHeureOnSem.RecordCount > 0)
                {
                    // vlfSomNombreHeuresPro is only written here and is not cleared at the start,
                    // so after a week with no recordset rows it still holds the previous week's
                    // value.
                    strTbaTbqArg.strForTbn.vlfSomNombreHeuresPro = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuEnrADONbreHeureOnSem,
                        "NbreMin0014");
                    // Production quantities are multiplied by 60 before conversion; for example a
                    // sum of 7.5 gives 450 minutes, which szCalcTotMinuteInStringHeureMin then
                    // turns into text.
                    strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac =
                        ClassesDAO.Library.lNombreDoubleToInt((ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strForTbn.vlfSomNombreHeuresPro) * 60));
                    strTbaTbqArg.strForTbn.szMMHHTagOrTac =
                        ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac), false, null);
                }
                // The recordset is opened only inside this branch, so it is closed here and not
                // after the if.
                JeuEnrADONbreHeureOnSem.Close();
            }
        }//CalculeNbrHreSemOnPro

        /// <summary>
        /// Same contract as CalculeNbrHreSemOnPro, but the sum is taken over
        /// SommMinutesNonTravaillees in viewPlageTpsCalendCollNoTrav03, which is already in minutes
        /// and needs no conversion. The employee is matched by code, not by record number, and
        /// there is no category filter.
        /// </summary>
        private void CalculeNbrHreSemOnPtc(ref StruTbaTbq strTbaTbqArg
            , DateTime? vDateDebutArg
            , DateTime? vDateFinArg)
        {
            string szQuery;
            ADODB.Recordset JeuEnrADONbreHeureOnSem = new ADODB.RecordsetClass();
            strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac = null;
            strTbaTbqArg.strForTbn.szMMHHTagOrTac = "";
            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebutArg))
                && !(ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg)))
            {
                szQuery = "Select Sum(SommMinutesNonTravaillees) As NbreMin0014";
                szQuery += " From viewPlageTpsCalendCollNoTrav03";
                szQuery += " WHERE colCodeCollabo = ";
                szQuery += ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strForTbn.vszCodeCollaboForTbn, false);
                szQuery += " AND ptcDateCalendrier >= ";
                szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false);
                szQuery += " AND ptcDateCalendrier <= ";
                szQuery += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuEnrADONbreHeureOnSem, szQuery, strTbaTbqArg.strArg);
                // A NULL sum is stored as null in the minutes field, while the text is built from
                // lNullZero of it, i.e. from 0.
                if (JeuEnrADONbreHeureOnSem.RecordCount > 0)
                {
                    strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac =
                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(JeuEnrADONbreHeureOnSem,
                        "NbreMin0014");
                    strTbaTbqArg.strForTbn.szMMHHTagOrTac =
                        ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac), false, null);
                }
                JeuEnrADONbreHeureOnSem.Close();
            }
        }//CalculeNbrHreSemOnPtc

        /// <summary>
        /// Sums an employee's planned minutes for one week into the shared scratch fields, choosing
        /// per call between detailed tasks and global task allocations. The choice comes from
        /// bTesterPlanningDetailleOneCollabo on the same dates, so two weeks of one employee can
        /// come from different tables.
        /// </summary>
        private void CalculeNbrHreSemOnTacOrTag(ref StruTbaTbq strTbaTbqArg
            , DateTime? vDateDebutArg
            , DateTime? vDateFinArg)
        {
            string szQuery;
            ADODB.Recordset JeuEnrADONbreHeureOnSem = new ADODB.RecordsetClass();
            strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac = null;
            strTbaTbqArg.strForTbn.szMMHHTagOrTac = "";
            if (!(ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebutArg))
                && !(ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinArg)))
            {
                // The employee is passed by code, taken from strForTbn, which the caller set from
                // the current employee row.
                if (ClassesDAO.Tgi10.bTesterPlanningDetailleOneCollabo(ref strTbaTbqArg.strArg
                    , vDateDebutArg
                    , vDateFinArg
                    , 0
                    , ref strTbaTbqArg.strForTbn.vszCodeCollaboForTbn))
                {
                    // Detailed tasks: each task's length is computed in SQL by
                    // lGIRenvMinutesEntreDeuxDateTime from its start and end timestamps. Only the
                    // start, passed through vGIDateJJMMAAAAWithDateTime, is tested against the
                    // week, so a task's whole length counts in the week where it starts.
                    szQuery = "SELECT Sum(dbo.lGIRenvMinutesEntreDeuxDateTime(Tac01.tacDateHeureDebut"
                        + ", Tac01.tacDateHeureFin)) "
                        + " As NbreMin0014 "
                        + " FROM TachesCollaborateurs As Tac01 "
                        + " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tac01.tacNoEnregCol) "
                        + " WHERE Col01.colCodeCollabo = "
                        + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strForTbn.vszCodeCollaboForTbn, false)
                        + " AND dbo.vGIDateJJMMAAAAWithDateTime(Tac01.tacDateHeureDebut) >= "
                        + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false)
                        + " AND dbo.vGIDateJJMMAAAAWithDateTime(Tac01.tacDateHeureDebut) <= "
                        + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false)
                        ;
                }
                else
                {
                    // Global allocations already hold minutes in tagNombreMinutesAffectees and are
                    // filtered on tagDate with inclusive bounds.
                    szQuery = "Select Sum(Tag01.tagNombreMinutesAffectees) "
                        + " As NbreMin0014 "
                        + " From TachesCollaborateursGlobal As Tag01 "
                        + " Left Join Collaborateurs As Col01 On (Col01.colNoEnreg = Tag01.tagNoEnregCol) "
                        + " WHERE Col01.colCodeCollabo = "
                        + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strForTbn.vszCodeCollaboForTbn, false)
                        + " AND Tag01.tagDate >= "
                        + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebutArg, false)
                        + " AND Tag01.tagDate <= "
                        + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinArg, false)
                        ;
                }
                // Both branches alias the sum as NbreMin0014, so the read below serves either
                // query.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuEnrADONbreHeureOnSem, szQuery, strTbaTbqArg.strArg);
                if (JeuEnrADONbreHeureOnSem.RecordCount > 0)
                {
                    strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac =
                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(JeuEnrADONbreHeureOnSem,
                        "NbreMin0014");
                    strTbaTbqArg.strForTbn.szMMHHTagOrTac =
                        ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac), false, null);
                }
                JeuEnrADONbreHeureOnSem.Close();
            }
        }//CalculeNbrHreSemOnTacOrTag

        /// <summary>
        /// Appends one TempBudgAct26 row for the employee currently held in strForTbn. The row
        /// carries the user id and application code that later filters use, the filter dates, the
        /// team label, the six week texts and minutes plus their total, and the six week captions.
        /// The destination recordset must already be open, which Initialize ensures, and the week
        /// and total fields must have been filled by one of the RechMinutes methods just before.
        /// </summary>
        private void AddEnregRegroupeInTempBudgAct26(ref StruTbaTbq strTbaTbqArg)
        {
            // The counter is increased before use; Initialize sets it to 0, so rows are numbered
            // 1, 2, 3 in the order employees are processed during one run.
            strTbaTbqArg.lNoEnregTbn = strTbaTbqArg.lNoEnregTbn + 1;
            // AddNew on the destination opened by CloseOpenRecordSetRcdDest in Initialize; without
            // that step there is no recordset to add to.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTbn, strTbaTbqArg.strArg);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnNoPoste",
                    strTbaTbqArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnCodeApplication",
                    strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnNoEnreg",
                    strTbaTbqArg.lNoEnregTbn);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnCodeCollabo",
                    strTbaTbqArg.strForTbn.vszCodeCollaboForTbn);
            // In the team mode this is the name of the team being walked; the employee-only modes
            // never set it in this class after Initialize.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnLibelleCollabo",
                    strTbaTbqArg.strForTbn.vszNomCollaboForTbn);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnLibelleEquipe",
                    strTbaTbqArg.strForTbn.vszNomEquipeForTbn);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnDateDebFrm",
                    strTbaTbqArg.vDateDebFrm);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnDateFinFrm",
                    strTbaTbqArg.vDateFinFrm);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem01HourMinChaineTotalColl",
                strTbaTbqArg.strForTbn.szMMHHSem01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem02HourMinChaineTotalColl",
                strTbaTbqArg.strForTbn.szMMHHSem02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem03HourMinChaineTotalColl",
                strTbaTbqArg.strForTbn.szMMHHSem03);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem04HourMinChaineTotalColl",
                strTbaTbqArg.strForTbn.szMMHHSem04);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem05HourMinChaineTotalColl",
                strTbaTbqArg.strForTbn.szMMHHSem05);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem06HourMinChaineTotalColl",
                strTbaTbqArg.strForTbn.szMMHHSem06);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnTotalGenHourMinChaineTotalColl",
                strTbaTbqArg.strForTbn.szMMHHTotal);
            // A null week is written as null rather than 0, so the SUM in the team totals ignores
            // it; the cast only widens the value for the double setter.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem01DureeMinutesTotalColl",
                (strTbaTbqArg.strForTbn.vlNbreMinSem01 == null ? null : (double?)strTbaTbqArg.strForTbn.vlNbreMinSem01));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem02DureeMinutesTotalColl",
                (strTbaTbqArg.strForTbn.vlNbreMinSem02 == null ? null : (double?)strTbaTbqArg.strForTbn.vlNbreMinSem02));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem03DureeMinutesTotalColl",
                (strTbaTbqArg.strForTbn.vlNbreMinSem03 == null ? null : (double?)strTbaTbqArg.strForTbn.vlNbreMinSem03));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem04DureeMinutesTotalColl",
                (strTbaTbqArg.strForTbn.vlNbreMinSem04 == null ? null : (double?)strTbaTbqArg.strForTbn.vlNbreMinSem04));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem05DureeMinutesTotalColl",
                (strTbaTbqArg.strForTbn.vlNbreMinSem05 == null ? null : (double?)strTbaTbqArg.strForTbn.vlNbreMinSem05));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnSem06DureeMinutesTotalColl",
                (strTbaTbqArg.strForTbn.vlNbreMinSem06 == null ? null : (double?)strTbaTbqArg.strForTbn.vlNbreMinSem06));
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest,
                "tbnTotalGenDureeMinutesTotalColl",
                (strTbaTbqArg.strForTbn.vlNbreMinTotal == null ? null : (double?)strTbaTbqArg.strForTbn.vlNbreMinTotal));
            // The captions are the same on every row of a run because strNameSemaine is computed
            // once in Initialize.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnSem01Nom",
                    strTbaTbqArg.strNameSemaine.szNameSem01);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnSem02Nom",
                    strTbaTbqArg.strNameSemaine.szNameSem02);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnSem03Nom",
                    strTbaTbqArg.strNameSemaine.szNameSem03);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnSem04Nom",
                    strTbaTbqArg.strNameSemaine.szNameSem04);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnSem05Nom",
                    strTbaTbqArg.strNameSemaine.szNameSem05);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbn.rcdDest, "tbnSem06Nom",
                    strTbaTbqArg.strNameSemaine.szNameSem06);
            // Commits the new row; the field setters above only stage values until this update.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTbn, strTbaTbqArg.strArg);
        }//AddEnregRegroupeInTempBudgAct26

        /// <summary>
        /// Fills the six week figures and the total for the current employee from planned tasks.
        /// After each CalculeNbrHreSemOnTacOrTag call the scratch fields are copied into the week's
        /// own fields at once, because the next call resets them.
        /// </summary>
        private void RechMinutesFromTagOrTacOneCollOneSem(ref StruTbaTbq strTbaTbqArg)
        {
            CalculeNbrHreSemOnTacOrTag(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem01
                , strTbaTbqArg.strNameSemaine.vDateFinSem01
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem01 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem01 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnTacOrTag(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem02
                , strTbaTbqArg.strNameSemaine.vDateFinSem02
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem02 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem02 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnTacOrTag(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem03
                , strTbaTbqArg.strNameSemaine.vDateFinSem03
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem03 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem03 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnTacOrTag(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem04
                , strTbaTbqArg.strNameSemaine.vDateFinSem04
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem04 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem04 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnTacOrTag(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem05
                , strTbaTbqArg.strNameSemaine.vDateFinSem05
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem05 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem05 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnTacOrTag(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem06
                , strTbaTbqArg.strNameSemaine.vDateFinSem06
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem06 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem06 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            // Null weeks count as 0 here while keeping their own field null; for example weeks of
            // 450, null and 600 minutes with the rest null give a total of 1050.
            strTbaTbqArg.strForTbn.vlNbreMinTotal = ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem01)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem02)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem03)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem04)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem05)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem06);
            // The total text is always built, so it reads as zero minutes even when every week is
            // null.
            strTbaTbqArg.strForTbn.szMMHHTotal = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                        ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinTotal), false, null);
        }//RechMinutesFromTagOrTacOneCollOneSem

        /// <summary>
        /// Same week-by-week copy and total as the planned-task version, but each figure is
        /// non-worked minutes from CalculeNbrHreSemOnPtc.
        /// </summary>
        private void RechMinutesFromPtcOneCollOneSem(ref StruTbaTbq strTbaTbqArg)
        {
            CalculeNbrHreSemOnPtc(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem01
                , strTbaTbqArg.strNameSemaine.vDateFinSem01
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem01 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem01 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnPtc(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem02
                , strTbaTbqArg.strNameSemaine.vDateFinSem02
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem02 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem02 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnPtc(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem03
                , strTbaTbqArg.strNameSemaine.vDateFinSem03
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem03 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem03 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnPtc(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem04
                , strTbaTbqArg.strNameSemaine.vDateFinSem04
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem04 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem04 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnPtc(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem05
                , strTbaTbqArg.strNameSemaine.vDateFinSem05
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem05 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem05 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnPtc(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem06
                , strTbaTbqArg.strNameSemaine.vDateFinSem06
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem06 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem06 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            strTbaTbqArg.strForTbn.vlNbreMinTotal = ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem01)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem02)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem03)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem04)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem05)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem06)
                                                                            ;
            strTbaTbqArg.strForTbn.szMMHHTotal = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                        ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinTotal), false, null);
        }//RechMinutesFromPtcOneCollOneSem

        /// <summary>
        /// Same week-by-week copy and total, with each figure taken from Production through
        /// CalculeNbrHreSemOnPro and already converted from quantity to minutes.
        /// </summary>
        private void RechMinutesFromProOneCollOneSem(ref StruTbaTbq strTbaTbqArg)
        {
            CalculeNbrHreSemOnPro(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem01
                , strTbaTbqArg.strNameSemaine.vDateFinSem01
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem01 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem01 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnPro(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem02
                , strTbaTbqArg.strNameSemaine.vDateFinSem02
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem02 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem02 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnPro(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem03
                , strTbaTbqArg.strNameSemaine.vDateFinSem03
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem03 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem03 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnPro(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem04
                , strTbaTbqArg.strNameSemaine.vDateFinSem04
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem04 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem04 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnPro(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem05
                , strTbaTbqArg.strNameSemaine.vDateFinSem05
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem05 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem05 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            CalculeNbrHreSemOnPro(ref strTbaTbqArg, strTbaTbqArg.strNameSemaine.vDateDebSem06
                , strTbaTbqArg.strNameSemaine.vDateFinSem06
                );
            strTbaTbqArg.strForTbn.vlNbreMinSem06 = strTbaTbqArg.strForTbn.vlSomNombreMinutesTagOrTac;
            strTbaTbqArg.strForTbn.szMMHHSem06 = strTbaTbqArg.strForTbn.szMMHHTagOrTac;
            strTbaTbqArg.strForTbn.vlNbreMinTotal = ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem01)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem02)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem03)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem04)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem05)
                                                                            + ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinSem06)
                                                                            ;
            strTbaTbqArg.strForTbn.szMMHHTotal = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                        ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strForTbn.vlNbreMinTotal), false, null);
        }//RechMinutesFromProOneCollOneSem

        /// <summary>
        /// Returns the query for the employees linked to the team on the current row of
        /// JeuEquOrigADO, narrowed by the employee filter and ordered by name then code. It must be
        /// called while that recordset is positioned on a team row, because the team record number
        /// is read from it.
        /// </summary>
        private string szRenvQryForCollabosOneEquipe(ref StruTbaTbq strTbaTbqArg)
        {
            string szReturnQuery;
            // Distinct drops repeated (colNoEnreg, colCodeCollabo, colNomCollabo) rows that the
            // joins through EquipeCollabo can produce.
            szReturnQuery = "SELECT Distinct colNoEnreg, colCodeCollabo, colNomCollabo FROM EquipeCollabo "
                + " Inner Join Equipe On (Equipe.equNoEnreg = EquipeCollabo.eqcNoEnregEqu) "
                + " Inner Join Collaborateurs On (Collaborateurs.colNoEnreg = EquipeCollabo.eqcNoEnregCol) "
                + " WHERE equNoEnreg = "
                + ClassesDAO.Library.szRenvNbreSQLInteger(
                ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuEquOrigADO, "equNoEnreg"), false);
            // A null choice, or any value other than 2 or 3, adds no employee condition, so every
            // employee of the team is returned.
            if (strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi != null)
            {
                switch (strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi)
                {
                    // Choice 2 restricts to one employee code, and only when that code is not
                    // empty; an empty code falls back to the whole team.
                    case 2:
                        if (ClassesDAO.CopyLibrary.szNullVide(
                            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur) != "")
                        {
                            // AjoutAndSqlWhereFrm is called before each extra condition to join it
                            // to the WHERE clause already present in the query.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturnQuery);
                            szReturnQuery += "colCodeCollabo = "
                                + ClassesDAO.Library.szRenvChaineSQL(
                            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
                        }
                        break;
                    // Choice 3 is an inclusive code range whose bounds are each optional; with
                    // only vszCodeCollaboDeb set to M, only codes sorting at or after M are kept.
                    case 3:
                        if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb)
                            != "")
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturnQuery);
                            szReturnQuery += "colCodeCollabo >="
                                + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(
                            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
                        }
                        if (ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin)
                            != "")
                        {
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szReturnQuery);
                            szReturnQuery += "colCodeCollabo <="
                                + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(
                            strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
                        }
                        break;
                }
            }
            // This ordering decides the order of rows added for the team, and so their tbnNoEnreg
            // numbers.
            szReturnQuery += " Order By colNomCollabo, colCodeCollabo";
            return szReturnQuery;
        }

        /// <summary>
        /// Returns the query for employees regardless of team, narrowed by the code and
        /// blocked-status criteria that ElementsFacturation01 derives from strFiltrePrcp01, and
        /// ordered by name then code.
        /// </summary>
        private string szRenvQryForCollabosWithCollabos(ref StruTbaTbq strTbaTbqArg)
        {
            string szReturnQuery;
            szReturnQuery = "SELECT Distinct colNoEnreg, colCodeCollabo, colNomCollabo FROM Collaborateurs ";
            string szTempQryWhereCritCodeCollabo;
            string szTempQryWhereCritEstBloque;
            string szTempQryWhereCriteresSQL;
            szTempQryWhereCriteresSQL = "";
            // Both helpers receive an empty second argument and return a bare condition or an
            // empty string.
            szTempQryWhereCritCodeCollabo =
                ClassesDAO.ElementsFacturation01.szRenQryWhereRptColCodeCollabo(
                    ref strTbaTbqArg.strFiltrePrcp01,
                    "");
            szTempQryWhereCritEstBloque =
                ClassesDAO.ElementsFacturation01.szRenQryWhereRptColEstBloque(
                    ref strTbaTbqArg.strFiltrePrcp01,
                    "");
            if (ClassesDAO.CopyLibrary.szNullVide(szTempQryWhereCritCodeCollabo) != "")
            {
                szTempQryWhereCriteresSQL += szTempQryWhereCritCodeCollabo;
            }
            // The blocked-status test is joined to any code test through AjoutAndSqlWhereFrm.
            if (ClassesDAO.CopyLibrary.szNullVide(szTempQryWhereCritEstBloque) != "")
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szTempQryWhereCriteresSQL);
                szTempQryWhereCriteresSQL += szTempQryWhereCritEstBloque;
            }
            // Where is added only when at least one criterion exists; with none, every row of
            // Collaborateurs is read.
            if (ClassesDAO.CopyLibrary.szNullVide(szTempQryWhereCriteresSQL) != "")
            {
                szReturnQuery += Strings.Space(1) + "Where" + Strings.Space(1) + szTempQryWhereCriteresSQL;
            }
            szReturnQuery += " Order By colNomCollabo, colCodeCollabo";
            return szReturnQuery;
        }

        /// <summary>
        /// Runs the report's calculation for each employee returned by szQryArg and appends one row
        /// each. The calculation depends on szNameForFilePdfEtatPRIBEREL. Any other report name reads
        /// the employees but writes nothing. The employee recordset is always closed at the end,
        /// including when no rows were returned.
        /// </summary>
        private void RemplirTempBudgAct26CollabosOneEquipe(ref StruTbaTbq strTbaTbqArg
            , string szQryArg
            )
        {
            bool bBoucleCol = false;
            // JeuCmaOrigADO is shared by every call: it is reopened here with the new query and
            // closed at the end, so nested use with another query at the same time is not
            // possible.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szQryArg, strTbaTbqArg.strArg);
            if (strTbaTbqArg.JeuCmaOrigADO.RecordCount > 0)
            {
                strTbaTbqArg.JeuCmaOrigADO.MoveFirst();
                while (bBoucleCol == false)
                {
                    if (strTbaTbqArg.JeuCmaOrigADO.EOF != true)
                    {
                        // These three fields feed the next steps: the record number is used by the
                        // Production query, the code by the other two sources and by the row, and
                        // the name only by the row.
                        strTbaTbqArg.strForTbn.vlNoEnregCollaboForTbn = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colNoEnreg");
                        strTbaTbqArg.strForTbn.vszCodeCollaboForTbn = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colCodeCollabo");
                        strTbaTbqArg.strForTbn.vszNomCollaboForTbn = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colNomCollabo");
                        // The match is an exact, case-sensitive string comparison; a report name
                        // outside the three cases produces no rows, as the summary above states.
                        switch (strTbaTbqArg.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL)
                        {
                            case "PlanningSemaine":
                                RechMinutesFromTagOrTacOneCollOneSem(ref strTbaTbqArg);
                                AddEnregRegroupeInTempBudgAct26(ref strTbaTbqArg);
                                break;
                            case "AbsencesSemaine":
                                RechMinutesFromPtcOneCollOneSem(ref strTbaTbqArg);
                                AddEnregRegroupeInTempBudgAct26(ref strTbaTbqArg);
                                break;
                            case "EtatsCabinetPRDTotauxHebdomadaires":
                                RechMinutesFromProOneCollOneSem(ref strTbaTbqArg);
                                AddEnregRegroupeInTempBudgAct26(ref strTbaTbqArg);
                                break;
                        }


                        // MoveNext is inside the non-EOF branch, so the loop leaves only through
                        // the EOF test setting bBoucleCol.
                        strTbaTbqArg.JeuCmaOrigADO.MoveNext();
                    }
                    else
                    {
                        bBoucleCol = true;
                    }
                }
            }
            strTbaTbqArg.JeuCmaOrigADO.Close();
        }//RemplirTempBudgAct26CollabosOneEquipe

        /// <summary>
        /// Walks the teams that are not archived, or the one team chosen in the filter, in
        /// team-name order. For each team it stores the team name and adds one row per selected
        /// employee. An employee belonging to several teams therefore gets one row per team.
        /// </summary>
        private void RemplirTempBudgAct26WithEqu(ref StruTbaTbq strTbaTbqArg)
        {
            bool bBoucleEqu;
            string szQrySelectTypeEquipe;
            string szQrySelectPasArchive;
            string szQuery;
            szQrySelectTypeEquipe = "";
            szQrySelectPasArchive = "";
            szQuery = "Select Equ01.equNoEnreg, Equ01.equNomEquipe From Equipe As Equ01";
            // lNullZero makes a null team choice count as 0, which means no team restriction.
            if (ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe) != 0)
            {
                szQrySelectTypeEquipe = "Equ01.equNoEnreg = "
                + ClassesDAO.Library.szRenvNbreSQLInteger(
                    strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe, false);
            }
            // Called even when szQrySelectTypeEquipe is still empty, so the resulting text is
            // valid only if AjoutAndSqlWhereFrm leaves an empty string unchanged.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQrySelectTypeEquipe);
            // Teams whose equEquipeArchivee is NULL are treated like those set to the value
            // iRenvIntegerWithBoolean gives for false.
            szQrySelectPasArchive = "IsNull(Equ01.equEquipeArchivee, 0) = "
                + ClassesDAO.Library.szRenvNbreSQLInteger(
                    ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            szQrySelectTypeEquipe += szQrySelectPasArchive;
            // The archive condition is never empty, so this test is always true and the query
            // always gets a Where clause.
            if (Strings.Len(szQrySelectTypeEquipe) > 0)
            {
                szQrySelectTypeEquipe = Strings.Space(1) + "Where" + Strings.Space(1) + szQrySelectTypeEquipe;
            }
            szQuery += szQrySelectTypeEquipe;
            string szOrderBy;
            szOrderBy = " Order By Equ01.equNomEquipe";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuEquOrigADO, (szQuery + szOrderBy), strTbaTbqArg.strArg);
            if (strTbaTbqArg.JeuEquOrigADO.RecordCount > 0)
            {
                strTbaTbqArg.JeuEquOrigADO.MoveFirst();
                bBoucleEqu = false;
                while (bBoucleEqu == false)
                {
                    if (strTbaTbqArg.JeuEquOrigADO.EOF != true)
                    {
                        // The team name must be set before the employees are processed, because
                        // AddEnregRegroupeInTempBudgAct26 copies it into each row.
                        strTbaTbqArg.strForTbn.vszNomEquipeForTbn = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                                strTbaTbqArg.JeuEquOrigADO, "equNomEquipe");
                        // The employee query is built from the current team row, so it has to be
                        // built here, before MoveNext.
                        RemplirTempBudgAct26CollabosOneEquipe(ref strTbaTbqArg, szRenvQryForCollabosOneEquipe(ref strTbaTbqArg)
                            );
                        strTbaTbqArg.JeuEquOrigADO.MoveNext();
                    }
                    else
                    {
                        bBoucleEqu = true;
                    }
                }

            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTbaTbqArg.JeuEquOrigADO);
        }//RemplirTempBudgAct26WithEqu

        /// <summary>
        /// Writes team totals into TempBudgAct26 for the current user id and application code. With
        /// bWithoutEquipeArg false, the six week sums are grouped by tbnLibelleEquipe and each
        /// group's text is written into the rows of that team. With true, one overall sum row is
        /// written into every row of the run. The rows must already exist and be saved, since the
        /// sums are read back from the table.
        /// </summary>
        private void RensFieldTbnHourMinChaineTotalEquipe(ref StruTbaTbq strTbaTbqArg, bool bWithoutEquipeArg)
        {
            bool bBoucRemp01Equ;
            string szQuery;
            int iTempInt;
            ADODB.Recordset JeuEnrADOTotauxEqu = new ADODB.RecordsetClass();
            szQuery = "Select ";
            // The team label is selected only when grouping; the UPDATE below reads it from the
            // same recordset.
            if (!(bWithoutEquipeArg))
            {
                szQuery += "tbnLibelleEquipe, ";
            }
            szQuery += "Sum(tbnSem01DureeMinutesTotalColl) As "
                + "SomSem01DureeMinutesTotalPlanNb, "
                + "Sum(tbnSem02DureeMinutesTotalColl) As "
                + "SomSem02DureeMinutesTotalPlanNb, "
                + "Sum(tbnSem03DureeMinutesTotalColl) As "
                + "SomSem03DureeMinutesTotalPlanNb, "
                + "Sum(tbnSem04DureeMinutesTotalColl) As "
                + "SomSem04DureeMinutesTotalPlanNb, "
                + "Sum(tbnSem05DureeMinutesTotalColl) As "
                + "SomSem05DureeMinutesTotalPlanNb, "
                + "Sum(tbnSem06DureeMinutesTotalColl) As "
                + "SomSem06DureeMinutesTotalPlanNb "
                + "From TempBudgAct26 ";
            // No table prefix here, since this is a SELECT on a single unaliased table.
            szQuery += szRenvWhereTbnNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            if (!(bWithoutEquipeArg))
            {
                szQuery += " Group By tbnLibelleEquipe";
            }
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuEnrADOTotauxEqu, szQuery, strTbaTbqArg.strArg);
            if (JeuEnrADOTotauxEqu.RecordCount > 0)
            {
                JeuEnrADOTotauxEqu.MoveFirst();
                bBoucRemp01Equ = false;
                while (bBoucRemp01Equ == false)
                {
                    if (JeuEnrADOTotauxEqu.EOF != true)
                    {
                        // The overall figure is the sum of the six week sums after each is made
                        // whole; for sums of 450, 600 and four nulls it is 1050.
                        iTempInt = 0;
                        iTempInt += ClassesDAO.Library.lNombreDoubleToInt(
                            ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem01DureeMinutesTotalPlanNb")));
                        iTempInt += ClassesDAO.Library.lNombreDoubleToInt(
                            ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem02DureeMinutesTotalPlanNb")));
                        iTempInt += ClassesDAO.Library.lNombreDoubleToInt(
                            ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem03DureeMinutesTotalPlanNb")));
                        iTempInt += ClassesDAO.Library.lNombreDoubleToInt(
                            ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem04DureeMinutesTotalPlanNb")));
                        iTempInt += ClassesDAO.Library.lNombreDoubleToInt(
                            ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem05DureeMinutesTotalPlanNb")));
                        iTempInt += ClassesDAO.Library.lNombreDoubleToInt(
                            ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem06DureeMinutesTotalPlanNb")));
                        // One UPDATE is run per group row while the SELECT recordset stays open.
                        szQuery = "UPDATE TempBudgAct26 SET ";
                        // No comma is concatenated between the SET items; the separation depends
                        // on szRenvChaineSQL being called with true for every assignment except
                        // the last, so keep that pattern when adding a column.
                        szQuery += "tbnSem01HourMinChaineEquipe = "
                            + ClassesDAO.Library.szRenvChaineSQL(
                            ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem01DureeMinutesTotalPlanNb")))
                            , false, null)
                            , true);
                        szQuery += "tbnSem02HourMinChaineEquipe = "
                            + ClassesDAO.Library.szRenvChaineSQL(
                            ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem02DureeMinutesTotalPlanNb")))
                            , false, null)
                            , true);
                        szQuery += "tbnSem03HourMinChaineEquipe = "
                            + ClassesDAO.Library.szRenvChaineSQL(
                            ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem03DureeMinutesTotalPlanNb")))
                            , false, null)
                            , true);
                        szQuery += "tbnSem04HourMinChaineEquipe = "
                            + ClassesDAO.Library.szRenvChaineSQL(
                            ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem04DureeMinutesTotalPlanNb")))
                            , false, null)
                            , true);
                        szQuery += "tbnSem05HourMinChaineEquipe = "
                            + ClassesDAO.Library.szRenvChaineSQL(
                            ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem05DureeMinutesTotalPlanNb")))
                            , false, null)
                            , true);
                        szQuery += "tbnSem06HourMinChaineEquipe = "
                            + ClassesDAO.Library.szRenvChaineSQL(
                            ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(
                            ClassesDAO.LibraryBdd.vlfNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "SomSem06DureeMinutesTotalPlanNb")))
                            , false, null)
                            , true);
                        // The last assignment passes false, so the WHERE text follows it directly.
                        szQuery += "tbnTotalGenHourMinChaineEquipe = "
                            + ClassesDAO.Library.szRenvChaineSQL(
                            ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(
                            iTempInt, false, null)
                            , false);
                        // The prefixed form limits the UPDATE to the rows of this user id and
                        // application code.
                        szQuery += szRenvWhereTbnNoPosteCodeApplication(ref strTbaTbqArg, true, true);
                        if (!(bWithoutEquipeArg))
                        {
                            // Restricts the update to the rows whose label equals the group's
                            // label, so each team's rows get only their own totals.
                            szQuery += " And tbnLibelleEquipe = "
                                + ClassesDAO.Library.szRenvChaineSQL(
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                JeuEnrADOTotauxEqu, "tbnLibelleEquipe"), false);
                        }
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                            szQuery, strTbaTbqArg.strArg.strTbaSql
                            , EnumAffDialogException.No
                            , EnumEndPrgException.No
                            , EnumQUOTED_IDENTIFIER.No
                            );
                        JeuEnrADOTotauxEqu.MoveNext();
                    }
                    else
                    {
                        bBoucRemp01Equ = true;
                    }
                }
            }
            // The totals recordset is created in this method and released here on every path.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(JeuEnrADOTotauxEqu);
        }//RensFieldTbnHourMinChaineTotalEquipe

        /// <summary>
        /// Prepares strTbaTbq01Arg for a run. It optionally copies the caller's arguments and
        /// filters, then sets the grouping order, application code, filter dates and week slices.
        /// It opens the database, looks up category "TP", deletes this application code's earlier
        /// TempBudgAct26 rows and opens the destination recordset. Entry points that have already
        /// filled the structure pass bRensSomeEltsArg false.
        /// </summary>
        private void InitializeStruTbaTbqAndRemplirTempBudgAct26(ref StruTbaTbq strTbaTbq01Arg
            , ref StruTbaTbq strTbaTbq02Arg
            , bool bRensCodeAppliTbaTbqArg
            , bool bRensSomeEltsArg
            )
        {
            if (bRensSomeEltsArg)
            {
                // Initialize and SetCodeAppliEleFactAndStruArg run before the copies, so the
                // copied strArg and filters are the final values.
                strTbaTbq01Arg.Initialize("tbn");
                strTbaTbq01Arg.SetCodeAppliEleFactAndStruArg();
                strTbaTbq01Arg.strArg = strTbaTbq02Arg.strArg;
                strTbaTbq01Arg.strFiltrePrcp01 = strTbaTbq02Arg.strFiltrePrcp01;
                strTbaTbq01Arg.strFiltrePrcp01Sau = strTbaTbq02Arg.strFiltrePrcp01Sau;
            }
            strTbaTbq01Arg.strOrderByTbaTbq.vszRegrptSqlFrm =
                ClassesDAO.EtatPriberel02.szRenvOrderRupture(ref strTbaTbq01Arg.strFiltrePrcp01);
            // The application code comes from strArg and is what every later read, write and
            // delete on TempBudgAct26 is keyed on.
            strTbaTbq01Arg.vszCodeApplicationTbaTbqFrm = strTbaTbq01Arg.strArg.GetCodeApplicationTbtFrm();
            strTbaTbq01Arg.bCongesPayesRttSeuls = strTbaTbq01Arg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm;
            // When set, the same code is written back to the second structure, so the caller can
            // find the rows this run produced.
            if (bRensCodeAppliTbaTbqArg)
            {
                strTbaTbq02Arg.vszCodeApplicationTbaTbqFrm = strTbaTbq01Arg.strArg.GetCodeApplicationTbtFrm();
            }
            // Restarts the row numbering used by AddEnregRegroupeInTempBudgAct26.
            strTbaTbq01Arg.lNoEnregTbn = 0;
            strTbaTbq01Arg.vDateDebFrm = strTbaTbq01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            strTbaTbq01Arg.vDateFinFrm = strTbaTbq01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
            // The week slices are derived from the filter's start date, not from its end date.
            RensStruNameSemaine(ref strTbaTbq01Arg.strNameSemaine, ref strTbaTbq01Arg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
            // The connection is opened before the category lookup, the deletion and the
            // destination opening, all of which use strArg.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbq01Arg.strArg, 3, EnumBaseOpened.BaseGI
                , EnumAffDialogException.No
                , EnumEndPrgException.No
                );
            // The code must be set on strCaf before the lookup; the record number the lookup fills
            // in is what the Production query filters on.
            strTbaTbq01Arg.strCaf.vszCafCodeCategorie = "TP";
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strTbaTbq01Arg.strArg, strTbaTbq01Arg.strCaf);
            // Deletion comes before the destination recordset is opened, so a run starts from an
            // empty set for this application code.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct26(strTbaTbq01Arg.strArg, strTbaTbq01Arg.vszCodeApplicationTbaTbqFrm);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTbaTbq01Arg.strRcdDestTbn, strTbaTbq01Arg.strArg);
        }//InitializeStruTbaTbqAndRemplirTempBudgAct26

        /// <summary>
        /// Runs the team report: a fresh StruTbaTbq takes the caller's arguments and filters, rows
        /// are added per team and employee, team totals are written, and the report viewer is
        /// opened on the filled table. The caller's report name decides which minute source is
        /// used, and the caller's structure is not given the application code.
        /// </summary>
        public void LancerRemplirTempBudgAct26WithEqu(ref StruTbaTbq strTbaTbqArg
            )
        {
            StruTbaTbq strTbaTbq02;
            strTbaTbq02 = new StruTbaTbq(ArgumentsDAO, ClassesDAO);
            InitializeStruTbaTbqAndRemplirTempBudgAct26(ref strTbaTbq02
                , ref strTbaTbqArg
                , false
                , bRensSomeEltsArg: true
                );
            RemplirTempBudgAct26WithEqu(ref strTbaTbq02);
            // Totals must come after all rows are added, since they are summed from the table.
            RensFieldTbnHourMinChaineTotalEquipe(ref strTbaTbq02, false);
            // The destination recordset is closed before the report viewer opens on the table.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbq02.strRcdDestTbn, strTbaTbq02.strArg);
            strTbaTbq02.vszCodeApplicationEtatsFactu = strTbaTbqArg.strArg.GetCodeApplicationTbtFrm();
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbq02
                );
            // The connection opened in Initialize is closed only after the viewer call returns.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbq02.strArg.strTbaSql);
        }//LancerRemplirTempBudgAct26WithEqu

        /// <summary>
        /// Builds TempBudgAct26 rows from an argument set alone, for employees regardless of team,
        /// always from Production. No totals are written and no viewer is opened here.
        /// </summary>
        public void LancerRemplirTempBudgAct26WithCollWithStruArg(StruArg strArgArg)
        {
            StruTbaTbq strTbaTbq02;
            strTbaTbq02 = new StruTbaTbq(ArgumentsDAO, ClassesDAO);
            strTbaTbq02.Initialize("tbn");
            strTbaTbq02.RensStruFiltrePrcp01(ref strArgArg);
            strTbaTbq02.SetCodeAppliEleFactAndStruArg();
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // The same structure is passed as both sides because it was already filled from
            // strArgArg above; with both flags false nothing is copied between them.
            InitializeStruTbaTbqAndRemplirTempBudgAct26(ref strTbaTbq02
                , ref strTbaTbq02
                , false
                , bRensSomeEltsArg: false
                );
            // Set after Initialize and before the fill, so that
            // RemplirTempBudgAct26CollabosOneEquipe takes the Production branch whatever the
            // incoming filter held.
            strTbaTbq02.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "EtatsCabinetPRDTotauxHebdomadaires";
            RemplirTempBudgAct26CollabosOneEquipe(ref strTbaTbq02
                , szRenvQryForCollabosWithCollabos(ref strTbaTbq02)
                );
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbq02.strRcdDestTbn, strTbaTbq02.strArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbq02.strArg.strTbaSql);
        }//LancerRemplirTempBudgAct26WithCollWithStruArg

        /// <summary>
        /// Same as the argument-set variant, except that the filters come from the caller's
        /// structure, the application code is written back to it, and one overall total is written
        /// into every row.
        /// </summary>
        public void LancerRemplirTempBudgAct26WithCollWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
        {
            StruTbaTbq strTbaTbq02;
            strTbaTbq02 = new StruTbaTbq(ArgumentsDAO, ClassesDAO);
            strTbaTbq02.Initialize("tbn");
            strTbaTbq02.RensStruFiltrePrcp01WithStruTbaTbq(ref strTbaTbqArg);
            strTbaTbq02.SetCodeAppliEleFactAndStruArg();
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // true gives strTbaTbqArg the application code under which the rows are stored, so the
            // caller can read them back.
            InitializeStruTbaTbqAndRemplirTempBudgAct26(ref strTbaTbq02
                , ref strTbaTbqArg
                , true
                , bRensSomeEltsArg: false
                );
            strTbaTbq02.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "EtatsCabinetPRDTotauxHebdomadaires";
            RemplirTempBudgAct26CollabosOneEquipe(ref strTbaTbq02
                , szRenvQryForCollabosWithCollabos(ref strTbaTbq02)
                );
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbq02.strRcdDestTbn, strTbaTbq02.strArg);
            // With bWithoutEquipeArg true the six week sums cover every row of this user id and
            // application code, and each row receives the same figures; for two employees of 300
            // and 450 minutes in week 1, both rows get the text for 750 minutes.
            RensFieldTbnHourMinChaineTotalEquipe(ref strTbaTbq02, true);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbq02.strArg.strTbaSql);
        }//LancerRemplirTempBudgAct26WithCollWithStruTbaTbq
    }//EtatPriberelPlannSem01
}//BillingDAO.EtatsGI2Priberel
