/*
 * Writes single records to the DossierTer, DossierQuatre, DossierAutre, Journaux, Dossiers and
 * Exercices tables through a GererBaseDonneeSqlADODB object. A row is inserted when its key finds
 * nothing and updated when the key finds exactly one. Each bUpdateInsert method opens a recordset
 * on a key query, counts the rows and adds a new row if needed. It then has RensEnregTables03 copy
 * the structure's fields onto the current row, commits with the matching add or update call, and
 * closes the recordset. The three bUpdateEnreg methods first run a stored procedure for the
 * dossier code, then call the matching upsert on the same connection object, and close that
 * connection only when asked.
 */
using System;
using CalneLia.BillingCore.Database;

namespace BillingDAO.LibrariesBdd
{
    public class UpdateTables03
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private RensEnregTables01 RensEnregTables01 { get; set; }
        /// <summary>
        /// Copies a structure's fields onto the recordset's current row. Each upsert calls it after
        /// positioning and before the commit.
        /// </summary>
        private RensEnregTables03 RensEnregTables03 { get; set; }

        public UpdateTables03(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // Both helpers get the same ArgumentsDAO and ClassesDAO as this instance.
            this.RensEnregTables01 = new RensEnregTables01(this.ArgumentsDAO, this.ClassesDAO);
            this.RensEnregTables03 = new RensEnregTables03(this.ArgumentsDAO, this.ClassesDAO);
        }

