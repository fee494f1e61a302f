/*
 * Looks up single rows in the billing database tables (GI parameters, dossiers and their extension
 * tables, categories, journals, exercises, products, version and numbering parameters) and copies
 * each row into the caller's table structure. It also checks whether the database schema and the
 * recorded version are current. Each lookup builds a SELECT by joining key values formatted
 * through ClassesDAO.Library, opens it on a GererBaseDonneeSqlADODB and fills the structure
 * through RensStruTables03 when a row is found. Otherwise it clears the structure through
 * RazStructTables or RazStructTables03, then closes the recordset. Two shapes recur: one starts
 * from true and treats zero or several rows as absent, logging the several-row case, while the
 * other starts from false and accepts any positive count. The caller supplies the connection
 * object, except in szRechLibellePaysForIBAN and bTesterBaseAJour, which create their own.
 */
using System;
using System.Reflection;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.LibrariesBdd
{
    /// <summary>
    /// Holds one instance each of the two resetters and the filler, all created in the constructor,
    /// and reuses them for every lookup. The methods rely on ClassesDAO for SQL formatting and
    /// logging, and on ArgumentsDAO for the connection objects this class builds itself.
    /// </summary>
    public class RechEnregTables03
    {
        /// <summary>
        /// Passed to RensStruTables03 and to the GererBaseDonneeSqlADODB instances created here.
        /// bTesterBaseAJour builds its connection from this property, not from its own
        /// myArgumentsDAO parameter.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies Library (SQL literal formatting and the FinLIB version test), CopyLibraries
        /// (error log and error dialog) and CopyLibrary (GUID handling) to the methods below.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used below to reset the structures for ParametreGI, Dossiers, CategorieFamille,
        /// Journaux, Exercices, Produits and Params_Numerotation when no usable row is found.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Used below to reset the structures for DossierTer, DossierAutre, DossierQuatre and
        /// Version when no usable row is found.
        /// </summary>
        private RazStructTables03 RazStructTables03 { get; set; }
        /// <summary>
        /// Copies the current recordset row into a table structure. Every lookup that fills a
        /// structure goes through it, while the IBAN label and column checks read fields directly.
        /// </summary>
        private RensStruTables03 RensStruTables03 { get; set; }
        /// <summary>
        /// Row mode handed to each RensStruTables03 call. The direct field reads in
        /// szRechLibellePaysForIBAN and bRechFieldInSqlServerDatabaseGI pass EnumForRowCnn.Yes
        /// literally instead of using this property.
        /// </summary>
        private EnumForRowCnn EnumForRowCnn { get; set; }
        // ************************************************************************
        // ****************** instructions de l'objet *****************************
        // ************************************************************************

        public RechEnregTables03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RazStructTables03 = new RazStructTables03();
            // The filler receives the same ArgumentsDAO and ClassesDAO as this object, so both
            // work from the same arguments and libraries.
            RensStruTables03 = new RensStruTables03(ArgumentsDAO, ClassesDAO);

            EnumForRowCnn = EnumForRowCnn.Yes;
            // This assignment replaces the one just above, so the property holds No for the life
            // of the object, and every RensStruTables03 call below receives No.
            EnumForRowCnn = EnumForRowCnn.No;
        }

        //************************************************************************
        //************************* Sub et Function ******************************
        //************************************************************************
        // indique si le paramètre GI existe ou non
        public bool bRechEnregTableParametreGISqlConnection(TableParametreGI strJalterioArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            // Starts at true. If bOpenRecordsetSqlConnection returns false, none of the checks
            // below run, so the method returns true and strJalterioArg is neither filled nor
            // reset.
            var bExist = true;
            // Declared outside the try so the catch can report the query text. It is still empty
            // if the exception occurs before the SELECT is built.
            string SQLSelect = string.Empty;
            try
            {
                // The same name goes into the SQL text and into bOpenRecordsetSqlConnection as its
                // second argument.
                string strTableName = "ParametreGI";
                // The code is formatted as an SQL literal by szRenvChaineSQL and appended straight
                // to the statement. The lookup expects jalterioCodeParametre to match exactly one
                // row.
                SQLSelect = "Select * From " + strTableName + " Where jalterioCodeParametre = " + ClassesDAO.Library.szRenvChaineSQL(strJalterioArg.vszJalterioCodeParametre);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    // A null record count is treated as zero, so an unknown count means no row. In
                    // the next test a null count compared with 1 is false, so null never reaches
                    // the several-row branch.
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    // Several matching rows count as an error: the SQL text and method name are
                    // logged, and the structure is reset instead of filled. Example: two rows for
                    // one code give count 2, bExist false, then RazStruTableParametreGI runs.
                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "bRechEnregTableParametreGISqlConnection", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        // Fills the structure while the recordset is still open, because
                        // RensStruTables03 reads from the same GererBaseDonneeSqlADODB that is
                        // closed below.
                        RensStruTables03.RensStruTableParametreGI(strJalterioArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }
                    else
                    {
                        // Clearing on zero or several rows keeps values from an earlier lookup on
                        // the same structure from surviving into this result.
                        RazStructTables.RazStruTableParametreGI(strJalterioArg);
                    }

                    // Closes the recordset opened above. The connection object itself stays with
                    // the caller for later queries.
                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                // Any exception from the open, the filler or the resetter is reported with the SQL
                // text built so far. The method then returns whatever bExist held when the
                // exception was thrown.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        public bool bRechEnregTableDossiersWithGuidSqlConnection(TableDossiers strDosArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = true;
            string SQLSelect = string.Empty;
            try
            {
                string strTableName = "Dossiers";
                // Matches dosGuid against vszDosGuid as given. Unlike
                // bRechEnregTableParams_NumerotationSqlConnectionWithGuid, this method does not
                // pass the value through szEnleverAccoladesOfGUIDWithoutTest first.
                SQLSelect = "Select * From " + strTableName + " Where dosGuid = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosGuid);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        // The label written to the log is bRechEnregTableDossiersSqlConnection,
                        // the same as in bRechEnregTableDossiersWithCodeSqlConnection, so log
                        // entries from the two lookups read alike.
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "bRechEnregTableDossiersSqlConnection", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        // Fills the Dossiers structure through the same filler as the code lookup,
                        // so either key gives the caller the same structure.
                        RensStruTables03.RensStruTableDossiers(strDosArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }
                    else
                    {
                        RazStructTables.RazStruTableDossiers(strDosArg);
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        /// <summary>
        /// Applies the same single-row rule as the Dossiers lookups, keyed here by the numeric
        /// dossier record number dotNoEnregDos, and resets through RazStructTables03.
        /// </summary>
        public bool bRechEnregTableDossierTerWithDotNoEnregDosSqlConnection(ref TableDossierTer strDotArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = true;
            string SQLSelect = string.Empty;
            try
            {
                string strTableName = "DossierTer";
                // szRenvNbreIntSQL formats the integer key. The NoEnregDos lookups further down
                // format the same kind of key with szRenvNbreSQLInteger.
                SQLSelect = "Select * From " + strTableName + " Where dotNoEnregDos = " + ClassesDAO.Library.szRenvNbreIntSQL(strDotArg.vlDotNoEnregDos);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "bRechEnregTableDossierTerSqlConnection", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        // Exactly one DossierTer row was found for the record number, so its
                        // values go into strDotArg.
                        RensStruTables03.RensStruTableDossierTer(strDotArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }
                    else
                    {
                        // Zero, null or several rows all reset strDotArg, so the caller cannot
                        // tell those three cases apart from the return value alone.
                        RazStructTables03.RazStruTableDossierTer(strDotArg);
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        /// <summary>
        /// Same as the GUID lookup except for the WHERE column, which is dosCodeDossier filled from
        /// vszDosCodeDossier. Two dossiers sharing a code are logged as an error, and the structure
        /// is reset.
        /// </summary>
        public bool bRechEnregTableDossiersWithCodeSqlConnection(TableDossiers strDosArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = true;
            string SQLSelect = string.Empty;
            try
            {
                string strTableName = "Dossiers";
                SQLSelect = "Select * From " + strTableName + " Where dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "bRechEnregTableDossiersSqlConnection", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        RensStruTables03.RensStruTableDossiers(strDosArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }
                    else
                    {
                        RazStructTables.RazStruTableDossiers(strDosArg);
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        /// <summary>
        /// Rejects several DossierAutre rows for one dodNoEnregDos.
        /// bRechEnregTableDossierAutreWithNoEnregDosSqlConnection runs the same filter but accepts
        /// any positive count, so choose by the behaviour needed on duplicates.
        /// </summary>
        public bool bRechEnregTableDossierAutreSqlConnection(ref TableDossierAutre strDodArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = true;
            string SQLSelect = string.Empty;
            try
            {
                string strTableName = "DossierAutre";
                SQLSelect = "Select * From " + strTableName + " Where dodNoEnregDos = " + ClassesDAO.Library.szRenvNbreIntSQL(strDodArg.vlDodNoEnregDos);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "bRechEnregTableDossierAutreSqlConnection", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        RensStruTables03.RensStruTableDossierAutre(strDodArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }
                    else
                    {
                        RazStructTables03.RazStruTableDossierAutre(strDodArg);
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        public bool bRechEnregTableDossierAutreWithCodeSqlConnection(ref TableDossierAutre strDolArg, ref TableDossiers strDosArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            // Starts from false, unlike the methods above. It becomes true only after a positive
            // count, so a failed open and a zero or null count all lead to the reset below.
            var bExist = false;
            string SQLSelect = null;
            try
            {
                string strTableName = "DossierAutre";
                SQLSelect = "Select * From DossierAutre ";
                // With SELECT *, the recordset carries the columns of both DossierAutre and
                // Dossiers, and it is handed to RensStruTableDossierAutre as is.
                SQLSelect += " Inner Join Dossiers ON (DossierAutre.dodNoEnregDos = Dossiers.dosNoEnreg)";
                // Strings.Space(1) yields a single space, giving " Where " between the join and
                // the filter.
                SQLSelect += Strings.Space(1) + "Where" + Strings.Space(1);
                // strDosArg is read only for vszDosCodeDossier, and the found values go into
                // strDolArg. The column is written without a table prefix here, while the
                // DossierQuatre variant writes Dossiers.dosCodeDossier.
                SQLSelect += "dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    // Any positive count is accepted. With several matches no error is logged, and
                    // the structure is filled from the recordset as positioned after the open.
                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 0)
                    {
                        bExist = true;
                        RensStruTables03.RensStruTableDossierAutre(strDolArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }

                // Sits after the open block so the structure is also cleared when the recordset
                // could not be opened.
                if (!bExist)
                {
                    RazStructTables03.RazStruTableDossierAutre(strDolArg);
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }
        /// <summary>
        /// Same filter as bRechEnregTableDossierAutreSqlConnection, but in the false-first shape:
        /// several rows are accepted, and a failed open still clears strDodArg.
        /// </summary>
        public bool bRechEnregTableDossierAutreWithNoEnregDosSqlConnection(ref TableDossierAutre strDodArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = false;
            string SQLSelect = null;
            try
            {
                string strTableName = "DossierAutre";
                SQLSelect = "Select * From DossierAutre ";
                // The key is formatted with szRenvNbreSQLInteger. Together with the trailing space
                // of the first part, the statement carries two spaces before Where, which does not
                // change the SQL.
                SQLSelect += Strings.Space(1) + "Where" + Strings.Space(1) + "dodNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDodArg.vlDodNoEnregDos);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 0)
                    {
                        bExist = true;
                        RensStruTables03.RensStruTableDossierAutre(strDodArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }

                if (!bExist)
                {
                    RazStructTables03.RazStruTableDossierAutre(strDodArg);
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        /// <summary>
        /// DossierQuatre counterpart of the DossierAutre record-number lookup. Any positive count
        /// fills strDoqArg; anything else, including a failed open, resets it through
        /// RazStructTables03.
        /// </summary>
        public bool bRechEnregTableDossierQuatreWithNoEnregDosSqlConnection(ref TableDossierQuatre strDoqArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = false;
            string SQLSelect = null;
            try
            {
                string strTableName = "DossierQuatre";
                SQLSelect = "Select * From DossierQuatre ";
                SQLSelect += Strings.Space(1) + "Where" + Strings.Space(1);
                SQLSelect += "doqNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strDoqArg.vlDoqNoEnregDos);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 0)
                    {
                        bExist = true;
                        RensStruTables03.RensStruTableDossierQuatre(strDoqArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }

                if (!bExist)
                {
                    RazStructTables03.RazStruTableDossierQuatre(strDoqArg);
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }
        /// <summary>
        /// Finds the DossierQuatre row of a dossier known only by its code, joining on
        /// doqNoEnregDos = dosNoEnreg. strDosArg is read for vszDosCodeDossier and is not modified.
        /// </summary>
        public bool bRechEnregTableDossierQuatreWithCodeSqlConnection(ref TableDossierQuatre strDoqArg, ref TableDossiers strDosArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = false;
            string SQLSelect = null;
            try
            {
                string strTableName = "DossierQuatre";
                SQLSelect = "Select * From DossierQuatre ";
                SQLSelect += " Inner Join Dossiers ON (DossierQuatre.doqNoEnregDos = Dossiers.dosNoEnreg)";
                SQLSelect += Strings.Space(1) + "Where" + Strings.Space(1);
                // Qualifying the column with Dossiers ties the filter to the joined dossier table.
                SQLSelect += "Dossiers.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 0)
                    {
                        bExist = true;
                        RensStruTables03.RensStruTableDossierQuatre(strDoqArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }

                if (!bExist)
                {
                    RazStructTables03.RazStruTableDossierQuatre(strDoqArg);
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        /// <summary>
        /// Single-row lookup on cafCodeCategorie. One row fills strCafArg; zero or several rows
        /// reset it, and several rows are also logged.
        /// </summary>
        public bool bRechEnregTableCategorieFamilleWithCodeSqlConnection(TableCategorieFamille strCafArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = true;
            string SQLSelect = string.Empty;
            try
            {
                string strTableName = "CategorieFamille";
                SQLSelect = "Select * From " + strTableName + " Where cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL(strCafArg.vszCafCodeCategorie);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "bRechEnregTableCategorieFamilleSqlConnection", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        // The category row found by its code goes into strCafArg through the same
                        // filler used for every structure in this class.
                        RensStruTables03.RensStruTableCategorieFamille(strCafArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }
                    else
                    {
                        RazStructTables.RazStruTableCategorieFamille(strCafArg);
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        /// <summary>
        /// A journal row is identified by three values together: exercise record number, journal
        /// code and date.
        /// </summary>
        public bool bRechEnregTableJournauxSqlConnection(TableJournaux strJouArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = true;
            string SQLSelect = "";
            try
            {
                string strTableName = "Journaux";
                SQLSelect = "Select * From " + strTableName + " Where jouNoEnregExe = " + ClassesDAO.Library.szRenvNbreIntSQL(strJouArg.vlJouNoEnregExe);
                // The conditions are joined with And, so a row matching only two of the three
                // values is not found, and strJouArg is reset.
                SQLSelect += " And jouCodeJournal = " + ClassesDAO.Library.szRenvChaineSQL(strJouArg.vszJouCodeJournal);
                // szRenvDateSQL formats vJouDate as the date literal compared with jouDate.
                SQLSelect += " And jouDate = " + ClassesDAO.Library.szRenvDateSQL(strJouArg.vJouDate);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "bRechEnregTableJournauxSqlConnection", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        // Exactly one journal matched all three values, so its row is copied into
                        // strJouArg.
                        RensStruTables03.RensStruTableJournaux(strJouArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }
                    else
                    {
                        RazStructTables.RazStruTableJournaux(strJouArg);
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        /// <summary>
        /// Finds an exercise by dossier record number plus exact start and end dates. A row of the
        /// same dossier with different dates is not found.
        /// </summary>
        public bool bRechEnregTableExercicesSqlConnection(TableExercices strExeArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = true;
            string SQLSelect = string.Empty;
            try
            {
                string strTableName = "Exercices";
                SQLSelect = "Select * From " + strTableName + " Where exeNoEnregDos = " + ClassesDAO.Library.szRenvNbreIntSQL(strExeArg.vlExeNoEnregDos);
                SQLSelect = SQLSelect + " And exeDateDebut = " + ClassesDAO.Library.szRenvDateSQL(strExeArg.vExeDateDebut);
                SQLSelect = SQLSelect + " And exeDateFin = " + ClassesDAO.Library.szRenvDateSQL(strExeArg.vExeDateFin);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "bRechEnregTableExercicesSqlConnection", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        // The one exercise matching dossier and both dates is copied into
                        // strExeArg. The same filler is used by
                        // bRechDernEnregExerciceSqlConnection.
                        RensStruTables03.RensStruTableExercices(strExeArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }
                    else
                    {
                        RazStructTables.RazStruTableExercices(strExeArg);
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        /// <summary>
        /// Returns the most recent exercise of a dossier rather than an exact match. Several rows
        /// are expected, so there is no several-row check.
        /// </summary>
        public bool bRechDernEnregExerciceSqlConnection(TableExercices strExeArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = true;
            string SQLSelect = string.Empty;
            try
            {
                string strTableName = "Exercices";

                //              On recherche par rapport à la date de début d'exo car le numéro d'exo peut ne pas être incrémenté
                SQLSelect = "Select * From " + strTableName + " Where exeNoEnregDos = " + ClassesDAO.Library.szRenvNbreIntSQL(strExeArg.vlExeNoEnregDos) + " Order By exeDateDebut DESC";

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    //                  le dernier exo pour le dossier
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    // Unlike the exact-match lookups, bExist stays true for two or more rows. Only
                    // zero or a null count resets the structure.
                    if (bExist)
                    {
                        RensStruTables03.RensStruTableExercices(strExeArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);
                    }
                    else
                    {
                        RazStructTables.RazStruTableExercices(strExeArg);
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }


        /// <summary>
        /// Returns the usual country label for a country code. It returns null when the code
        /// matches no row or several rows, when the open fails, or when an exception occurs.
        /// </summary>
        public string szRechLibellePaysForIBAN(string szCodePaysISOArg)
        {
            string szLibellePaysUsuel = null;
            string SQLSelect = null;
            var bExist = true;
            // Creates its own connection object from the class properties instead of taking one
            // from the caller. It calls CloseRecordsetSqlConnection(true) on it in finally,
            // whatever the outcome.
            GererBaseDonneeSqlADODB gererBaseDonneeSqlADODB = new GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);
            try
            {
                string strTableName = "Pays";
                // The column name refers to ISO 3166-1 alpha-2, the two-letter country codes, so
                // the argument is matched against that form.
                SQLSelect = "Select * From " + strTableName + " Where payCodePaysISO_3166_1_Alpha_2 = " + ClassesDAO.Library.szRenvChaineSQL(szCodePaysISOArg);

                if (gererBaseDonneeSqlADODB.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if ((gererBaseDonneeSqlADODB.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    if (gererBaseDonneeSqlADODB.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "szRechLibellePaysForIBAN", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        // The label is read with GetFieldValueGuid and EnumForRowCnn.Yes, not
                        // through RensStruTables03 or the class property.
                        szLibellePaysUsuel = gererBaseDonneeSqlADODB.GetFieldValueGuid("payLibellePaysUsuel", EnumForRowCnn.Yes);
                    }
                    else
                    {
                        // Setting null explicitly makes the zero-row and several-row cases return
                        // the same value as a recordset that never opened.
                        szLibellePaysUsuel = null;
                    }
                }
            }
            catch (Exception er)
            {
                // This catch passes EnumAffDialogException.No, while every other catch in the
                // class passes Yes.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
            finally
            {
                // Runs on every path, including after the catch, so closing never depends on
                // whether the lookup succeeded.
                gererBaseDonneeSqlADODB.CloseRecordsetSqlConnection(true);
            }
            return szLibellePaysUsuel;
        }

        /// <summary>
        /// Looks up a product by its record number prdNoEnreg in the false-first shape.
        /// RazStructTables resets strPrdArg whenever no row is found or the open fails.
        /// </summary>
        public bool bRechEnregTableProduitsWithNoEnregSqlConnection(TableProduits strPrdArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = false;
            string SQLSelect = null;
            try
            {
                string strTableName = "Produits";
                SQLSelect = "Select * From " + strTableName + " Where prdNoEnreg = ";
                SQLSelect += ClassesDAO.Library.szRenvNbreIntSQL(strPrdArg.vlPrdNoEnreg);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 0)
                    {
                        bExist = true;
                        RensStruTables03.RensStruTableProduits(strPrdArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }

                if (!bExist)
                {
                    RazStructTables.RazStruTableProduits(strPrdArg);
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }
        /// <summary>
        /// Looks up a product by code within a category: prdCodeProduit and prdNoEnregCaf must both
        /// match, so the same code under another category record number is not found.
        /// </summary>
        public bool bRechEnregTableProduitsWithCodeAndNoEnregCafSqlConnection(TableProduits strPrdArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = false;
            string SQLSelect = null;
            try
            {
                string strTableName = "Produits";
                SQLSelect = "Select * From " + strTableName + " Where prdCodeProduit = ";
                SQLSelect += ClassesDAO.Library.szRenvChaineSQL(strPrdArg.vszPrdCodeProduit);
                SQLSelect += " And prdNoEnregCaf = ";
                SQLSelect += ClassesDAO.Library.szRenvNbreIntSQL(strPrdArg.vlPrdNoEnregCaf);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 0)
                    {
                        bExist = true;
                        RensStruTables03.RensStruTableProduits(strPrdArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }

                if (!bExist)
                {
                    RazStructTables.RazStruTableProduits(strPrdArg);
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }
        /// <summary>
        /// recherche si un champ existe dans la table indiquée dans la base de données 'GI'
        /// </summary>
        /// <param name="szTableNameArg"></param>
        /// <param name="szFieldNameArg"></param>
        /// <returns></returns>
        public bool bRechFieldInSqlServerDatabaseGI(string szTableNameArg, string szFieldNameArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bFieldIsFind = false;
            string SQLSelect = null;
            try
            {
                int? lTest = null;
                // INFORMATION_SCHEMA.COLUMNS has one row per column of the current database.
                // table_name is matched without a schema, so a table of that name in any schema
                // counts.
                string strTableName = "INFORMATION_SCHEMA.COLUMNS";

                // count(*) always returns one row, so the result depends on the value of Nbre01,
                // not on the record count. Example: if C_PE_Contact has cpcNoEnreg, Nbre01 is 1
                // and the method returns true; if not, it is 0 and the method returns false.
                SQLSelect = "Select count(*) As Nbre01 From " + strTableName;
                SQLSelect += " Where table_name = " + ClassesDAO.Library.szRenvChaineSQL(szTableNameArg);
                SQLSelect += " And COLUMN_NAME = " + ClassesDAO.Library.szRenvChaineSQL(szFieldNameArg);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 0)
                    {
                        // Read with EnumForRowCnn.Yes. A null value leaves bFieldIsFind false,
                        // like a zero count.
                        lTest = gererBaseDonneeSqlADODBArg.GetFieldValueInt("Nbre01", EnumForRowCnn.Yes);

                        if (lTest != null)
                        {
                            if (lTest > 0)
                            {
                                bFieldIsFind = true;
                            }
                        }
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bFieldIsFind;
        }

        /// <summary>
        /// Finds the Version row for an application name. bTesterBaseAJour reads
        /// lVrsNoVersionAppliInterne from the structure after this call.
        /// </summary>
        public bool bRechEnregTableVersionWithNomApplication(TableVersion strVrsArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = false;
            string SQLSelect = null;
            try
            {
                string strTableName = "Version";
                SQLSelect = "Select * From " + strTableName + " Where vrsNomApplication = ";
                // The name is taken from szVrsNomApplication, which the caller sets before
                // calling.
                SQLSelect += ClassesDAO.Library.szRenvChaineSQL(strVrsArg.szVrsNomApplication);

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 0)
                    {
                        bExist = true;
                        RensStruTables03.RensStruTableVersion(strVrsArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }

                if (!bExist)
                {
                    RazStructTables03.RazStruTableVersion(strVrsArg);
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        /// <summary>
        /// renvoie True si la base est à jour
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        /// <param name="actionArg"></param>
        /// <returns></returns>
        public bool bTesterBaseAJour(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO, string actionArg)
        {
            // Built from the class properties. The myArgumentsDAO and myClassesDAO parameters are
            // used only for ClsVersionsBaseSql and the trace log.
            GererBaseDonneeSqlADODB gererBaseDonneeSqlADODB = new GererBaseDonneeSqlADODB(ArgumentsDAO, ClassesDAO);
            TableVersion strVrs = new TableVersion();
            bool bBaseAJour = false;
            string szMessage = "";
            try
            {
                // vérifier s'il y a des champs ajoutés pour tester la validité de la base
                bBaseAJour = bRechFieldInSqlServerDatabaseGI("C_PE_Contact", "cpcNoEnreg",
                    gererBaseDonneeSqlADODB);
                // First check: if C_PE_Contact lacks the cpcNoEnreg column, the database is
                // declared out of date and the version comparison is skipped.
                if (!bBaseAJour)
                {
                    szMessage = "La structure de base n'est pas à jour (champ cpcNoEnreg)";
                }

                // vérifier la version de FinLIB
                if (bBaseAJour && ClassesDAO.Library.TesterNoVersionFinLIB())
                {
                    // Reached only when the column exists and TesterNoVersionFinLIB returns true.
                    // Otherwise the result rests on the column test alone.
                    strVrs.szVrsNomApplication = "FinLIB";
                    // When no FinLIB row exists, the comparison is skipped and bBaseAJour keeps
                    // the true value set by the column test.
                    if (bRechEnregTableVersionWithNomApplication(strVrs, gererBaseDonneeSqlADODB))
                    {
                        BillingDAO.MajStruBase.ClsVersionsBaseSql ClsVersionsBaseSql =
                            new BillingDAO.MajStruBase.ClsVersionsBaseSql(myArgumentsDAO, myClassesDAO);
                        // LoadVersionsBaseSql must run before NoVersionMaxFinLIB is read on the
                        // next line.
                        ClsVersionsBaseSql.LoadVersionsBaseSql();

                        // Si la version de la base diffère de la version de l'application, la base n'est pas à jour
                        if (strVrs.lVrsNoVersionAppliInterne != ClsVersionsBaseSql.NoVersionMaxFinLIB)
                        {
                            // Any difference counts, whether the stored number is lower or higher.
                            // Example: stored 41 and maximum 42 give false, with the message
                            // ending "vrsNoVersionAppliInterne 41 - FinLIB 42)".
                            bBaseAJour = false;
                            szMessage = "La structure de base n'est pas à jour (champ vrsNoVersionAppliInterne" +
                                string.Format(" {0} - FinLIB {1})", strVrs.lVrsNoVersionAppliInterne, ClsVersionsBaseSql.NoVersionMaxFinLIB);
                        }
                    }
                }

                if (!bBaseAJour)
                {
                    // Logged at Information level only when the database is out of date. The
                    // dossier code comes from myArgumentsDAO.strArg.StruExpDatasExo, and szMessage
                    // names the failed check.
                    ClassesDAO.CopyLibraries.logErreur("Trace", Assembly.GetExecutingAssembly().Location, actionArg,
                        null, null, myArgumentsDAO.strArg.StruExpDatasExo.szCodeDossier,
                        szMessage, EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Information);
                }
            }
            catch (Exception er)
            {
                // Uses an overload without the Continue/Quit choice and passes the method name
                // where other catches pass SQL text. The method returns the value bBaseAJour held
                // when the exception occurred.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, "bTesterBaseAJour", null,
                    EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bBaseAJour;
        }

        /// <summary>
        /// Expects one numbering-parameters row per dossier. The lookup on panNoEnregDos fills
        /// strPanArg for exactly one row and resets it for zero or several.
        /// </summary>
        public bool bRechEnregTableParams_NumerotationSqlConnection(TableParams_Numerotation strPanArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = true;
            string SQLSelect = string.Empty;
            try
            {
                string strTableName = "Params_Numerotation";
                SQLSelect = "Select * From " + strTableName + " Where panNoEnregDos = " + ClassesDAO.Library.szRenvNbreIntSQL(strPanArg.vlPanNoEnregDos);
                
                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "bRechEnregTableParams_NumerotationSqlConnection", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        RensStruTables03.RensStruTableParams_Numerotation(strPanArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }
                    else
                    {
                        RazStructTables.RazStruTableParams_Numerotation(strPanArg);
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }

        /// <summary>
        /// Same single-row rule as the dossier-number variant, keyed on panGuid instead.
        /// </summary>
        public bool bRechEnregTableParams_NumerotationSqlConnectionWithGuid(TableParams_Numerotation strPanArg, GererBaseDonneeSqlADODB gererBaseDonneeSqlADODBArg)
        {
            var bExist = true;
            string SQLSelect = string.Empty;
            try
            {
                string strTableName = "Params_Numerotation";
                SQLSelect = "Select * From " + strTableName + " Where panGuid = ";
                // vszPanGuid goes through szEnleverAccoladesOfGUIDWithoutTest before
                // szRenvChaineSQL formats it, so the WHERE clause compares panGuid with the result
                // of that call, not with the raw field.
                SQLSelect = SQLSelect + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.CopyLibrary.szEnleverAccoladesOfGUIDWithoutTest(strPanArg.vszPanGuid));

                if (gererBaseDonneeSqlADODBArg.bOpenRecordsetSqlConnection(SQLSelect, strTableName))
                {
                    if ((gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() ?? 0) == 0)
                        bExist = false;

                    if (gererBaseDonneeSqlADODBArg.vlRecordCountOnRecordsetSqlConnection() > 1)
                    {
                        string strError = "Erreur : la requête renvoie plus de un élément. Mise à jour des données impossible.";
                        ClassesDAO.CopyLibraries.logErreur(strError, null, null, null, SQLSelect, "bRechEnregTableParams_NumerotationSqlConnectionWithGuid", EnumFileNameLog.LocalBaseErreursLog, EnumLevelFileNameLog.Error);
                        bExist = false;
                    }

                    if (bExist)
                    {
                        // Both Params_Numerotation lookups fill through the same filler, so the
                        // structure looks the same whichever key found it.
                        RensStruTables03.RensStruTableParams_Numerotation(strPanArg, gererBaseDonneeSqlADODBArg, EnumForRowCnn);

                    }
                    else
                    {
                        RazStructTables.RazStruTableParams_Numerotation(strPanArg);
                    }

                    gererBaseDonneeSqlADODBArg.CloseRecordsetSqlConnection();
                }
            }
            catch (Exception er)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(er, SQLSelect, string.Empty, EnumWithArgLineCmde.Yes, EnumEndPrgException.Yes, EnumAffButtonContinueQuit.NoAffContinueAffQuit, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return bExist;
        }
    }
}
