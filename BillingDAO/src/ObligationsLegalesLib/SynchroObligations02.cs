/*
 * Copies parameter and reference tables from an Access .Mdb file into the SQL Server database, row
 * by row, through ADO. LancerSynchroObligationsProduitsLM builds one StruSynchroOlg holding the
 * connections, the shared source recordset, the change-version filter, the progress counters and
 * many lookup structures. It passes that structure by ref to each Transferer method in a fixed
 * order. Each transfer opens a Select on the source, filtered on a NoChgtVersion column when a
 * version is given, and walks its rows. For each row it either probes the target and inserts or
 * updates with built SQL text, or calls a stored procedure with positional arguments. Category ids
 * found once at start-up and product lookups cached between rows tie the transfers together, so
 * their order matters.
 */
namespace BillingDAO.ObligationsLegalesLib
{
    using Microsoft.VisualBasic;
    using CalneLia.BillingCore.Database;
    using System;
    using ADODB;
    using BillingDAO.ConstantsTypes;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;

    /// <summary>
    /// Copies reference tables from the obligations Access database into the SQL Server database.
    /// It works through one shared StruSynchroOlg that holds the connections, the source recordset,
    /// the lookup caches and the progress counters.
    /// </summary>
    public class SynchroObligations02
    {
        /// <summary>
        /// Read only by LancerSynchroObligationsProduitsLM, which hands it to the StruSynchroOlg
        /// constructor. No other method in this class uses it.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to every helper used here: the ADO wrappers in LibraryBdd, the SQL value
        /// formatters in Library, the lookups in RechEnregTables, the null helpers in CopyLibrary
        /// and the shared progress, error and connection routines in SynchroObligations01.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Writes target rows from filled structures. It updates ParametreGI, adds or updates
        /// Produits and adds Famille rows. The constructor builds it with the same DAO pair, so
        /// lookups and writes go through the same helpers.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Clears lookup and product structures between rows and at the start of the product
        /// transfer. Values from one row therefore cannot feed into the next row's lookup key or
        /// insert.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Each instance creates its own writer and reset helpers on top of the given shared DAO
        /// objects.
        /// </summary>
        public SynchroObligations02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.RazStructTables = new RazStructTables();
        }

        /// <summary>
        /// Sets the parameter code, looks up the target row, overlays the source values, then
        /// updates. The lookup result is not checked before the update.
        /// </summary>
        private void TraiterOneEnregForJalterio(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szJalterioCodeParametre;

            // The code is read once. It serves both as the lookup key placed in strJalterio and as
            // the text of the progress label after the write.
            szJalterioCodeParametre = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "jalterioCodeParametre");
            strSynchroOlgArg.strJalterio.vszJalterioCodeParametre = szJalterioCodeParametre;
            // The search key must already be in strJalterio when this runs, which is why the code
            // is assigned on the line above.
            ClassesDAO.RechEnregTables.bRechEnregTableParametreGI(strSynchroOlgArg.strArg, strSynchroOlgArg.strJalterio);
            // Runs after the lookup, so the source row's values overwrite what the lookup loaded.
            // With the two calls swapped, the update would write the target's own values back
            // unchanged.
            ClassesDAO.RensStructTables.RensStruTableParametreGI(strSynchroOlgArg.rcdADOMdb, strSynchroOlgArg.strJalterio);
            // strArg and strJalterio are passed by ref, so whatever the writer changes in them
            // stays in the shared structure for the next row.
            this.ReecritAjoutEnreg01.bUpdateEnregTableParametreGI(ref strSynchroOlgArg.strArg, ref strSynchroOlgArg.strJalterio);