        public bool bUpdateEnregTableDossierTer(ref Tables.TableDossierTer strDotArg, ref Tables.TableDossiers strDosArg, ConstantsTypes.EnumCloseDatabase enumCloseDatabase)
        {
            bool bUpdateEnregTableDossierTerRet = false;
            // A new connection wrapper is made for each call. It goes to the upsert so the
            // recordset work runs on it, and it is closed here only on request.
            GererBaseDonneeSqlADODB gererBaseDonneeSqlADODB = new GererBaseDonneeSqlADODB(this.ArgumentsDAO, this.ClassesDAO);
            string szCommandeSql = "EXECUTE procGITestAddEnregInDossierTer ";
            // Appends the dossier code, formatted by szRenvChaineSQL, after the procedure name to
            // form one EXECUTE statement.
            szCommandeSql += this.ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);
            // The procedure's result flag is discarded, and the upsert runs whatever it returned.
            // This call sits outside any try block in this method.
            _ = gererBaseDonneeSqlADODB.bExecuterCmdSqlConnection(szCommandeSql);
            // Runs through ClassesDAO.UpdateTables03 rather than this instance. The result is true
            // when a DossierTer row already existed (one or several), and false when one was
            // inserted or the recordset did not open.
            bUpdateEnregTableDossierTerRet = this.ClassesDAO.UpdateTables03.bUpdateInsertTableDossierTerSqlConnection(strDotArg, gererBaseDonneeSqlADODB);
            // With any value other than Yes, the local wrapper's connection is left open when the
            // method returns.
            if (enumCloseDatabase == ConstantsTypes.EnumCloseDatabase.Yes)
            {
                gererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
            }
            return bUpdateEnregTableDossierTerRet;
        }

        /// <summary>
        /// Same steps as bUpdateEnregTableDossierTer, using procGITestAddEnregInDossierQuatre and
        /// the DossierQuatre upsert, with the same meaning for the return value.
        /// </summary>
        public bool bUpdateEnregTableDossierQuatre(ref Tables.TableDossierQuatre strDoqArg, ref Tables.TableDossiers strDosArg, ConstantsTypes.EnumCloseDatabase enumCloseDatabase)
        {
            bool bUpdateEnregTableDossierQuatreRet = false;
            GererBaseDonneeSqlADODB gererBaseDonneeSqlADODB = new GererBaseDonneeSqlADODB(this.ArgumentsDAO, this.ClassesDAO);
            string szCommandeSql = "EXECUTE procGITestAddEnregInDossierQuatre ";
            szCommandeSql += this.ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);
            // The return of the stored procedure call is ignored here as well. The DossierQuatre
            // upsert runs next on the same wrapper.
            _ = gererBaseDonneeSqlADODB.bExecuterCmdSqlConnection(szCommandeSql);
            bUpdateEnregTableDossierQuatreRet = this.ClassesDAO.UpdateTables03.bUpdateInsertTableDossierQuatreSqlConnection(strDoqArg, gererBaseDonneeSqlADODB);
            if (enumCloseDatabase == ConstantsTypes.EnumCloseDatabase.Yes)
            {
                gererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
            }
            return bUpdateEnregTableDossierQuatreRet;
        }

        /// <summary>
        /// Same steps again, with procGITestAddEnregInDossierAutre and the DossierAutre upsert.
        /// </summary>
        public bool bUpdateEnregTableDossierAutre(ref Tables.TableDossierAutre strDodArg, ref Tables.TableDossiers strDosArg, ConstantsTypes.EnumCloseDatabase enumCloseDatabase)
        {
            bool bUpdateEnregTableDossierAutreRet = false;
            GererBaseDonneeSqlADODB gererBaseDonneeSqlADODB = new GererBaseDonneeSqlADODB(this.ArgumentsDAO, this.ClassesDAO);
            string szCommandeSql = "EXECUTE procGITestAddEnregInDossierAutre ";
            szCommandeSql += this.ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);
            _ = gererBaseDonneeSqlADODB.bExecuterCmdSqlConnection(szCommandeSql);
            bUpdateEnregTableDossierAutreRet = this.ClassesDAO.UpdateTables03.bUpdateInsertTableDossierAutreSqlConnection(strDodArg, gererBaseDonneeSqlADODB);
            // Closes the connection only for EnumCloseDatabase.Yes; the result is returned either
            // way.
            if (enumCloseDatabase == ConstantsTypes.EnumCloseDatabase.Yes)
            {
                gererBaseDonneeSqlADODB.ConnectionBddVALBEDOR.CloseDataBaseSqlConnection();
            }
            return bUpdateEnregTableDossierAutreRet;
        }

        public bool bUpdateInsertTableDossierTerSqlConnection(Tables.TableDossierTer strDotArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            // The return value: true when the key matched one or more rows, false when a row was
            // added, when the recordset did not open, or when an exception came before a match was
            // recorded.
            bool bEnregTableDossierTerExist = false;
            bool bEnregOk = true;
            // Declared before the try so that the catch can show the failing query. It is still
            // empty if the failure happens while the query is being built.
            string szQry = String.Empty;

            try
            {
                const string szTable = "DossierTer";

                //Recherche de l'enregistrement
                szQry = $"Select * From {szTable} Where dotNoEnregDos = {this.ClassesDAO.Library.szRenvNbreIntSQL(strDotArg.vlDotNoEnregDos)}";
                // The key is the dossier record number, formatted by szRenvNbreIntSQL. When the
                // recordset cannot be opened, every step below is skipped and false is returned.
                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(szQry, szTable))
                {
                    int? lRecordCount = gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection();
                    // A null count is handled like zero, so the method inserts. For example, a
                    // count of 0 leads to AddNew, the field copy,
                    // UpdateOnRecordSetAfterAddSqlConnection and a return of false.
                    if (lRecordCount == null || lRecordCount == 0)
                    {
                        gererBaseDonneeSqlADODBArg.AddNewOnRecordSetSqlConnection();
                    }
                    else if (lRecordCount > 1)
                    {
                        // Duplicate keys are logged and nothing is written. The flag is still set
                        // to true, so the caller gets the same return as for a normal update, e.g.
                        // a count of 2 returns true with no change made.
                        const string szMessage = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        this.ClassesDAO.CopyLibraries.logErreur(szMessage, null, null, null, szQry, nameof(bUpdateInsertTableDossierTerSqlConnection), EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bEnregOk = false;
                        bEnregTableDossierTerExist = true;
                    }
                    else
                    {
                        // Exactly one match: the recordset stays on that row and it is overwritten
                        // in place.
                        bEnregTableDossierTerExist = true;
                    }

                    // The field copy must follow AddNew, or the positioning on the existing row,
                    // and must come before the commit, because it writes to the current row of the
                    // recordset.
                    if (bEnregOk)
                    {
                        //Mise à jour d'un enregistrement de la table DossierTer
                        this.RensEnregTables03.RensEnregTableDossierTerSqlConnection(strDotArg, gererBaseDonneeSqlADODBArg);

                        //Validation des données
                        if (!bEnregTableDossierTerExist)
                        {
                            // The commit call must match how the row was obtained: the after-add
                            // call for a new row, the for-update call for an existing one.
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetAfterAddSqlConnection();
                        }
                        else
                        {
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetForUpdateSqlConnection();
                        }
                    }

                    // Runs whether or not anything was written, as long as the recordset opened.
                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception ex)
            {
                // The exception is shown in a dialog and swallowed. The return is whatever the
                // existence flag held at that moment, so true can come back even when the update
                // itself threw.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szQry);
            }

            return bEnregTableDossierTerExist;
        }

        /// <summary>
        /// Same upsert as the DossierTer one, keyed on doqNoEnregDos, with fields copied by
        /// RensEnregTableDossierQuatreSqlConnection.
        /// </summary>
        public bool bUpdateInsertTableDossierQuatreSqlConnection(Tables.TableDossierQuatre strDoqArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            bool bEnregTableDossierQuatreExist = false;
            bool bEnregOk = true;
            string szQry = String.Empty;

            try
            {
                const string szTable = "DossierQuatre";

                //Recherche de l'enregistrement
                szQry = $"Select * From {szTable} Where doqNoEnregDos = {this.ClassesDAO.Library.szRenvNbreIntSQL(strDoqArg.vlDoqNoEnregDos)}";
                // When the open fails, the method returns false with no insert or update.
                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(szQry, szTable))
                {
                    int? lRecordCount = gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection();
                    // Zero or null rows take the insert path, and the return stays false.
                    if (lRecordCount == null || lRecordCount == 0)
                    {
                        gererBaseDonneeSqlADODBArg.AddNewOnRecordSetSqlConnection();
                    }
                    else if (lRecordCount > 1)
                    {
                        // More than one row blocks the write, but the return is true.
                        const string szMessage = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        this.ClassesDAO.CopyLibraries.logErreur(szMessage, null, null, null, szQry, nameof(bUpdateInsertTableDossierQuatreSqlConnection), EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bEnregOk = false;
                        bEnregTableDossierQuatreExist = true;
                    }
                    else
                    {
                        bEnregTableDossierQuatreExist = true;
                    }

                    if (bEnregOk)
                    {
                        //Mise à jour d'un enregistrement de la table DossierQuatre
                        this.RensEnregTables03.RensEnregTableDossierQuatreSqlConnection(strDoqArg, gererBaseDonneeSqlADODBArg);

                        //Validation des données
                        if (!bEnregTableDossierQuatreExist)
                        {
                            // Commit for the newly added DossierQuatre row.
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetAfterAddSqlConnection();
                        }
                        else
                        {
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetForUpdateSqlConnection();
                        }
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown with the query text and not rethrown.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szQry);
            }

            return bEnregTableDossierQuatreExist;
        }

        /// <summary>
        /// Same upsert pattern for DossierAutre, keyed on dodNoEnregDos, with fields copied by
        /// RensEnregTableDossierAutreSqlConnection.
        /// </summary>
        public bool bUpdateInsertTableDossierAutreSqlConnection(Tables.TableDossierAutre strDodArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            bool bEnregTableDossierAutreExist = false;
            bool bEnregOk = true;
            string szQry = String.Empty;

            try
            {
                const string szTable = "DossierAutre";

                //Recherche de l'enregistrement
                szQry = $"Select * From {szTable} Where dodNoEnregDos = {this.ClassesDAO.Library.szRenvNbreIntSQL(strDodArg.vlDodNoEnregDos)}";
                // The record number in the query comes from szRenvNbreIntSQL, as in the other
                // dossier-linked tables.
                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(szQry, szTable))
                {
                    int? lRecordCount = gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection();
                    if (lRecordCount == null || lRecordCount == 0)
                    {
                        gererBaseDonneeSqlADODBArg.AddNewOnRecordSetSqlConnection();
                    }
                    else if (lRecordCount > 1)
                    {
                        const string szMessage = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        this.ClassesDAO.CopyLibraries.logErreur(szMessage, null, null, null, szQry, nameof(bUpdateInsertTableDossierAutreSqlConnection), EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        // Logged duplicates stop the field copy and the commit, though the
                        // recordset is still closed below.
                        bEnregOk = false;
                        bEnregTableDossierAutreExist = true;
                    }
                    else
                    {
                        bEnregTableDossierAutreExist = true;
                    }

                    if (bEnregOk)
                    {
                        //Mise à jour d'un enregistrement de la table DossierAutre
                        this.RensEnregTables03.RensEnregTableDossierAutreSqlConnection(strDodArg, gererBaseDonneeSqlADODBArg);

                        //Validation des données
                        if (!bEnregTableDossierAutreExist)
                        {
                            // Commit for a newly added DossierAutre row; the else branch commits
                            // an existing one.
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetAfterAddSqlConnection();
                        }
                        else
                        {
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetForUpdateSqlConnection();
                        }
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szQry);
            }

            // True only when a row with this dodNoEnregDos was found before any exception.
            return bEnregTableDossierAutreExist;
        }

        /// <summary>
        /// Upsert for Journaux, keyed on three columns, with fields copied by
        /// RensEnregTableJournauxSqlConnection.
        /// </summary>
        public bool bUpdateInsertTableJournauxSqlConnection(Tables.TableJournaux strJouArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            bool bEnregTableJournauxExist = false;
            bool bEnregOk = true;
            // Starts empty so the catch has a value to show even if building the query fails.
            string szQry = "";

            try
            {
                const string szTable = "Journaux";

                //Recherche de l'enregistrement
                szQry = $"Select * From {szTable} " +
                        $"Where jouNoEnregExe = {this.ClassesDAO.Library.szRenvNbreIntSQL(strJouArg.vlJouNoEnregExe)} " +
                        $"And jouCodeJournal = {this.ClassesDAO.Library.szRenvChaineSQL(strJouArg.vszJouCodeJournal)} " +
                        $"And jouDate = {this.ClassesDAO.Library.szRenvDateSQL(strJouArg.vJouDate, true)}";
                // Composite key: exercise record number, journal code and date, each formatted by
                // its Library helper. Two rows sharing all three values block the write and are
                // logged.
                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(szQry, szTable))
                {
                    int? lRecordCount = gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection();
                    // No row for that exercise, code and date: a new Journaux row is added.
                    if (lRecordCount == null || lRecordCount == 0)
                    {
                        gererBaseDonneeSqlADODBArg.AddNewOnRecordSetSqlConnection();
                    }
                    else if (lRecordCount > 1)
                    {
                        const string szMessage = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        this.ClassesDAO.CopyLibraries.logErreur(szMessage, null, null, null, szQry, nameof(bUpdateInsertTableJournauxSqlConnection), EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bEnregOk = false;
                        bEnregTableJournauxExist = true;
                    }
                    else
                    {
                        bEnregTableJournauxExist = true;
                    }

                    if (bEnregOk)
                    {
                        //Mise à jour d'un enregistrement de la table Journaux
                        this.RensEnregTables03.RensEnregTableJournauxSqlConnection(strJouArg, gererBaseDonneeSqlADODBArg);

                        //Validation des données
                        if (!bEnregTableJournauxExist)
                        {
                            // Commit for the newly added Journaux row.
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetAfterAddSqlConnection();
                        }
                        else
                        {
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetForUpdateSqlConnection();
                        }
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szQry);
            }

            // True when a matching Journaux row existed (one or several), false when one was added
            // or the recordset did not open.
            return bEnregTableJournauxExist;
        }

        /// <summary>
        /// Upsert for Dossiers, with fields copied by RensEnregTableDossiersSqlConnection.
        /// </summary>
        public bool bUpdateInsertTableDossiersSqlConnection(Tables.TableDossiers strDosArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            bool bEnregTableDossiersExist = false;
            bool bEnregOk = true;
            string szQry = String.Empty;

            try
            {
                const string szTable = "Dossiers";

                //Recherche de l'enregistrement
                szQry = $"Select * From {szTable} Where dosCodeDossier = {this.ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier)}";
                // Keyed on the dossier code string, not a record number. This is the same code
                // value that the bUpdateEnreg methods pass to their stored procedures.
                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(szQry, szTable))
                {
                    int? lRecordCount = gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection();
                    if (lRecordCount == null || lRecordCount == 0)
                    {
                        gererBaseDonneeSqlADODBArg.AddNewOnRecordSetSqlConnection();
                    }
                    else if (lRecordCount > 1)
                    {
                        const string szMessage = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        this.ClassesDAO.CopyLibraries.logErreur(szMessage, null, null, null, szQry, nameof(bUpdateInsertTableDossiersSqlConnection), EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        // A repeated dossier code blocks the write and returns true.
                        bEnregOk = false;
                        bEnregTableDossiersExist = true;
                    }
                    else
                    {
                        bEnregTableDossiersExist = true;
                    }

                    if (bEnregOk)
                    {
                        //Mise à jour d'un enregistrement de la table Dossiers
                        this.RensEnregTables03.RensEnregTableDossiersSqlConnection(strDosArg, gererBaseDonneeSqlADODBArg);

                        //Validation des données
                        if (!bEnregTableDossiersExist)
                        {
                            // Commit for a newly added Dossiers row.
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetAfterAddSqlConnection();
                        }
                        else
                        {
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetForUpdateSqlConnection();
                        }
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szQry);
            }

            return bEnregTableDossiersExist;
        }

        /// <summary>
        /// Upsert for Exercices, with fields copied by RensEnregTableExercicesSqlConnection.
        /// </summary>
        public bool bUpdateInsertTableExercicesSqlConnection(Tables.TableExercices strExeArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            bool bEnregTableExercicesExist = false;
            bool bEnregOk = true;
            string szQry = String.Empty;

            try
            {
                const string szTable = "Exercices";
                //Recherche de l'enregistrement
                szQry = $"Select * From {szTable} " +
                        $"Where exeNoEnregDos = {this.ClassesDAO.Library.szRenvNbreIntSQL(strExeArg.vlExeNoEnregDos)} " +
                        $"And exeDateDebut = {this.ClassesDAO.Library.szRenvDateSQL(strExeArg.vExeDateDebut, true)} " +
                        $"And exeDateFin = {this.ClassesDAO.Library.szRenvDateSQL(strExeArg.vExeDateFin, true)}";
                // Keyed on dossier record number plus start and end dates. An exercise saved with
                // a changed end date does not match its old row, so a new row is inserted and
                // false is returned.
                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(szQry, szTable))
                {
                    int? lRecordCount = gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection();
                    if (lRecordCount == null || lRecordCount == 0)
                    {
                        // No exercise with that dossier and date range: a new row is added.
                        gererBaseDonneeSqlADODBArg.AddNewOnRecordSetSqlConnection();
                    }
                    else if (lRecordCount > 1)
                    {
                        const string szMessage = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        this.ClassesDAO.CopyLibraries.logErreur(szMessage, null, null, null, szQry, nameof(bUpdateInsertTableExercicesSqlConnection), EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bEnregOk = false;
                        bEnregTableExercicesExist = true;
                    }
                    else
                    {
                        bEnregTableExercicesExist = true;
                    }

                    if (bEnregOk)
                    {
                        //Mise à jour d'un enregistrement de la table Exercices
                        this.RensEnregTables03.RensEnregTableExercicesSqlConnection(strExeArg, gererBaseDonneeSqlADODBArg);

                        //Validation des données
                        if (!bEnregTableExercicesExist)
                        {
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetAfterAddSqlConnection();
                        }
                        else
                        {
                            // Commit for the single existing Exercices row matched by the
                            // three-part key.
                            gererBaseDonneeSqlADODBArg.UpdateOnRecordSetForUpdateSqlConnection();
                        }
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, szQry);
            }

            // True when one or more exercises matched the dossier and both dates, false when one
            // was inserted or the recordset did not open.
            return bEnregTableExercicesExist;
        }
    }
}
