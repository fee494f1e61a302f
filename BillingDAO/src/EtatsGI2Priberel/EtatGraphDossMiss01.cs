/*
 * Builds the data behind four budget charts, then opens the matching report. The charts show
 * budgeted hours per activity or per month, for one mission or for the missions of a dossier. Each
 * public entry opens the SQL Server base and deletes the TempBudgAct25 rows for the chart's
 * application code. It then fills new rows through one of two private fill methods and runs a SQL
 * update that turns each row's hours into a share of the total. The fill methods share state
 * through strDossMissGraphique: they add to vlfNbreHeuresTot, which the percentage step divides
 * by, and to lNoEnregTbl, which numbers the rows. The report viewer is then given the same
 * application code and a report name, and the base is closed after OpenReportViewer.
 */
using ADODB;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Keeps no chart state in fields; each call works on the structures passed in by ref, so
    /// totals, row numbers and mission copies written during a call stay in the caller's variables.
    /// </summary>
    public class EtatGraphDossMiss01
    {
        /// <summary>
        /// ArgumentsDAO
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// ClassesDAO
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// RenvQrySelectCtrl01
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public EtatGraphDossMiss01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // In the methods shown, ArgumentsDAO is read again only when each public method builds
            // its ClsReportViewer01.
            ArgumentsDAO = myArgumentsDAO;

            // ClassesDAO gives access to every helper used here: SQL text builders, recordset
            // helpers, record lookups, temp-table deletion and the mission search.
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Renseigne le pourcentage du temps budgété par rapport au nombre d'heures total
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        private void RensFieldTblTempsBudgetePourcentage(ref StruMissionBudget strMissionBudgetArg)
        {
            string vszSqlServer;

            // The update runs only when the total hours are not zero, so a chart with no rows, or
            // with rows that sum to zero minutes, gets no percentages rather than a division by
            // zero in SQL.
            if (ClassesDAO.CopyLibrary.lfNullZero(strMissionBudgetArg.strDossMissGraphique.vlfNbreHeuresTot) != 0)
            {
                // Each share is stored as a fraction of the total, not multiplied by 100: rows of
                // 6 h and 4 h give a total of 10 and shares of 0.6 and 0.4.
                vszSqlServer = "Update TempBudgAct25 Set tblTempsBudgetePourcentage = tblTempsBudgete / ";
                // The total is written into the SQL text as a number literal, so one statement
                // divides every matching row on the server.
                vszSqlServer = vszSqlServer + ClassesDAO.Library.szRenvNbreSQLDouble(strMissionBudgetArg.strDossMissGraphique.vlfNbreHeuresTot, 5, false, false);
                // The filter on user id and application code limits the update to the rows the
                // fill just wrote, since the fill stores this same pair in tblNoPoste and
                // tblCodeApplication.
                vszSqlServer = vszSqlServer + " Where tblNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strArg.GetUserIdCoalaFrm(), false);
                vszSqlServer = vszSqlServer + " And tblCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl, false);

                // Runs on the strTbaSql connection opened by the public method; this call passes
                // EnumEndPrgException.No, where the base opening passes Yes.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszSqlServer,strMissionBudgetArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            }
        }

        /// <summary>
        /// RemplirTempBudgAct25ForGraphHeuresParActiviteMissionBudget
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strRecondPriberelArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="bOneMissionArg"></param>
        private void RemplirTempBudgAct25ForGraphHeuresParActiviteMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bOneMissionArg)
        {
            // vbNoEnd ends the read loop once the recordset reports EOF.
            bool vbNoEnd = false;
            string vszSQL, vszCodeProduit;
            int vlNombreMinutes, vlNoEnregPrd;
            double vldHeures;
            // The three product structures are reused for every group row; only vlPrdNoEnreg is
            // set before each lookup.
            TableProduits vstrPrd = new TableProduits();
            TableProduitTer vstrPrt = new TableProduitTer();
            TableProduitAutre vstrPra = new TableProduitAutre();

            // Sums budgeted minutes per product number over all budget activity lines joined to
            // their activity record; each result row becomes one chart slice.
            vszSQL = "Select Bua01.buaNoEnregPrd, Sum(Bag01.bagNombreMinutes) As SumBagNombreMinutes001";
            vszSQL = vszSQL + " From BudgetsActivitesGlobal As Bag01 ";
            vszSQL = vszSQL + " Inner Join BudgetsActivites As Bua01 On (Bag01.bagNoEnregBua = Bua01.buaNoEnreg) ";
            vszSQL = vszSQL + " Where ";

            // One mission filters on the mission number copied into strDossMissGraphique;
            // otherwise missions come from TempMissions, narrowed by the where clause
            // szRenvClauseWhereForTmi builds from the application code in strRecondPriberelArg.
            if (bOneMissionArg)
            {
                vszSQL = vszSQL + "Bua01.buaNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strDossMissGraphique.vlNoEnregMis, false);
            }
            else
            {
                vszSQL = vszSQL + "Bua01.buaNoEnregMis In (Select tmiNoEnregMis ";
                vszSQL = vszSQL + " From TempMissions ";
                vszSQL = vszSQL + ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
                vszSQL = vszSQL + ")";
            }

            // There is no Order By, so rows, and thus the tblNoEnreg values, follow the order SQL
            // Server returns.
            vszSQL = vszSQL + " Group By Bua01.buaNoEnregPrd";

            // rcdBag lives in strDossMissGraphique, so the recordset is opened into the caller's
            // structure and closed at the end of this method.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.strDossMissGraphique.rcdBag, vszSQL, strMissionBudgetArg.strArg);

            // With no group rows the loop is skipped, nothing is inserted and vlfNbreHeuresTot
            // keeps the value it came in with.
            if (strMissionBudgetArg.strDossMissGraphique.rcdBag.RecordCount > 0)
            {
                strMissionBudgetArg.strDossMissGraphique.rcdBag.MoveFirst();

                vbNoEnd = false;

                // Created once per fill, so every row whose product number reads as 0 is given the
                // same code.
                vszCodeProduit = ClassesDAO.CopyLibrary.szCreateGUID(true);

                while (!vbNoEnd)
                {
                    if (!(strMissionBudgetArg.strDossMissGraphique.rcdBag.EOF))
                    {
                        // The sum goes through vlNullValueDbADODB and lNullZero before it is used
                        // as a whole number of minutes.
                        vlNombreMinutes = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.strDossMissGraphique.rcdBag, "SumBagNombreMinutes001"));

                        // The cast to double keeps the fraction: 90 minutes give 1.5 hours and 45
                        // give 0.75, where integer division would give 1 and 0.
                        vldHeures = (double)vlNombreMinutes / 60.0;

                        // The running total is added to the value the caller's structure already
                        // holds; the percentage step divides by it after the fill.
                        strMissionBudgetArg.strDossMissGraphique.vlfNbreHeuresTot = strMissionBudgetArg.strDossMissGraphique.vlfNbreHeuresTot + vldHeures;

                        vlNoEnregPrd = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.strDossMissGraphique.rcdBag, "buaNoEnregPrd"));

                        vstrPrd.vlPrdNoEnreg = vlNoEnregPrd;

                        // The branch below tests vstrPrd.vlPrdNoEnreg rather than the lookup's
                        // return value.
                        ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strMissionBudgetArg.strArg, vstrPrd, vstrPrt, vstrPra);

                        // lNoEnregTbl is raised before the insert, so each row takes the next
                        // number after the value the caller passed in.
                        strMissionBudgetArg.strDossMissGraphique.lNoEnregTbl = strMissionBudgetArg.strDossMissGraphique.lNoEnregTbl + 1;

                        // Starts a new row on the destination recordset in strRcdDestTbl; the row
                        // is written by UpdateAfterAddNewRecordSetRcdDest once every field is set.
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

                        // tblNoPoste and tblCodeApplication are the columns both the percentage
                        // update and the report's application code select on.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblNoPoste", strMissionBudgetArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblCodeApplication", strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblNoEnreg", strMissionBudgetArg.strDossMissGraphique.lNoEnregTbl);
                        // Dossier code and name come from strGestionMissDossPriberelArg in both
                        // modes.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblCodeDossier", strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblNomDossier", strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosNomDossier);

                        // Mission columns are filled only in single-mission mode, since in dossier
                        // mode one row sums the minutes of several missions.
                        if (bOneMissionArg)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblCodeMillesime", strMissionBudgetArg.strDossMissGraphique.strMim.vszMimCodeMillesime);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblCodeMission", strMissionBudgetArg.strDossMissGraphique.strMic.vszMicCodeMission);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblLibelleMission", strMissionBudgetArg.strDossMissGraphique.strMic.vszMicLibelleMission);
                        }

                        // A product number of 0 takes the code made before the loop and the fixed
                        // label "Activité courante"; any other takes the code and label of the
                        // product record.
                        if (ClassesDAO.CopyLibrary.lNullZero(vstrPrd.vlPrdNoEnreg) == 0)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblCodeProduit", vszCodeProduit);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblNomProduit", "Activité courante");
                        }
                        else
                        {
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblCodeProduit", vstrPrd.vszPrdCodeProduit);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblNomProduit", vstrPrd.vszPrdLibelleProduit);

                        }

                        // Hours are stored as a double for the percentage update; the same minutes
                        // are also stored as text from szCalcTotMinuteInStringHeureMin for
                        // display.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblTempsBudgete", vldHeures);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblTempsBudgeteHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(vlNombreMinutes, true, null));

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

                        // Advancing here is what lets the loop reach EOF and stop.
                        strMissionBudgetArg.strDossMissGraphique.rcdBag.MoveNext();
                    }
                    else
                    {
                        vbNoEnd = true;
                    }
                }
            }

            // Close is called whether or not the query returned rows.
            strMissionBudgetArg.strDossMissGraphique.rcdBag.Close();
        }

        /// <summary>
        /// LancerOuvrirGraphiqueHeuresParActiviteOneMissionBudget
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strRecondPriberelArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public void LancerOuvrirGraphiqueHeuresParActiviteOneMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // A new viewer per call carries the report settings set below.
            ClsReportViewer01 vstrRptv = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

            // The base is opened before any temp-table work and closed as the last step of the
            // method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // Clears the earlier rows for this application code so the new fill does not mix with
            // an earlier one.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct25(strMissionBudgetArg.strArg, strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl);
            // The destination recordset is reset after the delete and before any row is added.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

            // The fill reads the mission number, vszMimCodeMillesime and the mission code and
            // label from strDossMissGraphique, so the mission records are copied there first;
            // strMia and strMis are copied as well.
            strMissionBudgetArg.strDossMissGraphique.vlNoEnregMis = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
            strMissionBudgetArg.strDossMissGraphique.strMia = strGestionMissDossPriberelArg.strTablesMission.strMia;
            strMissionBudgetArg.strDossMissGraphique.strMis = strGestionMissDossPriberelArg.strTablesMission.strMis;
            strMissionBudgetArg.strDossMissGraphique.strMim = strGestionMissDossPriberelArg.strTablesMission.strMim;
            strMissionBudgetArg.strDossMissGraphique.strMic = strGestionMissDossPriberelArg.strTablesMission.strMic;

            // true selects the single-mission filter and the mission columns.
            RemplirTempBudgAct25ForGraphHeuresParActiviteMissionBudget(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg, true);

            // The destination recordset is closed before the SQL update runs against the same
            // table.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

            // Must follow the fill, since the divisor is the total the fill builds.
            RensFieldTblTempsBudgetePourcentage(ref strMissionBudgetArg);

            vstrRptv.gszChoixSortieFrm = "E";
            // The viewer gets the same application code the rows were written with.
            vstrRptv.gszCodeAppliForTbaTbqTbuTbd = strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl;
            // Report _05 is the per-activity chart for one mission; _06 is the dossier version,
            // and _07 and _08 are the monthly versions.
            vstrRptv.gszTypeEtat = "RptTempBudgAct25_05";
            vstrRptv.gszTitreEtat = "Répartition des heures budgétées par activité";
            // Subtitle, period and filter description are left empty for these charts.
            vstrRptv.gszSousTitreEtat = "";
            vstrRptv.gszPeriodeDateDebutFin = "";
            vstrRptv.gszDescrSelectionFiltreEtat = "";

            // The base stays open while the viewer is opened and is closed only after
            // OpenReportViewer.
            vstrRptv.OpenReportViewer();

            // Closes the connection held in strTbaSql.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// LancerOuvrirGraphiqueHeuresParActiviteOneDossierBudget
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strRecondPriberelArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public void LancerOuvrirGraphiqueHeuresParActiviteOneDossierBudget(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            ClsReportViewer01 vstrRptv = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

            // Called before the base is opened; the dossier fill later reads its missions from
            // TempMissions through a subquery.
            ClassesDAO.BudgetsDossier01.RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct25(strMissionBudgetArg.strArg, strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl);
            // Same order as the one-mission entry: delete old rows, then reset the destination
            // recordset before filling.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

            // false makes the fill select missions from TempMissions and skip the mission columns,
            // so vlNoEnregMis and the mission records are not copied beforehand.
            RemplirTempBudgAct25ForGraphHeuresParActiviteMissionBudget(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg, false);

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

            // Divides by the total built over all the dossier's missions.
            RensFieldTblTempsBudgetePourcentage(ref strMissionBudgetArg);

            vstrRptv.gszChoixSortieFrm = "E";
            vstrRptv.gszCodeAppliForTbaTbqTbuTbd = strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl;
            // _06 is the dossier version of the per-activity chart.
            vstrRptv.gszTypeEtat = "RptTempBudgAct25_06";
            vstrRptv.gszTitreEtat = "Répartition des heures budgétées par activité";
            vstrRptv.gszSousTitreEtat = "";
            vstrRptv.gszPeriodeDateDebutFin = "";
            vstrRptv.gszDescrSelectionFiltreEtat = "";

            vstrRptv.OpenReportViewer();

            // Closes the base opened above, after the viewer has been opened.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// RemplirTempBudgAct25ForGraphHeuresParMoisMission
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strRecondPriberelArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        /// <param name="bOneMissionArg"></param>
        private void RemplirTempBudgAct25ForGraphHeuresParMoisMission(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bOneMissionArg)
        {
            // Month and year come back as separate grouped columns and are put back together into
            // a date below.
            int vlNombreMinutes, vlMois, vlAnnee;
            string vszSQL;
            bool vbNoEnd = false;

            // Sums budgeted minutes per calendar month of bagDateActivite; grouping on both month
            // and year keeps the same month of different years apart.
            vszSQL = @"Select Month(Bag01.bagDateActivite) As MonthBagDateActivite, ";
            vszSQL = vszSQL + "Year(Bag01.bagDateActivite) As YearBagDateActivite, ";
            vszSQL = vszSQL + "Sum(Bag01.bagNombreMinutes) As SumBagNombreMinutes001";
            vszSQL = vszSQL + " From BudgetsActivitesGlobal As Bag01 ";
            vszSQL = vszSQL + " Inner Join BudgetsActivites As Bua01 On (Bag01.bagNoEnregBua = Bua01.buaNoEnreg) ";
            vszSQL = vszSQL + " Where ";

            // Same mission filter as the per-activity fill: one mission number, or the missions
            // listed in TempMissions.
            if (bOneMissionArg)
            {
                vszSQL = vszSQL + "Bua01.buaNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strDossMissGraphique.vlNoEnregMis, false);
            }
            else
            {
                vszSQL = vszSQL + "Bua01.buaNoEnregMis In (Select tmiNoEnregMis ";
                vszSQL = vszSQL + " From TempMissions ";
                vszSQL = vszSQL + ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);
                vszSQL = vszSQL + ")";
            }

            // The Group By repeats the Month and Year expressions, since the column aliases are
            // not used there.
            vszSQL = vszSQL + " Group By Month(Bag01.bagDateActivite), Year(Bag01.bagDateActivite)";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.strDossMissGraphique.rcdBag, vszSQL, strMissionBudgetArg.strArg);

            if (strMissionBudgetArg.strDossMissGraphique.rcdBag.RecordCount > 0)
            {
                strMissionBudgetArg.strDossMissGraphique.rcdBag.MoveFirst();

                vbNoEnd = false;

                // Same read pattern as the per-activity fill: loop until EOF and advance at the
                // end of each row.
                while (!vbNoEnd)
                {
                    if (!(strMissionBudgetArg.strDossMissGraphique.rcdBag.EOF))
                    {
                        vlNombreMinutes = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.strDossMissGraphique.rcdBag, "SumBagNombreMinutes001"));

                        vlMois = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.strDossMissGraphique.rcdBag, "MonthBagDateActivite"));
                        vlAnnee = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.strDossMissGraphique.rcdBag, "YearBagDateActivite"));

                        // Same hours conversion as the per-activity fill, done inline: 150 minutes
                        // add 2.5 to the total.
                        strMissionBudgetArg.strDossMissGraphique.vlfNbreHeuresTot = strMissionBudgetArg.strDossMissGraphique.vlfNbreHeuresTot + (double)vlNombreMinutes / 60.0;

                        // Row numbering continues from the caller's lNoEnregTbl, as in the
                        // per-activity fill.
                        strMissionBudgetArg.strDossMissGraphique.lNoEnregTbl = strMissionBudgetArg.strDossMissGraphique.lNoEnregTbl + 1;

                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblNoPoste", strMissionBudgetArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblCodeApplication", strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblNoEnreg", strMissionBudgetArg.strDossMissGraphique.lNoEnregTbl);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblCodeDossier", strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosCodeDossier);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblNomDossier", strGestionMissDossPriberelArg.strTablesMission.strDosDossier.vszDosNomDossier);

                        // As in the per-activity fill, mission columns are set only for a single
                        // mission.
                        if (bOneMissionArg)
                        {
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblCodeMillesime", strMissionBudgetArg.strDossMissGraphique.strMim.vszMimCodeMillesime);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblCodeMission", strMissionBudgetArg.strDossMissGraphique.strMic.vszMicCodeMission);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblLibelleMission", strMissionBudgetArg.strDossMissGraphique.strMic.vszMicLibelleMission);
                        }

                        // DateSerial builds the first day of the group's month (month 3 of year Y
                        // gives the first of March of Y), and the result of vRechDateFinMois for
                        // that date is stored in tblFinMoisCourant.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblFinMoisCourant", ClassesDAO.CopyLibrary.vRechDateFinMois(Microsoft.VisualBasic.DateAndTime.DateSerial(vlAnnee, vlMois, 1)));

                        // Stored hours are recomputed from the minutes and match the amount added
                        // to the total above.
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblTempsBudgete", (double)vlNombreMinutes / 60.0);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl.rcdDest, "tblTempsBudgeteHourMinChaine", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(vlNombreMinutes, true, null));

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

                        strMissionBudgetArg.strDossMissGraphique.rcdBag.MoveNext();
                    }
                    else
                    {
                        vbNoEnd = true;
                    }
                }
            }

            // This fill closes rcdBag through CloseNothingRecordSetADO rather than Close; it runs
            // whether or not rows came back.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strMissionBudgetArg.strDossMissGraphique.rcdBag);
        }

        /// <summary>
        /// LancerOuvrirGraphiqueHeuresParMoisOneMissionBudget
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strRecondPriberelArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public void LancerOuvrirGraphiqueHeuresParMoisOneMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // One viewer per call, as in the per-activity entries.
            ClsReportViewer01 vstrRptv = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct25(strMissionBudgetArg.strArg, strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl);
            // The destination recordset is reset after the old rows are deleted and before the
            // monthly fill adds new ones.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

            // The monthly fill reads the same mission fields as the per-activity fill, so they are
            // copied into strDossMissGraphique before it runs.
            strMissionBudgetArg.strDossMissGraphique.vlNoEnregMis = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
            strMissionBudgetArg.strDossMissGraphique.strMia = strGestionMissDossPriberelArg.strTablesMission.strMia;
            strMissionBudgetArg.strDossMissGraphique.strMis = strGestionMissDossPriberelArg.strTablesMission.strMis;
            strMissionBudgetArg.strDossMissGraphique.strMim = strGestionMissDossPriberelArg.strTablesMission.strMim;
            strMissionBudgetArg.strDossMissGraphique.strMic = strGestionMissDossPriberelArg.strTablesMission.strMic;

            // true selects the single-mission filter and the mission columns.
            RemplirTempBudgAct25ForGraphHeuresParMoisMission(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg, true);

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

            // The percentage step divides by vlfNbreHeuresTot, which the monthly fill adds up
            // while it writes the rows.
            RensFieldTblTempsBudgetePourcentage(ref strMissionBudgetArg);

            vstrRptv.gszChoixSortieFrm = "E";
            vstrRptv.gszCodeAppliForTbaTbqTbuTbd = strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl;
            // _07 is the monthly chart for one mission.
            vstrRptv.gszTypeEtat = "RptTempBudgAct25_07";
            vstrRptv.gszTitreEtat = "Répartition des heures budgétées par mois";
            vstrRptv.gszSousTitreEtat = "";
            vstrRptv.gszPeriodeDateDebutFin = "";
            vstrRptv.gszDescrSelectionFiltreEtat = "";

            vstrRptv.OpenReportViewer();

            // Closes the base after the viewer has been opened.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// LancerOuvrirGraphiqueHeuresParMoisOneDossierBudget
        /// </summary>
        /// <param name="strMissionBudgetArg"></param>
        /// <param name="strRecondPriberelArg"></param>
        /// <param name="strGestionMissDossPriberelArg"></param>
        public void LancerOuvrirGraphiqueHeuresParMoisOneDossierBudget(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            ClsReportViewer01 vstrRptv = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

            // As in the per-activity dossier entry, the mission search runs before the base is
            // opened and before the fill reads TempMissions.
            ClassesDAO.BudgetsDossier01.RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct25(strMissionBudgetArg.strArg, strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

            // false selects missions through TempMissions and skips the mission columns.
            RemplirTempBudgAct25ForGraphHeuresParMoisMission(ref strMissionBudgetArg, ref strRecondPriberelArg, ref strGestionMissDossPriberelArg, false);

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strMissionBudgetArg.strDossMissGraphique.strRcdDestTbl, strMissionBudgetArg.strArg);

            // Shares are taken against the total minutes of every month across the dossier's
            // missions.
            RensFieldTblTempsBudgetePourcentage(ref strMissionBudgetArg);

            vstrRptv.gszChoixSortieFrm = "E";
            vstrRptv.gszCodeAppliForTbaTbqTbuTbd = strMissionBudgetArg.strDossMissGraphique.vszCodeApplicationForTbl;
            // _08 is the monthly chart for a dossier.
            vstrRptv.gszTypeEtat = "RptTempBudgAct25_08";
            vstrRptv.gszTitreEtat = "Répartition des heures budgétées par mois";
            vstrRptv.gszSousTitreEtat = "";
            vstrRptv.gszPeriodeDateDebutFin = "";
            vstrRptv.gszDescrSelectionFiltreEtat = "";

            vstrRptv.OpenReportViewer();

            // Closes the connection held in strTbaSql as the last step.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }
    }
}