            // Progress is reported once per row, after the update call returns. The label joins
            // the table name and the parameter code taken from the source row.
            ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(
                strSynchroOlgArg, "ParametreGI " + ClassesDAO.CopyLibrary.szNullVide(szJalterioCodeParametre));
        }

        /// <summary>
        /// Copies ParametreGI sorted by code. It does not depend on the category lookups.
        /// </summary>
        private void TransfererParametreGI(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szSqlQry = string.Empty;

            try
            {
                szSqlQry = "Select * From ParametreGI ";

                // lNullZero is applied before the comparison, so a version number of zero adds no
                // Where clause and the whole ParametreGI table is read. For any other number the
                // filter is on jalterioNoChgtVersion.
                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    szSqlQry += " Where jalterioNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                /* Affichage en ordre asc de jalterioCodeParametre */
                szSqlQry += " Order By jalterioCodeParametre";

                // Reuses the shared source recordset. It is closed after the loop, so the next
                // transfer can reopen it.
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, strSynchroOlgArg.rcdADOMdb, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                // Resets the progress counters so each table's display starts over.
                strSynchroOlgArg.lCpteur = 0;
                // Both counters live in the shared structure, and AffCpteurForSynchroObligations
                // receives that structure on every row. Every transfer in this class resets them
                // to the same pair of values before its loop.
                strSynchroOlgArg.lCpteurBis = -10000;
                // An empty recordset skips MoveFirst, which ADO rejects when there are no rows.
                if (strSynchroOlgArg.rcdADOMdb.RecordCount > 0)
                {
                    /* Positionnement au plus petit No de la table ParametreGI de l'ObligationsLegales.mdb */
                    strSynchroOlgArg.rcdADOMdb.MoveFirst();
                    // The loop moves forward only through the MoveNext below.
                    // TraiterOneEnregForJalterio must leave the shared recordset where it found
                    // it, or rows would be skipped or repeated.
                    while (!(strSynchroOlgArg.rcdADOMdb.EOF))
                    {
                        // The row handler takes no row argument. It reads the current row through
                        // strSynchroOlgArg.rcdADOMdb, which is why this transfer opens its query
                        // on the shared recordset.
                        TraiterOneEnregForJalterio(ref strSynchroOlgArg);
                        strSynchroOlgArg.rcdADOMdb.MoveNext();
                    }
                }
                strSynchroOlgArg.rcdADOMdb.Close();
            }
            catch (Exception excep)
            {
                // The error is reported with the routine name, and AfterCatchOlg then runs on the
                // shared state. Routines that pass "" instead of the SQL text show no query in the
                // dialog.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererParametreGI", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                // The exception is not rethrown here. This method ends once the catch block
                // finishes, and the error routine receives EnumEndPrgException.Yes with the
                // routine name for its message.
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Handles the current DevisDocumentFiliere row of the shared recordset. It resolves the
        /// branch product and the quote-state product in the target, then sends both ids and the
        /// row's document settings to procGIAddOneEnregInDefAndDfe. The caller moves the recordset,
        /// so a skipped row still advances.
        /// </summary>
        private void TraiterOneEnregForDef(ref StruSynchroOlg strSynchroOlgArg)
        {
            bool bRechTablesForDef;
            string szSqlQry, szDefNameDocumentWordModele;
            string szDefCodeProduitFiliereNam, szDefCodeProduitEtatDevisNam;

            // Starts true for each row. Each failed lookup turns it off, and every later block
            // tests it, so one failure skips the rest of the row, including the call and the
            // progress display.
            bRechTablesForDef = true;

            szDefCodeProduitFiliereNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "defCodeProduitFiliereNam");
            szDefCodeProduitEtatDevisNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "defCodeProduitEtatDevisNam");
            // The three source values are read up front. Only the two product codes take part in
            // the reuse checks, and the model name becomes the third procedure argument.
            szDefNameDocumentWordModele = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "defNameDocumentWordModele");

            // The product found for the previous row is reused while the code is unchanged. The
            // source is sorted by this code so consecutive rows reuse one lookup. If the lookup
            // fails, the row is skipped without any message.
            if ((bRechTablesForDef) &&
                (ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.strPrdFiliereNam.vszPrdCodeProduit) !=
                ClassesDAO.CopyLibrary.szNullVide(szDefCodeProduitFiliereNam)))
            {
                // The product lookup searches by code within a category. The category id found at
                // start-up for FILIERENAM must therefore be copied into the structure before the
                // search.
                strSynchroOlgArg.strPrdFiliereNam.vlPrdNoEnregCaf = strSynchroOlgArg.strCafFiliereNam.vlCafNoEnreg;
                // The code stored here is what the next row compares against. Example with rows
                // (F1,E1), (F1,E2), (F2,E2): row 1 looks up F1 and E1, row 2 looks up only E2, and
                // row 3 looks up only F2.
                strSynchroOlgArg.strPrdFiliereNam.vszPrdCodeProduit = szDefCodeProduitFiliereNam;

                if (!(ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strPrdFiliereNam, strSynchroOlgArg.strPte, strSynchroOlgArg.strPra)))
                {
                    bRechTablesForDef = false;
                }
            }

            // The same reuse applies to the quote-state product. This check runs only if the
            // branch product was found.
            if ((bRechTablesForDef) &&
                (ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.strPrdEtatDevisNam.vszPrdCodeProduit) !=
                ClassesDAO.CopyLibrary.szNullVide(szDefCodeProduitEtatDevisNam)))
            {
                // Scopes the quote-state product search to the category found at start-up for
                // ETATDEVISNAM, just as the branch product uses FILIERENAM.
                strSynchroOlgArg.strPrdEtatDevisNam.vlPrdNoEnregCaf = strSynchroOlgArg.strCafEtatDevisNam.vlCafNoEnreg;
                strSynchroOlgArg.strPrdEtatDevisNam.vszPrdCodeProduit = szDefCodeProduitEtatDevisNam;

                if (!(ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strPrdEtatDevisNam, strSynchroOlgArg.strPte, strSynchroOlgArg.strPra)))
                {
                    bRechTablesForDef = false;
                }
            }

            // The two product ids and the remaining source columns go to the stored procedure in
            // this fixed positional order. It must match the procedure's parameter list.
            if (bRechTablesForDef)
            {
                // Ten arguments follow the procedure name. Each formatter gets true except the
                // last one, defCommentaire, which gets false, so a new argument needs the same
                // flag pattern to keep the list well formed.
                szSqlQry = "EXECUTE procGIAddOneEnregInDefAndDfe ";
                // These ids come from the product structures. They hold either the product found
                // for this row or the one kept from an earlier row with the same code.
                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdFiliereNam.vlPrdNoEnreg, true);
                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdEtatDevisNam.vlPrdNoEnreg, true);
                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szDefNameDocumentWordModele, true);
                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(
                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb,
                    "defExtensionInNameDocumentWord"), true);
                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(
                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb,
                    "defPrefixeInNameDocumentWord"), true);
                // The integer arguments are read with vlNullValueDbADODB and formatted with
                // szRenvNbreSQLInteger. The text arguments use vszNullValueDbADODB and
                // szRenvChaineSQL.
                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb,
                    "defNoEnregDllInFileName"), true);
                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "defEditionDocument"), true);
                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "defNumeroOrdreDocument"), true);
                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(
                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "defCommentaire"), false);

                // The flags passed here ask for no dialog and no program end. The catch blocks of
                // the transfer methods, by contrast, pass EnumEndPrgException.Yes to the error
                // routine.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                // The label uses the source defNoEnreg read from the current row, so progress
                // shows source ids, not ids in the target.
                ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg, "DevisDocumentFiliere " +
                    Convert.ToString(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "defNoEnreg")));
            }
        }

        /// <summary>
        /// Copies the document settings per branch and quote state. Sorting by the two product
        /// codes keeps the product lookup reuse in TraiterOneEnregForDef effective.
        /// </summary>
        private void TransfererDevisDocumentFiliere(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szSqlQry = string.Empty;

            try
            {
                szSqlQry = "Select * From DevisDocumentFiliere ";

                // Same version filter as the other transfers, here on defNoChgtVersion. A zero
                // version, after lNullZero, reads the whole table in the sort order below.
                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    szSqlQry += " Where defNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                /* Affichage en ordre asc de defCodeProduitFiliereNam, defCodeProduitEtatDevisNam et defNameDocumentWordModele */
                szSqlQry += " Order By defCodeProduitFiliereNam, defCodeProduitEtatDevisNam, defNameDocumentWordModele";

                // Opened on the shared rcdADOMdb because TraiterOneEnregForDef reads the current
                // row from the structure rather than from a parameter.
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, strSynchroOlgArg.rcdADOMdb, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;
                if (strSynchroOlgArg.rcdADOMdb.RecordCount > 0)
                {
                    /* Positionnement au plus petit No de la table DevisDocumentFiliere de l'ObligationsLegales.mdb */
                    strSynchroOlgArg.rcdADOMdb.MoveFirst();
                    while (!(strSynchroOlgArg.rcdADOMdb.EOF))
                    {
                        // The product structures used for reuse are not cleared before this loop.
                        // The first row's comparison is made against whatever codes they hold when
                        // the transfer starts.
                        TraiterOneEnregForDef(ref strSynchroOlgArg);
                        strSynchroOlgArg.rcdADOMdb.MoveNext();
                    }
                }
                strSynchroOlgArg.rcdADOMdb.Close();
            }
            catch (Exception excep)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererDevisDocumentFiliere", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Target rows are matched on lnaCodeNAF. A missing code is inserted, an existing one has
        /// its label and revision flags overwritten. The order by label only affects the progress
        /// display.
        /// </summary>
        private void TransfererLibelleNAF(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szCodeNaf, szLibelleNaf;
            string szSqlQry = string.Empty;
            bool bErreurSurvenue;
            // rcdAdoLibelleNafSrce walks the source. rcdAdoLibelleNaf01 is reopened for each row
            // to count target rows with the same code. Neither is the shared rcdADOMdb, which this
            // method leaves untouched.
            ADODB.Recordset rcdAdoLibelleNaf01 = new ADODB.RecordsetClass();
            ADODB.Recordset rcdAdoLibelleNafSrce = new ADODB.RecordsetClass();

            try
            {
                szSqlQry = "Select * From LibelleNAF ";

                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    szSqlQry += " Where lnaNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                /* Affichage en ordre asc libellé NAF */
                szSqlQry += " Order By lnaLibelleNAF";

                // The source is opened through OpenRecordSetADODBWithCnnArg on cnnMdb. The per-row
                // probe below uses OpenRecordSetADODB with strArg and no connection argument.
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdAdoLibelleNafSrce, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;
                if (rcdAdoLibelleNafSrce.RecordCount > 0)
                {
                    /* Positionnement au plus petit No de la table LibelleNAF de l'ObligationsLegales.mdb */
                    rcdAdoLibelleNafSrce.MoveFirst();
                    // Set false before the loop and made true only in the else branch on EOF.
                    // Apart from an exception, reaching the end of the source is the loop's only
                    // exit.
                    bErreurSurvenue = false;
                    // bErreurSurvenue is set only when the end of the recordset is reached; it
                    // does not signal an error. Exceptions go to the catch block instead.
                    while (!(bErreurSurvenue))
                    {
                        if (!(rcdAdoLibelleNafSrce.EOF))
                        {
                            // Label and code are read before the probe. The probe reuses szSqlQry,
                            // so the catch block shows the last query built if a row fails.
                            szLibelleNaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoLibelleNafSrce, "lnaLibelleNAF");
                            szCodeNaf = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoLibelleNafSrce, "lnaCodeNAF");

                            // The count decides only between insert and update. Example: a code
                            // absent from the target gives RecordCount 0 and an Insert; a code
                            // present once or more gives an Update whose Where matches every row
                            // with that code.
                            szSqlQry = "Select * From LibelleNAF Where lnaCodeNAF = ";
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCodeNaf, false);
                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdAdoLibelleNaf01, szSqlQry, strSynchroOlgArg.strArg);
                            int lNbreEnregs = rcdAdoLibelleNaf01.RecordCount;
                            // Closed before the write, so the same recordset object can be
                            // reopened by the probe for the next row.
                            rcdAdoLibelleNaf01.Close();

                            if (lNbreEnregs == 0)
                            {
                                // The four columns are listed in the order of the values appended
                                // below: code, label, then the two revision flags. The last flag
                                // gets false to close the list.
                                szSqlQry = "Insert Into LibelleNAF (lnaCodeNAF, lnaLibelleNAF, ";
                                szSqlQry += "lnaRevisionNAF2003, lnaRevisionNAF2008) ";
                                szSqlQry += "Values (";
                                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCodeNaf, true);
                                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szLibelleNaf, true);
                                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoLibelleNafSrce, "lnaRevisionNAF2003"), true);
                                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoLibelleNafSrce, "lnaRevisionNAF2008"), false);
                                szSqlQry += ")";

                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                            }
                            else
                            {
                                // The assignment literals contain no comma. The true flag on the
                                // formatter before each of them is what separates the assignments,
                                // and the last value gets false before the Where clause.
                                szSqlQry = "Update LibelleNAF Set ";
                                szSqlQry = szSqlQry + "lnaLibelleNAF = " + ClassesDAO.Library.szRenvChaineSQL(szLibelleNaf, true);
                                szSqlQry += "lnaRevisionNAF2003 = ";
                                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoLibelleNafSrce, "lnaRevisionNAF2003"), true);
                                szSqlQry += "lnaRevisionNAF2008 = ";
                                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoLibelleNafSrce, "lnaRevisionNAF2008"), false);
                                szSqlQry += " Where lnaCodeNAF = ";
                                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCodeNaf, false);

                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                            }

                            // The label shown is the NAF label, not the code, matching the order
                            // of the source query.
                            ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg,
                                "Libellés NAF 2008 " + szLibelleNaf);

                            rcdAdoLibelleNafSrce.MoveNext();
                        }
                        else
                        {
                            bErreurSurvenue = true;
                        }
                    }
                }

                // This Close runs for an empty source as well, because only the loop sits inside
                // the RecordCount test.
                rcdAdoLibelleNafSrce.Close();
            }
            catch (Exception excep)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererLibelleNAF", szSqlQry, EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// A row is written only when both its accounting category, found by label, and its trade
        /// product are found. Target rows are keyed by category id plus trade product id.
        /// </summary>
        private void TraiterOneEnregForDec(ref StruSynchroOlg strSynchroOlgArg)
        {
            // No summary above covers the flow, so in order: the category is found by label, the
            // trade product is found by code, the four optional products are found without checks,
            // then the target row is probed and inserted or updated.
            string szSqlQry, szDecLibelleCategorieComptable;
            bool bRechTablesForDec;
            // A local recordset for the existence probe on DetailCategComptable. It is opened and
            // closed within this call for each row.
            ADODB.Recordset rcdAdoDec01 = new ADODB.RecordsetClass();

            bRechTablesForDec = true;

            // The category is identified by its label alone. No category id from the source is
            // read.
            szDecLibelleCategorieComptable = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "decLibelleCategorieComptable");
            strSynchroOlgArg.strCac.vszCacLibelleCategorieComptable = szDecLibelleCategorieComptable;
            // A missing label stops the row. When found, strCac supplies vlCacNoEnreg and
            // vszCacGuid to the probe, the insert and the update below.
            if (!(ClassesDAO.RechEnregTables.bRechEnregTableCategorieComptableWithLibelle(strSynchroOlgArg.strArg, strSynchroOlgArg.strCac)))
            {
                bRechTablesForDec = false;
            }

            if (bRechTablesForDec)
            {
                // The METIERNAM category id from start-up scopes the trade product search. Unlike
                // in TraiterOneEnregForDef, this lookup runs for every row without reuse.
                strSynchroOlgArg.strPrdMetierNam.vlPrdNoEnregCaf = strSynchroOlgArg.strCafMetierNam.vlCafNoEnreg;
                strSynchroOlgArg.strPrdMetierNam.vszPrdCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "decCodeProduitMetierNam");

                if (!(ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strPrdMetierNam, strSynchroOlgArg.strPte, strSynchroOlgArg.strPra)))
                {
                    bRechTablesForDec = false;
                }
            }

            if (bRechTablesForDec)
            {
                // Each optional product gets its start-up category id and its code from the row
                // before its search. The four results are not tested, so the write uses whatever
                // the structures hold after each call.
                strSynchroOlgArg.strPrdFranchiseNam.vlPrdNoEnregCaf = strSynchroOlgArg.strCafFranchiseNam.vlCafNoEnreg;
                strSynchroOlgArg.strPrdFranchiseNam.vszPrdCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "decCodeProduitFranchiseNam");

                /* En BdD, decNoEnregPrdFranchiseNam est facultatif. */
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strPrdFranchiseNam, strSynchroOlgArg.strPte, strSynchroOlgArg.strPra);

                // strPte and strPra are passed to every lookup in this method. Nothing here reads
                // them afterwards.
                strSynchroOlgArg.strPrdTypeIntervNam.vlPrdNoEnregCaf = strSynchroOlgArg.strCafTypeIntervNam.vlCafNoEnreg;
                strSynchroOlgArg.strPrdTypeIntervNam.vszPrdCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "decCodeProduitTypeIntervNam");

                /* En BdD, decNoEnregPrdTypeIntervNam est facultatif. */
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strPrdTypeIntervNam, strSynchroOlgArg.strPte, strSynchroOlgArg.strPra);

                strSynchroOlgArg.strPrdSalairesNam.vlPrdNoEnregCaf = strSynchroOlgArg.strCafSalairesNam.vlCafNoEnreg;
                strSynchroOlgArg.strPrdSalairesNam.vszPrdCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "decCodeProduitSalairesNam");

                /* En BdD, decNoEnregPrdSalairesNam est facultatif. */
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strPrdSalairesNam, strSynchroOlgArg.strPte, strSynchroOlgArg.strPra);

                strSynchroOlgArg.strPrdTranchesCANam.vlPrdNoEnregCaf = strSynchroOlgArg.strCafTranchesCANam.vlCafNoEnreg;
                strSynchroOlgArg.strPrdTranchesCANam.vszPrdCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "decCodeProduitTranchesCANam");

                /* En BdD, decNoEnregPrdTranchesCANam est facultatif. */
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strPrdTranchesCANam, strSynchroOlgArg.strPte, strSynchroOlgArg.strPra);

                // The probe key is the pair of ids just resolved. Example: category 7 with trade
                // product 42 gives ... Where decNoEnregCac = 7 And decNoEnregPrdMetierNam = 42,
                // and the count picks insert or update.
                szSqlQry = "Select * From DetailCategComptable Where decNoEnregCac = ";
                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strCac.vlCacNoEnreg, false);
                szSqlQry += " And decNoEnregPrdMetierNam = ";
                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdMetierNam.vlPrdNoEnreg, false);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdAdoDec01, szSqlQry, strSynchroOlgArg.strArg);
                int lNbreEnregs = rcdAdoDec01.RecordCount;
                rcdAdoDec01.Close();

                // Rows are matched on (category, trade product). The insert sets all five product
                // links. The update changes only the four optional ones, because the two key
                // columns identify the row.
                if (lNbreEnregs == 0)
                {
                    // Twelve columns in six id and GUID pairs: the category, then Metier,
                    // Franchise, TypeInterv, Salaires and TranchesCA. The values below follow the
                    // same order.
                    szSqlQry = "Insert Into DetailCategComptable (";
                    szSqlQry += "decNoEnregCac, decRefGuidCac, ";
                    szSqlQry += "decNoEnregPrdMetierNam, decRefGuidPrdMetierNam, ";
                    szSqlQry += "decNoEnregPrdFranchiseNam, decRefGuidPrdFranchiseNam, ";
                    szSqlQry += "decNoEnregPrdTypeIntervNam, decRefGuidPrdTypeIntervNam, ";
                    szSqlQry += "decNoEnregPrdSalairesNam, decRefGuidPrdSalairesNam, ";
                    szSqlQry += "decNoEnregPrdTranchesCANam, decRefGuidPrdTranchesCANam) Values (";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strCac.vlCacNoEnreg, true);
                    szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strCac.vszCacGuid, true);
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdMetierNam.vlPrdNoEnreg, true);
                    szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strPrdMetierNam.vszPrdGuid, true);
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdFranchiseNam.vlPrdNoEnreg, true);
                    szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strPrdFranchiseNam.vszPrdGuid, true);
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdTypeIntervNam.vlPrdNoEnreg, true);
                    szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strPrdTypeIntervNam.vszPrdGuid, true);
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdSalairesNam.vlPrdNoEnreg, true);
                    szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strPrdSalairesNam.vszPrdGuid, true);
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdTranchesCANam.vlPrdNoEnreg, true);
                    szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strPrdTranchesCANam.vszPrdGuid, false);
                    szSqlQry += ")";

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                        EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }
                else
                {
                    // Sets eight columns, the four optional id and GUID pairs. The Where repeats
                    // the probe key, so the row found by the probe is the one changed.
                    szSqlQry = "Update DetailCategComptable Set ";
                    szSqlQry += "decNoEnregPrdFranchiseNam = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdFranchiseNam.vlPrdNoEnreg, true);
                    szSqlQry += "decRefGuidPrdFranchiseNam = ";
                    szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strPrdFranchiseNam.vszPrdGuid, true);
                    szSqlQry += "decNoEnregPrdTypeIntervNam = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdTypeIntervNam.vlPrdNoEnreg, true);
                    szSqlQry += "decRefGuidPrdTypeIntervNam = ";
                    szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strPrdTypeIntervNam.vszPrdGuid, true);
                    szSqlQry += "decNoEnregPrdSalairesNam = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdSalairesNam.vlPrdNoEnreg, true);
                    szSqlQry += "decRefGuidPrdSalairesNam = ";
                    szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strPrdSalairesNam.vszPrdGuid, true);
                    szSqlQry += "decNoEnregPrdTranchesCANam = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdTranchesCANam.vlPrdNoEnreg, true);
                    szSqlQry += "decRefGuidPrdTranchesCANam = ";
                    szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strPrdTranchesCANam.vszPrdGuid, false);
                    szSqlQry += " Where decNoEnregCac = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strCac.vlCacNoEnreg, false);
                    szSqlQry += "And decNoEnregPrdMetierNam = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdMetierNam.vlPrdNoEnreg, false);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                        EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }

                // Reached only when the category and the trade product were both found. The label
                // uses the source decNoEnreg.
                ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg, "DetailCategComptable " +
                    Convert.ToString(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "decNoEnreg")));
            }
        }

        /// <summary>
        /// Copies DetailCategComptable after CategorieComptable, because each row needs its
        /// category found by label in the target.
        /// </summary>
        private void TransfererDetailCategComptable(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szSqlQry = string.Empty;

            try
            {
                szSqlQry = "Select * From DetailCategComptable ";

                // The version filter here applies to decNoChgtVersion in the source. The category
                // and product lookups for each row are never filtered by version.
                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    szSqlQry += " Where decNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                /* Affichage en ordre asc de decNoEnreg */
                szSqlQry += " Order By decNoEnreg";

                // Opened on the shared rcdADOMdb because TraiterOneEnregForDec reads its row
                // through the structure.
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, strSynchroOlgArg.rcdADOMdb, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;
                if (strSynchroOlgArg.rcdADOMdb.RecordCount > 0)
                {
                    /* Positionnement au plus petit No de la table DetailCategComptable de l'ObligationsLegales.mdb */
                    strSynchroOlgArg.rcdADOMdb.MoveFirst();
                    while (!(strSynchroOlgArg.rcdADOMdb.EOF))
                    {
                        // Rows whose category or trade product is missing are skipped inside the
                        // handler, and the loop still advances past them.
                        TraiterOneEnregForDec(ref strSynchroOlgArg);
                        strSynchroOlgArg.rcdADOMdb.MoveNext();
                    }
                }
                strSynchroOlgArg.rcdADOMdb.Close();
            }
            catch (Exception excep)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererDetailCategComptable", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Existing categories are matched by label only. A label already in the target is never
        /// updated; only missing labels are inserted, with their optional general-activity product.
        /// </summary>
        private void TransfererCategorieComptable(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szLibCategorieComptable;
            string szSqlQry = string.Empty;
            bool bErreurSurvenue;
            // rcdAdoCacSrce walks the source and rcdAdoCac01 probes the target by label for each
            // row. This transfer does not use the shared recordset.
            ADODB.Recordset rcdAdoCac01 = new ADODB.RecordsetClass();
            ADODB.Recordset rcdAdoCacSrce = new ADODB.RecordsetClass();

            try
            {
                szSqlQry = "Select * From CategorieComptable ";

                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    szSqlQry += " Where cacNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                /* Affichage en ordre asc de cacLibelleCategorieComptable */
                szSqlQry += " Order By cacLibelleCategorieComptable";

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdAdoCacSrce, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;
                if (rcdAdoCacSrce.RecordCount > 0)
                {
                    /* Positionnement au plus petit No de la table CategorieComptable de l'ObligationsLegales.mdb */
                    rcdAdoCacSrce.MoveFirst();
                    bErreurSurvenue = false;
                    while (!(bErreurSurvenue))
                    {
                        if (!(rcdAdoCacSrce.EOF))
                        {
                            // The label is both the match key and the only text column written for
                            // a new category.
                            szLibCategorieComptable = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCacSrce, "cacLibelleCategorieComptable");

                            // The probe compares labels by equality in the target query, so the
                            // match follows that database's own comparison rules.
                            szSqlQry = "Select * From CategorieComptable Where cacLibelleCategorieComptable = ";
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szLibCategorieComptable, false);
                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdAdoCac01, szSqlQry, strSynchroOlgArg.strArg);
                            int lNbreEnregs = rcdAdoCac01.RecordCount;
                            rcdAdoCac01.Close();

                            // Any matching row, however many, counts as existing. This prevents
                            // duplicate labels.
                            if (lNbreEnregs == 0)
                            {
                                // Runs only for labels new to the target. The ACTGENNAM category
                                // id scopes the product search, and existing categories keep their
                                // current product link.
                                strSynchroOlgArg.strPrdActGenNam.vlPrdNoEnregCaf = strSynchroOlgArg.strCafActGenNam.vlCafNoEnreg;
                                strSynchroOlgArg.strPrdActGenNam.vszPrdCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCacSrce, "cacCodeProduitActGenNam");

                                /* En BdD, cacNoEnregPrdActGenNam est facultatif. */
                                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                                    strSynchroOlgArg.strPrdActGenNam, strSynchroOlgArg.strPte, strSynchroOlgArg.strPra);

                                // Three columns: the label, then the product id and its GUID from
                                // the lookup just above, whose result is not tested.
                                szSqlQry = "Insert Into CategorieComptable (cacLibelleCategorieComptable, ";
                                szSqlQry += "cacNoEnregPrdActGenNam, cacRefGuidPrdActGenNam) ";
                                szSqlQry += "Values (";
                                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szLibCategorieComptable, true);
                                szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.strPrdActGenNam.vlPrdNoEnreg, true);
                                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strPrdActGenNam.vszPrdGuid, false);
                                szSqlQry += ")";

                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                            }

                            // Progress is reported for every source row, whether it was inserted
                            // or already present.
                            ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg,
                                    "Categories comptables " + szLibCategorieComptable);

                            rcdAdoCacSrce.MoveNext();
                        }
                        else
                        {
                            bErreurSurvenue = true;
                        }
                    }
                }

                rcdAdoCacSrce.Close();
            }
            catch (Exception excep)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererCategorieComptable", szSqlQry, EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Reads each field row joined with its category, so the procedure gets the category values
        /// and the field together. The procedure's argument order must match.
        /// </summary>
        private void TransfererPaPcfFieldMdb(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szTableRechObligations, szCodeCategFamille;
            string szFieldNameMdb, szLibelleCategFamille;
            string szSqlQry = string.Empty;
            string szDucsOrganismeRecouvrement;
            /* nouveau champ dans cette table : pcfOrigineEnumere */
            bool bPcfOrigineEnumere;
            /* nouveau champ dans cette table : pcfDucsDatasOrigine */
            bool bPcfDucsDatasOrigine;
            System.Nullable<int> lPadNoEnreg, lPcfNoEnreg;
            bool bErreurSurvenue;
            // A local recordset, because this method reads every value itself and calls no row
            // handler that expects the shared one.
            ADODB.Recordset rcdAdoPad01 = new ADODB.RecordsetClass();

            try
            {
                // Selects only the columns the procedure needs. The inner join gives each field
                // row its category values, and field rows whose padNoEnregPcf matches no category
                // drop out.
                szSqlQry = "Select padTableNameMdb, padFieldNameMdb, pcfCodeCategorie, pcfLibelleCategorie";
                szSqlQry += ", pcfOrigineEnumere, pcfDucsDatasOrigine, padNoEnreg";
                szSqlQry += ", pcfNoEnreg, pcfDucsOrganismeRecouvrement";
                szSqlQry += " From PaPcfFieldMdb";
                szSqlQry += " Inner Join PaCategorieFamille On (PaCategorieFamille.pcfNoEnreg = PaPcfFieldMdb.padNoEnregPcf)";

                // The filter applies to padNoChgtVersion only. A category changed in a version,
                // without changes to its field rows, is not selected here.
                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    szSqlQry += " Where padNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                /* tri par asc ordre table et colonne */
                szSqlQry += " Order By padTableNameMdb, padFieldNameMdb";

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdAdoPad01, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;

                if (rcdAdoPad01.RecordCount > 0)
                {
                    /* déplacement du curseur sur le premier enreg */
                    rcdAdoPad01.MoveFirst();
                    bErreurSurvenue = false;
                    while (!(bErreurSurvenue))
                    {
                        if (!(rcdAdoPad01.EOF))
                        {
                            szCodeCategFamille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPad01, "pcfCodeCategorie");
                            szLibelleCategFamille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPad01, "pcfLibelleCategorie");
                            szDucsOrganismeRecouvrement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPad01, "pcfDucsOrganismeRecouvrement");
                            // The integer column is turned into a boolean and back with
                            // iRenvIntegerWithBoolean before formatting. The procedure therefore
                            // receives the integer these helpers use for true or false, not the
                            // raw column value.
                            bPcfOrigineEnumere = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPad01, "pcfOrigineEnumere"));
                            bPcfDucsDatasOrigine = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPad01, "pcfDucsDatasOrigine"));

                            szTableRechObligations = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPad01, "padTableNameMdb");
                            szFieldNameMdb = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPad01, "padFieldNameMdb");
                            lPadNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPad01, "padNoEnreg");
                            lPcfNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPad01, "pcfNoEnreg");

                            // Nine arguments: category code, label, both flags, the organisation,
                            // the category id, the table name, the field name and the field id.
                            // Only the last gets false.
                            szSqlQry = "EXECUTE procGIAjouterUnEnregInPaPcfFieldMdb ";
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCodeCategFamille, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szLibelleCategFamille, true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                new System.Nullable<int>(ClassesDAO.Library.iRenvIntegerWithBoolean(bPcfOrigineEnumere)), true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                new System.Nullable<int>(ClassesDAO.Library.iRenvIntegerWithBoolean(bPcfDucsDatasOrigine)), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szDucsOrganismeRecouvrement, true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(lPcfNoEnreg, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szTableRechObligations, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szFieldNameMdb, true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(lPadNoEnreg, false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                            // The label uses the category label, so consecutive rows of one
                            // category show the same text.
                            ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg,
                                    "Catégories indicateurs sociaux " + szLibelleCategFamille);

                            rcdAdoPad01.MoveNext();
                        }
                        else
                        {
                            bErreurSurvenue = true;
                        }
                    }
                }

                rcdAdoPad01.Close();
            }
            catch (Exception excep)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererPaPcfFieldMdb", szSqlQry, EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Reads each indicator product joined with its category, in the same way as for the
        /// fields.
        /// </summary>
        private void TransfererPaProduit(ref StruSynchroOlg strSynchroOlgArg)
        {
            // Works like TransfererPaPcfFieldMdb but reads PaProduit. It adds the product code,
            // label and patDucsCategPopuLibelleSuccint, and sends the product id last.
            string szCodeCategFamille;
            string szCodeProduit, szLibelleProduit, szLibelleCategFamille;
            string szSqlQry = string.Empty;
            string szDucsOrganismeRecouvrement, szDucsCategPopuLibelleSuccint;
            /* nouveau champ dans cette table : pcfOrigineEnumere */
            /* nouveau champ dans cette table : pcfDucsDatasOrigine */
            bool bPcfOrigineEnumere, bPcfDucsDatasOrigine;
            System.Nullable<int> lPatNoEnreg, lPcfNoEnreg;
            bool bErreurSurvenue;
            ADODB.Recordset rcdAdoPat01 = new ADODB.RecordsetClass();

            try
            {
                szSqlQry = "Select patCodeProduit, patLibelleProduit, pcfCodeCategorie, pcfLibelleCategorie";
                szSqlQry += ", pcfOrigineEnumere, pcfDucsDatasOrigine, patDucsCategPopuLibelleSuccint";
                szSqlQry += ", patNoEnreg, pcfNoEnreg, pcfDucsOrganismeRecouvrement";
                szSqlQry += " From PaProduit";
                // Products whose patNoEnregPcf matches no category are dropped by the inner join,
                // so the procedure is never called for them.
                szSqlQry += " Inner Join PaCategorieFamille On (PaCategorieFamille.pcfNoEnreg = PaProduit.patNoEnregPcf)";

                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    // The filter applies to patNoChgtVersion only, so the category's own version
                    // is not considered.
                    szSqlQry += " Where patNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                /* tri par asc code et libellé produit */
                szSqlQry += " Order By patCodeProduit, patLibelleProduit";

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdAdoPat01, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;

                if (rcdAdoPat01.RecordCount > 0)
                {
                    /* déplacement du curseur sur le premier enreg */
                    rcdAdoPat01.MoveFirst();
                    bErreurSurvenue = false;
                    while (!(bErreurSurvenue))
                    {
                        if (!(rcdAdoPat01.EOF))
                        {
                            szCodeCategFamille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPat01, "pcfCodeCategorie");
                            szLibelleCategFamille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPat01, "pcfLibelleCategorie");
                            szDucsOrganismeRecouvrement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPat01, "pcfDucsOrganismeRecouvrement");
                            szDucsCategPopuLibelleSuccint = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPat01, "patDucsCategPopuLibelleSuccint");
                            bPcfOrigineEnumere = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPat01, "pcfOrigineEnumere"));
                            bPcfDucsDatasOrigine = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPat01, "pcfDucsDatasOrigine"));
                            szCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPat01, "patCodeProduit");
                            szLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPat01, "patLibelleProduit");
                            lPatNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPat01, "patNoEnreg");
                            lPcfNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPat01, "pcfNoEnreg");

                            // Ten arguments: category code, label, both flags, the organisation,
                            // the category id, then the product code, the product label, the short
                            // label and the product id.
                            szSqlQry = "EXECUTE procGIAjouterUnEnregInPaProduit ";
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCodeCategFamille, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szLibelleCategFamille, true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                new System.Nullable<int>(ClassesDAO.Library.iRenvIntegerWithBoolean(bPcfOrigineEnumere)), true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                new System.Nullable<int>(ClassesDAO.Library.iRenvIntegerWithBoolean(bPcfDucsDatasOrigine)), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szDucsOrganismeRecouvrement, true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(lPcfNoEnreg, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCodeProduit, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szLibelleProduit, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szDucsCategPopuLibelleSuccint, true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(lPatNoEnreg, false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                            // The label shows the category label, not the product, so several
                            // products in a row can share the same text.
                            ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg,
                                    "Produits indicateurs sociaux " + szLibelleCategFamille);

                            rcdAdoPat01.MoveNext();
                        }
                        else
                        {
                            bErreurSurvenue = true;
                        }
                    }
                }

                rcdAdoPat01.Close();
            }
            catch (Exception excep)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererPaProduit", szSqlQry, EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Each category is sent to a stored procedure. The last argument is always the integer for
        /// true.
        /// </summary>
        private void TransfererPaCategorieFamille(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szCodeCategorieFamille;
            string szLibelleCategFamille, szSqlQry;
            string szDucsOrganismeRecouvrement;
            /* nouveau champ dans cette table : pcfOrigineEnumere */
            bool bPcfOrigineEnumere;
            /* nouveau champ dans cette table : pcfDucsDatasOrigine */
            bool bPcfDucsDatasOrigine, bErreurSurvenue;
            System.Nullable<int> lPcfNoEnreg;
            // Assigned before the try because the catch block passes szSqlQry to the error
            // routine. C# requires a local to be definitely assigned before that use.
            szSqlQry = string.Empty;
            ADODB.Recordset rcdAdoPcf01 = new ADODB.RecordsetClass();

            try
            {
                // Reads whole rows, unlike the two joined transfers. Each row supplies the same
                // category values they send before their own columns.
                szSqlQry = "Select * From PaCategorieFamille ";

                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    szSqlQry += " Where pcfNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                /* Affichage en ordre asc de pcfCodeCategorie */
                szSqlQry += " Order By pcfCodeCategorie";

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdAdoPcf01, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;

                if (rcdAdoPcf01.RecordCount > 0)
                {
                    /* Positionnement au plus petit No de la table PaCategorieFamille de l'obligationsLegales.mdb */
                    rcdAdoPcf01.MoveFirst();
                    bErreurSurvenue = false;
                    while (!(bErreurSurvenue))
                    {
                        if (!(rcdAdoPcf01.EOF))
                        {
                            szCodeCategorieFamille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPcf01, "pcfCodeCategorie");
                            szLibelleCategFamille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPcf01, "pcfLibelleCategorie");
                            szDucsOrganismeRecouvrement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoPcf01, "pcfDucsOrganismeRecouvrement");
                            bPcfOrigineEnumere = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPcf01, "pcfOrigineEnumere"));
                            bPcfDucsDatasOrigine = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPcf01, "pcfDucsDatasOrigine"));
                            lPcfNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoPcf01, "pcfNoEnreg");

                            // Seven arguments: code, label, both flags, the organisation, the
                            // category id, and a constant true as the last one.
                            szSqlQry = "EXECUTE procGIAjouterUnEnregInPaCategorieFamille ";
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCodeCategorieFamille, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szLibelleCategFamille, true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                new System.Nullable<int>(ClassesDAO.Library.iRenvIntegerWithBoolean(bPcfOrigineEnumere)), true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                new System.Nullable<int>(ClassesDAO.Library.iRenvIntegerWithBoolean(bPcfDucsDatasOrigine)), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szDucsOrganismeRecouvrement, true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(lPcfNoEnreg, true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                new System.Nullable<int>(ClassesDAO.Library.iRenvIntegerWithBoolean(true)), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                            ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg,
                                "Catégories indicateurs sociaux " + szLibelleCategFamille);

                            rcdAdoPcf01.MoveNext();
                        }
                        else
                        {
                            bErreurSurvenue = true;
                        }
                    }
                }

                rcdAdoPcf01.Close();
            }
            catch (Exception excep)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererPaCategorieFamille", szSqlQry, EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Splits a bank code into its first two characters and the rest. For example, "FR12345"
        /// gives "12345" and "FR". A code of two characters or fewer, empty or null, sets both
        /// outputs to null, so no value left from a previous row carries over.
        /// </summary>
        private void RechCodeBanque(string szCpcBankCodeMFIArg, ref string szCpgBankCodeMFIWithoutCodePaysArg,
            ref string szCpgCodePaysIsoBankFromCodeMFIArg)
        {
            // Strings.Len returns 0 for an empty string, and Strings.Mid counts from 1, so
            // position 3 starts right after the two-character prefix. Example: "AB1" gives "1" and
            // "AB"; "AB" has length 2 and sets both outputs to null.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCpcBankCodeMFIArg)) > 2)
            {
                szCpgBankCodeMFIWithoutCodePaysArg = Strings.Mid(szCpcBankCodeMFIArg, 3);
                szCpgCodePaysIsoBankFromCodeMFIArg = Strings.Left(szCpcBankCodeMFIArg, 2);
            }
            else
            {
                szCpgBankCodeMFIWithoutCodePaysArg = null;
                szCpgCodePaysIsoBankFromCodeMFIArg = null;
            }
        }

        /// <summary>
        /// Contacts are read without an Order By, so the processing order is not fixed. Each row is
        /// passed to the stored procedure, which receives its arguments in this fixed positional
        /// order.
        /// </summary>
        private void TransfererC_PE_Contact(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szCpcBankCodeMFI;
            string szSqlQry = string.Empty;
            string szCpgBankCodeMFIWithoutCodePays, szCodePaysIsoBankFromBankIdentifierCode, szCpgCodeComInseeVilleFromAdrCodePostal, szCpcAdrCodePostal, szCpcCodePaysIsoBank;
            System.Nullable<int> lCpcNoEnreg;
            bool bErreurSurvenue;
            ADODB.Recordset rcdAdoCpc = new ADODB.RecordsetClass();

            try
            {
                // Both locals go by ref to RechCodeBanque, and C# requires ref arguments to be
                // assigned before the call. RechCodeBanque then sets both on every row, in either
                // branch.
                szCpgBankCodeMFIWithoutCodePays = null;
                szCodePaysIsoBankFromBankIdentifierCode = null;
                szSqlQry = "Select * From C_PE_Contact ";

                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    szSqlQry += " Where cpcNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdAdoCpc, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;

                if (rcdAdoCpc.RecordCount > 0)
                {
                    /* Positionnement au plus petit No de la table C_PE_Contact de l'obligationsLegales.mdb */
                    rcdAdoCpc.MoveFirst();
                    bErreurSurvenue = false;
                    while (!(bErreurSurvenue))
                    {
                        if (!(rcdAdoCpc.EOF))
                        {
                            // The postal code drives the commune and country lookup below. The
                            // same column is read again directly when the procedure arguments are
                            // built.
                            szCpcAdrCodePostal = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcAdrCodePostal");
                            // The bank country first comes from cpcCodePaysIsoBank after
                            // szTesteRenvCodePays. The call to RechCodeDepartementAndPays further
                            // down may still replace it.
                            szCpcCodePaysIsoBank = ClassesDAO.Library.szTesteRenvCodePays(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcCodePaysIsoBank"));

                            // Reset for each row, so a commune code left from the previous contact
                            // is not reused.
                            szCpgCodeComInseeVilleFromAdrCodePostal = null;

                            szCpcBankCodeMFI = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcBankCodeMFI");
                            // Splits cpcBankCodeMFI into its remainder and two-character prefix.
                            // Both go to the procedure as its first two arguments.
                            RechCodeBanque(szCpcBankCodeMFI, ref szCpgBankCodeMFIWithoutCodePays,
                                ref szCodePaysIsoBankFromBankIdentifierCode);
                            lCpcNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoCpc, "cpcNoEnreg");
                            // May replace the bank country code using the postal code. It must run
                            // before the procedure arguments are built.
                            ClassesDAO.Library.RechCodeDepartementAndPays(szCpcAdrCodePostal, ref szCpcCodePaysIsoBank,
                                ref szCpgCodeComInseeVilleFromAdrCodePostal);

                            // Nineteen arguments. The country from the MFI prefix is the second;
                            // the bank country, possibly replaced through the postal code, is the
                            // fifth; the commune code is the eighth; the contact id is the
                            // eighteenth.
                            szSqlQry = "EXECUTE procEEMajDatasOneContactFromObligationsLegales ";
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCpgBankCodeMFIWithoutCodePays, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCodePaysIsoBankFromBankIdentifierCode, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcBankCodeBic"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcAdrPostOfficeBox"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCpcCodePaysIsoBank, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcNomComplet"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcAdrCodePostal"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCpgCodeComInseeVilleFromAdrCodePostal, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcAdrNomVoie"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcAdrVille"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcBankCategory"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcBankCodePaysIsoDomicile"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcBankHeadName"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcBankHeadId"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcCodeReferenceDestinataireFluxEdi"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoCpc, "cpcCodeRolePrincipal"), true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoCpc, "cpcGetInfoPaiementFiscalOnFluxEDI"), true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(lCpcNoEnreg, true);
                            // The last argument is always the integer for true.
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                new System.Nullable<int>(ClassesDAO.Library.iRenvIntegerWithBoolean(true)), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                            // The label shows the source cpcNoEnreg, converted to text.
                            ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg,
                                "Contacts " + Convert.ToString(lCpcNoEnreg));
                            rcdAdoCpc.MoveNext();
                        }
                        else
                        {
                            bErreurSurvenue = true;
                        }
                    }
                }

                rcdAdoCpc.Close();
            }
            catch (Exception excep)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererC_PE_Contact", szSqlQry, EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Roles go through TempPaProduit, where rows are keyed by workstation id and a GUID
        /// created for this run. The final stored procedure processes only this run's rows.
        /// </summary>
        private void TransfererC_PE_ContactRolesPredefinis(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szSqlQry = string.Empty;
            string szCpcBankCodeMFI, szGuidTempPaProduit;
            string szCpgBankCodeMFIWithoutCodePays, szCpgCodePaysIsoBankFromBankIdentifierCode;
            bool bErreurSurvenue;
            ADODB.Recordset rcdAdoTempPaProduit = new ADODB.RecordsetClass();

            try
            {
                // Both locals go by ref to RechCodeBanque, so C# requires them to be assigned
                // before the first call.
                szCpgBankCodeMFIWithoutCodePays = null;
                szCpgCodePaysIsoBankFromBankIdentifierCode = null;
                // One GUID per call. The workstation id and this GUID tag every staging insert and
                // are passed to the final procedure, so rows from other calls or workstations stay
                // apart in TempPaProduit.
                szGuidTempPaProduit = ClassesDAO.CopyLibrary.szCreateGUID(false);

                // Clears any rows under the same workstation and GUID before inserting.
                szSqlQry = "Delete From TempPaProduit ";
                szSqlQry += " Where tppNoPoste = ";
                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strArg.GetUserIdCoalaFrm(), false);
                szSqlQry += " And tppCodeApplication = ";
                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szGuidTempPaProduit, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                // Each role is joined to its contact and to the product that gives its role code.
                // Roles whose contact or product is missing drop out of the inner joins.
                szSqlQry = "Select Cpr01.cprNoEnreg, Prd01.prdCodeProduit, ";
                szSqlQry += "Cpc01.cpcBankCodeMFI, Cpc01.cpcCodeReferenceDestinataireFluxEdi ";
                szSqlQry += " From (C_PE_Contact As Cpc01 ";
                szSqlQry += " Inner Join C_PE_ContactRolePredefini As Cpr01 On (Cpc01.cpcNoEnreg = Cpr01.cprNoEnregCpc)) ";
                szSqlQry += " Inner Join Produits As Prd01 On (Prd01.prdNoEnreg = Cpr01.cprNoEnregPrd) ";

                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    // The filter applies to the role's cprNoChgtVersion. A contact's own version
                    // does not select its roles here.
                    szSqlQry += " Where Cpr01.cprNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, rcdAdoTempPaProduit, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;

                if (rcdAdoTempPaProduit.RecordCount > 0)
                {
                    /* Positionnement au plus petit No de la table C_PE_ContactRolesPredefinis de l'obligationsLegales.mdb */
                    rcdAdoTempPaProduit.MoveFirst();
                    bErreurSurvenue = false;
                    while (!(bErreurSurvenue))
                    {
                        if (!(rcdAdoTempPaProduit.EOF))
                        {
                            // Read once for both the split and the progress label.
                            szCpcBankCodeMFI = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoTempPaProduit, "cpcBankCodeMFI");

                            RechCodeBanque(szCpcBankCodeMFI, ref szCpgBankCodeMFIWithoutCodePays,
                                ref szCpgCodePaysIsoBankFromBankIdentifierCode);

                            // Seven columns: workstation id, run GUID, the source role id
                            // cprNoEnreg, the product code as role code, the split bank code and
                            // country, and the flow reference.
                            szSqlQry = "Insert Into TempPaProduit (";
                            szSqlQry += "tppNoPoste, tppCodeApplication, tppNoEnreg, ";
                            szSqlQry += "tppCodeRolePredefini, ";
                            szSqlQry += "tppCpgBankCodeMFIWithoutCodePays, ";
                            szSqlQry += "tppCpgCodePaysIsoBankFromCodeMFI, ";
                            szSqlQry += "tppCpcCodeReferenceDestinataireFluxEdi) ";
                            szSqlQry += "Values (";
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strArg.GetUserIdCoalaFrm(), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szGuidTempPaProduit, true);
                            szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(
                                ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdoTempPaProduit, "cprNoEnreg"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoTempPaProduit, "prdCodeProduit"), true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCpgBankCodeMFIWithoutCodePays, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szCpgCodePaysIsoBankFromBankIdentifierCode, true);
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(
                                ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdAdoTempPaProduit, "cpcCodeReferenceDestinataireFluxEdi"), false);
                            szSqlQry += ")";

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                                EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                            // The label shows the contact's bank code, so roles of the same
                            // contact repeat the same text.
                            ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg, "Contacts " + szCpcBankCodeMFI);
                            rcdAdoTempPaProduit.MoveNext();
                        }
                        else
                        {
                            bErreurSurvenue = true;
                        }
                    }
                }

                rcdAdoTempPaProduit.Close();

                // Runs after all roles are staged, so the procedure sees the complete set in one
                // call.
                szSqlQry = "EXECUTE procEEMajDatasAllRolesPredefinisOnCprFromObligationsLegales ";
                // The same workstation id and GUID as the staging rows. This call sits after the
                // if, so it runs even when no role was staged.
                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.strArg.GetUserIdCoalaFrm(), true);
                szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szGuidTempPaProduit, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlQry, strSynchroOlgArg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            catch (Exception excep)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererC_PE_ContactRolesPredefinis", szSqlQry, EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Copies one source Produits row into the product structures. It relies on the caller
        /// having already set strCaf, strMic and the three cached linked products.
        /// </summary>
        private void UpdateDatasFieldsForProduits(ref StruSynchroOlg strSynchroOlgArg)
        {
            // Category id and GUID come from strCaf, which the caller looked up for this row's
            // product type.
            strSynchroOlgArg.strPrd.vlPrdNoEnregCaf = strSynchroOlgArg.strCaf.vlCafNoEnreg;
            strSynchroOlgArg.strPrd.vszPrdRefGuidCaf = strSynchroOlgArg.strCaf.vszCafGuid;
            // The code comes from vszCodeProduit, which the caller must set from the current row
            // before calling.
            strSynchroOlgArg.strPrd.vszPrdCodeProduit = strSynchroOlgArg.vszCodeProduit;
            // Every column is read from the current row of the shared recordset. The caller must
            // not move rcdADOMdb between reading the row and calling this method.
            strSynchroOlgArg.strPrd.vszPrdLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdLibelleProduit");
            strSynchroOlgArg.strPrd.viPrdLettreDeMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdLettreDeMission");
            // Only the family code and category are set here. This method never looks the family
            // up; the caller's update path does that.
            strSynchroOlgArg.strFam.vszFamCodeFamille = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdCodeFamille");

            strSynchroOlgArg.strFam.vlFamNoEnregCaf = strSynchroOlgArg.strCaf.vlCafNoEnreg;
            strSynchroOlgArg.strFam.vszFamRefGuidCaf = strSynchroOlgArg.strCaf.vszCafGuid;
            // An empty family code clears the family and removes the product's family link.
            if (ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.strFam.vszFamCodeFamille) == "")
            {
                this.RazStructTables.RazStruTableFamille(strSynchroOlgArg.strFam);

                strSynchroOlgArg.strPrd.vlPrdNoEnregFam = null;
                strSynchroOlgArg.strPrd.vszPrdRefGuidFam = null;
            }

            // The mission link comes from strMic, which the caller either filled by lookup or
            // cleared when the row has no complete mission.
            strSynchroOlgArg.strPte.vlPteNoEnregMic = strSynchroOlgArg.strMic.vlMicNoEnreg;
            strSynchroOlgArg.strPte.vszPteRefGuidMic = strSynchroOlgArg.strMic.vszMicGuid;
            // strPte gets most of the source columns. The integer flags use vlNullValueDbADODB and
            // the text columns use vszNullValueDbADODB.
            strSynchroOlgArg.strPte.vszPteCommentaire = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdCommentaire");
            strSynchroOlgArg.strPte.vszPteEmplacementSignetNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEmplacementSignetNam");
            strSynchroOlgArg.strPte.viPteEtatDevisProjet = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEtatDevisProjet");
            strSynchroOlgArg.strPte.viPteEtatDevisPresentation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEtatDevisPresentation");
            strSynchroOlgArg.strPte.viPteEtatDevisLettreMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEtatDevisLettreMission");
            strSynchroOlgArg.strPte.viPteModeValorisationActivite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdModeValorisationActivite");
            strSynchroOlgArg.strPte.viPteModeValorisationCollaborateur = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdModeValorisationCollaborateur");
            strSynchroOlgArg.strPte.viPteModeValorisationNiveau = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdModeValorisationNiveau");
            strSynchroOlgArg.strPte.viPteValorProdRegrptSeulesDonneesProduitRegroupement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdValorProdRegrptSeulesDonneesProduitRegroupement");
            strSynchroOlgArg.strPte.viPteValorProdRegrptPrixQteSommeProduitsARegrouper = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdValorProdRegrptPrixQteSommeProduitsARegrouper");
            strSynchroOlgArg.strPte.viPteValorProdRegrptQtesProduitsARegrouper = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdValorProdRegrptQtesProduitsARegrouper");
            strSynchroOlgArg.strPte.viPteTypeFactureVentesEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeFactureVentesEcritureNam");
            strSynchroOlgArg.strPte.viPteTypeFactureAchatsEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeFactureAchatsEcritureNam");
            strSynchroOlgArg.strPte.viPteTypeFactureFraisGenerauxEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeFactureFraisGenerauxEcritureNam");
            strSynchroOlgArg.strPte.viPteTypeFactureBanqueEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeFactureBanqueEcritureNam");
            strSynchroOlgArg.strPte.viPteTypeFactureCaisseEcritureNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeFactureCaisseEcritureNam");
            strSynchroOlgArg.strPte.viPteTypeEcritureNamSalaires = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeEcritureNamSalaires");
            strSynchroOlgArg.strPte.viPteTypeEcritureNamRevision = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeEcritureNamRevision");
            strSynchroOlgArg.strPte.viPteTypeEcritureNamAnouveaux = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeEcritureNamAnouveaux");
            strSynchroOlgArg.strPte.viPteTypeEcritureNamAutres = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeEcritureNamAutres");
            strSynchroOlgArg.strPte.viPteTypeEcritureNamChevauchement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeEcritureNamChevauchement");
            strSynchroOlgArg.strPte.viPteTypeEcritureNamSituation = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeEcritureNamSituation");
            strSynchroOlgArg.strPte.viPteTypeEcritureNamDotations = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeEcritureNamDotations");
            strSynchroOlgArg.strPte.vlPteFieldForOrderBy = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdFieldForOrderBy");
            strSynchroOlgArg.strPte.viPtePrestationForEnteteDevisDimTravailNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdPrestationForEnteteDevisDimTravailNam");
            strSynchroOlgArg.strPte.viPtePrestationForMissionDevisPrestationNam = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdPrestationForMissionDevisPrestationNam");
            strSynchroOlgArg.strPte.viPteProduitCreeAutomatiquement = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdProduitCreeAutomatiquement");
            strSynchroOlgArg.strPte.viPtePrestationEffectueeParClientDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdPrestationEffectueeParClientDevis");
            strSynchroOlgArg.strPte.viPtePrestationLieeLogicielComptabilite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdPrestationLieeLogicielComptabilite");
            strSynchroOlgArg.strPte.viPteLogicielComptabiliteDonneesRecuperables = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdLogicielComptabiliteDonneesRecuperables");
            strSynchroOlgArg.strPte.viPteAjoutAutomPrestationOnModeleDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdAjoutAutomPrestationOnModeleDevis");
            strSynchroOlgArg.strPte.viPteAffectationToAllMissionsDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdAffectationToAllMissionsDevis");
            strSynchroOlgArg.strPte.viPteAffectationToAllModelesDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdAffectationToAllModelesDevis");
            strSynchroOlgArg.strPte.viPtePrestationVisibleInDimTravailDevis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdPrestationVisibleInDimTravailDevis");
            strSynchroOlgArg.strPte.viPteSignetNamLettreMissionNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdSignetNamLettreMissionNew");
            strSynchroOlgArg.strPte.viPteSignetNamLettreMissionOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdSignetNamLettreMissionOld");
            strSynchroOlgArg.strPte.viPteNatureFluxEdiReplaceFluxPcdtSamePeriod = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdNatureFluxEdiReplaceFluxPcdtSamePeriod");
            strSynchroOlgArg.strPte.viPteSignetPreImprimeSepa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdSignetPreImprimeSepa");
            strSynchroOlgArg.strPte.vszPteSignetNameOldAttributLettreMissionOld =
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                strSynchroOlgArg.rcdADOMdb, "prdSignetNameOldAttributLettreMissionOld"), true);
            // These two columns are read with vlfNullValueDbADODB rather than the integer reader.
            strSynchroOlgArg.strPte.vlfPteValeurCoefficientCritereQualitat = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdValeurCoefficientCritereQualitat");
            strSynchroOlgArg.strPte.vlfPteNombreStandardLettreMission = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdNombreStandardLettreMission");
            strSynchroOlgArg.strPte.viPteFormeJuridiqueSocietaire = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdFormeJuridiqueSocietaire");

            // strPra gets the legal form, the contact role flags and the flow settings from the
            // same source row.
            strSynchroOlgArg.strPra.vszPraCodeFormeJuridiqueCoala =
                ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                    strSynchroOlgArg.rcdADOMdb, "prdCodeFormeJuridiqueCoala"), true);
            strSynchroOlgArg.strPra.viPraEstPersonnePhysique = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEstPersonnePhysique");
            strSynchroOlgArg.strPra.viPraEstPersonneMorale = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEstPersonneMorale");
            strSynchroOlgArg.strPra.viPraContactSupprimableWithMongoToSql = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdContactSupprimableWithMongoToSql");
            strSynchroOlgArg.strPra.viPraRoleExemplaireUniqueInCpo = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdRoleExemplaireUniqueInCpo");
            strSynchroOlgArg.strPra.viPraPersonneExemplaireUniqueInCpo = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdPersonneExemplaireUniqueInCpo");
            strSynchroOlgArg.strPra.vlPraOrdreStatusFluxEDI = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdOrdreStatusFluxEDI");
            strSynchroOlgArg.strPra.viPraEstStatutFluxEDIPublication = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEstStatutFluxEDIPublication");
            strSynchroOlgArg.strPra.viPraEstStatutFluxEDIGeneration = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEstStatutFluxEDIGeneration");
            strSynchroOlgArg.strPra.viPraEstStatutFluxEDIEnvoi = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEstStatutFluxEDIEnvoi");
            strSynchroOlgArg.strPra.viPraEstStatutFluxEDIRemise = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEstStatutFluxEDIRemise");
            strSynchroOlgArg.strPra.viPraEstStatutFluxEDIAccuse = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEstStatutFluxEDIAccuse");
            strSynchroOlgArg.strPra.viPraEstStatutFluxEDIControle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdEstStatutFluxEDIControle");
            strSynchroOlgArg.strPra.viPraAppliFluxForFormatageTiretLibelleNatureFlux = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdAppliFluxForFormatageTiretLibelleNatureFlux");
            strSynchroOlgArg.strPra.vszPraAppliFluxLibelleNatureFluxAffiche =
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdAppliFluxLibelleNatureFluxAffiche");
            strSynchroOlgArg.strPra.viPraDestinataireFluxEdiOga = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdDestinataireFluxEdiOga");
            strSynchroOlgArg.strPra.viPraDestinataireFluxEdiBanqueCiale = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdDestinataireFluxEdiBanqueCiale");
            strSynchroOlgArg.strPra.viPraDestinataireFluxEdiBanqueDeFrance = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdDestinataireFluxEdiBanqueDeFrance");
            strSynchroOlgArg.strPra.viPraDestinataireFluxEdiDGFiP = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdDestinataireFluxEdiDGFiP");
            strSynchroOlgArg.strPra.viPraNatureFluxEdiDestinataireDefini = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdNatureFluxEdiDestinataireDefini");
            strSynchroOlgArg.strPra.viPraRoleContactEstGlobalForSQL = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdRoleContactEstGlobalForSQL");
            strSynchroOlgArg.strPra.viPraOrigLigneComptableSaisieManuelle = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdOrigLigneComptableSaisieManuelle");
            strSynchroOlgArg.strPra.viPraAppliFluxEdiGetInfoPaiementFiscal = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdAppliFluxEdiGetInfoPaiementFiscal");
            strSynchroOlgArg.strPra.vszPraCodeReferenceAppliFluxEDI = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdCodeReferenceAppliFluxEDI");
            strSynchroOlgArg.strPra.vszPraCodeAppliFluxEDIForPortailSageEDI = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdCodeAppliFluxEDIForPortailSageEDI");
            strSynchroOlgArg.strPra.vszPraCodeReferenceNatureFluxEDI = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdCodeReferenceNatureFluxEDI");

            // The linked product ids come from the caches filled by the caller, not from the
            // current source row.
            strSynchroOlgArg.strPte.vlPteNoEnregPrdValorProdRegrpt = strSynchroOlgArg.strPrdValorProdRegrpt.vlPrdNoEnreg;
            strSynchroOlgArg.strPte.vszPteRefGuidPrdValorProdRegrpt = strSynchroOlgArg.strPrdValorProdRegrpt.vszPrdGuid;
            strSynchroOlgArg.strPte.vlPteNoEnregPrdTypeFactureNam = strSynchroOlgArg.strPrdTypeFactureNam.vlPrdNoEnreg;
            strSynchroOlgArg.strPte.vszPteRefGuidPrdTypeFactureNam = strSynchroOlgArg.strPrdTypeFactureNam.vszPrdGuid;
            strSynchroOlgArg.strPte.vlPteNoEnregPrdTypeEcritureNam = strSynchroOlgArg.strPrdTypeEcritureNam.vlPrdNoEnreg;
            strSynchroOlgArg.strPte.vszPteRefGuidPrdTypeEcritureNam = strSynchroOlgArg.strPrdTypeEcritureNam.vszPrdGuid;
        }

        /// <summary>
        /// Inserts products missing from the target and updates those present. Presence is matched
        /// on code plus product type.
        /// </summary>
        private void TransfererProduitsLMObligations(ref StruSynchroOlg strSynchroOlgArg)
        {
            string szDataValorisationProduitRegroupement, szTypeEcritureForFactureNam, szTypeEcritureForEcritureNam;
            string szCodeMissionLM, szLibelleMissionLM, szTypeProduit;
            string szSqlQry = string.Empty;
            bool bErreurSurvenue;
            int lNbreEnregs;
            // A local recordset for the per-row probe on viewProduits01. The source walk itself
            // uses the shared rcdADOMdb because UpdateDatasFieldsForProduits reads it.
            ADODB.Recordset rcdAdoPrd01 = new ADODB.RecordsetClass();

            try
            {
                // Reads whole rows, because UpdateDatasFieldsForProduits takes dozens of columns
                // from the current row.
                szSqlQry = "Select * From Produits ";

                if (ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.vlNoEnregChgtVersion) != 0)
                {
                    szSqlQry += " Where prdNoChgtVersion = ";
                    szSqlQry += ClassesDAO.Library.szRenvNbreSQLInteger(strSynchroOlgArg.vlNoEnregChgtVersion, false);
                }

                // Sorting by type second keeps rows of one type together within each ordering
                // value. This lets the category lookup below be reused between rows.
                szSqlQry += " Order By prdFieldOrderByForChgtVersion DESC, prdTypeProduit";

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, strSynchroOlgArg.rcdADOMdb, szSqlQry,
                    strSynchroOlgArg.cnnMdb, EnumEndPrgException.No, EnumAffDialogException.No);
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;
                // Clears the reused lookup structures so that the first row always performs its
                // lookups.
                this.RazStructTables.RazStruTableProduits(strSynchroOlgArg.strPrdValorProdRegrpt);
                this.RazStructTables.RazStruTableProduits(strSynchroOlgArg.strPrdTypeFactureNam);
                this.RazStructTables.RazStruTableProduits(strSynchroOlgArg.strPrdTypeEcritureNam);

                if (strSynchroOlgArg.rcdADOMdb.RecordCount > 0)
                {
                    /* Positionnement au plus petit No de la table Produits de l'ObligationsLegales.mdb */
                    strSynchroOlgArg.rcdADOMdb.MoveFirst();
                    bErreurSurvenue = false;
                    while (!(bErreurSurvenue))
                    {
                        if (!(strSynchroOlgArg.rcdADOMdb.EOF))
                        {
                            // The mission code and label both have to be non-empty for a mission
                            // lookup below.
                            szCodeMissionLM = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdCodeMissionLM");
                            szLibelleMissionLM = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdLibelleMissionLM");
                            szTypeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdTypeProduit");
                            // Stored in the shared structure rather than a local, because
                            // UpdateDatasFieldsForProduits takes the product code from there.
                            strSynchroOlgArg.vszCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strSynchroOlgArg.rcdADOMdb, "prdCodeProduit");
                            szDataValorisationProduitRegroupement = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                strSynchroOlgArg.rcdADOMdb, "prdDataValorisationProduitRegroupement");
                            szTypeEcritureForFactureNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                strSynchroOlgArg.rcdADOMdb, "prdTypeEcritureForFactureNam");
                            szTypeEcritureForEcritureNam = ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                                strSynchroOlgArg.rcdADOMdb, "prdTypeEcritureForEcritureNam");

                            // Probes viewProduits01 in the target by code and type. The count is
                            // used only after the category check, to choose between insert and
                            // update.
                            szSqlQry = "Select * From viewProduits01 Where prdCodeProduit = ";
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.vszCodeProduit, false);
                            szSqlQry += " And prdTypeProduit = ";
                            szSqlQry += ClassesDAO.Library.szRenvChaineSQL(szTypeProduit, false);

                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdAdoPrd01, szSqlQry, strSynchroOlgArg.strArg);
                            lNbreEnregs = rcdAdoPrd01.RecordCount;
                            rcdAdoPrd01.Close();

                            // The category is looked up again only when the type changes from the
                            // previous row. A type with no category leaves vlCafNoEnreg at zero,
                            // and such rows are skipped below.
                            if (ClassesDAO.CopyLibrary.szNullVide(szTypeProduit) !=
                                ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.strCaf.vszCafCodeCategorie))
                            {
                                // Example with types A, A, B: row 1 looks up A, row 2 reuses it,
                                // and row 3 looks up B.
                                strSynchroOlgArg.strCaf.vszCafCodeCategorie = szTypeProduit;
                                ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                                    strSynchroOlgArg.strCaf);
                            }

                            // A mission is looked up only when both code and label are given.
                            // Otherwise the mission structure is cleared, so the product gets no
                            // mission link.
                            if ((ClassesDAO.CopyLibrary.szNullVide(szCodeMissionLM) != "") &&
                                (ClassesDAO.CopyLibrary.szNullVide(szLibelleMissionLM) != ""))
                            {
                                strSynchroOlgArg.strMic.vszMicCodeMission = szCodeMissionLM;
                                strSynchroOlgArg.strMic.vszMicLibelleMission = szLibelleMissionLM;
                                ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithCodeLibelle(strSynchroOlgArg.strArg,
                                    strSynchroOlgArg.strMic);
                            }
                            else
                            {
                                this.RazStructTables.RazStruTableMissionCode(strSynchroOlgArg.strMic);
                            }

                            // The three linked products are cached by code across rows and looked
                            // up only when their code changes. The Bis structures hold their extra
                            // data so strPte and strPra stay free for the current product.
                            if (ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.strPrdValorProdRegrpt.vszPrdCodeProduit) !=
                                ClassesDAO.CopyLibrary.szNullVide(szDataValorisationProduitRegroupement))
                            {
                                // Each cached product is searched within its own start-up
                                // category: VALORPRODREGRPT, TYPEFACTURENAM and TYPEECRITURENAM in
                                // this order.
                                strSynchroOlgArg.strPrdValorProdRegrpt.vlPrdNoEnregCaf = strSynchroOlgArg.strCafValorProdRegrpt.vlCafNoEnreg;
                                strSynchroOlgArg.strPrdValorProdRegrpt.vszPrdCodeProduit = szDataValorisationProduitRegroupement;

                                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                                    strSynchroOlgArg.strPrdValorProdRegrpt, strSynchroOlgArg.strPteBis, strSynchroOlgArg.strPraBis);
                            }

                            if (ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.strPrdTypeFactureNam.vszPrdCodeProduit) !=
                                ClassesDAO.CopyLibrary.szNullVide(szTypeEcritureForFactureNam))
                            {
                                strSynchroOlgArg.strPrdTypeFactureNam.vlPrdNoEnregCaf = strSynchroOlgArg.strCafTypeFactureNam.vlCafNoEnreg;
                                strSynchroOlgArg.strPrdTypeFactureNam.vszPrdCodeProduit = szTypeEcritureForFactureNam;

                                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                                    strSynchroOlgArg.strPrdTypeFactureNam, strSynchroOlgArg.strPteBis, strSynchroOlgArg.strPraBis);
                            }

                            if (ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.strPrdTypeEcritureNam.vszPrdCodeProduit) !=
                                ClassesDAO.CopyLibrary.szNullVide(szTypeEcritureForEcritureNam))
                            {
                                strSynchroOlgArg.strPrdTypeEcritureNam.vlPrdNoEnregCaf = strSynchroOlgArg.strCafTypeEcritureNam.vlCafNoEnreg;
                                strSynchroOlgArg.strPrdTypeEcritureNam.vszPrdCodeProduit = szTypeEcritureForEcritureNam;

                                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                                    strSynchroOlgArg.strPrdTypeEcritureNam, strSynchroOlgArg.strPteBis, strSynchroOlgArg.strPraBis);
                            }

                            // Products are written only when their category exists in the target.
                            if ((ClassesDAO.CopyLibrary.lNullZero(strSynchroOlgArg.strCaf.vlCafNoEnreg) != 0))
                            {
                                // Zero probe rows means the product is inserted. One or more means
                                // it is updated.
                                if (lNbreEnregs == 0)
                                {
                                    // All structures are cleared before filling a new product, so
                                    // no field from the previous row leaks into the insert.
                                    this.RazStructTables.RazStruTableProduits(strSynchroOlgArg.strPrd);
                                    this.RazStructTables.RazStruTableProduitTer(strSynchroOlgArg.strPte);
                                    this.RazStructTables.RazStruTableProduitAutre(strSynchroOlgArg.strPra);
                                    this.RazStructTables.RazStruTableFamille(strSynchroOlgArg.strFam);

                                    // Filled from the source after the clears. The add routine
                                    // receives the product, its two extension structures, the
                                    // category and the family.
                                    this.UpdateDatasFieldsForProduits(ref strSynchroOlgArg);
                                    this.ReecritAjoutEnreg01.bAddRechEnregInTableProduits(ref strSynchroOlgArg.strArg,
                                        ref strSynchroOlgArg.strPrd, ref strSynchroOlgArg.strPte, ref strSynchroOlgArg.strPra,
                                        ref strSynchroOlgArg.strCaf, ref strSynchroOlgArg.strFam);
                                }
                                else
                                {
                                    // This first call sets the code and category id that the
                                    // lookup searches by. The lookup then loads the existing
                                    // target product.
                                    this.UpdateDatasFieldsForProduits(ref strSynchroOlgArg);
                                    // The lookup fills the target ids and GUIDs of the existing
                                    // product. The data from the source row is then reapplied on
                                    // top of them before the update.
                                    ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strSynchroOlgArg.strArg,
                                        strSynchroOlgArg.strPrd, strSynchroOlgArg.strPte, strSynchroOlgArg.strPra);
                                    // This second pass also redoes the family step. An empty
                                    // family code clears vlPrdNoEnregFam and vszPrdRefGuidFam,
                                    // even if the lookup had loaded them.
                                    this.UpdateDatasFieldsForProduits(ref strSynchroOlgArg);

                                    // The extension tables point to the product by both id and
                                    // GUID, and both must match the product found.
                                    strSynchroOlgArg.strPte.vlPteNoEnregPrd = strSynchroOlgArg.strPrd.vlPrdNoEnreg;
                                    strSynchroOlgArg.strPte.vszPteRefGuidPrd = strSynchroOlgArg.strPrd.vszPrdGuid;
                                    strSynchroOlgArg.strPra.vlPraNoEnregPrd = strSynchroOlgArg.strPrd.vlPrdNoEnreg;
                                    strSynchroOlgArg.strPra.vszPraRefGuidPrd = strSynchroOlgArg.strPrd.vszPrdGuid;

                                    // A non-empty family code is looked up in the target. If it is
                                    // absent, it is created with a new GUID. The product is then
                                    // linked to that family.
                                    if (ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.strFam.vszFamCodeFamille) != "")
                                    {
                                        /* mise à jour au cas où modif */
                                        strSynchroOlgArg.strFamNew = strSynchroOlgArg.strFam;

                                        // strFamNew receives strFam just before this call, so the
                                        // search uses the family code and category staged by
                                        // UpdateDatasFieldsForProduits.
                                        if (!ClassesDAO.RechEnregTables.bRechEnregTableFamilleWithCode(strSynchroOlgArg.strArg,
                                            strSynchroOlgArg.strFamNew))
                                        {
                                            // A missing family is added from the staged code and
                                            // category, with a GUID created just before the add.
                                            strSynchroOlgArg.strFam.vszFamGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
                                            this.ReecritAjoutEnreg01.bAddRechEnregInTableFamille(ref strSynchroOlgArg.strArg,
                                                ref strSynchroOlgArg.strFam);
                                        }
                                        else
                                        {
                                            // When found, the target family replaces the staged
                                            // one, so the product link below gets the target's id
                                            // and GUID.
                                            strSynchroOlgArg.strFam = strSynchroOlgArg.strFamNew;
                                        }

                                        strSynchroOlgArg.strPrd.vlPrdNoEnregFam = strSynchroOlgArg.strFam.vlFamNoEnreg;
                                        strSynchroOlgArg.strPrd.vszPrdRefGuidFam = strSynchroOlgArg.strFam.vszFamGuid;
                                    }

                                    // Rows with an empty family code reach this update with the
                                    // family link cleared.
                                    this.ReecritAjoutEnreg01.bUpdateEnregTableProduits(ref strSynchroOlgArg.strArg, ref strSynchroOlgArg.strPrd,
                                        ref strSynchroOlgArg.strPte, ref strSynchroOlgArg.strPra);
                                }
                            }

                            // Progress is reported for every row, including rows skipped for a
                            // missing category. The label shows the product type.
                            ClassesDAO.SynchroObligations01.AffCpteurForSynchroObligations(strSynchroOlgArg, "Produits " + szTypeProduit);
                            strSynchroOlgArg.rcdADOMdb.MoveNext();
                        }
                        else
                        {
                            bErreurSurvenue = true;
                        }
                    }
                }

                strSynchroOlgArg.rcdADOMdb.Close();
            }
            catch (Exception excep)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excep,
                    "TransfererProduitsLMObligations", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                    EnumAffButtonContinueQuit.AffContinueAffQuit, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
                ClassesDAO.SynchroObligations01.AfterCatchOlg(ref strSynchroOlgArg);
            }
        }

        /// <summary>
        /// Looks up each fixed category code in order. The chain stops at the first code that is
        /// not found: bRechCafForDec becomes false and the remaining categories are not looked up.
        /// Every later step that reads strCaf...Nam relies on this flag being true.
        /// </summary>
        private void RechEnregInCafForDetailCategComptable(ref StruSynchroOlg strSynchroOlgArg)
        {
            // Reset to true on every call, so the chain starts fresh each run.
            strSynchroOlgArg.bRechCafForDec = true;

            /* Rech Clef Etrangere dans Origine ************************************************** */
            if (strSynchroOlgArg.bRechCafForDec)
            {
                // Eleven codes are checked in turn. The first three scope the cached products in
                // TransfererProduitsLMObligations. ETATDEVISNAM and FILIERENAM serve
                // TraiterOneEnregForDef. METIERNAM, FRANCHISENAM, TYPEINTERVNAM, SALARIENAM and
                // TRANCHECANAM serve TraiterOneEnregForDec. ACTGENNAM serves
                // TransfererCategorieComptable.
                strSynchroOlgArg.strCafValorProdRegrpt.vszCafCodeCategorie = "VALORPRODREGRPT";
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafValorProdRegrpt))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }

            if (strSynchroOlgArg.bRechCafForDec)
            {
                strSynchroOlgArg.strCafTypeFactureNam.vszCafCodeCategorie = "TYPEFACTURENAM";
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafTypeFactureNam))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }

            if (strSynchroOlgArg.bRechCafForDec)
            {
                strSynchroOlgArg.strCafTypeEcritureNam.vszCafCodeCategorie = "TYPEECRITURENAM";
                // Example: if TYPEECRITURENAM is missing, the flag turns false here at the third
                // step. The remaining eight codes are then neither set nor searched.
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafTypeEcritureNam))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }

            /* Rech Clef Etrangere dans Cible **************************************************** */
            if (strSynchroOlgArg.bRechCafForDec)
            {
                strSynchroOlgArg.strCafEtatDevisNam.vszCafCodeCategorie = "ETATDEVISNAM";
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafEtatDevisNam))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }

            if (strSynchroOlgArg.bRechCafForDec)
            {
                strSynchroOlgArg.strCafMetierNam.vszCafCodeCategorie = "METIERNAM";
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafMetierNam))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }

            if (strSynchroOlgArg.bRechCafForDec)
            {
                strSynchroOlgArg.strCafFranchiseNam.vszCafCodeCategorie = "FRANCHISENAM";
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafFranchiseNam))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }

            if (strSynchroOlgArg.bRechCafForDec)
            {
                strSynchroOlgArg.strCafTypeIntervNam.vszCafCodeCategorie = "TYPEINTERVNAM";
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafTypeIntervNam))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }

            if (strSynchroOlgArg.bRechCafForDec)
            {
                // The code searched for strCafSalairesNam is SALARIENAM, as written here.
                strSynchroOlgArg.strCafSalairesNam.vszCafCodeCategorie = "SALARIENAM";
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafSalairesNam))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }

            if (strSynchroOlgArg.bRechCafForDec)
            {
                strSynchroOlgArg.strCafTranchesCANam.vszCafCodeCategorie = "TRANCHECANAM";
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafTranchesCANam))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }

            if (strSynchroOlgArg.bRechCafForDec)
            {
                strSynchroOlgArg.strCafActGenNam.vszCafCodeCategorie = "ACTGENNAM";
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafActGenNam))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }

            /* FiliereNam sur Devis document filiere car saut de ligne par filiere */
            if (strSynchroOlgArg.bRechCafForDec)
            {
                // Last in the chain, so a false flag here still leaves the ten earlier categories
                // filled. The entry point nevertheless skips every dependent transfer.
                strSynchroOlgArg.strCafFiliereNam.vszCafCodeCategorie = "FILIERENAM";
                if (!ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strSynchroOlgArg.strArg,
                    strSynchroOlgArg.strCafFiliereNam))
                {
                    strSynchroOlgArg.bRechCafForDec = false;
                }
            }
        }

        /// <summary>
        /// Entry point. It locates the obligations database under the global bases folder and opens
        /// the source and destination connections. It then copies the tables in a fixed order and
        /// closes both connections. A null or zero change-version number copies whole tables; any
        /// other value copies only the rows tagged with that version.
        /// </summary>
        public void LancerSynchroObligationsProduitsLM(ref StruArg strArgArg, System.Nullable<int> vlNoEnregChgtVersionArg)
        {
            // One structure serves the whole run. Each transfer receives it by ref, so caches,
            // counters, connections and the shared recordset carry from one call to the next.
            StruSynchroOlg strSynchroOlgBase = new StruSynchroOlg(this.ArgumentsDAO, this.ClassesDAO);
            // Initialize runs before any field is set, so the assignments below are not
            // overwritten by it.
            strSynchroOlgBase.Initialize();
            strSynchroOlgBase.strArg = strArgArg;
            // The path joins the global bases folder, passed through szRajouteAntiBarre, with the
            // fixed file name. The same path is checked and then used to open the source.
            strSynchroOlgBase.szPathFileNameObligationsLegalesMdb = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathGlobalBases2000()) + "ObligationsLegales.Mdb";
            // Every transfer reads this value to decide whether to add its NoChgtVersion filter.
            strSynchroOlgBase.vlNoEnregChgtVersion = vlNoEnregChgtVersionArg;

            // If the database file is not found, nothing is opened or copied. The call is asked to
            // show a dialog in that case.
            if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strSynchroOlgBase.szPathFileNameObligationsLegalesMdb,
                EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
            {
                // Opens the source and destination connections that every later call uses through
                // cnnMdb and strArg. It runs only after the file check succeeds.
                ClassesDAO.SynchroObligations01.OuvrirBaseOrigDestObligations(ref strSynchroOlgBase);

                /* transfert des tables de paramétrage liées aux produits lettres de mission et obligation légales */
                this.RechEnregInCafForDetailCategComptable(ref strSynchroOlgBase);
                // Every table except ParametreGI depends on the category lookups found by
                // RechEnregInCafForDetailCategComptable. If any of those categories is missing,
                // only ParametreGI is copied.
                if ((strSynchroOlgBase.bRechCafForDec))
                {
                    // Produits must come first. CategorieComptable, DetailCategComptable and
                    // DevisDocumentFiliere later look up products by code and category, so those
                    // products must already exist in the target.
                    this.TransfererProduitsLMObligations(ref strSynchroOlgBase);
                    // The product lookups in TraiterOneEnregForDec and
                    // TransfererCategorieComptable also rely on the categories found before this
                    // block.
                    this.TransfererCategorieComptable(ref strSynchroOlgBase);
                    this.TransfererLibelleNAF(ref strSynchroOlgBase);
                    this.TransfererPaCategorieFamille(ref strSynchroOlgBase);
                    this.TransfererPaPcfFieldMdb(ref strSynchroOlgBase);
                    this.TransfererPaProduit(ref strSynchroOlgBase);
                    this.TransfererC_PE_Contact(ref strSynchroOlgBase);
                    this.TransfererC_PE_ContactRolesPredefinis(ref strSynchroOlgBase);

                    // These fields describe PaPcfFieldMdb for the deletion helper. It runs after
                    // the Pa tables are copied and before DetailCategComptable.
                    strSynchroOlgBase.lNbreEltsFK = 0;
                    strSynchroOlgBase.vszFieldNameNoEnregPrd = "";
                    strSynchroOlgBase.vszNameTableObligations = "PaPcfFieldMdb";
                    strSynchroOlgBase.vszRadicalTableObligations = "pad";

                    ClassesDAO.SynchroObligations01.SupprimerEnregUneTableAccessADODBObligations(ref strSynchroOlgBase);
                    // DetailCategComptable comes after CategorieComptable here, because its rows
                    // find their category by label in the target.
                    this.TransfererDetailCategComptable(ref strSynchroOlgBase);
                    this.TransfererDevisDocumentFiliere(ref strSynchroOlgBase);
                }
                // This runs outside the category check, so parameters are updated even when the
                // reference categories are missing.
                this.TransfererParametreGI(ref strSynchroOlgBase);
                // Sits inside the file check only, so both connections are closed whether or not
                // the category check allowed the main block to run.
                ClassesDAO.SynchroObligations01.CloseBaseOrigDestObligations(ref strSynchroOlgBase);
            }
        }
    }
}
