/*
 * Looks up single records in the billing database for dossiers, exercises, groups, missions,
 * invoices and invoice lines. Each method builds a SELECT by concatenating key fields that the
 * caller has already set on the structures it passes in. Most methods follow the same path: open
 * an ADODB Recordset through LibraryBdd.OpenRecordSetADODB with the caller's StruArg, test
 * RecordCount, then hand the recordset to the matching RensStructTables routine for each output
 * structure on a hit, or hand those structures to RazStructTables on a miss, and close the
 * recordset. The structures are both input and output, since the fields that supply the WHERE
 * values sit in the same objects given to those routines. bRechEnregFirstMissionFacture chains
 * into bRechEnregTableMissionsWithMisNoEnreg, so the two share the mission structures.
 */
using System;

using Microsoft.VisualBasic;
using ADODB;

using BillingDAO.Tables;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.LibrariesBdd
{
    public partial class RechEnregTables
    {
        #region Recherche Enreg Table DossierSuppl
        /// <summary>
        /// Finds the DossierSuppl row of a dossier identified by its code rather than its record
        /// number; only strDosArg.vszDosCodeDossier is read from the inputs, and strDopArg receives
        /// the outcome.
        /// </summary>
        public bool bRechEnregTableDossierSupplWithCode(StruArg strArgArg, TableDossierSuppl strDopArg,
            TableDossiers strDosArg)
        {
            //==========================================
            // Recherche d'enreg de la table DossierSuppl
            //==========================================
            Recordset rstRstADO = new Recordset();
            // Select * across the join returns the columns of both DossierSuppl and Dossiers in
            // one row, and the whole recordset is then handed to the DossierSuppl routine.
            string szChrSqlSql = "Select * From DossierSuppl ";

            // The inner join drops DossierSuppl rows whose dopNoEnregDos points at no Dossiers
            // row, so such rows can never be found by code.
            szChrSqlSql += " Inner Join Dossiers ON (DossierSuppl.dopNoEnregDos = Dossiers.dosNoEnreg)";

            // Strings.Space(1) yields one space on each side of Where, which keeps the keyword
            // apart from the join text before it and from the condition after it.
            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            // The helper's return is placed directly after the equals sign, so it has to be a
            // complete SQL string literal for the statement to parse.
            szChrSqlSql += "dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(
                strDosArg.vszDosCodeDossier, false);

            // The caller's StruArg is passed through unchanged to open the recordset; the
            // connection and cursor used are settled inside that call.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            // Declared without a value because both branches below assign it; the result is held
            // rather than returned at once so that the recordset can be closed first.
            bool bRcrBoolSql;
            // A positive RecordCount is the only test for a hit; when several rows match, the
            // routine below decides which row's values reach strDopArg.
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables
                    .RensStruTableDossierSuppl(rstRstADO, strDopArg);
                bRcrBoolSql = true;
            }
            else
            {
                // On a miss the structure goes to RazStructTables instead, so a false return
                // always comes with that routine's handling of strDopArg.
                RazStructTables.RazStruTableDossierSuppl(strDopArg);
                bRcrBoolSql = false;
            }
            // Placed after the if/else so that both the found path and the not-found path close
            // the recordset before returning.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg Table Exercices
        /// <summary>
        /// Finds the exercise of a dossier that contains the given date; both bounds are inclusive,
        /// so a date equal to an exercise's first or last day still matches it.
        /// </summary>
        public bool bRechEnregTableExercicesWithOneDate(StruArg strArgArg,
            ref TableExercices strExeArg, TableDossiers strDosArg, DateTime? vDateArg)
        {
            //============================================
            // Recherche d'enreg de la table des Exercices
            //============================================
            Recordset rstRstADO = new Recordset();
            string szChrSqlSql = "Select * From Exercices ";

            szChrSqlSql += " Inner Join Dossiers On (Dossiers.dosNoEnreg = Exercices.exeNoEnregDos)";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            szChrSqlSql += "Dossiers.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(
                strDosArg.vszDosCodeDossier, false);

            // Example: for an exercise running from day 1 to day 365, a date on day 365 passes
            // exeDateDebut <= date and exeDateFin >= date, while day 366 fails the second test.
            szChrSqlSql += " And exeDateDebut <= " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            // If exercises overlapped, more than one row could satisfy both bounds, and the count
            // test would still report a single hit.
            szChrSqlSql += " And exeDateFin >= " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables
                    .RensStruTableExercices(rstRstADO, strExeArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableExercices(strExeArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }

        /// <summary>
        /// Loads the exercise of the dossier with the earliest end date, provided the row read
        /// after opening is the first one returned.
        /// </summary>
        public bool bRechEnregTableExercicesPremierExercice(StruArg strArgArg,
            TableExercices strExeArg, TableDossiers strDosArg)
        {
            //====================================================
            // Recherche d'enreg de la table des Exercices : charge
            //                 le premier exercice connu
            //====================================================
            Recordset rstRstADO = new Recordset();
            string szChrSqlSql = "Select * From Exercices ";

            szChrSqlSql += " Inner Join Dossiers On (Dossiers.dosNoEnreg = Exercices.exeNoEnregDos)";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1) + "Dossiers.dosCodeDossier = "
                + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier, false);

            // Ascending order on exeDateFin puts the oldest exercise first; this ordering is the
            // only difference from bRechEnregTableExercicesDernierExercice, whose query is
            // otherwise the same.
            szChrSqlSql += " Order by exeDateFin ASC";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableExercices(rstRstADO,
                    strExeArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableExercices(strExeArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }

        /// <summary>
        /// Loads the exercise of the dossier with the latest end date, the mirror of
        /// bRechEnregTableExercicesPremierExercice.
        /// </summary>
        public bool bRechEnregTableExercicesDernierExercice(StruArg strArgArg,
            TableExercices strExeArg, TableDossiers strDosArg)
        {
            //====================================================
            // Recherche d'enreg de la table des Exercices : charge
            //                 le dernier exercice connu
            //====================================================
            Recordset rstRstADO = new Recordset();
            string szChrSqlSql = "Select * From Exercices ";

            szChrSqlSql += " Inner Join Dossiers On (Dossiers.dosNoEnreg = Exercices.exeNoEnregDos)";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1) + "Dossiers.dosCodeDossier = "
                + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier, false);
            
            // Descending order puts the most recent exercise first; swapping ASC and DESC between
            // the two methods would swap their results.
            szChrSqlSql += " Order by exeDateFin DESC";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableExercices(rstRstADO,
                    strExeArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableExercices(strExeArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }

        /// <summary>
        /// Builds the bounds of the last exercise that ends strictly before the given date from two
        /// aggregates, instead of reading an Exercices row.
        /// </summary>
        public bool bRechEnregTableExercicesExercicePrecedent(StruArg strArgArg,
            TableExercices strExeArg, TableDossiers strDosArg,
            DateTime? vDateArg)
        {
            //======================================================================
            // Recherche d'enreg de la table des Exercices : charge
            //                 l'exercice précédent à la date en argument
            //======================================================================
            Recordset rstRstADO = new Recordset();
            // This aggregate has no GROUP BY, so the database returns exactly one row even when
            // the file has no earlier fiscal year. The row count is therefore above zero, but both
            // maxima come back as database NULLs, which is reported as not found. On success only
            // the start and end dates of the caller's record are written; its other fields keep
            // whatever they held before.
            string szChrSqlSql = "Select Max(exeDateDebut) As exeDateDebutMax001, ";
            // The two maxima are computed independently, so they describe one exercise only when
            // later starts go with later ends; the aliases ending in Max001 are the names read
            // back below.
            szChrSqlSql += "Max(exeDateFin) As exeDateFinMax001 ";
            szChrSqlSql += " From Exercices ";

            szChrSqlSql += " Inner Join Dossiers On (Dossiers.dosNoEnreg = Exercices.exeNoEnregDos)";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1) + "Dossiers.dosCodeDossier = "
                + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier, false);

            // Strict less-than excludes the exercise that contains the date. Example: for
            // exercises covering months 1–12, 13–24 and 25–36, a date in month 30 keeps only the
            // first two, so the maxima give the bounds of months 13–24.
            szChrSqlSql += " And exeDateFin < " + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                // No RensStructTables routine is used here because the aggregate row carries no
                // Exercices columns; each date is read by its alias through vDateNullValueDbADODB.
                strExeArg.vExeDateDebut = ClassesDAO.LibraryBdd
                    .vDateNullValueDbADODB(rstRstADO, "exeDateDebutMax001");
                strExeArg.vExeDateFin = ClassesDAO.LibraryBdd
                    .vDateNullValueDbADODB(rstRstADO, "exeDateFinMax001");

                // Success is decided by the end date alone; the start date is not tested.
                bRcrBoolSql = strExeArg.vExeDateFin != null;
                // A NULL end date sends the record, including the start date just written, to
                // RazStructTables, as the other methods do on a miss.
                if (!bRcrBoolSql)
                    RazStructTables.RazStruTableExercices(strExeArg);
            }
            else
            {
                RazStructTables.RazStruTableExercices(strExeArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg Table GroupeAutre
        /// <summary>
        /// Finds the GroupeAutre row attached to a group, keyed by strGraArg.vlGraNoEnregGrp, which
        /// the caller must set before the call.
        /// </summary>
        public bool bRechEnregTableGroupeAutre(StruArg strArgArg,
            TableGroupeAutre strGraArg)
        {
            //=========================================
            // Recherche d'enreg de la table GroupeAutre
            //=========================================
            Recordset rstRstADO = new Recordset();
            string szChrSqlSql = "Select * From GroupeAutre As Gra01 ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            // The integer key goes through szRenvNbreSQLInteger, and the condition must use the
            // Gra01 alias declared in the FROM clause.
            szChrSqlSql += "Gra01.graNoEnregGrp = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGraArg.vlGraNoEnregGrp,
                    false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables
                    .RensStruTableGroupeAutre(rstRstADO, strGraArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableGroupeAutre(strGraArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg Table GroupeLibelle
        /// <summary>
        /// Same pattern as bRechEnregTableGroupeAutre, applied to GroupeLibelle and keyed by
        /// strGrlArg.vlGrlNoEnregGrp.
        /// </summary>
        public bool bRechEnregTableGroupeLibelle(StruArg strArgArg,
            TableGroupeLibelle strGrlArg)
        {
            //==========================================
            // Recherche d'enreg de la table GroupeLibelle
            //==========================================
            Recordset rstRstADO = new Recordset();
            string szChrSqlSql = "Select * From GroupeLibelle As Grl01 ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            szChrSqlSql += "Grl01.grlNoEnregGrp = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGrlArg.vlGrlNoEnregGrp,
                    false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables
                    .RensStruTableGroupeLibelle(rstRstADO, strGrlArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableGroupeLibelle(strGrlArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg Table Groupes
        /// <summary>
        /// Finds a group by its code within one dossier, so the same group code under another
        /// dossier is not matched; the group and its optional GroupeAutre extension are both filled
        /// from one row.
        /// </summary>
        public bool bRechEnregTableGroupesWithCode(StruArg strArgArg,
            TableGroupes strGrpArg, TableGroupeAutre strGraArg, TableDossiers strDosArg)
        {
            //=========================================
            // Recherche d'enreg de la table des Groupes avec le Code
            //=========================================
            Recordset rstRstADO = new Recordset();
            // Only GroupeAutre and Groupes columns are selected, so the Dossiers columns used for
            // filtering never reach the recordset.
            string szChrSqlSql = "Select GroupeAutre.*, Groupes.* From Groupes ";

            // The left join keeps a group that has no GroupeAutre row; in that case the
            // GroupeAutre columns come back as database NULLs and the method still returns true.
            szChrSqlSql += " Left Join GroupeAutre On (Groupes.grpNoEnreg = GroupeAutre.graNoEnregGrp) ";

            szChrSqlSql += " Inner Join Dossiers On (Dossiers.dosNoEnreg = Groupes.grpNoEnregDos) ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            // Both the dossier code and the group code are needed to pick the group;
            // vszDosCodeDossier and vszGrpCodeGroupe are the only input fields read.
            szChrSqlSql += "Dossiers.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(
                strDosArg.vszDosCodeDossier, false);
            szChrSqlSql += " And Groupes.grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(
                strGrpArg.vszGrpCodeGroupe, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                // Both routines read the same current row: Groupes values for strGrpArg and
                // GroupeAutre values for strGraArg.
                ClassesDAO.RensStructTables
                    .RensStruTableGroupes(rstRstADO, strGrpArg);
                ClassesDAO.RensStructTables
                    .RensStruTableGroupeAutre(rstRstADO, strGraArg);
                bRcrBoolSql = true;
            }
            else
            {
                // On a miss both structures go to RazStructTables, so the pair stays consistent
                // with the false result.
                RazStructTables.RazStruTableGroupes(strGrpArg);
                RazStructTables.RazStruTableGroupeAutre(strGraArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }

        /// <summary>
        /// Same select as bRechEnregTableGroupesWithCode, but keyed by the group's record number,
        /// so no Dossiers join is needed.
        /// </summary>
        public bool bRechEnregTableGroupesWithNoEnreg(StruArg strArgArg,
            TableGroupes strGrpArg, TableGroupeAutre strGraArg)
        {
            //==========================================
            // Recherche d'enreg de la table des Groupes
            //==========================================
            Recordset rstRstADO = new Recordset();
            string szChrSqlSql = "Select GroupeAutre.*, Groupes.* From Groupes ";

            szChrSqlSql += " Left Join GroupeAutre On (Groupes.grpNoEnreg = GroupeAutre.graNoEnregGrp) ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            szChrSqlSql += "Groupes.grpNoEnreg = "
                + ClassesDAO.Library.szRenvNbreSQLInteger(strGrpArg.vlGrpNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables
                    .RensStruTableGroupes(rstRstADO, strGrpArg);
                ClassesDAO.RensStructTables
                    .RensStruTableGroupeAutre(rstRstADO, strGraArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableGroupes(strGrpArg);
                RazStructTables.RazStruTableGroupeAutre(strGraArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg Table Missions
        /// <summary>
        /// Finds a mission by its business keys: entity dossier code, group code, mission dossier
        /// code, mission code with its label, and millesime code; these are the only fields read
        /// from the input structures.
        /// </summary>
        public bool bRechEnregTableMissionsWithCodeAndLibelle(StruArg strArgArg,
            TableMissions strMisArg, TableMissionAutre strMiaArg,
            TableGroupes strGrpArg, TableMissionCode strMicArg,
            TableMissionMillesime strMimArg, TableDossiers strDosEntiteArg,
            TableDossiers strDosDossierArg)
        {
            //===========================================
            // Recherche d'enreg de la table des Missions
            //===========================================
            Recordset rstRstADO = new Recordset();
            // Only Missions and MissionAutre columns are selected, so strGrpArg, strMicArg,
            // strMimArg and the two dossiers serve only as filters and are never filled.
            string szChrSqlSql = "Select Missions.*, MissionAutre.* From Missions ";

            szChrSqlSql += " Inner Join Groupes On (Groupes.grpNoEnreg = Missions.misNoEnregGrp) ";

            // Dossiers is joined twice: Dos02 is the dossier that owns the group and Dos01 is the
            // dossier the mission belongs to, and one code is compared against each alias.
            szChrSqlSql += " Inner Join Dossiers As Dos02 On (Groupes.grpNoEnregDos = Dos02.dosNoEnreg) ";

            szChrSqlSql += " Inner Join Dossiers As Dos01 On (Missions.misNoEnregDos = Dos01.dosNoEnreg) ";

            // Because these are inner joins, a mission whose MissionCode or MissionMillesime row
            // is absent cannot be found this way.
            szChrSqlSql += " Inner Join MissionCode On (MissionCode.micNoEnreg = Missions.misNoEnregMic) ";
            szChrSqlSql += " Inner Join MissionMillesime On (MissionMillesime.mimNoEnreg = Missions.misNoEnregMim) ";

            // With the left join, a mission that has no MissionAutre row is still found and the
            // method returns true.
            szChrSqlSql += " Left Join MissionAutre On (MissionAutre.miaNoEnregMis = Missions.misNoEnreg) ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            szChrSqlSql += "Dos02.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(
                strDosEntiteArg.vszDosCodeDossier, false);
            szChrSqlSql += " And Groupes.grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(
                strGrpArg.vszGrpCodeGroupe, false);
            szChrSqlSql += " And Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(
                strDosDossierArg.vszDosCodeDossier, false);
            szChrSqlSql += " And MissionCode.micCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(
                strMicArg.vszMicCodeMission, false);
            // Both the code and the label of the mission code must match exactly; an entry with
            // the same code but a different label gives no hit.
            szChrSqlSql += " And MissionCode.micLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(
                strMicArg.vszMicLibelleMission, false);
            szChrSqlSql += " And MissionMillesime.mimCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(
                strMimArg.vszMimCodeMillesime, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissions(rstRstADO,
                    strMisArg);
                ClassesDAO.RensStructTables.RensStruTableMissionAutre(rstRstADO,
                    strMiaArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableMissions(strMisArg);
                RazStructTables.RazStruTableMissionAutre(strMiaArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }

        /// <summary>
        /// Finds a mission by the record numbers of its group, dossier, mission code and millesime;
        /// vlGrpNoEnreg, vlDosNoEnreg, vlMicNoEnreg and vlMimNoEnreg must already be set, as no
        /// other input field is read.
        /// </summary>
        public bool bRechEnregTableMissionsWithNoEnregGrpDosMicMim(StruArg strArgArg,
            TableMissions strMisArg, TableMissionAutre strMiaArg, TableGroupes strGrpArg,
            TableMissionCode strMicArg, TableMissionMillesime strMimArg,
            TableDossiers strDosDossierArg)
        {
            //===========================================
            // Recherche d'enreg de la table des Missions
            //===========================================
            Recordset rstRstADO = new Recordset();
            string szChrSqlSql = "Select Mis01.*, Mia01.* From Missions As Mis01 ";

            szChrSqlSql += " Left Join MissionAutre As Mia01 On (Mia01.miaNoEnregMis = Mis01.misNoEnreg) ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            // Filtering directly on the foreign-key columns of Missions avoids every join except
            // the optional MissionAutre one.
            szChrSqlSql += "Mis01.misNoEnregGrp = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGrpArg.vlGrpNoEnreg,
                    false);
            szChrSqlSql += " And Mis01.misNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(
                strDosDossierArg.vlDosNoEnreg, false);
            szChrSqlSql += " And Mis01.misNoEnregMic = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMicArg.vlMicNoEnreg,
                    false);
            szChrSqlSql += " And Mis01.misNoEnregMim = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMimArg.vlMimNoEnreg,
                    false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissions(rstRstADO,
                    strMisArg);
                ClassesDAO.RensStructTables.RensStruTableMissionAutre(rstRstADO,
                    strMiaArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableMissions(strMisArg);
                RazStructTables.RazStruTableMissionAutre(strMiaArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg Table MissionAutre
        /// <summary>
        /// Finds the MissionAutre row whose miaNoEnregDmm equals the value the caller placed in
        /// strMiaArg; that same structure is then handed to the fill or reset routine.
        /// </summary>
        public bool bRechEnregTableMissionAutreWithMiaNoEnregDmm(StruArg strArgArg,
            TableMissionAutre strMiaArg)
        {
            //========================================
            // Recherche d'enreg de la table Missions Autre
            //========================================
            Recordset rstRstADO = new Recordset();
            string szChrSqlSql = "Select * From MissionAutre ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            szChrSqlSql += "miaNoEnregDmm = "
                + ClassesDAO.Library.szRenvNbreSQLInteger(strMiaArg.vlMiaNoEnregDmm, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissionAutre(rstRstADO,
                    strMiaArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableMissionAutre(strMiaArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg Table Missions
        /// <summary>
        /// Loads a mission by its record number together with its MissionAutre, MissionCode and
        /// MissionMillesime rows; bRechEnregFirstMissionFacture calls it after setting
        /// vlMisNoEnreg.
        /// </summary>
        public bool bRechEnregTableMissionsWithMisNoEnreg(StruArg strArgArg,
            TableMissions strMisArg, TableMissionAutre strMiaArg,
            TableMissionCode strMicArg, TableMissionMillesime strMimArg)
        {
            //===========================================
            // Recherche d'enreg de la table des Missions
            //===========================================
            Recordset rstRstADO = new Recordset();
            // Unlike the other mission queries, Select * here exposes the MissionCode and
            // MissionMillesime columns, which lets all four routines below read from the one
            // recordset.
            string szChrSqlSql = "Select * From Missions ";

            szChrSqlSql += " Inner Join MissionCode On (MissionCode.micNoEnreg = Missions.misNoEnregMic) ";
            szChrSqlSql += " Inner Join MissionMillesime On (MissionMillesime.mimNoEnreg = Missions.misNoEnregMim) ";

            szChrSqlSql += " Left Join MissionAutre On (MissionAutre.miaNoEnregMis = Missions.misNoEnreg) ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            szChrSqlSql += "misNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMisArg.vlMisNoEnreg,
                    false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissions(rstRstADO,
                    strMisArg);
                ClassesDAO.RensStructTables.RensStruTableMissionAutre(rstRstADO,
                    strMiaArg);
                // The inner joins mean a found mission always comes with an existing MissionCode
                // and MissionMillesime row, while the MissionAutre columns may be NULL because of
                // the left join.
                ClassesDAO.RensStructTables.RensStruTableMissionCode(rstRstADO,
                    strMicArg);
                ClassesDAO.RensStructTables.RensStruTableMissionMillesime(rstRstADO,
                    strMimArg);
                bRcrBoolSql = true;
            }
            else
            {
                // On a miss all four structures go to RazStructTables, including strMisArg, whose
                // vlMisNoEnreg supplied the key.
                RazStructTables.RazStruTableMissions(strMisArg);
                RazStructTables.RazStruTableMissionAutre(strMiaArg);
                RazStructTables.RazStruTableMissionCode(strMicArg);
                RazStructTables.RazStruTableMissionMillesime(strMimArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg Table MissionLibelle
        /// <summary>
        /// Finds the MissionLibelle row of a mission, keyed by strMilArg.vlMilNoEnregMis.
        /// </summary>
        public bool bRechEnregTableMissionLibelleWithNoEnregMis(StruArg strArgArg,
            TableMissionLibelle strMilArg)
        {
            //==========================================
            // Recherche d'enreg de la table MissionLibelle
            //==========================================
            Recordset rstRstADO = new Recordset();
            string szChrSqlSql = "Select * From MissionLibelle ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1);
            szChrSqlSql += "milNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMilArg.vlMilNoEnregMis,
                    false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables
                    .RensStruTableMissionLibelle(rstRstADO, strMilArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableMissionLibelle(strMilArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg First Mission facture
        /// <summary>
        /// Finds the mission of an invoice's first line in two steps: it reads lfaNoEnregMis from
        /// the first line in the standard line order, then loads that mission with
        /// bRechEnregTableMissionsWithMisNoEnreg.
        /// </summary>
        public bool bRechEnregFirstMissionFacture(StruArg strArgArg,
            TableMissions strMisArg, TableMissionAutre strMiaArg,
            TableMissionCode strMicArg, TableMissionMillesime strMimArg,
            int? vlNoEnregFacArg)
        {
            //========================================================
            // Recherche du numéro de la première mission de la facture
            //========================================================
            Recordset rstRstADO = new Recordset();
            // Only the mission number is selected; the CategorieFamille join is there for the
            // ordering appended below.
            string szChrSqlSql = "SELECT lfaNoEnregMis FROM LignesFactures ";

            // The join string ends with a space, and that space is all that separates it from the
            // WHERE keyword, which has none before it.
            szChrSqlSql += " Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = LignesFactures.lfaNoEnregCaf) ";

            szChrSqlSql += "WHERE lfaNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(
                    vlNoEnregFacArg, false);

            // The ordering is appended right after the invoice number with no separator, so the
            // returned clause must bring its own leading space; "CategorieFamille" names the
            // joined table that the ordering may refer to.
            szChrSqlSql += ClassesDAO.Factures02
                    .szRenvOrderByTableLignesFactures("", "CategorieFamille", true);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                // The row read supplies the mission record number that serves as the key for the
                // lookup on the next line.
                strMisArg.vlMisNoEnreg = ClassesDAO.LibraryBdd
                    .vlNullValueDbADODB(rstRstADO, "lfaNoEnregMis");

                // The nested lookup's result becomes this method's result, so a line whose mission
                // cannot be loaded yields false, with the four structures handled by that method's
                // miss branch; this recordset stays open during the nested call and is closed
                // afterwards.
                bRcrBoolSql = bRechEnregTableMissionsWithMisNoEnreg(strArgArg, strMisArg,
                    strMiaArg, strMicArg, strMimArg);
            }
            else
            {
                // An invoice with no lines sends all four mission structures to RazStructTables,
                // the same set that the nested lookup handles on its own miss.
                RazStructTables.RazStruTableMissionCode(strMicArg);
                RazStructTables.RazStruTableMissionMillesime(strMimArg);
                RazStructTables.RazStruTableMissionAutre(strMiaArg);
                RazStructTables.RazStruTableMissions(strMisArg);
                bRcrBoolSql = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);

            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg Table Factures
        //---------------------------------
        // Recherche une facture via la date
        //---------------------------------
        public bool bRechEnregFacturesWithCodeDate(StruArg strArgArg,
            TableFactures strFacArg, TableDossiers strDosEntiteArg,
            TableDossiers strDosDossierArg)
        {
            //===========================================
            // Recherche d'enreg de la table des Factures
            //===========================================
            Recordset rstRstADO = new Recordset();
            // Finds an invoice by piece number and exact date within a dossier and an entity; both
            // are matched by record number, so vlDosNoEnreg must be set on strDosEntiteArg and
            // strDosDossierArg.
            string szChrSqlSql = "SELECT Fac01.* FROM Factures As Fac01 ";

            // The Dos01 and Dos02 joins add no condition of their own beyond requiring that the
            // referenced Dossiers rows exist; the WHERE clause uses the record numbers directly.
            szChrSqlSql += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Fac01.facNoEnregDos) ";

            szChrSqlSql += " Inner Join Groupes As Grp01 On (Grp01.grpNoEnreg = Fac01.facNoEnregGrp) ";

            szChrSqlSql += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Grp01.grpNoEnregDos) ";

            // The entity is tied to the invoice through its group: Grp01.grpNoEnregDos must equal
            // the entity's record number, while facNoEnregDos must equal the dossier's.
            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1) + "Fac01.facNoEnregDos = "
                + ClassesDAO.Library.szRenvNbreSQLInteger(strDosDossierArg.vlDosNoEnreg, false);
            szChrSqlSql += " And Grp01.grpNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(
                strDosEntiteArg.vlDosNoEnreg, false);
            szChrSqlSql += " And Fac01.facNumeroPiece = " + ClassesDAO.Library.szRenvChaineSQL(
                strFacArg.vszFacNumeroPiece, false);
            // Equality on facDate means an invoice with the same piece number on another day is
            // not found.
            szChrSqlSql += " And Fac01.facDate = " + ClassesDAO.Library.szRenvDateSQL(
                strFacArg.vFacDate, true, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactures(rstRstADO,
                    strFacArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableFactures(strFacArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }

        //---------------------------------
        // Recherche une facture via l'exercice
        //---------------------------------
        public bool bRechEnregFacturesWithCodeDos(StruArg strArgArg,
            TableFactures strFacArg, TableDossiers strDosEntiteArg,
            TableDossiers strDosDossierArg, TableExercices strExeEntiteArg)
        {
            //===========================================
            // Recherche d'enreg de la table des Factures
            //===========================================
            Recordset rstRstADO = new Recordset();
            // Works like the exact-date lookup, except that the invoice date only has to fall
            // within the entity exercise passed in, so vExeDateDebut and vExeDateFin of
            // strExeEntiteArg must be set.
            string szChrSqlSql = "SELECT Fac01.* FROM Factures As Fac01 ";

            szChrSqlSql += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Fac01.facNoEnregDos) ";

            szChrSqlSql += " Inner Join Groupes As Grp01 On (Grp01.grpNoEnreg = Fac01.facNoEnregGrp) ";

            szChrSqlSql += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Grp01.grpNoEnregDos) ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1) + "Fac01.facNoEnregDos = "
                + ClassesDAO.Library.szRenvNbreSQLInteger(strDosDossierArg.vlDosNoEnreg, false);
            szChrSqlSql += " And Grp01.grpNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(
                strDosEntiteArg.vlDosNoEnreg, false);
            szChrSqlSql += " And Fac01.facNumeroPiece = " + ClassesDAO.Library.szRenvChaineSQL(
                strFacArg.vszFacNumeroPiece, false);
            // Both bounds are inclusive, so an invoice dated on the exercise's first or last day
            // matches.
            szChrSqlSql += " And Fac01.facDate >= " + ClassesDAO.Library.szRenvDateSQL(
                strExeEntiteArg.vExeDateDebut, true, false);
            szChrSqlSql += " And Fac01.facDate <= " + ClassesDAO.Library.szRenvDateSQL(
                strExeEntiteArg.vExeDateFin, true, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactures(rstRstADO,
                    strFacArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableFactures(strFacArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }

        //---------------------------------
        // Recherche une facture via les critères généraux
        //---------------------------------
        public bool bRechEnregFacturesWithCriteresGeneraux(StruArg strArgArg,
            TableFactures strFacArg, TableDossiers strDosEntiteArg,
            TableDossiers strDosDossierArg)
        {
            //===========================================
            // Recherche d'enreg de la table des Factures
            //===========================================
            Recordset rstRstADO = new Recordset();
            // Looks up the invoice by piece number alone within the dossier and entity, with no
            // date limit.
            string szChrSqlSql = "SELECT Fac01.* FROM Factures As Fac01 ";

            szChrSqlSql += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Fac01.facNoEnregDos) ";

            szChrSqlSql += " Inner Join Groupes As Grp01 On (Grp01.grpNoEnreg = Fac01.facNoEnregGrp) ";

            szChrSqlSql += " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Grp01.grpNoEnregDos) ";

            szChrSqlSql += Strings.Space(1) + "Where" + Strings.Space(1) + "Fac01.facNoEnregDos = "
                + ClassesDAO.Library.szRenvNbreSQLInteger(strDosDossierArg.vlDosNoEnreg, false);
            szChrSqlSql += " And Grp01.grpNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(
                strDosEntiteArg.vlDosNoEnreg, false);
            szChrSqlSql += " And Fac01.facNumeroPiece = " + ClassesDAO.Library.szRenvChaineSQL(
                strFacArg.vszFacNumeroPiece, false);

            // When several invoices share the piece number, descending date puts the most recent
            // first, provided the first returned row is the one read.
            szChrSqlSql += " Order By Fac01.facDate DESC";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableFactures(rstRstADO,
                    strFacArg);
                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableFactures(strFacArg);
                bRcrBoolSql = false;
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);
            return bRcrBoolSql;
        }
        #endregion

        #region Recherche Enreg Table LignesFactures
        //---------------------------------
        // Recherche d'un enreg Table LignesFactures
        //---------------------------------
        public bool bRechEnregRechFirstLignesFacturesWithNoEnreg(StruArg strArgArg,
            TableLignesFactures strLfaArg, int? vlNoEnregFacArg)
        {
            //===========================================
            // Recherche d'enreg de la table des LignesFactures
            //===========================================
            Recordset rstRstADO = new Recordset();
            // Loads the first line of an invoice in the same order that
            // bRechEnregFirstMissionFacture uses, so both methods agree on which line comes first.
            string szChrSqlSql = "SELECT * FROM LignesFactures ";

            // Select * brings the CategorieFamille columns alongside those of LignesFactures; for
            // a line without a category they are NULL because of the left join.
            szChrSqlSql += " Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = LignesFactures.lfaNoEnregCaf) ";

            szChrSqlSql += "WHERE lfaNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(
                    vlNoEnregFacArg, false);

            // The shared Factures02 routine supplies the ordering, so any change to it shifts
            // which line counts as first both here and in bRechEnregFirstMissionFacture.
            szChrSqlSql += ClassesDAO.Factures02
                    .szRenvOrderByTableLignesFactures("", "CategorieFamille", true);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRstADO, szChrSqlSql,
                strArgArg);

            bool bRcrBoolSql;
            if (rstRstADO.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableLignesFactures(rstRstADO,
                    strLfaArg);

                bRcrBoolSql = true;
            }
            else
            {
                RazStructTables.RazStruTableLignesFactures(strLfaArg);

                bRcrBoolSql = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRstADO);

            return bRcrBoolSql;
        }
        #endregion
    }
}
