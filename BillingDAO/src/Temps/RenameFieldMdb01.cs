/*
 * Brings a collaborator's local Access time base up to the current schema, taking one of three
 * paths chosen in LancerTesterChangementVersionGiTempsMdbWithPath. A missing file is replaced by a
 * template copied from the global bases folder and then filled from SQL Server or from XML files.
 * A file without a Version table is backed up to GiTempsSau1.mdb and replaced by the template, and
 * its unsent Production lines are copied across and re-linked. Any other file is converted in
 * place by adding new columns, copying data, dropping old columns and rebuilding indexes. Every
 * step shares one StruTravBdd: its table name, field name, type, length and required fields act as
 * the arguments of the next helper, and strOpenGiTempsMdbDAO holds the workspace, both databases
 * and the current TableDef, so each caller must set those fields just before each call.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Linq;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data.SqlClient;
using ADODB;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Temps
{
    /// <summary>
    /// The class keeps no per-run state beyond its two injected objects. Everything a run needs
    /// travels in the StruTravBdd passed down, which
    /// LancerTesterChangementVersionGiTempsMdbWithPath builds fresh each time it runs.
    /// </summary>
    public class RenameFieldMdb01
    {
        /// <summary>
        /// ArgumentsDAO feeds the main-form display and the filter lookup, and it is handed to
        /// every StruTravBdd, StruMouli and StruEnvoiVersCool built in this class.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ClassesDAO gives access to the helper libraries (CopyLibrary, CopyLibraries, Library,
        /// LibraryBdd) and to the sibling steps called here, such as RenameFieldMdb02,
        /// RenameFieldMdb03, RecupXmlTP01 and VerifBdd01.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Both references are stored as given and are not checked, so a null one only surfaces as
        /// an exception at its first member access.
        /// </summary>
        public RenameFieldMdb01(ArgumentsDAO myArgumentsDAO, 
            ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Reads vszTypeField, vszFieldName, vlLongueurFieldChar and bRequiredField from the
        /// structure and creates one column on whatever TableDef dsTableClient currently holds. For
        /// example, type "Char" with length 38 and not required gives a dbText field with
        /// AllowZeroLength true, DefaultValue "Null", Required false and Size 38. Type "Date" with
        /// required true gives a dbDate field with no default and Required true.
        /// </summary>
        private void AddFieldOnTable(StruTravBdd strTravBddArg)
        {
            DAO.Field dfDAO;
            DAO.DataTypeEnum fieldTypeDAO;
            // datCounter marks the AutoNumber case, which shares dbLong with LONG but needs an
            // extra attribute. createField stays false for an unrecognised name, and then nothing
            // is created or appended.
            bool datCounter;
            bool createField;

            createField = false;
            datCounter = false;
            // Because the type name is upper-cased, mixed-case names from the rename lists, such
            // as "AutoIncrField", "Char" or "Long", match these labels.
            switch (Strings.UCase(this.ClassesDAO.CopyLibrary
                .szNullVide(strTravBddArg.vszTypeField)))
            {
                // AUTOINCRFIELD and LONG both give a 32-bit dbLong. Only the datCounter flag set
                // here tells them apart further down.
                case "AUTOINCRFIELD":
                    fieldTypeDAO = DAO.DataTypeEnum.dbLong;
                    datCounter = true;
                    createField = true;
                    break;
                case "LONG":
                    fieldTypeDAO = DAO.DataTypeEnum.dbLong;
                    createField = true;
                    break;
                // INT gives DAO's 16-bit dbInteger, which has a narrower range than the dbLong
                // used for LONG.
                case "INT":
                    fieldTypeDAO = DAO.DataTypeEnum.dbInteger;
                    createField = true;
                    break;
                case "DATE":
                    fieldTypeDAO = DAO.DataTypeEnum.dbDate;
                    createField = true;
                    break;
                // CHAR yields a variable-length dbText field, whose size is taken from
                // vlLongueurFieldChar further down.
                case "CHAR":
                    fieldTypeDAO = DAO.DataTypeEnum.dbText;
                    createField = true;
                    break;
                case "DOUBLE":
                    fieldTypeDAO = DAO.DataTypeEnum.dbDouble;
                    createField = true;
                    break;
                case "BOOLEAN":
                    fieldTypeDAO = DAO.DataTypeEnum.dbBoolean;
                    createField = true;
                    break;
                // MEMO qualifies for AllowZeroLength like text, but it receives no Size, because
                // only dbText is sized below.
                case "MEMO":
                    fieldTypeDAO = DAO.DataTypeEnum.dbMemo;
                    createField = true;
                    break;
                // An unknown or empty type name creates nothing. The dbBoolean value here only
                // satisfies definite assignment and is never used.
                default:
                    fieldTypeDAO = DAO.DataTypeEnum.dbBoolean;
                    break;
            }

            if (createField)
            {
                // The field is created on the current TableDef held in dsTableClient. The caller
                // must have positioned it on the target table first.
                dfDAO = strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient
                    .CreateField(strTravBddArg.vszFieldName, fieldTypeDAO);

                // Only text-like fields accept AllowZeroLength. An optional text field allows ""
                // so that migrated empty strings do not fail validation.
                switch (fieldTypeDAO)
                {
                    case DAO.DataTypeEnum.dbText:
                    case DAO.DataTypeEnum.dbMemo:
                    case DAO.DataTypeEnum.dbChar:
                        if (!strTravBddArg.bRequiredField)
                        {
                            dfDAO.AllowZeroLength = true;
                        }
                        break;
                }

                if (datCounter)
                {
                    // 16 is the DAO auto-increment attribute. An AutoNumber gets no default value,
                    // since it is assigned by the engine.
                    dfDAO.Attributes = 16; // dbAutoIncrField
                }
                else
                {
                    // Date fields are left without a Null default. Other optional fields get a
                    // Null default.
                    if ((fieldTypeDAO != DAO.DataTypeEnum.dbDate) 
                        && !strTravBddArg.bRequiredField)
                    {
                        // DefaultValue holds an expression, so the word Null sets a Null default
                        // rather than storing the four letters as text.
                        dfDAO.DefaultValue = "Null";
                    }
                }
                // Required is applied in every case, AutoNumber included. The callers in this
                // class pass true only for proNoEnreg, proDate, colCodeCollabo and amiCodeCollabo.
                dfDAO.Required = strTravBddArg.bRequiredField;
                if (fieldTypeDAO == DAO.DataTypeEnum.dbText)
                {
                    // Size applies only to Text. Memo and numeric types ignore
                    // vlLongueurFieldChar, and a Null length becomes 0 through lNullZero.
                    dfDAO.Size = this.ClassesDAO.CopyLibrary
                        .lNullZero(strTravBddArg.vlLongueurFieldChar);
                }

                // Until Append, the Field exists only in memory. Once it is appended, the column
                // exists for every existing row but holds no copied data yet, so the rename
                // helpers copy the old values straight afterwards.
                strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Fields.Append(dfDAO);
            }
        }

        /// <summary>
        /// AddFieldOnTable is reached only through this method, so every column added in this class
        /// passes the table-name match and the field-existence check first.
        /// </summary>
        private void TesteAddFieldOnTableMdb(StruTravBdd strTravBddArg)
        {
            // Every TableDef is scanned and matched by case-insensitive name. The field is added
            // only when the table matches and does not already have it, so the call can be
            // repeated.
            for (int i = 0; i <= strTravBddArg.strOpenGiTempsMdbDAO
                .bddGiTempsMdb.TableDefs.Count - 1; i++)
            {
                // The loop moves dsTableClient through every table and leaves it on the last
                // TableDef, not on the matched one. Code that relies on dsTableClient later must
                // set it again.
                strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient =
                    strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.TableDefs[i];

                // Because of the &&, bRechFieldBddClient runs only for the table whose name
                // matches, and only after dsTableClient has been moved onto that table.
                if ((Strings.UCase(this.ClassesDAO.CopyLibrary
                    .szNullVide(strTravBddArg.vszTableName)) == Strings.UCase(
                    strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Name)) &&
                        !this.ClassesDAO.LibraryBdd.bRechFieldBddClient(strTravBddArg))
                {
                    AddFieldOnTable(strTravBddArg);
                }
            }
        }

        /// <summary>
        /// Opens GiTempsSau1.mdb in the workspace. OpenDAOWorkSpace runs first because OpenDatabase
        /// is called on DAOWorkSpace. Every exception is swallowed, so the only sign of failure is
        /// bBddOpenGiTempsSau1MdbDAO staying false, which the entry point tests before transferring
        /// lines.
        /// </summary>
        private void OpenBddGiTempsSau1Mdb(StruTravBdd strTravBddArg)
        {
            try
            {
                strTravBddArg.strOpenGiTempsMdbDAO.OpenDAOWorkSpace();
                if (!strTravBddArg.strOpenGiTempsMdbDAO.bBddOpenGiTempsSau1MdbDAO)
                {
                    // The backup is opened read-write, not exclusively (false), and the flag keeps
                    // it from being opened twice.
                    strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsSau1Mdb = 
                        strTravBddArg.strOpenGiTempsMdbDAO.DAOWorkSpace.OpenDatabase(
                        strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsSau1Mdb, false);

                    strTravBddArg.strOpenGiTempsMdbDAO
                        .bBddOpenGiTempsSau1MdbDAO = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Drops the column vszFieldName from the table named vszTableName, matching table names
        /// without regard to case. Callers that drop indexed columns run SupprimerIndexKeys on the
        /// table first.
        /// </summary>
        private void SupprimerFieldMdb(StruTravBdd strTravBddArg)
        {
            for (int i = 0; i <= strTravBddArg.strOpenGiTempsMdbDAO
                .bddGiTempsMdb.TableDefs.Count - 1; i++)
            {
                // As in TesteAddFieldOnTableMdb, dsTableClient ends on the last TableDef once the
                // loop has finished.
                strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient = strTravBddArg
                    .strOpenGiTempsMdbDAO.bddGiTempsMdb.TableDefs[i];

                // The field is deleted only if it exists, so dropping a column already gone is a
                // no-op rather than an error.
                if ((Strings.UCase(this.ClassesDAO.CopyLibrary
                    .szNullVide(strTravBddArg.vszTableName)) == Strings.UCase(
                    strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Name)) &&
                    this.ClassesDAO.LibraryBdd.bRechFieldBddClient(strTravBddArg))
                {
                    strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient
                        .Fields.Delete(strTravBddArg.vszFieldName);
                }
            }
        }

        /// <summary>
        /// Deletes every index of the table named vszTableName, the primary key included, and
        /// leaves other tables as they are. Any index wanted afterwards has to be recreated, as
        /// AddIndexOnProduction and AddIndexOnCollaborateurs do for their tables. Example: indexes
        /// A, B and C give the names [A, B, C, null, null] and lMaxIV 3, and the loop deletes A, B
        /// and C, stopping when the counter reaches 3.
        /// </summary>
        private void SupprimerIndexKeys(StruTravBdd strTravBddArg)
        {
            int iCountIVArr = 0;
            // bTestSortieDlIV is the exit flag of the do-while. It is set once the counter passes
            // the last captured index.
            bool bTestSortieDlIV = false;
            int i = 0;
            for (i = 0; i <= strTravBddArg.strOpenGiTempsMdbDAO
                .bddGiTempsMdb.TableDefs.Count - 1; i++)
            {
                strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient =
                    strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.TableDefs[i];

                if ((Strings.UCase(this.ClassesDAO.CopyLibrary
                    .szNullVide(strTravBddArg.vszTableName))) ==
                    (Strings.UCase(strTravBddArg.strOpenGiTempsMdbDAO
                    .dsTableClient.Name)))
                {
                    // Index names are copied into an array first because deleting from Indexes
                    // shifts the remaining entries. Deleting by running index would skip every
                    // other one. The array has two more slots than needed, and only the first
                    // Count slots are used.
                    string[] arrIndexesTempsMdbDAO = new string[
                        strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient
                            .Indexes.Count + 1 + 1];

                    for (iCountIVArr = 0; iCountIVArr <= strTravBddArg
                        .strOpenGiTempsMdbDAO.dsTableClient
                        .Indexes.Count - 1; iCountIVArr++)
                    {
                        DAO.Index DAO_Index = strTravBddArg.strOpenGiTempsMdbDAO
                            .dsTableClient.Indexes[iCountIVArr];

                        arrIndexesTempsMdbDAO[iCountIVArr] = DAO_Index.Name;
                    }

                    // lMaxIV is read before any deletion, so it keeps the original count while
                    // Indexes.Count falls with each Delete.
                    int lMaxIV = (strTravBddArg.strOpenGiTempsMdbDAO
                        .dsTableClient.Indexes.Count);
                    iCountIVArr = 0;
                    // If a table has no index, the do-while would otherwise try to delete an empty
                    // name, so it is guarded by the count.
                    if (lMaxIV > 0)
                    {
                        bTestSortieDlIV = false;
                        do
                        {
                            strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient
                                .Indexes.Delete(arrIndexesTempsMdbDAO[iCountIVArr]);
                            iCountIVArr++;
                            if (iCountIVArr > (lMaxIV - 1))
                            {
                                bTestSortieDlIV = true;
                            }
                        } while (!(bTestSortieDlIV));
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every saved query in the database, whatever vszTableName holds, because it works
        /// on bddGiTempsMdb.QueryDefs rather than on one table. Example: two queries give the names
        /// [Q1, Q2, null, null] and lMaxIV 2, and the loop deletes Q1, then Q2, then exits.
        /// </summary>
        private void SupprimerVuesMdb(StruTravBdd strTravBddArg)
        {
            DAO.QueryDef DAO_QueryDef;
            int lMaxIV;
            // Query names are taken as a snapshot for the same reason as indexes: deleting
            // renumbers the QueryDefs collection.
            string[] arrQueryDefsGiTempsMdbDAO = new string[strTravBddArg.strOpenGiTempsMdbDAO
                .bddGiTempsMdb.QueryDefs.Count + 1 + 1];

            for (int i = 0; i <= strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.QueryDefs.Count - 1; i++)
            {
                DAO_QueryDef = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.QueryDefs[i];
                arrQueryDefsGiTempsMdbDAO[i] = DAO_QueryDef.Name;
            }

            // The count is read after the snapshot and before the first Delete, so it fixes how
            // many names the loop consumes.
            lMaxIV = (strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.QueryDefs.Count);
            int iCountIVArr = 0;
            // The guard keeps a database without saved queries from reaching Delete with a null
            // name.
            if (lMaxIV > 0)
            {
                bool bTestSortieDlIV = false;
                do
                {
                    strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb
                        .QueryDefs.Delete(arrQueryDefsGiTempsMdbDAO[iCountIVArr]);
                    iCountIVArr = iCountIVArr + 1;
                    if (iCountIVArr > (lMaxIV - 1))
                    {
                        bTestSortieDlIV = true;
                    }
                } while (!(bTestSortieDlIV));
            }
        }

        /// <summary>
        /// Replaces the collaborator's main base with the template. The source is the global bases
        /// folder joined through szRajouteAntiBarre to szNameBaseGiTempsMdb, which the entry point
        /// sets to "GiTemps.mdb". The target is szPathNameCollGiTempsMdb, so both files carry the
        /// same name.
        /// </summary>
        private void CopierBaseGiTempsMdb(StruTravBdd strTravBddArg)
        {
            try
            {
                string szPathSourceForMdb = null;
                string szPathDestinationCollabo = null;

                // The template comes from the global bases folder, under the same file name as the
                // collaborator's base.
                szPathSourceForMdb = this.ClassesDAO.CopyLibrary
                    .szRajouteAntiBarre(this.ClassesDAO.CoalaIni.szPathGlobalBases2000())
                    + strTravBddArg.strOpenGiTempsMdbDAO.szNameBaseGiTempsMdb;

                // The destination folder is cut from the full collaborator path, so the folder
                // check and creation below target the folder that will hold the copied base.
                szPathDestinationCollabo = this.ClassesDAO.CopyLibrary
                    .szExtraitPathWithoutFileName(
                    strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb);

                // An existing base is deleted first because FileCopy does not overwrite a locked
                // or read-only target reliably. Every error in this method is swallowed, so a
                // failed copy leaves no base.
                if (this.ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(
                    strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb,
                    EnumAffDialogException.No))
                {
                    FileSystem.Kill(strTravBddArg.strOpenGiTempsMdbDAO
                        .szPathNameCollGiTempsMdb);
                }

                // On a first run the collaborator folder may not exist yet. It is created before
                // FileCopy, which needs an existing target folder.
                if (!this.ClassesDAO.Library.bTesteExisteRepertoire(
                    szPathDestinationCollabo,
                        EnumAffDialogException.No))
                {
                    this.ClassesDAO.CopyLibraries
                        .CreerRepertoire(szPathDestinationCollabo);
                }

                FileSystem.FileCopy(
                    szPathSourceForMdb, strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the current base to GiTempsSau1.mdb. Unlike CopierBaseGiTempsMdb it rethrows, so
        /// a failed backup reaches the catch of LancerTesterChangementVersionGiTempsMdbWithPath and
        /// the template copy that follows is never made.
        /// </summary>
        private void CopierBaseGiTempsSau1Mdb(StruTravBdd strTravBddArg)
        {
            try
            {
                // The previous backup is replaced each time. Only the last old base is kept.
                if (this.ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(
                    strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsSau1Mdb,
                        EnumAffDialogException.No))
                {
                    FileSystem.Kill(strTravBddArg.strOpenGiTempsMdbDAO
                        .szPathNameCollGiTempsSau1Mdb);
                }

                FileSystem.FileCopy(strTravBddArg
                    .strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, strTravBddArg
                    .strOpenGiTempsMdbDAO.szPathNameCollGiTempsSau1Mdb);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs on the freshly filled template after TransfererLignesNonEnvoyees and replaces old
        /// line numbers with new ones. Example: an old TP line with id_lig 7 was added with
        /// proRefLigCollabo 7 and received AutoNumber proNoEnreg 120. A KM line whose dev was 7 got
        /// proRefGiTemps 7, so the lookup here finds that TP line, writes 120 into the KM line's
        /// proNoEnregProTP and writes the TP line's proGuid into proGuidRefTP.
        /// </summary>
        private void AffecterChampDevWithOldVersion(StruTravBdd strTravBddArg)
        {
            DAO.Recordset rcDAOProTP;
            DAO.Recordset rcDAOProTemps;
            string szGetRecordSet = "Select * From Production ";
            szGetRecordSet = szGetRecordSet + "Where proCodeCategorie In ('KM', 'FM', 'FD')";
            // The outer set is a dynaset because each row is edited in place while the set is
            // walked.
            rcDAOProTemps = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(
                szGetRecordSet, DAO.RecordsetTypeEnum.dbOpenDynaset);
            // RecordCount on a dynaset is positive whenever there is at least one row, so zero
            // means empty and the loop is skipped.
            if (rcDAOProTemps.RecordCount > 0)
            {
                rcDAOProTemps.MoveFirst();
                bool bTestExitInterm = false;
                do
                {
                    // The loop ends on EOF, after MoveNext passes the last row. The RecordCount
                    // test above keeps MoveFirst away from an empty set.
                    if (!rcDAOProTemps.EOF)
                    {
                        // The inner query is built from this row's proRefGiTemps, formatted by
                        // szRenvNbreSQLInteger, and restricted to TP lines.
                        szGetRecordSet = "Select * From Production Where proRefLigCollabo = ";
                        szGetRecordSet = szGetRecordSet + 
                            this.ClassesDAO.Library.szRenvNbreSQLInteger(
                                this.ClassesDAO.LibraryBdd.vlNullValueDbDAO(
                                rcDAOProTemps, "proRefGiTemps"), false);
                        szGetRecordSet = szGetRecordSet + " And proCodeCategorie = 'TP'";
                        // A new inner recordset is opened and closed for every outer row, so the
                        // number of lookups equals the number of KM, FM and FD lines.
                        rcDAOProTP = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(szGetRecordSet,
                            DAO.RecordsetTypeEnum.dbOpenDynaset);
                        // Récuperer le numéro de ligne du temps passé.
                        int? vlRecupNoEnregProTP = null;
                        string vszRecupGuidTP = null;
                        // Without a matching TP line, both link fields are written Null.
                        if (rcDAOProTP.RecordCount > 0)
                        {
                            // If several TP lines carry the same reference, the first record of
                            // the inner set supplies both values.
                            vlRecupNoEnregProTP = this.ClassesDAO.LibraryBdd
                                .vlNullValueDbDAO(rcDAOProTP, "proNoEnreg");
                            vszRecupGuidTP = this.ClassesDAO.LibraryBdd
                                .vszNullValueDbDAO(rcDAOProTP, "proGuid");
                        }
                        // The inner set is closed before the outer row is edited, so at most one
                        // lookup recordset is open at a time.
                        rcDAOProTP.Close();

                        rcDAOProTemps.Edit();
                        this.ClassesDAO.LibraryBdd
                            .SetDbValueIntegerToFieldDAO(rcDAOProTemps, "proNoEnregProTP", 
                            vlRecupNoEnregProTP);

                        this.ClassesDAO.LibraryBdd
                            .SetDbValueStringToFieldDAO(rcDAOProTemps, "proGuidRefTP", 
                            vszRecupGuidTP);
                        // Each row is saved before MoveNext, because moving off an edited DAO row
                        // discards the edit.
                        rcDAOProTemps.Update();
                        rcDAOProTemps.MoveNext();
                    }
                    else
                    {
                        bTestExitInterm = true;
                    }
                } while (!bTestExitInterm);
            }
            rcDAOProTemps.Close();
        }

        /// <summary>
        /// Public variant that works on any open DAO database and pairs lines by GUID rather than
        /// by old line number. Each KM, FM or FD line looks up the TP line named by its
        /// proGuidRefTP and copies that line's proNoEnreg and proCodeCollabo. Because the line's
        /// own proCodeCollabo is overwritten too, a line with no matching TP line ends with an
        /// empty code.
        /// </summary>
        public void AffecterChampProNoEnregProTPWithNewVersionDAO(
            DAO.Database bddArg)
        {
            DAO.Recordset rcDAOProTP;
            DAO.Recordset rcDAOProTemps;
            string szGetRecordSet = "Select * From Production ";
            szGetRecordSet = szGetRecordSet + "Where proCodeCategorie In ('KM', 'FM', 'FD')";
            rcDAOProTemps = bddArg.OpenRecordset(
                szGetRecordSet, DAO.RecordsetTypeEnum.dbOpenDynaset);
            if (rcDAOProTemps.RecordCount > 0)
            {
                rcDAOProTemps.MoveFirst();
                bool bTestExitInterm = false;
                do
                {
                    if (!rcDAOProTemps.EOF)
                    {
                        // Récuperer le code collabo du temps passé.
                        int? vlRecupNoEnregProTP = null;
                        string vszRecupCodeCollaboTP = null;

                        // Braces are stripped from a Null-safe copy of proGuidRefTP. The raw
                        // value, unchanged, is used in the first half of the query below.
                        string szGuidRefGiTempsFD = this.ClassesDAO
                            .CopyLibrary.szEnleverAccoladesOfGUID(
                            this.ClassesDAO.CopyLibrary.szNullVide(
                            this.ClassesDAO.LibraryBdd.vszNullValueDbDAO(rcDAOProTemps,
                            "proGuidRefTP")));
                        // The reference GUID is matched both as stored and with braces removed. A
                        // line written with braces, such as {ABC-...}, then still finds a TP line
                        // stored as ABC-....
                        szGetRecordSet = "Select * From Production Where (proGuid = ";
                        szGetRecordSet = szGetRecordSet + 
                            this.ClassesDAO.Library.szRenvChaineSQL(
                            this.ClassesDAO.LibraryBdd.vszNullValueDbDAO(rcDAOProTemps,
                            "proGuidRefTP"), false);
                        szGetRecordSet = szGetRecordSet + " Or proGuid = " + 
                            this.ClassesDAO.Library.szRenvChaineSQL(szGuidRefGiTempsFD, false) + ")";
                        // There are no parentheses around the two proGuid tests, so the category
                        // filter applies to the pair as a whole and only TP lines can match.
                        szGetRecordSet = szGetRecordSet + " And proCodeCategorie = 'TP'";
                        rcDAOProTP = bddArg.OpenRecordset(szGetRecordSet, DAO
                            .RecordsetTypeEnum.dbOpenDynaset);

                        // Récuperer le numéro de ligne du temps passé.
                        if (rcDAOProTP.RecordCount > 0)
                        {
                            vlRecupNoEnregProTP = this.ClassesDAO.LibraryBdd
                                .vlNullValueDbDAO(rcDAOProTP, "proNoEnreg");
                            vszRecupCodeCollaboTP = this.ClassesDAO.LibraryBdd
                                .vszNullValueDbDAO(rcDAOProTP, "proCodeCollabo");
                        }
                        rcDAOProTP.Close();

                        // When no TP line matches, both fields are written as Null. This runs for
                        // every KM/FM/FD row, not only linked ones.
                        rcDAOProTemps.Edit();
                        this.ClassesDAO.LibraryBdd
                            .SetDbValueStringToFieldDAO(rcDAOProTemps, "proCodeCollabo", 
                            vszRecupCodeCollaboTP);
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                            rcDAOProTemps, "proNoEnregProTP", vlRecupNoEnregProTP);
                        rcDAOProTemps.Update();
                        rcDAOProTemps.MoveNext();
                    }
                    else
                    {
                        bTestExitInterm = true;
                    }
                } while (!(bTestExitInterm));
            }
            rcDAOProTemps.Close();
        }

        /// <summary>
        /// ADO variant of the method above, working on a Connection supplied by the caller. It
        /// differs in one case: when no TP line matches, an FD line keeps its own proCodeCollabo,
        /// read from the outer row, while KM and FM lines get Null. Example: an FD line with code
        /// "abc" and no TP match keeps "abc" and gets proNoEnregProTP Null, and a KM line in the
        /// same case ends with both fields Null.
        /// </summary>
        public void AffecterChampProNoEnregProTPWithNewVersionADODB(
            StruArg strArgArg, Connection cnnArg)
        {
            // Both recordsets are created once. The inner one is reopened through
            // OpenRecordSetADODBWithCnnArg for every outer row and closed again at the end of each
            // pass.
            Recordset rcADODBProTP = new Recordset();
            Recordset rcADODBProTemps = new Recordset();
            string szGetRecordSet = "Select * From Production ";
            szGetRecordSet = szGetRecordSet + "Where proCodeCategorie In ('KM', 'FM', 'FD')";

            this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(
                strArgArg, rcADODBProTemps, szGetRecordSet, cnnArg);

            if (rcADODBProTemps.RecordCount > 0)
            {
                rcADODBProTemps.MoveFirst();
                bool bTestExitInterm = false;
                do
                {
                    if (!rcADODBProTemps.EOF)
                    {
                        // Récuperer le code collabo du temps passé.
                        int? vlRecupNoEnregProTP = null;
                        string vszRecupCodeCollaboTP = null;

                        string szGuidRefGiTempsFD = this.ClassesDAO
                            .CopyLibrary.szEnleverAccoladesOfGUID(
                            this.ClassesDAO.CopyLibrary.szNullVide(
                            this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcADODBProTemps,
                            "proGuidRefTP")));

                        string szRecupCodeCate = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(
                            rcADODBProTemps, "proCodeCategorie");

                        szGetRecordSet = "Select * From Production Where (proGuid = ";
                        szGetRecordSet = szGetRecordSet + 
                            this.ClassesDAO.Library.szRenvChaineSQL(
                            this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcADODBProTemps,
                            "proGuidRefTP"), false);
                        szGetRecordSet = szGetRecordSet + " Or proGuid = " + 
                            this.ClassesDAO.Library.szRenvChaineSQL(szGuidRefGiTempsFD, false) + ")";
                        szGetRecordSet = szGetRecordSet + " And proCodeCategorie = 'TP'";

                        this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(
                            strArgArg, rcADODBProTP, szGetRecordSet, cnnArg);

                        // Récuperer le numéro de ligne du temps passé.
                        if (rcADODBProTP.RecordCount > 0)
                        {
                            vlRecupNoEnregProTP = this.ClassesDAO.LibraryBdd
                                .vlNullValueDbADODB(rcADODBProTP, "proNoEnreg");
                            vszRecupCodeCollaboTP = this.ClassesDAO.LibraryBdd
                                .vszNullValueDbADODB(rcADODBProTP, "proCodeCollabo");
                        }
                        else
                        {
                            // The explicit null restates the initial value, so both outputs are
                            // set on this branch whatever the category.
                            vlRecupNoEnregProTP = null;
                            // The category is read before rcADODBProTP is reused, because the
                            // switch needs the outer row's value.
                            switch (szRecupCodeCate)
                            {
                                case "FD":
                                    vszRecupCodeCollaboTP = this.ClassesDAO.LibraryBdd
                                        .vszNullValueDbADODB(rcADODBProTemps, "proCodeCollabo");
                                    break;
                                default:
                                    vszRecupCodeCollaboTP = null;
                                    break;
                            }
                        }
                        rcADODBProTP.Close();

                        // With ADO no Edit call is needed: assigning a field value starts the
                        // edit, and Update commits it before MoveNext leaves the row.
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcADODBProTemps,
                            "proCodeCollabo", vszRecupCodeCollaboTP);
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcADODBProTemps,
                            "proNoEnregProTP", vlRecupNoEnregProTP);
                        rcADODBProTemps.Update();
                        rcADODBProTemps.MoveNext();
                    }
                    else
                    {
                        bTestExitInterm = true;
                    }
                } while (!(bTestExitInterm));
            }
            // Both recordsets are closed through the helper at the end. The inner one is also
            // closed inside the loop after each lookup.
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcADODBProTemps);
            this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcADODBProTP);
        }

        /// <summary>
        /// Opens the main base through strOpenGiTempsMdbDAO and runs the GUID-based pairing on it.
        /// The database is left open, so closing it falls to the caller.
        /// </summary>
        public void AffecterChampDevNewVersion(StruTravBdd strTravBddArg)
        {
            strTravBddArg.strOpenGiTempsMdbDAO.OpenBddGiTempsMdbStruTravBddDAO();
            AffecterChampProNoEnregProTPWithNewVersionDAO(strTravBddArg
                .strOpenGiTempsMdbDAO.bddGiTempsMdb);
        }

        /// <summary>
        /// Copies the unsent lines of the old base (bddGiTempsSau1Mdb, old column names) into the
        /// Production table of the template (bddGiTempsMdb, new names), one AddNew per old row,
        /// then rebuilds the links between lines and clears the temporary references. Both
        /// databases must be open, which the entry point checks through bBddOpenGiTempsSau1MdbDAO
        /// before calling.
        /// </summary>
        private void TransfererLignesNonEnvoyees(StruTravBdd strTravBddArg)
        {
            // The target is opened by table name as a dynaset and is used only to append rows with
            // AddNew.
            DAO.Recordset rcDAOProTps = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb
                .OpenRecordset("Production", DAO.RecordsetTypeEnum.dbOpenDynaset);
            DAO.Recordset rcDAOProSau1;
            string szGetRecordSet = "Select * From Production ";
            // Only rows with no ref_lig (0 or Null) are carried over. These are the lines not yet
            // sent, and all other rows are dropped with the old file.
            szGetRecordSet = szGetRecordSet + "Where ref_lig = 0 Or ref_lig Is Null ";
            // Ordering by date, then category descending, makes every TP line of a day precede its
            // other categories such as KM, FM and FD. New AutoNumber values are then allocated in
            // that order.
            szGetRecordSet = szGetRecordSet + "Order By dte, cat DESC";

            rcDAOProSau1 = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsSau1Mdb
                .OpenRecordset(szGetRecordSet, DAO.RecordsetTypeEnum.dbOpenDynaset);
            if (rcDAOProSau1.RecordCount > 0)
            {
                rcDAOProSau1.MoveFirst();
                bool bTestExitInterm = false;
                do
                {
                    if (!rcDAOProSau1.EOF)
                    {
                        // Each new row gets a fresh AutoNumber proNoEnreg in the template. The old
                        // id_lig is kept only in proRefLigCollabo, for the pairing pass.
                        rcDAOProTps.AddNew();

                        // A Null dte is replaced by today's date, so every carried-over line gets
                        // a proDate and, further down, a vintage year.
                        if (!this.ClassesDAO.LibraryBdd.bTesteIsNullDbDAO(rcDAOProSau1, "dte"))
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                                rcDAOProTps, "proDate", rcDAOProSau1, "dte");
                        }
                        else
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldDAO(
                                rcDAOProTps, "proDate", this.ClassesDAO.CopyLibrary.vDateJour());
                        }

                        // SetDbValueRcdToRcdDAO takes the target recordset and field first, then
                        // the source recordset and field. These code columns are copied value for
                        // value.
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proCodeEntite", rcDAOProSau1, "ent");
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proCodeGroupe", rcDAOProSau1, "grp");
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proCodeCollabo", rcDAOProSau1, "col");
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proCodeDossier", rcDAOProSau1, "dos");
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proCodeMission", rcDAOProSau1, "mis");

                        // An empty or Null vintage is rebuilt as a four-digit year, taken from the
                        // line date or, without a date, from today.
                        if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(
                            this.ClassesDAO.LibraryBdd.vszNullValueDbDAO(
                            rcDAOProSau1, "mil"))) == 0)
                        {
                            if (!this.ClassesDAO.LibraryBdd.bTesteIsNullDbDAO(rcDAOProSau1, "dte"))
                            {
                                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(
                                    rcDAOProTps, "proCodeMillesime",
                                    this.ClassesDAO.Library.szRenvoieAnneeAAAA(
                                    this.ClassesDAO.LibraryBdd.vDateNullValueDbDAO(
                                    rcDAOProSau1, "dte")));
                            }
                            else
                            {
                                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(
                                    rcDAOProTps, "proCodeMillesime",
                                    this.ClassesDAO.Library.szRenvoieAnneeAAAA(
                                    this.ClassesDAO.CopyLibrary.vDateJour()));
                            }
                        }
                        else
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                                rcDAOProTps, "proCodeMillesime", rcDAOProSau1, "mil");
                        }

                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proLieu", rcDAOProSau1, "pie");
                        // cat feeds both proCodeCategorie and proTypeProduit, so the two columns
                        // start equal on every carried-over line.
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proCodeCategorie", rcDAOProSau1, "cat");
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proTypeProduit", rcDAOProSau1, "cat");
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proCodeProduit", rcDAOProSau1, "pro");
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proLibelle", rcDAOProSau1, "Lib");
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proNombre", rcDAOProSau1, "nbr");

                        // A TP line is a time line and never points to another time line, so its
                        // link is forced to Null whatever dev holds.
                        if (this.ClassesDAO.CopyLibrary.szNullVide(
                            this.ClassesDAO.LibraryBdd.vszNullValueDbDAO(
                            rcDAOProSau1, "cat")) == "TP")
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                                rcDAOProTps, "proNoEnregProTP", null);
                        }
                        else if (Information.IsNumeric(
                            this.ClassesDAO.LibraryBdd.vszNullValueDbDAO(
                            rcDAOProSau1, "dev")))
                        {
                            // Example: a KM line with dev "7" gets proNoEnregProTP 7 here, the old
                            // TP number, and AffecterChampDevWithOldVersion later replaces it with
                            // the TP line's new proNoEnreg. A dev of "x" gives Null instead.
                            this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                                rcDAOProTps, "proNoEnregProTP", rcDAOProSau1, "dev");
                        }
                        else
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                                rcDAOProTps, "proNoEnregProTP", null);
                        }

                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proPrixRevientTotal", rcDAOProSau1, "mt");
                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proPrixVenteTotal", rcDAOProSau1, "mtV");

                        if (this.ClassesDAO.CopyLibrary.szNullVide(
                            this.ClassesDAO.LibraryBdd.vszNullValueDbDAO(
                            rcDAOProSau1, "cat")) == "FM")
                        {
                            double dbArgMontant = this.ClassesDAO.CopyLibrary.lfNullZero(
                                this.ClassesDAO.LibraryBdd.vlfNullValueDbDAO(rcDAOProSau1, "tva"));
                            // FM amounts between 19.6 and 19.61 inclusive are not copied, so
                            // proMontantTVA_FM keeps the template default for those rows. Any
                            // other value, including 0, is copied.
                            if (!((dbArgMontant >= 19.6) && (dbArgMontant <= 19.61))) // Gestion de la TVA à 19.60 et 19.61.
                            {
                                this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                                    rcDAOProTps, "proMontantTVA_FM", rcDAOProSau1, "tva");
                            }
                        }

                        // nonF is read as a Boolean through bNullBoolean and stored as 1 or 0, so
                        // proLigneNonFacturable holds a number rather than a Yes/No value.
                        if (this.ClassesDAO.Library.bNullBoolean(
                            this.ClassesDAO.LibraryBdd.vbNullValueDbDAO(rcDAOProSau1, "nonF")))
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                                rcDAOProTps, "proLigneNonFacturable", 1);
                        }
                        else
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                                rcDAOProTps, "proLigneNonFacturable", 0);
                        }

                        this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                            rcDAOProTps, "proRefLigCollabo", rcDAOProSau1, "id_lig");
                        // Every carried-over line receives a new upper-case GUID, because the old
                        // schema has none and proGuid is indexed unique on the new one.
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(
                            rcDAOProTps, "proGuid", this.ClassesDAO.CopyLibrary.szCreateGUID(true)); // GUID en majuscule.

                        // These new-schema columns have no source in the old base, so they are
                        // written as Null explicitly.
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(
                            rcDAOProTps, "proGuidRefTP", null);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(
                            rcDAOProTps, "proNomSite", null);
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(
                            rcDAOProTps, "proCollaboDateHeureXML", null);

                        // dev also goes into proRefGiTemps, which AffecterChampDevWithOldVersion
                        // matches against proRefLigCollabo to find the TP line. A non-numeric dev
                        // leaves the line unpaired.
                        if (Information.IsNumeric(
                            this.ClassesDAO.LibraryBdd.vszNullValueDbDAO(
                            rcDAOProSau1, "dev")))
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdDAO(
                                rcDAOProTps, "proRefGiTemps", rcDAOProSau1, "dev");
                        }
                        else
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                                rcDAOProTps, "proRefGiTemps", null);
                        }

                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(
                            rcDAOProTps, "proEtatEnCours", null);
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                            rcDAOProTps, "proRepriseAN", null);
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                            rcDAOProTps, "proForfaitFD", null);
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                            rcDAOProTps, "proNonRevalorisable", null);
                        // Carried-over lines are marked as not sent (0) so they are picked up by
                        // the next send.
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                            rcDAOProTps, "proLigneEnvoyee", 0);

                        // Update must come before the next AddNew, because DAO drops a pending new
                        // row when another AddNew or a move replaces it.
                        rcDAOProTps.Update();
                        rcDAOProSau1.MoveNext();
                    }
                    else
                    {
                        bTestExitInterm = true;
                    }
                } while (!(bTestExitInterm));
            }
            // Both recordsets are closed before the pairing pass, which opens its own recordsets
            // on the template.
            rcDAOProSau1.Close();
            rcDAOProTps.Close();

            // This runs only after every old line has been appended, because it pairs each
            // KM/FM/FD line with the TP line whose proRefLigCollabo equals its proRefGiTemps. Both
            // values come from the old id_lig/dev columns.
            AffecterChampDevWithOldVersion(strTravBddArg);

            // Once the pairing is stored in proNoEnregProTP and proGuidRefTP, the temporary
            // old-row references are cleared so they are not mistaken for live links later.
            szGetRecordSet = "Update Production Set proRefGiTemps = Null";
            this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                strTravBddArg, szGetRecordSet);

            szGetRecordSet = "Update Production Set proRefLigCollabo = Null";
            this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                    strTravBddArg, szGetRecordSet);
        }

        /// <summary>
        /// Deletes collaborators whose code is empty or Null. bRechFieldOnTableMdbWithStruTravBdd
        /// is steered by vszTableName and vszFieldName, so both are set before each check, and they
        /// are left at "Collaborateurs" and "col" when the method returns.
        /// </summary>
        private void SupprimerColCodeCollaboVideNull(StruTravBdd strTravBddArg)
        {
            strTravBddArg.vszTableName = "Collaborateurs";
            strTravBddArg.vszFieldName = "colCodeCollabo";
            if (this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(strTravBddArg))
            {
                // The cleanup runs for whichever column name the table has, old or new.
                string szGetRecordSet = "Delete From Collaborateurs Where ";
                szGetRecordSet = szGetRecordSet + "colCodeCollabo = '' Or colCodeCollabo Is NULL";
                this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                    strTravBddArg, szGetRecordSet);
            }

            strTravBddArg.vszTableName = "Collaborateurs";
            strTravBddArg.vszFieldName = "col";
            if (this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(strTravBddArg))
            {
                string szGetRecordSet = "Delete From Collaborateurs Where ";
                szGetRecordSet = szGetRecordSet + "col = '' Or col Is NULL";
                this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                    strTravBddArg, szGetRecordSet);
            }
        }

        /// <summary>
        /// Imports the collaborator's XML time files into the main base through RecupXmlTP01, using
        /// a cloned argument set switched to collaborator mode. Errors are shown and logged with
        /// EnumEndPrgException.No, so the entry point goes on to ReadXmlAcrWithStruTravBdd.
        /// </summary>
        private void MajGiTempsMdbWithFilesXml(StruTravBdd strTravBddArg)
        {
            StruMouli strMoulRdWrFiles = new StruMouli(ArgumentsDAO, ClassesDAO);

            try
            {
                strMoulRdWrFiles.Initialize();
                // A clone is used so that the collaborator and delete flags set below do not leak
                // into the caller's arguments.
                strMoulRdWrFiles.strArg = strTravBddArg.strArg.Clone();
                strMoulRdWrFiles.strArg.strArgTrait.bCollaboFrm = true;
                strMoulRdWrFiles.strArg.strArgTrait.vszCodeCollaboSiteFrm = strTravBddArg
                    .vszCodeCollabo; // Version multi-sites.
                // The XML time files are deleted once read, so a later run does not import them
                // again.
                strMoulRdWrFiles.strArg.strArgTrait.bDeleteFileXmlFrm = true;

                // The import receives the main base path and the collaborator folder, not the open
                // DAO handle.
                this.ClassesDAO.RecupXmlTP01.LancerRecupFichierXML_TP(
                    strMoulRdWrFiles.strArg, strTravBddArg.strOpenGiTempsMdbDAO
                        .szPathNameCollGiTempsMdb, strTravBddArg.vszPathBaseCollabo);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex, "MajGiTempsMdbWithFilesXmlDAO", strTravBddArg.strOpenGiTempsMdbDAO
                        .szPathNameCollGiTempsMdb, EnumWithArgLineCmde.Yes,
                        EnumEndPrgException.No,
                        EnumAffDialogException.Yes,
                        EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Called from RenommerSupprimerOneFieldProMdb for dev, after proNoEnregProTP has been
        /// added and before dev is dropped. Example: dev "15" stores 15 and dev "abc" stores Null.
        /// Rows whose dev is Null are not selected and keep proNoEnregProTP as it was created.
        /// </summary>
        private void AffecterProNoEnregProTPWithDev(StruTravBdd strTravBddArg)
        {
            DAO.Recordset rcAddDAO;
            string szAddSql = "Select * From Production ";
            szAddSql = szAddSql + "Where dev Is Not Null";
            rcAddDAO = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb
                .OpenRecordset(szAddSql, DAO.RecordsetTypeEnum.dbOpenDynaset);
            if (rcAddDAO.RecordCount > 0)
            {
                rcAddDAO.MoveFirst();
                bool bTestExitInterm = false;
                do
                {
                    if (!rcAddDAO.EOF)
                    {
                        rcAddDAO.Edit();
                        // Non-numeric dev values become Null instead of raising on
                        // Convert.ToInt32.
                        if (Information.IsNumeric(this.ClassesDAO
                            .LibraryBdd.vszNullValueDbDAO(rcAddDAO, "dev")))
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                                rcAddDAO, "proNoEnregProTP", Convert.ToInt32(
                                    this.ClassesDAO.LibraryBdd.vszNullValueDbDAO(
                                    rcAddDAO, "dev")));
                        }
                        else
                        {
                            this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldDAO(
                                rcAddDAO, "proNoEnregProTP", null);
                        }
                        rcAddDAO.Update();
                        rcAddDAO.MoveNext();
                    }
                    else
                    {
                        bTestExitInterm = true;
                    }
                } while (!(bTestExitInterm));
            }
            rcAddDAO.Close();
        }

        /// <summary>
        /// Renames a Production column as add, copy, drop. It adds szNewFieldNameArg if missing,
        /// copies the values when szOldFieldNameArg exists, then drops the old column. Example:
        /// ("nbr", "proNombre", "Double", 0, false) adds a Double proNombre, runs Update Production
        /// Set proNombre = nbr and drops nbr. On a second run the new column exists and the old one
        /// is gone, so nothing changes.
        /// </summary>
        private void RenommerSupprimerOneFieldProMdb(StruTravBdd strTravBddArg,
            string szOldFieldNameArg, string szNewFieldNameArg,
            string szTypeFieldArg, int lLenFieldArg, bool bRequiredFieldArg)
        {
            // lLenFieldArg matters only for Char targets, because AddFieldOnTable sizes dbText
            // fields alone.
            strTravBddArg.vszTypeField = szTypeFieldArg;
            strTravBddArg.vszFieldName = szNewFieldNameArg;
            strTravBddArg.vszTableName = "Production";
            strTravBddArg.vlLongueurFieldChar = lLenFieldArg;
            strTravBddArg.bRequiredField = bRequiredFieldArg;
            TesteAddFieldOnTableMdb(strTravBddArg);

            strTravBddArg.vszFieldName = szOldFieldNameArg;
            // The old column is looked up on the table name set above, now with the old field name
            // in vszFieldName.
            if (this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(
                strTravBddArg))
            {
                // No data is copied into an AutoNumber target, since its values are generated. The
                // old id_lig is simply dropped after the new proNoEnreg is added.
                if ((Strings.UCase(szTypeFieldArg)) != "AUTOINCRFIELD")
                {
                    // dev may hold text, so it cannot be copied with a plain UPDATE into a Long
                    // column. AffecterProNoEnregProTPWithDev converts row by row and nulls the
                    // non-numeric values.
                    if (Strings.UCase(szOldFieldNameArg) == "DEV")
                    {
                        AffecterProNoEnregProTPWithDev(strTravBddArg);
                    }
                    else
                    {
                        // Column names are concatenated into the SQL unquoted, so both names must
                        // be plain identifiers.
                        string szGetRecordSet = "Update Production Set " +
                            szNewFieldNameArg + " = " + szOldFieldNameArg; // Obligatoire sinon les champs is null à "Null".
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                            strTravBddArg, szGetRecordSet);
                    }
                }
            }

            // The old field name is set again here because the Add and Search steps above left the
            // shared structure holding other values.
            strTravBddArg.vszFieldName = szOldFieldNameArg;
            strTravBddArg.vszTableName = "Production";
            SupprimerFieldMdb(strTravBddArg);
        }

        private void SupprimerOneFieldProMdb(StruTravBdd strTravBddArg, string szFieldNameArg)
        {
            strTravBddArg.vszFieldName = szFieldNameArg;
            strTravBddArg.vszTableName = "Production";
            SupprimerFieldMdb(strTravBddArg);
        }

        private void SupprimerOneFieldColMdb(StruTravBdd strTravBddArg, string szFieldNameArg)
        {
            strTravBddArg.vszFieldName = szFieldNameArg;
            strTravBddArg.vszTableName = "Collaborateurs";
            SupprimerFieldMdb(strTravBddArg);
        }

        private void SupprimerOneFieldAmiMdb(StruTravBdd strTravBddArg, string szFieldNameArg)
        {
            strTravBddArg.vszFieldName = szFieldNameArg;
            strTravBddArg.vszTableName = "AcRecChgtMiss";
            SupprimerFieldMdb(strTravBddArg);
        }

        /// <summary>
        /// Converts Production to the new column set in a fixed order. mois, Type, pu, puV, ver,
        /// regrp and aN are dropped with no replacement. Text columns are created with 20, 100 or
        /// 255 characters, and numeric and date columns pass a length of 0, which AddFieldOnTable
        /// ignores.
        /// </summary>
        private void RenommerSupprimerFieldsProMdb(StruTravBdd strTravBddArg)
        {
            // Null dates are filled with today before the rename, because proDate is created
            // Required and copying Null into it would fail.
            string szUpdateDataSql = "Update Production Set dte = " + 
                this.ClassesDAO.Library.szRenvDateSQL(
                this.ClassesDAO.CopyLibrary.vDateJour(), false, false);
            szUpdateDataSql = szUpdateDataSql + " " + "Where" + " " + "dte Is Null";
            this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                    strTravBddArg, szUpdateDataSql);

            // id_lig is dropped before the rename call. That call then finds no old column, adds
            // proNoEnreg as a new AutoNumber and copies nothing.
            SupprimerOneFieldProMdb(strTravBddArg, "id_lig");
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "id_lig", "proNoEnreg", "AutoIncrField", 0, true);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "dte", "proDate", "Date", 0, true);
            SupprimerOneFieldProMdb(strTravBddArg, "mois");
            SupprimerOneFieldProMdb(strTravBddArg, "Type");
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "cat", "proTypeProduit", "Char", 20, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "ent", "proCodeEntite", "Char", 100, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "grp", "proCodeGroupe", "Char", 100, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "col", "proCodeCollabo", "Char", 100, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "dos", "proCodeDossier", "Char", 100, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "mis", "proCodeMission", "Char", 100, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "mil", "proCodeMillesime", "Char", 100, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "pie", "proLieu", "Char", 255, false); 
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "pro", "proCodeProduit", "Char", 100, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "Lib", "proLibelle", "Char", 255, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "nbr", "proNombre", "Double", 0, false);
            // dev is renamed after proNoEnreg exists, because the row-by-row conversion writes
            // through an editable recordset on Production.
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "dev", "proNoEnregProTP", "Long", 0, false);
            SupprimerOneFieldProMdb(strTravBddArg, "pu");
            SupprimerOneFieldProMdb(strTravBddArg, "puV");
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "mt", "proPrixRevientTotal", "Double", 0, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "mtV", "proPrixVenteTotal", "Double", 0, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "tva", "proMontantTVA_FM", "Double", 0, false);
            SupprimerOneFieldProMdb(strTravBddArg, "ver");
            SupprimerOneFieldProMdb(strTravBddArg, "regrp");
            // ref_lig becomes proNoEnregLfa first, because the copy into proLigneEnvoyee below
            // reads that column.
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "ref_lig", "proNoEnregLfa", "Long", 0, false);
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "nonF", "proLigneNonFacturable", "Long", 0, false);
            SupprimerOneFieldProMdb(strTravBddArg, "aN");
            RenommerSupprimerOneFieldProMdb(strTravBddArg, "ref_lig_collabo", "proRefLigCollabo", "Long", 0, false);

            // The columns added from here on have no old counterpart. They are only added, and
            // only proLigneEnvoyee is then filled, from proNoEnregLfa.
            strTravBddArg.vszTypeField = "Long";
            strTravBddArg.vszFieldName = "proNoEnregMis";
            strTravBddArg.vszTableName = "Production";
            strTravBddArg.vlLongueurFieldChar = 0;
            strTravBddArg.bRequiredField = false;
            TesteAddFieldOnTableMdb(strTravBddArg);

            strTravBddArg.vszTypeField = "Char";
            strTravBddArg.vszFieldName = "proRefGuidMis";
            strTravBddArg.vszTableName = "Production";
            strTravBddArg.vlLongueurFieldChar = 38;
            strTravBddArg.bRequiredField = false;
            TesteAddFieldOnTableMdb(strTravBddArg);

            strTravBddArg.vszTypeField = "Long";
            strTravBddArg.vszFieldName = "proLigneFacturee";
            strTravBddArg.vszTableName = "Production";
            strTravBddArg.vlLongueurFieldChar = 0;
            strTravBddArg.bRequiredField = false;
            TesteAddFieldOnTableMdb(strTravBddArg);

            strTravBddArg.vszTypeField = "Long";
            strTravBddArg.vszFieldName = "proLigneEnvoyee";
            strTravBddArg.vszTableName = "Production";
            strTravBddArg.vlLongueurFieldChar = 0;
            strTravBddArg.bRequiredField = false;
            TesteAddFieldOnTableMdb(strTravBddArg);

            // A line counts as sent exactly when it has an invoice line reference, so the sent
            // flag is taken from proNoEnregLfa.
            szUpdateDataSql = "Update Production Set proLigneEnvoyee = proNoEnregLfa";
            this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                strTravBddArg, szUpdateDataSql);

            strTravBddArg.vszTypeField = "Char";
            strTravBddArg.vszFieldName = "proRefGuidLfa";
            strTravBddArg.vszTableName = "Production";
            strTravBddArg.vlLongueurFieldChar = 38;
            strTravBddArg.bRequiredField = false;
            TesteAddFieldOnTableMdb(strTravBddArg);
        }

        /// <summary>
        /// The same add, copy, drop pattern on Collaborateurs, without the AutoNumber and dev
        /// special cases. Whenever the old column exists, its values are copied by one UPDATE
        /// before it is dropped.
        /// </summary>
        private void RenommerSupprimerOneFieldColMdb(StruTravBdd strTravBddArg,
            string szOldFieldNameArg, string szNewFieldNameArg, string szTypeFieldArg,
            int lLenFieldArg, bool bRequiredFieldArg)
        {
            strTravBddArg.vszTypeField = szTypeFieldArg;
            strTravBddArg.vszFieldName = szNewFieldNameArg;
            strTravBddArg.vszTableName = "Collaborateurs";
            strTravBddArg.vlLongueurFieldChar = lLenFieldArg;
            strTravBddArg.bRequiredField = bRequiredFieldArg;
            TesteAddFieldOnTableMdb(strTravBddArg);

            strTravBddArg.vszFieldName = szOldFieldNameArg;
            if (this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(
                strTravBddArg))
            {
                string szGetRecordSet = "Update Collaborateurs Set "
                    + szNewFieldNameArg + " = " + szOldFieldNameArg; // Obligatoire sinon les champs is null à "Null".
                this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                    strTravBddArg, szGetRecordSet);
            }

            strTravBddArg.vszFieldName = szOldFieldNameArg;
            strTravBddArg.vszTableName = "Collaborateurs";
            SupprimerFieldMdb(strTravBddArg);
        }

        /// <summary>
        /// The same add, copy, drop pattern on AcRecChgtMiss. A missing old column means the table
        /// is only given the new column.
        /// </summary>
        private void RenommerSupprimerOneFieldAmiMdb(StruTravBdd strTravBddArg, 
            string szOldFieldNameArg, string szNewFieldNameArg, string szTypeFieldArg, 
            int lLenFieldArg, bool bRequiredFieldArg)
        {
            strTravBddArg.vszTypeField = szTypeFieldArg;
            strTravBddArg.vszFieldName = szNewFieldNameArg;
            strTravBddArg.vszTableName = "AcRecChgtMiss";
            strTravBddArg.vlLongueurFieldChar = lLenFieldArg;
            strTravBddArg.bRequiredField = bRequiredFieldArg;
            TesteAddFieldOnTableMdb(strTravBddArg);

            strTravBddArg.vszFieldName = szOldFieldNameArg;
            if (this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(
                strTravBddArg))
            {
                string szGetRecordSet = "Update AcRecChgtMiss Set "
                    + szNewFieldNameArg + " = " + szOldFieldNameArg; // Obligatoire sinon les champs is null à "Null".
                this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                    strTravBddArg, szGetRecordSet);
            }

            strTravBddArg.vszFieldName = szOldFieldNameArg;
            strTravBddArg.vszTableName = "AcRecChgtMiss";
            SupprimerFieldMdb(strTravBddArg);
        }

        /// <summary>
        /// The same add, copy, drop pattern on ProdModif, which lets RenommerSupprimerFieldsPmdMdb
        /// move pmdGuid aside before it recreates that name.
        /// </summary>
        private void RenommerSupprimerOneFieldPmdMdb(StruTravBdd strTravBddArg, 
            string szOldFieldNameArg, string szNewFieldNameArg, string szTypeFieldArg, 
            int lLenFieldArg, bool bRequiredFieldArg)
        {
            strTravBddArg.vszTypeField = szTypeFieldArg;
            strTravBddArg.vszFieldName = szNewFieldNameArg;
            strTravBddArg.vszTableName = "ProdModif";
            strTravBddArg.vlLongueurFieldChar = lLenFieldArg;
            strTravBddArg.bRequiredField = bRequiredFieldArg;
            TesteAddFieldOnTableMdb(strTravBddArg);

            strTravBddArg.vszFieldName = szOldFieldNameArg;
            if (this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(
                strTravBddArg))
            {
                string szGetRecordSet = "Update ProdModif Set "
                    + szNewFieldNameArg + " = " + szOldFieldNameArg; // Obligatoire sinon les champs is null à "Null".
                this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                    strTravBddArg, szGetRecordSet);
            }

            strTravBddArg.vszFieldName = szOldFieldNameArg;
            strTravBddArg.vszTableName = "ProdModif";
            SupprimerFieldMdb(strTravBddArg);
        }

        /// <summary>
        /// Converts Collaborateurs: qualification is dropped, then five columns are renamed. All
        /// steps share one try, so an error in one rename skips the rest of this table, and the
        /// error is shown and logged while the entry point carries on.
        /// </summary>
        private void RenommerSupprimerFieldsColMdb(StruTravBdd strTravBddArg)
        {

            try
            {
                SupprimerOneFieldColMdb(strTravBddArg, "qualification");

                RenommerSupprimerOneFieldColMdb(strTravBddArg, "colMdp", "colPassWord", 
                    "Char", 100, false);
                RenommerSupprimerOneFieldColMdb(strTravBddArg, "colContactId", "colGuid", 
                    "Char", 255, false);
                RenommerSupprimerOneFieldColMdb(strTravBddArg, "nom", "colNomCollabo", 
                    "Char", 255, false);
                // colCodeCollabo is created Required. Empty codes must already be gone, which
                // SupprimerColCodeCollaboVideNull does beforehand, or the copy would fail.
                RenommerSupprimerOneFieldColMdb(strTravBddArg, "col", "colCodeCollabo", 
                    "Char", 100, true);
                RenommerSupprimerOneFieldColMdb(strTravBddArg, "ent", "colCodeEntite", 
                    "Char", 100, false);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex, "RenommerSupprimerFieldsColMdbDAO", strTravBddArg
                        .strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb,
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Converts AcRecChgtMiss: amiType and amiSiteOrigine are dropped and amiCode becomes the
        /// Required amiCodeCollabo. A single try covers all three steps.
        /// </summary>
        private void RenommerSupprimerFieldsAmiMdb(StruTravBdd strTravBddArg)
        {

            try
            {
                SupprimerOneFieldAmiMdb(strTravBddArg, "amiType");
                SupprimerOneFieldAmiMdb(strTravBddArg, "amiSiteOrigine");

                RenommerSupprimerOneFieldAmiMdb(strTravBddArg, "amiCode", "amiCodeCollabo",
                    "Char", 100, true);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex, "RenommerSupprimerFieldsAmiMdbDAO", strTravBddArg
                        .strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb,
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Example: a row whose pmdGuid was "G1" ends with pmdRefGuidPro "G1" and a newly generated
        /// pmdGuid.
        /// </summary>
        private void RenommerSupprimerFieldsPmdMdb(StruTravBdd strTravBddArg)
        {
            // The old pmdGuid is first moved to pmdRefGuidPro and dropped, then recreated below as
            // this table's own identifier.
            RenommerSupprimerOneFieldPmdMdb(strTravBddArg, "pmdGuid", 
                "pmdRefGuidPro", "Char", 100, false);
            // pmdCategorie is a plain rename to pmdCodeCategorie.
            RenommerSupprimerOneFieldPmdMdb(strTravBddArg, "pmdCategorie",
                "pmdCodeCategorie", "Char", 100, false);

            // Because the rename above dropped pmdGuid, TesteAddFieldOnTableMdb finds it missing
            // and creates it again with no values in the existing rows.
            strTravBddArg.vszTypeField = "Char";
            strTravBddArg.vszFieldName = "pmdGuid";
            strTravBddArg.vszTableName = "ProdModif";
            strTravBddArg.vlLongueurFieldChar = 100;
            strTravBddArg.bRequiredField = false;
            TesteAddFieldOnTableMdb(strTravBddArg);

            // mettre un GUID sur ProdModif.pmdGuid = ''
            DAO.Recordset rcPmdModif;
            // Every row, whose pmdGuid was just recreated empty, receives a fresh upper-case GUID.
            string szGetRecordSet = "Select * From ProdModif " +
                "Where pmdGuid = '' Or pmdGuid Is Null";
            // The filter accepts both '' and Null, so it catches the recreated column whatever
            // value the existing rows hold in it.
            rcPmdModif = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb.OpenRecordset(
                szGetRecordSet, DAO.RecordsetTypeEnum.dbOpenDynaset);
            if (rcPmdModif.RecordCount > 0)
            {
                rcPmdModif.MoveFirst();
                bool bTestExitInterm = false;
                do
                {
                    if (!rcPmdModif.EOF)
                    {
                        rcPmdModif.Edit();
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldDAO(
                            rcPmdModif, "pmdGuid", this.ClassesDAO.CopyLibrary.szCreateGUID(true));
                        rcPmdModif.Update();
                        rcPmdModif.MoveNext();
                    }
                    else
                    {
                        bTestExitInterm = true;
                    }
                } while (!bTestExitInterm);
            }
            rcPmdModif.Close();
        }

        private void SupprimerOneFieldVrsMdb(StruTravBdd strTravBddArg, string szFieldNameArg)
        {
            strTravBddArg.vszFieldName = szFieldNameArg;
            strTravBddArg.vszTableName = "Version";
            SupprimerFieldMdb(strTravBddArg);
        }

        /// <summary>
        /// Drops three columns from Version. On a table that lacks them nothing happens, since
        /// SupprimerFieldMdb deletes only fields it finds.
        /// </summary>
        private void SupprimerFieldsVersion(StruTravBdd strTravBddArg)
        {

            try
            {
                SupprimerOneFieldVrsMdb(strTravBddArg, "vrsChamp0001");
                SupprimerOneFieldVrsMdb(strTravBddArg, "vrsNumero");
                SupprimerOneFieldVrsMdb(strTravBddArg, "vrsChamp0002");
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex, "SupprimerFieldsVersion",
                            strTravBddArg.strOpenGiTempsMdbDAO
                            .szPathNameCollGiTempsMdb,
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Builds three indexes on Production: PrimaryKey on proNoEnreg (primary, unique,
        /// required), proGuid (unique, required) and proDate (neither unique nor required). The
        /// index names must not already exist, so the caller runs SupprimerIndexKeys on Production
        /// just before.
        /// </summary>
        private void AddIndexOnProduction(StruTravBdd strTravBddArg)
        {
            strTravBddArg.vszTableName = "Production";
            DAO.Index dfDAOMdb;
            DAO.Field dfDAOField;

            for (int i = 0; i <= strTravBddArg.strOpenGiTempsMdbDAO
                .bddGiTempsMdb.TableDefs.Count - 1; i++)
            {
                strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient = strTravBddArg.strOpenGiTempsMdbDAO
                    .bddGiTempsMdb.TableDefs[i];
                // vszTableName is forced to "Production" at the top, so a value left by an earlier
                // step cannot send these indexes to another table.
                if (Strings.UCase(this.ClassesDAO.CopyLibrary
                    .szNullVide(strTravBddArg.vszTableName)) == Strings.UCase(
                    strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Name))
                {
                    // Primary Key.
                    dfDAOMdb = strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.CreateIndex("PrimaryKey");
                    dfDAOMdb.IgnoreNulls = false;
                    dfDAOMdb.Primary = true;
                    dfDAOMdb.Required = true;
                    dfDAOMdb.Unique = true;

                    // The index field copies the table field's attributes. If no field has the
                    // name, the index has no field and Append fails into the caller's catch.
                    foreach (DAO.Field DAO_Field in strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Fields)
                    {
                        if (Strings.UCase(DAO_Field.Name) == Strings.UCase("proNoEnreg"))
                        {
                            dfDAOField = dfDAOMdb.CreateField(DAO_Field.Name);
                            dfDAOField.Attributes = DAO_Field.Attributes;
                            dfDAOMdb.Fields.Append(dfDAOField);
                        }
                    }
                    // An index becomes part of the table only when it is appended to Indexes.
                    // PrimaryKey is appended before proGuid and proDate.
                    strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Indexes.Append(dfDAOMdb);

                    // ProGuid.
                    dfDAOMdb = strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.CreateIndex("proGuid");
                    dfDAOMdb.IgnoreNulls = false;
                    dfDAOMdb.Primary = false;
                    dfDAOMdb.Required = true;
                    // Unique and Required make Jet refuse the index if two lines share a proGuid
                    // or one line has none. Lines carried over by TransfererLignesNonEnvoyees each
                    // receive a fresh GUID.
                    dfDAOMdb.Unique = true;

                    foreach (DAO.Field DAO_Field in strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Fields)
                    {
                        if (Strings.UCase(DAO_Field.Name) == Strings.UCase("proGuid"))
                        {
                            dfDAOField = dfDAOMdb.CreateField(DAO_Field.Name);
                            dfDAOField.Attributes = DAO_Field.Attributes;
                            dfDAOMdb.Fields.Append(dfDAOField);
                        }
                    }
                    strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Indexes.Append(dfDAOMdb);

                    // proDate.
                    dfDAOMdb = strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.CreateIndex("proDate");
                    dfDAOMdb.IgnoreNulls = false;
                    dfDAOMdb.Primary = false;
                    dfDAOMdb.Required = false;
                    // proDate is a plain lookup index that allows many lines on the same day.
                    dfDAOMdb.Unique = false;

                    foreach (DAO.Field DAO_Field in strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Fields)
                    {
                        if (Strings.UCase(DAO_Field.Name) == Strings.UCase("proDate"))
                        {
                            dfDAOField = dfDAOMdb.CreateField(DAO_Field.Name);
                            dfDAOField.Attributes = DAO_Field.Attributes;
                            dfDAOMdb.Fields.Append(dfDAOField);
                        }
                    }
                    strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Indexes.Append(dfDAOMdb);
                }
            }
        }

        /// <summary>
        /// Makes colCodeCollabo the primary key of Collaborateurs. Appending is refused if any code
        /// is empty, Null or repeated, and SupprimerColCodeCollaboVideNull removes the empty and
        /// Null ones earlier in the same run.
        /// </summary>
        private void AddIndexOnCollaborateurs(StruTravBdd strTravBddArg)
        {
            strTravBddArg.vszTableName = "Collaborateurs";
            DAO.Index dfDAOMdb;
            DAO.Field dfDAOField;

            for (int i = 0; i <= strTravBddArg.strOpenGiTempsMdbDAO
                .bddGiTempsMdb.TableDefs.Count - 1; i++)
            {
                strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient = strTravBddArg.strOpenGiTempsMdbDAO
                    .bddGiTempsMdb.TableDefs[i];
                if (Strings.UCase(this.ClassesDAO.CopyLibrary
                    .szNullVide(strTravBddArg.vszTableName)) == Strings.UCase(
                    strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Name))
                {
                    // Primary Key.
                    dfDAOMdb = strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.CreateIndex("PrimaryKey");
                    dfDAOMdb.IgnoreNulls = false;
                    dfDAOMdb.Primary = true;
                    dfDAOMdb.Required = true;
                    dfDAOMdb.Unique = true;

                    foreach (DAO.Field DAO_Field in strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Fields)
                    {
                        if (Strings.UCase(DAO_Field.Name) == Strings.UCase("colCodeCollabo"))
                        {
                            dfDAOField = dfDAOMdb.CreateField(DAO_Field.Name);
                            dfDAOField.Attributes = DAO_Field.Attributes;
                            dfDAOMdb.Fields.Append(dfDAOField);
                        }
                    }
                    strTravBddArg.strOpenGiTempsMdbDAO.dsTableClient.Indexes.Append(dfDAOMdb);
                }
            }
        }

        /// <summary>
        /// Empties Version entirely. It runs only inside the conversion block of
        /// MajOthersFieldsInTablesGiTemps.
        /// </summary>
        private void DeleteAllEnregInVersion(StruTravBdd strTravBddArg)
        {
            string szDeleteSql = "Delete From Version";
            this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                strTravBddArg, szDeleteSql);
        }

        /// <summary>
        /// Example: a ProdModif row with pmdRefGuidPro '' or Null is deleted, while a row with any
        /// non-empty reference stays, whether or not a Production line carries that GUID.
        /// </summary>
        private void CorrigerTableProdModifOnGiTempsMdb(StruTravBdd strTravBddArg)
        {
            try
            {
                // This step uses its own ADO connection and closes it. The DAO handle is
                // unaffected.
                strTravBddArg.OpenBddGiTempsMdbStruTravBddADO();
                // Modification rows without a Production reference are deleted.
                string szSqlUpdate = "DELETE FROM ProdModif " +
                    "WHERE pmdRefGuidPro Is NULL Or pmdRefGuidPro = '' ";
                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADOWithCnnArg(szSqlUpdate, 
                    strTravBddArg.cnnMdb);
                strTravBddArg.CloseBddGiTempsMdbStruTravBddADO();
            }
            catch (Exception Err)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Err,
                        "CorrigerTableProdModifOnGiTempsMdbDAO",
                            strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb,
                            EnumWithArgLineCmde.Yes, 
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes, 
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Errors here are logged without a dialog (EnumAffDialogException.No), unlike most steps
        /// in this class.
        /// </summary>
        private void SupprimerHistotpsRecutps(StruTravBdd strTravBddArg)
        {
            try
            {
                // Both text files are deleted with a new base, because they belong to the previous
                // data.
                string szPathFileToKill = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                    strTravBddArg.vszPathBaseCollabo) + "histotps.txt";
                if (this.ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(
                    szPathFileToKill, EnumAffDialogException.No))
                {
                    FileSystem.Kill(szPathFileToKill);
                }

                szPathFileToKill = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                    strTravBddArg.vszPathBaseCollabo) + "recuptps.txt";
                if (this.ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(
                    szPathFileToKill, EnumAffDialogException.No))
                {
                    FileSystem.Kill(szPathFileToKill);
                }
            }
            catch (Exception Err)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Err,
                         "SupprimerHistotpsRecutps",
                            strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb,
                            EnumWithArgLineCmde.Yes, 
                            EnumEndPrgException.No,
                            EnumAffDialogException.No, 
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Closes the DAO workspace and clears bZoneTravOpenDAO. Errors are shown and logged, not
        /// rethrown.
        /// </summary>
        public void CloseZoneTravStruTravBddDAO(LibrariesBdd.StruOpenGiTempsMdbDAO strOpenGiTempsMdbDAOArg)
        {
            try
            {
                // The workspace is closed only once, and the flag is reset so that repeated calls
                // do nothing.
                if (strOpenGiTempsMdbDAOArg.bZoneTravOpenDAO)
                {
                    strOpenGiTempsMdbDAOArg.DAOWorkSpace.Close();
                    strOpenGiTempsMdbDAOArg.bZoneTravOpenDAO = false;
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex, "CloseZoneTravStruTravBddDAO", "",
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Runs the VerifBdd01 check on the main base by path, after the in-place conversion has
        /// closed the DAO handle.
        /// </summary>
        private void VerifBddWithStruTravBdd(StruTravBdd strTravBddArg)
        {
            try
            {
                this.ClassesDAO.VerifBdd01.LanceVerifBdd(strTravBddArg.strArg,
                    strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb);
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex, "VerifBddWithStruTravBdd",
                            strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb,
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Hands a cloned argument set, switched to collaborator mode with the collaborator code,
        /// to RecupXmlAcr01 together with the base and folder paths. Unlike
        /// MajGiTempsMdbWithFilesXml it sets no delete flag and has no try/catch, so an exception
        /// leaves this method and reaches the catch of the entry point.
        /// </summary>
        private void ReadXmlAcrWithStruTravBdd(StruTravBdd strTravBddArg)
        {
            StruMouli strMoulRdWrFiles = new StruMouli(ArgumentsDAO, ClassesDAO);
            strMoulRdWrFiles.Initialize();

            strMoulRdWrFiles.strArg = strTravBddArg.strArg.Clone();
            strMoulRdWrFiles.strArg.strArgTrait.bCollaboFrm = true;
            strMoulRdWrFiles.strArg.strArgTrait.vszCodeCollaboSiteFrm = strTravBddArg
                .vszCodeCollabo; // Version multi-sites.

            this.ClassesDAO.RecupXmlAcr01.LanceReadXmlAcr(strMoulRdWrFiles.strArg,
                strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb, strTravBddArg
                .vszPathBaseCollabo);
        }

        /// <summary>
        /// Lower-cases proCodeCollabo on every Production line that has one. Example: "ABC" becomes
        /// "abc", " Ab " becomes " ab " because the trim is used only for the emptiness test, and "
        /// " becomes Null. Errors pass EnumEndPrgException.Yes, unlike most steps here.
        /// </summary>
        private void ForcerChampProCodeCollaboInLowCaseDAO(StruTravBdd strTravBddArg)
        {
            try
            {
                DAO.Recordset rcUpdateProductionDAO;
                string szGetRecordSet = "Select * From Production ";
                szGetRecordSet = szGetRecordSet + "Where proCodeCollabo Is Not NULL";
                rcUpdateProductionDAO = strTravBddArg.strOpenGiTempsMdbDAO.bddGiTempsMdb
                    .OpenRecordset(szGetRecordSet, DAO.RecordsetTypeEnum.dbOpenDynaset);
                if (rcUpdateProductionDAO.RecordCount > 0)
                {
                    rcUpdateProductionDAO.MoveFirst();
                    bool bTestExitInterm = false;
                    string vszMiseAJour;
                    int lnLon;

                    do
                    {
                        if (!rcUpdateProductionDAO.EOF)
                        {
                            // Forcer en lowCase, vider si blanc.
                            lnLon = Strings.Len(Strings.Trim(this.ClassesDAO
                                .CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd
                                .vszNullValueDbDAO(rcUpdateProductionDAO,
                                "proCodeCollabo"))));
                            // A code made only of blanks becomes Null. Otherwise the stored value,
                            // untrimmed, is lowered.
                            if (lnLon > 0)
                            {
                                vszMiseAJour = 
                                    Strings.LCase(this.ClassesDAO.LibraryBdd
                                    .vszNullValueDbDAO(rcUpdateProductionDAO,
                                    "proCodeCollabo"));
                            }
                            else
                            {
                                vszMiseAJour = null;
                            }

                            // Edit and Update run on every selected row, even when the code is
                            // already lower case, so each row is rewritten once.
                            rcUpdateProductionDAO.Edit();
                            this.ClassesDAO.LibraryBdd
                                .SetDbValueStringToFieldDAO(rcUpdateProductionDAO,
                                "proCodeCollabo", vszMiseAJour);
                            rcUpdateProductionDAO.Update();
                            rcUpdateProductionDAO.MoveNext();
                        }
                        else
                        {
                            bTestExitInterm = true;
                        }
                    } while (!(bTestExitInterm));
                }
                rcUpdateProductionDAO.Close();
            }
            catch (Exception Err)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Err,
                     "ForcerChampProCodeCollaboInLowCaseDAO", "",
                            EnumWithArgLineCmde.Yes, 
                            EnumEndPrgException.Yes,
                            EnumAffDialogException.Yes, 
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Folds the old proCodeCollaboSaisieDecentralisee column into proCodeCollabo and drops it,
        /// then recreates proCodeCategorie from proTypeProduit when it is missing. szLibelleErrProC
        /// holds each statement and is reset to "" after it runs, so the error dialog shows the
        /// statement that failed, or empty text when another step threw.
        /// </summary>
        private void SupprProCodeCollaboSaisieDecentraliseeOnMdb(StruTravBdd strTravBddArg)
        {
            string szLibelleErrProC = string.Empty;
            try
            {
                strTravBddArg.vszTableName = "Production";
                strTravBddArg.vszFieldName = "proCodeCollaboSaisieDecentralisee";
                // When the old column is absent this block is skipped, and a base already
                // converted only goes through the category check below.
                if (this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(strTravBddArg))
                {
                    szLibelleErrProC = "Update Production Set proCodeCollabo = proCodeCollaboSaisieDecentralisee ";
                    szLibelleErrProC = szLibelleErrProC + " " + "Where" + " " + "proCodeCollabo Is Null Or proCodeCollabo = '' And ";
                    // Uniquement si vide.
                    szLibelleErrProC = szLibelleErrProC + " proCodeCollaboSaisieDecentralisee Is Not Null And ";
                    szLibelleErrProC = szLibelleErrProC + " proCodeCollaboSaisieDecentralisee <> ''";

                    this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                        strTravBddArg, szLibelleErrProC);

                    szLibelleErrProC = "";
                    // The case is normalised after the fallback copy so that codes taken from the
                    // old column are lowered too.
                    ForcerChampProCodeCollaboInLowCaseDAO(strTravBddArg);

                    strTravBddArg.vszTableName = "Production";
                    // Indexes are dropped so the old column can be deleted. The caller rebuilds no
                    // index here.
                    SupprimerIndexKeys(strTravBddArg);

                    // The old column is dropped through the Production helper once the table's
                    // indexes are gone.
                    SupprimerOneFieldProMdb(strTravBddArg, "proCodeCollaboSaisieDecentralisee");
                }

                strTravBddArg.vszTableName = "Production";
                strTravBddArg.vszFieldName = "proCodeCategorie";
                // If proCodeCategorie is missing, it is recreated from proTypeProduit, which held
                // the same cat value at the rename.
                if (! this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(strTravBddArg))
                {
                    strTravBddArg.vszTypeField = "Char";
                    strTravBddArg.vszFieldName = "proCodeCategorie";
                    strTravBddArg.vszTableName = "Production";
                    strTravBddArg.vlLongueurFieldChar = 100;
                    strTravBddArg.bRequiredField = false;
                    TesteAddFieldOnTableMdb(strTravBddArg);

                    // Every row receives its proTypeProduit value in the recreated column.
                    szLibelleErrProC = "Update Production Set proCodeCategorie = proTypeProduit ";
                    this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                        strTravBddArg, szLibelleErrProC);
                    szLibelleErrProC = "";
                }
            }
            catch (Exception Err)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(Err,
                         "SupprProCodeCollaboSaisieDecentraliseeOnMdb", szLibelleErrProC,
                            EnumWithArgLineCmde.Yes, 
                            EnumEndPrgException.Yes,
                            EnumAffDialogException.Yes, 
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Resolves the collaborator base folder from the filter settings. AppliFiltrePrcp01 is
        /// built from DatasCopyFilesOdbcVALBEDOR and receives ArgumentsDAO.strFiltrePrcp01 by
        /// reference, and the folder comes from its strGiTempsMdbXml. The main form shows that
        /// folder before the upgrade runs on it.
        /// </summary>
        public void LancerTesterChangementVersionGiTempsMdbWithReadXmlArg(StruArg strArgArg)
        {
            string szTempoServerBase;
            szTempoServerBase = new CalneLia.BillingCore.Database
                .AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR)
                .GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01)
                .strGiTempsMdbXml.szPathBaseCollaboServerFrm;

            // The label is shown in the main form before the long upgrade starts.
            string szTempoAffErm = "Bases de données Microsoft Access : " + szTempoServerBase;
            ArgumentsDAO.AffichageFrmMain01(false);
            ArgumentsDAO.AffCompteurInFrmMain01(szTempoAffErm);

            LancerTesterChangementVersionGiTempsMdbWithPath(strArgArg, szTempoServerBase);
        }

        /// <summary>
        /// Performs three cleanups, each only when its column is found: Version rows without an
        /// application name, Collaborateurs rows without a code, and AcRecChgtMiss rows typed SITE
        /// or untyped. vszTableName and vszFieldName are reset before each check because the checks
        /// read them.
        /// </summary>
        private void MajGiTempsForVersionCollaborateursAcRecChgtMiss(StruTravBdd strTravBddArg)
        {
            try
            {
                strTravBddArg.vszTableName = "Version";
                strTravBddArg.vszFieldName = "vrsNomApplication";
                string szGetRecordSet;
                if (this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(strTravBddArg))
                {
                    // Version rows without an application name are removed so that only named
                    // entries remain.
                    szGetRecordSet = "Delete From Version Where vrsNomApplication Is Null Or vrsNomApplication = ''";
                    this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                        strTravBddArg, szGetRecordSet);
                }

                strTravBddArg.vszTableName = "Collaborateurs";
                strTravBddArg.vszFieldName = "colCodeCollabo";
                if (this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(strTravBddArg))
                {
                    szGetRecordSet = "Delete From Collaborateurs Where ";
                    szGetRecordSet = szGetRecordSet + "colCodeCollabo = '' Or colCodeCollabo Is NULL";
                    this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                        strTravBddArg, szGetRecordSet);
                }

                strTravBddArg.vszTableName = "AcRecChgtMiss";
                strTravBddArg.vszFieldName = "amiType";
                if (this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(strTravBddArg))
                {
                    szGetRecordSet = "Delete From AcRecChgtMiss Where ";
                    // SITE and untyped mission changes are removed, and the indexes after them,
                    // before amiType itself is dropped by RenommerSupprimerFieldsAmiMdb.
                    szGetRecordSet = szGetRecordSet + "amiType = 'SITE' Or amiType Is NULL Or amiType = ''";
                    this.ClassesDAO.LibraryBdd.ExecuteRequeteDAOWithStruTravBdd(
                        strTravBddArg, szGetRecordSet);

                    SupprimerIndexKeys(strTravBddArg);
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex, "MajGiTempsForVersionCollaborateursAcRecChgtMissDAO",
                            strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb,
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Converts tables still in an older layout. Each table is guarded by a column that its own
        /// conversion creates: proRefGuidLfa for Production, colCodeEntite for Collaborateurs and
        /// pmdRefGuidPro for ProdModif. vrsNomApplication in Version decides whether indexes and
        /// views are rebuilt. A table already converted is skipped on later runs.
        /// </summary>
        private void MajOthersFieldsInTablesGiTemps(StruTravBdd strTravBddArg)
        {
            try
            {
                strTravBddArg.vszTableName = "Production";
                strTravBddArg.vszFieldName = "proRefGuidLfa";
                // proRefGuidLfa is the last column RenommerSupprimerFieldsProMdb adds, so its
                // presence means the Production rename has already run completely.
                if (!this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(
                    strTravBddArg))
                {
                    strTravBddArg.vszTableName = "Production";
                    // Indexes are dropped before the rename because DAO refuses to delete a field
                    // that an index still uses.
                    SupprimerIndexKeys(strTravBddArg);

                    RenommerSupprimerFieldsProMdb(strTravBddArg);
                }

                // Collaborators with an empty code are removed under either the old or the new
                // column name, before colCodeCollabo is made Required and keyed.
                SupprimerColCodeCollaboVideNull(strTravBddArg);

                strTravBddArg.vszTableName = "Collaborateurs";
                strTravBddArg.vszFieldName = "colCodeEntite";
                if (!this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(
                    strTravBddArg))
                {
                    strTravBddArg.vszTableName = "Collaborateurs";
                    SupprimerIndexKeys(strTravBddArg);
                    // colCodeEntite is the last column RenommerSupprimerFieldsColMdb creates, so
                    // its presence means the Collaborateurs conversion has run.
                    RenommerSupprimerFieldsColMdb(strTravBddArg);
                }

                strTravBddArg.vszTableName = "ProdModif";
                strTravBddArg.vszFieldName = "pmdRefGuidPro";
                if (!this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(strTravBddArg))
                {
                    strTravBddArg.vszTableName = "ProdModif";
                    SupprimerIndexKeys(strTravBddArg);
                    // pmdRefGuidPro is created by the first rename in
                    // RenommerSupprimerFieldsPmdMdb, so its presence skips the whole ProdModif
                    // conversion.
                    RenommerSupprimerFieldsPmdMdb(strTravBddArg);
                }

                strTravBddArg.vszTableName = "Version";
                // The presence of vrsNomApplication marks a base already converted. When it is
                // absent, indexes and views are rebuilt once.
                strTravBddArg.vszFieldName = "vrsNomApplication";
                if (!this.ClassesDAO.LibraryBdd.bRechFieldOnTableMdbWithStruTravBdd(strTravBddArg))
                {
                    strTravBddArg.vszTableName = "Production";
                    SupprimerIndexKeys(strTravBddArg);
                    AddIndexOnProduction(strTravBddArg);

                    strTravBddArg.vszTableName = "Collaborateurs";
                    SupprimerIndexKeys(strTravBddArg);
                    AddIndexOnCollaborateurs(strTravBddArg);

                    // Every saved query in the base is dropped here, once, together with the index
                    // rebuild.
                    SupprimerVuesMdb(strTravBddArg);

                    strTravBddArg.vszTableName = "Version";
                    DeleteAllEnregInVersion(strTravBddArg);
                    // Version is emptied before its indexes and fields are dropped. Deleting rows
                    // first keeps the field removal from depending on the existing content.
                    SupprimerIndexKeys(strTravBddArg);
                    SupprimerFieldsVersion(strTravBddArg);
                }
            }
            catch (Exception ex)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex, "MajOthersFieldsInTablesGiTempsDAO",
                            strTravBddArg.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb,
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Entry point for one collaborator folder. It builds a fresh StruTravBdd, derives both
        /// file paths, and picks the first-time, old-base or in-place path. It then closes the base
        /// and the workspace and sends and deletes the listed multi-site XML files. Every failure
        /// not handled inside a step is reported once by the catch at the end.
        /// </summary>
        public void LancerTesterChangementVersionGiTempsMdbWithPath(StruArg strArgArg, 
            string szPathBaseCollaboSvrArg)
        {
            StruTravBdd strTravBdd = new StruTravBdd(ArgumentsDAO, ClassesDAO);

            try
            {
                strTravBdd.Initialize();

                // strArg is the caller's own object, not a copy. The XML steps clone it before
                // they change any flag.
                strTravBdd.strArg = strArgArg;
                strTravBdd.vszCodeCollabo = strTravBdd.strArg.strArgTrait.vszCodeCollaboSiteFrm;
                strTravBdd.vszPathBaseCollabo = szPathBaseCollaboSvrArg;
                // The three open flags start false, so the open, close and backup-open helpers
                // treat nothing as open yet.
                strTravBdd.strOpenGiTempsMdbDAO.bZoneTravOpenDAO = false;
                strTravBdd.strOpenGiTempsMdbDAO.bBddOpenGiTempsSau1MdbDAO = false;
                strTravBdd.strOpenGiTempsMdbDAO.bBddOpenGiTempsMdbDAO = false;
                strTravBdd.strOpenGiTempsMdbDAO.szNameBaseGiTempsMdb = "GiTemps.mdb";
                strTravBdd.strOpenGiTempsMdbDAO.szNameBaseGiTempsSau1Mdb = "GiTempsSau1.mdb";
                // szRajouteAntiBarre joins the folder and the file name, giving the path of
                // GiTemps.mdb, and the next statement gives the path of GiTempsSau1.mdb in the
                // same folder.
                strTravBdd.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb =
                    this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(strTravBdd.vszPathBaseCollabo)
                    + strTravBdd.strOpenGiTempsMdbDAO.szNameBaseGiTempsMdb;
                strTravBdd.strOpenGiTempsMdbDAO.szPathNameCollGiTempsSau1Mdb =
                    this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(
                    strTravBdd.vszPathBaseCollabo) +
                    strTravBdd.strOpenGiTempsMdbDAO.szNameBaseGiTempsSau1Mdb;

                // Si GiTemps.Mdb non existe alors vraiment la premiere fois sur la base.
                if (!this.ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(
                    strTravBdd.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb,
                    EnumAffDialogException.No))
                {
                    // La première fois on force la copie de la base GiTemps.mdb.
                    CopierBaseGiTempsMdb(strTravBdd);
                    SupprimerHistotpsRecutps(strTravBdd);

                    // On the first-time path the fresh template is filled: the RenameFieldMdb02
                    // mission-change and SQL Server steps run first, then ProdModif rows without a
                    // Production reference are removed.
                    this.ClassesDAO.RenameFieldMdb02.AppliquerChgtMissionOnNewGiTempsMdbStruTravBdd(
                        strTravBdd); // Version multi-sites.
                    this.ClassesDAO.RenameFieldMdb02.TesterAppliquerCmiOnMdbWithSqlSrvr(
                        strTravBdd); // Version multi-sites.

                    CorrigerTableProdModifOnGiTempsMdb(strTravBdd);

                    // XML files are re-read only when the copy from SQL Server reports failure.
                    // Otherwise the server data is assumed complete.
                    if (!(this.ClassesDAO.RenameFieldMdb02.bCopierDatasToMdbFromSqlServer(
                        strTravBdd))) // Version multi-sites.
                    {
                        // When the copy from SQL Server reports failure, the mission-change steps
                        // and the ProdModif cleanup run once more before the XML files are
                        // imported.
                        this.ClassesDAO.RenameFieldMdb02.AppliquerChgtMissionOnNewGiTempsMdbStruTravBdd(
                        strTravBdd); // Version multi-sites.
                        this.ClassesDAO.RenameFieldMdb02.TesterAppliquerCmiOnMdbWithSqlSrvr(
                            strTravBdd); // Version multi-sites.

                        CorrigerTableProdModifOnGiTempsMdb(strTravBdd);

                        MajGiTempsMdbWithFilesXml(strTravBdd);
                        ReadXmlAcrWithStruTravBdd(strTravBdd);
                    }
                }
                else
                {
                    // If the open fails, bBddOpenGiTempsMdbDAO stays false, the base is left
                    // unchanged, and only the closing and sending steps at the end run.
                    strTravBdd.strOpenGiTempsMdbDAO.OpenBddGiTempsMdbStruTravBddDAO();
                    if (strTravBdd.strOpenGiTempsMdbDAO.bBddOpenGiTempsMdbDAO)
                    {
                        // Détection pour savoir si ancienne version : ou détection de l'absence
                        // de la table Version.
                        if (!(this.ClassesDAO.LibraryBdd.bRechTableInMdbWithStruTravBdd(
                            strTravBdd, "Version")))
                        {
                            // The old file must be closed before it is copied to GiTempsSau1.mdb
                            // and then deleted, or the copy and the Kill would hit a locked file.
                            strTravBdd.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();
                            // The backup copy is taken before CopierBaseGiTempsMdb deletes the
                            // current file. Reversing these two calls would destroy the old data
                            // before it is saved.
                            CopierBaseGiTempsSau1Mdb(strTravBdd);
                            CopierBaseGiTempsMdb(strTravBdd);
                            // Any failure here is swallowed, so bBddOpenGiTempsSau1MdbDAO stays
                            // false and the carry-over of unsent lines below is skipped rather
                            // than aborting the upgrade.
                            OpenBddGiTempsSau1Mdb(strTravBdd);

                            // Reopens the main base, which is now the fresh template, so
                            // TransfererLignesNonEnvoyees can append to it.
                            strTravBdd.strOpenGiTempsMdbDAO.OpenBddGiTempsMdbStruTravBddDAO();
                            // Lines are transferred only when the backup opened. Otherwise the
                            // fresh template is kept with no carried-over lines.
                            if (strTravBdd.strOpenGiTempsMdbDAO.bBddOpenGiTempsSau1MdbDAO)
                            {
                                TransfererLignesNonEnvoyees(strTravBdd);
                                // After the transfer both databases are closed. The backup flag is
                                // cleared by hand because bddGiTempsSau1Mdb is closed directly
                                // rather than through a helper.
                                strTravBdd.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();
                                strTravBdd.strOpenGiTempsMdbDAO.bddGiTempsSau1Mdb.Close();
                                strTravBdd.strOpenGiTempsMdbDAO.bBddOpenGiTempsSau1MdbDAO = false;
                            }
                            strTravBdd.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();

                            // As on the first-time path, the mission changes and the ProdModif
                            // cleanup follow, and the XML files are imported only when the SQL
                            // Server copy reports failure.
                            this.ClassesDAO.RenameFieldMdb02.AppliquerChgtMissionOnNewGiTempsMdbStruTravBdd(
                                strTravBdd); // Version multi-sites.
                            this.ClassesDAO.RenameFieldMdb02.TesterAppliquerCmiOnMdbWithSqlSrvr(
                                strTravBdd); // Version multi-sites.
                            CorrigerTableProdModifOnGiTempsMdb(strTravBdd);

                            if (!(this.ClassesDAO.RenameFieldMdb02.bCopierDatasToMdbFromSqlServer(
                                strTravBdd))) // Version multi-sites.
                            {
                                MajGiTempsMdbWithFilesXml(strTravBdd);
                                ReadXmlAcrWithStruTravBdd(strTravBdd);
                            }
                        }
                        else
                        {
                            // In-place path. MajGiTempsForVersionCollaborateursAcRecChgtMiss
                            // relies on colCodeCollabo, which the column conversion creates, and
                            // it must run before RenommerSupprimerFieldsAmiMdb drops amiType. The
                            // RenameFieldMdb03 duplicate and code checks come after all renames,
                            // on the still-open DAO base.
                            MajOthersFieldsInTablesGiTemps(strTravBdd);

                            this.ClassesDAO.RenameFieldMdb03.SupprimerOldDatasInAccRecept(
                                strTravBdd);

                            MajGiTempsForVersionCollaborateursAcRecChgtMiss(strTravBdd);
                            RenommerSupprimerFieldsAmiMdb(strTravBdd);
                            SupprProCodeCollaboSaisieDecentraliseeOnMdb(strTravBdd);

                            this.ClassesDAO.RenameFieldMdb03.SupprimerEnregEnDoubleInProdModif(
                                strTravBdd);

                            this.ClassesDAO.RenameFieldMdb03.SupprimerEnregEnDoubleInAcRecChgtMiss(
                                strTravBdd);

                            this.ClassesDAO.RenameFieldMdb03.VerifierCodeCollaboOnGiTempsMdb(
                                strTravBdd);

                            strTravBdd.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();

                            // The check runs after the DAO handle is closed, because it opens the
                            // file by path.
                            VerifBddWithStruTravBdd(strTravBdd);
                            this.ClassesDAO.RenameFieldMdb02.AppliquerChgtMissionOnNewGiTempsMdbStruTravBdd(
                                strTravBdd); // Version multi-sites.
                            this.ClassesDAO.RenameFieldMdb02.TesterAppliquerCmiOnMdbWithSqlSrvr(
                                strTravBdd); // Version multi-sites.

                            CorrigerTableProdModifOnGiTempsMdb(strTravBdd);

                            // On this path the XML files are imported on every run, with no SQL
                            // Server copy attempted beforehand.
                            MajGiTempsMdbWithFilesXml(strTravBdd);
                            ReadXmlAcrWithStruTravBdd(strTravBdd);

                            // Unsent times are sent again only on request, after all imports have
                            // finished.
                            if (strArgArg.strArgTrait.bRenvTempsNonEnvoyesFrm)
                            {
                                this.ClassesDAO.RenameFieldMdb02
                                    .RenvoyerTempsNonEnvoyesStruTravBdd(strTravBdd);
                            }
                        }
                    }
                }
                // Closing is repeated on every branch. It relies on the open flags to make a
                // second call harmless.
                strTravBdd.strOpenGiTempsMdbDAO.CloseBddGiTempsMdbStruTravBddDAO();
                // The workspace is closed last, after the main base has been closed.
                CloseZoneTravStruTravBddDAO(strTravBdd.strOpenGiTempsMdbDAO);
                // The multi-site XML list is closed before the files it names are sent and then
                // deleted.
                this.ClassesDAO.GenerXmlTP01.CloseFileNameXmlTPInFileTxt(
                    strTravBdd.strXMLTPMultisite); // Version multi-sites.

                StruEnvoiVersCool strEnvoiVersCool = new StruEnvoiVersCool(
                    ArgumentsDAO, ClassesDAO);
                // The listed XML files are sent first and only then deleted, both using the
                // argument set held in strTravBdd.strArg.
                strEnvoiVersCool.EnvoyerFilesXmlTPAilleursLstFileV63(
                    strTravBdd.strArg); // Version multi-sites.
                strEnvoiVersCool.SupprimerFilesInLstFilev63(strTravBdd.strArg); // Version multi-sites.
            }
            catch (Exception ex)
            {
                // Any exception not caught inside a step lands here, is shown and logged with the
                // base path, and the method returns without rethrowing, so the rest of the try is
                // skipped.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    ex, "LancerTesterChangementVersionGiTempsMdbWithPath",
                        strTravBdd.strOpenGiTempsMdbDAO.szPathNameCollGiTempsMdb,
                            EnumWithArgLineCmde.Yes,
                            EnumEndPrgException.No,
                            EnumAffDialogException.Yes,
                            EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
