/*
 * Builds a per-dossier list of mission activities with their budget minutes and sends it to the
 * report viewer, a PDF or an Excel export. The public entry point fills a StruRecondPriberel from
 * the arguments. Once the user validates an output choice, it opens the database and has
 * CreerBudgetRafale01 fill TempMissions. It then copies the joined mission, budget and activity
 * rows into TempBudgAct27 and writes per-mission, general and per-dossier minute totals onto those
 * rows. Every SQL step is restricted by the WHERE clause that CreerBudgetRafale01 builds from
 * strArg and the application code. The steps must run in this order, because each one reads the
 * rows the previous step wrote.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Every method goes through ClassesDAO for database access, SQL literal formatting and
    /// minute-to-text conversion.
    /// </summary>
    public class EtatPriberelLstActMisDos01
    {
        #region vgObjets

        #region BillingDAOObjets

        // Type libraries

        ArgumentsDAO ArgumentsDAO
        {
            get;
            set;
        }
        
        ClassesDAO ClassesDAO
        {
            get;
            set;
        }

        // Type Bdd

        RenvQrySelectCtrl01 RenvQrySelectCtrl01
        {
            get;
            set;
        }

        #endregion // BillingDAOObjets

        #endregion // vgObjets

        #region ClassLocalIni

        /// <summary>
        /// Stores the shared argument and helper objects and passes both on to every helper this
        /// class creates: the query helper here, and later the export class, the output dialog and
        /// the report viewer.
        /// </summary>
        public
        EtatPriberelLstActMisDos01
        (
            ArgumentsDAO
                myArgumentsDAO,
            ClassesDAO
                myClassesDAO
        )
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Type Bdd

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

        #endregion // ClassLocalIni

        /// <summary>
        /// Empties TempBudgAct27 for this application code, then refills it with one row per
        /// BudgetsActivitesGlobal row of each mission listed in TempMissions. The inner joins drop
        /// missions that have no budget or global activity rows. The left joins keep rows that lack
        /// a periodicity, collaborator or product, leaving those codes and labels null.
        /// </summary>
        void RensTableTbyWithTmi
        (
            ref
            StruRecondPriberel
                strRecondPriberelArg
        )
        {
            // Suppression enregistrements Table TempBudgAct27

            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct27(strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);

            // Remplissage Table TempBudgAct27

            string szCmdSql = "Insert Into TempBudgAct27 (";

            // The insert column list and the select list below are matched by position, so a new
            // column must be added at the same place in both.
            szCmdSql += "tbyNoPoste, tbyCodeApplication, tbyNoEnreg, ";
            szCmdSql += "tbyNoEnregMis, tbyNoEnregDos, ";
            szCmdSql += "tbyCodeMillesime, tbyCodeMission, tbyCodeGroupe, ";
            szCmdSql += "tbyCodeEntite, tbyCodeDossier, tbyCodeProduit, ";
            szCmdSql += "tbyCodeCollabo, tbyCodePeriodicite, ";
            szCmdSql += "tbyBuaDateDebut, tbyBuaDateFin, tbyBuaNombreMinutes, ";
            szCmdSql += "tbyBuaTypeGestionBudgetMission, tbyBuaQuantieme, ";
            szCmdSql += "tbyBagNombreMinutes, tbyBagDateActivite, ";
            szCmdSql += "tbyBagDateDebutBuaCalc, tbyBagDateFinBuaCalc, ";
            szCmdSql += "tbyLibelleEntite, tbyLibelleCollabo, tbyLibelleDossier, ";
            szCmdSql += "tbyLibelleGroupe, tbyLibelleProduit, tbyLibelleMission, ";
            szCmdSql += "tbyLibelleMissionMillesime, tbyLibellePeriodicite) ";

            // The row key tbyNoEnreg is taken from the global activity row, so one mission gives
            // as many rows as it has such records.
            szCmdSql += "(Select Tmi01.tmiNoPoste, Tmi01.tmiCodeApplication, Bag01.bagNoEnreg, ";
            szCmdSql += "Tmi01.tmiNoEnregMis, Mis01.misNoEnregDos, ";
            szCmdSql += "Mis01.misCodeMillesime, Mis01.micCodeMission, Mis01.grpCodeGroupe, ";
            szCmdSql += "Mis01.grpCodeEntite, Mis01.misCodeDossier, Prd01.prdCodeProduit, ";
            szCmdSql += "Col01.colCodeCollabo, Mbu01.mbuCodePeriodicite, ";
            szCmdSql += "Bua01.buaDateDebut, Bua01.buaDateFin, Bua01.buaNombreMinutes, ";
            szCmdSql += "Bua01.buaTypeGestionBudgetMission, Bua01.buaQuantieme, ";
            szCmdSql += "Bag01.bagNombreMinutes, Bag01.bagDateActivite, ";
            szCmdSql += "Bag01.bagDateDebutBuaCalc, Bag01.bagDateFinBuaCalc, ";
            // Dossiers is joined twice. Dos01 follows grpNoEnregDos and fills tbyLibelleEntite,
            // and Dos02 follows misNoEnregDos and fills tbyLibelleDossier.
            szCmdSql += "Dos01.dosNomDossier, Col01.colNomCollabo, Dos02.dosNomDossier, ";
            szCmdSql += "Mis01.grpLibelle, Prd01.prdLibelleProduit, Mis01.micLibelleMission, ";
            // IsNull turns each null part into an empty string so the concatenation does not
            // become null. For example, a mission label 'Audit' with a null millesime code gives
            // 'Audit - '.
            szCmdSql += "IsNull(Mis01.micLibelleMission, '') + ' - ' + IsNull(Mis01.misCodeMillesime, ''), ";
            szCmdSql += "Mbu01.mbuLibellePeriodicite ";

            // TempMissions drives the selection, so it must already hold this run's missions or
            // nothing is inserted.
            szCmdSql += "From TempMissions As Tmi01 ";

            // The mission view supplies mission, group, entity and dossier codes; each row is tied
            // back to its TempMissions entry through tmiNoEnregMis.
            szCmdSql += "Inner Join viewMissions02 As Mis01 On (Mis01.misNoEnreg = Tmi01.tmiNoEnregMis) ";
            szCmdSql += "Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Mis01.grpNoEnregDos) ";
            szCmdSql += "Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Mis01.misNoEnregDos) ";
            // A mission can have several budget rows and each budget several global rows, which
            // multiplies the rows per mission.
            szCmdSql += "Inner Join BudgetsActivites As Bua01 On (Bua01.buaNoEnregMis = Mis01.misNoEnreg) ";
            szCmdSql += "Inner Join BudgetsActivitesGlobal As Bag01 On (Bag01.bagNoEnregBua = Bua01.buaNoEnreg) ";
            szCmdSql += "Left Join Periodicite As Mbu01 On (Bua01.buaNoEnregMbu = Mbu01.mbuNoEnreg) ";
            szCmdSql += "Left Join Collaborateurs As Col01 On (Bua01.buaNoEnregCol = Col01.colNoEnreg) ";
            szCmdSql += "Left Join Produits As Prd01 On (Bua01.buaNoEnregPrd = Prd01.prdNoEnreg) ";

            // The returned clause filters the Tmi01 rows of this run. The parenthesis appended
            // next closes the Select that opened after the column list.
            szCmdSql
                +=
                    ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTmi
                    (
                        ref
                        strRecondPriberelArg.strArg,
                        strRecondPriberelArg.szCodeApplicationTmiForCreePriberel
                    );

            szCmdSql += ")";

            // The insert runs with both the exception dialog and end-of-program options set to No.
            // If it fails, the later steps still run on whatever TempBudgAct27 holds.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO
                (   szCmdSql,
                    strRecondPriberelArg.strArg.strTbaSql,
                    EnumAffDialogException.No,
                    EnumEndPrgException.No,
                    EnumQUOTED_IDENTIFIER.No
                );

            // Remplissage tbyBuaNombreMinutesHourMinChaine et  
            // tbyBagNombreMinutesHourMinChaine

            szCmdSql = "Update TempBudgAct27 Set tbyBuaNombreMinutesHourMinChaine = ";
            // A second pass converts the stored minute counts into hour-minute text with the SQL
            // function dbo.szGIRenvHHMMWithNbreMinutes. The Tby WHERE clause limits it to this
            // run's rows.
            szCmdSql += "dbo.szGIRenvHHMMWithNbreMinutes(tbyBuaNombreMinutes), ";
            szCmdSql += "tbyBagNombreMinutesHourMinChaine = ";
            szCmdSql += "dbo.szGIRenvHHMMWithNbreMinutes(tbyBagNombreMinutes) ";

            szCmdSql
                +=
                    ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTby
                    (
                        ref
                        strRecondPriberelArg.strArg,
                        strRecondPriberelArg.szCodeApplicationTmiForCreePriberel
                    );

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO
                (   szCmdSql,
                    strRecondPriberelArg.strArg.strTbaSql,
                    EnumAffDialogException.No,
                    EnumEndPrgException.No,
                    EnumQUOTED_IDENTIFIER.No
                );
        }

        /// <summary>
        /// Sums tbyBagNombreMinutes per mission and writes each sum onto all rows of that mission,
        /// both as minutes and as hour-minute text. It also adds the sums into vlClear and writes
        /// that grand total onto every row of the run. For example, mission 10 with rows of 30 and
        /// 45 minutes and mission 11 with one row of 60 give 75 on mission 10's rows, 60 on mission
        /// 11's and a general total of 135 on all of them.
        /// </summary>
        void RensFieldTbyDureeTotMissionHourMinChaine
        (
            ref
            StruRecondPriberel
                strRecondPriberelArg
        )
        {
            ADODB.Recordset rstRecs = new ADODB.Recordset();

            string szCmdSql = "Select tbyNoEnregMis, Sum(tbyBagNombreMinutes) as SomMin ";
            szCmdSql += "From TempBudgAct27";
            szCmdSql
                +=
                    ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTby
                    (
                        ref
                        strRecondPriberelArg.strArg,
                        strRecondPriberelArg.szCodeApplicationTmiForCreePriberel
                    );
            szCmdSql += " Group By tbyNoEnregMis";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecs, szCmdSql, strRecondPriberelArg.strArg);

            // Running grand total; it stays 0 when the grouped query returns no row.
            int?
                vlClear = 0;

            // The count check guards MoveFirst on an empty recordset. The loop then runs until EOF
            // sets the exit flag.
            if (rstRecs.RecordCount > 0)
            {
                rstRecs.MoveFirst();

                bool
                    blnSortirForCalcDureeTotal = false;

                while (!blnSortirForCalcDureeTotal)
                {
                    if (!rstRecs.EOF)
                    {
                        // A null SomMin becomes 0 and is converted to an integer by
                        // lNombreDoubleToInt. The same value then feeds the text column, the
                        // numeric column and the grand total.
                        int?
                            lCalc = ClassesDAO.Library.lNombreDoubleToInt
                                (ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstRecs, "SomMin")));

                        // lNullZero matters here: adding a null int? would make vlClear null and
                        // lose the grand total.
                        vlClear = vlClear + ClassesDAO.CopyLibrary.lNullZero(lCalc);

                        szCmdSql = "UPDATE TempBudgAct27 SET ";
                        // The second argument true is passed where another SET assignment follows.
                        szCmdSql
                            +=
                                "tbyDureeTotMissionHourMinChaine = "
                                + ClassesDAO.Library.szRenvChaineSQL
                                    (ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(lCalc), false, null), true);
                        szCmdSql
                            +=
                                "tbyDureeTotNombreMinutesMission = "
                                + ClassesDAO.Library.szRenvNbreSQLInteger
                                    (lCalc, false);

                        szCmdSql
                            +=
                                ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTby
                                (
                                    ref
                                    strRecondPriberelArg.strArg,
                                    strRecondPriberelArg.szCodeApplicationTmiForCreePriberel
                                );

                        // Adding the mission key restricts the update to that mission's rows. The
                        // key is written as an integer literal.
                        szCmdSql
                            +=
                                " And tbyNoEnregMis = "
                                + ClassesDAO.Library.szRenvNbreSQLInteger
                                    (ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstRecs, "tbyNoEnregMis"), false);

                        // Mise à jour enregistrement fille Table temporaire "TempBudgAct27" avec vszCodeApplicationTmiForCreePriberel

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO
                            (   szCmdSql,
                                strRecondPriberelArg.strArg.strTbaSql,
                                EnumAffDialogException.No,
                                EnumEndPrgException.No,
                                EnumQUOTED_IDENTIFIER.No
                            );

                        // Advancing after the update is what lets the loop reach EOF and stop.
                        rstRecs.MoveNext();
                    }
                    else
                    {
                        blnSortirForCalcDureeTotal = true;
                    }
                }
            }

            // The recordset is closed before the grand-total update, which needs no more grouped
            // rows.
            rstRecs.Close();

            // Runs after the loop so the total covers every mission. A single update writes it to
            // every row the run's WHERE clause matches.
            szCmdSql = "UPDATE TempBudgAct27 SET ";
            szCmdSql
                +=
                    "tbyDureeTotGeneralHourMinChaine = "
                    + ClassesDAO.Library.szRenvChaineSQL
                        (ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(vlClear), false, null), true);
            szCmdSql
                +=
                    "tbyDureeTotNombreMinutesGeneral = "
                    + ClassesDAO.Library.szRenvNbreSQLInteger
                        (vlClear, false);

            szCmdSql
                +=
                    ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTby
                    (
                        ref
                        strRecondPriberelArg.strArg,
                        strRecondPriberelArg.szCodeApplicationTmiForCreePriberel
                    );

                    // Mise à jour enregistrement fille Table temporaire "TempBudgAct27" avec vszCodeApplicationTmiForCreePriberel

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO
                        (   szCmdSql,
                            strRecondPriberelArg.strArg.strTbaSql,
                            EnumAffDialogException.No,
                            EnumEndPrgException.No,
                            EnumQUOTED_IDENTIFIER.No
                        );
        }

        /// <summary>
        /// Follows the same pattern as the mission totals, but groups by tbyNoEnregDos, which was
        /// filled from the mission's misNoEnregDos. Each dossier's rows get their summed minutes as
        /// text and as a number, and no grand total is written. For example, a dossier whose rows
        /// hold 75 and 60 minutes gets 135 on all of them.
        /// </summary>
        void RensFieldTbyDureeTotDossierHourMinChaine
        (
            ref
            StruRecondPriberel
                strRecondPriberelArg
        )
        {
            ADODB.Recordset rstRecs = new ADODB.Recordset();

            string szCmdSql = "Select tbyNoEnregDos, Sum(tbyBagNombreMinutes) as SomMin ";
            szCmdSql += "From TempBudgAct27";
            szCmdSql
                +=
                    ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTby
                    (
                        ref
                        strRecondPriberelArg.strArg,
                        strRecondPriberelArg.szCodeApplicationTmiForCreePriberel
                    );

            szCmdSql += " Group By tbyNoEnregDos";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecs, szCmdSql, strRecondPriberelArg.strArg);

            if (rstRecs.RecordCount > 0)
            {
                rstRecs.MoveFirst();

                bool
                    blnSortirForCalcDureeTotal = false;

                while (!blnSortirForCalcDureeTotal)
                {
                    if (!rstRecs.EOF)
                    {
                        szCmdSql = "UPDATE TempBudgAct27 SET ";
                        // SomMin is read and converted separately for the text and the numeric
                        // column; both conversions use the same recordset field, so they agree.
                        szCmdSql
                            +=
                                "tbyDureeTotDossierHourMinChaine = "
                                + ClassesDAO.Library.szRenvChaineSQL
                                    (ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstRecs, "SomMin"))), false, null), true);
                        szCmdSql
                            +=
                                "tbyDureeTotNombreMinutesDossier = "
                                + ClassesDAO.Library.szRenvNbreSQLInteger
                                    (ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstRecs, "SomMin"))), false);

                        szCmdSql
                            +=
                                ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTby
                                (
                                    ref
                                    strRecondPriberelArg.strArg,
                                    strRecondPriberelArg.szCodeApplicationTmiForCreePriberel
                                );

                        // The dossier key limits the update to the rows of the current group.
                        szCmdSql
                            +=
                                " And tbyNoEnregDos = "
                                + ClassesDAO.Library.szRenvNbreSQLInteger
                                    (ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstRecs, "tbyNoEnregDos"), false);

                        // Mise à jour enregistrement fille Table temporaire "TempBudgAct27" avec vszCodeApplicationTmiForCreePriberel

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO
                            (   szCmdSql,
                                strRecondPriberelArg.strArg.strTbaSql,
                                EnumAffDialogException.No,
                                EnumEndPrgException.No,
                                EnumQUOTED_IDENTIFIER.No
                            );

                        rstRecs.MoveNext();
                    }
                    else
                    {
                        blnSortirForCalcDureeTotal = true;
                    }
                }
            }

            rstRecs.Close();
        }

        /// <summary>
        /// Does not write the file itself. It fills the Excel export part of strFiltrePrcp01 with
        /// the table, WHERE clause, field list, group-by and file name, then hands the structure to
        /// AttacherTable01. The field list and group-by are passed as empty strings. The file name
        /// joins the dossier code and the year with dots; for dossier code D001 and a null year it
        /// becomes PriberelListeActivitesMissionsDossier.D001.0.Xlsx.
        /// </summary>
        void ExporterVersExcelListeActivitesMissionsPriberelOneDossier
        (
            ref
            StruRecondPriberel
                strRecondPriberelArg
        )
        {
            // Rensegner vszTableNameSql

            string szTableNameSql = "TempBudgAct27";

            // Rensegner vszClauseWhereSql

            string szClauseWhereSql
                =
                    ClassesDAO.CreerBudgetRafale01.szRenvClauseWhereForTby(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeApplicationTmiForCreePriberel);

            // Rensegner vszListeFields

            string szListeFields = "";

            // Rensegner vszClauseGroupBySql

            string szClauseGroupBySql = "";

            // Rensegner vszPathFileNameXls

            string szPathFileNameXls
                =
                    "PriberelListeActivitesMissionsDossier"
                    + "." + strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier
                    + "." + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier))
                    + ".Xlsx";

            // Rensegner dans structure de filtre

            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szListeFields;
            // The parameter is passed by ref, so the caller's structure keeps these export
            // settings after the call.
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szClauseWhereSql;
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = szClauseGroupBySql;
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = szTableNameSql;
            strRecondPriberelArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileNameXls;

            // Déclarer la classe d'attache de table

            AttacherTable01
                objAttacherTable01
                =
                    new AttacherTable01(ArgumentsDAO, ClassesDAO);

            // Exporter vers Excel

            objAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strRecondPriberelArg.strArg, strRecondPriberelArg.strFiltrePrcp01, true);
        }

        // Imprimer les activités d'un budget à partir d'une structure de données "StruRecondPriberel"

        public void LancerImprimerListeActivitesMissionsPriberelOneDossierWithStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {
            // The output dialog comes first. If it is not validated, the method ends without
            // opening the database or touching the work tables.
            FrmChoixEtatSortie01
                frmChoixEtatSortie
                =
                    new FrmChoixEtatSortie01(ArgumentsDAO, ClassesDAO);

            bool
                blnAfficher = false;

            // ShowDialog blocks until the form closes. The result is then read from
            // gbValiderResFrm and gszChoixSortieResFrm.
            frmChoixEtatSortie.ShowDialog();
            
            // The database is opened before any work-table step and closed after output.
            // TempMissions, then TempBudgAct27, then the totals must be filled in that order,
            // because each step reads the previous one's rows.
            if (frmChoixEtatSortie.gbValiderResFrm)
            {
                // Ouvrir base
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                // Créer table de travail TempMissions
                ClassesDAO.CreerBudgetRafale01.RemplirTmiForBudgetsTempsMissionsDossier(ref strRecondPriberelArg);

                // Remplir table de travail TempBudgAct27 avec vszCodeApplicationTmiForCreePriberel
                RensTableTbyWithTmi(ref strRecondPriberelArg);

                // Remplir champ Total missions et Total général dans la table de travail TempBudgAct27
                RensFieldTbyDureeTotMissionHourMinChaine(ref strRecondPriberelArg);

                // Remplir champ Total dossier dans la table de travail TempBudgAct27
                RensFieldTbyDureeTotDossierHourMinChaine(ref strRecondPriberelArg);

                // Imprimer ou visionner les activités du budget avec vszCodeApplicationTmiForCreePriberel

                ClsReportViewer01 objReportViewer = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);

                // UCase makes the choice case-insensitive. An unmatched code leaves blnAfficher
                // false, so the work tables are filled but nothing is shown before the database is
                // closed.
                switch (Strings.UCase(frmChoixEtatSortie.gszChoixSortieResFrm))
                {
                    case "E": // Edition
                        blnAfficher = true;
                        break;

                    case "I": // Impression
                        blnAfficher = true;
                        break;

                    // For PDF, the viewer offers a save-file dialog with a default file name and a
                    // default folder that EtatsPdf01 derives from the dossier code.
                    case "P": // Pdf
                        blnAfficher = true;
                        objReportViewer.gbOpenSaveFileDialogForFilePdf = true;
                        objReportViewer.gszFileNameDefaultForPdf = "PriberelListeActivitesMissionsDossier";
                        objReportViewer.gszPathDefaultForPdf
                            =
                                ClassesDAO.EtatsPdf01.szRenvPathDossierForPdfPRIBEREL(ref strRecondPriberelArg.strArg, ref strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier, false);
                        break;

                    // Excel skips the report viewer and exports the TempBudgAct27 rows of this
                    // run.
                    case "XL": // Excel
                        blnAfficher = false;
                        ExporterVersExcelListeActivitesMissionsPriberelOneDossier(ref strRecondPriberelArg);
                        break;
                }

                // The report type key and the application code tell the viewer which report to
                // render and which work-table rows belong to it.
                if (blnAfficher)
                {
                    objReportViewer.gszChoixSortieFrm = frmChoixEtatSortie.gszChoixSortieResFrm;
                    objReportViewer.gszTypeEtat = "PriberelLstActMissOneDoss";
                    objReportViewer.gvszCodeApplicationForTmi = strRecondPriberelArg.szCodeApplicationTmiForCreePriberel;
                    objReportViewer.OpenReportViewer();
                }

                // Fermer base
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Fills a fresh StruRecondPriberel from the arguments: filter, file/engagement/budget data,
        /// then application code. It then runs the full report.
        /// </summary>
        public void LancerImprimerListeActivitesMissionsPriberelOneDossier(StruArg strArgArg)
        {
            // The fill order matters: Initialize first, then strArg, then the filter read from
            // strArg, then the dossier and budget data, and finally the application code. That
            // code scopes every work-table query that follows.
            StruRecondPriberel
                strRecondFilterPriberel
                =
                    new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            strRecondFilterPriberel.Initialize();
            strRecondFilterPriberel.strArg = strArgArg;
            strRecondFilterPriberel.RensStruFiltrePrcp01(strRecondFilterPriberel.strArg);
            strRecondFilterPriberel.RensDatasDossierMissionBudget();
            strRecondFilterPriberel.RensCodeApplicationTmiForCreePriberel();

            LancerImprimerListeActivitesMissionsPriberelOneDossierWithStruRecondPriberel(ref strRecondFilterPriberel);
        }
    }
}
